/*
 * Names build-level channel properties, such as bundle identifiers, icon and splash; members run 0
 * to 12.
 */
namespace BelviNia.EvviTec.Data {
    public enum ChannelBaseInfoType {
        ChannelId,
        ChannelCN,
        Platform,
        ProductName,
        BundleId,
        BundleVersion,
        ShortBundleVersion,
        BundleVersionCode,
        Icon,
        Splash,
        DefineSymbol,
        AndroidLib,
        MetaDataX
    }
}
