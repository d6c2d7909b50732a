// Stand-in for Unity's asset types (Sprite, Texture2D, Material, Shader, Font, AudioClip, Mesh, TextAsset)
// and the few related components and structs (MeshFilter, Camera, UIVertex, CharacterInfo). The art is
// missing, so these are blank assets that carry their name. Plain, written from the game's callers.
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; } = 100;
        public virtual int height { get; set; } = 100;
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        internal Texture2D(string name) { this.name = name; }

        /// <summary>A blank texture has no pixels to encode: the answer is empty.</summary>
        public byte[] EncodeToJPG() => new byte[0];

        /// <summary>Reads the screen into the texture: nothing is drawn here, so there are no pixels to read.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        /// <summary>Uploads the pixels set: a blank texture has none.</summary>
        public void Apply() { }

    }

    public sealed class Sprite : Object
    {
        internal Sprite(string name, Texture2D texture)
        {
            this.name = name;
            this.texture = texture;
        }

        public Texture2D texture { get; }

        public Rect rect => new Rect(0, 0, texture.width, texture.height);

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite(texture.name, texture);
    }

    public class Shader : Object
    {
        internal Shader(string name) { this.name = name; }

        /// <summary>No shaders exist: a blank shader carrying the name.</summary>
        public static Shader Find(string name) => new Shader(name);
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        internal Material(string name)
        {
            this.name = name;
            shader = new Shader("");
        }

        public Shader shader { get; set; }
    }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3,
    }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;

        public int advance { get; set; }
    }

    /// <summary>A blank font: glyphs are as wide as their size (full-width, as the game's Chinese text).</summary>
    public sealed class Font : Object
    {
        public Font() { }

        public Font(string name) { this.name = name; }

        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            int advance = ch < 128 ? (size + 1) / 2 : size;
            info = new CharacterInfo { index = ch, size = size, advance = advance };
            return true;
        }
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip(string name) { this.name = name; }

        public float length => 0;
    }

    public sealed class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset(string text)
        {
            m_Bytes = Encoding.UTF8.GetBytes(text ?? "");
        }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes;
        }

        public string text
        {
            get
            {
                int start = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, start, m_Bytes.Length - start);
            }
        }

        public byte[] bytes => m_Bytes;

        public override string ToString() => text;
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; }
        public int[] triangles { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        [field: SerializeField] public Mesh mesh { get; set; }
    }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public sealed class Camera : Behaviour
    {
        [field: SerializeField] public RenderTexture targetTexture { get; set; }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector4 uv0;
        public Vector4 uv1;

        public static UIVertex simpleVert => new UIVertex { color = new Color32(255, 255, 255, 255), normal = Vector3.back, tangent = new Vector4(1, 0, 0, -1) };
    }
}
