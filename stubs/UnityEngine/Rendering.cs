// Stand-in for the Unity engine: cameras, renderers, materials, textures, sprites, meshes, text meshes, lights, gizmos and the immediate GUI (plain objects that keep what is set; nothing is drawn).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// These are plain objects that keep what is set on them. Camera turns viewport, screen and
    /// world points into one another from its transform, rect, field of view or orthographic size,
    /// and the screen size. Material keeps its properties and keywords in its own collections.
    /// </summary>
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum RenderingPath { UsePlayerSettings = -1, Forward = 1 }
    public enum RenderTextureFormat { Default = 7 }
    public enum LightType { Spot = 0, Directional = 1, Point = 2 }

    public class Camera : Behaviour
    {
        // The enabled camera tagged MainCamera.
        public static Camera main { get { return allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera"); } }
        public static Camera[] allCameras { get { return Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().Where(c => c.enabled).ToArray(); } }

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }
        public RenderTexture targetTexture { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        // World to camera space (the camera looks down its -z there).
        public Matrix4x4 worldToCameraMatrix
        {
            get { Matrix4x4 flip = Matrix4x4.identity; flip[2, 2] = -1f; return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }

        // Viewport (0..1, z = distance in front of the camera) to and from world space.
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float halfH = orthographic ? orthographicSize : v.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), halfW = halfH * aspect;
            var local = new Vector3((v.x * 2f - 1f) * halfW, (v.y * 2f - 1f) * halfH, v.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float halfH = orthographic ? orthographicSize : Mathf.Abs(local.z) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), halfW = halfH * aspect;
            if (halfH == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / halfW * 0.5f + 0.5f, local.y / halfH * 0.5f + 0.5f, local.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Rect r = pixelRect;
            return ViewportToWorldPoint(new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z));
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Rect r = pixelRect;
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
        }
        public void Render() { }
        public void CopyFrom(Camera other)
        {
            orthographic = other.orthographic; orthographicSize = other.orthographicSize; fieldOfView = other.fieldOfView;
            cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor; rect = other.rect;
            targetTexture = other.targetTexture; renderingPath = other.renderingPath;
            transform.position = other.transform.position; transform.rotation = other.transform.rotation;
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        /// <summary>
        /// Any name gives a new shader here, while Unity returns null for a shader it can't find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        /// <summary>
        /// Ids count up from 1 in the order names are first asked for.
        /// </summary>
        public static int PropertyToID(string name) { lock (ids) { if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1; return id; } }
    }

    // Keeps its properties by name (a property id stands for its name).
    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { CopyPropertiesFromMaterial(source); shader = source.shader; name = source.name; }
        internal override Object CloneAsset() { return new Material(this); }
        Shader shader;
        public int renderQueue { get; set; } = -1;
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        static string Key(int id) { return "#" + id; }
        public void SetFloat(string name, float value) { props[name] = value; }
        /// <summary>
        /// A value set by id is kept under "#" and the id, apart from one set by name, so a name
        /// and its id reach different entries here, though in Unity they reach the same property.
        /// </summary>
        public void SetVector(int id, Vector4 value) { props[Key(id)] = value; }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture GetTexture(string name) { return props.TryGetValue(name, out object v) ? v as Texture : null; }
        public void SetTextureOffset(string name, Vector2 offset) { props[name + "_ST.offset"] = offset; }
        public void SetTextureScale(string name, Vector2 scale) { props[name + "_ST.scale"] = scale; }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public void CopyPropertiesFromMaterial(Material mat)
        {
            if (mat == null) return;
            foreach (var p in mat.props) props[p.Key] = p.Value;
            keywords.UnionWith(mat.keywords);
            renderQueue = mat.renderQueue;
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class RenderTexture : Texture
    {
        /// <summary>
        /// Each call makes a new texture and ReleaseTemporary ignores it, where Unity pools
        /// temporary textures.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture { width = width, height = height }; }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public sealed class Sprite : Object
    {
        Vector2 pivot;
        const float pixelsPerUnit = 100f;
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Bounds bounds
        {
            get
            {
                return new Bounds(new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0f),
                    new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f));
            }
        }
        // pivot is given in 0..1 of the rect.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), name = texture != null ? texture.name : "" };
        }
    }

    public class Renderer : Component
    {
        Material[] mats = new Material[0];
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
        /// <summary>
        /// Unity's material getter gives this renderer its own copy of the shared material; here
        /// both getters give the same one, so a change reaches every renderer sharing it.
        /// </summary>
        public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
        public Material[] sharedMaterials { get { return (Material[])mats.Clone(); } set { mats = value != null ? (Material[])value.Clone() : new Material[0]; } }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
    public class LineRenderer : Renderer
    {
        readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
        public bool useWorldSpace { get; set; } = true;
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get; set; } = new int[0];
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; colors32 = new Color32[0]; triangles = new int[0]; }
        public void MarkDynamic() { }
        public void RecalculateNormals() { }
    }
    public class MeshFilter : Component
    {
        Mesh meshValue;
        public Mesh mesh { get { return meshValue ??= new Mesh(); } set { meshValue = value; } }
    }

    public sealed class Font : Object { }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public sealed class GUIContent { }
    public sealed class GUILayoutOption { }

    // Immediate-mode GUI: there is no screen and no click, so every button answers false.
    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
    }
    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static void Space(float pixels) { }
    }
}
