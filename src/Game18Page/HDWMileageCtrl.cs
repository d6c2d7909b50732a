/*
 * Drives a sectioned progress bar whose width covers one section of MileageSpace; ReflushSection
 * picks the section by setting its start and end mileage and their labels. Each ReflushMileage
 * call moves to the right section and places the player's flag. In the four versus modes it also
 * advances the opponent's mileage by its speed and places that flag too. Flags go through
 * HDWMileageFlag, each positioned at the fraction of the section covered times the bar width.
 */
using UnityEngine;

namespace Game18Page
{
    public class HDWMileageCtrl : MonoBehaviour
    {
        Game18Pass GamePass;

        public HDWMileageFlag MileageFlag;

        public HDWMileageTag OrigTag;
        public HDWMileageTag TargetTag;

        float ProgressLen;

        int MileageIndex;

        int OrigMileage;

        int TargetMileage;

        public void LoadAndRest(Game18Pass _gamePass)
        {
            GamePass = _gamePass;
            // Bar width in local units, read once here; every flag x position scales by it.
            ProgressLen = GetComponent<RectTransform>().rect.width;
            MileageFlag.LoadAndRest(this);
            Reset();
        }

        public void Reset()
        {
            MileageFlag.Rest();
            MileageIndex = 1;
            ReflushSection(MileageIndex);
        }

        public void LoadRound()
        {
            Reset();
        }

        public void RoundStart()
        {
        }

        void ReflushSection(int _num)
        {
            // Section n spans (n-1)·space to n·space, so a space of 100 and n of 3 gives 200 to
            // 300.
            TargetMileage = GamePass.Main.Record.MileageSpace * _num;
            OrigMileage = TargetMileage - GamePass.Main.Record.MileageSpace;
            OrigTag.SetMileage(OrigMileage);
            TargetTag.SetMileage(TargetMileage);
        }

        //刷新自己和对手的进度条
        public void ReflushMileage()
        {
            if (GameManager.Instance.gameBattleType == protocol.GameBattleType.BATTLE
               || GameManager.Instance.gameBattleType == protocol.GameBattleType.FRIENDS_BATTLE
               || GameManager.Instance.gameBattleType == protocol.GameBattleType.QUALIFY
               || GameManager.Instance.gameBattleType == protocol.GameBattleType.GROUP_MATCHES)
            {
                var other = MatchManager.Instance.GetBattlePlayer();
                other.Mileage += Time.deltaTime * other.MoveSpeed;
                if (other.Mileage > GamePass.Main.Record.Mileage)
                {
                    // The section follows whichever player is ahead: with a space of 100, a lead
                    // of 250 gives ceil(2.5) = 3, which is the 200–300 section.
                    MileageIndex = Mathf.CeilToInt(other.Mileage / GamePass.Main.Record.MileageSpace);
                    ReflushSection(MileageIndex);
                }
                else
                {
                    MileageIndex = Mathf.CeilToInt(GamePass.Main.Record.Mileage / GamePass.Main.Record.MileageSpace);
                    ReflushSection(MileageIndex);
                }

                SetSelfMileageFlag(GamePass.Main.Record.Mileage);
                SetOtherMileageFlag(other.Mileage);
            }
            else
            {
                // Moves one section per call, so a jump of several sections is caught up over
                // later calls.
                if (GamePass.Main.Record.Mileage >= TargetMileage)
                {
                    MileageIndex++;
                    ReflushSection(MileageIndex);
                }
                SetSelfMileageFlag(GamePass.Main.Record.Mileage);
            }
        }

        public void SetSelfMileageFlag(float mileage)
        {
            // True when mileage is past the section start; then 250 in the 200–300 section gives
            // 0.5, half the bar. A player at or before the start is shown as behind at x 0.
            if (TargetMileage - mileage < GamePass.Main.Record.MileageSpace)
            {
                float lerp = (mileage - OrigMileage) / GamePass.Main.Record.MileageSpace;
                MileageFlag.SetSelfMileageFlag(lerp * ProgressLen, mileage);
            }
            else
            {
                MileageFlag.SetSelfMileageFlag(0, mileage, true);
            }
        }

        public void SetOtherMileageFlag(float mileage)
        {
            if (TargetMileage - mileage < GamePass.Main.Record.MileageSpace)
            {
                float lerp = (mileage - OrigMileage) / GamePass.Main.Record.MileageSpace;
                MileageFlag.SetOtherMileageFlag(lerp * ProgressLen, mileage);
            }
            else
            {
                MileageFlag.SetOtherMileageFlag(0, mileage, true);
            }
        }
    }
}
