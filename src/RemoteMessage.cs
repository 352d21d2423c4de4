/*
 * Id of a message on the remote link, sent by PacketWriter as the message's first byte. Invalid
 * marks a writer with no message begun.
 */
public enum RemoteMessage : byte
{
    Invalid = 0,
}
