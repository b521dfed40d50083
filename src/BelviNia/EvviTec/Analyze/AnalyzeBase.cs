using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace BelviNia.EvviTec.Analyze {
	/// <summary>
	/// Hands each analytics call to the native class that the subclass names.
	/// </summary>
	public class AnalyzeBase {
		AndroidJavaClass native;

		protected AnalyzeBase(string nativeClass){
			native = new AndroidJavaClass (nativeClass);
		}

		/// <param name="keys">通道，友盟key，talkingdata key，热云key (null = 不用)</param>
		public void Init(string[] keys){
			native.CallStatic ("init", new object[]{ keys });
		}

		public void Events(string eventName, Dictionary<string,string> dict){
			native.CallStatic ("onEvent", eventName, dict == null ? null : JsonMapper.ToJson (dict));
		}

		public void EventsBegin(string eventName){
			native.CallStatic ("onEventBegin", eventName);
		}

		public void EventsEnd(string eventName){
			native.CallStatic ("onEventEnd", eventName);
		}

		public void Pay(string price, string productDes, string productAmount){
			native.CallStatic ("onPay", price, productDes, productAmount);
		}

		public void Economy(string itemName, string itemAmount, string itemTotalPrice){
			native.CallStatic ("onEconomy", itemName, itemAmount, itemTotalPrice);
		}

		public void Quest(string questId, string questStatu, string questType){
			native.CallStatic ("onQuest", questId, questStatu, questType);
		}

		public void QuitGame(){
			native.CallStatic ("onQuit");
		}
	}
}
