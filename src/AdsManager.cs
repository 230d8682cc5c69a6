using UnityEngine.Advertisements;

// The game's ads: each call asks the ad service for one ad.
public class AdsManager {
    public static readonly AdsManager Instance = new();

    public void showSmallBanner() {
        Advertisement.Show("banner_small");
    }
    public void showBanner_Large() {
        Advertisement.Show("banner_large");
    }
    public void ShowInterstitail() {
        Advertisement.Show("interstitial");
    }
    public void showUnityAdmob() {
        Advertisement.Show("video");
    }
}
