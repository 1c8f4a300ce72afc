/*
 * Sets up and scores the second player's side of a multiplayer match. CreateOpponent2 builds the
 * opponent's look once from the numbers it receives. It picks one of two character rigs, loads
 * textures from Resources by indexed names, and fills in the name, level, flag and ball, then
 * fetches an avatar picture in a coroutine. During play UpdateScore turns the opponent's running
 * hit count into points and passes the totals to the MultiPlayer_winBoard component. ResetOpponent
 * zeroes that tally between matches, and ColorSwitchFunc writes the hair colour into
 * HairColorSetup, which the builder reads right after calling it.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// MultiPlayer_Start enables this component before a quickmatch or an invitation game begins.
/// </summary>
public class MultiPlayer_Opponent : MonoBehaviour
{

     public Material[] Cloth_Material;
     public bool InGameBool;
     public bool MainMenuBool;

     public GameObject Player2_GO;
	 public GameObject PlayerMesh;
	 public GameObject[] HairsList;
	 /// <summary>
	 /// Candidate character objects, filled in the Inspector. Only entries 0 and 1 can be picked,
	 /// since CreateOpponent2 limits PlayerInt to those, but every entry is hidden first. Awake
	 /// reads the first entry's scale, so the list must not be empty.
	 /// </summary>
	 public List<GameObject> AllAvaibleChars = new List<GameObject>();
	 public int  HairCounter;
	 public GameObject GlasseMesh;
	 public GameObject GlassesGO;
	 public Image G_Play_Image_Player2;
     public Image G_Play_Image_Player4;
     public int Player2_Integer;
	 public Material Player2BallMaterial;
     public Text Player2ScoreBoardName;
     public Text Player2NameText;
     public List<string> AllAvaibleBalls = new List<string>();
     public Text Player2_LevelText2;
     public Image Player2FlagImage2;
     /// <summary>
     /// Once set by CreateOpponent2, later calls skip the rebuild, and nothing in this class clears
     /// it.
     /// </summary>
     public bool CreateHimOnce;
     public GameObject PlayerMeshFemale;
     public GameObject GlasseMesh_Female;
     private bool SpecialCharBool;

     private Vector3 StartScale;

     void Awake()
     {
         // Fills the ball name list with Ball0 through Ball69, the names CreateOpponent2 loads
         // from the Balls folder. BallInt indexes this list.
         for (int j = 0; j < 70; j++)
         {
             AllAvaibleBalls.Add("Ball" + j);
         }
        StartScale = AllAvaibleChars[0].transform.localScale;
     }


     void Update () 
     {


    }



     public void CreateOpponent2(int SkinInt, int TattooInt, int ClothInt, int HairStyleInt, int HairColorInt, int GlassesInt, int PlayerInt, int BallInt, string Avatar_URL, int Player2Level, string Playe2Name, string ContryCodePlayer2)
    {
        if (CreateHimOnce == false)
        {
            for (int i = 0; i < AllAvaibleChars.Count; i++)
            {
                AllAvaibleChars[i].SetActive(false);
            }
            // Any index other than 0 or 1 falls back to 0, so 5 or -1 both give the first rig.
            if (PlayerInt > 1 || PlayerInt < 0)
            {
                PlayerInt = 0;
            }
            AllAvaibleChars[PlayerInt].SetActive(true);
            Player2_GO = AllAvaibleChars[PlayerInt];
            // Rig 0 takes skin, tattoo, cloth, hair style, hair colour and glasses from the given
            // indices, with random shorts and boots. The other branch also picks its hair style at
            // random.
            if (PlayerInt == 0)
            {
                // Skin
                Texture SkinTexture = Resources.Load("Skins/Skin " + SkinInt) as Texture;
                PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_DiffuseBase", SkinTexture);

                // Tattoos
                Texture TattooTexture = Resources.Load("Tattoos/Tattoo " + TattooInt) as Texture;
                // Tattoo and, below, boots both go to material slot 0, in different shader
                // properties (_Overlay2 and _MainTex).
                PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", TattooTexture);

                // Clothes
                Texture ClothTexture = Resources.Load("Cloth/Cloth" + ClothInt) as Texture;
                PlayerMesh.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", ClothTexture);

                // Shorts
                int ShortInt = UnityEngine.Random.Range(0, 4);
                Texture ShortTexture = Resources.Load("Shorts/Short" + ShortInt) as Texture;
                PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", ShortTexture);

                //HairStyle
                HairCounter = HairStyleInt;
                // Index 0 and out-of-range values show no hair object, so 0 works as no hair here.
                if (HairCounter > 0 && HairCounter < HairsList.Length)
                    HairsList[HairCounter].SetActive(true);

                // HairColor
                ColorSwitchInt = HairColorInt;
                // ColorSwitchFunc writes HairColorSetup, which the next lines read. An unknown
                // colour index leaves the previous colour in place.
                ColorSwitchFunc();
                if (HairCounter > 0 && HairCounter < HairsList.Length)
                    HairsList[HairStyleInt].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);

                if (GlassesInt == 0)
                {
                    GlassesGO.SetActive(false);
                }
                else
                {
                    GlassesGO.SetActive(true);
                }

                int BootsInt = UnityEngine.Random.Range(0, 48);
                Texture BootsTexture = Resources.Load("Boots/Boots" + BootsInt) as Texture;
                PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", BootsTexture);

               
                // In this branch the glasses texture is loaded and set even when the glasses
                // object was just hidden.
                Texture GlassesTexture = Resources.Load("Glasses/Glasses " + GlassesInt) as Texture;
                GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", GlassesTexture);
            }
            else
            {
                int BootsInt = UnityEngine.Random.Range(0, 48);
                Texture BootsTexture = Resources.Load("Boots/Boots" + BootsInt) as Texture;
                PlayerMeshFemale.GetComponent<Renderer>().materials[2].SetTexture("_MainTex", BootsTexture);
                // Shorts
                int ShortInt = UnityEngine.Random.Range(0, 4);
                Texture ShortTexture = Resources.Load("Shorts/Short" + ShortInt) as Texture;
                PlayerMeshFemale.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", ShortTexture);
                // Tattoos
                Texture TattooTexture = Resources.Load("Tattoos/Tattoo " + TattooInt) as Texture;
                PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", TattooTexture);

                // Clothes
                Texture ClothTexture = Resources.Load("Cloth/Cloth" + ClothInt) as Texture;
                PlayerMeshFemale.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", ClothTexture);

                // Skin
                Texture SkinTexture = Resources.Load("Skins/SkinFemale" + SkinInt) as Texture;
                PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_DiffuseBase", SkinTexture);

              
                if (GlassesInt == 0)
                {
                    GlasseMesh_Female.SetActive(false);
                }
                else
                {
                    GlasseMesh_Female.SetActive(true);
                    Texture GlassesTexture = Resources.Load("Glasses/Glasses " + GlassesInt) as Texture;
                    GlasseMesh_Female.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", GlassesTexture);

                }


                // The second rig ignores HairStyleInt and picks hair object 28 to 42 at random.
                // HairsList needs at least 43 entries or this indexing throws.
                HairCounter = UnityEngine.Random.Range(28, 43);
                HairsList[HairCounter].SetActive(true);
                ColorSwitchInt = HairColorInt;
                ColorSwitchFunc();
                // The colour goes to the hair just shown.
                if (HairCounter >= 0 && HairCounter < HairsList.Length)
                    HairsList[HairCounter].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
            }
            // An out-of-range ball index falls back to Ball0.
            if (BallInt < 0 || BallInt >= AllAvaibleBalls.Count)
            {
                BallInt = 0;
            }
            Texture Ball = Resources.Load("Balls/" + AllAvaibleBalls[BallInt]) as Texture;
            Player2BallMaterial.SetTexture("_MainTex", Ball);
            // The avatar image is made fully transparent until Get_Other_Player_Image delivers a
            // picture and sets it back to white.
            G_Play_Image_Player2.color = new Color(1f, 1f, 1f, 0f);

            Player2_LevelText2.text = Player2Level.ToString();
            // An empty name is shown as GUEST on both the scoreboard and the name label.
            if (Playe2Name != string.Empty)
            {
                Player2ScoreBoardName.text = Playe2Name;
                Player2NameText.text = Playe2Name;
            }
            else
            {
                Playe2Name = "GUEST";
                Player2ScoreBoardName.text = Playe2Name;
                Player2NameText.text = Playe2Name;
            }


            if (ContryCodePlayer2 != string.Empty)
            {
                Player2FlagImage2.sprite = Resources.Load("Flags/" + ContryCodePlayer2, typeof(Sprite)) as Sprite;
                Debug.Log("YEEEH");
                // Resources.Load gives null for a missing flag, and a null Unity object tests
                // false, so an unknown country code also ends on the Flags/XX sprite.
                if (!Player2FlagImage2.sprite)
                {
                    Player2FlagImage2.sprite = Resources.Load("Flags/XX", typeof(Sprite)) as Sprite;
                }
            }
            else
            {
                Player2FlagImage2.sprite = Resources.Load("Flags/XX", typeof(Sprite)) as Sprite;
            }









            CreateHimOnce = true;
        }


        // This sits outside the once-only block, so every call with a URL starts the download
        // coroutine. The coroutine's own once flag makes repeats after a success do nothing.
        if (Avatar_URL != string.Empty)
        {
            StartCoroutine(Get_Other_Player_Image(Avatar_URL));
        }
     }



     /// <summary>
     /// Downloads the avatar and shows it on both avatar images. Each pass makes a fresh request,
     /// and passes repeat until G_Play_Image_Player4 holds a sprite. It then sets once, which this
     /// class never clears.
     /// </summary>
     IEnumerator Get_Other_Player_Image(string Avatar_URL)
     {

         if (once == false)
         {


             while (!once)
             {
                 WWW www = new WWW(Avatar_URL);
                 yield return www;
                 User_Image_Player2 = www.texture;
                 // The sprite covers the whole downloaded texture with a centred pivot.
                 G_Play_Image_Player2.sprite = Sprite.Create(User_Image_Player2, new Rect(0, 0, User_Image_Player2.width, User_Image_Player2.height), new Vector2(0.5f, 0.5f));
                 G_Play_Image_Player2.gameObject.SetActive(true);
                 G_Play_Image_Player2.color = Color.white;
                 G_Play_Image_Player4.sprite = G_Play_Image_Player2.sprite;


                 if (G_Play_Image_Player4.sprite) once = true;
             }
         }
     }


     /// <summary>
     /// Sets HairColorSetup from ColorSwitchInt, with components given as 0–255 values divided by
     /// 255. Indices 0 and 1 give the same colour, and cases 6 down to 0 use the three-argument
     /// constructor, whose alpha is 1. Any other index only prints a message and keeps the old
     /// colour.
     /// </summary>
     public void ColorSwitchFunc()
     {
         switch (ColorSwitchInt)
         {
             case 14:
                 HairColorSetup = new Color((float)69 / 255, (float)176 / 255, (float)69 / 255, 1f);
                 break;
             case 13:
                 HairColorSetup = new Color((float)35 / 255, (float)35 / 255, (float)197 / 255, 1f);
                 break;
             case 12:
                 HairColorSetup = new Color((float)161 / 255, (float)38 / 255, (float)178 / 255, 1f);
                 break;
             case 11:
                 HairColorSetup = new Color((float)183 / 255, (float)166 / 255, (float)158 / 255, 1f);
                 break;
             case 10:
                 HairColorSetup = new Color((float)165 / 255, (float)107 / 255, (float)70 / 255, 1f);
                 break;
             case 9:
                 HairColorSetup = new Color((float)150 / 255, (float)25 / 255, (float)25 / 255, 1f);
                 break;
             case 8:
                 HairColorSetup = new Color((float)141 / 255, (float)74 / 255, (float)67 / 255, 1f);
                 break;
             case 7:
                 HairColorSetup = new Color((float)181 / 255, (float)82 / 255, (float)57 / 255, 1f);
                 break;
             case 6:
                 HairColorSetup = new Color((float)13 / 255, (float)13 / 255, (float)13 / 255);
                 break;
             case 5:
                 HairColorSetup = new Color((float)83 / 255, (float)61 / 255, (float)53 / 255);
                 break;
             case 4:
                 HairColorSetup = new Color((float)129 / 255, (float)101 / 255, (float)79 / 255);
                 break;
             case 3:
                 HairColorSetup = new Color((float)167 / 255, (float)133 / 255, (float)106 / 255);
                 break;
             case 2:
                 HairColorSetup = new Color((float)178 / 255, (float)172 / 255, (float)106 / 255);
                 break;
             case 1:
                 HairColorSetup = new Color(255f / 255f, 233f / 255f, 169f / 255f);
                 break;
             case 0:
                 HairColorSetup = new Color(255f / 255f, 233f / 255f, 169f / 255f);
                 break;
             default:
                 print("Incorrect RandomHit Int!");
                 break;
         }
     }

     /// <summary>
     /// Target123 is treated as the opponent's running hit count, so only its growth since the last
     /// call scores. Points are growth × 25 × Multiplier × ExtraMultiplier, with ExtraMultiplier
     /// raised to at least 1. For example, hits going 3 → 5 with Multiplier 2 and ExtraMultiplier 0
     /// add 2 × 25 × 2 × 1 = 100.
     /// </summary>
     public void UpdateScore(int Target123, int ShootsStarted, int ShootsHitted, int Multiplier, int MultiplierCounter, int ExtraMultiplier)
     {
         if (Target123 > OldHitPoints)
         {
             HitPointsDif = Target123 - OldHitPoints;
             if (HitPointsDif != 0)
             {
                 if (ExtraMultiplier < 1)
                 {
                     ExtraMultiplier = 1;
                 }
                 CalcInt = HitPointsDif * 25 * Multiplier * ExtraMultiplier;
                 Player2TotalScore += CalcInt;
             }
             // Runs while CalcInt still holds this call's gain, so the pop-up shows the added
             // points before CalcInt is zeroed at the end.
             Update_P2_ScoreText();
         }
         // Stored even when the count fell, so a lower value becomes the new baseline.
         OldHitPoints = Target123;
         // Lights the first MultiplierCounter arrows and hides the rest. With 5 arrows and a
         // counter of 3, arrows 0–2 show and 3–4 hide. Clamping keeps both loops inside the array.
         MultiplierCounter = Mathf.Clamp(MultiplierCounter, 0, Player2_Arrows.Length);
         for (int i = MultiplierCounter; i < Player2_Arrows.Length; i++)
         {
             Player2_Arrows[i].SetActive(false);
         }
         for (int i = 0; i < MultiplierCounter; i++)
         {
             Player2_Arrows[i].SetActive(true);
         }


         Player2_Score_Text.text = Player2TotalScore.ToString();
         Player2_Multiplier_Text.text = "x" + Multiplier;

         // The win board reads these opponent totals when the match ends.
         MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard>().TotalScoreInt_Player22 = Player2TotalScore;
         MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard>().TotalShotsInt_Player2 = ShootsStarted;
         MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard>().HitShotsInt_Player2 = ShootsHitted;




         CalcInt = 0;
     }

     /// <summary>
     /// Zeroes the opponent's tally and display and clears the win board's CalcOnce, so the next
     /// end of match applies rewards again. CreateHimOnce and once stay set, so a later
     /// CreateOpponent2 call neither rebuilds the look nor refetches the avatar.
     /// </summary>
     public void ResetOpponent()
     {
         OldHitPoints = 0;
         HitPointsDif = 0;
         Player2TotalScore = 0;
         for (int i = 0; i < Player2_Arrows.Length; i++)
         {
             Player2_Arrows[i].SetActive(false);
         }
         Player2_Score_Text.text = Player2TotalScore.ToString();
         Player2_Multiplier_Text.text = "x1";
         MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard>().TotalShotsInt_Player2 = 0;
         MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard>().TotalScoreInt_Player22 = 0;
         MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard>().HitShotsInt_Player2 = 0;
         MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard>().CalcOnce = false;
     }


     /// <summary>
     /// Plays the AddPlayer2Points animation and shows the gain held in CalcInt.
     /// </summary>
     void Update_P2_ScoreText()
     {
         Add_Score_text_player2.gameObject.GetComponent<Animator>().Play("AddPlayer2Points");
         Add_Score_text_player2.text = CalcInt.ToString();
     }

     public Text Player2_Score_Text;
     public Text Add_Score_text_player2;
     public Text Player2_Multiplier_Text;


     public GameObject MultiPlayer_WinBoard_GO;



     /// <summary>
     /// Points gained in the current UpdateScore call, zero between calls.
     /// </summary>
     public int CalcInt;

     public GameObject[] Player2_Arrows;


     public int HitPointsDif;
     public int Player2TotalScore;
     /// <summary>
     /// Hit count seen at the last UpdateScore call, used as the baseline for the next gain.
     /// </summary>
     public int OldHitPoints;

     /// <summary>
     /// Set after an avatar download succeeds, and stops any further downloads.
     /// </summary>
     bool once;

     public int ColorSwitchInt;
     private Texture2D User_Image_Player2;


     private Color HairColorSetup;
}
