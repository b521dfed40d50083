using BelviNia.Tools;
using UnityEngine;

namespace BelviNia.EvviTec.Tools {
	public class TJTools : MonoSingleton<TJTools> {
		public void QuitGame(){
			Application.Quit ();
		}
	}
}
