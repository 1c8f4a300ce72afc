using UnityEngine;

/// <summary>
/// Shows one random obstacle of the list for the next ball and hides the others.
/// </summary>
public class ObsticlesScript : MonoBehaviour {
	public GameObject[] ObsticlesGO;

	public void CreateObsticle2() {
		int WhichInt = Random.Range(0, ObsticlesGO.Length);
		for (int i = 0; i < ObsticlesGO.Length; i++) {
			ObsticlesGO[i].SetActive(i == WhichInt);
		}
	}
}
