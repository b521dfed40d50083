namespace BelviNia.EvviTec.Ads {
	public class LockAds : AdsBase {
		public LockAds() : base ("com.evvitec.ads.LockAds") { }
	}
}
