/*
 * Holds fixed channel settings as compile-time string constants. Most names match members of
 * ChannelAndroidDataType or ChannelBaseDataType. Because these are const, callers in other
 * assemblies keep the old text until they are recompiled.
 */
namespace BelviNia.EvviTec.Data {
    public static class SDKData {
        public const string ChannelId = "xiaomi";
        public const string TjAppKey = "YOUR_APP_KEY";
        public const string UMENG_APPKEY = "YOUR_UMENG_APPKEY";
        public const string TalkingDataKey = "YOUR_TALKINGDATA_KEY";
        public const string ReyunKey = "YOUR_REYUN_KEY";
        public const string GdtAppId = "YOUR_GDT_APP_ID";
        public const string GdtBannerKey = "";
        public const string GdtInsertKey = "YOUR_GDT_INSERT_KEY";
        public const string GdtSplashKey ="YOUR_GDT_SPLASH_KEY";
        /// <summary>
        /// Kept as a string like the others, so code wanting a number must parse it.
        /// </summary>
        public const string AwakeTime = "10";
        /// <summary>
        /// These Xiaomi settings have no matching member in ChannelAndroidDataType.
        /// </summary>
        public const string XiaomiPayAppId = "YOUR_XIAOMI_PAY_APP_ID";
        public const string XiaomiPayAppKey = "YOUR_XIAOMI_PAY_APP_KEY";
        public const string DtseaSlotId = "YOUR_DTSEA_SLOT_ID";
        public const string XiaomiAppId = "YOUR_XIAOMI_APP_ID";
        public const string XiaomiBannerKey = "YOUR_XIAOMI_BANNER_KEY";
        public const string XiaomiInsertKey = "YOUR_XIAOMI_INSERT_KEY";
        public const string XiaomiSplashKey = "YOUR_XIAOMI_SPLASH_KEY";
    }
}
