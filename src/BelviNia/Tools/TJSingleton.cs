/*
 * Base for self-registering MonoBehaviour singletons: Instance stays null until a subclass's Awake
 * runs, each later Awake replaces it, and two helpers forward messages to Unity's log.
 */
using UnityEngine;

namespace BelviNia.Tools {
	/// <summary>
	/// Awake records the component in Instance.
	/// </summary>
	public class TJSingleton<T> : MonoBehaviour where T : TJSingleton<T> {
		public static T Instance { get; private set; }

		protected void Awake(){
			Instance = (T)this;
		}

		protected void TJLog(string message){
			Debug.Log (message);
		}

		protected void TJLogError(string message){
			Debug.LogError (message);
		}
	}
}
