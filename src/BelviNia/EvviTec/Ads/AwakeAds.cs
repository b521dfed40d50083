using UnityEngine;

namespace BelviNia.EvviTec.Ads {
	/// <summary>
	/// 唤醒广告: the native side answers when the player is back after the set hours.
	/// </summary>
	public class AwakeAds {
		AndroidJavaClass native = new AndroidJavaClass ("com.evvitec.ads.AwakeAds");

		/// <param name="time">Hours as text; bad text throws.</param>
		public void Init(string time){
			SetTime (int.Parse (time));
		}

		public void SetTime(int time){
			native.CallStatic ("setTime", time);
		}

		public void OnAwakeResult(string result){
			TJSDK.Instance.ShowAwake ();
		}
	}
}
