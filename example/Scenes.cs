using UnityEngine;

// Each level's objects as the game's scenes hold them, with blank placeholder art.
public static class Scenes {

	public static void Register () {
		GUISkin skin = Host.BlankSkin ();
		Host.Level (0, () => Intro (skin));
		Host.Level (1, () => Menu (skin));
		for (int level = 2; level <= 11; level++)
			Host.Level (level, () => Hud (skin));
	}

	// Level 0: the intro's three shots, two cameras, two listeners and the narration.
	static void Intro (GUISkin skin) {
		AnimationController intro = new GameObject ("Intro").AddComponent<AnimationController> ();
		intro.AnimationPlay1 = new GameObject ("Shot1");
		intro.AnimationPlay2 = new GameObject ("Shot2");
		intro.AnimationPlay3 = new GameObject ("Shot3");
		intro.Cam1 = new GameObject ("Camera1").AddComponent<Camera> ();
		intro.Cam3 = new GameObject ("Camera3").AddComponent<Camera> ();
		intro.Listener1 = intro.Cam1.gameObject.AddComponent<AudioListener> ();
		intro.Listener2 = intro.Cam3.gameObject.AddComponent<AudioListener> ();
		intro.AudioSpeech = new GameObject ("Speech");
		intro.AudioSpeech.SetActive (false);
		intro.mySkin = skin;
	}

	// Level 1: the main menu, its click sound and music switch, and the store's billing.
	static void Menu (GUISkin skin) {
		GameObject menu = new GameObject ("MainMenu");
		menu.AddComponent<AudioSource> ();
		MainMenuz script = menu.AddComponent<MainMenuz> ();
		script.mySkin = skin;
		script.btn_click = Host.Clip ("btn_click", 0.2f);
		script.musicOff = new GameObject ("MusicOff");
		script.musicOff.SetActive (false);
		new GameObject ("Billing").AddComponent<GamePlayExampleme> ();
	}

	// Levels 2 to 11: the level's HUD and the interstitial ad.
	static void Hud (GUISkin skin) {
		new GameObject ("InterstitialAd").AddComponent<AndroidAdMobBannerInterstitial> ();
		GameObject hud = new GameObject ("GameController");
		hud.AddComponent<GameControllerScriptC> ().myskin = skin;
		hud.AddComponent<ShowIntestritial> ();
	}
}
