using BelviNia.Tools;
using UnityEngine;

namespace BelviNia.LANLANIA {
	/// <summary>
	/// 本地推送
	/// </summary>
	public class LocalPush : MonoSingleton<LocalPush> {
		AndroidJavaClass native = new AndroidJavaClass ("com.evvitec.push.LocalPush");

		public void RegisterLocalNotification(int seconds, string message){
			native.CallStatic ("registerLocalNotification", seconds, message);
		}

		public void CancelLocalNotification(){
			native.CallStatic ("cancelLocalNotification");
		}
	}
}
