/*
 * Deactivates its own GameObject when SetInactiv is called.
 */
using UnityEngine;

public class SetObjectInactiv : MonoBehaviour {
	public void SetInactiv() {
		gameObject.SetActive (false);
	}
}
