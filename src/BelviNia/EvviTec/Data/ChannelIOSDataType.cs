/*
 * Names iOS-only channel settings; AppleId is the sole member, value 0.
 */
namespace BelviNia.EvviTec.Data {
    public enum ChannelIOSDataType {
        AppleId
    }
}
