/*
 * Holds the two player markers of the mileage bar: UpPlayerFlag carries the local player's head
 * and DownPlayerFlag the opponent's. LoadAndRest stores the controller, gives the markers head
 * images according to the battle type and then resets them. After that, the Set methods take a
 * position and a mileage from HDWMileageCtrl and switch a marker between its moving head and its
 * behind tag.
 */
using UnityEngine;

namespace Game18Page
{
    public class HDWMileageFlag : MonoBehaviour
    {
        public HDWMileageCtrl MileageCtrl;
        public HDWPlayerFlag UpPlayerFlag;
        public HDWPlayerFlag DownPlayerFlag;

        public void LoadAndRest(HDWMileageCtrl hDWMileageCtrl)
        {
            MileageCtrl = hDWMileageCtrl;
            LoadFlagProperty();
            Rest();
        }

        void LoadFlagProperty()
        {
            // Only these six battle types are handled; for any other type neither marker gets a
            // head image here.
            switch (GameManager.Instance.gameBattleType)
            {
                case protocol.GameBattleType.CHALLENGE:
                case protocol.GameBattleType.COLLEGE:
                    UpPlayerFlag.SetProperty(this, UserInfoModel.Instance.headImg);
                    DownPlayerFlag.gameObject.SetActive(false);
                    break;
                case protocol.GameBattleType.BATTLE:
                case protocol.GameBattleType.QUALIFY:
                case protocol.GameBattleType.GROUP_MATCHES:
                case protocol.GameBattleType.FRIENDS_BATTLE:
                    UpPlayerFlag.SetProperty(this, UserInfoModel.Instance.headImg);
                    DownPlayerFlag.SetProperty(this, MatchManager.Instance.GetBattlePlayer().Head);
                    break;
            }
        }

        public void Rest()
        {
            SetSelfMileageFlag(0, 0, false);
            UpPlayerFlag.SetState(HDWPlayerFlag.HDWPLAYERTAG.ADVANCE);
            // The opponent marker is shown only in the four versus modes, after first being
            // returned to x 0.
            if (GameManager.Instance.gameBattleType == protocol.GameBattleType.BATTLE || GameManager.Instance.gameBattleType == protocol.GameBattleType.FRIENDS_BATTLE || GameManager.Instance.gameBattleType == protocol.GameBattleType.QUALIFY || GameManager.Instance.gameBattleType == protocol.GameBattleType.GROUP_MATCHES)
            {
                DownPlayerFlag.SetDis(0);
                DownPlayerFlag.SetState(HDWPlayerFlag.HDWPLAYERTAG.ADVANCE);
                DownPlayerFlag.gameObject.SetActive(true);
            }
            else
            {
                DownPlayerFlag.gameObject.SetActive(false);
            }
        }

        public void SetSelfMileageFlag(float _dis, float mileage, bool isBehind = false)
        {
            // The state is set before SetDis, so the given x is the final position; in the behind
            // case the caller passes 0.
            if (isBehind)
            {
                UpPlayerFlag.SetState(HDWPlayerFlag.HDWPLAYERTAG.BACKWARD);
            }
            else
            {
                UpPlayerFlag.SetState(HDWPlayerFlag.HDWPLAYERTAG.ADVANCE);
            }
            UpPlayerFlag.SetDis(_dis);
            // The cast truncates, so 249.9 shows as 249m.
            UpPlayerFlag.SetMileage((int)mileage);
        }

        public void SetOtherMileageFlag(float _dis, float mileage, bool isBehind = false)
        {
            if (isBehind)
            {
                DownPlayerFlag.SetState(HDWPlayerFlag.HDWPLAYERTAG.BACKWARD);
            }
            else
            {
                DownPlayerFlag.SetState(HDWPlayerFlag.HDWPLAYERTAG.ADVANCE);
            }
            DownPlayerFlag.SetDis(_dis);
            DownPlayerFlag.SetMileage((int)mileage);
        }
    }
}
