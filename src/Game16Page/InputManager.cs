/*
 * Builds a number from on-screen digit buttons and submits it to gamePass.CheckResult. Awake wires
 * the InputNode child named "Confirm" to submit and every other child to press and release
 * handlers, so those children need an InputNum component. A press appends its digit at once, and a
 * release that ends an upward swipe also submits. Delete drops the last digit and Clear empties
 * the text. LoadRound hides the panel and clears the text, and StartRound shows it and plays its
 * animation forward.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Game16Page
{
    [XLua.Hotfix]
    public class InputManager : MonoBehaviour
    {
        public Game16Pass gamePass;
        // 删除按钮
        public GameObject Btn_Delete;
        // 清空按钮
        public GameObject Btn_Clear;
        // 输入数字节点
        public GameObject InputNode;
        // 输入框文本
        public Text InputFiled;
        public CommonAnimation Anim;

        private Vector2 touchPos;
        InputNum CurInputNum;

        private void Awake()
        {
            UGUIEventListener.Get(Btn_Delete, "BtnClick").onClick = OnDelete;
            UGUIEventListener.Get(Btn_Clear, "BtnClick").onClick = OnClear;
            for (int i = 0; i < InputNode.transform.childCount; i++)
            {
                var child = InputNode.transform.GetChild(i);
                if (child.name == "Confirm")
                {
                    UGUIEventListener.Get(child.gameObject, "BtnClick").onClick = OnConfirm;
                }
                else
                {
                    UGUIEventListener.Get(child.gameObject, "BtnClick").onDown = OnPressNum;
                    UGUIEventListener.Get(child.gameObject, "BtnClick").onUp = OnReleaseNum;
                }
            }
        }

        public void Init(Game16Pass _gamePass)
        {
            gamePass = _gamePass;
        }
        // 加载关卡
        public void LoadRound()
        {
            gameObject.SetActive(false);
            OnClear();
        }
        // 游戏开始
        public void StartRound()
        {
            gameObject.SetActive(true);
            Anim.isFoward = true;
            Anim.Play();
        }
        // 游戏结束
        public void EndRound()
        {
        }
        
        private void OnReleaseNum(GameObject go)
        {
            if (CurInputNum != null)
            {
                var _vector = InputUtils.GetTouchPosition(0) - touchPos;
                // It counts as a swipe up when the touch moved more than 5 units upward and more
                // upward than rightward; e.g. a move of (2, 12) submits, while (20, 12) does not.
                if (_vector.y > _vector.x && _vector.y > 5f)
                {
                    OnConfirm();
                }
                CurInputNum.HideShootTips();
                CurInputNum = null;
            }
        }

        private void OnPressNum(GameObject go)
        {
            touchPos = InputUtils.GetTouchPosition(0);
            CurInputNum = go.GetComponent<InputNum>();
            InputFiled.text += CurInputNum.Num.ToString();
            CurInputNum.ShowShootTips();
        }

        private void OnConfirm(GameObject go = null)
        {
            if (string.IsNullOrEmpty(InputFiled.text))
            {
                return;
            }
            // int.Parse throws on text beyond int range, such as a very long digit string; after a
            // submission the field is always cleared.
            gamePass.CheckResult(int.Parse(InputFiled.text));
            OnClear();
        }

        private void OnClear(GameObject go = null)
        {
            InputFiled.text = string.Empty;
        }

        private void OnDelete(GameObject go = null)
        {
            string str = InputFiled.text;
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            else
            {
                // Removes only the last character; an empty field is left as is.
                str = str.Substring(0,str.Length-1);
            }
            InputFiled.text = str;
        }
    }
}
