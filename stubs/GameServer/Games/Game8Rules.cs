// Stand-in for the game's server: the rules of mini-game 8 (bugs fall down coloured tracks; strike the strangers).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 8: bugs of every track's colour fall down TrackCnt tracks (rows of Game8Page/Game8Trackconfig). Holding a
    /// track's button strikes what is in its attack zone: a bug of another colour is right, one of the track's own
    /// colour wrong (game8ItemType 1). A bug that gets through is judged at the bottom: the track's own colour is
    /// right, another wrong (game8ItemType 2). One round that lasts the game; PlusSpeed steps are
    /// "speed,min spawn s,max spawn s,score to the next step".
    /// </summary>
    public class Game8Rules : GameRules
    {
        public override int GameId { get { return 8; } }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData tracks = Table("Game8Page", "Game8Trackconfig");
            int available = tracks == null ? 2 : tracks.Count;
            int speed = 300 + 20 * (level - 1);
            cfg.Game8Round.Add(new Game8RoundConfig
            {
                RoundId = round,
                TrackCnt = Math.Min(available, 2 + (level - 1) / 4),
                PlusSpeed = speed + ",1.5,2.5,30;" + (speed + 60) + ",1.2,2,40;" + (speed + 120) + ",1,1.6,50",
                AckHight = 300,
                AckPosY = -300,
                AckEffectNum = 3,
                // From level 3 on the tracks swap places every TransfTrackScore points.
                TransfTrackScore = level >= 3 ? 60 : -1,
                FanceScal = 0.05f,
                BulletScal = 1
            });
        }
    }
}
