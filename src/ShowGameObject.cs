using UnityEngine;

/// <summary>
/// Shows the screen that comes next.
/// </summary>
public class ShowGameObject : MonoBehaviour {
	public GameObject ShowGO;

	public void Show() {
		ShowGO.SetActive(true);
	}
}
