using UnityEngine;

namespace BelviNia.Tools {
	/// <summary>
	/// Instance is the component already made (its Awake records it), else a new GameObject named
	/// after T with it added.
	/// </summary>
	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour {
		static T instance;

		public static T Instance {
			get {
				if (instance == null) {
					instance = new GameObject (typeof(T).Name).AddComponent<T> ();
				}
				return instance;
			}
		}

		protected void Awake(){
			instance = this as T;
		}
	}
}
