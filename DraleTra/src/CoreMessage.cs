/*
 * StorageType labels how a message body is stored; CoreProtocol labels the frame kinds
 * CoreMessageUtil detects.
 */
namespace DraleTra
{
    public enum StorageType : byte
    {
        Unknown = 0x00,
        Raw     = 0x01,
        Protobuf= 0x02,
        MAX
    }

    public enum CoreProtocol
    {
        Unknown = 0,
        DccLineBased = 81,
        DrsRaw = 1,
        DrsMessage = 2,
        Http = 80
    }
}
