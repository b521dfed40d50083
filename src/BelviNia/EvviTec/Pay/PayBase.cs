using UnityEngine;

namespace BelviNia.EvviTec.Pay {
	/// <summary>
	/// Hands payment and account calls to the native class that the subclass names.
	/// </summary>
	public class PayBase {
		AndroidJavaClass native;
		System.Action<bool> payCallBack;

		protected PayBase(string nativeClass){
			native = new AndroidJavaClass (nativeClass);
		}

		public void Init(string[] keys){
			native.CallStatic ("init", new object[]{ keys });
		}

		/// <param name="moneyAmount">钱数为"1"的整数倍</param>
		public void Pay(string moneyAmount, string productName, string productDesc, System.Action<bool> callBack){
			int amount;
			if (!int.TryParse (moneyAmount, out amount) || amount < 1) {
				Debug.LogError ("支付金额错误:" + moneyAmount);
				if (callBack != null) {
					callBack (false);
				}
				return;
			}
			payCallBack = callBack;
			native.CallStatic ("pay", amount, productName, productDesc);
		}

		public void OnPayResult(string result){
			System.Action<bool> callBack = payCallBack;
			payCallBack = null;
			if (callBack != null) {
				callBack (result == "success");
			}
		}

		public void OnLoginGame(){
			native.CallStatic ("login");
		}

		public void OnSwitchAccount(){
			native.CallStatic ("switchAccount");
		}

		public void OnExitGame(){
			native.CallStatic ("exitGame");
		}
	}
}
