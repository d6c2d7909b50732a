/*
 * Holds the two question lines and their shake animations: the top line gets a translated word,
 * and the bottom line gets a translated word plus a separate colour. Topics are hidden on init and
 * on round load and shown on round start.
 */
using UnityEngine;

namespace Game9Page
{
    public class Questions : MonoBehaviour
    {
        public Game9Pass gamePass;
        public Topic UpTopic;
        public Topic DownTopic;

        public CommonAnimation UpProblm;
        public CommonAnimation DownProblm;

        public void Init(Game9Pass game9Pass)
        {
            gamePass = game9Pass;

            UpTopic.Hide();
            DownTopic.Hide();
        }

        public void LoadRound()
        {
            UpTopic.Hide();
            DownTopic.Hide();
        }

        public void RoundStart()
        {
            UpTopic.Show();
            DownTopic.Show();
        }

        public void SetUpTopicTxt(string textId)
        {
            UpTopic.SetText(MultilingualManager.Instance.GetTextDescribeFromId(textId));
        }

        public void SetDownTopicTxt(string textId)
        {
            DownTopic.SetText(MultilingualManager.Instance.GetTextDescribeFromId(textId));
        }

        public void SetDownTopicColor(string color)
        {
            DownTopic.SetColor(MiscUtils.StrToColor(color, ','));
        }

        public void Shake(UnityEngine.Events.UnityAction Ac = null)
        {
            // Each call replaces the bottom animation's end callback, which runs Ac only when one
            // was passed, so the default call just plays both shakes.
            DownProblm.pointEndAction = () => {
                if (Ac != null)
                {
                    Ac();
                }
            };
            UpProblm.Play();
            DownProblm.Play();
        }
    }
}
