using UnityEngine;

namespace BelviNia.LANLANIA {
	public class TJWebView : MonoBehaviour { }
}
