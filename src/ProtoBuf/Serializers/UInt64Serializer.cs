/*
 * Reads and writes unsigned 64-bit integers through ProtoReader.ReadUInt64 and
 * ProtoWriter.WriteUInt64. The constructor ignores its model.
 */
using System;

namespace ProtoBuf.Serializers
{
    using ProtoBuf.Meta;
    internal sealed class UInt64Serializer : IProtoSerializer
    {
        private static readonly Type expectedType = typeof(UInt64);
        public UInt64Serializer(TypeModel model)
        {
        }
        public Type ExpectedType { get { return expectedType; } }
        /// <summary>
        /// Read never uses the old value; it returns a fresh boxed ulong each time.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }

        public void Write(object value, ProtoWriter dest)
        {
            // The unboxing cast needs a boxed ulong exactly; a boxed long or int throws
            // InvalidCastException.
            ProtoWriter.WriteUInt64((UInt64)value, dest);
        }
    }
}
