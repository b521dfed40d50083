namespace BelviNia.EvviTec.TJMiniAd {
    /// <summary>
    /// ADTYPE.icon and SHOWSTYLE.icon are distinct members of separate enums.
    /// </summary>
    public enum ADTYPE {
        icon,//icon
        insert,//插屏
    }

    public enum SHOWSTYLE {
        icon,//icon样式
        floating//浮动样式
    }

    public enum URLTYPE {
        app,//下载地址
        h5,//访问地址
    }
}
