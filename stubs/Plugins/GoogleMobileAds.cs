// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): no ad is fetched or drawn. Banners and
// interstitials record whether they were loaded, shown or hidden; Destroy unloads them. AdPosition is the
// game's own enum, so a banner takes its position as any enum value.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize(0, 0);
        public readonly int Width, Height;
        public AdSize(int width, int height) { Width = width; Height = height; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class BannerView
    {
        public readonly string AdUnitId;
        public readonly AdSize Size;
        public readonly System.Enum Position;
        public bool Loaded, Shown;
        public event EventHandler<EventArgs> OnAdLoaded;
        public BannerView(string adUnitId, AdSize size, System.Enum position) { AdUnitId = adUnitId; Size = size; Position = position; Shown = true; }
        public void LoadAd(AdRequest request) { Loaded = true; if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty); }
        public void Show() { Shown = true; }
        public void Hide() { Shown = false; }
        public void Destroy() { Loaded = Shown = false; }
    }

    public class InterstitialAd
    {
        public readonly string AdUnitId;
        public bool Loaded;
        public int ShownCount;
        public event EventHandler<EventArgs> OnAdLoaded;
        public InterstitialAd(string adUnitId) { AdUnitId = adUnitId; }
        public void LoadAd(AdRequest request) { Loaded = true; if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty); }
        public bool IsLoaded() { return Loaded; }
        public void Show() { if (Loaded) ShownCount++; }
        public void Destroy() { Loaded = false; }
    }
}
