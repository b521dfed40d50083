using UnityEngine;

public class PromptCtrl : MonoBehaviour {
	public static int TipID;
}
