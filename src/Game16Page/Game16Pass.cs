/*
 * Links the game 16 page with its generator, recovery and input components. Init gives each a back
 * reference to this pass, and round events fan out to all three in fixed orders: load is recovery,
 * generator, input; end is recovery, input, generator; start is recovery, input, generator.
 * Answers, help, pause and recovered entities go to the generator only.
 */
using UnityEngine;
using DG.Tweening;

namespace Game16Page
{
    public class Game16Pass : MonoBehaviour
    {
        public Game16Page Main;

        public InputManager InputMgr;
        
        public Game16Gen Gen;
        
        public Game16Recovery Recovery;
        
        public void Init(Game16Page game16Page)
        {
            Main = game16Page;
            Gen.Init(this);
            Recovery.Init(this);
            InputMgr.Init(this);
        }

        //关卡角色数据的设置
        public void LoadRound()
        {
            Recovery.LoadRound();
            Gen.LoadRound();
            InputMgr.LoadRound();
        }

        //关卡结束
        public void EndRound()
        {
            Recovery.EndRound();
            InputMgr.EndRound();
            Gen.EndRound();
        }
        
        //关卡开始
        public void StartRound()
        {
            Recovery.StartRound();
            InputMgr.StartRound();
            Gen.StartRound();
        }

        //生成特殊的实体
        public void GenSpecial()
        {
            Gen.ReflushGenTime();
            Gen.GenEntity(ENTITYTYPE.SPECIAL);
        }

        public void GamePause()
        {
            Gen.GamePause();
        }

        public void RecoveryEntity(Game16Entity entity)
        {
            // An ERROR entity reaching recovery shakes the screen and counts one wrong action;
            // every entity, of any type, is then handed back to the generator.
            if (entity.eEntityType == ENTITYTYPE.ERROR)
            {
                RuntimeTool.ShakeScreen();
                Main.WrongAction(1);
            }
            Gen.RecoveryEntity(entity);
            
        }

        public void CheckResult(int _answer)
        {
            Gen.CheckResult(_answer);
        }

        public void HelpResponse()
        {
            Gen.HelpResponse();
        }
    }
}
