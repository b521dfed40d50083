using UnityEngine;

namespace BelviNia.Rate {
	public static class RateApp {
		public enum Channel { appstore }

		/// <summary>
		/// 打开本游戏的商店页
		/// </summary>
		public static void RateGame(Channel channel){
			Application.OpenURL ("market://details?id=" + Application.bundleIdentifier);
		}
	}
}
