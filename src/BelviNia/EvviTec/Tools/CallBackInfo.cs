namespace BelviNia.EvviTec.Tools {
	/// <summary>
	/// Carries the caller's callback.
	/// </summary>
	public class CallBackInfo {
		public System.Action<bool> act;

		public CallBackInfo(System.Action<bool> act){
			this.act = act;
		}
	}
}
