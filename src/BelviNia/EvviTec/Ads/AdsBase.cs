using System.Collections.Generic;
using UnityEngine;

namespace BelviNia.EvviTec.Ads {
	/// <summary>
	/// Asks the native class that the subclass names to show each kind of ad, and keeps the
	/// caller's act for that kind until the native side answers "KindSuccess" or "KindFail".
	/// </summary>
	public class AdsBase {
		public enum BannerPos { down }
		public enum BannerWidth { wrap }

		AndroidJavaClass native;
		BannerPos bannerPos;
		BannerWidth bannerWidth;
		Dictionary<string, System.Action<bool>> acts = new Dictionary<string, System.Action<bool>> ();

		protected AdsBase(string nativeClass){
			native = new AndroidJavaClass (nativeClass);
		}

		public void SetBannerPos(BannerPos pos, BannerWidth width){
			bannerPos = pos;
			bannerWidth = width;
		}

		public void Init(string[] keys){
			native.CallStatic ("init", keys, bannerPos.ToString (), bannerWidth.ToString ());
		}

		public bool IsInsertReady(){
			return native.CallStatic<bool> ("isInsertReady");
		}

		public bool IsIncentReady(){
			return native.CallStatic<bool> ("isIncentReady");
		}

		public bool IsBannerReady(){
			return native.CallStatic<bool> ("isBannerReady");
		}

		public void ShowInsert(System.Action<bool> act){
			Show ("Insert", act);
		}

		public void ShowIncent(System.Action<bool> act){
			Show ("Incent", act);
		}

		public void ShowBanner(System.Action<bool> act){
			Show ("Banner", act);
		}

		public void ShowNative(System.Action<bool> act){
			Show ("Native", act);
		}

		/// <summary>
		/// The awake ad is the native side's splash ad.
		/// </summary>
		public void ShowAwake(System.Action<bool> act){
			Show ("Splash", act);
		}

		void Show(string kind, System.Action<bool> act){
			acts [kind] = act;
			native.CallStatic ("show" + kind);
		}

		public void CloseBanner(){
			native.CallStatic ("closeBanner");
		}

		public void CloseNative(){
			native.CallStatic ("closeNative");
		}

		public void RemoveAd(){
			native.CallStatic ("removeAd");
		}

		public void OnADCallBack(string result){
			bool success = result.EndsWith ("Success");
			string kind = success ? result.Substring (0, result.Length - "Success".Length) : result.Replace ("Fail", "");
			System.Action<bool> act;
			if (acts.TryGetValue (kind, out act)) {
				acts.Remove (kind);
				if (act != null) {
					act (success);
				}
			}
		}

		public void InitSuccess(){
			Debug.Log (GetType ().Name + " 广告初始化成功");
		}

		public void InitFail(){
			Debug.LogError (GetType ().Name + " 广告初始化失败");
		}
	}
}
