/*
 * A falling formula block: SetProperty fills its text and type, sizes the block and its collider
 * from the text's pixel width, and Move steps it downward. Active shows it, Boom hides its content
 * and plays the hit animation, and the end of that animation calls Die to hide it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using XLua;
using protocol;

namespace Game16Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game16Entity : MonoBehaviour
    {
        //Init 合格的资源绑定字段
        public Image Pic;
        public SequenceAnimation ClearFrameAnim;
        public SequenceAnimation HitFrameAnim;
        public Color colorNormal;
        public Color colorClearAll;
        public Outline outLine;
        public Sprite sprite_Normal;
        public Sprite sprite_Clear;
        public Text Content;
        public BoxCollider2D Collider;

        public ENTITYTYPE eEntityType;
        public int Answer;
        public bool IsAlive = false;
        /// <summary>
        /// Height of one text line; wrapped text multiplies it by the line count.
        /// </summary>
        public float Hight = 0;
        public float widthSpace;

        public void Move(float _step)
        {
            if (eEntityType == ENTITYTYPE.NORMAL)
            {
                // Non-normal blocks fall 1.5 times as fast, e.g. a step of 10 moves them 15.
                transform.localPosition += Vector3.down * _step;
            }
            else
            {
                transform.localPosition += Vector3.down * _step * 1.5f;
            }
        }
        public void SetProperty(ENTITYTYPE type, FormulaModel _formula)
        {
            this.eEntityType = type;
            ReflushType(eEntityType);
            this.Answer = _formula.Answer;
            Content.text = string.Empty;
            for (int i = 0; i < _formula.Formula.Length; i++)
            {
                string _char = _formula.Formula[i];
                Content.text += _char;
            }
            int conentWidth = GetCharactersLen(Content.text);
            float width = PageManager.canvasWidth;
            float height = Hight;
            // Text at or beyond the canvas width, padding included, is wrapped: e.g. 1500 px of
            // text on a 1080 canvas with 40 padding gives ceil(1500 / 1000) = 2 lines and twice
            // the line height.
            if (conentWidth + (int)widthSpace * 2 >= width)
            {
                int num = Mathf.CeilToInt(conentWidth/(width - widthSpace * 2));
                height = Hight * num;
                Content.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
                GetComponent<RectTransform>().sizeDelta = new Vector2(width , height);
            }
            else
            {
                // Short text keeps one line and the block is as wide as the text plus padding on
                // both sides, e.g. 300 + 80 = 380.
                width = conentWidth + widthSpace * 2;
                Content.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
                GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
            }

            // The collider is 100 shorter than the visual block.
            Collider.size = new Vector2(width, height - 100);

            // Assigned rather than added, so repeated SetProperty calls leave a single end
            // handler; Boom starts this animation.
            HitFrameAnim.onPlayEndCall = () =>
            {
                this.Die();
            };
        }

        void ReflushType(ENTITYTYPE type)
        {
            if (type == ENTITYTYPE.NORMAL)
            {
                // Only non-normal blocks show the clear-frame animation together with the clear
                // sprite and outline color.
                Pic.sprite = sprite_Normal;
                outLine.effectColor = colorNormal;
                ClearFrameAnim.gameObject.SetActive(false);
            }
            else
            {
                Pic.sprite = sprite_Clear;
                outLine.effectColor = colorClearAll;
                ClearFrameAnim.gameObject.SetActive(true);
            }
        }

        public void Active()
        {
            this.transform.localScale = Vector3.one;
            // IsAlive is true while the entity is live on screen, and Die sets it false.
            this.IsAlive = true;
            HitFrameAnim.gameObject.SetActive(false);
            Pic.gameObject.SetActive(true);
            Content.gameObject.SetActive(true);
            Collider.enabled = true;
            gameObject.SetActive(true);
        }

        public void Die()
        {
            IsAlive = false;
            gameObject.SetActive(false);
        }

        public void Boom()
        {
            // The collider is disabled so the block no longer collides while the hit animation
            // plays.
            Pic.gameObject.SetActive(false);
            Content.gameObject.SetActive(false);
            Collider.enabled = false;
            HitFrameAnim.gameObject.SetActive(true);
        }


        int GetCharactersLen(string message)
        {
            int lenth = 0;
            // 告诉font类你需要显示哪些字符
            Font font = Content.font;
            // Glyphs must be requested at this size and style before GetCharacterInfo can report
            // their advance widths, which are summed into the text's pixel width.
            font.RequestCharactersInTexture(message, Content.fontSize, Content.fontStyle);
            CharacterInfo info = new CharacterInfo();
            char[] arr = message.ToCharArray();
            foreach (char _char in arr)
            {
                // 获取每个字符的详细信息
                font.GetCharacterInfo(_char, out info, Content.fontSize);
                lenth += info.advance;
            }
            return lenth;
        }
    }
}
