// Stand-in for the Facebook SDK for Unity (Facebook.Unity), a sign-in service that is not rebuilt: Init calls
// back at once, signed in if this device signed that user in before; LogInWithReadPermissions signs in the user
// that the setting BRW_FB_USER names as "id:name", and no one when it is unset; API("/me") answers that user.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public enum HttpMethod { GET }

    public interface IResult
    {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult { }
    public interface IGraphResult : IResult { }

    class Result : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        static string[] User
        {
            get
            {
                string user = UnityEngine.Engine.Setting("BRW_FB_USER");
                return string.IsNullOrEmpty(user) || !user.Contains(":") ? null : user.Split(new[] { ':' }, 2);
            }
        }

        // The sign-in this device keeps, as the SDK keeps its access token.
        static string Session { get { return System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "facebook-session"); } }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            IsLoggedIn = User != null && System.IO.File.Exists(Session) && System.IO.File.ReadAllText(Session) == User[0];
            if (onInitComplete != null) onInitComplete();
        }

        public static void ActivateApp() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            IsLoggedIn = User != null;
            if (IsLoggedIn) System.IO.File.WriteAllText(Session, User[0]);
            callback(new Result { Error = IsLoggedIn ? null : "Login cancelled", ResultDictionary = new Dictionary<string, object>() });
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
        {
            string[] user = User;
            if (!IsLoggedIn || user == null || query != "/me")
            {
                callback(new Result { Error = "Not signed in", ResultDictionary = new Dictionary<string, object>() });
                return;
            }
            callback(new Result { ResultDictionary = new Dictionary<string, object> { { "id", user[0] }, { "name", user[1] } } });
        }
    }
}
