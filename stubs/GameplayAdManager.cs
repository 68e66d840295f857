// Stand-in for the ad service (not the real one): nothing is fetched or shown; it logs what would
// be shown and keeps whether a banner is up.
using UnityEngine;

public class GameplayAdManager : MonoBehaviour
{
    public bool BannerShown;

    public void ShowBanner()
    {
        BannerShown = true;
        Debug.Log("Ad: banner shown");
    }

    public void RemoveBanner()
    {
        BannerShown = false;
        Debug.Log("Ad: banner removed");
    }

    public void ShowInterstitial()
    {
        Debug.Log("Ad: interstitial shown");
    }
}
