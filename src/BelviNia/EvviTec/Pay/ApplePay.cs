using UnityEngine;

namespace BelviNia.EvviTec.Pay {
	public class ApplePay : MonoBehaviour { }
}
