/*
 * At start, scales every listed object by the ratio of a 720×1280 reference aspect to the screen's
 * aspect.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ReScaleGO : MonoBehaviour
{

	public GameObject[] RescaleGOS;



	void Start ()
	{

		float wantedAspectRatioW = 720 ;
		float wantedAspectRatioH = 1280 ;
		float aspectRatioW = Camera.main.pixelWidth;
		float aspectRatioH = Camera.main.pixelHeight;

		float targetaspect = aspectRatioW / aspectRatioH;

		float windowaspect = wantedAspectRatioW / wantedAspectRatioH;
		
		// Example: a 1080×2160 screen gives 0.5625 / 0.5 = 1.125, which enlarges the objects; a
		// 720×1280 screen gives 1.
		float scaleheight = windowaspect / targetaspect;

		 

		for (int i = 0; i<RescaleGOS.Length; i++) 
		{
			
			RescaleGOS[i].transform.localScale=new Vector3(RescaleGOS[i].transform.localScale.x*scaleheight,RescaleGOS[i].transform.localScale.y*scaleheight,RescaleGOS[i].transform.localScale.z*scaleheight);

		}





	}
	
	void Update ()
	{
		
	}

}
