namespace BelviNia.EvviTec.Ads {
	public class XiaomiAds : AdsBase {
		public XiaomiAds() : base ("com.evvitec.ads.XiaomiAds") { }
	}
}
