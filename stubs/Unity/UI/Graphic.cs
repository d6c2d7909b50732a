// Stand-in for UnityEngine.UI's graphics: Graphic, MaskableGraphic, Text, Image and RawImage. They keep
// what the game sets (colour, text, sprite, fill) and compute text sizes; nothing is drawn.
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Base of everything shown on a canvas.</summary>
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private Material m_Material;
        [SerializeField] private bool m_RaycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public virtual Material material
        {
            get { return m_Material; }
            set { m_Material = value; }
        }

        /// <summary>Whether the graphic receives pointer events.</summary>
        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    /// <summary>A label. Its preferred size follows the font's glyph model (Font.GetCharacterInfo): an ASCII
    /// character is half of fontSize wide, any other character fontSize; a line is fontSize high; rich-text
    /// tags take no room. A new Text uses the built-in Arial font, as Unity's does.</summary>
    public class Text : MaskableGraphic
    {
        private static readonly Regex RichTextTag = new Regex(@"</?(b|i|color|size|material|quad)(=[^>]*)?>");

        [SerializeField] private string m_Text = "";
        private static readonly Font DefaultFont = new Font("Arial");

        [SerializeField] private Font m_Font = DefaultFont;
        [SerializeField] private int m_FontSize = 14;
        [SerializeField] private FontStyle m_FontStyle = FontStyle.Normal;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public Font font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        public FontStyle fontStyle
        {
            get { return m_FontStyle; }
            set { m_FontStyle = value; }
        }

        public virtual float preferredWidth
        {
            get
            {
                float widest = 0;
                foreach (string line in VisibleText().Split('\n'))
                {
                    float width = 0;
                    foreach (char c in line) width += c < 128 ? (m_FontSize + 1) / 2 : m_FontSize;
                    if (width > widest) widest = width;
                }
                return widest;
            }
        }

        public virtual float preferredHeight
        {
            get { return m_Text.Length == 0 ? 0 : VisibleText().Split('\n').Length * m_FontSize; }
        }

        private string VisibleText()
        {
            return RichTextTag.Replace(m_Text, "");
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }

        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private Type m_Type = Type.Simple;
        [SerializeField] private float m_FillAmount = 1;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Type type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>Shown part of a Filled image, 0 to 1.</summary>
        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }

        /// <summary>Sizes the rectangle to the sprite's pixel size.</summary>
        public virtual void SetNativeSize()
        {
            if (m_Sprite != null && rectTransform != null) rectTransform.sizeDelta = m_Sprite.rect.size;
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;

        public Texture texture
        {
            get { return m_Texture; }
            set { m_Texture = value; }
        }
    }
}
