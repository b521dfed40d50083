/*
 * Names the general channel setting keys, such as analytics and share keys; members run 0 to 11.
 */
namespace BelviNia.EvviTec.Data {
    public enum ChannelBaseDataType {
        UMENG_APPKEY,
        TalkingDataKey,
        ChannelId,
        ApplovinKey,
        VungleKey,
        WeixinKey,
        WeixinSecret,
        QqKey,
        QqSecret,
        SinaKey,
        SinaSecret,
        SharePath
    }
}
