// Stand-in for the Unity engine's UI and scene modules (UnityEngine.UI, UnityEngine.SceneManagement), and the
// namespace UnityEngine.SocialPlatforms, which the scripts import and never use.
namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class InputField : Behaviour { public string text = ""; }
    public class Button : Behaviour { public bool interactable = true; }
    public class Image : Behaviour { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// Declares no members in this stub, unlike Unity's ILocalUser, which declares Authenticate,
    /// LoadFriends, friends and underage.
    /// </summary>
    public interface ILocalUser { }
}
