// Stand-in for the Unity engine: cameras, textures, immediate-mode GUI and audio volume; they keep their state
// and draw or play nothing.
using System;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        readonly Color[] m_Pixels;
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) { m_Pixels[y * width + x] = color; }
        public Color GetPixel(int x, int y) { return m_Pixels[y * width + x]; }
        public void Apply() { }
    }

    public class Camera : Behaviour
    {
        float m_Aspect = -1f;

        /// <summary>Width over height of the screen, unless set.</summary>
        public float aspect { get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; } set { m_Aspect = value; } }

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        public static bool pause;
    }
}
