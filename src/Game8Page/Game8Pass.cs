/*
 * Builds and runs the lanes of game eight. For each round it clears the old lanes, generators and
 * fences, then lays out fences and lanes across the canvas width. Each lane gets a distinct random
 * config, its bullets and a generator above it. Speed steps decoded from the record set the bullet
 * speed and re-roll each generator's interval. Lanes report hits through Attack and Recovery,
 * which score through Game8Page and show feedback from ResultPool. A lane swap pauses generators
 * and bullets, tweens pairs of lanes into each other's places and resumes when a tween completes.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UnityEngine.UI;
using DG.Tweening;

namespace Game8Page
{
    /// <summary>
    /// 专注游戏
    /// </summary>
    [XLua.Hotfix]
    public class Game8Pass : MonoBehaviour
    {
        public Game8Page Main; // 游戏主体
        public BulletPool BulletPool; // 子弹池
        public ResultPool ResultPool; // 反馈池
        public CommonAnimation ShankScreen; // 屏幕抖动动画

        public GameObject TrackClone; // 赛道克隆体
        public GameObject FanceClone; // 栅栏克隆体
        public GameObject GenClone; // 生成器克隆体

        public List<GPTrack> UseTrackList; // 使用中赛道列表
        public List<GPGenerate> UseGenList; // 使用中生成器列表
        public HorizontalLayoutGroup FanceNode; // 栅栏节点
        public Transform TrackNode; // 赛道节点
        public bool IsGameStart; // 游戏开始
        public bool IsGameEnd; // 游戏结束
        /// <summary>
        /// Blocks TransfTrack from starting a new swap until TransfEnd clears the flag.
        /// </summary>
        bool IsTransfTrack;
        
        /// <summary>
        /// 主体初始化
        /// </summary>
        /// <param name="Page"></param>
        public void Init(Game8Page Page)
        {
            Main = Page;
            
            BulletPool.Init(this);
        }

        /// <summary>
        /// 加载游戏轮次
        /// </summary>
        public void LoadRound()
        {
            GenerateTrack(Main.Record.TrackCnt);
            // Resetting PlusNum to 0 and applying it loads the first speed step of the new round.
            Main.Record.PlusNum = 0;
            PlusSpeed(Main.Record.PlusNum);
        }

        /// <summary>
        /// 开始回合
        /// </summary>
        public void StartRound()
        {
            for (int i = 0; i < UseTrackList.Count; i++)
            {
                UseTrackList[i].GameStart();
            }

            for (int m = 0; m < UseGenList.Count; m++)
            {
                UseGenList[m].GameStart();
            }

            IsGameStart = true;
        }

        /// <summary>
        /// 结束回合
        /// </summary>
        public void EndRound()
        {
            ClearUseTrack();
            ClearUseGen();
            ClearFance();
        }

        /// <summary>
        /// 重新开始
        /// </summary>
        public void ReStart()
        {
            ClearUseTrack();
            ClearUseGen();
            ClearFance();
        }

        /// <summary>
        /// 游戏暂停
        /// </summary>
        public void GamePause()
        {
            for (int m = 0; m < UseGenList.Count; m++)
            {
                UseGenList[m].GamePause();
            }
            BulletPool.PauseMove();
        }

        /// <summary>
        /// 继续游戏
        /// </summary>
        public void GameResume()
        {
            for (int m = 0; m < UseGenList.Count; m++)
            {
                // Resuming reuses GameStart on each generator.
                UseGenList[m].GameStart();
            }
            BulletPool.ResumeMove();
        }

        /// <summary>
        /// 清空使用中赛道
        /// </summary>
        void ClearUseTrack()
        {
            if (UseTrackList != null)
            {
                for (int i = 0; i < UseTrackList.Count; i++)
                {
                    Destroy(UseTrackList[i].gameObject);
                }
            }
            else
            {
                // The list is created on the first clear, so GenerateTrack can add to it straight
                // afterwards.
                UseTrackList = new List<GPTrack>();
            }
            UseTrackList.Clear();
        }

        /// <summary>
        /// 清空使用中生成器
        /// </summary>
        void ClearUseGen()
        {
            if (UseGenList != null)
            {
                for (int i = 0; i < UseGenList.Count; i++)
                {
                    Destroy(UseGenList[i].gameObject);
                }
            }
            else
            {
                UseGenList = new List<GPGenerate>();
            }
            UseGenList.Clear();
        }

        /// <summary>
        /// 清空栅栏
        /// </summary>
        void ClearFance()
        {
            int childCnt = FanceNode.transform.childCount;
            for (int i = 0; i < childCnt; i++)
            {
                // Destroy is deferred to the end of the frame, so childCount and GetChild(i) stay
                // valid through the loop.
                Destroy(FanceNode.transform.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// 场景布置
        /// </summary>
        /// <param name="_trackCnt">赛道数量</param>
        void GenerateTrack(int _trackCnt)
        {
            // 清空节点
            ClearUseTrack();
            ClearUseGen();
            ClearFance();

            // 找出赛道宽度
            float gamePageWidth = PageManager.canvasWidth;
            int fanceCnt = _trackCnt + 1;
            float trackWidth = gamePageWidth / _trackCnt;
            float fanceWidth = trackWidth * Main.Record.FanceScal;
            // Fence width comes from a first even split, and the lanes then share what the fences
            // leave. Example: a 1000-wide canvas with 4 lanes and FanceScal 0.1 gives 250 per lane
            // at first and fences 25 wide; five fences use 125, so each lane becomes 218.75.
            trackWidth = (gamePageWidth - fanceWidth * fanceCnt) / _trackCnt;
            // The layout group spaces the fences by the lane width, so each gap between two fences
            // holds exactly one lane.
            FanceNode.spacing = trackWidth;

            // 生成栅栏
            CreateFance(fanceCnt, FanceNode.transform, fanceWidth);

            // 生成赛道
            Vector3 curWidthValue = new Vector3(gamePageWidth * -0.5f + fanceWidth, 0, 0); // 赛道位置偏移累计值
            List<JsonData> BulletData = new List<JsonData>(); // 子弹配置
            for (int a = 0; a < Main.TrackConfig.Count; a++)
            {
                BulletData.Add(Main.TrackConfig[a]);
            }

            for (int m = 0; m < _trackCnt; m++)
            {
                // In the example, the start of -475 plus 218.75 gives the lane's right edge at
                // -256.25. Half a lane back gives its centre at -365.625, and one fence width then
                // reaches the next lane's left edge at -231.25.
                curWidthValue += new Vector3(trackWidth, 0, 0); // 第一栅栏占位，不需要计算
                Vector3 createPos = new Vector3(curWidthValue.x - trackWidth * 0.5f, 0, 0); // 计算赛道生成位置
                curWidthValue += new Vector3(fanceWidth, 0, 0); // 第二栅栏占位

                // Each picked config is removed, so lanes get distinct configs and TrackConfig
                // needs at least as many entries as there are lanes.
                int index = Random.Range(0, BulletData.Count);

                // 创建赛道
                CreateTrack(BulletData[index], trackWidth, TrackNode, createPos);
                
                // 创建子弹
                BulletPool.AddBulletPool(BulletData[index]);
                
                // 创建生成器
                CreateGen(TrackNode, createPos);

                BulletData.RemoveAt(index);
            }
        }

        /// <summary>
        /// 创建栅栏
        /// </summary>
        /// <param name="_fanceNum"></param>
        /// <param name="_parent"></param>
        /// <param name="_fanceWidth"></param>
        void CreateFance(int _fanceNum, Transform _parent, float _fanceWidth)
        {
            for (int i = 0; i < _fanceNum; i++)
            {
                GameObject fanceObj = Instantiate(FanceClone);
                fanceObj.transform.SetParent(_parent, false);
                fanceObj.GetComponent<RectTransform>().sizeDelta = new Vector2(_fanceWidth, PageManager.canvasHeight);
            }
        }

        /// <summary>
        /// 创建赛道
        /// </summary>
        /// <param name="_config"></param>
        /// <param name="_width"></param>
        /// <param name="_parent"></param>
        /// <param name="_pos"></param>
        void CreateTrack(JsonData _config, float _width, Transform _parent, Vector3 _pos)
        {
            // gameobj设值
            GameObject obj = Instantiate(TrackClone);
            obj.transform.SetParent(_parent, false);
            obj.transform.localPosition = _pos;

            // track设值
            GPTrack track = obj.GetComponent<GPTrack>();
            track.Init(this, _config);
            track.SetSize(_width, Main.Record.AckHight, Main.Record.AckPosY, Main.Record.AckEffectNum);
            // 加入赛道列表
            UseTrackList.Add(track);

        }

        /// <summary>
        /// 创建生成器
        /// </summary>
        /// <param name="_parent"></param>
        /// <param name="_pos"></param>
        void CreateGen(Transform _parent, Vector3 _pos)
        {
            // gameobj设值
            GameObject obj = Instantiate(GenClone);
            obj.transform.SetParent(_parent, false);
            // The generator is placed 0.6 canvas heights above the lane's own position.
            obj.transform.localPosition = _pos + new Vector3(0, PageManager.canvasHeight * 0.6f, 0);

            // 生成器设值
            GPGenerate gen = obj.GetComponent<GPGenerate>();
            gen.Init(this);
            // 加入生成器列表
            UseGenList.Add(gen);
        }
        
        /// <summary>
        /// 加速
        /// </summary>
        public void PlusSpeed(int plusNum)
        {
            // If the step is null or malformed, the previous values stay, yet the generation times
            // below are still re-rolled from them.
            DecodePlusSpeed(Main.Record.GetPlusSpeedConfig(plusNum));
            for (int i = 0; i < UseTrackList.Count; i++)
            {
                // Every lane is created with one generator, so the lane count indexes both lists.
                // Each generator gets its own float Random.Range interval between MinGenTime and
                // MaxGenTime, so the lanes do not fire in step.
                UseGenList[i].SetGenerateTime(Random.Range(Main.Record.MinGenTime, Main.Record.MaxGenTime));
            }
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="_config"></param>
        void DecodePlusSpeed(string _config)
        {
            if (string.IsNullOrEmpty(_config))
            {
                return;
            }

            // A step has four comma fields: bullet speed, minimum generation time, maximum
            // generation time, and the points needed beyond the current score for the next step.
            // For example, a score of 10 and a fourth field of 5 set the next threshold at 15.
            // Entries with fewer fields are ignored, and float.Parse throws on a non-numeric
            // field.
            string[] config = _config.Split(',');
            if (config.Length >= 4)
            {
                Main.Record.MoveSpeed = float.Parse(config[0]);
                Main.Record.MinGenTime = float.Parse(config[1]);
                Main.Record.MaxGenTime = float.Parse(config[2]);
                Main.Record.PlusSpeedLimitScore = Main.Record.currentScore + float.Parse(config[3]);
            }
        }

        /// <summary>
        /// Tranf赛道
        /// </summary>
        public void TransfTrack()
        {
            if (IsTransfTrack)
            {
                return;
            }
            IsTransfTrack = true;
            GamePause();
            // Integer Random.Range excludes its upper bound. Six lanes give 1 or 2 swapped pairs,
            // and 2 to 5 lanes always give 1, because equal bounds return the lower one.
            int transfNum = Random.Range(1, Mathf.FloorToInt(Main.Record.TrackCnt * 0.5f));
            for (int i = 0; i < UseTrackList.Count; i++)
            {
                // Every lane is marked, not just the moved ones, so no lane accepts presses during
                // the move.
                UseTrackList[i].IsTransf = true;
            }
            // Working on a copy lets each pick be removed, so no lane is paired twice, while
            // UseTrackList keeps its order.
            List<GPTrack> trackList = new List<GPTrack>(UseTrackList);
            for (int m = 0; m < transfNum; m++)
            {
                int rndNum = Random.Range(0, trackList.Count);
                GPTrack trackObj = trackList[rndNum];
                trackList.RemoveAt(rndNum);

                rndNum = Random.Range(0, trackList.Count);
                GPTrack transedWith = trackList[rndNum];
                trackList.RemoveAt(rndNum);


                trackObj.transform.DOMove(transedWith.transform.position, 1f);
                // Both target positions are read before either tween advances, so each lane ends
                // where the other started. Only this second tween's completion calls TransfEnd.
                transedWith.transform.DOMove(trackObj.transform.position, 1f).OnComplete(TransfEnd);
            }
        }

        void TransfEnd()
        {
            for (int i = 0; i < UseTrackList.Count; i++)
            {
                UseTrackList[i].IsTransf = false;
            }

            GameResume();
            IsTransfTrack = false;
        }

        /// <summary>
        /// 攻击
        /// </summary>
        /// <param name="track"></param>
        /// <param name="bullet"></param>
        public void Attack(GPTrack track, GPBullet bullet)
        {
            // A matching ID counts as a wrong attack and a different ID as a right one. The
            // feedback rises 50 units above the attack node's tips point.
            if (track.TrackID == bullet.TrackID)
            {
                // 攻击错误
                bullet.Hit(false);
                ResultPool.ShowResult(false, track.Attack.TipsNode.position, track.Attack.TipsNode.position + new Vector3(0, 50, 0));
                Main.WrongAction(1, -1, 1);
            }
            else
            {
                // 攻击正确
                bullet.Hit(true);
                ResultPool.ShowResult(true, track.Attack.TipsNode.position, track.Attack.TipsNode.position + new Vector3(0, 50, 0));
                Main.RightAction(1, -1, 1);
            }
        }

        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="track"></param>
        /// <param name="bullet"></param>
        public void Recovery(GPTrack track, GPBullet bullet)
        {
            // The rule here is the reverse of Attack: a bullet reaching the lane with its own ID
            // is right; otherwise it is wrong and the screen shakes.
            if (track.TrackID == bullet.TrackID)
            {
                // 反馈正确
                track.Recovery.SetResult(true);
                Main.RightAction(-1, -1, 2);
            }
            else
            {
                // 反馈错误
                track.Recovery.SetResult(false);
                Main.WrongAction(-1, -1, 2);
                RuntimeTool.ShakeScreen(true, true);
            }

            // The bullet goes back to the pool whether the result was right or wrong.
            BulletPool.RecoveryBullet(bullet);
        }

        /// <summary>
        /// 技能返回
        /// </summary>
        public void HelpResponse()
        {
            // Game8Page calls this only after a successful help response, and it clears every
            // bullet through the pool.
            BulletPool.AllKill();
        }
    }

}
