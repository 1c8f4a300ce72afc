using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene by name; Connected_Bool tells whether the player is signed in.
/// </summary>
public class LoadLevel : MonoBehaviour {
	public bool Connected_Bool;

	public void LoadLevelFunc(string SceneName) {
		SceneManager.LoadSceneAsync(SceneName);
	}
}
