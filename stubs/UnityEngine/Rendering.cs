// Stand-in for the Unity engine: cameras, textures, immediate-mode GUI and audio volume; they keep their state
// and draw or play nothing.
using System;
using System.Collections.Generic;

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
        /// <summary>
        /// Apply does nothing here, whereas Unity uploads the set pixels to the graphics card.
        /// </summary>
        public void Apply() { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        bool m_Enabled = true;
        Material m_Material;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public Material material { get { return m_Material ?? (m_Material = new Material()); } set { m_Material = value; } }

        /// <summary>A copy (Instantiate) gets its own instance of the material, as Renderer.material gives in Unity.</summary>
        internal override void ResetEngineState(GameObject owner)
        {
            base.ResetEngineState(owner);
            if (m_Material != null) m_Material = (Material)Instantiate(m_Material);
        }
    }

    public class LineRenderer : Renderer
    {
        readonly Vector3[] m_Positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
    }

    public class Light : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
    }

    public class ParticleEmitter : Component { }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUISkin : Object { }

    public class Camera : Behaviour
    {
        float m_Aspect = -1f;
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        /// <summary>Width over height of the screen, unless set.</summary>
        public float aspect { get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; } set { m_Aspect = value; } }

        /// <summary>Perspective projection: x and y in pixels, z the depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = Mathf.Max(local.z, 1e-5f) * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            // Unlike Unity, this projection ignores rect and orthographicSize: it always treats
            // the camera as a perspective one covering the whole screen, and the aspect also comes
            // from the whole screen.
            return new Vector3((local.x / (h * aspect) + 1f) * 0.5f * Screen.width, (local.y / h + 1f) * 0.5f * Screen.height, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = position.z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            var local = new Vector3((position.x / Screen.width * 2f - 1f) * h * aspect, (position.y / Screen.height * 2f - 1f) * h, position.z);
            return transform.position + transform.rotation * local;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, ScreenToWorldPoint(new Vector3(position.x, position.y, 1f)) - transform.position);
        }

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
        static readonly HashSet<string> s_Clicks = new HashSet<string>();

        public static Color color = Color.white;
        public static GUISkin skin;

        /// <summary>The host clicks the button with this text: the next OnGUI's Button call for it returns true.</summary>
        public static void Click(string text) { s_Clicks.Add(text); }

        internal static void EndFrame() { s_Clicks.Clear(); }

        public static bool Button(Rect position, string text) { return s_Clicks.Remove(text); }
        public static void Label(Rect position, string text) { }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        public static bool pause;
    }
}
