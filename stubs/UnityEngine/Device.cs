// Stand-in for the Unity engine: the device (Screen, Handheld, Input): they report what the host set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class Screen
    {
        /// <summary>
        /// The host may set the size here; Unity's Screen.width and Screen.height are read-only.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft = true, autorotateToLandscapeRight = true;
    }

    public class TouchScreenKeyboard { }

    public static class Handheld
    {
        public static bool ActivityIndicatorShown { get; private set; }
        /// <summary>
        /// The style is ignored here; Unity applies it to the next activity indicator shown on
        /// Android.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { ActivityIndicatorShown = true; }
        public static void StopActivityIndicator() { ActivityIndicatorShown = false; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();

        /// <summary>The host presses a key: down for the next frame, held until released.</summary>
        public static void Press(KeyCode key) { if (s_Held.Add(key)) s_Down.Add(key); }
        public static void Release(KeyCode key) { if (s_Held.Remove(key)) s_Up.Add(key); }

        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }

        /// <summary>The input manager's default buttons: "Fire1" is the left control key or the left mouse button.</summary>
        public static bool GetButton(string buttonName) { return buttonName == "Fire1" && (GetKey(KeyCode.LeftControl) || GetKey(KeyCode.Mouse0)); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }

        internal static void EndFrame()
        {
            s_Down.Clear();
            s_Up.Clear();
        }

        internal static void Reset()
        {
            s_Held.Clear();
            EndFrame();
        }
    }

    public enum KeyCode
    {
        None = 0, Escape = 27, Space = 32,
        A = 97, B = 98, F = 102, M = 109, R = 114, S = 115,
        LeftControl = 306, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }
}
