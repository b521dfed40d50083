using UnityEngine;

namespace BelviNia.EvviTec.Ads {
	/// <summary>
	/// 地区屏蔽: Close until the native region service answers "Open" or "Close".
	/// </summary>
	public class AdLocation {
		public enum AdLocState { UnUse, Open, Close }

		AdLocState state = AdLocState.Close;

		public void Init(string appKey){
			new AndroidJavaClass ("com.evvitec.ads.AdLocation").CallStatic ("init", appKey);
		}

		public AdLocState GetAdLocState(){
			return state;
		}

		public void OnADLocCallBack(string result){
			if (result == "Open") {
				state = AdLocState.Open;
			} else if (result == "Close") {
				state = AdLocState.Close;
			} else {
				Debug.LogError ("地区屏蔽回调错误:" + result);
			}
		}
	}
}
