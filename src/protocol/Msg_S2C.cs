/*
 * Defines a server-to-client envelope for protobuf-net: a required protoId under tag 1 and 108
 * optional payload members, each a nested message under its own field number from 2 to 116. A
 * sender assigns protoId and any payloads, and serialization writes protoId plus every non-null
 * payload as a length-delimited sub-message. On reading, payloads absent from the input stay null,
 * so code using a message must check the member it wants for null. Nothing here ties protoId to
 * the payload that is set or limits how many are set. Input fields under undeclared tags are kept
 * in the extension object.
 */
namespace protocol
{
  /// <summary>
  /// ProtoContract makes protobuf-net build the wire contract from the ProtoMember attributes
  /// below. Its Name is the message name used if a .proto schema is generated and is not part of
  /// the binary bytes. Serializable separately permits .NET runtime serialization. No
  /// SkipConstructor is set, so the constructor and field initializers run when protobuf-net
  /// deserializes, and every payload starts out null before the input is applied.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_S2C")]
  public class Msg_S2C : ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// There is no initializer, so a new instance holds the enum's zero value. Because tag 1 is
    /// required, that zero is still written. A freshly constructed message with nothing else set
    /// and no extension data encodes to exactly two bytes, 0x08 0x00.
    /// </summary>
    private ProtoId _protoId;
    /// <summary>
    /// Every payload field starts null, and protobuf-net writes nothing for a null member, so an
    /// unset payload costs zero bytes on the wire. When reading, only tags present in the input
    /// replace these nulls.
    /// </summary>
    private SystemError_S2C _systemError_S2C = null;
    private RankList_S2C _rankList_S2C = null;
    private ReceiveRankReward_S2C _receiveRankReward_S2C = null;
    private ReceiveTaskReward_S2C _receiveTaskReward_S2C = null;
    private TaskInfo_S2C _taskInfo_S2C = null;
    private SignInfo_S2C _signInfo_S2C = null;
    private SignReq_S2C _signReq_S2C = null;
    private Settle_S2C _settle_S2C = null;
    private UpdatePhone_S2C _updatePhone_S2C = null;
    private UpdateSign_S2C _updateSign_S2C = null;
    private GetUserInfo_S2C _getUserInfo_S2C = null;
    private GetBrainValue_S2C _getBrainValue_S2C = null;
    private ReachAchievement_S2C _reachAchievement_S2C = null;
    private ReceiveAchievementReward_S2C _receiveAchievementReward_S2C = null;
    private LaunchTransaction_S2C _launchTransaction_S2C = null;
    private GetTrainingProgram_S2C _getTrainingProgram_S2C = null;
    private GetTrainingReminder_S2C _getTrainingReminder_S2C = null;
    private GetGoldNum_S2C _getGoldNum_S2C = null;
    private GetGameInfoList_S2C _getGameInfoList_S2C = null;
    private Notice_S2C _notice_S2C = null;
    private UnlockGame_S2C _unlockGame_S2C = null;
    private Lottery_S2C _lottery_S2C = null;
    private GetLotteryCount_S2C _getLotteryCount_S2C = null;
    private KickOffline_S2C _kickOffline_S2C = null;
    private RefreshTargetTask_S2C _refreshTargetTask_S2C = null;
    private GetGameProcess_S2C _getGameProcess_S2C = null;
    private VipDailyReward_S2C _vipDailyReward_S2C = null;
    private AchievementInfoList_S2C _achievementInfoList_S2C = null;
    private TaskList_S2C _taskList_S2C = null;
    private LotteryList_S2C _lotteryList_S2C = null;
    private GetDiamondNum_S2C _getDiamondNum_S2C = null;
    private PurchaseGold_S2C _purchaseGold_S2C = null;
    private Feedback_S2C _feedback_S2C = null;
    private OpenRoom_S2C _openRoom_S2C = null;
    private JoinRoom_S2C _joinRoom_S2C = null;
    private PhoneCode_S2C _phoneCode_S2C = null;
    private RemoveHome_S2C _removeHome_S2C = null;
    private SynMember_S2C _synMember_S2C = null;
    private GameMatchWaitTime_S2C _gameMatchWaitTime_S2C = null;
    private GameMatchResult_S2C _gameMatchResult_S2C = null;
    private ChallengeTopicList_S2C _challengeTopicList_S2C = null;
    private CollegeTaskConsumption_S2C _collegeTaskConsumption_S2C = null;
    private CollegeDelegationSettle_S2C _collegeDelegationSettle_S2C = null;
    private QualifyingInfo_S2C _qualifyingInfo_S2C = null;
    private CancelGameMatch_S2C _cancelGameMatch_S2C = null;
    private SyncReadyState_S2C _syncReadyState_S2C = null;
    private StartGame_S2C _startGame_S2C = null;
    private GetBadgeNum_S2C _getBadgeNum_S2C = null;
    private GetBattleLevelInfo_S2C _getBattleLevelInfo_S2C = null;
    private StartLoadGame_S2C _startLoadGame_S2C = null;
    private ReadyTime_S2C _readyTime_S2C = null;
    private Appellation_S2C _appellation_S2C = null;
    private ReachAppellation_S2C _reachAppellation_S2C = null;
    private AddAppellationProgress_S2C _addAppellationProgress_S2C = null;
    private CollegeBattleSettle_S2C _collegeBattleSettle_S2C = null;
    private CollegeChallengeSettle_S2C _collegeChallengeSettle_S2C = null;
    private CompetitionCenterRankingSettle_S2C _competitionCenterRankingSettle_S2C = null;
    private GameUseHelp_S2C _gameUseHelp_S2C = null;
    private GroupMatchesList_S2C _groupMatchesList_S2C = null;
    private GroupMatchesRefreshUsersCount_S2C _groupMatchesRefreshUsersCount_S2C = null;
    private GroupMatchesSettle_S2C _groupMatchesSettle_S2C = null;
    private SignUpMatchSuccess_S2C _signUpMatchSuccess_S2C = null;
    private SevenDaySignRewardList_S2C _sevenDaySignRewardList_S2C = null;
    private ReceiveSevenDayReward_S2C _receiveSevenDayReward_S2C = null;
    private RequestGroupMatchesStatus_S2C _requestGroupMatchesStatus_S2C = null;
    private ShutDownMatchesSuccess_S2C _shutDownMatchesSuccess_S2C = null;
    private SignUpError_S2C _signUpError_S2C = null;
    private GameInsideBuyShopItem_S2C _gameInsideBuyShopItem_S2C = null;
    private ShopItemList_S2C _shopItemList_S2C = null;
    private ShutDownTime_S2C _shutDownTime_S2C = null;
    private ReceiveFreePower_S2C _receiveFreePower_S2C = null;
    private GetExchangePowerTimes_S2C _getExchangePowerTimes_S2C = null;
    private ExchangePower_S2C _exchangePower_S2C = null;
    private GetUserPower_S2C _getUserPower_S2C = null;
    private VipStatusList_S2C _vipStatusList_S2C = null;
    private UserVipInfo_S2C _userVipInfo_S2C = null;
    private GetVipGiftsSuccess_S2C _getVipGiftsSuccess_S2C = null;
    private AlertNewVip_S2C _alertNewVip_S2C = null;
    private ShareSuccess_S2C _shareSuccess_S2C = null;
    private RoundOver_S2C _roundOver_S2C = null;
    private RankListWithId_S2C _rankListWithId_S2C = null;
    private ReportOperationAction_S2C _reportOperationAction_S2C = null;
    /// <summary>
    /// Unlike its neighbours, this field and its property begin with a capital letter. C# is
    /// case-sensitive, so other code must spell the property GetGameProcessConfig_S2C exactly.
    /// </summary>
    private GetGameProcessConfig_S2C _GetGameProcessConfig_S2C = null;
    private ReportG18OperationAction_S2C _reportG18OperationAction_S2C = null;
    private ResetGameLevel_S2C _resetGameLevel_S2C = null;
    private UpdateNickAndSex_S2C _updateNickAndSex_S2C = null;
    private UpdateHeadUrl_S2C _updateHeadUrl_S2C = null;
    private PowerIsOverflow_S2C _powerIsOverflow_S2C = null;
    private RequestSignStatus_S2C _requestSignStatus_S2C = null;
    private NoviceGuideIsPlay_S2C _noviceGuideIsPlay_S2C = null;
    private RewardList_S2C _rewardList_S2C = null;
    private AddFriend_S2C _addFriend_S2C = null;
    private GetFriendlyList_S2C _getFriendlyList_S2C = null;
    private SendUserMessage_S2C _sendUserMessage_S2C = null;
    private RequestGameDate_S2C _requestGameDate_S2C = null;
    private RequestUnlockGameGradeInfo_S2C _requestUnlockGameGradeInfo_S2C = null;
    private RequestUnlockGameGrade_S2C _requestUnlockGameGrade_S2C = null;
    private UserMessageList_S2C _userMessageList_S2C = null;
    private DelUserMessage_S2C _delUserMessage_S2C = null;
    private DelFriend_S2C _delFriend_S2C = null;
    private FindFriend_S2C _findFriend_S2C = null;
    private RequestUserLifeRecord_S2C _requestUserLifeRecord_S2C = null;
    private FriendOnlineRemind_S2C _friendOnlineRemind_S2C = null;
    private ResetUserLifeRecordPrivacy_S2C _resetUserLifeRecordPrivacy_S2C = null;
    private UserRefusePK_S2C _userRefusePK_S2C = null;
    private GetOtherUserInfo_S2C _getOtherUserInfo_S2C = null;
    private CollegeDelegationStartTask_S2C _collegeDelegationStartTask_S2C = null;
    /// <summary>
    /// This is the last payload field, and its property holds the highest tag, 116. Any tag already
    /// listed here stays bound to its type: giving an existing number to a different payload type
    /// would make a peer built against this class decode those bytes as the wrong message.
    /// </summary>
    private GetFriendOnlineNum_S2C _getFriendOnlineNum_S2C = null;
    /// <summary>
    /// The key for tag 1 with a varint is (1 &lt;&lt; 3) | 0, the single byte 0x08. TwosComplement
    /// writes the enum's numeric value as a plain varint after it: 5 becomes 0x08 0x05, 200 becomes
    /// 0x08 0xC8 0x01, and a negative value takes ten bytes because no ZigZag step is applied.
    /// IsRequired makes protobuf-net write the member even when it holds the zero default.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"protoId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public ProtoId protoId
    {
      get { return _protoId; }
      // The setter only stores the value. Changing protoId on a reused message leaves whatever
      // payloads were set before, so they are serialized alongside the new id.
      set { _protoId = value; }
    }
    /// <summary>
    /// DataFormat.Default writes a payload as a length-delimited nested message: a key of (tag
    /// &lt;&lt; 3) | 2, then the content length as a varint, then the content. For tag 2 the key is
    /// 0x12, so a 300-byte payload is prefixed 0x12 0xAC 0x02. The global:: prefix resolves
    /// ProtoBuf and System from the root namespace, even from inside namespace protocol.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"systemError_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SystemError_S2C))]
    public protocol.SystemError_S2C systemError_S2C
    {
      // This returns null unless the input carried tag 2 or local code assigned a value, so a
      // reader must test it before dereferencing it.
      get { return _systemError_S2C; }
      // A non-null but empty object differs from null here. It is written as 0x12 0x00, and the
      // receiver then gets a non-null payload with no fields set.
      set { _systemError_S2C = value; }
    }
    /// <summary>
    /// DefaultValue records null as this member's default. protobuf-net already omits a null
    /// reference-typed member, so the attribute changes no bytes. It does state that an absent tag
    /// 3 (key 0x1A) means null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RankList_S2C))]
    public protocol.RankList_S2C rankList_S2C
    {
      get { return _rankList_S2C; }
      // The setter neither validates nor copies. Assigning one object to two messages makes both
      // serialize the same instance, and later edits to it show up in both.
      set { _rankList_S2C = value; }
    }
    /// <summary>
    /// Members are identified on the wire by field number, not by property name. Renaming
    /// receiveRankReward_S2C keeps compatibility as long as tag 4 (key 0x22) stays. Changing the
    /// number makes sender and receiver disagree about what the bytes mean.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"receiveRankReward_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReceiveRankReward_S2C))]
    public protocol.ReceiveRankReward_S2C receiveRankReward_S2C
    {
      get { return _receiveRankReward_S2C; }
      set { _receiveRankReward_S2C = value; }
    }
    /// <summary>
    /// Tag 5 has key 0x2A. If the input holds tag 5 twice, protobuf-net merges the second
    /// occurrence into the object built from the first, as protobuf does for repeated nested
    /// messages, rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"receiveTaskReward_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReceiveTaskReward_S2C))]
    public protocol.ReceiveTaskReward_S2C receiveTaskReward_S2C
    {
      get { return _receiveTaskReward_S2C; }
      set { _receiveTaskReward_S2C = value; }
    }
    /// <summary>
    /// Several payloads may be non-null at once, and each one is written. A message with both
    /// taskInfo_S2C (tag 6, key 0x32) and taskList_S2C (tag 32) set carries both, and the receiver
    /// gets both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"taskInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.TaskInfo_S2C))]
    public protocol.TaskInfo_S2C taskInfo_S2C
    {
      // IsRequired is false, so a null here is not an error on either side. Nothing is written for
      // it, and a reader that finds tag 6 absent leaves the member null.
      get { return _taskInfo_S2C; }
      set { _taskInfo_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"signInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SignInfo_S2C))]
    public protocol.SignInfo_S2C signInfo_S2C
    {
      // The getter returns the stored reference, not a copy. Changes made through it alter this
      // message and what it will serialize next.
      get { return _signInfo_S2C; }
      set { _signInfo_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"signReq_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SignReq_S2C))]
    public protocol.SignReq_S2C signReq_S2C
    {
      get { return _signReq_S2C; }
      set { _signReq_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"settle_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.Settle_S2C))]
    public protocol.Settle_S2C settle_S2C
    {
      get { return _settle_S2C; }
      set { _settle_S2C = value; }
    }
    /// <summary>
    /// Tags 2 through 15 have one-byte keys, here 0x52 for tag 10. From tag 16 on, the key needs
    /// two bytes, so payloads under the lowest numbers carry the least overhead per message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"updatePhone_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UpdatePhone_S2C))]
    public protocol.UpdatePhone_S2C updatePhone_S2C
    {
      get { return _updatePhone_S2C; }
      set { _updatePhone_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"updateSign_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UpdateSign_S2C))]
    public protocol.UpdateSign_S2C updateSign_S2C
    {
      get { return _updateSign_S2C; }
      set { _updateSign_S2C = value; }
    }
    /// <summary>
    /// Tag 12 has key 0x62. A payload whose length prefix claims more bytes than remain in the
    /// input makes protobuf-net throw during deserialization, instead of returning this message
    /// with a half-read getUserInfo_S2C.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"getUserInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetUserInfo_S2C))]
    public protocol.GetUserInfo_S2C getUserInfo_S2C
    {
      get { return _getUserInfo_S2C; }
      set { _getUserInfo_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"getBrainValue_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetBrainValue_S2C))]
    public protocol.GetBrainValue_S2C getBrainValue_S2C
    {
      get { return _getBrainValue_S2C; }
      set { _getBrainValue_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"reachAchievement_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReachAchievement_S2C))]
    public protocol.ReachAchievement_S2C reachAchievement_S2C
    {
      get { return _reachAchievement_S2C; }
      set { _reachAchievement_S2C = value; }
    }
    /// <summary>
    /// Tag 15 is the last one-byte key: (15 &lt;&lt; 3) | 2 is 122, or 0x7A, still under 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"receiveAchievementReward_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReceiveAchievementReward_S2C))]
    public protocol.ReceiveAchievementReward_S2C receiveAchievementReward_S2C
    {
      get { return _receiveAchievementReward_S2C; }
      set { _receiveAchievementReward_S2C = value; }
    }
    /// <summary>
    /// Tag 16 is the first payload whose key needs two bytes: (16 &lt;&lt; 3) | 2 is 130, and as a
    /// varint that is 0x82 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"launchTransaction_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.LaunchTransaction_S2C))]
    public protocol.LaunchTransaction_S2C launchTransaction_S2C
    {
      get { return _launchTransaction_S2C; }
      set { _launchTransaction_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"getTrainingProgram_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetTrainingProgram_S2C))]
    public protocol.GetTrainingProgram_S2C getTrainingProgram_S2C
    {
      get { return _getTrainingProgram_S2C; }
      set { _getTrainingProgram_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"getTrainingReminder_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetTrainingReminder_S2C))]
    public protocol.GetTrainingReminder_S2C getTrainingReminder_S2C
    {
      get { return _getTrainingReminder_S2C; }
      set { _getTrainingReminder_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"getGoldNum_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetGoldNum_S2C))]
    public protocol.GetGoldNum_S2C getGoldNum_S2C
    {
      get { return _getGoldNum_S2C; }
      set { _getGoldNum_S2C = value; }
    }
    /// <summary>
    /// The length prefix grows with payload size. Content under 128 bytes needs one length byte,
    /// and 128 to 16383 bytes need two. A 1,000-byte getGameInfoList_S2C is preceded by the key
    /// 0xA2 0x01 for tag 20 and the length 0xE8 0x07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"getGameInfoList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetGameInfoList_S2C))]
    public protocol.GetGameInfoList_S2C getGameInfoList_S2C
    {
      get { return _getGameInfoList_S2C; }
      set { _getGameInfoList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"notice_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.Notice_S2C))]
    public protocol.Notice_S2C notice_S2C
    {
      get { return _notice_S2C; }
      set { _notice_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"unlockGame_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UnlockGame_S2C))]
    public protocol.UnlockGame_S2C unlockGame_S2C
    {
      get { return _unlockGame_S2C; }
      set { _unlockGame_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"lottery_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.Lottery_S2C))]
    public protocol.Lottery_S2C lottery_S2C
    {
      get { return _lottery_S2C; }
      set { _lottery_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"getLotteryCount_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetLotteryCount_S2C))]
    public protocol.GetLotteryCount_S2C getLotteryCount_S2C
    {
      get { return _getLotteryCount_S2C; }
      set { _getLotteryCount_S2C = value; }
    }
    /// <summary>
    /// Tag 25 has key 0xC8 0x01. If the input carries tag 25 with zero-length content, the reader
    /// still gets a non-null kickOffline_S2C with default fields, not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"kickOffline_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.KickOffline_S2C))]
    public protocol.KickOffline_S2C kickOffline_S2C
    {
      get { return _kickOffline_S2C; }
      set { _kickOffline_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"refreshTargetTask_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RefreshTargetTask_S2C))]
    public protocol.RefreshTargetTask_S2C refreshTargetTask_S2C
    {
      get { return _refreshTargetTask_S2C; }
      set { _refreshTargetTask_S2C = value; }
    }
    /// <summary>
    /// Tag 27 (key 0xDA 0x01) is followed by tag 30 on the next member, so 28 and 29 have no
    /// member. If a peer sends either, protobuf-net keeps that field in the extension object rather
    /// than dropping it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"getGameProcess_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetGameProcess_S2C))]
    public protocol.GetGameProcess_S2C getGameProcess_S2C
    {
      get { return _getGameProcess_S2C; }
      set { _getGameProcess_S2C = value; }
    }
    /// <summary>
    /// Numbering resumes at 30 (key 0xF2 0x01). Declaration order here does not decide wire
    /// position; the tag number does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"vipDailyReward_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.VipDailyReward_S2C))]
    public protocol.VipDailyReward_S2C vipDailyReward_S2C
    {
      get { return _vipDailyReward_S2C; }
      set { _vipDailyReward_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"achievementInfoList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.AchievementInfoList_S2C))]
    public protocol.AchievementInfoList_S2C achievementInfoList_S2C
    {
      get { return _achievementInfoList_S2C; }
      set { _achievementInfoList_S2C = value; }
    }
    /// <summary>
    /// (32 &lt;&lt; 3) | 2 is 258, whose varint is 0x82 0x02. The second key byte holds the bits
    /// above the low seven, so it steps up once every 16 tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"taskList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.TaskList_S2C))]
    public protocol.TaskList_S2C taskList_S2C
    {
      get { return _taskList_S2C; }
      set { _taskList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"lotteryList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.LotteryList_S2C))]
    public protocol.LotteryList_S2C lotteryList_S2C
    {
      get { return _lotteryList_S2C; }
      set { _lotteryList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"getDiamondNum_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetDiamondNum_S2C))]
    public protocol.GetDiamondNum_S2C getDiamondNum_S2C
    {
      get { return _getDiamondNum_S2C; }
      set { _getDiamondNum_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"purchaseGold_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.PurchaseGold_S2C))]
    public protocol.PurchaseGold_S2C purchaseGold_S2C
    {
      get { return _purchaseGold_S2C; }
      set { _purchaseGold_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"feedback_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.Feedback_S2C))]
    public protocol.Feedback_S2C feedback_S2C
    {
      get { return _feedback_S2C; }
      set { _feedback_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"openRoom_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.OpenRoom_S2C))]
    public protocol.OpenRoom_S2C openRoom_S2C
    {
      get { return _openRoom_S2C; }
      set { _openRoom_S2C = value; }
    }
    /// <summary>
    /// The getter exposes the shared instance. A handler that stores joinRoom_S2C past the life of
    /// this message keeps that nested object alive and sees any later changes made to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"joinRoom_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.JoinRoom_S2C))]
    public protocol.JoinRoom_S2C joinRoom_S2C
    {
      get { return _joinRoom_S2C; }
      set { _joinRoom_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"phoneCode_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.PhoneCode_S2C))]
    public protocol.PhoneCode_S2C phoneCode_S2C
    {
      get { return _phoneCode_S2C; }
      set { _phoneCode_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"removeHome_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RemoveHome_S2C))]
    public protocol.RemoveHome_S2C removeHome_S2C
    {
      get { return _removeHome_S2C; }
      set { _removeHome_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"synMember_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SynMember_S2C))]
    public protocol.SynMember_S2C synMember_S2C
    {
      get { return _synMember_S2C; }
      set { _synMember_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"gameMatchWaitTime_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GameMatchWaitTime_S2C))]
    public protocol.GameMatchWaitTime_S2C gameMatchWaitTime_S2C
    {
      get { return _gameMatchWaitTime_S2C; }
      set { _gameMatchWaitTime_S2C = value; }
    }
    /// <summary>
    /// Output follows tag order, not the order in which properties were assigned. Setting
    /// gameMatchResult_S2C (tag 43) before gameMatchWaitTime_S2C (tag 42) still writes tag 42
    /// first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"gameMatchResult_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GameMatchResult_S2C))]
    public protocol.GameMatchResult_S2C gameMatchResult_S2C
    {
      get { return _gameMatchResult_S2C; }
      set { _gameMatchResult_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"challengeTopicList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ChallengeTopicList_S2C))]
    public protocol.ChallengeTopicList_S2C challengeTopicList_S2C
    {
      get { return _challengeTopicList_S2C; }
      set { _challengeTopicList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"collegeTaskConsumption_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.CollegeTaskConsumption_S2C))]
    public protocol.CollegeTaskConsumption_S2C collegeTaskConsumption_S2C
    {
      get { return _collegeTaskConsumption_S2C; }
      set { _collegeTaskConsumption_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"collegeDelegationSettle_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.CollegeDelegationSettle_S2C))]
    public protocol.CollegeDelegationSettle_S2C collegeDelegationSettle_S2C
    {
      get { return _collegeDelegationSettle_S2C; }
      set { _collegeDelegationSettle_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"qualifyingInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.QualifyingInfo_S2C))]
    public protocol.QualifyingInfo_S2C qualifyingInfo_S2C
    {
      get { return _qualifyingInfo_S2C; }
      set { _qualifyingInfo_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"cancelGameMatch_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.CancelGameMatch_S2C))]
    public protocol.CancelGameMatch_S2C cancelGameMatch_S2C
    {
      get { return _cancelGameMatch_S2C; }
      set { _cancelGameMatch_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"syncReadyState_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SyncReadyState_S2C))]
    public protocol.SyncReadyState_S2C syncReadyState_S2C
    {
      get { return _syncReadyState_S2C; }
      set { _syncReadyState_S2C = value; }
    }
    /// <summary>
    /// Tag 50 has key 0x92 0x03, since (50 &lt;&lt; 3) | 2 is 402, which is 3 × 128 + 18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"startGame_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.StartGame_S2C))]
    public protocol.StartGame_S2C startGame_S2C
    {
      get { return _startGame_S2C; }
      set { _startGame_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"getBadgeNum_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetBadgeNum_S2C))]
    public protocol.GetBadgeNum_S2C getBadgeNum_S2C
    {
      get { return _getBadgeNum_S2C; }
      set { _getBadgeNum_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"getBattleLevelInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetBattleLevelInfo_S2C))]
    public protocol.GetBattleLevelInfo_S2C getBattleLevelInfo_S2C
    {
      get { return _getBattleLevelInfo_S2C; }
      set { _getBattleLevelInfo_S2C = value; }
    }
    /// <summary>
    /// Tag 53 is followed by tag 56, so 54 and 55 have no member. Input under those numbers goes to
    /// the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"startLoadGame_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.StartLoadGame_S2C))]
    public protocol.StartLoadGame_S2C startLoadGame_S2C
    {
      get { return _startLoadGame_S2C; }
      set { _startLoadGame_S2C = value; }
    }
    /// <summary>
    /// Tag 56 has key 0xC2 0x03. Whether it is written depends only on whether readyTime_S2C is
    /// null; protoId plays no part in that choice.
    /// </summary>
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"readyTime_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReadyTime_S2C))]
    public protocol.ReadyTime_S2C readyTime_S2C
    {
      get { return _readyTime_S2C; }
      set { _readyTime_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"appellation_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.Appellation_S2C))]
    public protocol.Appellation_S2C appellation_S2C
    {
      get { return _appellation_S2C; }
      set { _appellation_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"reachAppellation_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReachAppellation_S2C))]
    public protocol.ReachAppellation_S2C reachAppellation_S2C
    {
      get { return _reachAppellation_S2C; }
      set { _reachAppellation_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"addAppellationProgress_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.AddAppellationProgress_S2C))]
    public protocol.AddAppellationProgress_S2C addAppellationProgress_S2C
    {
      get { return _addAppellationProgress_S2C; }
      set { _addAppellationProgress_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"collegeBattleSettle_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.CollegeBattleSettle_S2C))]
    public protocol.CollegeBattleSettle_S2C collegeBattleSettle_S2C
    {
      get { return _collegeBattleSettle_S2C; }
      set { _collegeBattleSettle_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"collegeChallengeSettle_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.CollegeChallengeSettle_S2C))]
    public protocol.CollegeChallengeSettle_S2C collegeChallengeSettle_S2C
    {
      get { return _collegeChallengeSettle_S2C; }
      set { _collegeChallengeSettle_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"competitionCenterRankingSettle_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.CompetitionCenterRankingSettle_S2C))]
    public protocol.CompetitionCenterRankingSettle_S2C competitionCenterRankingSettle_S2C
    {
      get { return _competitionCenterRankingSettle_S2C; }
      set { _competitionCenterRankingSettle_S2C = value; }
    }
    /// <summary>
    /// Tag 63 (key 0xFA 0x03) is followed by 65, and 65 by 67, so 64 and 66 are unclaimed in this
    /// contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"gameUseHelp_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GameUseHelp_S2C))]
    public protocol.GameUseHelp_S2C gameUseHelp_S2C
    {
      get { return _gameUseHelp_S2C; }
      set { _gameUseHelp_S2C = value; }
    }
    /// <summary>
    /// (65 &lt;&lt; 3) | 2 is 522, which is 4 × 128 + 10, so the key bytes are 0x8A 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"groupMatchesList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GroupMatchesList_S2C))]
    public protocol.GroupMatchesList_S2C groupMatchesList_S2C
    {
      get { return _groupMatchesList_S2C; }
      set { _groupMatchesList_S2C = value; }
    }
    /// <summary>
    /// Tag 67 (key 0x9A 0x04) comes straight after 65. Bytes under tag 66 would be read as unknown
    /// data and kept, not mapped to any member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"groupMatchesRefreshUsersCount_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GroupMatchesRefreshUsersCount_S2C))]
    public protocol.GroupMatchesRefreshUsersCount_S2C groupMatchesRefreshUsersCount_S2C
    {
      get { return _groupMatchesRefreshUsersCount_S2C; }
      set { _groupMatchesRefreshUsersCount_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"groupMatchesSettle_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GroupMatchesSettle_S2C))]
    public protocol.GroupMatchesSettle_S2C groupMatchesSettle_S2C
    {
      get { return _groupMatchesSettle_S2C; }
      set { _groupMatchesSettle_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"signUpMatchSuccess_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SignUpMatchSuccess_S2C))]
    public protocol.SignUpMatchSuccess_S2C signUpMatchSuccess_S2C
    {
      get { return _signUpMatchSuccess_S2C; }
      set { _signUpMatchSuccess_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"sevenDaySignRewardList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SevenDaySignRewardList_S2C))]
    public protocol.SevenDaySignRewardList_S2C sevenDaySignRewardList_S2C
    {
      get { return _sevenDaySignRewardList_S2C; }
      set { _sevenDaySignRewardList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"receiveSevenDayReward_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReceiveSevenDayReward_S2C))]
    public protocol.ReceiveSevenDayReward_S2C receiveSevenDayReward_S2C
    {
      get { return _receiveSevenDayReward_S2C; }
      set { _receiveSevenDayReward_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"requestGroupMatchesStatus_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RequestGroupMatchesStatus_S2C))]
    public protocol.RequestGroupMatchesStatus_S2C requestGroupMatchesStatus_S2C
    {
      get { return _requestGroupMatchesStatus_S2C; }
      set { _requestGroupMatchesStatus_S2C = value; }
    }
    /// <summary>
    /// The setter replaces any earlier value outright. Assigning null removes tag 73 from the next
    /// serialization.
    /// </summary>
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"shutDownMatchesSuccess_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ShutDownMatchesSuccess_S2C))]
    public protocol.ShutDownMatchesSuccess_S2C shutDownMatchesSuccess_S2C
    {
      get { return _shutDownMatchesSuccess_S2C; }
      set { _shutDownMatchesSuccess_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"signUpError_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SignUpError_S2C))]
    public protocol.SignUpError_S2C signUpError_S2C
    {
      get { return _signUpError_S2C; }
      set { _signUpError_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"gameInsideBuyShopItem_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GameInsideBuyShopItem_S2C))]
    public protocol.GameInsideBuyShopItem_S2C gameInsideBuyShopItem_S2C
    {
      get { return _gameInsideBuyShopItem_S2C; }
      set { _gameInsideBuyShopItem_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"shopItemList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ShopItemList_S2C))]
    public protocol.ShopItemList_S2C shopItemList_S2C
    {
      get { return _shopItemList_S2C; }
      set { _shopItemList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"shutDownTime_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ShutDownTime_S2C))]
    public protocol.ShutDownTime_S2C shutDownTime_S2C
    {
      get { return _shutDownTime_S2C; }
      set { _shutDownTime_S2C = value; }
    }
    /// <summary>
    /// Tag 78 has key 0xF2 0x04. Each optional payload is independent of the others, so filling
    /// this one leaves every other member, and protoId, untouched.
    /// </summary>
    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"receiveFreePower_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReceiveFreePower_S2C))]
    public protocol.ReceiveFreePower_S2C receiveFreePower_S2C
    {
      get { return _receiveFreePower_S2C; }
      set { _receiveFreePower_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"getExchangePowerTimes_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetExchangePowerTimes_S2C))]
    public protocol.GetExchangePowerTimes_S2C getExchangePowerTimes_S2C
    {
      get { return _getExchangePowerTimes_S2C; }
      set { _getExchangePowerTimes_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"exchangePower_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ExchangePower_S2C))]
    public protocol.ExchangePower_S2C exchangePower_S2C
    {
      get { return _exchangePower_S2C; }
      set { _exchangePower_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"getUserPower_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetUserPower_S2C))]
    public protocol.GetUserPower_S2C getUserPower_S2C
    {
      get { return _getUserPower_S2C; }
      set { _getUserPower_S2C = value; }
    }
    /// <summary>
    /// Tag 82 has key 0x92 0x05. On reading, this member is created only if tag 82 appears in the
    /// input.
    /// </summary>
    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"vipStatusList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.VipStatusList_S2C))]
    public protocol.VipStatusList_S2C vipStatusList_S2C
    {
      get { return _vipStatusList_S2C; }
      set { _vipStatusList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"userVipInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UserVipInfo_S2C))]
    public protocol.UserVipInfo_S2C userVipInfo_S2C
    {
      get { return _userVipInfo_S2C; }
      set { _userVipInfo_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"getVipGiftsSuccess_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetVipGiftsSuccess_S2C))]
    public protocol.GetVipGiftsSuccess_S2C getVipGiftsSuccess_S2C
    {
      get { return _getVipGiftsSuccess_S2C; }
      set { _getVipGiftsSuccess_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"alertNewVip_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.AlertNewVip_S2C))]
    public protocol.AlertNewVip_S2C alertNewVip_S2C
    {
      get { return _alertNewVip_S2C; }
      set { _alertNewVip_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"shareSuccess_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ShareSuccess_S2C))]
    public protocol.ShareSuccess_S2C shareSuccess_S2C
    {
      get { return _shareSuccess_S2C; }
      set { _shareSuccess_S2C = value; }
    }
    /// <summary>
    /// Tag 87 (key 0xBA 0x05) is followed by tag 89, so 88 has no member in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"roundOver_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RoundOver_S2C))]
    public protocol.RoundOver_S2C roundOver_S2C
    {
      get { return _roundOver_S2C; }
      set { _roundOver_S2C = value; }
    }
    /// <summary>
    /// (89 &lt;&lt; 3) | 2 is 714, which is 5 × 128 + 74, giving key 0xCA 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"rankListWithId_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RankListWithId_S2C))]
    public protocol.RankListWithId_S2C rankListWithId_S2C
    {
      get { return _rankListWithId_S2C; }
      set { _rankListWithId_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"reportOperationAction_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReportOperationAction_S2C))]
    public protocol.ReportOperationAction_S2C reportOperationAction_S2C
    {
      get { return _reportOperationAction_S2C; }
      set { _reportOperationAction_S2C = value; }
    }
    /// <summary>
    /// The Name here is capitalized like the property, while the other members use a
    /// lowercase-first Name. In the binary encoding only tag 91 (key 0xDA 0x05) is written, so this
    /// casing affects generated schema text and the code that names the member, not the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"GetGameProcessConfig_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetGameProcessConfig_S2C))]
    public protocol.GetGameProcessConfig_S2C GetGameProcessConfig_S2C
    {
      get { return _GetGameProcessConfig_S2C; }
      set { _GetGameProcessConfig_S2C = value; }
    }
    /// <summary>
    /// Tag 92 has key 0xE2 0x05. The name reportG18OperationAction_S2C is used as it stands by the
    /// property, the field and the wire Name alike.
    /// </summary>
    [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"reportG18OperationAction_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ReportG18OperationAction_S2C))]
    public protocol.ReportG18OperationAction_S2C reportG18OperationAction_S2C
    {
      get { return _reportG18OperationAction_S2C; }
      set { _reportG18OperationAction_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"resetGameLevel_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ResetGameLevel_S2C))]
    public protocol.ResetGameLevel_S2C resetGameLevel_S2C
    {
      get { return _resetGameLevel_S2C; }
      set { _resetGameLevel_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"updateNickAndSex_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UpdateNickAndSex_S2C))]
    public protocol.UpdateNickAndSex_S2C updateNickAndSex_S2C
    {
      get { return _updateNickAndSex_S2C; }
      set { _updateNickAndSex_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"updateHeadUrl_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UpdateHeadUrl_S2C))]
    public protocol.UpdateHeadUrl_S2C updateHeadUrl_S2C
    {
      get { return _updateHeadUrl_S2C; }
      set { _updateHeadUrl_S2C = value; }
    }
    /// <summary>
    /// Tag 96 has key 0x82 0x06. As with every payload, the getter can return null, so a handler
    /// must check before reading powerIsOverflow_S2C's contents.
    /// </summary>
    [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"powerIsOverflow_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.PowerIsOverflow_S2C))]
    public protocol.PowerIsOverflow_S2C powerIsOverflow_S2C
    {
      get { return _powerIsOverflow_S2C; }
      set { _powerIsOverflow_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"requestSignStatus_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RequestSignStatus_S2C))]
    public protocol.RequestSignStatus_S2C requestSignStatus_S2C
    {
      get { return _requestSignStatus_S2C; }
      set { _requestSignStatus_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"noviceGuideIsPlay_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.NoviceGuideIsPlay_S2C))]
    public protocol.NoviceGuideIsPlay_S2C noviceGuideIsPlay_S2C
    {
      get { return _noviceGuideIsPlay_S2C; }
      set { _noviceGuideIsPlay_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"rewardList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RewardList_S2C))]
    public protocol.RewardList_S2C rewardList_S2C
    {
      get { return _rewardList_S2C; }
      set { _rewardList_S2C = value; }
    }
    /// <summary>
    /// Tag 100 has key 0xA2 0x06, since (100 &lt;&lt; 3) | 2 is 802, which is 6 × 128 + 34.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"addFriend_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.AddFriend_S2C))]
    public protocol.AddFriend_S2C addFriend_S2C
    {
      get { return _addFriend_S2C; }
      set { _addFriend_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"getFriendlyList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetFriendlyList_S2C))]
    public protocol.GetFriendlyList_S2C getFriendlyList_S2C
    {
      get { return _getFriendlyList_S2C; }
      set { _getFriendlyList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"sendUserMessage_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.SendUserMessage_S2C))]
    public protocol.SendUserMessage_S2C sendUserMessage_S2C
    {
      get { return _sendUserMessage_S2C; }
      set { _sendUserMessage_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"requestGameDate_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RequestGameDate_S2C))]
    public protocol.RequestGameDate_S2C requestGameDate_S2C
    {
      get { return _requestGameDate_S2C; }
      set { _requestGameDate_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"requestUnlockGameGradeInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RequestUnlockGameGradeInfo_S2C))]
    public protocol.RequestUnlockGameGradeInfo_S2C requestUnlockGameGradeInfo_S2C
    {
      get { return _requestUnlockGameGradeInfo_S2C; }
      set { _requestUnlockGameGradeInfo_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"requestUnlockGameGrade_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RequestUnlockGameGrade_S2C))]
    public protocol.RequestUnlockGameGrade_S2C requestUnlockGameGrade_S2C
    {
      get { return _requestUnlockGameGrade_S2C; }
      set { _requestUnlockGameGrade_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"userMessageList_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UserMessageList_S2C))]
    public protocol.UserMessageList_S2C userMessageList_S2C
    {
      get { return _userMessageList_S2C; }
      set { _userMessageList_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"delUserMessage_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.DelUserMessage_S2C))]
    public protocol.DelUserMessage_S2C delUserMessage_S2C
    {
      get { return _delUserMessage_S2C; }
      set { _delUserMessage_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"delFriend_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.DelFriend_S2C))]
    public protocol.DelFriend_S2C delFriend_S2C
    {
      get { return _delFriend_S2C; }
      set { _delFriend_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"findFriend_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.FindFriend_S2C))]
    public protocol.FindFriend_S2C findFriend_S2C
    {
      get { return _findFriend_S2C; }
      set { _findFriend_S2C = value; }
    }
    /// <summary>
    /// Tag 110 has key 0xF2 0x06. A message carrying only this payload and protoId costs two key
    /// bytes, a length varint and the content, plus the protoId bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"requestUserLifeRecord_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.RequestUserLifeRecord_S2C))]
    public protocol.RequestUserLifeRecord_S2C requestUserLifeRecord_S2C
    {
      get { return _requestUserLifeRecord_S2C; }
      set { _requestUserLifeRecord_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"friendOnlineRemind_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.FriendOnlineRemind_S2C))]
    public protocol.FriendOnlineRemind_S2C friendOnlineRemind_S2C
    {
      get { return _friendOnlineRemind_S2C; }
      set { _friendOnlineRemind_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"resetUserLifeRecordPrivacy_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.ResetUserLifeRecordPrivacy_S2C))]
    public protocol.ResetUserLifeRecordPrivacy_S2C resetUserLifeRecordPrivacy_S2C
    {
      get { return _resetUserLifeRecordPrivacy_S2C; }
      set { _resetUserLifeRecordPrivacy_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"userRefusePK_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.UserRefusePK_S2C))]
    public protocol.UserRefusePK_S2C userRefusePK_S2C
    {
      get { return _userRefusePK_S2C; }
      set { _userRefusePK_S2C = value; }
    }
    /// <summary>
    /// Tag 114 has key 0x92 0x07. Like the others, this member accepts any instance, including one
    /// still referenced by an earlier message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"getOtherUserInfo_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetOtherUserInfo_S2C))]
    public protocol.GetOtherUserInfo_S2C getOtherUserInfo_S2C
    {
      get { return _getOtherUserInfo_S2C; }
      set { _getOtherUserInfo_S2C = value; }
    }
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"collegeDelegationStartTask_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.CollegeDelegationStartTask_S2C))]
    public protocol.CollegeDelegationStartTask_S2C collegeDelegationStartTask_S2C
    {
      get { return _collegeDelegationStartTask_S2C; }
      set { _collegeDelegationStartTask_S2C = value; }
    }
    /// <summary>
    /// Tag 116 is the highest declared tag, and its key is 0xA2 0x07. Any field above 116 in the
    /// input lands in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"getFriendOnlineNum_S2C", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(protocol.GetFriendOnlineNum_S2C))]
    public protocol.GetFriendOnlineNum_S2C getFriendOnlineNum_S2C
    {
      get { return _getFriendOnlineNum_S2C; }
      // The setter stores without side effects. As the last payload, it is also the last one
      // written whenever several are set.
      set { _getFriendOnlineNum_S2C = value; }
    }
    /// <summary>
    /// This holds fields read from input that match no ProtoMember here, such as tags 28, 29, 54,
    /// 55, 64, 66, 88 or anything above 116. It stays null until protobuf-net first needs to store
    /// one.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit IExtensible member is reachable only through an IExtensible reference. It
    /// passes the field by ref so Extensible.GetExtensionObject can create and assign it when
    /// createIfMissing is true, and hand back the current value, possibly null, when it is false.
    /// Data it holds is written out again when this instance is reserialized, so unknown fields
    /// survive a read-modify-write.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
