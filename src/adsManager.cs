using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// On "PluginDeposu": the interstitial shown between matches. requestIntAd loads one when a match
/// starts; showIntAd shows it afterwards if it has loaded.
/// </summary>
public class adsManager : MonoBehaviour
{
    private string intAdUnitId = "ADMOB_INTERSTITIAL_AD_UNIT_ID";
    private InterstitialAd interstitial;

    public void requestIntAd()
    {
        interstitial = new InterstitialAd(intAdUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void showIntAd()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
