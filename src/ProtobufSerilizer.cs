/*
 * Converts IExtensible protobuf messages to and from byte arrays with protobuf-net's Serializer.
 * Errors are logged and swallowed: Serialize returns null and DeSerialize returns default(T), so
 * callers must check the result.
 */
using System;
using System.IO;
using ProtoBuf;

public class ProtobufSerilizer
{
    /// <summary>
    /// 序列化
    /// </summary>
	public static byte[] Serialize(IExtensible model)
    {
        try
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, model);
                byte[] array = new byte[stream.Length];
                // Serialize leaves the stream at its end, so it is rewound before its bytes are
                // copied into the array.
                stream.Position = 0;
                stream.Read(array, 0, array.Length);
                return array;
            }
        }
        catch (Exception ex)
        {
            UIUtils.Log("序列化失败: " + ex.ToString());
            return null;
        }
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public static T DeSerialize<T>(byte[] msg) where T : IExtensible
    {
        try
        {
            using (var stream = new MemoryStream())
            {
                stream.Write(msg, 0, msg.Length);
                // The stream is rewound after the write so Deserialize reads from the first byte;
                // a null msg throws here and yields default(T).
                stream.Position = 0;
                T t = Serializer.Deserialize<T>(stream);
                return t;
            }
        }
        catch (Exception e)
        {
            UIUtils.Log("反序列化失败: " + e.ToString());
            return default(T);
        }
    }
}
