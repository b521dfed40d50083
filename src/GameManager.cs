using BelviNia.Tools;
using UnityEngine;

public class GameManager : MonoSingleton<GameManager> {
	public enum SceneName { Prompt }

	public void OpenScene(SceneName scene){
		Application.LoadLevel (scene.ToString ());
	}
}
