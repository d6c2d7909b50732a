/*
 * Protobuf-net message carrying the chosen training item ids as field 1, a repeated int32.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace protocol
{
    /// <summary>
    /// Saves the training programme.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChangeTrainingProgram_C2S")]
    public class ChangeTrainingProgram_C2S : IExtensible
    {
        /// <summary>
        /// The list is made with the object and has no setter; callers and deserialisation fill it
        /// in place, so it is never null.
        /// </summary>
        private readonly List<int> _trainingItemIds = new List<int>();
        [ProtoMember(1, Name=@"trainingItemIds", DataFormat = DataFormat.TwosComplement)]
        public List<int> trainingItemIds
        {
            get { return _trainingItemIds; }
        }
        /// <summary>
        /// Protobuf-net keeps fields not declared in this contract here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
