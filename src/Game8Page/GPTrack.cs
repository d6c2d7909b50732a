/*
 * A single lane of the game. Init reads the lane's ID and colour from one JSON entry, and
 * Game8Pass sizes the lane afterwards. The onEnter and onExit events on the press button drive it:
 * entering selects the lane, starts the attack node and plays a press sound, and exiting deselects
 * it and stops both. Game8Pass sets IsTransf while lanes swap places, and compares TrackID with
 * bullet IDs to judge hits.
 */
using UnityEngine;
using LitJson;
using UnityEngine.Events;
using protocol;

namespace Game8Page
{
    /// <summary>
    /// 赛道
    /// </summary>
    [XLua.Hotfix]
    public class GPTrack : MonoBehaviour
    {

        public Game8Pass GamePass;
        public GPRecovery Recovery; // 反馈节点
        public GPAttack Attack; // 攻击节点
        public GameObject Btn_Press; // 赛道点击按钮
        public UiEffect.GradientColor BgColor; // 赛道底色
        public MultilingualText TipsText; // 赛道提示文字
        public bool IsTransf; // 上次有没有被转的
        public bool IsSelect; // 是否被选中
        public int TrackID; // 赛道ID
        AudioSource PressSound; // 按压音效

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="gamePass"></param>
        public void Init(Game8Pass gamePass, JsonData _config)
        {
            GamePass = gamePass;
            // A non-numeric TrackID makes int.Parse throw here, so Recovery and Attack are never
            // initialised.
            TrackID = int.Parse(_config["TrackID"].ToString());
            // MiscUtils.StrToColor splits the colour string on commas, and only the bottom of the
            // gradient takes the result.
            SetBgColor(_config["TrackColor"].ToString());
            Recovery.Init(this);
            Attack.Init(this);
            BindListener();
        }

        /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="_color"></param>
        void SetBgColor(string _color)
        {
            BgColor.colorBottom = MiscUtils.StrToColor(_color, ',');
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        void BindListener()
        {
            UGUIEventListener.Get(Btn_Press, "BtnClick").onEnter = OnPress;
            UGUIEventListener.Get(Btn_Press, "BtnClick").onExit = OnExit;
        }

        /// <summary>
        /// 接触移动
        /// </summary>
        /// <param name="go"></param>
        void OnExit(GameObject go)
        {
            // The lane is deselected first, so the attack node stops even when no sound was ever
            // created.
            UnSelect();
            
            if (PressSound != null)
                PressSound.Stop();
        }

        /// <summary>
        /// 按下轨道
        /// </summary>
        /// <param name="go"></param>
        void OnPress(GameObject go)
        {
            // Game8Pass.TransfTrack sets IsTransf on every lane while they move, and TransfEnd
            // clears it.
            if (IsTransf)
                return;

            OnSelect();
            // The sound source from the first press is cached and replayed on later presses
            // instead of asking for a new one.
            if (PressSound == null)
            {
                PressSound = GamePass.Main.PlayTempSound("electric");
            }
            else
            {
                PressSound.Play();
            }
        }

        /// <summary>
        /// 轨道大小计算
        /// </summary>
        /// <param name="trackWidth"></param>
        public void SetSize(float trackWidth, float ackHight, float ackPosY, int ackEffectNum)
        {
            // The lane is always one canvas height tall; only its width comes from the layout
            // computed in Game8Pass.GenerateTrack.
            GetComponent<RectTransform>().sizeDelta = new Vector2(trackWidth, PageManager.canvasHeight);
            SetAckSize(new Vector2(trackWidth, ackHight));
            SetAckPosY(new Vector3(0, ackPosY, 0));
            SetEffectNum(ackEffectNum);
        }

        void SetAckSize(Vector2 size)
        {
            Attack.SetAckSize(size);
        }

        void SetAckPosY(Vector3 pos)
        {
            Attack.SetAckPosY(pos);
        }

        void SetEffectNum(int ackEffectNum)
        {
            Attack.SetEffectNum(ackEffectNum);
        }

        /// <summary>
        /// 游戏开始
        /// </summary>
        public void GameStart()
        {

        }

        /// <summary>
        /// 暂停游戏
        /// </summary>
        public void GamePause()
        {

        }

        /// <summary>
        /// 轨道被选中
        /// </summary>
        public void OnSelect()
        {
            // The IsSelect guard makes repeated enter events start the attack only once until
            // UnSelect runs.
            if (!IsSelect)
            {
                IsSelect = true;
                Attack.Attack();
            }
        }

        /// <summary>
        /// 轨道取消选择
        /// </summary>
        public void UnSelect()
        {
            if (IsSelect)
            {
                IsSelect = false;
                Attack.StopAttack();
            }
        }
    }
}
