using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the example in this process: a fresh phone (device folder), the web folder, scene 0.</summary>
static class Run
{
    public static readonly string Root = FindRoot();

    static string FindRoot([CallerFilePath] string source = "")
    {
        // The caller's file path fills source at compile time. Two levels up from tests/Run.cs is
        // the project root.
        return Path.GetDirectoryName(Path.GetDirectoryName(source));
    }

    /// <summary>Starts a run on a new phone, or on the given device folder (the same phone again).</summary>
    public static string Start(string device = null, int seed = 1, string fbUser = null, bool internet = true)
    {
        // With no device folder given, a new temporary one makes a fresh phone. Passing an earlier
        // one keeps that phone's saved data.
        device = device ?? Directory.CreateTempSubdirectory("device").FullName;
        Environment.SetEnvironmentVariable("BRW_DEVICE_DIR", device);
        Environment.SetEnvironmentVariable("BRW_RANDOM_SEED", seed.ToString());
        // Null clears the variable, so the run has no signed-in user.
        Environment.SetEnvironmentVariable("BRW_FB_USER", fbUser);
        // Without internet, the web folder points inside the device folder instead of the
        // project's web folder.
        Environment.SetEnvironmentVariable("BRW_WEB_DIR", internet ? Path.Combine(Root, "web") : Path.Combine(device, "no-web"));
        // Level is static, so it would otherwise keep the value the last run left.
        ChooseGameType.Level = 0;
        Program.Start();
        return device;
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines) Program.Execute(line);
    }

    /// <summary>Runs the commands and gives what they printed (the stand-ins print OpenURL, Quit and Android's calls).</summary>
    public static string Printed(params string[] lines)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The console is restored even if a command throws.
        try { Do(lines); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    public static void NoErrors()
    {
        Assert.Empty(Engine.Errors);
    }

    // A game of two phones: X fills the outer ring, a mill on stones 3, 5, 7 and 8, and takes O's inner stones
    // ("-" marks a take); O places on odd places of the inner and middle rings. Then X opens and closes the mill
    // 1-2-3 by 2-10-2 while O walks 9-16-9 and 15-16-15, taking 17, 16 and 11: O is left with two stones.
    public static readonly string[] Game =
    {
        "X 1", "O 17", "X 2", "O 19", "X 3", "X -17", "O 21", "X 4", "O 23", "X 5", "X -19",
        "O 9", "X 6", "O 11", "X 7", "X -21", "O 13", "X 8", "X -23", "O 15", "X 20", "O 17",
        "X 2 10", "O 9 16", "X 10 2", "X -17", "O 16 9", "X 2 10", "O 9 16", "X 10 2", "X -16",
        "O 15 16", "X 2 10", "O 16 15", "X 10 2", "X -11",
    };

    /// <summary>The game as one player's script: his clicks in his slots, waits in the other's (a take's slot
    /// after a take).</summary>
    public static List<string> Turns(string player, int from, int to, string slot, string takeSlot)
    {
        var lines = new List<string>();
        // From is inclusive and to is exclusive.
        foreach (string action in Game.Skip(from).Take(to - from))
        {
            string[] words = action.Split(' ');
            // A take is a click on the taken stone, so "-" is dropped. A move such as "X 2 10"
            // gives two clicks.
            if (words[0] == player) lines.AddRange(words.Skip(1).Select(place => "click " + place.TrimStart('-')));
            // The slot depends on the action, not the player, so both scripts wait alike and stay
            // in step. For example, "X -17" gives takeSlot on both phones.
            lines.Add(words[1].StartsWith("-") ? takeSlot : slot);
        }
        return lines;
    }

    /// <summary>Starts another run of the example as its own process (another phone), in real time, with the
    /// given script and settings; the web folder is the project's.</summary>
    public static Process Phone(string script, Dictionary<string, string> settings)
    {
        string dll = typeof(Program).Assembly.Location;
        var info = new ProcessStartInfo("dotnet", "\"" + dll + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        info.Environment["BRW_REAL_TIME"] = "1";
        info.Environment["BRW_WEB_DIR"] = Path.Combine(Root, "web");
        // Applied after the defaults, so the settings can override them.
        foreach (var setting in settings) info.Environment[setting.Key] = setting.Value;
        Process phone = Process.Start(info);
        phone.StandardInput.Write(script);
        // Closing input marks the end of the script.
        phone.StandardInput.Close();
        return phone;
    }

    /// <summary>Waits for a phone's run to end and gives what it printed.</summary>
    public static string Output(Process phone)
    {
        // Error output is read while normal output is read, so neither pipe can fill and stall the
        // other process.
        var error = phone.StandardError.ReadToEndAsync();
        string output = phone.StandardOutput.ReadToEnd();
        // After two minutes the process is killed.
        if (!phone.WaitForExit(120000)) phone.Kill();
        return output + error.Result;
    }

    /// <summary>Runs frames until the condition holds, failing after the given seconds.</summary>
    public static void Until(Func<bool> done, float seconds)
    {
        // t counts Engine.Step per frame, so the limit is in game seconds.
        for (float t = 0; !done(); t += Engine.Step)
        {
            Assert.True(t < seconds, "timed out");
            Do("wait 0.0333");
        }
    }

    /// <summary>What a run printed, one print a piece.</summary>
    public static List<string> Prints(string printed)
    {
        // Skip(1) drops whatever was printed before the first print.
        return printed.Split("--- scene").Skip(1).ToList();
    }

    /// <summary>The boards in what a run printed (from the manager's line through the stones in hand).</summary>
    public static List<string> Boards(string printed)
    {
        var boards = new List<string>();
        string[] lines = printed.Split('\n');
        for (int i = 0; i < lines.Length; i++)
            if (lines[i].Contains(": phase "))
                boards.Add(string.Join("\n", lines.Skip(i).TakeWhile(l => !l.StartsWith("  (X first"))));
        return boards;
    }

    public static ShowManagerScript Show()
    {
        GameObject show = GameObject.Find("ShowManager");
        // Null in a scene without a ShowManager.
        return show == null ? null : show.GetComponent<ShowManagerScript>();
    }
}
