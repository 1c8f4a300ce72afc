/*
 * Component whose Start does nothing; it has no fields.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class Progress : MonoBehaviour {



	void Start () 
	{
	}

}
