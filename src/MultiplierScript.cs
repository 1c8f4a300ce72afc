using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gives the movable target a new random multiplier from x2 to x5 and shows it.
/// </summary>
public class MultiplierScript : MonoBehaviour {
	public int MultiplierInt;
	public Text MultiplierText;

	public void CreateRandomMultiplier() {
		MultiplierInt = Random.Range(2, 6);
		MultiplierText.text = "x" + MultiplierInt;
		gameObject.SetActive(true);
	}
}
