/*
 * Wraps Unity Ads for five game uses: a plain ad, an in-game ad that pays 25 or 75 gold, an ad
 * that grants an extra ball and extra time through StartScript, a store ad that loads the Training
 * scene, and an ad that pays gold and opens a reward panel. Four entry points initialize the SDK
 * only when it is supported and not yet initialized. Three of them then start a coroutine that
 * polls IsReady every frame before showing. Results come back through ShowOptions.resultCallback,
 * which updates the gold stored in ObscuredPrefs under "Gold" and the UI. Start polls readiness
 * only when IngameComOn is false, and sets IsReadyBool when an ad is ready.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class UnityTestAd : MonoBehaviour
{
    /// <summary>
    /// Panel shown with a sound after a finished gold ad; GetItemsFunc and GetGoldFunc hide it
    /// again.
    /// </summary>
    public GameObject RollBorderGO;

    /// <summary>
    /// When true, Start neither initializes ads nor polls readiness; the in-game path then
    /// initializes on demand.
    /// </summary>
    public bool IngameComOn;

    [SerializeField]
    private bool testMode;

    /// <summary>
    /// Set true by the readiness coroutine once an ad is ready; nothing in this class sets it back
    /// to false.
    /// </summary>
    public bool IsReadyBool;

    [SerializeField]
    private string androidGameId = "YOUR_UNITY_ADS_GAME_ID";

    /// <summary>
    /// Copy of the stored "NoCommercial" flag, read again each time ShowUnityVideoIngame runs.
    /// </summary>
    private int NoCommercial;

    public GameObject VideoCommercialsThankYouBorder;
    public Text VideoCommercialThankYouGoldText;
    private int NoCommercialInt;

    public GameObject ADSGO;

    public Text DebugLogText;

    public GameObject StartGO;

    void Start()
    {
        if (IngameComOn == false)
        {

            // The guard skips initialization when the SDK is already running or the platform has
            // no ad support.
            if (Advertisement.isSupported && !Advertisement.isInitialized)
            {
                Advertisement.Initialize(androidGameId, testMode);
            }

            TestUnityIsReady();
        }
    }

    /// <summary>
    /// Only logs the outcome; it grants nothing and changes no state.
    /// </summary>
    void HandleShowResultVideoGoldResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded credits.");
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }
    }

    /// <summary>
    /// Shows a plain ad once one is ready, with no result callback, so its outcome is never
    /// observed.
    /// </summary>
    public void ShowShortVideoADS()
    {
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(androidGameId, testMode);
        }

        StartCoroutine(ShowAdWhenReady());
    }

    IEnumerator ShowAdWhenReady()
    {
        // Polls once per frame with no timeout; if no ad becomes ready, the loop runs until the
        // GameObject is deactivated or destroyed.
        while (!Advertisement.IsReady())
            yield return null;

        Advertisement.Show();
    }

    IEnumerator ShowRewardAdWhenReady()
    {
        while (!Advertisement.IsReady())
            yield return null;

        // An empty placement id with null options shows the default placement and reports no
        // result back.
        Advertisement.Show(string.Empty, null);
    }

    public void TestUnityIsReady()
    {
        StartCoroutine(IsUNityADSRDY());
    }

    IEnumerator IsUNityADSRDY()
    {
        while (!Advertisement.IsReady())
        {
            yield return null;
        }

        // Set in the first frame in which an ad is ready.
        IsReadyBool = true;
    }

    /// <summary>
    /// Entry point for the extra-ball and extra-time reward; the ad is shown and StartScript is
    /// called in PlayUnityVideoAd, after the wait for readiness.
    /// </summary>
    public void ShowRewardVideoADS()
    {
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(androidGameId, testMode);
        }

        StartCoroutine(ShowRewardVideoADSWhenRdy());
    }

    IEnumerator ShowRewardVideoADSWhenRdy()
    {
        while (!Advertisement.IsReady())
            yield return null;

        PlayUnityVideoAd();
    }

    /// <summary>
    /// Unlike the other reward entry points, this shows the store ad at once without waiting, so an
    /// ad that is not ready shows nothing.
    /// </summary>
    public void UnlockGym()
    {
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(androidGameId, testMode);
        }

        StoreVideoADS();
    }

    /// <summary>
    /// A nonzero stored "NoCommercial" value suppresses the in-game ad entirely.
    /// </summary>
    public void ShowUnityVideoIngame()
    {
        NoCommercial = ObscuredPrefs.GetInt("NoCommercial");
        if (NoCommercial == 0)
        {
            Advertisement.Initialize(androidGameId, testMode);
            InGameVideoAds();
        }
    }

    bool InGameVideoAds()
    {
        Advertisement.Initialize(androidGameId, testMode);
        // If no ad is ready at this moment, nothing is shown and no gold is paid; there is no
        // retry.
        if (Advertisement.IsReady(string.Empty))
        {
            bool resultBool = true;
            Advertisement.Show(string.Empty, new ShowOptions
            {
                resultCallback = result =>
                {
                    switch (result)
                    {
                        case ShowResult.Finished:
                            resultBool = true;

                            int gold = ObscuredPrefs.GetInt("Gold");

                            // Random.Range with float bounds returns a value from 0 to 3000. Below
                            // 2250 pays 25 gold and the rest pays 75; for example, 1200 gives 25
                            // and 2600 gives 75, so about three finished ads in four pay 25.
                            float GoldGet = UnityEngine.Random.Range(0f, 3000f);

                            if (GoldGet < 2250f)
                            {
                                gold = gold + 25;
                                VideoCommercialThankYouGoldText.text = "25";
                            }

                            if (GoldGet >= 2250f)
                            {
                                gold = gold + 75;
                                VideoCommercialThankYouGoldText.text = "75";
                            }

                            // The gold is stored before the thank-you panel appears, and the panel
                            // shows the amount set in the text above.
                            ObscuredPrefs.SetInt("Gold", gold);
                            VideoCommercialsThankYouBorder.SetActive(true);
                            break;
                        case ShowResult.Failed:
                            resultBool = false;
                            break;
                        case ShowResult.Skipped:
                            resultBool = false;
                            break;
                    }
                }
            });

            return resultBool;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Plays the store ad if one is ready and loads the Training scene only after a finished view,
    /// through the LoadLevel component on this same GameObject; the method returns false on every
    /// path.
    /// </summary>
    bool StoreVideoADS()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show(string.Empty, new ShowOptions
            {
                resultCallback = result =>
                {
                    switch (result)
                    {
                        case ShowResult.Finished:

                            gameObject.GetComponent<LoadLevel>().LoadLevelFunc("Training");
                            break;
                        case ShowResult.Failed:

                            break;
                        case ShowResult.Skipped:

                            break;
                    }
                }
            });
        }

        return false;
    }

    public void GoTrainFunc()
    {
        StartCoroutine(GOToTraining());
    }

    /// <summary>
    /// Waits 1.5 seconds, sets both training flags to 0, then loads Training, so the flags are
    /// written before the scene changes.
    /// </summary>
    IEnumerator GOToTraining()
    {
        yield return new WaitForSeconds(1.5F);
        ObscuredPrefs.SetInt("TrainingPunchingBag", 0);
        ObscuredPrefs.SetInt("TrainingSparring", 0);
        gameObject.GetComponent<LoadLevel>().LoadLevelFunc("Training");
    }

    /// <summary>
    /// A finished view grants both extra time and extra ball through StartScript on StartGO; a
    /// failed or skipped view, or an ad that is not ready, refuses both, so each outcome sends a
    /// matched pair of calls.
    /// </summary>
    bool PlayUnityVideoAd()
    {
        if (Advertisement.IsReady(string.Empty))
        {
            bool resultBool = true;
            Advertisement.Show(string.Empty, new ShowOptions
            {
                resultCallback = result =>
                {
                    switch (result)
                    {
                        case ShowResult.Finished:
                            resultBool = true;
                            StartGO.GetComponent<StartScript>().GetExtraTime();
                            StartGO.GetComponent<StartScript>().GetExtraBall();
                            break;
                        case ShowResult.Failed:
                            resultBool = false;
                            StartGO.GetComponent<StartScript>().DontGotExtraBall();
                            StartGO.GetComponent<StartScript>().DontGotExtraTime();
                            break;
                        case ShowResult.Skipped:
                            resultBool = false;
                            StartGO.GetComponent<StartScript>().DontGotExtraBall();
                            StartGO.GetComponent<StartScript>().DontGotExtraTime();
                            break;
                    }
                }
            });

            return resultBool;
        }
        else
        {
            StartGO.GetComponent<StartScript>().DontGotExtraBall();
            StartGO.GetComponent<StartScript>().DontGotExtraTime();

            return false;
        }
    }

    /// <summary>
    /// Closes the reward panel opened by a finished gold ad.
    /// </summary>
    public void GetItemsFunc()
    {
        RollBorderGO.SetActive(false);
    }

    IEnumerator GetItems()
    {
        yield return new WaitForSeconds(1.5F);

        
    }


    //GOLD REWARDEDS BELOW

    public void ShowRewardVideoADSGold()
    {
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(androidGameId, testMode);
        }

        StartCoroutine(ShowRewardVideoADSGoldWhenRdy());
    }

    /// <summary>
    /// Amount of the latest gold reward; set in the finished callback and shown in Gold_Text.
    /// </summary>
    int GetGold;
    public Text Gold_Text;
    /// <summary>
    /// Holds the GlobalGoldScript whose CalcGold(0) is called after each gold reward.
    /// </summary>
    public GameObject GlobalGoldText;

    IEnumerator ShowRewardVideoADSGoldWhenRdy()
    {
        while (!Advertisement.IsReady())
            yield return null;

        PlayUnityVideoAdGold();
    }

    /// <summary>
    /// On a finished view, adds GetGold to the stored "Gold", shows the amount with the Gold_123
    /// animation, calls CalcGold(0) and opens RollBorderGO with its sound; a failed or skipped view
    /// changes nothing.
    /// </summary>
    bool PlayUnityVideoAdGold()
    {
        if (Advertisement.IsReady(string.Empty))
        {
            bool resultBool = true;
            Advertisement.Show(string.Empty, new ShowOptions
            {
                resultCallback = result =>
                {
                    switch (result)
                    {
                        case ShowResult.Finished:
                            resultBool = true;

                            float GoldGet = UnityEngine.Random.Range(0f, 3000f);
                            if (GoldGet < 2250f)
                            {
                                GetGold = 10;
                            }
                            if (GoldGet >= 2250f && GoldGet < 2750f)
                            {
                                GetGold = 10;
                            }
                            if (GoldGet >= 2750f && GoldGet <= 2900f)
                            {
                                GetGold = 10;
                            }
                            if (GoldGet > 2900f && GoldGet < 2970f)
                            {
                                GetGold = 10;
                            }
                            if (GoldGet > 2970f)
                            {
                                GetGold = 10;
                            }

                            Gold_Text.text = GetGold.ToString("");

                            // Reads the stored total, adds to it and writes it back, so the stored
                            // total grows by exactly GetGold for each finished ad.
                            int InnerGold = ObscuredPrefs.GetInt("Gold");
                            InnerGold = InnerGold + GetGold;
                            ObscuredPrefs.SetInt("Gold", InnerGold);

                            GlobalGoldText.GetComponent<GlobalGoldScript>().CalcGold(0);

                            Gold_Text.GetComponent<Animator>().Play("Gold_123");

                            // The panel stays open until GetGoldFunc or GetItemsFunc hides it.
                            RollBorderGO.SetActive(true);
                            RollBorderGO.GetComponent<PlaySingleSound>().PlaySound();

                            break;
                        case ShowResult.Failed:
                            resultBool = false;
                            break;
                        case ShowResult.Skipped:
                            resultBool = false;
                            break;
                    }
                }
            });

            return resultBool;
        }
        else
        {
            return false;
        }
    }

    public void GetGoldFunc()
    {
        RollBorderGO.SetActive(false);
    }
}
