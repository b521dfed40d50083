/*
 * Names the Android channel setting keys, from ad slot and app identifiers to payment keys. No
 * values are given, so each member's number is its position from zero. For example, AppName is 11,
 * and inserting a member earlier would shift it.
 */
namespace BelviNia.EvviTec.Data {
    public enum ChannelAndroidDataType {
        GdtAppId,
        GdtBannerKey,
        GdtInsertKey,
        GdtIncentInsertKey,
        GdtNativeKey,
        GdtSplashKey,
        GdtIncentSplashKey,
        MeizuAppId,
        MeizuAppKey,
        YumiId,
        M4399Key,
        AppName,
        TjAppKey,
        AwakeTime,
        OppoAppId,
        OppoBannerKey,
        OppoInsertKey,
        OppoAppKey,
        OppoAppSecret,
        LenovoBannerKey,
        LenovoInsertKey,
        LenovoIncentVideoKey,
        VivoAppId,
        VivoCpId,
        VivoAppKey,
        IapPayAppId,
        IapPayWaresId,
        IapPayPrivateKey,
        IapPayPublicKey,
        X7AppKey,
        X7RSA,
        ReyunKey,
        VungleAppId,
        VunglePlaceId,
        LanmeiAppId,
        DtseaSlotId
    }
}
