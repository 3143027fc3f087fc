using System.IO;
using ProtoBuf;

/// <summary>
/// Turns protocol objects (the [ProtoContract] types) into bytes and back with protobuf-net.
/// </summary>
public class SerializeTool
{
    public static byte[] Serialize(object pfb)
    {
        using (MemoryStream pStream = new MemoryStream())
        {
            Serializer.NonGeneric.Serialize(pStream, pfb);
            return pStream.ToArray();
        }
    }

    public static T Deserialize<T>(byte[] data)
    {
        using (MemoryStream pStream = new MemoryStream(data))
        {
            return Serializer.Deserialize<T>(pStream);
        }
    }
}
