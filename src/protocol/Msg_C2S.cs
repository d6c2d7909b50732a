/*
 * Defines the envelope for client-to-server requests as a protobuf-net contract. It holds a
 * required request-kind enum, a required token string, and one optional nested-message slot per
 * request kind, each on its own field number. A caller sets protoId and token, fills one or more
 * slots, and passes the object to protobuf-net, which writes the two required members and every
 * non-null slot. Nothing in the class ties protoId to a slot or stops several slots being set at
 * once, so callers must keep that pairing themselves. Fields that arrive on the wire under numbers
 * no member declares are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
    /// <summary>
    /// Serializable lets .NET formatters handle the private fields. ProtoContract marks the type
    /// for protobuf-net, and its Name is the message name protobuf-net uses when it emits a .proto
    /// schema for this type. The name never appears in the binary payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S")]
    public class Msg_C2S : IExtensible
    {
        /// <summary>
        /// Backing store for the request kind. Until a caller sets it, it holds default(ProtoId),
        /// which is the enum's integer 0. Because the member is required, that 0 is still written,
        /// so an envelope that was never given a kind goes out claiming kind 0 rather than omitting
        /// it.
        /// </summary>
        private ProtoId _protoId;
        /// <summary>
        /// Backing store for the token. It stays null until a caller assigns it; no constructor or
        /// initializer gives it any other starting value.
        /// </summary>
        private string _token;
        /// <summary>
        /// This field and every request slot after it, down to _getFriendOnlineNum_C2S, start as
        /// null. protobuf-net skips null members when it serializes, so only the slots a caller
        /// fills reach the wire. After deserialization, a slot is non-null only if its field number
        /// appeared in the payload.
        /// </summary>
        private SystemHeart _systemHeart = null;
        private RankList_C2S _rankList_C2S = null;
        private ReceiveRankReward_C2S _receiveRankReward_C2S = null;
        private ReceiveTaskReward_C2S _receiveTaskReward_C2S = null;
        private TaskInfo_C2S _taskInfo_C2S = null;
        private SignInfo_C2S _signInfo_C2S = null;
        private SignReq_C2S _signReq_C2S = null;
        private UpdatePhone_C2S _updatePhone_C2S = null;
        private UpdateSign_C2S _updateSign_C2S = null;
        private GetUserInfo_C2S _getUserInfo_C2S = null;
        private GetBrainValue_C2S _getBrainValue_C2S = null;
        private UserPosUpdate_C2S _userPosUpdate_C2S = null;
        private PlayerTrack_C2S _playerTrack_C2S = null;
        private ShareSuccess_C2S _shareSuccess_C2S = null;
        private ReceiveAchievementReward_C2S _receiveAchievementReward_C2S = null;
        private LaunchTransaction_C2S _launchTransaction_C2S = null;
        private ChangeTrainingProgram_C2S _changeTrainingProgram_C2S = null;
        private GetTrainingProgram_C2S _getTrainingProgram_C2S = null;
        private ChangeTrainingReminder_C2S _changeTrainingReminder_C2S = null;
        private GetTrainingReminder_C2S _getTrainingReminder_C2S = null;
        private GetGoldNum_C2S _getGoldNum_C2S = null;
        private GetGameInfoList_C2S _getGameInfoList_C2S = null;
        private UnlockGame_C2S _unlockGame_C2S = null;
        private Lottery_C2S _lottery_C2S = null;
        private GetLotteryCount_C2S _getLotteryCount_C2S = null;
        private GameJoin_C2S _gameJoin_C2S = null;
        private Feedback_C2S _feedback_C2S = null;
        private GetGameProcess_C2S _getGameProcess_C2S = null;
        private VipDailyReward_C2S _vipDailyReward_C2S = null;
        private AchievementInfoList_C2S _achievementInfoList_C2S = null;
        private TaskList_C2S _taskList_C2S = null;
        private LotteryList_C2S _lotteryList_C2S = null;
        private GetDiamondNum_C2S _getDiamondNum_C2S = null;
        private PurchaseGold_C2S _purchaseGold_C2S = null;
        private OpenRoom_C2S _openRoom_C2S = null;
        private JoinRoom_C2S _joinRoom_C2S = null;
        private RemoveHome_C2S _removeHome_C2S = null;
        private GameMatch_C2S _gameMatch_C2S = null;
        private ChallengeTopicList_C2S _challengeTopicList_C2S = null;
        private CollegeTaskConsumption_C2S _collegeTaskConsumption_C2S = null;
        private UpdateCollegeTaskList_C2S _updateCollegeTaskList_C2S = null;
        private QualifyingInfo_C2S _qualifyingInfo_C2S = null;
        private CancelGameMatch_C2S _cancelGameMatch_C2S = null;
        private SyncReadyState_C2S _syncReadyState_C2S = null;
        private GetBadgeNum_C2S _getBadgeNum_C2S = null;
        private GetBattleLevelInfo_C2S _getBattleLevelInfo_C2S = null;
        private SharePicStore_C2S _sharePicStore_C2S = null;
        private LoadGameSuccess_C2S _loadGameSuccess_C2S = null;
        private Appellation_C2S _appellation_C2S = null;
        private ReachAppellation_C2S _reachAppellation_C2S = null;
        private AddAppellationProgress_C2S _addAppellationProgress_C2S = null;
        private CollegeDelegationStartTask_C2S _collegeDelegationStartTask_C2S = null;
        private GameUseHelp_C2S _gameUseHelp_C2S = null;
        private GroupMatchesList_C2S _groupMatchesList_C2S = null;
        private GroupMatchesRefreshUsersCount_C2S _groupMatchesRefreshUsersCount_C2S = null;
        private GroupMatchesFinishRound_C2S _groupMatchesFinishRound_C2S = null;
        private SignUpMatch_C2S _signUpMatch_C2S = null;
        private SevenDaySignRewardList_C2S _sevenDaySignRewardList_C2S = null;
        private ReceiveSevenDayReward_C2S _receiveSevenDayReward_C2S = null;
        private RequestGroupMatchesStatus_C2S _requestGroupMatchesStatus_C2S = null;
        private ShutDownMatches_C2S _shutDownMatches_C2S = null;
        private ShopItemList_C2S _shopItemList_C2S = null;
        private GameInsideBuyShopItem_C2S _gameInsideBuyShopItem_C2S = null;
        private RMBBuyShopItem_C2S _rmbBuyShopItem_C2S = null;
        private ReceiveFreePower_C2S _receiveFreePower_C2S = null;
        private GetExchangePowerTimes_C2S _getExchangePowerTimes_C2S = null;
        private ExchangePower_C2S _exchangePower_C2S = null;
        private GetUserPower_C2S _getUserPower_C2S = null;
        private VipStatusList_C2S _vipStatusList_C2S = null;
        private UserVipInfo_C2S _userVipInfo_C2S = null;
        private GetVipGifts_C2S _getVipGifts_C2S = null;
        private ReportOperationAction_C2S _reportOperationAction_C2S = null;
        private GameExit_C2S _gameExit_C2S = null;
        private GetGameProcessConfig_C2S _getGameProcessConfig_C2S = null;
        private ReportG18OperationAction_C2S _reportG18OperationAction_C2S = null;
        private GameOverSuccess_C2S _gameOverSuccess_C2S = null;
        private ResetGameLevel_C2S _resetGameLevel_C2S = null;
        private UpdateNickAndSex_C2S _updateNickAndSex_C2S = null;
        private UpdateHeadUrl_C2S _updateHeadUrl_C2S = null;
        private RequestSignStatus_C2S _requestSignStatus_C2S = null;
        private NoviceGuideFinish_C2S _noviceGuideFinish_C2S = null;
        private NoviceGuideIsPlay_C2S _noviceGuideIsPlay_C2S = null;
        private AddFriend_C2S _addFriend_C2S = null;
        private GetFriendlyList_C2S _getFriendlyList_C2S = null;
        private RequestGameDate_C2S _requestGameDate_C2S = null;
        private RequestGameSettleById_C2S _requestGameSettleById_C2S = null;
        private RequestUnlockGameGradeInfo_C2S _requestUnlockGameGradeInfo_C2S = null;
        private RequestUnlockGameGrade_C2S _requestUnlockGameGrade_C2S = null;
        private UserMessageList_C2S _userMessageList_C2S = null;
        private DelUserMessage_C2S _delUserMessage_C2S = null;
        private DelFriend_C2S _delFriend_C2S = null;
        private FindFriend_C2S _findFriend_C2S = null;
        private RequestUserLifeRecord_C2S _requestUserLifeRecord_C2S = null;
        private ResetUserLifeRecordPrivacy_C2S _resetUserLifeRecordPrivacy_C2S = null;
        private LaunchFriendPK_C2S _launchFriendPK_C2S = null;
        private UserOperatePKMessage_C2S _userOperatePKMessage_C2S = null;
        private GetOtherUserInfo_C2S _getOtherUserInfo_C2S = null;
        private GetFriendOnlineNum_C2S _getFriendOnlineNum_C2S = null;
        /// <summary>
        /// Holds wire fields whose numbers match no declared member, for IExtensible. It stays null
        /// until protobuf-net or a caller asks GetExtensionObject to create it. protobuf-net writes
        /// what it holds back out on the next serialization, so unknown fields survive a
        /// read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Field 1, varint wire type, so its key byte is (1&lt;&lt;3)|0 = 8. TwosComplement writes
        /// the enum's integer as a plain varint: a value from 0 to 127 takes one byte after the
        /// key, 300 takes two (0xAC 0x02), and any negative value takes ten, because protobuf
        /// sign-extends it to 64 bits. IsRequired makes protobuf-net write the member even when it
        /// holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"protoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ProtoId protoId
        {
            get { return _protoId; }
            set { _protoId = value; }
        }
        /// <summary>
        /// Field 2, length-delimited, so its key byte is (2&lt;&lt;3)|2 = 18. The key is followed
        /// by a varint byte count and the UTF-8 bytes. A 32-character ASCII token therefore costs 1
        /// + 1 + 32 = 34 bytes on the wire. IsRequired means an empty string is still written, as
        /// 0x12 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// Field 3 is the first optional slot. Its nested message is length-prefixed (wire type 2),
        /// so the key is (3&lt;&lt;3)|2 = 26, or 0x1A. DefaultValue(null) tells protobuf-net that
        /// null is the default, so an unset slot costs nothing. A set slot whose content writes no
        /// fields still goes out as 0x1A 0x00 and reads back as a non-null instance, which
        /// distinguishes an empty request from no request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"systemHeart", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SystemHeart systemHeart
        {
            get { return _systemHeart; }
            set { _systemHeart = value; }
        }

        /// <summary>
        /// Field 4, key (4&lt;&lt;3)|2 = 34. For a nested message the key is followed by a varint
        /// length. A 100-byte payload needs a one-byte length (0x64). A 200-byte payload needs two
        /// bytes (0xC8 0x01), because each varint byte carries only 7 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rankList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankList_C2S rankList_C2S
        {
            get { return _rankList_C2S; }
            set { _rankList_C2S = value; }
        }

        /// <summary>
        /// Field 5, key 42. protobuf-net writes members in ascending field order, not in the order
        /// a caller set them. So if this slot and field 4 are both filled, field 4's bytes come
        /// first whatever the assignment order was.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"receiveRankReward_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReceiveRankReward_C2S receiveRankReward_C2S
        {
            get { return _receiveRankReward_C2S; }
            set { _receiveRankReward_C2S = value; }
        }

        /// <summary>
        /// Field 6, key 50. If a payload carries field 6 twice, protobuf merges the second
        /// occurrence into the instance built from the first instead of replacing it. A scalar set
        /// only in the first copy therefore survives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"receiveTaskReward_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReceiveTaskReward_C2S receiveTaskReward_C2S
        {
            get { return _receiveTaskReward_C2S; }
            set { _receiveTaskReward_C2S = value; }
        }

        /// <summary>
        /// Field 7, key 58. The setter only stores the reference. It does not clear other slots or
        /// change protoId, so switching a reused envelope to another request means nulling the
        /// previous slot; otherwise both are sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"taskInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskInfo_C2S taskInfo_C2S
        {
            get { return _taskInfo_C2S; }
            set { _taskInfo_C2S = value; }
        }
        /// <summary>
        /// Field 8, key 66. The attribute's Name is used only for schema text; the binary wire
        /// identifies this slot solely by the number 8. Renaming the property or the Name leaves
        /// payloads compatible, but changing the number makes peers see it as a different field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"signInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SignInfo_C2S signInfo_C2S
        {
            get { return _signInfo_C2S; }
            set { _signInfo_C2S = value; }
        }

        /// <summary>
        /// Field 9, key 74. No member of this class declares field 10. A field 10 that arrives in a
        /// payload is therefore not bound to a property but stored in the extension object and
        /// written back when the envelope is serialized again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"signReq_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SignReq_C2S signReq_C2S
        {
            get { return _signReq_C2S; }
            set { _signReq_C2S = value; }
        }

        /// <summary>
        /// Field 11, key (11&lt;&lt;3)|2 = 90. Like every slot, it holds a reference to a separate
        /// object that callers can keep and mutate after assigning it. The mutations show up in
        /// whatever is serialized later.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"updatePhone_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdatePhone_C2S updatePhone_C2S
        {
            get { return _updatePhone_C2S; }
            set { _updatePhone_C2S = value; }
        }

        /// <summary>
        /// Field 12, key 98.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"updateSign_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateSign_C2S updateSign_C2S
        {
            get { return _updateSign_C2S; }
            set { _updateSign_C2S = value; }
        }

        /// <summary>
        /// Field 13, key 106. Assigning null here removes the slot from the next serialization,
        /// because protobuf-net treats null as the declared default and writes nothing for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"getUserInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserInfo_C2S getUserInfo_C2S
        {
            get { return _getUserInfo_C2S; }
            set { _getUserInfo_C2S = value; }
        }

        /// <summary>
        /// Field 14, key 114.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"getBrainValue_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetBrainValue_C2S getBrainValue_C2S
        {
            get { return _getBrainValue_C2S; }
            set { _getBrainValue_C2S = value; }
        }

        /// <summary>
        /// Field 15, key (15&lt;&lt;3)|2 = 122. This is the last field number whose key fits in a
        /// single byte, since 122 is below 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"userPosUpdate_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserPosUpdate_C2S userPosUpdate_C2S
        {
            get { return _userPosUpdate_C2S; }
            set { _userPosUpdate_C2S = value; }
        }

        /// <summary>
        /// Field 16, key (16&lt;&lt;3)|2 = 130. From 128 upward the key varint needs two bytes,
        /// here 0x82 0x01, so this slot and every later one carry one more byte of framing than
        /// fields 3 to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"playerTrack_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerTrack_C2S playerTrack_C2S
        {
            get { return _playerTrack_C2S; }
            set { _playerTrack_C2S = value; }
        }

        /// <summary>
        /// Field 17, key 138, encoded as 0x8A 0x01: 138 &amp; 127 = 10, plus the continuation bit
        /// 0x80, then 138 &gt;&gt; 7 = 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"shareSuccess_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShareSuccess_C2S shareSuccess_C2S
        {
            get { return _shareSuccess_C2S; }
            set { _shareSuccess_C2S = value; }
        }

        /// <summary>
        /// Field 18, key 146, encoded as 0x92 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"receiveAchievementReward_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReceiveAchievementReward_C2S receiveAchievementReward_C2S
        {
            get { return _receiveAchievementReward_C2S; }
            set { _receiveAchievementReward_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"launchTransaction_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LaunchTransaction_C2S launchTransaction_C2S
        {
            get { return _launchTransaction_C2S; }
            set { _launchTransaction_C2S = value; }
        }

        /// <summary>
        /// Field 20, key (20&lt;&lt;3)|2 = 162, encoded as 0xA2 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"changeTrainingProgram_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeTrainingProgram_C2S changeTrainingProgram_C2S
        {
            get { return _changeTrainingProgram_C2S; }
            set { _changeTrainingProgram_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"getTrainingProgram_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetTrainingProgram_C2S getTrainingProgram_C2S
        {
            get { return _getTrainingProgram_C2S; }
            set { _getTrainingProgram_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"changeTrainingReminder_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeTrainingReminder_C2S changeTrainingReminder_C2S
        {
            get { return _changeTrainingReminder_C2S; }
            set { _changeTrainingReminder_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"getTrainingReminder_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetTrainingReminder_C2S getTrainingReminder_C2S
        {
            get { return _getTrainingReminder_C2S; }
            set { _getTrainingReminder_C2S = value; }
        }

        /// <summary>
        /// Field 24, key (24&lt;&lt;3)|2 = 194. 194 &amp; 127 = 66 gives 0xC2 with the continuation
        /// bit, and 194 &gt;&gt; 7 = 1, so the key bytes are 0xC2 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"getGoldNum_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGoldNum_C2S getGoldNum_C2S
        {
            get { return _getGoldNum_C2S; }
            set { _getGoldNum_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"getGameInfoList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameInfoList_C2S getGameInfoList_C2S
        {
            get { return _getGameInfoList_C2S; }
            set { _getGameInfoList_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"unlockGame_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UnlockGame_C2S unlockGame_C2S
        {
            get { return _unlockGame_C2S; }
            set { _unlockGame_C2S = value; }
        }

        /// <summary>
        /// Field 27, key 218, encoded as 0xDA 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"lottery_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Lottery_C2S lottery_C2S
        {
            get { return _lottery_C2S; }
            set { _lottery_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"getLotteryCount_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetLotteryCount_C2S getLotteryCount_C2S
        {
            get { return _getLotteryCount_C2S; }
            set { _getLotteryCount_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"gameJoin_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameJoin_C2S gameJoin_C2S
        {
            get { return _gameJoin_C2S; }
            set { _gameJoin_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"feedback_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Feedback_C2S feedback_C2S
        {
            get { return _feedback_C2S; }
            set { _feedback_C2S = value; }
        }

        /// <summary>
        /// Field 31, key (31&lt;&lt;3)|2 = 250, encoded as 0xFA 0x01. The next declared slot is
        /// field 34; numbers 32 and 33 belong to no member, so data under them lands in the
        /// extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"getGameProcess_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameProcess_C2S getGameProcess_C2S
        {
            get { return _getGameProcess_C2S; }
            set { _getGameProcess_C2S = value; }
        }

        /// <summary>
        /// Field 34, key (34&lt;&lt;3)|2 = 274. 274 &amp; 127 = 18 gives 0x92 with the continuation
        /// bit, and 274 &gt;&gt; 7 = 2, so the key is 0x92 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"vipDailyReward_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VipDailyReward_C2S vipDailyReward_C2S
        {
            get { return _vipDailyReward_C2S; }
            set { _vipDailyReward_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"achievementInfoList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AchievementInfoList_C2S achievementInfoList_C2S
        {
            get { return _achievementInfoList_C2S; }
            set { _achievementInfoList_C2S = value; }
        }

        /// <summary>
        /// Field 36, key 290, encoded as 0xA2 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"taskList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskList_C2S taskList_C2S
        {
            get { return _taskList_C2S; }
            set { _taskList_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"lotteryList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LotteryList_C2S lotteryList_C2S
        {
            get { return _lotteryList_C2S; }
            set { _lotteryList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"getDiamondNum_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetDiamondNum_C2S getDiamondNum_C2S
        {
            get { return _getDiamondNum_C2S; }
            set { _getDiamondNum_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"purchaseGold_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PurchaseGold_C2S purchaseGold_C2S
        {
            get { return _purchaseGold_C2S; }
            set { _purchaseGold_C2S = value; }
        }

        /// <summary>
        /// Field 40, key (40&lt;&lt;3)|2 = 322. 322 &amp; 127 = 66, giving 0xC2; 322 &gt;&gt; 7 =
        /// 2; so the key is 0xC2 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"openRoom_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OpenRoom_C2S openRoom_C2S
        {
            get { return _openRoom_C2S; }
            set { _openRoom_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"joinRoom_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public JoinRoom_C2S joinRoom_C2S
        {
            get { return _joinRoom_C2S; }
            set { _joinRoom_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"removeHome_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RemoveHome_C2S removeHome_C2S
        {
            get { return _removeHome_C2S; }
            set { _removeHome_C2S = value; }
        }
        /// <summary>
        /// Field 43, key 346, encoded as 0xDA 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"gameMatch_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameMatch_C2S gameMatch_C2S
        {
            get { return _gameMatch_C2S; }
            set { _gameMatch_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"challengeTopicList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChallengeTopicList_C2S challengeTopicList_C2S
        {
            get { return _challengeTopicList_C2S; }
            set { _challengeTopicList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"collegeTaskConsumption_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CollegeTaskConsumption_C2S collegeTaskConsumption_C2S
        {
            get { return _collegeTaskConsumption_C2S; }
            set { _collegeTaskConsumption_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"updateCollegeTaskList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateCollegeTaskList_C2S updateCollegeTaskList_C2S
        {
            get { return _updateCollegeTaskList_C2S; }
            set { _updateCollegeTaskList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"qualifyingInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QualifyingInfo_C2S qualifyingInfo_C2S
        {
            get { return _qualifyingInfo_C2S; }
            set { _qualifyingInfo_C2S = value; }
        }

        /// <summary>
        /// Field 48, key 386, encoded as 0x82 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"cancelGameMatch_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CancelGameMatch_C2S cancelGameMatch_C2S
        {
            get { return _cancelGameMatch_C2S; }
            set { _cancelGameMatch_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"syncReadyState_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SyncReadyState_C2S syncReadyState_C2S
        {
            get { return _syncReadyState_C2S; }
            set { _syncReadyState_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"getBadgeNum_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetBadgeNum_C2S getBadgeNum_C2S
        {
            get { return _getBadgeNum_C2S; }
            set { _getBadgeNum_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"getBattleLevelInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetBattleLevelInfo_C2S getBattleLevelInfo_C2S
        {
            get { return _getBattleLevelInfo_C2S; }
            set { _getBattleLevelInfo_C2S = value; }
        }


        /// <summary>
        /// Field 52, key (52&lt;&lt;3)|2 = 418. 418 &amp; 127 = 34 gives 0xA2, and 418 &gt;&gt; 7 =
        /// 3, so the key is 0xA2 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"sharePicStore_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SharePicStore_C2S sharePicStore_C2S
        {
            get { return _sharePicStore_C2S; }
            set { _sharePicStore_C2S = value; }
        }

        /// <summary>
        /// Field 53, key 426, encoded as 0xAA 0x03. The following slot is field 55, so field 54 is
        /// bound to no member and goes to the extension object if it arrives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"loadGameSuccess_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LoadGameSuccess_C2S loadGameSuccess_C2S
        {
            get { return _loadGameSuccess_C2S; }
            set { _loadGameSuccess_C2S = value; }
        }

        /// <summary>
        /// Field 55, key (55&lt;&lt;3)|2 = 442. 442 &amp; 127 = 58 gives 0xBA, and 442 &gt;&gt; 7 =
        /// 3, so the key is 0xBA 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"appellation_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Appellation_C2S appellation_C2S
        {
            get { return _appellation_C2S; }
            set { _appellation_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"reachAppellation_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReachAppellation_C2S reachAppellation_C2S
        {
            get { return _reachAppellation_C2S; }
            set { _reachAppellation_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"addAppellationProgress_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AddAppellationProgress_C2S addAppellationProgress_C2S
        {
            get { return _addAppellationProgress_C2S; }
            set { _addAppellationProgress_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"collegeDelegationStartTask_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CollegeDelegationStartTask_C2S collegeDelegationStartTask_C2S
        {
            get { return _collegeDelegationStartTask_C2S; }
            set { _collegeDelegationStartTask_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"gameUseHelp_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameUseHelp_C2S gameUseHelp_C2S
        {
            get { return _gameUseHelp_C2S; }
            set { _gameUseHelp_C2S = value; }
        }
        /// <summary>
        /// Field 60, key 482, encoded as 0xE2 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"groupMatchesList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GroupMatchesList_C2S groupMatchesList_C2S
        {
            get { return _groupMatchesList_C2S; }
            set { _groupMatchesList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"groupMatchesRefreshUsersCount_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GroupMatchesRefreshUsersCount_C2S groupMatchesRefreshUsersCount_C2S
        {
            get { return _groupMatchesRefreshUsersCount_C2S; }
            set { _groupMatchesRefreshUsersCount_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"groupMatchesFinishRound_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GroupMatchesFinishRound_C2S groupMatchesFinishRound_C2S
        {
            get { return _groupMatchesFinishRound_C2S; }
            set { _groupMatchesFinishRound_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"signUpMatch_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SignUpMatch_C2S signUpMatch_C2S
        {
            get { return _signUpMatch_C2S; }
            set { _signUpMatch_C2S = value; }
        }
        /// <summary>
        /// Field 64, key (64&lt;&lt;3)|2 = 514. 514 &amp; 127 = 2 gives 0x82, and 514 &gt;&gt; 7 =
        /// 4, so the key is 0x82 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"sevenDaySignRewardList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SevenDaySignRewardList_C2S sevenDaySignRewardList_C2S
        {
            get { return _sevenDaySignRewardList_C2S; }
            set { _sevenDaySignRewardList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"receiveSevenDayReward_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReceiveSevenDayReward_C2S receiveSevenDayReward_C2S
        {
            get { return _receiveSevenDayReward_C2S; }
            set { _receiveSevenDayReward_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"requestGroupMatchesStatus_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestGroupMatchesStatus_C2S requestGroupMatchesStatus_C2S
        {
            get { return _requestGroupMatchesStatus_C2S; }
            set { _requestGroupMatchesStatus_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"shutDownMatches_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShutDownMatches_C2S shutDownMatches_C2S
        {
            get { return _shutDownMatches_C2S; }
            set { _shutDownMatches_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"shopItemList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopItemList_C2S shopItemList_C2S
        {
            get { return _shopItemList_C2S; }
            set { _shopItemList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"gameInsideBuyShopItem_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameInsideBuyShopItem_C2S gameInsideBuyShopItem_C2S
        {
            get { return _gameInsideBuyShopItem_C2S; }
            set { _gameInsideBuyShopItem_C2S = value; }
        }
        /// <summary>
        /// Field 70, key (70&lt;&lt;3)|2 = 562, encoded as 0xB2 0x04. The lower-case Name differs
        /// from the type's casing; that affects only schema text, not the binary payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"rmbBuyShopItem_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RMBBuyShopItem_C2S rmbBuyShopItem_C2S
        {
            get { return _rmbBuyShopItem_C2S; }
            set { _rmbBuyShopItem_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"receiveFreePower_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReceiveFreePower_C2S receiveFreePower_C2S
        {
            get { return _receiveFreePower_C2S; }
            set { _receiveFreePower_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"getExchangePowerTimes_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetExchangePowerTimes_C2S getExchangePowerTimes_C2S
        {
            get { return _getExchangePowerTimes_C2S; }
            set { _getExchangePowerTimes_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"exchangePower_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ExchangePower_C2S exchangePower_C2S
        {
            get { return _exchangePower_C2S; }
            set { _exchangePower_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"getUserPower_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserPower_C2S getUserPower_C2S
        {
            get { return _getUserPower_C2S; }
            set { _getUserPower_C2S = value; }
        }

        /// <summary>
        /// Field 75, key 602, encoded as 0xDA 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"vipStatusList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VipStatusList_C2S vipStatusList_C2S
        {
            get { return _vipStatusList_C2S; }
            set { _vipStatusList_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"userVipInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserVipInfo_C2S userVipInfo_C2S
        {
            get { return _userVipInfo_C2S; }
            set { _userVipInfo_C2S = value; }
        }
        /// <summary>
        /// Field 77, key 618, encoded as 0xEA 0x04. The next declared slot is field 79, so field 78
        /// is bound to no member here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"getVipGifts_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetVipGifts_C2S getVipGifts_C2S
        {
            get { return _getVipGifts_C2S; }
            set { _getVipGifts_C2S = value; }
        }

        /// <summary>
        /// Field 79, key (79&lt;&lt;3)|2 = 634. 634 &amp; 127 = 122 gives 0xFA, and 634 &gt;&gt; 7
        /// = 4, so the key is 0xFA 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"reportOperationAction_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReportOperationAction_C2S reportOperationAction_C2S
        {
            get { return _reportOperationAction_C2S; }
            set { _reportOperationAction_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"gameExit_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameExit_C2S gameExit_C2S
        {
            get { return _gameExit_C2S; }
            set { _gameExit_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"getGameProcessConfig_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameProcessConfig_C2S getGameProcessConfig_C2S
        {
            get { return _getGameProcessConfig_C2S; }
            set { _getGameProcessConfig_C2S = value; }
        }

        /// <summary>
        /// Field 82, key (82&lt;&lt;3)|2 = 658, encoded as 0x92 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"reportG18OperationAction_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReportG18OperationAction_C2S reportG18OperationAction_C2S
        {
            get { return _reportG18OperationAction_C2S; }
            set { _reportG18OperationAction_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"gameOverSuccess_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameOverSuccess_C2S gameOverSuccess_C2S
        {
            get { return _gameOverSuccess_C2S; }
            set { _gameOverSuccess_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"resetGameLevel_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResetGameLevel_C2S resetGameLevel_C2S
        {
            get { return _resetGameLevel_C2S; }
            set { _resetGameLevel_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"updateNickAndSex_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateNickAndSex_C2S updateNickAndSex_C2S
        {
            get { return _updateNickAndSex_C2S; }
            set { _updateNickAndSex_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"updateHeadUrl_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateHeadUrl_C2S updateHeadUrl_C2S
        {
            get { return _updateHeadUrl_C2S; }
            set { _updateHeadUrl_C2S = value; }
        }

        /// <summary>
        /// Field 87, key 698, encoded as 0xBA 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"requestSignStatus_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestSignStatus_C2S requestSignStatus_C2S
        {
            get { return _requestSignStatus_C2S; }
            set { _requestSignStatus_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = @"noviceGuideFinish_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NoviceGuideFinish_C2S noviceGuideFinish_C2S
        {
            get { return _noviceGuideFinish_C2S; }
            set { _noviceGuideFinish_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"noviceGuideIsPlay_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NoviceGuideIsPlay_C2S noviceGuideIsPlay_C2S
        {
            get { return _noviceGuideIsPlay_C2S; }
            set { _noviceGuideIsPlay_C2S = value; }
        }

        /// <summary>
        /// Field 90, key (90&lt;&lt;3)|2 = 722. 722 &amp; 127 = 82 gives 0xD2, and 722 &gt;&gt; 7 =
        /// 5, so the key is 0xD2 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"addFriend_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AddFriend_C2S addFriend_C2S
        {
            get { return _addFriend_C2S; }
            set { _addFriend_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"getFriendlyList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFriendlyList_C2S getFriendlyList_C2S
        {
            get { return _getFriendlyList_C2S; }
            set { _getFriendlyList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"requestGameDate_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestGameDate_C2S requestGameDate_C2S
        {
            get { return _requestGameDate_C2S; }
            set { _requestGameDate_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"requestGameSettleById_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestGameSettleById_C2S requestGameSettleById_C2S
        {
            get { return _requestGameSettleById_C2S; }
            set { _requestGameSettleById_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"requestUnlockGameGradeInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestUnlockGameGradeInfo_C2S requestUnlockGameGradeInfo_C2S
        {
            get { return _requestUnlockGameGradeInfo_C2S; }
            set { _requestUnlockGameGradeInfo_C2S = value; }
        }

        /// <summary>
        /// Field 95, key 762, encoded as 0xFA 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"requestUnlockGameGrade_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestUnlockGameGrade_C2S requestUnlockGameGrade_C2S
        {
            get { return _requestUnlockGameGrade_C2S; }
            set { _requestUnlockGameGrade_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = @"userMessageList_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserMessageList_C2S userMessageList_C2S
        {
            get { return _userMessageList_C2S; }
            set { _userMessageList_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name = @"delUserMessage_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DelUserMessage_C2S delUserMessage_C2S
        {
            get { return _delUserMessage_C2S; }
            set { _delUserMessage_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name = @"delFriend_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DelFriend_C2S delFriend_C2S
        {
            get { return _delFriend_C2S; }
            set { _delFriend_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name = @"findFriend_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FindFriend_C2S findFriend_C2S
        {
            get { return _findFriend_C2S; }
            set { _findFriend_C2S = value; }
        }

        /// <summary>
        /// Field 100, key (100&lt;&lt;3)|2 = 802. 802 &amp; 127 = 34 gives 0xA2, and 802 &gt;&gt; 7
        /// = 6, so the key is 0xA2 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"requestUserLifeRecord_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestUserLifeRecord_C2S requestUserLifeRecord_C2S
        {
            get { return _requestUserLifeRecord_C2S; }
            set { _requestUserLifeRecord_C2S = value; }
        }

        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"resetUserLifeRecordPrivacy_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResetUserLifeRecordPrivacy_C2S resetUserLifeRecordPrivacy_C2S
        {
            get { return _resetUserLifeRecordPrivacy_C2S; }
            set { _resetUserLifeRecordPrivacy_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"launchFriendPK_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LaunchFriendPK_C2S launchFriendPK_C2S
        {
            get { return _launchFriendPK_C2S; }
            set { _launchFriendPK_C2S = value; }
        }

        /// <summary>
        /// Field 103, key 826, encoded as 0xBA 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"userOperatePKMessage_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserOperatePKMessage_C2S userOperatePKMessage_C2S
        {
            get { return _userOperatePKMessage_C2S; }
            set { _userOperatePKMessage_C2S = value; }
        }
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = @"getOtherUserInfo_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetOtherUserInfo_C2S getOtherUserInfo_C2S
        {
            get { return _getOtherUserInfo_C2S; }
            set { _getOtherUserInfo_C2S = value; }
        }

        /// <summary>
        /// Field 105 is the highest number declared in this class. Its key is (105&lt;&lt;3)|2 =
        /// 842, encoded as 0xCA 0x06. Keys stay at two bytes for any field number up to 2047, where
        /// (2047&lt;&lt;3)|2 = 16378 is still below 16384.
        /// </summary>
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"getFriendOnlineNum_C2S", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFriendOnlineNum_C2S getFriendOnlineNum_C2S
        {
            get { return _getFriendOnlineNum_C2S; }
            set { _getFriendOnlineNum_C2S = value; }
        }
        /// <summary>
        /// IExtensible is implemented explicitly, so the method is reachable only through an
        /// IExtensible reference, not through a Msg_C2S variable. It passes extensionObject by ref
        /// to Extensible.GetExtensionObject. When createIfMissing is true and the field is null,
        /// that helper assigns a new extension to the field and returns it; with false and nothing
        /// stored, it returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
