using System.Collections.Generic;
using UnityEngine;

namespace BelviNia.EvviTec.UmShare {
	/// <summary>
	/// 友盟分享: opens the native share board, or shares to one platform.
	/// </summary>
	public class UMShareAndroid {
		AndroidJavaClass native = new AndroidJavaClass ("com.evvitec.share.UMShare");
		Dictionary<Platform, string[]> shareContents = new Dictionary<Platform, string[]> ();
		System.Action<bool> shareCallBack;

		public void Init(string[] keys){
			native.CallStatic ("init", new object[]{ keys });
		}

		public void Share(string title, string content, string imagePath, string url, System.Action<bool> act){
			Share (title, content, imagePath, url, true, act);
		}

		/// <summary>
		/// isSame: every platform gets the given content; else each gets what SetShare kept for it.
		/// </summary>
		public void Share(string title, string content, string imagePath, string url, bool isSame, System.Action<bool> act){
			string[] given = { title, content, imagePath, url };
			foreach (Platform platform in System.Enum.GetValues (typeof(Platform))) {
				string[] kept;
				if (isSame || !shareContents.TryGetValue (platform, out kept)) {
					kept = given;
				}
				native.CallStatic ("setShareContent", platform.ToString (), kept);
			}
			shareCallBack = act;
			native.CallStatic ("openShareBoard");
		}

		public void Share(Platform platform, string title, string content, string imagePath, string url, System.Action<bool> act){
			shareCallBack = act;
			native.CallStatic ("share", platform.ToString (), title, content, imagePath, url);
		}

		public void SetShare(Platform platform, string title, string content, string imagePath, string url){
			shareContents [platform] = new string[]{ title, content, imagePath, url };
		}

		public void OnShareResult(string result){
			System.Action<bool> act = shareCallBack;
			shareCallBack = null;
			if (act != null) {
				act (result == "success");
			}
		}
	}
}
