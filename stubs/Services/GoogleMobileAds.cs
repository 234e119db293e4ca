// Stands in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service that is not rebuilt here:
// ads load at once and "show" by printing; a shown interstitial closes at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        readonly string mName;
        AdSize(string name) { mName = name; }
        public override string ToString() { return mName; }
    }

    public enum AdPosition { Top, Bottom }

    public class AdRequest
    {
        public class Builder
        {
            /// <summary>
            /// Ignores the id and records nothing; the SDK's builder keeps it so that requests from
            /// that device get test ads.
            /// </summary>
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly AdSize mSize;
        readonly AdPosition mPosition;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { mSize = size; mPosition = position; }

        public void LoadAd(AdRequest request) { Engine.Print(string.Format("[ad] banner {0} at {1}", mSize, mPosition)); }
    }

    public class InterstitialAd
    {
        bool mLoaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { mLoaded = true; }
        public bool IsLoaded() { return mLoaded; }

        public void Show()
        {
            Engine.Print("[ad] interstitial shown");
            mLoaded = false;
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }

        public void Destroy() { mLoaded = false; }
    }
}
