using UnityEngine;

/// <summary>
/// Start and Update are empty; this adds no behaviour.
/// </summary>
public class BuyBallSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
