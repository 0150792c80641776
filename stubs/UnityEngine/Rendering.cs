// Stand-in for Unity's rendering types (Renderer, Material, Texture, Mesh, Camera, ParticleSystem,
// RenderSettings, GUI): no pixels; they keep their state, cameras project points with real math, and a
// renderer in front of the main camera becomes visible (OnBecameVisible / OnBecameInvisible).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        Material[] m_Materials = new Material[] { new Material("Default") };
        internal bool m_Visible;

        public Material material
        {
            get { if (m_Materials.Length == 0) m_Materials = new Material[] { new Material("Default") }; return m_Materials[0]; }
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }
        public Material[] materials { get { return m_Materials; } set { m_Materials = value ?? new Material[0]; } }

        internal override void CopyFrom(Component original)
        {
            Renderer o = (Renderer)original;
            m_Materials = new Material[o.m_Materials.Length];
            for (int i = 0; i < m_Materials.Length; i++) m_Materials[i] = o.m_Materials[i] == null ? null : new Material(o.m_Materials[i]);
            m_Visible = false;
        }

        static Renderer()
        {
            EngineLoop.AnimationStep += UpdateVisibility;
        }
        internal static void Init() { }

        static void UpdateVisibility()
        {
            Camera cam = Camera.main;
            foreach (GameObject g in EngineLoop.SceneObjects())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components.ToArray())
                {
                    Renderer r = c as Renderer;
                    if (r == null || r.m_Destroyed) continue;
                    // Visibility is tested only at the transform's position, against the main
                    // camera, with a 0.1 margin past each viewport edge. Unity decides it from the
                    // renderer's bounds and counts any camera, the Scene view included.
                    bool vis = r.enabled && cam != null && cam.Sees(r.transform.position);
                    if (vis == r.m_Visible) continue;
                    r.m_Visible = vis;
                    g.SendMessage(vis ? "OnBecameVisible" : "OnBecameInvisible", null, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Shader : Object
    {
        /// <summary>
        /// This always returns a new Shader, even for a name no shader has, whereas Unity's
        /// Shader.Find returns null when the shader is not found.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue = 2000;
        public Material(string shaderName) { name = shaderName; shader = Shader.Find(shaderName); m_Props["_Color"] = Color.white; }
        public Material(Material source)
        {
            name = source.name; shader = source.shader; renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> p in source.m_Props) m_Props[p.Key] = p.Value;
        }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        /// <summary>
        /// These three names count as present whatever the shader is, whereas in Unity the answer
        /// depends on the properties that the material's shader declares.
        /// </summary>
        public bool HasProperty(string n) { return m_Props.ContainsKey(n) || n == "_Color" || n == "_MainTex" || n == "_TintColor"; }
        public Color GetColor(string n) { object v; return m_Props.TryGetValue(n, out v) && v is Color ? (Color)v : Color.white; }
        public void SetColor(string n, Color c) { m_Props[n] = c; }
        public Texture GetTexture(string n) { object v; return m_Props.TryGetValue(n, out v) ? v as Texture : null; }
        public void SetTexture(string n, Texture t) { m_Props[n] = t; }
        public Vector2 GetTextureOffset(string n) { object v; return m_Props.TryGetValue(n + "_ST_O", out v) ? (Vector2)v : Vector2.zero; }
        public void SetTextureOffset(string n, Vector2 o) { m_Props[n + "_ST_O"] = o; }
    }

    public class Texture : Object
    {
        public int width = 1, height = 1;
    }
    public class Texture2D : Texture
    {
        public Texture2D(int w, int h) { width = w; height = h; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Color[] colors = new Color[0];
        public int[] triangles = new int[0];
        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0]; }
    }

    public class MeshFilter : Component
    {
        Mesh m_Mesh;
        public Mesh mesh { get { if (m_Mesh == null) m_Mesh = new Mesh(); return m_Mesh; } set { m_Mesh = value; } }
    }


    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public Rect rect = new Rect(0, 0, 1, 1);
        float m_Aspect = -1f;

        public float aspect { get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; } set { m_Aspect = value; } }
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }

        public static Camera main
        {
            get
            {
                foreach (GameObject g in EngineLoop.SceneObjects())
                    if (g.tag == "MainCamera" && g.activeInHierarchy)
                    {
                        Camera c = g.GetComponent<Camera>();
                        if (c != null && c.enabled) return c;
                    }
                return null;
            }
        }

        // Viewport coordinates (0..1, 0..1, depth) of a world point.
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            if (orthographic)
                return new Vector3(l.x / (orthographicSize * aspect * 2f) + 0.5f, l.y / (orthographicSize * 2f) + 0.5f, l.z);
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Mathf.Max(Mathf.Abs(l.z), 1e-6f);
            return new Vector3(l.x / (h * aspect * 2f) + 0.5f, l.y / (h * 2f) + 0.5f, l.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 l;
            if (orthographic) l = new Vector3((v.x - 0.5f) * orthographicSize * aspect * 2f, (v.y - 0.5f) * orthographicSize * 2f, v.z);
            else
            {
                float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
                l = new Vector3((v.x - 0.5f) * h * aspect * 2f, (v.y - 0.5f) * h * 2f, v.z);
            }
            return transform.position + transform.rotation * l;
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p); Rect r = pixelRect;
            return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Rect r = pixelRect;
            return ViewportToWorldPoint(new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z));
        }

        internal bool Sees(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return v.z >= nearClipPlane && v.z <= farClipPlane && v.x >= -0.1f && v.x <= 1.1f && v.y >= -0.1f && v.y <= 1.1f;
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
    }


    public class ParticleSystem : Component { }

    public static class GUI
    {
        // No screen to press: on-screen debug buttons are never pressed.
        public static bool Button(Rect r, string text) { return false; }
    }
}
