namespace BelviNia.EvviTec.Ads {
	public class TjapAds : AdsBase {
		public TjapAds() : base ("com.evvitec.ads.TjapAds") { }
	}
}
