/*
 * Runs the colour-word question: the top line names one actor's word, the bottom line is tinted
 * with a colour, and Yes is right when that colour belongs to the named actor. Init builds the
 * actor list from JSON, and LoadRound draws the round's distinct actors. Each reply scores, shows
 * a tick or cross, and at once builds the next question.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace Game9Page
{
    public class Game9Pass : MonoBehaviour
    {
        public Game9Page Main;
        public GameObject btn_Yse;
        public GameObject btn_No;

        public Questions questions;
        public Result result;

        private List<ActorModel> ActorList;
        private ActorModel[] CurActorArray;
        /// <summary>
        /// True when the bottom colour belongs to the actor named on top, so Yes is the right
        /// reply.
        /// </summary>
        private bool CurAnswer;

        void Awake()
        {
            UGUIEventListener.Get(btn_Yse, "BtnClick").onClick = OnClickYes;
            UGUIEventListener.Get(btn_No, "BtnClick").onClick = OnClickNo;
        }

        public void Init(Game9Page page)
        {
            Main = page;

            questions.Init(this);

            GenActorModel(page.ActorConfig);
        }

        public void LoadRound()
        {
            questions.LoadRound();
            result.LoadRound();

            SetActorCount(Main.Record.ColorCount);
        }

        public void RoundStart()
        {
            GenQuestion();

            questions.RoundStart();
        }

        private void GenQuestion()
        {
            // A copy, so removing the named actor below leaves CurActorArray intact for the bottom
            // text pick.
            List<ActorModel> list = new List<ActorModel>();
            for (int i = 0; i < CurActorArray.Length; i++)
            {
                list.Add(CurActorArray[i]);
            }

            int _index = UnityEngine.Random.Range(0, list.Count);

            questions.SetUpTopicTxt(list[_index].textId);

            bool _ran = GenProbability();

            if (_ran)
            {
                CurAnswer = true;
                questions.SetDownTopicColor(list[_index].Color);
            }
            else
            {
                // Dropping the named actor makes sure the colour differs, so this branch needs at
                // least two actors in the round.
                list.RemoveAt(_index);
                CurAnswer = false;
                int _index2 = UnityEngine.Random.Range(0, list.Count);

                questions.SetDownTopicColor(list[_index2].Color);
            }

            // Range(0, 5) gives 0 to 4, so one time in five the bottom text repeats the top word;
            // otherwise any round actor's word is used, so with four actors it matches 1/5 + 4/5 ×
            // 1/4 = 2/5 of the time, and the bottom text never affects the answer.
            int c = UnityEngine.Random.Range(0, 5);

            if (c > 3)
            {
                questions.SetDownTopicTxt(CurActorArray[_index].textId);
            }
            else
            {
                c = UnityEngine.Random.Range(0, CurActorArray.Length);
                questions.SetDownTopicTxt(CurActorArray[c].textId);
            }
        }

        private bool GenProbability()
        {
            int _total = 100;
            // Range(0, 100) gives 0 to 99 and only 51 to 99 pass, so a matching colour comes up 49
            // times in 100.
            int _ran = UnityEngine.Random.Range(0, _total);

            if (_ran > 50)
                return true;
            else
                return false;
        }

        public void HelpResponse()
        {
            ChangeResult(CurAnswer);
        }

        private void ChangeResult(bool _res)
        {
            if (_res == CurAnswer)
            {
                Main.RightAction(1);

                result.SetResult(true);
            }
            else
            {
                Main.WrongAction(1);

                RuntimeTool.ShakeScreen(true);

                result.SetResult(false);
            }

            GenQuestion();

            questions.Shake();
        }

        private void OnClickNo(GameObject go)
        {
            ChangeResult(false);
        }

        private void OnClickYes(GameObject go)
        {
            ChangeResult(true);
        }

        private void GenActorModel(JsonData actorConfig)
        {
            ActorList = new List<ActorModel>();
            for (int i = 0; i < actorConfig.Count; i++)
            {
                ActorList.Add(new ActorModel(actorConfig[i]));
            }
        }

        private void SetActorCount(int colorCount)
        {
            CurActorArray = new ActorModel[colorCount];

            // Draws from a copy so the full actor list survives for later rounds; each pick is
            // removed, so the actors are distinct and colorCount must not exceed the actor count.
            List<ActorModel> AList = ActorList != null ? new List<ActorModel>(ActorList) : null;

            for (int a = 0; a < colorCount; a++)
            {
                int _num1 = UnityEngine.Random.Range(0, AList.Count);

                CurActorArray[a] = AList[_num1];

                AList.Remove(AList[_num1]);
            }
        }

    }

    public class ActorModel
    {
        public int ID;
        public string Color;
        public string textId;

        public ActorModel(JsonData _config)
        {
            // Id must be an integer string, Color is later turned into a colour with ',' as
            // separator, and TextId is the key for the multilingual text lookup.
            ID = int.Parse(_config["Id"].ToString());
            Color = _config["Color"].ToString();
            textId = _config["TextId"].ToString();
        }
    }
}
