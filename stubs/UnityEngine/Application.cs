// Stand-in for the Unity engine: Application; scenes load at the end of the frame through
// the builders the host registered with PlayerLoop.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer, LinuxPlayer }

    public static class Application
    {
        /// <summary>Each address OpenURL was asked to open, in order.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitRequested { get; private set; }

        internal static void Reset()
        {
            OpenedUrls.Clear();
            QuitRequested = false;
        }

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static int loadedLevel { get { return PlayerLoop.CurrentSceneIndex; } }
        public static string loadedLevelName { get { return PlayerLoop.CurrentScene; } }

        public static void LoadLevel(int index) { PlayerLoop.RequestLoad(PlayerLoop.SceneName(index)); }
        public static void LoadLevel(string name) { PlayerLoop.RequestLoad(name); }
        public static AsyncOperation LoadLevelAsync(int index) { return PlayerLoop.RequestLoad(PlayerLoop.SceneName(index)); }
        public static AsyncOperation LoadLevelAsync(string name) { return PlayerLoop.RequestLoad(name); }

        public static void OpenURL(string url)
        {
            OpenedUrls.Add(url);
            Debug.Log("OpenURL " + url);
        }

        public static void Quit() { QuitRequested = true; }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Scripts name this namespace in their using lines and call nothing in it.</summary>
    static class Namespace { }
}
