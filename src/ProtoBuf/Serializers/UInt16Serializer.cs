/*
 * Reads and writes unsigned 16-bit integers by forwarding to ProtoReader.ReadUInt16 and
 * ProtoWriter.WriteUInt16. The model argument is ignored.
 */
using System;

namespace ProtoBuf.Serializers
{
    using ProtoBuf.Meta;
    internal class UInt16Serializer : IProtoSerializer
    {
        private static readonly Type expectedType = typeof(UInt16);
        public UInt16Serializer(TypeModel model)
        {
        }
        public virtual Type ExpectedType { get { return expectedType; } }
        /// <summary>
        /// Read ignores the incoming value and returns a new boxed number, which is what these two
        /// flags declare.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }
        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }
        public virtual void Write(object value, ProtoWriter dest)
        {
            // The unboxing cast needs a boxed ushort exactly; a boxed int throws
            // InvalidCastException.
            ProtoWriter.WriteUInt16((UInt16)value, dest);
        }
    }
}
