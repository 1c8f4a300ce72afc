/*
 * Lets the player cycle glasses for a male and a female mesh and saves the choice. Start restores
 * both saved list positions and builds AvaibleGlasses. Slot 0 is EmptyGO, followed by each prefab
 * loaded from Resources "GlassesPrefab" whose "Glasses i" pref is 1, in load order. A selection
 * sets the first material's _MainTex to the texture at "Glasses/" plus the entry's
 * ClothScript.ClothName. The swap methods pick the male or female side from the "FemaleSelected"
 * pref, step that side's counter with wrap-around, and save the list position. They also save the
 * entry's index in the full loaded array under "Glass" or "GlassFemale".
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class GlassesCustom : MonoBehaviour {

	public GameObject GlasseMesh;
	public GameObject GlasseMesh_Female;
	public int GlassCounter;
	public int GlassCounterFemale;
	/// <summary>
	/// List positions differ from loaded-array indexes. With prefabs A, B, C and only B and C
	/// owned, the list is [EmptyGO, B, C], so position 1 is B and "Glass" is saved as 1.
	/// </summary>
	public List<GameObject> AvaibleGlasses = new List<GameObject>();
	public GameObject EmptyGO;
	Object[] LoadAllGlasseses;
	// Use this for initialization
	void Start () {
		GlassCounter = ObscuredPrefs.GetInt("GlassCustomization");
		GlassCounterFemale = ObscuredPrefs.GetInt("GlassFemaleCustomization");
		// Counter 0 means the empty slot, so the mesh is hidden.
		if(GlassCounter == 0){
			GlasseMesh.SetActive(false);
		} else {
			GlasseMesh.SetActive(true);
		}

		if(GlassCounterFemale == 0){
			GlasseMesh_Female.SetActive(false);
		} else {
			GlasseMesh_Female.SetActive(true);
		}

		// Adding EmptyGO first makes index 0 the empty choice before any owned prefab.
		AvaibleGlasses.Add(EmptyGO);
		LoadAllGlasseses = Resources.LoadAll("GlassesPrefab");
		for (int i = 0; i < LoadAllGlasseses.Length; i++) {
			
			if(ObscuredPrefs.GetInt("Glasses " + i) == 1){
				AvaibleGlasses.Add(LoadAllGlasseses[i] as GameObject);
			}
		}

		// A saved counter must be less than the list count here. Entries without a ClothScript
		// hide the mesh instead of getting a texture.
		if(AvaibleGlasses[GlassCounter].GetComponent<ClothScript>()){
			Texture EyesTextsure = Resources.Load("Glasses/" + AvaibleGlasses[GlassCounter].GetComponent<ClothScript>().ClothName) as Texture;
			GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", EyesTextsure);
		} else {
			GlasseMesh.SetActive(false);
		}

		if(AvaibleGlasses[GlassCounterFemale].GetComponent<ClothScript>()){
			Texture EyesTextsure = Resources.Load("Glasses/" + AvaibleGlasses[GlassCounterFemale].GetComponent<ClothScript>().ClothName) as Texture;
			GlasseMesh_Female.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", EyesTextsure);
		} else {
			GlasseMesh_Female.SetActive(false);
		}

	}
	public void SkinSwapLeft(){
		// A "FemaleSelected" value of 0 edits the male mesh; any other value edits the female one.
		if(ObscuredPrefs.GetInt("FemaleSelected") == 0){
			GlassCounter--;
			if(GlassCounter < 0){
				GlassCounter = AvaibleGlasses.Count-1;
			}
			Debug.Log(GlassCounter);
			if(GlassCounter == 0){
				GlasseMesh.SetActive(false);
			} else {
				// On the male side, a non-empty entry without a ClothScript leaves the mesh as it
				// was.
				if(AvaibleGlasses[GlassCounter].GetComponent<ClothScript>()){
					GlasseMesh.SetActive(true);
					Texture EyesTextsure = Resources.Load("Glasses/" + AvaibleGlasses[GlassCounter].GetComponent<ClothScript>().ClothName) as Texture;
					GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", EyesTextsure);
				}
			}
			// 0 is stored first and then replaced by the loaded-array index of the matching
			// prefab, so an entry matching no loaded prefab leaves 0.
			ObscuredPrefs.SetInt("Glass", 0);
			for (int i = 0; i < LoadAllGlasseses.Length; i++) {
				if(AvaibleGlasses[GlassCounter] == LoadAllGlasseses[i]){
					ObscuredPrefs.SetInt("Glass", i);
				}
			}
			// The stored value is a list position, so it refers to the same item only while the
			// set of owned prefabs stays the same.
			ObscuredPrefs.SetInt("GlassCustomization", GlassCounter);
		} else {
			GlassCounterFemale--;
			if(GlassCounterFemale < 0){
				GlassCounterFemale = AvaibleGlasses.Count-1;
			}
			Debug.Log(GlassCounterFemale);
			if(GlassCounterFemale == 0){
				GlasseMesh_Female.SetActive(false);
			} else {
				GlasseMesh_Female.SetActive(true);
				Texture EyesTextsure = Resources.Load("Glasses/" + AvaibleGlasses[GlassCounterFemale].GetComponent<ClothScript>().ClothName) as Texture;
				GlasseMesh_Female.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", EyesTextsure);
			}
			ObscuredPrefs.SetInt("GlassFemaleCustomization", GlassCounterFemale);
			ObscuredPrefs.SetInt("GlassFemale", 0);
			for (int i = 0; i < LoadAllGlasseses.Length; i++) {
				if(AvaibleGlasses[GlassCounterFemale] == LoadAllGlasseses[i]){
					ObscuredPrefs.SetInt("GlassFemale", i);
				}
			}
		}
	}
	public void SkinSwapRight(){
		if(AvaibleGlasses.Count > 0){
			if(ObscuredPrefs.GetInt("FemaleSelected") == 0){
				// Mirrors SkinSwapLeft, but steps forward and wraps from the last position back to
				// 0.
				GlassCounter++;
				if(GlassCounter > AvaibleGlasses.Count-1){
					GlassCounter = 0;
				}
				Debug.Log(GlassCounter);
				if(GlassCounter == 0){
					GlasseMesh.SetActive(false);
				} else {
					GlasseMesh.SetActive(true);
					Texture EyesTextsure = Resources.Load("Glasses/" + AvaibleGlasses[GlassCounter].GetComponent<ClothScript>().ClothName) as Texture;
					GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", EyesTextsure);
				}
				ObscuredPrefs.SetInt("Glass", 0);
				for (int i = 0; i < LoadAllGlasseses.Length; i++) {
					if(AvaibleGlasses[GlassCounter] == LoadAllGlasseses[i]){
						ObscuredPrefs.SetInt("Glass", i);
					}
				}
				ObscuredPrefs.SetInt("GlassCustomization", GlassCounter);
				Debug.Log(ObscuredPrefs.GetInt("Glass"));
			} else {
				GlassCounterFemale++;
				if(GlassCounterFemale > AvaibleGlasses.Count-1){
					GlassCounterFemale = 0;
				}
				Debug.Log(GlassCounterFemale);
				if(GlassCounterFemale == 0){
					GlasseMesh_Female.SetActive(false);
				} else {
					GlasseMesh_Female.SetActive(true);
					Texture EyesTextsure = Resources.Load("Glasses/" + AvaibleGlasses[GlassCounterFemale].GetComponent<ClothScript>().ClothName) as Texture;
					GlasseMesh_Female.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", EyesTextsure);
				}
				ObscuredPrefs.SetInt("GlassFemaleCustomization", GlassCounterFemale);
				ObscuredPrefs.SetInt("GlassFemale", 0);
				for (int i = 0; i < LoadAllGlasseses.Length; i++) {
					if(AvaibleGlasses[GlassCounterFemale] == LoadAllGlasseses[i]){
						ObscuredPrefs.SetInt("GlassFemale", i);
					}
				}
				Debug.Log(ObscuredPrefs.GetInt("GlassFemale"));
			}
		}
	}
}
