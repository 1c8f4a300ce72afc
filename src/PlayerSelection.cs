/*
 * Builds a male and a female character model from saved customization numbers and switches which
 * one is shown. Start reads the saved choice, dresses both models through CreateFemale and
 * CreateMale, activates that character and, if a stats window is assigned, tells it which model is
 * chosen and has it recalculate. Each create method builds Resources paths from a folder prefix
 * and a saved number and assigns the loaded textures to fixed material slots. Hair comes from
 * lists filtered out of HairsList, and its color from ColorSwitchFunc, which reads ColorSwitchInt
 * and writes HairColorSetup. SwipeLeft and SwipeRight select index 0 or 1, save it and refresh the
 * stats window.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayerSelection : MonoBehaviour
{

	/// <summary>
	/// Index into AllAvaibleChars of the shown character; the stats window gets FemaleBool false
	/// only for 0, and true for any other value.
	/// </summary>
	public int NewPlayer_Int;


	public bool InGameBool;
	public bool MainMenuBool;


	public Vector3 StartScale;


	public GameObject PlayerMesh;
	public GameObject PlayerMeshFemale;
	public GameObject GlasseMesh_Female;

	public GameObject PlayerGO;

	/// <summary>
	/// Position i here matches the saved key "Hair" plus i; index 0 is never copied into the boy or
	/// girl lists.
	/// </summary>
	public GameObject[] HairsList;

	public GameObject UnlockGO;

	public List<GameObject> AllAvaibleChars = new List<GameObject>();


	public List<GameObject> SpecialPlayersL = new List<GameObject>();


	/// <summary>
	/// Saved "HairStyle" value; it indexes BoyHairList, not HairsList, and 0 means no male hair is
	/// activated or colored.
	/// </summary>
	public	int	HairCounter;


	public GameObject GlasseMesh;
	public GameObject GlassesGO;


	/// <summary>
	/// CreateFemale only appends to these lists; saved style numbers index them. Example: if Hair2
	/// and Hair5 are unlocked and neither is a boy hair, GirlHairList[0] is HairsList[2] and
	/// GirlHairList[1] is HairsList[5].
	/// </summary>
	public List<GameObject> GirlHairList = new List<GameObject>();
	public List<GameObject> BoyHairList = new List<GameObject>();


	public GameObject GeneralPlayerGO;


	public bool MultiPlayerBool;
	public GameObject MatchMakerGO;


	/// <summary>
	/// Input to ColorSwitchFunc; HairColorSetup below is its output, so set this first and read the
	/// result before the next call.
	/// </summary>
	public int ColorSwitchInt;
	Color HairColorSetup;




	public GameObject Global_Gold_GO;




	public GameObject NotEnoughGold_GO;
	
	public GameObject TotalStatsGO;

	public Text NameText;
	public Text SpecialPriceText;
	public Text SpecialPlayerAccuracyText;
	public Text PowerText;



	void Start ()
	{
		// NewPlayer_Int follows the saved choice, the character shown below, in the main menu too,
		// so the stats window totals that character.
		NewPlayer_Int=ObscuredPrefs.GetInt("YourPlayer");

		// Both models are dressed here whatever the saved choice, so a later SwipeRight, which
		// rebuilds neither, still shows a dressed female model.
		CreateFemale();
		CreateMale();

		// AllAvaibleChars must have an entry at the saved index. The swipe methods only ever save 0
		// or 1.
		AllAvaibleChars[ObscuredPrefs.GetInt("YourPlayer")].SetActive(true);

		if(TotalStatsGO)
		{
			if(NewPlayer_Int==0)
			{
				TotalStatsGO.GetComponent<TotalStatsWindow>().FemaleBool=false;
			}
			else
			{
				TotalStatsGO.GetComponent<TotalStatsWindow>().FemaleBool=true;
			}


			// Called after FemaleBool is set, so the totals use the chosen model.
			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();


		}



	}






	/// <summary>
	/// Dresses the female mesh: material 2 gets boots, 1 shorts, 3 cloth, and 0 gets both the
	/// tattoo overlay ("_Overlay2") and the skin ("_DiffuseBase"). These slots differ from the male
	/// mesh in CreateMale. It then fills the boy and girl hair lists and activates and colors the
	/// saved hair styles.
	/// </summary>
	public void CreateFemale ()
	{

		// Path is folder plus saved number, e.g. BootFemale 3 loads "Boots/Boots3"; the as-cast
		// gives null if the asset is missing or is not a Texture.
		Texture Textures = Resources.Load("Boots/Boots"+ObscuredPrefs.GetInt("BootFemale").ToString()) as Texture;
		PlayerMeshFemale.GetComponent<Renderer>().materials[2].SetTexture("_MainTex", Textures);
		
		
		Texture Textures1 = Resources.Load("Shorts/Short"+ObscuredPrefs.GetInt("ShortFemale").ToString()) as Texture;
		PlayerMeshFemale.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", Textures1);	


		Texture Textures2 = Resources.Load("Tattoos/Tattoo "+ObscuredPrefs.GetInt("TattoosFemale").ToString()) as Texture;
		PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", Textures2);

	
		Texture Textures3 = Resources.Load("Cloth/Cloth"+ObscuredPrefs.GetInt("ClothFemale").ToString()) as Texture;
		PlayerMeshFemale.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", Textures3);	




		// The "Skins" number is shared with CreateMale, but female files use the prefix
		// "SkinFemale" with no space.
		Texture Textures4 = Resources.Load("Skins/SkinFemale"+ObscuredPrefs.GetInt("Skins").ToString()) as Texture;
		PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_DiffuseBase", Textures4);					
		

		// Glasses value 0 hides the female glasses and loads no texture; any other value N shows
		// them and loads "Glasses/Glasses N".
		int	GlassInt=ObscuredPrefs.GetInt("GlassFemale");
		
		if(GlassInt==0)
		{
			GlasseMesh_Female.SetActive(false);
		}
		else
		{
			GlasseMesh_Female.SetActive(true);
		}

		
		if(GlassInt!=0)
		{				

			Texture Textures5 = Resources.Load("Glasses/Glasses "+GlassInt.ToString()) as Texture;					
			GlasseMesh_Female.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Textures5);	
		}



	//HAIRS



		
		for (int i = 0; i<HairsList.Length; i++) 
		{
			
			// An entry joins a list only if its "Hair" plus index pref is exactly 1;
			// HairScript.BoyBool decides whether it goes to BoyHairList or GirlHairList.
			if(i!=0 && ObscuredPrefs.GetInt("Hair"+i.ToString())==1)
			{
				
				if(HairsList[i].GetComponent<HairScript>().BoyBool)
				{
					BoyHairList.Add(HairsList[i]);
				}
				
				if(!HairsList[i].GetComponent<HairScript>().BoyBool)
				{
					GirlHairList.Add(HairsList[i]);
				}
			}
		}




		HairCounter=ObscuredPrefs.GetInt("HairStyle");


		// Any nonzero HairStyle must be a valid BoyHairList index, so that list needs at least
		// HairStyle+1 unlocked boy hairs.
		if(HairCounter!=0)
		{
			BoyHairList[HairCounter].SetActive(true);
		}




		
		ColorSwitchInt=ObscuredPrefs.GetInt("HairColor");




		// Fills HairColorSetup from the male "HairColor" value before it is applied below.
		ColorSwitchFunc();
		
		//get color

		if(HairCounter!=0)
		{
			
			BoyHairList[ObscuredPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",HairColorSetup);
		}
		
		



		// No zero check here: GirlHairList[HairStyleFemale] is always activated, so GirlHairList
		// needs an entry at that index, including 0.
		GirlHairList[ObscuredPrefs.GetInt("HairStyleFemale")].SetActive(true);		
		
		//get color		
		
		ColorSwitchInt=ObscuredPrefs.GetInt("HairColorFemale");



		// ColorSwitchInt and HairColorSetup are reused, so the male color is overwritten here with
		// the female one.
		ColorSwitchFunc();
		
		GirlHairList[ObscuredPrefs.GetInt("HairStyleFemale")].GetComponent<Renderer>().materials[0].SetColor("_Color",HairColorSetup);
		


	
	}




	/// <summary>
	/// Zeroes the saved accuracy and power, dresses the male mesh (slot 2 skin and tattoo overlay,
	/// 3 cloth, 1 shorts, 0 boots), saves the cloth's accuracy as "ClothBoost" and sets up the
	/// glasses. Hair is left untouched.
	/// </summary>
	public void CreateMale ()
	{

		//RESET PLAYER ACCURACY

		ObscuredPrefs.SetInt("PlayerAccuarcy",0);
		// Runs on every call, from Start and from SwipeLeft, before any texture is loaded.
		ObscuredPrefs.SetInt("PlayerPower",0);



		// Male skin files use "Skin " with a trailing space, e.g. skin 2 loads "Skins/Skin 2".
		Texture Textures1 = Resources.Load("Skins/Skin "+ObscuredPrefs.GetInt("Skins").ToString()) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_DiffuseBase", Textures1);
		
		
		
		
		Texture Textures5 = Resources.Load("Cloth/Cloth"+ObscuredPrefs.GetInt("Cloth").ToString()) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", Textures5);	
		
		
		
		
		
		
		Texture Textures4 = Resources.Load("Shorts/Short"+ObscuredPrefs.GetInt("Short").ToString()) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", Textures4);	
		
		
		Texture Textures3 = Resources.Load("Boots/Boots"+ObscuredPrefs.GetInt("Boot").ToString()) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Textures3);
		
		
		Texture Textures2 = Resources.Load("Tattoos/Tattoo "+ObscuredPrefs.GetInt("Tattoos").ToString()) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_Overlay2", Textures2);
		


		//GET ACCURACY BOOST

		

		
		if(ObscuredPrefs.GetInt("Cloth")<10)
		{
			// Cloth numbers below 10 get a leading zero: cloth 7 loads "ClothPrefabs/Item07" and
			// cloth 12 loads "ClothPrefabs/Item12". The int cast truncates the accuracy, so 4.8 is
			// saved as 4.
			var LoadedCloth = Resources.Load("ClothPrefabs/Item0"+ObscuredPrefs.GetInt("Cloth").ToString()) as GameObject;
			float ClothAccuracyF=LoadedCloth.GetComponent<ClothScript>().Accuracy;
			ObscuredPrefs.SetInt("ClothBoost",(int)ClothAccuracyF);
		}
		else
		{
			var LoadedCloth = Resources.Load("ClothPrefabs/Item"+ObscuredPrefs.GetInt("Cloth").ToString()) as GameObject;
			float ClothAccuracyF=LoadedCloth.GetComponent<ClothScript>().Accuracy;
			ObscuredPrefs.SetInt("ClothBoost",(int)ClothAccuracyF);			
		}
		



		// Value 0 only hides GlassesGO; the texture below is loaded and assigned to GlasseMesh for
		// any value, 0 included.
		int	GlassInt=ObscuredPrefs.GetInt("Glass");
		
		if(GlassInt==0)
		{
			GlassesGO.SetActive(false);
		}
		else
		{
			GlassesGO.SetActive(true);
		}
		
		
		Texture Textures6 = Resources.Load("Glasses/Glasses "+GlassInt.ToString()) as Texture;
		GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Textures6);	
		
		
		Texture Textures4C = Resources.Load("Shorts/Short"+ObscuredPrefs.GetInt("Short").ToString()) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", Textures4C);	
		
		
		Texture Textures3C = Resources.Load("Boots/Boots"+ObscuredPrefs.GetInt("Boot").ToString()) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Textures3C);



		


	}
		






	/// <summary>
	/// Maps 0 to 14 onto a fixed RGB color in HairColorSetup; 0 and 1 give the same color. Cases 0
	/// to 6 use the three-argument constructor, whose alpha defaults to 1, like the other cases.
	/// </summary>
	public void ColorSwitchFunc()
	{
		

		switch (ColorSwitchInt) 
		{
			
			
			
		case 14:
			HairColorSetup=new Color(0.2705882f,0.6901961f,0.2705882f,1);			
			break;



		case 13:
			HairColorSetup=new Color(0.1372549f,0.1372549f,0.7725490f,1);			
			break;



		case 12:
			HairColorSetup=new Color(0.6313726f,0.1490196f,0.69803923f,1);			
			break;



		case 11:
			HairColorSetup=new Color(0.7176471f,0.6509804f,0.6196078f,1);			
			break;

			
			
		case 10:
			HairColorSetup=new Color(0.6470588f,0.4196078f,0.2745098f,1);
			break;

			
		case 9:
			HairColorSetup=new Color(0.5882353f,0.09803922f,0.09803922f,1);
			break;

			
		case 8:
			HairColorSetup=new Color(0.5529412f,0.2901961f,0.2627451f,1);
			break;

			
		case 7:
			HairColorSetup=new Color(0.7098039f,0.3215686f,0.2235294f,1);
			break;

			
		case 6:
			HairColorSetup=new Color(0.05098039f,0.05098039f,0.05098039f);
			break;

			
		case 5:
			HairColorSetup=new Color(0.1607843f,0.1098039f,0.07058824f);
			break;

			
		case 4:
			HairColorSetup=new Color(0.5058824f,0.3960784f,0.30980393f);
			break;

			
		case 3:
			

			HairColorSetup=new Color(0.654902f,0.52156866f,0.41568628f);

			break;
			
		case 2:

			HairColorSetup=new Color(0.69803923f,0.6745098f,0.41568628f);

			break;


		case 1:
			HairColorSetup=new Color(1,0.9137255f,0.6627451f);
			break;


		case 0:
			HairColorSetup=new Color(1,0.9137255f,0.6627451f);
			break;

			// Any other value only logs; HairColorSetup keeps its previous color, or all zeros
			// before the first successful call.
			default:
			print ("Incorrect RandomHit Int!");
			break;
		}



	}
	











	/// <summary>
	/// Selects index 0: hides every listed character, shows entry 0, saves the choice, rebuilds the
	/// male model (which again zeroes accuracy and power and rewrites "ClothBoost"), then refreshes
	/// the stats window with FemaleBool false.
	/// </summary>
	public void SwipeLeft ()
	{


		NewPlayer_Int=0;



		// Every entry is hidden first, so only the chosen one stays active.
		for (int i = 0; i<AllAvaibleChars.Count; i++) 
		{
			AllAvaibleChars[i].SetActive(false);			
		}			


		AllAvaibleChars[NewPlayer_Int].SetActive(true);

		if(NewPlayer_Int>1)
		{
			AllAvaibleChars[0].SetActive(true);
		}




		// Saved so the next Start restores this character.
		ObscuredPrefs.SetInt("YourPlayer",NewPlayer_Int);



		if(NewPlayer_Int==0)
		{
			CreateMale();
		}


		if(NewPlayer_Int>1)
		{

		
		}






		if(TotalStatsGO)
		{
			if(NewPlayer_Int==0)
			{
				TotalStatsGO.GetComponent<TotalStatsWindow>().FemaleBool=false;
			}
			else
			{
				TotalStatsGO.GetComponent<TotalStatsWindow>().FemaleBool=true;
			}

			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
			
			
		}






	}






	/// <summary>
	/// Selects index 1 the same way as SwipeLeft but rebuilds no model, because CreateMale runs
	/// only for index 0; FemaleBool ends up true.
	/// </summary>
	public void SwipeRight ()
	{

		NewPlayer_Int=1;




		for (int i = 0; i<AllAvaibleChars.Count; i++) 
		{
			AllAvaibleChars[i].SetActive(false);			
		}			
		
		
		AllAvaibleChars[NewPlayer_Int].SetActive(true);
		
		if(NewPlayer_Int>1)
		{
			AllAvaibleChars[0].SetActive(true);
		}




		
		ObscuredPrefs.SetInt("YourPlayer",NewPlayer_Int);
		
		

		if(NewPlayer_Int==0)
		{
			CreateMale();
		}
		


	

		if(TotalStatsGO)
		{
			if(NewPlayer_Int==0)
			{
				TotalStatsGO.GetComponent<TotalStatsWindow>().FemaleBool=false;
			}
			else
			{
				TotalStatsGO.GetComponent<TotalStatsWindow>().FemaleBool=true;
			}

			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
			
			
		}






	}






}
