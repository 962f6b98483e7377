// A plain stand-in for Unity's UnityEngine (renderers, materials, textures, cameras), written for this project; Unity is not rebuilt.
// Nothing is drawn: the screen of the stand-in is blank (black).
using System;
using System.Collections.Generic;
using BigGustave;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] Material[] m_Materials = new Material[0];
        Material[] m_Instances;   // made once, by the first read of material or materials

        // The materials as assigned (shared with other renderers).
        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set
            {
                m_Materials = value == null ? new Material[0] : (Material[])value.Clone();
                m_Instances = null;
            }
        }

        // This renderer's own copies of the shared materials, named "X (Instance)".
        public Material[] materials
        {
            get
            {
                MakeInstances();
                return (Material[])m_Instances.Clone();
            }
        }

        public Material material
        {
            get
            {
                MakeInstances();
                return m_Instances.Length > 0 ? m_Instances[0] : null;
            }
        }

        void MakeInstances()
        {
            if (m_Instances != null) return;
            m_Instances = new Material[m_Materials.Length];
            for (int i = 0; i < m_Materials.Length; i++)
            {
                Material shared = m_Materials[i];
                if (shared == null) continue;
                Material instance = new Material(shared);
                instance.name = shared.name + " (Instance)";
                m_Instances[i] = instance;
            }
        }

        // The world box of the object's BoxCollider if it has one, else of a unit cube (-0.5..0.5) under the transform.
        public Bounds bounds
        {
            get
            {
                // Unity takes a renderer's bounds from its mesh, not from a BoxCollider on the
                // same object.
                BoxCollider box = gameObject.GetComponent<BoxCollider>();
                if (box != null) return box.bounds;
                return Physics.WorldBox(transform, Vector3.zero, Vector3.one);
            }
        }

        // A copy made by Instantiate shares what the original shows now (its instances, if it made them).
        internal override void AfterCopy(Component original)
        {
            Renderer from = (Renderer)original;
            m_Materials = (Material[])(from.m_Instances ?? from.m_Materials).Clone();
            m_Instances = null;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    // Colour, textures and texture scales by property name; no shader.
    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Color color { get; set; } = Color.white;

        // For the start: Unity makes materials from shaders, which the stand-in does not have.
        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            foreach (KeyValuePair<string, Texture> t in source.textures) textures[t.Key] = t.Value;
            foreach (KeyValuePair<string, Vector2> s in source.scales) scales[s.Key] = s.Value;
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            return textures.TryGetValue(name, out Texture t) ? t : null;
        }

        public Vector2 GetTextureScale(string name)
        {
            return scales.TryGetValue(name, out Vector2 s) ? s : Vector2.one;
        }

        public void SetTextureScale(string name, Vector2 scale)
        {
            scales[name] = scale;
        }

        internal override Object CloneObject()
        {
            return new Material(this);
        }
    }

    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Default = 7
    }

    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;

        public virtual int width { get { return m_Width; } }
        public virtual int height { get { return m_Height; } }
    }

    // Pixels kept in memory, row by row from the bottom left as in Unity.
    public class Texture2D : Texture
    {
        Color32[] pixels;
        TextureFormat m_Format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            // mipChain is ignored, so no mip levels are kept; Unity builds them when it is true.
            m_Format = format;
            SetSize(width, height);
        }

        bool HasAlpha { get { return m_Format != TextureFormat.RGB24; } }

        void SetSize(int width, int height)
        {
            m_Width = Math.Max(0, width);
            m_Height = Math.Max(0, height);
            pixels = new Color32[m_Width * m_Height];
            Color32 start = new Color32(0, 0, 0, (byte)(HasAlpha ? 0 : 255));
            for (int i = 0; i < pixels.Length; i++) pixels[i] = start;
        }

        Color32 Store(Color c)
        {
            Color32 p = c;
            if (!HasAlpha) p.a = 255;
            return p;
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height) return;
            pixels[y * m_Width + x] = Store(color);
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > m_Width || y + blockHeight > m_Height)
            {
                throw new ArgumentException("Texture rectangle is out of bounds");
            }
            Color[] result = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    result[j * blockWidth + i] = pixels[(y + j) * m_Width + x + i];
                }
            }
            return result;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors == null || colors.Length < pixels.Length)
            {
                throw new ArgumentException("Array size must be at least width*height");
            }
            for (int i = 0; i < pixels.Length; i++) pixels[i] = Store(colors[i]);
        }

        /// <summary>
        /// Empty here: Unity uploads the changed pixels to the graphics card, but this stub reads
        /// its in-memory pixels directly, so a missing Apply call goes unnoticed.
        /// </summary>
        public void Apply()
        {
        }

        // Copies the source rectangle of the screen (or of RenderTexture.active) to (destX, destY).
        // Nothing is drawn here, so what is copied is black.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            ReadPixels(source, destX, destY, true);
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            RenderTexture target = RenderTexture.active;
            int areaWidth = target != null ? target.width : Screen.width;
            int areaHeight = target != null ? target.height : Screen.height;
            int sx = (int)source.x, sy = (int)source.y;
            int w = (int)source.width, h = (int)source.height;
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w; i++)
                {
                    int fromX = sx + i, fromY = sy + j;
                    if (fromX < 0 || fromY < 0 || fromX >= areaWidth || fromY >= areaHeight) continue;
                    SetPixel(destX + i, destY + j, Color.black);
                }
            }
        }

        // A real PNG of the pixels (with alpha unless the format is RGB24).
        public byte[] EncodeToPNG()
        {
            PngBuilder builder = PngBuilder.Create(m_Width, m_Height, HasAlpha);
            for (int y = 0; y < m_Height; y++)
            {
                int row = m_Height - 1 - y;   // PNG rows go top down
                for (int x = 0; x < m_Width; x++)
                {
                    Color32 p = pixels[y * m_Width + x];
                    builder.SetPixel(new Pixel(p.r, p.g, p.b, p.a, false), x, row);
                }
            }
            return builder.Save(new PngBuilder.SaveOptions());
        }

        // Reads a PNG into the texture, which takes the image's size; false when the data is not a PNG.
        public bool LoadImage(byte[] data)
        {
            // Only PNG data is read; Unity's LoadImage also reads JPG.
            if (!IsPng(data)) return false;
            Png png;
            try
            {
                png = Png.Open(data, new PngOpenerSettings());
            }
            catch (Exception)
            {
                return false;
            }
            if (m_Format == TextureFormat.RGB24 && png.HasAlphaChannel) m_Format = TextureFormat.RGBA32;
            SetSize(png.Width, png.Height);
            for (int y = 0; y < m_Height; y++)
            {
                for (int x = 0; x < m_Width; x++)
                {
                    Pixel p = png.GetPixel(x, m_Height - 1 - y);
                    pixels[y * m_Width + x] = new Color32(p.R, p.G, p.B, (byte)(HasAlpha ? p.A : 255));
                }
            }
            return true;
        }

        // What Unity shows for an image it could not read: a small red-ish square.
        internal void MakeMissingImage()
        {
            m_Format = TextureFormat.RGBA32;
            SetSize(8, 8);
            for (int i = 0; i < pixels.Length; i++) pixels[i] = new Color32(222, 64, 64, 255);
        }

        static bool IsPng(byte[] data)
        {
            byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
            if (data == null || data.Length < signature.Length) return false;
            for (int i = 0; i < signature.Length; i++)
            {
                if (data[i] != signature[i]) return false;
            }
            return true;
        }

        internal override Object CloneObject()
        {
            Texture2D copy = (Texture2D)MemberwiseClone();
            copy.pixels = (Color32[])pixels.Clone();
            return copy;
        }
    }

    public class RenderTexture : Texture
    {
        // What ReadPixels reads from; null for the screen.
        public static RenderTexture active { get; set; }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            // depth and format are ignored and no pixels are stored; only the size is kept, unlike
            // a Unity render texture.
            m_Width = width;
            m_Height = height;
        }

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default)
        {
        }
    }

    public class Camera : Behaviour
    {
        [SerializeField] float m_Depth;
        [SerializeField] float m_FieldOfView = 60f;
        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5f;
        const float m_NearClipPlane = 0.3f;
        [SerializeField] int m_CullingMask = -1;
        [SerializeField] RenderTexture m_TargetTexture;

        public float depth { get { return m_Depth; } set { m_Depth = value; } }
        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
        public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }
        public RenderTexture targetTexture { get { return m_TargetTexture; } set { m_TargetTexture = value; } }

        // The first enabled camera on an active scene object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in World.SceneObjects())
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        int pixelWidth { get { return m_TargetTexture != null ? m_TargetTexture.width : Screen.width; } }
        int pixelHeight { get { return m_TargetTexture != null ? m_TargetTexture.height : Screen.height; } }
        float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }

        /// <summary>
        /// Draws nothing, so a targetTexture stays as it was; in Unity this renders the camera's
        /// view into its target.
        /// </summary>
        public void Render()
        {
        }

        // A screen point (pixels from the bottom left; z is the distance in front of the camera) in the world.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float nx = pixelWidth == 0 ? 0 : 2f * position.x / pixelWidth - 1f;
            float ny = pixelHeight == 0 ? 0 : 2f * position.y / pixelHeight - 1f;
            float halfHeight = m_Orthographic
                ? m_OrthographicSize
                : (float)Math.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad) * position.z;
            float halfWidth = halfHeight * aspect;
            Vector3 local = new Vector3(nx * halfWidth, ny * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        // The ray from the near plane through the screen point.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 start = ScreenToWorldPoint(new Vector3(position.x, position.y, m_NearClipPlane));
            if (m_Orthographic) return new Ray(start, transform.forward);
            return new Ray(start, start - transform.position);
        }
    }

    public class TextMesh : Component
    {
        [SerializeField] string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }

    public class GUITexture : Behaviour
    {
        [SerializeField] Rect m_PixelInset;

        public Rect pixelInset
        {
            get { return m_PixelInset; }
            set { m_PixelInset = value; }
        }
    }

    /// <summary>
    /// No clips or playback calls exist here, unlike Unity's Animation component.
    /// </summary>
    public class Animation : Behaviour
    {
    }
}
