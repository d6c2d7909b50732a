/*
 * Reads and writes unsigned 32-bit integers through ProtoReader.ReadUInt32 and
 * ProtoWriter.WriteUInt32. The constructor ignores its model.
 */
using System;

namespace ProtoBuf.Serializers
{
    using ProtoBuf.Meta;
    internal sealed class UInt32Serializer : IProtoSerializer
    {
        private static readonly Type expectedType = typeof(UInt32);
        public UInt32Serializer(TypeModel model)
        {
        }
        public Type ExpectedType { get { return expectedType; } }
        /// <summary>
        /// No prior value is needed: Read ignores its value argument and returns a fresh boxed
        /// result.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt32();
        }

        public void Write(object value, ProtoWriter dest)
        {
            // The cast only unboxes a boxed uint; any other boxed numeric type throws
            // InvalidCastException.
            ProtoWriter.WriteUInt32((UInt32)value, dest);
        }
    }
}
