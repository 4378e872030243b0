/*
 * Keeps one InterstitialAd from the Google Mobile Ads plugin alive across scenes and exposes it
 * through the static instance. Callers request an ad, then show it. If the ad is not loaded yet, a
 * single delayed retry tries to show it later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

public class _AdMob : MonoBehaviour {
     
    public static _AdMob instance;
    public static bool firstLoginShow;
    public static bool firstGameShow;

    private InterstitialAd interstitial;

    void Awake()
    {
        // The last _AdMob to wake becomes instance and survives scene loads; both static show
        // flags are reset to false every time this runs.
        instance = this;
        DontDestroyOnLoad(instance);
        firstLoginShow = false;
        firstGameShow = false;
    }

    // Use this for initialization
    void Start () {

        RequestInterstitial();
    }

    public void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Initialize an InterstitialAd.
        if (interstitial == null)
        {
            // Created once and reused; later calls only reload it when no ad is currently loaded.
            interstitial = new InterstitialAd(adUnitId);
        }
        // Load an interstitial ad
        if (!interstitial.IsLoaded())
        {
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
        }
    }

    public bool CheckLoaded()
    {
        return interstitial.IsLoaded();
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            RequestInterstitial();
            StartCoroutine(ShowAd());
        }
    }

    IEnumerator ShowAd()
    {
        yield return new WaitForSeconds(7f);
        if (interstitial.IsLoaded()) // one more try, no chain of them
            interstitial.Show();
    }

    public void AdDestroy()
    {
        interstitial.Destroy();
    }
}
