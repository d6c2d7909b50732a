// Stand-in for the game's server: the player's own data (login burst, power, sign-in state, guide, position).
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Requests about the player's own account, answered from ServerState.
    /// </summary>
    public static class UserHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            gate.On(ProtoId.SYSTEM_HEART, (s, m) => s.Send(new Msg_S2C { protoId = ProtoId.SYSTEM_HEART }));

            gate.On(ProtoId.GET_USER_INFO_C2S, (s, m) => s.Send(new Msg_S2C
            {
                protoId = ProtoId.GET_USER_INFO_S2C,
                getUserInfo_S2C = new GetUserInfo_S2C { userInfo = UserInfoOf(s.User) }
            }));

            // Without a body (login) the player's own values; with userId another player's.
            gate.On(ProtoId.GET_BRAIN_VALUE_C2S, (s, m) =>
            {
                User user = m.getBrainValue_C2S == null ? s.User : null;
                if (user == null) state.Users.TryGetValue(m.getBrainValue_C2S.userId.ToString(), out user);
                if (user == null)
                {
                    SendError(s, ErrorCode.ERROR_SERVER);
                    return;
                }
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.GET_BRAIN_VALUE_S2C,
                    getBrainValue_S2C = new GetBrainValue_S2C { userId = int.Parse(user.UserId), brainValue = user.Brain }
                });
            });

            gate.On(ProtoId.GET_USER_POWER_C2S, (s, m) => s.Send(PowerOf(s.User)));

            gate.On(ProtoId.REQUEST_SIGN_STATUS_C2S, (s, m) => s.Send(new Msg_S2C
            {
                protoId = ProtoId.REQUEST_SIGN_STATUS_S2C,
                requestSignStatus_S2C = new RequestSignStatus_S2C { hasSign = s.User.SignDay == DateTime.Today }
            }));

            // The first SIGN_INFO of a day marks the day's first start.
            gate.On(ProtoId.SIGN_INFO_C2S, (s, m) =>
            {
                bool first = s.User.StartDay != DateTime.Today;
                s.User.StartDay = DateTime.Today;
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.SIGN_INFO_S2C,
                    signInfo_S2C = new SignInfo_S2C { todayFirstStart = first }
                });
                MainHandlers.AfterStart(s, state);
            });

            // isPlay: the guide has been played (NewGuideManager.IsGuidePlayed); MainPage opens the guide when it is false.
            gate.On(ProtoId.NOVICE_GUIDE_ISPLAY_C2S, (s, m) => s.Send(new Msg_S2C
            {
                protoId = ProtoId.NOVICE_GUIDE_ISPLAY_S2C,
                noviceGuideIsPlay_S2C = new NoviceGuideIsPlay_S2C { isPlay = s.User.GuideFinished }
            }));

            gate.On(ProtoId.NOVICE_GUIDE_FINISH_C2S, (s, m) => s.User.GuideFinished = true);

            gate.On(ProtoId.USER_POS_UPDATE_C2S, (s, m) =>
            {
                UserPosUpdate_C2S pos = m.userPosUpdate_C2S;
                if (pos == null) return;
                s.User.Longitude = pos.longitude;
                s.User.Latitude = pos.latitude;
                s.User.Province = pos.province;
                s.User.City = pos.city;
                s.User.CityCode = pos.cityCode;
            });
        }

        public static UserInfo UserInfoOf(User user)
        {
            return new UserInfo
            {
                userId = user.UserId,
                nick = user.Nick,
                headImgUrl = user.HeadImgUrl,
                sex = user.Sex,
                gold = user.Gold,
                phone = user.Phone,
                vipLevel = user.VipLevel,
                sign = user.Sign,
                diamond = user.Diamond,
                payValue = user.PayValue,
                badge = user.Badge,
                battleLevel = user.BattleLevel,
                battleLevelNum = user.BattleLevelNum,
                appellationId = user.AppellationId,
                appellationLevel = user.AppellationLevel,
                lifeRecordPrivacyType = user.LifeRecordPrivacy,
                age = user.Age,
                city = user.City,
                appellationProgress = user.AppellationProgress
            };
        }

        public static Msg_S2C PowerOf(User user)
        {
            return new Msg_S2C
            {
                protoId = ProtoId.GET_USER_POWER_S2C,
                getUserPower_S2C = new GetUserPower_S2C
                {
                    upLimit = user.PowerUpLimit,
                    currentPower = user.Power,
                    todayIsReceive = user.FreePowerDay == DateTime.Today
                }
            };
        }

        public static void SendError(Session session, ErrorCode code)
        {
            session.Send(new Msg_S2C { protoId = ProtoId.SYSTEM_ERROR_S2C, systemError_S2C = new SystemError_S2C { code = code } });
        }
    }
}
