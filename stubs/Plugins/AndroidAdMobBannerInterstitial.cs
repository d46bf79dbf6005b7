// Stand-in for the ad plug-in's interstitial component (the ad network is not rebuilt): the scripts
// find it on the object named "InterstitialAd"; ShowBanner records that an interstitial was shown.
using UnityEngine;

public class AndroidAdMobBannerInterstitial : MonoBehaviour {

	public void ShowBanner () {
		Host.Device.Add ("interstitial shown");
	}
}
