// Replacement for the iTween tweening plug-in: no frames pass here, so a fade ends at once.
using UnityEngine;

public class iTween {
	public static void FadeTo (GameObject target, float alpha, float time) {
		Material material = target.GetComponent<Renderer> ().material;
		material.color = new Color (material.color.r, material.color.g, material.color.b, alpha);
	}

	public static void Stop (GameObject target) { }
}
