/*
 * Declares two protobuf-net enums: one for ranking kinds and one for reward kinds. Each member's
 * ProtoEnum attribute gives the protobuf name and the integer written on the wire, so renumbering
 * a member changes what peers decode. RankType pairs each friends-scoped ranking with a
 * world-scoped one numbered exactly 100 higher.
 */
using ProtoBuf;
namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name = @"RankType")]
    public enum RankType
    {

        /// <summary>
        /// Friends-scoped rankings take values 0 to 8. Because 0 is Brain_Friends, an unset
        /// RankType field reads as Brain_Friends.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Brain_Friends", Value = 0)]
        Brain_Friends = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"Game_Friends", Value = 1)]
        Game_Friends = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"Qualifying_Friends", Value = 2)]
        Qualifying_Friends = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"SignUp_Friends", Value = 3)]
        SignUp_Friends = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"SignUpAll_Friends", Value = 4)]
        SignUpAll_Friends = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"Training_Friends", Value = 5)]
        Training_Friends = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"TrainingAll_Friends", Value = 6)]
        TrainingAll_Friends = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"College_Friends", Value = 7)]
        College_Friends = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"Appellation_Friends", Value = 8)]
        Appellation_Friends = 8,

        /// <summary>
        /// World-scoped rankings take values 100 to 108, so a ranking's world twin is its friends
        /// value plus 100. For example, Game_Friends 1 pairs with Game_World 101.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Brain_World", Value = 100)]
        Brain_World = 100,

        [global::ProtoBuf.ProtoEnum(Name = @"Game_World", Value = 101)]
        Game_World = 101,

        [global::ProtoBuf.ProtoEnum(Name = @"Qualifying_World", Value = 102)]
        Qualifying_World = 102,

        [global::ProtoBuf.ProtoEnum(Name = @"SignUp_World", Value = 103)]
        SignUp_World = 103,

        [global::ProtoBuf.ProtoEnum(Name = @"SignUpAll_World", Value = 104)]
        SignUpAll_World = 104,

        [global::ProtoBuf.ProtoEnum(Name = @"Training_World", Value = 105)]
        Training_World = 105,

        [global::ProtoBuf.ProtoEnum(Name = @"TrainingAll_World", Value = 106)]
        TrainingAll_World = 106,

        [global::ProtoBuf.ProtoEnum(Name = @"College_World", Value = 107)]
        College_World = 107,

        [global::ProtoBuf.ProtoEnum(Name = @"Appellation_World", Value = 108)]
        Appellation_World = 108
    }

    [global::ProtoBuf.ProtoContract(Name = @"RewardType")]
    public enum RewardType
    {

        /// <summary>
        /// SEASON is the only member and is numbered 1, so 0 names no RewardType.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SEASON", Value = 1)]
        SEASON = 1
    }
}
