/*
 * Builds length-prefixed binary messages for the remote link. A caller starts with BeginMessage,
 * which empties the reused body stream, then adds fields with the Write overloads. EndMessage then
 * sends one id byte, a 4-byte little-endian body length and the body to the target stream.
 */
using System.IO;
using System.Text;

public class PacketWriter
{
    /// <summary>
    /// Handed to Utils.CopyToStream together with the body length when the message is sent.
    /// </summary>
    byte[] buffer = new byte[128 * 1024]; // hard limit of 128 kilobytes

    BinaryWriter writer;
    MemoryStream packet;
    RemoteMessage message;

    public PacketWriter()
    {
        this.packet = new MemoryStream();
        this.writer = new BinaryWriter(packet);
        this.message = RemoteMessage.Invalid;
    }

    public void BeginMessage(RemoteMessage message)
    {
        this.message = message;
        this.packet.Position = 0;
        this.packet.SetLength(0);
    }

    public void EndMessage(Stream stream)
    {
        stream.WriteByte((byte)this.message);

        uint length = (uint)this.packet.Length;
        // Low byte first, e.g. a 300-byte body is sent as 2C 01 00 00.
        stream.WriteByte((byte)(length >>  0 & 0xff));
        stream.WriteByte((byte)(length >>  8 & 0xff));
        stream.WriteByte((byte)(length >> 16 & 0xff));
        stream.WriteByte((byte)(length >> 24 & 0xff));

        this.packet.Position = 0;
        Utils.CopyToStream(this.packet, stream, buffer, (int)this.packet.Length);
        this.message = RemoteMessage.Invalid;
    }

    public void Write(bool value)
    {
        writer.Write(value);
    }

    public void Write(int value)
    {
        writer.Write(value);
    }
    public void Write(uint value)
    {
        writer.Write(value);
    }
    public void Write(long value)
    {
        writer.Write(value);
    }
    public void Write(ulong value)
    {
        writer.Write(value);
    }

    public void Write(float value)
    {
        writer.Write(value);
    }
    public void Write(double value)
    {
        writer.Write(value);
    }

    /// <summary>
    /// Writes the raw bytes with no length, so the reader must already know the size.
    /// </summary>
    public void Write(byte[] value)
    {
        writer.Write(value);
    }

    public void Write(string value)
    {
        // Prefixes a 4-byte byte count instead of BinaryWriter's own string format, e.g. "hé" is 3
        // UTF-8 bytes after the prefix 3.
        byte[] raw = Encoding.UTF8.GetBytes(value);
        writer.Write((uint)raw.Length);
        writer.Write(raw);
    }
}
