/*
 * Sets up the scene's day or night look in Awake from the stored Weather, GameMode and
 * TargetScoreStage values. In game mode 2 the stage overrides Weather; the other side's objects
 * are destroyed, the chosen side's objects are activated, and the selected player's outfit
 * material is tinted. Night games may add rain or start a repeating lightning coroutine.
 * MultiplayerWeather separately switches among the sun, snow and rain objects, and with game mode
 * 100 Awake changes nothing.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class WeatherScript : MonoBehaviour {

    /// <summary>
    /// LightningBoltGOs needs at least two entries and LightsOfBolGO at least four for the blizzard
    /// coroutine.
    /// </summary>
    public GameObject[]DayGOs, NightGOs, LightningBoltGOs, LightsOfBolGO, End_Start_GO_NIGHT, End_Start_GO_DAY;

    /// <summary>
    /// Indexed by the stored "YourPlayer" value, so that value must be a valid index here.
    /// </summary>
    public Material[] Cloth_Material;

    public GameObject BallGO, PlayerGO, Normal_Rain_GO, SunGO, SnowGO, RainGO;

    void Awake()
    {
        int Weather = ObscuredPrefs.GetInt("Weather");
        int ChoosedGameMode = ObscuredPrefs.GetInt("GameMode");
        int TargetScoreStage = ObscuredPrefs.GetInt("TargetScoreStage");

        // Game mode 100 skips all of Awake and leaves every object as it was placed in the scene.
        if(ChoosedGameMode != 100)
        {
            if(ChoosedGameMode == 2 && TargetScoreStage >= 50 && TargetScoreStage < 70)
            {
                Weather = 1;
            }
            // The && operator binds tighter than ||, so this reads as (mode 2 and stage below 50)
            // or (stage above 70 and mode 2). Together with the rule above, mode 2 stages 50 to 69
            // force night, other stages force day, and stage 70 keeps the stored Weather.
            if(ChoosedGameMode == 2 && TargetScoreStage < 50 || TargetScoreStage > 70 && ChoosedGameMode == 2)
            {
                Weather = 0;
            }

            // Weather 0 means day; every other value, including ones outside 0 and 1, takes the
            // night branch.
            if (Weather == 0) //DAY
            {
                for (int i = 0; i < NightGOs.Length; i++)
                {
                    if (NightGOs[i])
                    {
                        Destroy(NightGOs[i]);
                    }
                }

                int MySelectedPlayer = ObscuredPrefs.GetInt("YourPlayer");
                // The outfit material is shared, so a night game's grey is undone here.
                Cloth_Material[MySelectedPlayer].color = Color.white;

                for (int i = 0; i < DayGOs.Length; i++)
                {
                    DayGOs[i].SetActive(true);
                }
            }

            else //NIGHT
            {
                for (int i = 0; i < DayGOs.Length; i++)
                {
                    if (DayGOs[i])
                    {
                        Destroy(DayGOs[i]);
                    }
                }

                for (int i = 0; i < NightGOs.Length; i++)
                {
                    NightGOs[i].SetActive(true);
                }

                if (ChoosedGameMode != 2) //EĞER MODE SOLO İSE BLIZZARD YAP
                {
                    StartCoroutine(Weather_Blizzard(4f));
                }
                else //EĞER MODDA 2. COMP PLAYLIST SEÇİLDİYSE
                {

                    // In mode 2, stages 50 to 69 arrive here through the forced night above, and
                    // both ranges only turn on the ordinary rain.
                    if (TargetScoreStage >= 50 && TargetScoreStage < 60)
                    {
                        Normal_Rain_GO.SetActive(true);
                    }

                    if (TargetScoreStage >= 60 && TargetScoreStage < 70)
                    {
                        Normal_Rain_GO.SetActive(true);
                    }

                    // This range keeps the rain but destroys the night objects activated a few
                    // lines earlier, so the scene keeps neither the day set nor the night set.
                    if (TargetScoreStage >= 70 && TargetScoreStage < 90)
                    {
                        Normal_Rain_GO.SetActive(true);

                        for (int i = 0; i < NightGOs.Length; i++)
                        {
                            if (NightGOs[i])
                            {
                                Destroy(NightGOs[i]);
                            }
                        }
                    }

                    if (TargetScoreStage >= 90)
                    {
                        StartCoroutine(Weather_Blizzard(4f));
                    }
                }


                //ÖZEL GECE COMPETITION MOD

                int MySelectedPlayer = ObscuredPrefs.GetInt("YourPlayer");

                // Greys the selected player's outfit material for every night game, whichever rain
                // or blizzard was chosen.
                Cloth_Material[MySelectedPlayer].color = Color.gray;
            }

            // Both end and start sets are switched off for day and night alike, and null entries
            // are skipped.
            for (int i = 0; i < End_Start_GO_NIGHT.Length; i++)
            {
                if (End_Start_GO_NIGHT[i])
                {
                    End_Start_GO_NIGHT[i].SetActive(false);
                }
            }

            for (int i = 0; i < End_Start_GO_DAY.Length; i++)
            {
                if (End_Start_GO_DAY[i])
                {
                    End_Start_GO_DAY[i].SetActive(false);
                }
            }
        }
        

    }

    /// <summary>
    /// Value 0 shows the sun, 1 the snow and 2 the rain. Any other value leaves all three hidden.
    /// </summary>
    public void MultiplayerWeather(int WeatherInt)
    {

        // Hiding all three first means a later call with a new value never leaves the previous
        // weather visible.
        SunGO.SetActive(false);
        SnowGO.SetActive(false);
        RainGO.SetActive(false);

        if (WeatherInt == 0)
        {
            SunGO.SetActive(true);
        }
        if(WeatherInt == 1)
        {
            SnowGO.SetActive(true);
        }
        if(WeatherInt == 2)
        {
            RainGO.SetActive(true);
        }
    }

    /// <summary>
    /// Plays a fixed sequence of bolt particles and Animator flashes; one pass waits about 17.95
    /// seconds in total (3.5 + 0.15 + 3.5 + 0.15 + 2.5 + 1.6 + 4 + 0.15 + 2.25 + 0.15).
    /// </summary>
    IEnumerator Weather_Blizzard(float waitTime)
    {
        yield return new WaitForSeconds(3.5F);
       
        LightningBoltGOs[0].SetActive(true);
        LightningBoltGOs[0].GetComponent<ParticleSystem>().Play();


        yield return new WaitForSeconds(0.15F);
        LightsOfBolGO[0].GetComponent<Animator>().gameObject.SetActive(true);

        LightsOfBolGO[0].GetComponent<Animator>().Play("LightinBlizzard");



        yield return new WaitForSeconds(3.5F);
        LightningBoltGOs[1].SetActive(true);
        LightningBoltGOs[1].GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(0.15F);
        LightsOfBolGO[1].GetComponent<Animator>().gameObject.SetActive(true);
        LightsOfBolGO[1].GetComponent<Animator>().Play("LightinBlizzard");


        yield return new WaitForSeconds(2.5F);
        LightsOfBolGO[2].GetComponent<Animator>().gameObject.SetActive(true);

        LightsOfBolGO[2].GetComponent<Animator>().Play("LightinBlizzard");


        yield return new WaitForSeconds(1.6F);
        LightsOfBolGO[3].GetComponent<Animator>().gameObject.SetActive(true);

        LightsOfBolGO[3].GetComponent<Animator>().Play("LightinBlizzard");


        yield return new WaitForSeconds(4F);
       
        LightningBoltGOs[0].SetActive(true);
        LightningBoltGOs[0].GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(0.15F);
        
        LightsOfBolGO[1].GetComponent<Animator>().Play("LightinBlizzard");
        LightsOfBolGO[1].GetComponent<Animator>().gameObject.SetActive(true);

        yield return new WaitForSeconds(2.25F);
        LightningBoltGOs[1].SetActive(true);
        LightningBoltGOs[1].GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(0.15F);
        LightsOfBolGO[2].GetComponent<Animator>().Play("LightinBlizzard");
        LightsOfBolGO[2].GetComponent<Animator>().gameObject.SetActive(true);





        // Each pass starts a fresh coroutine and then ends, so the storm repeats until this
        // GameObject is deactivated or destroyed; bolts and lights are never switched off between
        // passes.
        StartCoroutine(Weather_Blizzard ( waitTime ));
    }
}
