using BelviNia.Tools;
using UnityEngine;

namespace BelviNia.EvviTec.TJMiniAd {
	/// <summary>
	/// 小广告模块
	/// </summary>
	public class TJMain : MonoSingleton<TJMain> {
		public void Init(string appId, System.Action<bool> act){
			bool started = new AndroidJavaClass ("com.evvitec.miniad.TJMain").CallStatic<bool> ("init", appId);
			if (act != null) {
				act (started);
			}
		}
	}
}
