// Stand-in for UnityEngine's rendering types (Renderer, Material, Shader, Texture, Texture2D, Sprite,
// MeshFilter, Mesh, Light): nothing is drawn; they keep the state that can be printed.
using System.Collections.Generic;
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] mats;
        // As in the engine, reading material(s) gives this renderer its own copies of materials it did not make.
        public Material[] materials
        {
            get
            {
                if (mats == null || mats.Length == 0) mats = new[] { new Material((Shader)null) { owner = this } };
                else if (System.Array.Exists(mats, m => m != null && (object)m.owner != this))
                {
                    mats = (Material[])mats.Clone();
                    // Unity names such copies with an " (Instance)" suffix; here the copy keeps
                    // the source name, and only name, color, mainTexture and shader are copied.
                    for (int i = 0; i < mats.Length; i++) if (mats[i] != null && (object)mats[i].owner != this) mats[i] = new Material(mats[i]) { owner = this };
                }
                return mats;
            }
            set { mats = value; }
        }
        public Material material
        {
            get => materials[0];
            set { if (mats == null || mats.Length == 0) mats = new[] { value }; else { mats = (Material[])mats.Clone(); mats[0] = value; } }
        }
    }

    public class Material : Object
    {
        internal Renderer owner;
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader;
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; shader = source.shader; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            // An unknown name creates a new shader here, whereas Unity returns null when no shader
            // has that name.
            if (!found.TryGetValue(name, out Shader s)) found[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public int width, height;
        Color[] px = new Color[0];
        internal Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; px = new Color[width * height]; }
        public Color GetPixel(int x, int y) =>
            px.Length == 0 ? Color.clear : px[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) px[y * width + x] = c; }
    }

    public class Sprite : Object
    {
        public Texture2D texture = new Texture2D();
    }

    public class MeshFilter : Component
    {
        Mesh m;
        // Reading mesh gives this filter its own copy, as in the engine.
        public Mesh mesh
        {
            get
            {
                if (m == null) m = new Mesh { owner = this };
                else if ((object)m.owner != this) m = new Mesh { name = m.name, vertices = m.vertices, colors = m.colors, owner = this };
                return m;
            }
            set => m = value;
        }
    }

    public class Mesh : Object
    {
        internal MeshFilter owner;
        Vector3[] v = new Vector3[0];
        Color[] c = new Color[0];
        public Vector3[] vertices { get => (Vector3[])v.Clone(); set => v = (Vector3[])value.Clone(); }
        public Color[] colors { get => (Color[])c.Clone(); set => c = (Color[])value.Clone(); }
    }

    public class Light : Behaviour { }
}
