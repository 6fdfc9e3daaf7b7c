// Unity's part for a run of the game: builds the scenes, runs the frame loop at a fixed step and takes
// commands one per line, from a file or standard input:
//   click <place>          click a board place (1-24): the stone on it, or the place itself
//   clickstone <n>         click stone n (1-9 the first player's, 10-18 the second's) wherever it is
//   point <x> <y>          click a screen point
//   call <object> <method> [args]   call what a button calls (a coroutine method is started as one)
//   type <object> [text]   what the keyboard does: the object's InputField takes the rest of the line
//   escape | wait <seconds> | print | quit        (# starts a comment)
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the game without a screen from a script of commands and prints what is on screen. Each
/// input command (click, clickstone, point, call, type, escape) advances the frame loop at least
/// one frame, so the game's scripts react before the next line is read.
/// </summary>
public static class Program
{
    /// <summary>
    /// Commands are read until input ends or Engine.QuitRequested is set. A command that throws is
    /// printed and added to Engine.Errors, and the run goes on with the next line. The exit code is
    /// 1 if any error was recorded and 0 otherwise.
    /// </summary>
    public static int Main(string[] args)
    {
        Start();
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        string line;
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
        {
            try { Execute(line); }
            catch (Exception e) { Console.WriteLine("command failed: " + line + ": " + e.Message); Engine.Errors.Add(e); }
        }
        Console.WriteLine("errors: " + Engine.Errors.Count);
        return Engine.Errors.Count == 0 ? 0 : 1;
    }

    /// <summary>A new run: the engine reset, the scenes registered, scene 0 loaded.</summary>
    public static void Start()
    {
        // Every type in the game's assembly, plus the FB type, has its statics reset before the
        // engine and scenes start. This keeps values from an earlier Start in the same process out
        // of this run.
        foreach (Type type in typeof(MainMenuManager).Assembly.GetTypes().Append(typeof(Facebook.Unity.FB)))
            NewProcess(type);
        Engine.Reset();
        Scenes.Register();
        Engine.Start(0);
    }

    /// <summary>Static state as a new process of the app has it: defaults, then the type's initializers.</summary>
    static void NewProcess(Type type)
    {
        // The static fields of an open generic type cannot be read or set, so the type is skipped.
        if (type.IsGenericTypeDefinition) return;
        // Const and readonly fields are left as they are. Every other static field goes back to
        // its type's default: zero for value types, made by Activator.CreateInstance, and null for
        // references.
        foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        foreach (PropertyInfo p in type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            if (p.SetMethod != null && p.GetIndexParameters().Length == 0) p.SetValue(null, p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null);
        if (type.TypeInitializer == null) return;
        // Reflection does not run a type initializer a second time; a call from IL does.
        var init = new System.Reflection.Emit.DynamicMethod("cctor", null, Type.EmptyTypes, type.Module, true);
        System.Reflection.Emit.ILGenerator il = init.GetILGenerator();
        il.Emit(System.Reflection.Emit.OpCodes.Call, type.TypeInitializer);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);
        init.Invoke(null, null);
    }

    public static void Execute(string line)
    {
        // The line is split on spaces and tabs with empty entries dropped, so extra spacing does
        // no harm. A missing argument makes words[n] throw, and Main reports that as a failed
        // command.
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            // A place is clicked at its world position, which Click turns into a screen point.
            case "click": Click(Scenes.PlacePosition(int.Parse(words[1]))); break;
            case "clickstone": Click(Stone(int.Parse(words[1])).transform.position); break;
            case "point": Engine.Click(new Vector3(Number(words[1]), Number(words[2]), 0)); Engine.Frame(); break;
            case "call": Call(words[1], words[2], words.Skip(3).ToArray()); break;
            // The text comes from the raw line rather than from words, so inner and trailing
            // spaces are kept. For "type Name  hi" one separator after Name is skipped and the
            // field gets " hi". For "type Name" the field gets an empty text.
            case "type": TypeInto(words[1], Regex.Match(line, @"^\s*type\s+\S+[ \t]?(.*)$").Groups[1].Value); break;
            case "escape": Engine.PressEscape(); Engine.Frame(); break;
            case "wait": Engine.Run(Number(words[1])); break;
            case "print": Console.Write(Screen()); break;
            case "quit": Application.Quit(); break;
            default: throw new ArgumentException("unknown command");
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" mean one half whatever the machine's locale.
    /// </summary>
    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static void Click(Vector3 world)
    {
        // The board lies in the world's x-z plane: world x becomes screen x, world z becomes
        // screen y, and world y is dropped.
        Engine.Click(new Vector3(world.x, world.z, 0));
        Engine.Frame();
    }

    public static GameObject Stone(int n)
    {
        GameObject root = GameObject.Find("Stones");
        // Stones 1-18 are the children of the "Stones" object in order, so n = 10 is child 9. If
        // the object is missing, or n is outside the range of its children, this throws.
        return root.GetComponent<Transform>().GetChild(n - 1).gameObject;
    }

    static void TypeInto(string objectName, string text)
    {
        GameObject go = GameObject.Find(objectName);
        if (go == null || go.GetComponent<InputField>() == null) throw new ArgumentException("no active input field " + objectName);
        // The text is set directly, with no per-key events, and then one frame runs.
        go.GetComponent<InputField>().text = text;
        Engine.Frame();
    }

    public static void Call(string objectName, string method, params string[] args)
    {
        GameObject go = GameObject.Find(objectName);
        if (go == null) throw new ArgumentException("no active object " + objectName);
        // Scripts are tried in component order. The first one with an instance method of that name
        // and as many parameters as args wins. Each argument string is converted to its
        // parameter's type with the invariant culture, so "3" becomes int 3. A method that returns
        // IEnumerator is started as a coroutine on that same script.
        foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) continue;
            object[] values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            IEnumerator routine = m.Invoke(script, values) as IEnumerator;
            if (routine != null) script.StartCoroutine(routine);
            Engine.Frame();
            return;
        }
        throw new ArgumentException(objectName + " has no method " + method);
    }

    /// <summary>What a player would see: the board, whose turn, the stones, the windows shown and their texts.</summary>
    public static string Screen()
    {
        var sb = new StringBuilder();
        // The header shows Application.loadedLevel and Time.time in seconds, to one decimal.
        sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "--- scene {0}, {1:0.0}s", Application.loadedLevel, Time.time));
        MonoBehaviour manager = Manager();
        if (manager != null)
        {
            // A field the manager lacks prints as "?".
            sb.AppendLine(string.Format("{0}: phase {1}, turn of player {2}, stones player 1: {3}, player 2: {4}",
                manager.GetType().Name, Field(manager, "Phase"), Field(manager, "PlayerRole"),
                Field(manager, "FirstPlayrStonesCounter"), Field(manager, "SocendPlayrStonesCounter")));
            AppendBoard(sb, (GameObject[])Field(manager, "PlacesGO"), (GameObject[])Field(manager, "MillLines"));
        }
        // Only active objects are listed, and only those for which Describe finds something to
        // show.
        var shown = Engine.AllObjects().Where(g => g.activeInHierarchy).ToList();
        foreach (GameObject go in shown)
        {
            string what = Describe(go);
            if (what != null) sb.AppendLine("  " + go.name + what);
        }
        GameObject splash = GameObject.Find("SplashScreen");
        if (splash != null)
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "  splash doors at x {0:0.0} / {1:0.0}",
                splash.transform.GetChild(0).position.x, splash.transform.GetChild(1).position.x));
        sb.AppendLine("  sound " + (AudioListener.pause ? "off" : "on"));
        return sb.ToString();
    }

    static string Describe(GameObject go)
    {
        var parts = new StringBuilder();
        if (Scenes.IsWindow(go.name)) parts.Append(" [shown]");
        Animator animator = go.GetComponent<Animator>();
        if (animator != null)
            foreach (string state in new[] { "isShow", "BtnShow" })
                if (animator.GetBool(state)) parts.Append(" [" + state + "]");
        TextMesh mesh = go.GetComponent<TextMesh>();
        if (mesh != null && mesh.text.Length > 0) parts.Append(" \"" + mesh.text + "\"");
        Text text = go.GetComponent<Text>();
        if (text != null && text.text.Length > 0) parts.Append(" \"" + text.text + "\"");
        InputField field = go.GetComponent<InputField>();
        if (field != null && field.text.Length > 0) parts.Append(" input \"" + field.text + "\"");
        // A null result means the object has nothing to show, and Screen leaves it out.
        return parts.Length == 0 ? null : parts.ToString();
    }

    public static MonoBehaviour Manager()
    {
        GameObject go = GameObject.Find("GameManager");
        // The manager is the first enabled script on GameManager that has a public PlacesGO field,
        // whichever game type's manager that is. The result is null when no active GameManager
        // exists.
        return go == null ? null : go.GetComponents<MonoBehaviour>().FirstOrDefault(b => b.enabled && b.GetType().GetField("PlacesGO") != null);
    }

    static object Field(object script, string name)
    {
        FieldInfo f = script.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        return f == null ? "?" : f.GetValue(script);
    }

    static void AppendBoard(StringBuilder sb, GameObject[] placesGO, GameObject[] millLines)
    {
        // Place coordinates run from -3 to 3. Row 3 - z and column x + 3 put z = 3 in the top row
        // and x = -3 in the left column, so a place at x -3, z 3 lands in cells[0,0].
        var cells = new string[7, 7];
        for (int place = 1; place <= 24; place++)
        {
            Vector3 p = Scenes.PlacePosition(place);
            GameObject placeGO = placesGO[place];
            // Stones on the board are named after their place number, so "/Stones/5" is the stone
            // on place 5, if there is one.
            GameObject stone = GameObject.Find("/Stones/" + place);
            string symbol = stone == null ? "." : stone.tag == "1stStones" ? "X" : "O";
            // The place's first child being active takes precedence ("*"). Otherwise the stone's
            // child 0 gives "!" and its child 1 gives "#".
            string mark = placeGO.transform.GetChild(0).gameObject.activeSelf ? "*"
                : stone != null && stone.transform.GetChild(0).gameObject.activeSelf ? "!"
                : stone != null && stone.transform.GetChild(1).gameObject.activeSelf ? "#" : " ";
            cells[(int)(3 - p.z), (int)(p.x + 3)] = place.ToString().PadLeft(2) + symbol + mark;
        }
        for (int row = 0; row < 7; row++)
        {
            var line = new StringBuilder("  ");
            // Each cell is four characters: a two-digit place number, a symbol and a mark. A grid
            // point with no place is four spaces, and trailing blanks are trimmed.
            for (int col = 0; col < 7; col++) line.Append((cells[row, col] ?? "    ") + "  ");
            sb.AppendLine(line.ToString().TrimEnd());
        }
        // A stone named "0" counts as in hand and a stone named "OUT" as taken.
        var stones = Enumerable.Range(1, 18).Select(Stone).ToList();
        sb.AppendLine(string.Format("  in hand: X {0}, O {1}; taken: X {2}, O {3}",
            stones.Count(s => s.tag == "1stStones" && s.name == "0"), stones.Count(s => s.tag == "2stStones" && s.name == "0"),
            stones.Count(s => s.tag == "1stStones" && s.name == "OUT"), stones.Count(s => s.tag == "2stStones" && s.name == "OUT")));
        // Index 0 of MillLines is not read. A line counts as lit when its sprite's alpha is above
        // 0.01.
        var mills = Enumerable.Range(1, millLines.Length - 1).Where(i => millLines[i].GetComponent<SpriteRenderer>().color.a > 0.01f).ToList();
        if (mills.Count > 0) sb.AppendLine("  mill lines lit: " + string.Join(", ", mills));
        sb.AppendLine("  (X first player, O second; * available, ! can be taken, # Brwanjeya)");
    }
}
