using UnityEngine;

public class ShowIntestritial : MonoBehaviour {

	private AndroidAdMobBannerInterstitial interstitial;
	
	// Use this for initialization
	void Start () {
		// This looks the object up by name and the component by string, so a renamed object or
		// class throws at the cast or call.
		interstitial = (AndroidAdMobBannerInterstitial)GameObject.Find("InterstitialAd").GetComponent("AndroidAdMobBannerInterstitial");
	}
	
	// Update is called once per frame
	void Update () {
		// Resetting the flag makes each "PauseAd" request show the ad once.
		if(PlayerPrefs.GetInt("PauseAd") == 1){
		interstitial.ShowBanner();
		PlayerPrefs.SetInt("PauseAd",0);
		}
	}
}
