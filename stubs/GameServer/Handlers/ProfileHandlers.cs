// Stand-in for the game's server: the player's profile (nick, sign, head, phone, life records, other players'
// profiles), VIP levels and gifts, training settings and feedback.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Profile, VIP, training and feedback requests, answered from ServerState.
    /// </summary>
    public static class ProfileHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            // An empty nickname is refused; the client sends the old one in its place.
            gate.On(ProtoId.UPDATE_NICK_AND_SEX_C2S, (s, m) =>
            {
                UpdateNickAndSex_C2S request = m.updateNickAndSex_C2S;
                bool ok = !string.IsNullOrEmpty(request.nickname);
                if (ok)
                {
                    s.User.Nick = request.nickname;
                    s.User.Sex = request.sex;
                    s.User.Age = request.age ?? "";
                }
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.UPDATE_NICK_AND_SEX_S2C,
                    updateNickAndSex_S2C = new UpdateNickAndSex_S2C { isSuccess = ok, nickname = s.User.Nick, sex = s.User.Sex, age = s.User.Age }
                });
            });

            gate.On(ProtoId.UPDATE_SIGN_C2S, (s, m) =>
            {
                s.User.Sign = m.updateSign_C2S.sign ?? "";
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.UPDATE_SIGN_S2C,
                    updateSign_S2C = new UpdateSign_S2C { isSuccess = true, sign = s.User.Sign }
                });
            });

            // No head chosen keeps the old one.
            gate.On(ProtoId.UPDATE_HEAD_URL_C2S, (s, m) =>
            {
                if (!string.IsNullOrEmpty(m.updateHeadUrl_C2S.headUrl)) s.User.HeadImgUrl = m.updateHeadUrl_C2S.headUrl;
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.UPDATE_HEAD_URL_S2C,
                    updateHeadUrl_S2C = new UpdateHeadUrl_S2C { headUrl = s.User.HeadImgUrl }
                });
            });

            // The phone alone asks for a code (logged as the SMS; the reply names the phone only);
            // the phone with that code binds it, unless another account holds the number.
            gate.On(ProtoId.UPDATE_PHONE_C2S, (s, m) =>
            {
                UpdatePhone_C2S request = m.updatePhone_C2S;
                if (string.IsNullOrEmpty(request.code))
                {
                    s.User.PendingPhone = request.phone;
                    s.User.PendingPhoneCode = state.NewCode();
                    Console.WriteLine("[sms] to " + request.phone + ": " + s.User.PendingPhoneCode);
                    s.Send(new Msg_S2C
                    {
                        protoId = ProtoId.PHONE_CODE_S2C,
                        phoneCode_S2C = new PhoneCode_S2C { phone = request.phone }
                    });
                    return;
                }
                bool ok = request.phone == s.User.PendingPhone && request.code == s.User.PendingPhoneCode
                    && state.FindUser(u => u != s.User && u.Phone == request.phone) == null;
                if (ok)
                {
                    s.User.Phone = request.phone;
                    s.User.PendingPhone = s.User.PendingPhoneCode = null;
                }
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.UPDATE_PHONE_S2C,
                    updatePhone_S2C = new UpdatePhone_S2C { isSuccess = ok, phone = ok ? request.phone : s.User.Phone }
                });
            });

            gate.On(ProtoId.GET_OTHER_USER_INFO_C2S, (s, m) =>
            {
                User other;
                if (!state.Users.TryGetValue(m.getOtherUserInfo_C2S.userId ?? "", out other))
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_SERVER);
                    return;
                }
                UserInfo info = UserHandlers.UserInfoOf(other);
                info.isFriends = s.User.Friends.Contains(other.UserId);
                s.Send(new Msg_S2C { protoId = ProtoId.GET_OTHER_USER_INFO_S2C, getOtherUserInfo_S2C = new GetOtherUserInfo_S2C { userInfo = info } });
            });

            // Another player's records only when their privacy allows the asker to see them.
            gate.On(ProtoId.REQUEST_USER_LIFE_RECORD_C2S, (s, m) =>
            {
                RequestUserLifeRecord_C2S request = m.requestUserLifeRecord_C2S;
                User owner;
                if (!state.Users.TryGetValue(string.IsNullOrEmpty(request.userId) ? s.User.UserId : request.userId, out owner)) owner = s.User;
                RequestUserLifeRecord_S2C reply = new RequestUserLifeRecord_S2C();
                if (CanSeeRecords(s.User, owner))
                {
                    int skip = request.limit > 0 ? (Math.Max(request.currentPage, 1) - 1) * request.limit : 0;
                    for (int i = owner.LifeRecords.Count - 1 - skip; i >= 0 && (request.limit <= 0 || reply.records.Count < request.limit); i--)
                    {
                        reply.records.Add(owner.LifeRecords[i]);
                    }
                }
                s.Send(new Msg_S2C { protoId = ProtoId.REQUEST_USER_LIFE_RECORD_S2C, requestUserLifeRecord_S2C = reply });
            });

            // A player sets only their own privacy.
            gate.On(ProtoId.RESET_USER_LIFE_RECORD_PRIVACY_C2S, (s, m) =>
            {
                ResetUserLifeRecordPrivacy_C2S request = m.resetUserLifeRecordPrivacy_C2S;
                bool ok = request.userId == s.User.UserId;
                if (ok) s.User.LifeRecordPrivacy = request.privacyType;
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.RESET_USER_LIFE_RECORD_PRIVACY_S2C,
                    resetUserLifeRecordPrivacy_S2C = new ResetUserLifeRecordPrivacy_S2C { result = ok }
                });
            });

            // Progress toward the next vipconfig level by the money paid.
            gate.On(ProtoId.USER_VIP_INFO_C2S, (s, m) =>
            {
                List<VipRow> rows = VipRows(state);
                VipRow next = rows.Find(r => r.Lv == s.User.VipLevel + 1);
                UserVipInfo_S2C reply = new UserVipInfo_S2C { lv = s.User.VipLevel, payCount = s.User.PayValue, progress = 1 };
                if (next != null && next.PayCount > 0)
                {
                    reply.progress = Math.Min(1, s.User.PayValue / next.PayCount);
                    reply.remainderPayCount = Math.Max(0, next.PayCount - s.User.PayValue);
                }
                s.Send(new Msg_S2C { protoId = ProtoId.USER_VIP_INFO_S2C, userVipInfo_S2C = reply });
            });

            gate.On(ProtoId.VIP_STATUS_LIST_C2S, (s, m) =>
            {
                VipStatusList_S2C reply = new VipStatusList_S2C();
                foreach (VipRow row in VipRows(state))
                {
                    reply.item.Add(new VipStatus { lv = row.Lv, isReceive = s.User.VipGifts.Contains(row.Lv) });
                }
                s.Send(new Msg_S2C { protoId = ProtoId.VIP_STATUS_LIST_S2C, vipStatusList_S2C = reply });
            });

            // A level's gift once, only at or below the player's level; its items are credited.
            gate.On(ProtoId.GET_VIP_GIFTS_C2S, (s, m) =>
            {
                int lv = m.getVipGifts_C2S.lv;
                VipRow row = VipRows(state).Find(r => r.Lv == lv);
                if (row == null) { UserHandlers.SendError(s, ErrorCode.ERROR_VIP_NOT_FOUND); return; }
                if (lv > s.User.VipLevel) { UserHandlers.SendError(s, ErrorCode.ERROR_VIP_USER); return; }
                if (!s.User.VipGifts.Add(lv)) { UserHandlers.SendError(s, ErrorCode.ERROR_VIP_GIFTS_FINISH_SEND); return; }
                foreach (string gift in row.Gifts.Split(';', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] idAndCount = gift.Split(',');
                    Credit(s, int.Parse(idAndCount[0]), ulong.Parse(idAndCount[1]));
                }
                s.Send(new Msg_S2C { protoId = ProtoId.GET_VIP_GIFTS_SUCCESS_S2C, getVipGiftsSuccess_S2C = new GetVipGiftsSuccess_S2C { lv = lv } });
            });

            gate.On(ProtoId.GET_TRAINING_PROGRAM_C2S, (s, m) =>
            {
                GetTrainingProgram_S2C reply = new GetTrainingProgram_S2C();
                reply.trainingItemIds.AddRange(s.User.TrainingProgram);
                s.Send(new Msg_S2C { protoId = ProtoId.GET_TRAINING_PROGRAM_S2C, getTrainingProgram_S2C = reply });
            });

            gate.On(ProtoId.CHANGE_TRAINING_PROGRAM_C2S, (s, m) =>
            {
                s.User.TrainingProgram = new List<int>(m.changeTrainingProgram_C2S.trainingItemIds);
            });

            gate.On(ProtoId.GET_TRAINING_REMINDER_C2S, (s, m) =>
            {
                GetTrainingReminder_S2C reply = new GetTrainingReminder_S2C { time = s.User.TrainingReminderTime, isReminder = s.User.TrainingReminder };
                reply.days.AddRange(s.User.TrainingReminderDays);
                s.Send(new Msg_S2C { protoId = ProtoId.GET_TRAINING_REMINDER_S2C, getTrainingReminder_S2C = reply });
            });

            gate.On(ProtoId.CHANGE_TRAINING_REMINDER_C2S, (s, m) =>
            {
                ChangeTrainingReminder_C2S request = m.changeTrainingReminder_C2S;
                s.User.TrainingReminderDays = new List<int>(request.days);
                s.User.TrainingReminderTime = request.time ?? "";
                s.User.TrainingReminder = request.isReminder;
            });

            gate.On(ProtoId.FEEDBACK_C2S, (s, m) =>
            {
                Feedback_C2S request = m.feedback_C2S;
                bool ok = request.userId == s.User.UserId && !string.IsNullOrEmpty(request.feedbackContent);
                if (ok) state.Feedbacks.Add(request);
                Console.WriteLine("[feedback] " + s.User.UserId + ": " + request.feedbackContent + " (" + request.contactInfo + ")");
                s.Send(new Msg_S2C { protoId = ProtoId.FEEDBACK_S2C, feedback_S2C = new Feedback_S2C { isSuccess = ok } });
            });
        }

        /// <summary>Own records always; others' when public, or friends-only and the asker is a friend.</summary>
        public static bool CanSeeRecords(User asker, User owner)
        {
            return asker == owner || owner.LifeRecordPrivacy == PrivacyType.PUBLIC
                || (owner.LifeRecordPrivacy == PrivacyType.FRIENDS_ONLY && owner.Friends.Contains(asker.UserId));
        }

        /// <summary>Adds num of an itemconfig item (1 gold, 2 diamond, 3 badge) and pushes the new amount.</summary>
        private static void Credit(Session s, int itemId, ulong num)
        {
            switch (itemId)
            {
                case 1:
                    s.User.Gold += num;
                    s.Send(new Msg_S2C { protoId = ProtoId.GET_GOLD_NUM_S2C, getGoldNum_S2C = new GetGoldNum_S2C { num = (int)s.User.Gold } });
                    break;
                case 2:
                    s.User.Diamond += num;
                    s.Send(new Msg_S2C { protoId = ProtoId.GET_DIAMOND_NUM_S2C, getDiamondNum_S2C = new GetDiamondNum_S2C { num = (int)s.User.Diamond, payValue = s.User.PayValue } });
                    break;
                case 3:
                    s.User.Badge += num;
                    s.Send(new Msg_S2C { protoId = ProtoId.GET_BADGE_NUM_S2C, getBadgeNum_S2C = new GetBadgeNum_S2C { num = s.User.Badge } });
                    break;
            }
        }

        private class VipRow
        {
            public int Lv;
            public string Gifts;
            public double PayCount;
        }

        /// <summary>The rows of the game's vipconfig (Common/vipconfig.json in the data folder).</summary>
        private static List<VipRow> VipRows(ServerState state)
        {
            List<VipRow> rows = new List<VipRow>();
            string file = Path.Combine(state.DataFolder, "Common", "vipconfig.json");
            if (!File.Exists(file)) return rows;
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                foreach (JsonElement row in doc.RootElement.EnumerateArray())
                {
                    rows.Add(new VipRow
                    {
                        Lv = int.Parse(row.GetProperty("Lv").GetString()),
                        Gifts = row.GetProperty("Gifts").GetString(),
                        PayCount = double.Parse(row.GetProperty("PayCount").GetString(), System.Globalization.CultureInfo.InvariantCulture)
                    });
                }
            }
            return rows;
        }
    }
}
