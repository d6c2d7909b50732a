/*
 * Defines the numeric identifiers for the program's protocol messages as one protobuf-net enum.
 * Each member carries a ProtoEnum attribute whose Name and Value repeat the member's own name and
 * number, so the schema name and the number stay fixed even when the C# declaration is read
 * through protobuf-net. The numbers run from 10001 to 10219 under the default int underlying type.
 * Most _C2S members are followed by an _S2C member one number higher, but several are not, so a
 * partner id should be found by name rather than by adding one.
 */
using ProtoBuf;

namespace protocol
{
	/// <summary>
	/// The contract Name fixes the enum's schema name at ProtoId independently of the C# type name,
	/// so renaming the type leaves the serialized contract unchanged. Protobuf carries enum values
	/// by their number, so each member's number is what actually crosses the wire. Changing a
	/// number, or reusing one for a different member, changes what both sides read. An incoming
	/// number with no member here still converts to ProtoId in C#; for example (ProtoId)10016 is a
	/// legal value, but Enum.IsDefined returns false for it.
	/// </summary>
	[ProtoContract(Name = @"ProtoId")]
	public enum ProtoId
	{     
		/// <summary>
		/// Worked encoding: written as a protobuf enum field, 10001 becomes the varint bytes 0x91
		/// 0x4E. The low seven bits, 17, are written with the continuation bit set as 0x91, and
		/// 10001 &gt;&gt; 7 = 78 becomes 0x4E. Every number in this enum is below 16384, so each
		/// one takes exactly two varint bytes. SYSTEM_HEART is the only member with neither a _C2S
		/// nor an _S2C suffix.
		/// </summary>
		[ProtoEnum(Name = @"SYSTEM_HEART", Value = 10001)]
		SYSTEM_HEART = 10001,
        /// <summary>
        /// An _S2C member with no _C2S member just before it, so the rule that a request is
        /// immediately followed by its reply does not hold from the start. Other stand-alone _S2C
        /// members include SETTLE_S2C, NOTICE_S2C and KICK_OFFLINE_S2C.
        /// </summary>
        [ProtoEnum(Name = @"SYSTEM_ERROR_S2C", Value = 10002)]
        SYSTEM_ERROR_S2C = 10002,
        /// <summary>
        /// From here most members come in pairs: an odd _C2S number followed by the even _S2C
        /// number one above it, as with 10003 and 10004. Later blocks shift this parity, so odd or
        /// even says nothing about the suffix.
        /// </summary>
        [ProtoEnum(Name = @"RANK_LIST_C2S", Value = 10003)]
        RANK_LIST_C2S = 10003,
        [ProtoEnum(Name = @"RANK_LIST_S2C", Value = 10004)]
        RANK_LIST_S2C = 10004,
        [ProtoEnum(Name = @"RECEIVE_RANK_REWARD_C2S", Value = 10005)]
        RECEIVE_RANK_REWARD_C2S = 10005,
        [ProtoEnum(Name = @"RECEIVE_RANK_REWARD_S2C", Value = 10006)]
        RECEIVE_RANK_REWARD_S2C = 10006,
        [ProtoEnum(Name = @"RECEIVE_TASK_REWARD_C2S", Value = 10007)]
        RECEIVE_TASK_REWARD_C2S = 10007,
        [ProtoEnum(Name = @"RECEIVE_TASK_REWARD_S2C", Value = 10008)]
        RECEIVE_TASK_REWARD_S2C = 10008,
        [ProtoEnum(Name = @"TASK_INFO_C2S", Value = 10009)]
        TASK_INFO_C2S = 10009,
        [ProtoEnum(Name = @"TASK_INFO_S2C", Value = 10010)]
        TASK_INFO_S2C = 10010,
        [ProtoEnum(Name = @"SIGN_INFO_C2S", Value = 10011)]
        SIGN_INFO_C2S = 10011,
        [ProtoEnum(Name = @"SIGN_INFO_S2C", Value = 10012)]
        SIGN_INFO_S2C = 10012,
        [ProtoEnum(Name = @"SIGN_REQ_C2S", Value = 10013)]
        SIGN_REQ_C2S = 10013,
        [ProtoEnum(Name = @"SIGN_REQ_S2C", Value = 10014)]
        SIGN_REQ_S2C = 10014,
        /// <summary>
        /// No member has 10016, so the number after SETTLE_S2C is 10017. From this point the _C2S
        /// members sit on odd numbers again (10017, 10019, 10021), and the pairing resumes.
        /// </summary>
        [ProtoEnum(Name = @"SETTLE_S2C", Value = 10015)]
        SETTLE_S2C = 10015,
        [ProtoEnum(Name = @"UPDATE_PHONE_C2S", Value = 10017)]
        UPDATE_PHONE_C2S = 10017,
        [ProtoEnum(Name = @"UPDATE_PHONE_S2C", Value = 10018)]
        UPDATE_PHONE_S2C = 10018,
        [ProtoEnum(Name = @"UPDATE_SIGN_C2S", Value = 10019)]
        UPDATE_SIGN_C2S = 10019,
        [ProtoEnum(Name = @"UPDATE_SIGN_S2C", Value = 10020)]
        UPDATE_SIGN_S2C = 10020,
        [ProtoEnum(Name = @"GET_USER_INFO_C2S", Value = 10021)]
        GET_USER_INFO_C2S = 10021,
        [ProtoEnum(Name = @"GET_USER_INFO_S2C", Value = 10022)]
        GET_USER_INFO_S2C = 10022,
        [ProtoEnum(Name = @"GET_BRAIN_VALUE_C2S", Value = 10023)]
        GET_BRAIN_VALUE_C2S = 10023,
        [ProtoEnum(Name = @"GET_BRAIN_VALUE_S2C", Value = 10024)]
        GET_BRAIN_VALUE_S2C = 10024,
        /// <summary>
        /// The next three _C2S members have no _S2C member at the following number. For example,
        /// 10026 is PLAYER_TRACK_C2S, not a reply to USER_POS_UPDATE_C2S.
        /// </summary>
        [ProtoEnum(Name = @"USER_POS_UPDATE_C2S", Value = 10025)]
        USER_POS_UPDATE_C2S = 10025,
        [ProtoEnum(Name = @"PLAYER_TRACK_C2S", Value = 10026)]
        PLAYER_TRACK_C2S = 10026,
        /// <summary>
        /// The _S2C partner of this name is far away, at 10161, and REACH_ACHIEVEMENT_S2C takes
        /// 10028.
        /// </summary>
        [ProtoEnum(Name = @"SHARE_SUCCESS_C2S", Value = 10027)]
        SHARE_SUCCESS_C2S = 10027,
        [ProtoEnum(Name = @"REACH_ACHIEVEMENT_S2C", Value = 10028)]
        REACH_ACHIEVEMENT_S2C = 10028,
        [ProtoEnum(Name = @"RECEIVE_ACHIEVEMENT_REWARD_C2S", Value = 10029)]
        RECEIVE_ACHIEVEMENT_REWARD_C2S = 10029,
        [ProtoEnum(Name = @"RECEIVE_ACHIEVEMENT_REWARD_S2C", Value = 10030)]
        RECEIVE_ACHIEVEMENT_REWARD_S2C = 10030,
        [ProtoEnum(Name = @"LAUNCH_TRANSACTION_C2S", Value = 10031)]
        LAUNCH_TRANSACTION_C2S = 10031,
        [ProtoEnum(Name = @"LAUNCH_TRANSACTION_S2C", Value = 10032)]
        LAUNCH_TRANSACTION_S2C = 10032,
        /// <summary>
        /// This _C2S member is followed by GET_TRAINING_PROGRAM_C2S, not by an _S2C member. The
        /// same holds for CHANGE_TRAINING_REMINDER_C2S at 10036. Only the GET_ members in this
        /// block are paired.
        /// </summary>
        [ProtoEnum(Name = @"CHANGE_TRAINING_PROGRAM_C2S", Value = 10033)]
        CHANGE_TRAINING_PROGRAM_C2S = 10033,
        [ProtoEnum(Name = @"GET_TRAINING_PROGRAM_C2S", Value = 10034)]
        GET_TRAINING_PROGRAM_C2S = 10034,
        [ProtoEnum(Name = @"GET_TRAINING_PROGRAM_S2C", Value = 10035)]
        GET_TRAINING_PROGRAM_S2C = 10035,
        [ProtoEnum(Name = @"CHANGE_TRAINING_REMINDER_C2S", Value = 10036)]
        CHANGE_TRAINING_REMINDER_C2S = 10036,
        [ProtoEnum(Name = @"GET_TRAINING_REMINDER_C2S", Value = 10037)]
        GET_TRAINING_REMINDER_C2S = 10037,
        [ProtoEnum(Name = @"GET_TRAINING_REMINDER_S2C", Value = 10038)]
        GET_TRAINING_REMINDER_S2C = 10038,
        [ProtoEnum(Name = @"GET_GOLD_NUM_C2S", Value = 10039)]
        GET_GOLD_NUM_C2S = 10039,
        [ProtoEnum(Name = @"GET_GOLD_NUM_S2C", Value = 10040)]
        GET_GOLD_NUM_S2C = 10040,
        [ProtoEnum(Name = @"GET_GAME_INFO_LIST_C2S", Value = 10041)]
        GET_GAME_INFO_LIST_C2S = 10041,
        [ProtoEnum(Name = @"GET_GAME_INFO_LIST_S2C", Value = 10042)]
        GET_GAME_INFO_LIST_S2C = 10042,
        /// <summary>
        /// NOTICE_S2C at 10043 stands alone. It moves the rest of this block so that the _C2S
        /// members fall on even numbers (10044, 10046, 10048).
        /// </summary>
        [ProtoEnum(Name = @"NOTICE_S2C", Value = 10043)]
        NOTICE_S2C = 10043,
        [ProtoEnum(Name = @"UNLOCK_GAME_C2S", Value = 10044)]
        UNLOCK_GAME_C2S = 10044,
        [ProtoEnum(Name = @"UNLOCK_GAME_S2C", Value = 10045)]
        UNLOCK_GAME_S2C = 10045,
        [ProtoEnum(Name = @"LOTTERY_C2S", Value = 10046)]
        LOTTERY_C2S = 10046,
        [ProtoEnum(Name = @"LOTTERY_S2C", Value = 10047)]
        LOTTERY_S2C = 10047,
        [ProtoEnum(Name = @"GET_LOTTERY_COUNT_C2S", Value = 10048)]
        GET_LOTTERY_COUNT_C2S = 10048,
        [ProtoEnum(Name = @"GET_LOTTERY_COUNT_S2C", Value = 10049)]
        GET_LOTTERY_COUNT_S2C = 10049,
        /// <summary>
        /// KICK_OFFLINE_S2C is another stand-alone _S2C member. It is followed by GAME_JOIN_C2S and
        /// FEEDBACK_C2S, and neither has an _S2C member at the next number. FEEDBACK_S2C is at
        /// 10072.
        /// </summary>
        [ProtoEnum(Name = @"KICK_OFFLINE_S2C", Value = 10050)]
        KICK_OFFLINE_S2C = 10050,
        [ProtoEnum(Name = @"GAME_JOIN_C2S", Value = 10051)]
        GAME_JOIN_C2S = 10051,
        [ProtoEnum(Name = @"FEEDBACK_C2S", Value = 10052)]
        FEEDBACK_C2S = 10052,
        [ProtoEnum(Name = @"REFRESH_TARGET_TASK_S2C", Value = 10053)]
        REFRESH_TARGET_TASK_S2C = 10053,
        [ProtoEnum(Name = @"GET_GAME_PROCESS_C2S", Value = 10054)]
        GET_GAME_PROCESS_C2S = 10054,
        [ProtoEnum(Name = @"GET_GAME_PROCESS_S2C", Value = 10055)]
        GET_GAME_PROCESS_S2C = 10055,
        /// <summary>
        /// No member has 10056 or 10057, so JOIN_GAME_PASS_C2S starts at 10058 after
        /// GET_GAME_PROCESS_S2C at 10055.
        /// </summary>
        [ProtoEnum(Name = @"JOIN_GAME_PASS_C2S", Value = 10058)]
        JOIN_GAME_PASS_C2S = 10058,
        [ProtoEnum(Name = @"JOIN_GAME_PASS_S2C", Value = 10059)]
        JOIN_GAME_PASS_S2C = 10059,
        [ProtoEnum(Name = @"VIP_DAILY_REWARD_C2S", Value = 10060)]
        VIP_DAILY_REWARD_C2S = 10060,
        [ProtoEnum(Name = @"VIP_DAILY_REWARD_S2C", Value = 10061)]
        VIP_DAILY_REWARD_S2C = 10061,
        [ProtoEnum(Name = @"ACHIEVEMENT_INFO_LIST_C2S", Value = 10062)]
        ACHIEVEMENT_INFO_LIST_C2S = 10062,
        [ProtoEnum(Name = @"ACHIEVEMENT_INFO_LIST_S2C", Value = 10063)]
        ACHIEVEMENT_INFO_LIST_S2C = 10063,
        [ProtoEnum(Name = @"TASK_LIST_C2S", Value = 10064)]
        TASK_LIST_C2S = 10064,
        [ProtoEnum(Name = @"TASK_LIST_S2C", Value = 10065)]
        TASK_LIST_S2C = 10065,
        [ProtoEnum(Name = @"LOTTERY_LIST_C2S", Value = 10066)]
        LOTTERY_LIST_C2S = 10066,
        [ProtoEnum(Name = @"LOTTERY_LIST_S2C", Value = 10067)]
        LOTTERY_LIST_S2C = 10067,
        [ProtoEnum(Name = @"GET_DIAMOND_NUM_C2S", Value = 10068)]
        GET_DIAMOND_NUM_C2S = 10068,
        [ProtoEnum(Name = @"GET_DIAMOND_NUM_S2C", Value = 10069)]
        GET_DIAMOND_NUM_S2C = 10069,
        [ProtoEnum(Name = @"PURCHASE_GOLD_C2S", Value = 10070)]
        PURCHASE_GOLD_C2S = 10070,
        [ProtoEnum(Name = @"PURCHASE_GOLD_S2C", Value = 10071)]
        PURCHASE_GOLD_S2C = 10071,
        /// <summary>
        /// FEEDBACK_S2C is the partner of FEEDBACK_C2S at 10052, twenty numbers earlier, and not of
        /// PURCHASE_GOLD_C2S before it.
        /// </summary>
        [ProtoEnum(Name = @"FEEDBACK_S2C", Value = 10072)]
        FEEDBACK_S2C = 10072,
        [ProtoEnum(Name = @"OPEN_ROOM_C2S", Value = 10073)]
        OPEN_ROOM_C2S = 10073,
        [ProtoEnum(Name = @"OPEN_ROOM_S2C", Value = 10074)]
        OPEN_ROOM_S2C = 10074,
        [ProtoEnum(Name = @"JOIN_ROOM_C2S", Value = 10075)]
        JOIN_ROOM_C2S = 10075,
        [ProtoEnum(Name = @"JOIN_ROOM_S2C", Value = 10076)]
        JOIN_ROOM_S2C = 10076,
        [ProtoEnum(Name = @"PHONE_CODE_S2C", Value = 10077)]
        PHONE_CODE_S2C = 10077,
        [ProtoEnum(Name = @"REMOVE_HOME_C2S", Value = 10078)]
        REMOVE_HOME_C2S = 10078,
        [ProtoEnum(Name = @"REMOVE_HOME_S2C", Value = 10079)]
        REMOVE_HOME_S2C = 10079,
        [ProtoEnum(Name = @"SYN_MEMBER_S2C", Value = 10080)]
        SYN_MEMBER_S2C = 10080,
        /// <summary>
        /// GAME_MATCH_C2S is followed by two _S2C members, a wait-time message at 10082 and a
        /// result message at 10083. So one _C2S id can have more than one related _S2C id.
        /// </summary>
        [ProtoEnum(Name = @"GAME_MATCH_C2S", Value = 10081)]
        GAME_MATCH_C2S = 10081,
        [ProtoEnum(Name = @"GAME_MATCH_WAIT_TIME_S2C", Value = 10082)]
        GAME_MATCH_WAIT_TIME_S2C = 10082,
        [ProtoEnum(Name = @"GAME_MATCH_RESULT_S2C", Value = 10083)]
        GAME_MATCH_RESULT_S2C = 10083,
        [ProtoEnum(Name = @"CHALLENGE_TOPIC_LIST_C2S", Value = 10084)]
        CHALLENGE_TOPIC_LIST_C2S = 10084,
        [ProtoEnum(Name = @"CHALLENGE_TOPIC_LIST_S2C", Value = 10085)]
        CHALLENGE_TOPIC_LIST_S2C = 10085,
        [ProtoEnum(Name = @"COLLEGE_TASK_CONSUMPTION_C2S", Value = 10086)]
        COLLEGE_TASK_CONSUMPTION_C2S = 10086,
        [ProtoEnum(Name = @"COLLEGE_TASK_CONSUMPTION_S2C", Value = 10087)]
        COLLEGE_TASK_CONSUMPTION_S2C = 10087,
        /// <summary>
        /// UPDATE_COLLEGE_TASK_LIST_C2S has no _S2C member of the same name. The next number,
        /// 10089, is COLLEGE_DELEGATION_SETTLE_S2C.
        /// </summary>
        [ProtoEnum(Name = @"UPDATE_COLLEGE_TASK_LIST_C2S", Value = 10088)]
        UPDATE_COLLEGE_TASK_LIST_C2S = 10088,
        [ProtoEnum(Name = @"COLLEGE_DELEGATION_SETTLE_S2C", Value = 10089)]
        COLLEGE_DELEGATION_SETTLE_S2C = 10089,
        [ProtoEnum(Name = @"QUALIFYING_INFO_C2S", Value = 10090)]
        QUALIFYING_INFO_C2S = 10090,
        [ProtoEnum(Name = @"QUALIFYING_INFO_S2C", Value = 10091)]
        QUALIFYING_INFO_S2C = 10091,
        [ProtoEnum(Name = @"CANCEL_GAME_MATCH_C2S", Value = 10092)]
        CANCEL_GAME_MATCH_C2S = 10092,
        [ProtoEnum(Name = @"CANCEL_GAME_MATCH_S2C", Value = 10093)]
        CANCEL_GAME_MATCH_S2C = 10093,
        [ProtoEnum(Name = @"SYNC_READY_STATE_C2S", Value = 10094)]
        SYNC_READY_STATE_C2S = 10094,
        [ProtoEnum(Name = @"SYNC_READY_STATE_S2C", Value = 10095)]
        SYNC_READY_STATE_S2C = 10095,
        [ProtoEnum(Name = @"START_GAME_S2C", Value = 10096)]
        START_GAME_S2C = 10096,
        [ProtoEnum(Name = @"GET_BADGE_NUM_C2S", Value = 10097)]
        GET_BADGE_NUM_C2S = 10097,
        [ProtoEnum(Name = @"GET_BADGE_NUM_S2C", Value = 10098)]
        GET_BADGE_NUM_S2C = 10098,
        [ProtoEnum(Name = @"GET_BATTLE_LEVEL_INFO_C2S", Value = 10099)]
        GET_BATTLE_LEVEL_INFO_C2S = 10099,
        [ProtoEnum(Name = @"GET_BATTLE_LEVEL_INFO_S2C", Value = 10100)]
        GET_BATTLE_LEVEL_INFO_S2C = 10100,
        /// <summary>
        /// SHARE_PIC_STORE_C2S and LOAD_GAME_SUCCESS_C2S have no matching _S2C names.
        /// START_LOAD_GAME_S2C sits between them at 10102.
        /// </summary>
        [ProtoEnum(Name = @"SHARE_PIC_STORE_C2S", Value = 10101)]
        SHARE_PIC_STORE_C2S = 10101,
        [ProtoEnum(Name = @"START_LOAD_GAME_S2C", Value = 10102)]
        START_LOAD_GAME_S2C = 10102,
        [ProtoEnum(Name = @"LOAD_GAME_SUCCESS_C2S", Value = 10103)]
        LOAD_GAME_SUCCESS_C2S = 10103,
        /// <summary>
        /// No member has 10104 to 10106, so READY_TIME_S2C follows LOAD_GAME_SUCCESS_C2S at 10107.
        /// </summary>
        [ProtoEnum(Name = @"READY_TIME_S2C", Value = 10107)]
        READY_TIME_S2C = 10107,
        [ProtoEnum(Name = @"APPELLATION_C2S", Value = 10108)]
        APPELLATION_C2S = 10108,
        [ProtoEnum(Name = @"APPELLATION_S2C", Value = 10109)]
        APPELLATION_S2C = 10109,
        [ProtoEnum(Name = @"REACH_APPELLATION_C2S", Value = 10110)]
        REACH_APPELLATION_C2S = 10110,
        [ProtoEnum(Name = @"REACH_APPELLATION_S2C", Value = 10111)]
        REACH_APPELLATION_S2C = 10111,
        [ProtoEnum(Name = @"ADD_APPELLATION_PROGRESS_C2S", Value = 10112)]
        ADD_APPELLATION_PROGRESS_C2S = 10112,
        [ProtoEnum(Name = @"ADD_APPELLATION_PROGRESS_S2C", Value = 10113)]
        ADD_APPELLATION_PROGRESS_S2C = 10113,
        /// <summary>
        /// The three settle members from 10114 to 10116 are _S2C only.
        /// COLLEGE_DELEGATION_START_TASK_C2S at 10117 has its _S2C partner at 10217.
        /// </summary>
        [ProtoEnum(Name = @"COLLEGE_BATTLE_SETTLE_S2C", Value = 10114)]
        COLLEGE_BATTLE_SETTLE_S2C = 10114,
        [ProtoEnum(Name = @"COLLEGE_CHALLENGE_SETTLE_S2C", Value = 10115)]
        COLLEGE_CHALLENGE_SETTLE_S2C = 10115,
        [ProtoEnum(Name = @"COMPETITION_CENTER_RANKING_SETTLE_S2C", Value = 10116)]
        COMPETITION_CENTER_RANKING_SETTLE_S2C = 10116,
        [ProtoEnum(Name = @"COLLEGE_DELEGATION_START_TASK_C2S", Value = 10117)]
        COLLEGE_DELEGATION_START_TASK_C2S = 10117,
        [ProtoEnum(Name = @"GAME_USE_HELP_C2S", Value = 10118)]
        GAME_USE_HELP_C2S = 10118,
        [ProtoEnum(Name = @"GAME_USE_HELP_S2C", Value = 10119)]
        GAME_USE_HELP_S2C = 10119,
        /// <summary>
        /// No member has 10120, 10123 or 10139. SIGN_UP_MATCH_C2S at 10124 pairs with
        /// SIGN_UP_MATCH_SUCCESS_S2C at 10125, and SIGN_UP_ERROR_S2C is a separate id at 10138.
        /// Matching on the exact name SIGN_UP_MATCH_S2C finds nothing.
        /// </summary>
        [ProtoEnum(Name = @"GROUP_MATCHES_LIST_C2S", Value = 10121)]
        GROUP_MATCHES_LIST_C2S = 10121,
        [ProtoEnum(Name = @"GROUP_MATCHES_LIST_S2C", Value = 10122)]
        GROUP_MATCHES_LIST_S2C = 10122,
        [ProtoEnum(Name = @"SIGN_UP_MATCH_C2S", Value = 10124)]
        SIGN_UP_MATCH_C2S = 10124,
        [ProtoEnum(Name = @"SIGN_UP_MATCH_SUCCESS_S2C", Value = 10125)]
        SIGN_UP_MATCH_SUCCESS_S2C = 10125,
        [ProtoEnum(Name = @"GROUP_MATCHES_FINISH_ROUND_C2S", Value = 10126)]
        GROUP_MATCHES_FINISH_ROUND_C2S = 10126,
        [ProtoEnum(Name = @"GROUP_MATCHES_SETTLE_S2C", Value = 10127)]
        GROUP_MATCHES_SETTLE_S2C = 10127,
        [ProtoEnum(Name = @"GROUP_MATCHES_REFRESH_USERS_COUNT_C2S", Value = 10128)]
        GROUP_MATCHES_REFRESH_USERS_COUNT_C2S = 10128,
        [ProtoEnum(Name = @"GROUP_MATCHES_REFRESH_USERS_COUNT_S2C", Value = 10129)]
        GROUP_MATCHES_REFRESH_USERS_COUNT_S2C = 10129,
        [ProtoEnum(Name = @"SEVEN_DAY_SIGN_REWARD_LIST_C2S", Value = 10130)]
        SEVEN_DAY_SIGN_REWARD_LIST_C2S = 10130,
        [ProtoEnum(Name = @"SEVEN_DAY_SIGN_REWARD_LIST_S2C", Value = 10131)]
        SEVEN_DAY_SIGN_REWARD_LIST_S2C = 10131,
        [ProtoEnum(Name = @"RECEIVE_SEVEN_DAY_REWARD_C2S", Value = 10132)]
        RECEIVE_SEVEN_DAY_REWARD_C2S = 10132,
        [ProtoEnum(Name = @"RECEIVE_SEVEN_DAY_REWARD_S2C", Value = 10133)]
        RECEIVE_SEVEN_DAY_REWARD_S2C = 10133,
        [ProtoEnum(Name = @"REQUEST_GROUP_MATCHES_STATUS_C2S", Value = 10134)]
        REQUEST_GROUP_MATCHES_STATUS_C2S = 10134,
        [ProtoEnum(Name = @"REQUEST_GROUP_MATCHES_STATUS_S2C", Value = 10135)]
        REQUEST_GROUP_MATCHES_STATUS_S2C = 10135,
        [ProtoEnum(Name = @"SHUT_DOWN_MATCHES_C2S", Value = 10136)]
        SHUT_DOWN_MATCHES_C2S = 10136,
        [ProtoEnum(Name = @"SHUT_DOWN_MATCHES_SUCCESS_S2C", Value = 10137)]
        SHUT_DOWN_MATCHES_SUCCESS_S2C = 10137,
        [ProtoEnum(Name = @"SIGN_UP_ERROR_S2C", Value = 10138)]
        SIGN_UP_ERROR_S2C = 10138,
        [ProtoEnum(Name = @"SHOP_ITEM_LIST_C2S", Value = 10140)]
        SHOP_ITEM_LIST_C2S = 10140,
        [ProtoEnum(Name = @"SHOP_ITEM_LIST_S2C", Value = 10141)]
        SHOP_ITEM_LIST_S2C = 10141,
        [ProtoEnum(Name = @"GAME_INSIDE_BUY_SHOP_ITEM_C2S", Value = 10142)]
        GAME_INSIDE_BUY_SHOP_ITEM_C2S = 10142,
        [ProtoEnum(Name = @"GAME_INSIDE_BUY_SHOP_ITEM_S2C", Value = 10143)]
        GAME_INSIDE_BUY_SHOP_ITEM_S2C = 10143,
        /// <summary>
        /// RMB_BUY_SHOP_ITEM_C2S has no _S2C member. The next number, 10145, is SHUT_DOWN_TIME_S2C.
        /// </summary>
        [ProtoEnum(Name = @"RMB_BUY_SHOP_ITEM_C2S", Value = 10144)]
        RMB_BUY_SHOP_ITEM_C2S = 10144,
        [ProtoEnum(Name = @"SHUT_DOWN_TIME_S2C", Value = 10145)]
        SHUT_DOWN_TIME_S2C = 10145,
        [ProtoEnum(Name = @"RECEIVE_FREE_POWER_C2S", Value = 10146)]
        RECEIVE_FREE_POWER_C2S = 10146,
        [ProtoEnum(Name = @"RECEIVE_FREE_POWER_S2C", Value = 10147)]
        RECEIVE_FREE_POWER_S2C = 10147,
        [ProtoEnum(Name = @"GET_EXCHANGE_POWER_TIMES_C2S", Value = 10148)]
        GET_EXCHANGE_POWER_TIMES_C2S = 10148,
        [ProtoEnum(Name = @"GET_EXCHANGE_POWER_TIMES_S2C", Value = 10149)]
        GET_EXCHANGE_POWER_TIMES_S2C = 10149,
        [ProtoEnum(Name = @"EXCHANGE_POWER_C2S", Value = 10150)]
        EXCHANGE_POWER_C2S = 10150,
        [ProtoEnum(Name = @"EXCHANGE_POWER_S2C", Value = 10151)]
        EXCHANGE_POWER_S2C = 10151,
        [ProtoEnum(Name = @"GET_USER_POWER_C2S", Value = 10152)]
        GET_USER_POWER_C2S = 10152,
        [ProtoEnum(Name = @"GET_USER_POWER_S2C", Value = 10153)]
        GET_USER_POWER_S2C = 10153,
        [ProtoEnum(Name = @"VIP_STATUS_LIST_C2S", Value = 10154)]
        VIP_STATUS_LIST_C2S = 10154,
        [ProtoEnum(Name = @"VIP_STATUS_LIST_S2C", Value = 10155)]
        VIP_STATUS_LIST_S2C = 10155,
        [ProtoEnum(Name = @"USER_VIP_INFO_C2S", Value = 10156)]
        USER_VIP_INFO_C2S = 10156,
        [ProtoEnum(Name = @"USER_VIP_INFO_S2C", Value = 10157)]
        USER_VIP_INFO_S2C = 10157,
        [ProtoEnum(Name = @"GET_VIP_GIFTS_C2S", Value = 10158)]
        GET_VIP_GIFTS_C2S = 10158,
        /// <summary>
        /// The success reply for GET_VIP_GIFTS_C2S is named GET_VIP_GIFTS_SUCCESS_S2C. It is
        /// followed by the stand-alone ALERT_NEW_VIP_S2C and by SHARE_SUCCESS_S2C, which pairs with
        /// 10027.
        /// </summary>
        [ProtoEnum(Name = @"GET_VIP_GIFTS_SUCCESS_S2C", Value = 10159)]
        GET_VIP_GIFTS_SUCCESS_S2C = 10159,
        [ProtoEnum(Name = @"ALERT_NEW_VIP_S2C", Value = 10160)]
        ALERT_NEW_VIP_S2C = 10160,
        [ProtoEnum(Name = @"SHARE_SUCCESS_S2C", Value = 10161)]
        SHARE_SUCCESS_S2C = 10161,
        /// <summary>
        /// No member has 10162 or 10164. ROUND_OVER_S2C and RANK_LIST_WITH_ID_S2C are _S2C members
        /// with no _C2S of the same name.
        /// </summary>
        [ProtoEnum(Name = @"ROUND_OVER_S2C", Value = 10163)]
        ROUND_OVER_S2C = 10163,
        [ProtoEnum(Name = @"RANK_LIST_WITH_ID_S2C", Value = 10165)]
        RANK_LIST_WITH_ID_S2C = 10165,
        [ProtoEnum(Name = @"REPORT_OPERATION_ACTION_C2S", Value = 10166)]
        REPORT_OPERATION_ACTION_C2S = 10166,
        [ProtoEnum(Name = @"REPORT_OPERATION_ACTION_S2C", Value = 10167)]
        REPORT_OPERATION_ACTION_S2C = 10167,
        /// <summary>
        /// GAME_EXIT_C2S, GAME_OVER_SUCCESS_C2S and NOVICE_GUIDE_FINISH_C2S have no _S2C members of
        /// the same name.
        /// </summary>
        [ProtoEnum(Name = @"GAME_EXIT_C2S", Value = 10168)]
        GAME_EXIT_C2S = 10168,
        [ProtoEnum(Name = @"GET_GAME_PROCESS_CONFIG_C2S", Value = 10169)]
        GET_GAME_PROCESS_CONFIG_C2S = 10169,
        [ProtoEnum(Name = @"GET_GAME_PROCESS_CONFIG_S2C", Value = 10170)]
        GET_GAME_PROCESS_CONFIG_S2C = 10170,
        [ProtoEnum(Name = @"REPORT_G18_OPERATION_ACTION_C2S", Value = 10171)]
        REPORT_G18_OPERATION_ACTION_C2S = 10171,
        [ProtoEnum(Name = @"REPORT_G18_OPERATION_ACTION_S2C", Value = 10172)]
        REPORT_G18_OPERATION_ACTION_S2C = 10172,
        [ProtoEnum(Name = @"GAME_OVER_SUCCESS_C2S", Value = 10173)]
        GAME_OVER_SUCCESS_C2S = 10173,
        [ProtoEnum(Name = @"RESET_GAME_LEVEL_C2S", Value = 10174)]
        RESET_GAME_LEVEL_C2S = 10174,
        [ProtoEnum(Name = @"RESET_GAME_LEVEL_S2C", Value = 10175)]
        RESET_GAME_LEVEL_S2C = 10175,
        [ProtoEnum(Name = @"UPDATE_NICK_AND_SEX_C2S", Value = 10176)]
        UPDATE_NICK_AND_SEX_C2S = 10176,
        [ProtoEnum(Name = @"UPDATE_NICK_AND_SEX_S2C", Value = 10177)]
        UPDATE_NICK_AND_SEX_S2C = 10177,
        [ProtoEnum(Name = @"UPDATE_HEAD_URL_C2S", Value = 10178)]
        UPDATE_HEAD_URL_C2S = 10178,
        [ProtoEnum(Name = @"UPDATE_HEAD_URL_S2C", Value = 10179)]
        UPDATE_HEAD_URL_S2C = 10179,
        [ProtoEnum(Name = @"POWER_IS_OVERFLOW_S2C", Value = 10180)]
        POWER_IS_OVERFLOW_S2C = 10180,
        [ProtoEnum(Name = @"REQUEST_SIGN_STATUS_C2S", Value = 10181)]
        REQUEST_SIGN_STATUS_C2S = 10181,
        [ProtoEnum(Name = @"REQUEST_SIGN_STATUS_S2C", Value = 10182)]
        REQUEST_SIGN_STATUS_S2C = 10182,
        [ProtoEnum(Name = @"NOVICE_GUIDE_FINISH_C2S", Value = 10183)]
        NOVICE_GUIDE_FINISH_C2S = 10183,
        [ProtoEnum(Name = @"NOVICE_GUIDE_ISPLAY_C2S", Value = 10184)]
        NOVICE_GUIDE_ISPLAY_C2S = 10184,
        [ProtoEnum(Name = @"NOVICE_GUIDE_ISPLAY_S2C", Value = 10185)]
        NOVICE_GUIDE_ISPLAY_S2C = 10185,
        /// <summary>
        /// REWARD_LIST_S2C stands alone. It moves the following pairs so that ADD_FRIEND_C2S falls
        /// on 10187.
        /// </summary>
        [ProtoEnum(Name = @"REWARD_LIST_S2C", Value = 10186)]
        REWARD_LIST_S2C = 10186,
        [ProtoEnum(Name = @"ADD_FRIEND_C2S", Value = 10187)]
        ADD_FRIEND_C2S = 10187,
        [ProtoEnum(Name = @"ADD_FRIEND_S2C", Value = 10188)]
        ADD_FRIEND_S2C = 10188,
        [ProtoEnum(Name = @"GET_FRIENDLY_LIST_C2S", Value = 10189)]
        GET_FRIENDLY_LIST_C2S = 10189,
        [ProtoEnum(Name = @"GET_FRIENDLY_LIST_S2C", Value = 10190)]
        GET_FRIENDLY_LIST_S2C = 10190,
        /// <summary>
        /// SEND_USER_MESSAGE_S2C stands alone. REQUEST_GAME_SETTLE_BY_ID_C2S at 10194 is also
        /// unpaired, so the _C2S members after it are on odd numbers again.
        /// </summary>
        [ProtoEnum(Name = @"SEND_USER_MESSAGE_S2C", Value = 10191)]
        SEND_USER_MESSAGE_S2C = 10191,
        [ProtoEnum(Name = @"REQUEST_GAME_DATE_C2S", Value = 10192)]
        REQUEST_GAME_DATE_C2S = 10192,
        [ProtoEnum(Name = @"REQUEST_GAME_DATE_S2C", Value = 10193)]
        REQUEST_GAME_DATE_S2C = 10193,
        [ProtoEnum(Name = @"REQUEST_GAME_SETTLE_BY_ID_C2S", Value = 10194)]
        REQUEST_GAME_SETTLE_BY_ID_C2S = 10194,
        [ProtoEnum(Name = @"REQUEST_UNLOCK_GAME_GRADE_INFO_C2S", Value = 10195)]
        REQUEST_UNLOCK_GAME_GRADE_INFO_C2S = 10195,
        [ProtoEnum(Name = @"REQUEST_UNLOCK_GAME_GRADE_INFO_S2C", Value = 10196)]
        REQUEST_UNLOCK_GAME_GRADE_INFO_S2C = 10196,
        [ProtoEnum(Name = @"REQUEST_UNLOCK_GAME_GRADE_C2S", Value = 10197)]
        REQUEST_UNLOCK_GAME_GRADE_C2S = 10197,
        [ProtoEnum(Name = @"REQUEST_UNLOCK_GAME_GRADE_S2C", Value = 10198)]
        REQUEST_UNLOCK_GAME_GRADE_S2C = 10198,
        [ProtoEnum(Name = @"USER_MESSAGE_LIST_C2S", Value = 10199)]
        USER_MESSAGE_LIST_C2S = 10199,
        [ProtoEnum(Name = @"USER_MESSAGE_LIST_S2C", Value = 10200)]
        USER_MESSAGE_LIST_S2C = 10200,
        [ProtoEnum(Name = @"DEL_USER_MESSAGE_C2S", Value = 10201)]
        DEL_USER_MESSAGE_C2S = 10201,
        [ProtoEnum(Name = @"DEL_USER_MESSAGE_S2C", Value = 10202)]
        DEL_USER_MESSAGE_S2C = 10202,
        [ProtoEnum(Name = @"DEL_FRIEND_C2S", Value = 10203)]
        DEL_FRIEND_C2S = 10203,
        [ProtoEnum(Name = @"DEL_FRIEND_S2C", Value = 10204)]
        DEL_FRIEND_S2C = 10204,
        [ProtoEnum(Name = @"FIND_FRIEND_C2S", Value = 10205)]
        FIND_FRIEND_C2S = 10205,
        [ProtoEnum(Name = @"FIND_FRIEND_S2C", Value = 10206)]
        FIND_FRIEND_S2C = 10206,
        [ProtoEnum(Name = @"REQUEST_USER_LIFE_RECORD_C2S", Value = 10207)]
        REQUEST_USER_LIFE_RECORD_C2S = 10207,
        [ProtoEnum(Name = @"REQUEST_USER_LIFE_RECORD_S2C", Value = 10208)]
        REQUEST_USER_LIFE_RECORD_S2C = 10208,
        /// <summary>
        /// FRIEND_ONLINE_REMIND_S2C stands alone. LAUNCH_FRIEND_PK_C2S and
        /// USER_OPERATE_PK_MESSAGE_C2S have no _S2C members, and USER_REFUSE_PK_S2C at 10214
        /// carries a different name.
        /// </summary>
        [ProtoEnum(Name = @"FRIEND_ONLINE_REMIND_S2C", Value = 10209)]
        FRIEND_ONLINE_REMIND_S2C = 10209,
        [ProtoEnum(Name = @"RESET_USER_LIFE_RECORD_PRIVACY_C2S", Value = 10210)]
        RESET_USER_LIFE_RECORD_PRIVACY_C2S = 10210,
        [ProtoEnum(Name = @"RESET_USER_LIFE_RECORD_PRIVACY_S2C", Value = 10211)]
        RESET_USER_LIFE_RECORD_PRIVACY_S2C = 10211,
        [ProtoEnum(Name = @"LAUNCH_FRIEND_PK_C2S", Value = 10212)]
        LAUNCH_FRIEND_PK_C2S = 10212,
        [ProtoEnum(Name = @"USER_OPERATE_PK_MESSAGE_C2S", Value = 10213)]
        USER_OPERATE_PK_MESSAGE_C2S = 10213,
        [ProtoEnum(Name = @"USER_REFUSE_PK_S2C", Value = 10214)]
        USER_REFUSE_PK_S2C = 10214,
        [ProtoEnum(Name = @"GET_OTHER_USER_INFO_C2S", Value = 10215)]
        GET_OTHER_USER_INFO_C2S = 10215,
        [ProtoEnum(Name = @"GET_OTHER_USER_INFO_S2C", Value = 10216)]
        GET_OTHER_USER_INFO_S2C = 10216,
        /// <summary>
        /// This _S2C member pairs with COLLEGE_DELEGATION_START_TASK_C2S at 10117, a hundred
        /// numbers earlier.
        /// </summary>
        [ProtoEnum(Name = @"COLLEGE_DELEGATION_START_TASK_S2C", Value = 10217)]
        COLLEGE_DELEGATION_START_TASK_S2C = 10217,
        [ProtoEnum(Name = @"GET_FRIEND_ONLINE_NUM_C2S", Value = 10218)]
        GET_FRIEND_ONLINE_NUM_C2S = 10218,
        /// <summary>
        /// The highest number in the enum, 10219. It is the last member and has no trailing comma,
        /// so a new member added after it needs a comma here first. The new member should also take
        /// a number not already listed, so existing encoded values keep their meaning.
        /// </summary>
        [ProtoEnum(Name = @"GET_FRIEND_ONLINE_NUM_S2C", Value = 10219)]
        GET_FRIEND_ONLINE_NUM_S2C = 10219
	}
}
