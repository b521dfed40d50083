namespace BelviNia.EvviTec.Ads {
	public class GdtAds : AdsBase {
		public GdtAds() : base ("com.evvitec.ads.GdtAds") { }
	}
}
