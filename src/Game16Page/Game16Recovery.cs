/*
 * Acts as a trigger strip as wide as the screen: any Game16Entity whose collider enters it is
 * passed to gamePass.RecoveryEntity. The round hooks do nothing, and Init must supply gamePass
 * before any trigger fires.
 */
using UnityEngine;
namespace Game16Page
{
    [XLua.Hotfix]
    public class Game16Recovery : MonoBehaviour
    {
        public Game16Pass gamePass;
        // 碰撞器
        public BoxCollider2D Collider;
        /// <summary>
        /// 开始时自动缩放碰撞区域
        /// </summary>
        private void Awake()
        {
            // Set once at start: the width is the screen's pixel width and the height is the
            // RectTransform's height.
            Collider.size = new Vector2(Screen.width, this.GetComponent<RectTransform>().rect.height);
        }

        // 初始化
        public void Init(Game16Pass game16Pass)
        {
            gamePass = game16Pass;
        }
        // 加载关卡
        public void LoadRound()
        {

        }
        // 游戏结束
        public void EndRound()
        {

        }
        // 游戏开始
        public void StartRound()
        {

        }
        private void OnTriggerEnter2D(Collider2D collision)
        {
            Game16Entity entity = collision.gameObject.GetComponent<Game16Entity>();
            if (entity != null)
            {
                gamePass.RecoveryEntity(entity);
            }
        }
    }
}
