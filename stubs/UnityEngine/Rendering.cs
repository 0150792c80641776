// Stand-in for Unity's rendering types (Renderer, Material, Texture, Mesh, Camera, ParticleSystem, Light,
// RenderSettings, GUI): no pixels; they keep their state, cameras project points with real math, and a
// renderer in front of the main camera becomes visible (OnBecameVisible / OnBecameInvisible).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public bool castShadows = true;
        public bool receiveShadows = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        public int sortingLayerID;
        Material[] m_Materials = new Material[] { new Material("Default") };
        internal bool m_Visible;

        public Material material
        {
            get { if (m_Materials.Length == 0) m_Materials = new Material[] { new Material("Default") }; return m_Materials[0]; }
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return m_Materials; } set { m_Materials = value ?? new Material[0]; } }
        public Material[] sharedMaterials { get { return m_Materials; } set { materials = value; } }
        public bool isVisible { get { return m_Visible; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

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
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
    }
    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        public void SetPosition(int index, Vector3 p) { }
        public void SetVertexCount(int count) { }
        public void SetWidth(float a, float b) { }
        public void SetColors(Color a, Color b) { }
    }
    public class TrailRenderer : Renderer { public float time = 5f, startWidth = 1f, endWidth; }
    public class ParticleRenderer : Renderer { }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue = 2000;
        public Material(string shaderName) { name = shaderName; shader = Shader.Find(shaderName); m_Props["_Color"] = Color.white; }
        public Material(Shader s) { shader = s; name = s != null ? s.name : ""; m_Props["_Color"] = Color.white; }
        public Material(Material source)
        {
            name = source.name; shader = source.shader; renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> p in source.m_Props) m_Props[p.Key] = p.Value;
        }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
        public bool HasProperty(string n) { return m_Props.ContainsKey(n) || n == "_Color" || n == "_MainTex" || n == "_TintColor"; }
        public Color GetColor(string n) { object v; return m_Props.TryGetValue(n, out v) && v is Color ? (Color)v : Color.white; }
        public void SetColor(string n, Color c) { m_Props[n] = c; }
        public float GetFloat(string n) { object v; return m_Props.TryGetValue(n, out v) && v is float ? (float)v : 0f; }
        public void SetFloat(string n, float f) { m_Props[n] = f; }
        public Texture GetTexture(string n) { object v; return m_Props.TryGetValue(n, out v) ? v as Texture : null; }
        public void SetTexture(string n, Texture t) { m_Props[n] = t; }
        public Vector2 GetTextureOffset(string n) { object v; return m_Props.TryGetValue(n + "_ST_O", out v) ? (Vector2)v : Vector2.zero; }
        public void SetTextureOffset(string n, Vector2 o) { m_Props[n + "_ST_O"] = o; }
        public Vector2 GetTextureScale(string n) { object v; return m_Props.TryGetValue(n + "_ST_S", out v) ? (Vector2)v : Vector2.one; }
        public void SetTextureScale(string n, Vector2 s) { m_Props[n + "_ST_S"] = s; }
    }

    public class Texture : Object
    {
        public int width = 1, height = 1;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public class Texture2D : Texture
    {
        public Texture2D(int w, int h) { width = w; height = h; }
        public void SetPixel(int x, int y, Color c) { }
        public Color GetPixel(int x, int y) { return Color.clear; }
        public void Apply() { }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Color[] colors = new Color[0];
        public int[] triangles = new int[0];
        public Bounds bounds;
        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0]; }
        public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void Optimize() { }
    }

    public class MeshFilter : Component
    {
        Mesh m_Mesh;
        public Mesh mesh { get { if (m_Mesh == null) m_Mesh = new Mesh(); return m_Mesh; } set { m_Mesh = value; } }
        public Mesh sharedMesh { get { return mesh; } set { m_Mesh = value; } }
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = Color.black;
        public Rect rect = new Rect(0, 0, 1, 1);
        float m_Aspect = -1f;

        public float aspect { get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; } set { m_Aspect = value; } }
        public void ResetAspect() { m_Aspect = -1f; }
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }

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
        public static Camera current { get { return main; } }
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> r = new List<Camera>();
                foreach (GameObject g in EngineLoop.SceneObjects())
                    if (g.activeInHierarchy) foreach (Camera c in g.GetComponents<Camera>()) if (c.enabled) r.Add(c);
                return r.ToArray();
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
        public Vector3 ScreenToViewportPoint(Vector3 s) { Rect r = pixelRect; return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z); }
        public Vector3 ViewportToScreenPoint(Vector3 v) { Rect r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
        public Ray ScreenPointToRay(Vector3 s)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
            Vector3 far = ScreenToWorldPoint(new Vector3(s.x, s.y, farClipPlane));
            return new Ray(near, far - near);
        }
        public Ray ViewportPointToRay(Vector3 v) { return ScreenPointToRay(ViewportToScreenPoint(v)); }

        internal bool Sees(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return v.z >= nearClipPlane && v.z <= farClipPlane && v.x >= -0.1f && v.x <= 1.1f && v.y >= -0.1f && v.y <= 1.1f;
        }
    }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor = Color.gray;
        public static float fogDensity = 0.01f, fogStartDistance, fogEndDistance = 300f;
        public static FogMode fogMode = FogMode.ExponentialSquared;
        public static Color ambientLight = Color.gray;
    }

    public enum LightType { Spot, Directional, Point, Area }
    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f, range = 10f, spotAngle = 30f;
    }

    public class ParticleSystem : Component
    {
        bool m_Playing;
        float m_Started;
        public float duration = 5f;
        public bool loop = true;
        public bool playOnAwake = true;
        public float startDelay, startLifetime = 5f, startSpeed = 5f, startSize = 1f, startRotation, emissionRate = 10f, playbackSpeed = 1f;
        public Color startColor = Color.white;
        public int maxParticles = 1000;
        public bool enableEmission = true;
        public bool isPlaying { get { return m_Playing && (loop || Time.time - m_Started < duration); } }
        public bool isStopped { get { return !isPlaying; } }
        public bool isPaused { get { return false; } }
        public int particleCount { get { return isPlaying ? 1 : 0; } }
        public float time { get { return Time.time - m_Started; } set { } }
        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            m_Playing = true; m_Started = Time.time;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) p.Play(false);
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            m_Playing = false;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) p.m_Playing = false;
        }
        public void Pause() { }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Emit(int count) { m_Playing = true; m_Started = Time.time; }
        public void Simulate(float t) { }
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }
    }

    public class GUIStyle { public int fontSize; public GUIStyle() { } public GUIStyle(GUIStyle other) { } }
    public class GUIContent { public string text; public GUIContent(string text) { this.text = text; } }
    public static class GUI
    {
        public static Color color = Color.white;
        public static Color backgroundColor = Color.white;
        public static bool enabled = true;
        public static int depth;
        // No screen to press: on-screen debug buttons are never pressed.
        public static bool Button(Rect r, string text) { return false; }
        public static bool Button(Rect r, string text, GUIStyle style) { return false; }
        public static bool Button(Rect r, Texture tex) { return false; }
        public static void Label(Rect r, string text) { }
        public static void Label(Rect r, string text, GUIStyle style) { }
        public static void Box(Rect r, string text) { }
        public static void DrawTexture(Rect r, Texture t) { }
    }
    public static class GUILayout
    {
        public static bool Button(string text) { return false; }
        public static void Label(string text) { }
    }
}
