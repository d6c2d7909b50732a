/*
 * Wraps a string serializer, the tail, so that a Uri is written as its AbsoluteUri text and read
 * back as a new Uri.
 */
using System;

namespace ProtoBuf.Serializers
{
    using ProtoBuf.Meta;
    internal sealed class UriDecorator : ProtoDecoratorBase
    {
        private static readonly Type expectedType = typeof(Uri);
        public UriDecorator(TypeModel model, IProtoSerializer tail) : base(tail) { }

        public override Type ExpectedType { get { return expectedType; } }
        public override bool RequiresOldValue { get { return false; } }
        public override bool ReturnsValue { get { return true; } }
        public override void Write(object value, ProtoWriter dest)
        {
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }
        public override object Read(object value, ProtoReader source)
        {
            // Null is passed as the old value because the tail is only asked to produce a fresh
            // string.
            string s = (string)Tail.Read(null, source);
            return s.Length == 0 ? null : new Uri(s);
        }
    }
}
