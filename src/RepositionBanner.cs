/*
 * At start, moves this UI element down by the screen height divided by 14.25, unless
 * "NoCommercial" is nonzero or TutorialBool is set.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class RepositionBanner : MonoBehaviour {

	public bool TutorialBool;
	// Use this for initialization
	void Start () 
	{
	if(ObscuredPrefs.GetInt("NoCommercial")==0 && TutorialBool==false)
		{
			this.GetComponent<RectTransform>().position=new Vector3(this.GetComponent<RectTransform>().position.x, this.GetComponent<RectTransform>().position.y-(Screen.height/14.25f),this.GetComponent<RectTransform>().position.z);
		}
	}
}
