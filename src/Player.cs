using UnityEngine;

public class Player : MonoBehaviour {
	public int PlayerID;
}
