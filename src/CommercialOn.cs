using UnityEngine;
using GoogleMobileAds.Api;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Shows the AdMob banner and interstitial only while ObscuredPrefs "NoCommercial" is 0. Both ad
/// objects are static, so every instance of this component in every scene shares them, and each
/// Start only decides whether to show or hide them.
/// </summary>
public class CommercialOn : MonoBehaviour {

    /// <summary>
    /// Null until RequestBanner runs. ShowBanner creates it only when it is null, so that path
    /// keeps a single banner for the whole run.
    /// </summary>
    public static BannerView bannerViewTop;
    /// <summary>
    /// Read only in Start. Until then it is 0, the int default, so a method called before Start
    /// treats ads as enabled.
    /// </summary>
    int NoCommercial;
    /// <summary>
    /// Start overwrites any inspector value: it becomes true, then false when IngameBool is set.
    /// </summary>
    public bool SceneWithBanner;
    string android_id;
    /// <summary>
    /// True for gameplay scenes: no banner is shown there and an interstitial is requested on
    /// start. When false, the separate IngameCommercials banner is hidden before this one is shown.
    /// </summary>
    public bool IngameBool;
    /// <summary>
    /// Replaced by every RequestFullscreen call.
    /// </summary>
    public static InterstitialAd FullScreenVideointerstitial;

    // Use this for initialization
    void Start () {

        // by default
        SceneWithBanner = true;


       


        // check type
        if (IngameBool)
        {
            //  hide it ingame
            SceneWithBanner = false;
        }
        else
        {
            // check for ingame banner
            if (IngameCommercials.bannerViewTop != null)
            {
                // hide other banner
                IngameCommercials.bannerViewTop.Hide();
            }
        }


        // check if commercial free
        NoCommercial = ObscuredPrefs.GetInt("NoCommercial");


        // set it
        if(IngameBool)
        {
            // dont show
            if (NoCommercial == 0)
            {
                // first check if there is a banner
                if (bannerViewTop == null)
                {
                    // check if we want one
                    if (SceneWithBanner)
                    {
                        // get banner
                        ShowBanner();
                        // show it
                        bannerViewTop.Show();
                    }
                }
                else
                {
                    // check if we want one
                    if (SceneWithBanner)
                    {
                        // show it
                        bannerViewTop.Show();
                    }
                    else
                    {
                        // hide it
                        bannerViewTop.Hide();
                    }
                }
            }
            else
            {
                // first check if there is a banner
                if (bannerViewTop != null)
                {
                    // hide it
                    bannerViewTop.Hide();
                }
            }



            // First fullscreen
            // On start
            RequestFullscreen();
        }

        // set it
        if (NoCommercial == 0)
        {
            // dont show
            if (IngameBool)
            {
                // hide it
                if (bannerViewTop != null)
                {
                    // In gameplay scenes the banner ends up hidden either way, because
                    // SceneWithBanner was set to false above.
                    bannerViewTop.Hide();
                }
            }
            else
            {
                // Menu scenes reuse the static banner or request one. ShowBanner already calls
                // Show, so the next line repeats it.
                Debug.Log("YEEEH");
                // get banner
                ShowBanner();
                // show it
                bannerViewTop.Show();
            }
        }
        else
        {
            // first check if there is a banner
            if (bannerViewTop != null)
            {
                // hide it
                bannerViewTop.Hide();
            }
        }

    }




    // *** UNITY OR ADMOB ****




    // SHOW FULLSCREEN
    public void ShowFullscreen()
    {
        // dont show
        if (NoCommercial == 0)
        {
            // first check if there is one
            if (FullScreenVideointerstitial != null)
            {
                // show it
                FullScreenVideointerstitial.Show();
            }
            else
            {
                // request fullscreen
                RequestFullscreen();
                // show it
                FullScreenVideointerstitial.Show();
            }
        }
    }


    // REQUEST FULLSCREEN
    public void RequestFullscreen()
    {
        // dont show
        if (NoCommercial == 0)
        {
            // Each call builds a new InterstitialAd and starts loading it, replacing whatever the
            // static field held, even an ad that has already loaded; the old one is destroyed.
            string BannerId;

            // android adUnitas
            BannerId = "ca-app-pub-0000000000000000/0000000000";


            // init
            if (FullScreenVideointerstitial != null) FullScreenVideointerstitial.Destroy();
            FullScreenVideointerstitial = new InterstitialAd(BannerId);


            // Create an empty ad request.
            AdRequest request = new AdRequest.Builder().Build();
            // Load the interstitial with the request.
            FullScreenVideointerstitial.LoadAd(request);
        }
    }






    // TEST BANNER
    public void TestBanner()
    {
        // dont show
        if (NoCommercial == 0)
        {
            // Create an empty ad request.
            RequestBanner();
        }
    }

    // SHOW BANNER
    public void ShowBanner()
    {
        // dont show
        if (NoCommercial == 0)
        {
            // first check if there is one
            if (bannerViewTop != null)
            {
                // show it
                bannerViewTop.Show();
            }
            else
            {
                // get banner and show it
                RequestBanner();
                // show it
                bannerViewTop.Show();
            }
        }
	}


    // HIDE BANNER
    public void HideBanner()
    {
        // dont show
        if (NoCommercial == 0)
        {
            // first check if there is one
            if (bannerViewTop != null)
            {
                // hide it
                bannerViewTop.Hide();
            }
        }
    }


    // REQUEST BANNER
    void RequestBanner()
    {
        // dont show
        if (NoCommercial == 0)
        {
            // Each call builds a new bottom SmartBanner and replaces the static reference, destroying
            // the old banner. ShowBanner calls this only when no banner exists, but TestBanner
            // calls it unconditionally.
            string BannerId;

            // android adUnitas
            BannerId = "ca-app-pub-0000000000000000/1111111111";


            // first initialize as empty
            if (bannerViewTop != null) bannerViewTop.Destroy();
            bannerViewTop = new BannerView(BannerId, AdSize.SmartBanner, AdPosition.Bottom);


            // Create an empty ad request.
            AdRequest request = new AdRequest.Builder().Build();
            // Load the banner with the request.
            bannerViewTop.LoadAd(request);
        }
    }
}
