/*
 * Lazily created singleton around Google Mobile Ads that loads bottom banners and interstitials.
 * Construction makes a persistent GameObject named AdMobManager unless one already exists by that
 * name. LoadInterstitial builds a fresh interstitial and sets how many ShowInterstitial calls to
 * skip, and ShowInterstitial counts those down before showing the loaded ad. A close event sets a
 * flag so the next request destroys the old ad before replacing it. Both request paths use the
 * Android ad unit and test device IDs.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobManager
{
	private static AdMobManager mInstance;

	private const string ANDROID_BANNER_ID = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
	private const string ANDROID_INTER_ID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	private const string IOS_BANNER_ID = "YOUR_IOS_BANNER_AD_UNIT_ID";
	private const string IOS_INTER_ID = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

	private const string ANDROID_TEST_DEVICE_ID = "YOUR_ANDROID_TEST_DEVICE_ID";
	private const string IOS_TEST_DEVICE_ID = "YOUR_IOS_TEST_DEVICE_ID";

    /// <summary>
    /// Set only when the constructor created the object; it stays null if one was found by name.
    /// </summary>
    private GameObject mAdMobManager;

    //--- Interstitial ---
    private InterstitialAd mInterstitial;
	private AdRequest mInterstitialRequest;
	/// <summary>
	/// Set by HandleInterstitialClosed and cleared at the end of each RequestInterstitial.
	/// </summary>
	private bool mInterstitialCloseFlg;
    /// <summary>
    /// Remaining loaded ShowInterstitial calls to skip. With 2, the first two return false and
    /// leave 1, then 0, and the third shows; it then stays 0, so later calls show until
    /// LoadInterstitial resets it.
    /// </summary>
    private int mInterstitialThroughCnt;
	
    public AdMobManager()
    {
		if (!GameObject.Find ("AdMobManager")) {
			mAdMobManager = new GameObject ();
			mAdMobManager.name = "AdMobManager";
			Object.DontDestroyOnLoad (mAdMobManager);
		}
    }

	public static AdMobManager Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new AdMobManager();
			}
			return mInstance;
		}
	}
    
    public void LoadBanner(bool smartBanner)
    {
		RequestBanner (smartBanner);
    }

    public void LoadInterstitial(int throughCnt)
    {
		RequestInterstitial ();
        mInterstitialThroughCnt = throughCnt;
    }
    
    public bool IsLoadedInterstitial()
    {
        if (mInterstitial != null) return mInterstitial.IsLoaded();
        else return false;
    }
    
    public bool ShowInterstitial()
    {
        if (IsLoadedInterstitial())
        {
            if (mInterstitialThroughCnt <= 0)
            {
                mInterstitial.Show();
                return true;
            }
            else mInterstitialThroughCnt--;
        }
        return false;
    }

    private void RequestBanner(bool smartBanner)
    {
		string adId = ANDROID_BANNER_ID;
		string testId = ANDROID_TEST_DEVICE_ID;

		// A new BannerView is made on every call and no reference to it is kept.
		BannerView banner = new BannerView(adId, smartBanner ? AdSize.SmartBanner : AdSize.Banner, AdPosition.Bottom);

		AdRequest request = new AdRequest.Builder().AddTestDevice(testId).Build();

		banner.LoadAd(request);
    }

    private void RequestInterstitial()
    {
		string adId = ANDROID_INTER_ID;
		string testId = ANDROID_TEST_DEVICE_ID;

		if (mInterstitialCloseFlg)
		{
			mInterstitial.Destroy ();
		}

		mInterstitial = new InterstitialAd(adId);

		mInterstitial.OnAdClosed += HandleInterstitialClosed;

		mInterstitialRequest = new AdRequest.Builder().AddTestDevice(testId).Build();

		mInterstitial.LoadAd(mInterstitialRequest);

		mInterstitialCloseFlg = false;
    }

    private void HandleInterstitialClosed(object sender, System.EventArgs e)
    {
		mInterstitialCloseFlg = true;
    }
}
