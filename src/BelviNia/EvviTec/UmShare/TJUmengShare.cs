using System.Collections.Generic;
using BelviNia.Tools;
using LitJson;
using UnityEngine;

namespace BelviNia.EvviTec.UmShare {
	/// <summary>
	/// 授权登录: the native side answers by a message to this object's OnAuthResult.
	/// </summary>
	public class TJUmengShare : MonoSingleton<TJUmengShare> {
		AndroidJavaClass native = new AndroidJavaClass ("com.evvitec.share.UMAuth");
		System.Action<string,int,Dictionary<string,string>> authCallBack;

		public void AuthorizePlatform(Platform platform, System.Action<string,int,Dictionary<string,string>> callBack){
			authCallBack = callBack;
			native.CallStatic ("authorize", platform.ToString ());
		}

		public void DeleteAuthorizePlatform(Platform platform, System.Action<string,int,Dictionary<string,string>> callBack){
			authCallBack = callBack;
			native.CallStatic ("deleteAuthorize", platform.ToString ());
		}

		public bool IsAuthorized(Platform platform){
			return native.CallStatic<bool> ("isAuthorized", platform.ToString ());
		}

		/// <param name="json">{"platform":"QQ","code":200,"data":{"uid":"…"}}</param>
		void OnAuthResult(string json){
			JsonData result = JsonMapper.ToObject (json);
			Dictionary<string,string> data = new Dictionary<string,string> ();
			if (result.ContainsKey ("data")) {
				foreach (string key in result ["data"].Keys) {
					data [key] = result ["data"] [key].ToString ();
				}
			}
			System.Action<string,int,Dictionary<string,string>> callBack = authCallBack;
			authCallBack = null;
			if (callBack != null) {
				callBack ((string)result ["platform"], (int)result ["code"], data);
			}
		}
	}
}
