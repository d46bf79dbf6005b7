/*
 * Drives the in-level HUD on registered scenes. Each test loads a build index, steps frames, and
 * reads PlayerPrefs, the controls recorded in Host.Drawn, and the messages in Host.Device.
 * Together they check flag resets, reload frames, pause buttons, per-level clear rewards, and the
 * game-over dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : SceneTest {

	static void Hud (int level) {
		Scenes.Register ();
		Host.Load (level);
		// One frame lets the HUD's Start run before the test reads anything.
		Host.Step (Host.Frame);
	}

	static int Interstitials () {
		return Host.Device.Count (d => d == "interstitial shown");
	}

	// Each level's clear flag, by build index.
	static void Cleared (int level, bool value) {
		// Builds 3 and 8 share a flag, as do 4 and 9 and also 6 and 11. Any index outside 2–11
		// sets nothing.
		switch (level) {
		case 2: EnemyActivation22.LevelClear = value; break;
		case 3: case 8: EnemyControllerCityNight.LevelClear = value; break;
		case 4: case 9: EnemyControllerArabian.ArabianLevelClear = value; break;
		case 5: EnemyControllerMiddleEast.LevelClear = value; break;
		case 6: case 11: EnemyControllerShanty.ShantyLevelClear = value; break;
		case 7: EnemyControllerCityStreet2.EnemiesStreet2LevelClear = value; break;
		case 10: EnemyControllerMiddleEast2.LevelClear = value; break;
		}
	}

	[Fact]
	public void StartResetsTheLevelFlagsAndTheHudDrawsKillsAndTheReloadFrames () {
		string[] flags = { "Reload", "Fire", "EnemyKill", "PauseAd", "NextLevel", "Endgame" };
		foreach (string flag in flags)
			PlayerPrefs.SetInt (flag, 1);
		Hud (2);
		// Start zeroes all six flags and sets both ad flags to 1, without showing an interstitial.
		Assert.All (flags, flag => Assert.Equal (0, PlayerPrefs.GetInt (flag)));
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelClearAd"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GameOverAd"));
		Assert.Equal (0, Interstitials ());

		PlayerPrefs.SetInt ("EnemyKill", 3);
		PlayerPrefs.SetInt ("bestKill", 9);
		PlayerPrefs.SetInt ("Reload", 1);
		List<int> frames = new List<int> ();
		// Records, over 31 frames, the one style in 8–13 drawn for the reload.
		for (int i = 0; i < 31; i++) {
			Host.Step (Host.Frame);
			frames.Add (Host.Drawn.Single (d => d.style >= 8 && d.style <= 13).style);
		}
		// The two style-26 labels show EnemyKill, then bestKill.
		Assert.Equal (new[] { "3", "9" }, Host.Drawn.Where (d => d.style == 26).Select (d => d.text));
		// Collapsing repeats gives 9, 10, 11, 12, 13, 8, 9: the frames advance, wrap from 13 back
		// to 8, and style 10 is held for five frames.
		Assert.Equal (new[] { 9, 10, 11, 12, 13, 8, 9 }, frames.Where ((style, i) => i == 0 || frames[i - 1] != style));
		Assert.Equal (5, frames.Count (style => style == 10));
	}

	[Fact]
	public void PauseStopsTimeShowsOneInterstitialAndItsButtonsResumeRestartOrLeave () {
		Hud (2);
		// Pressing the style-16 button stops time and draws one style-17 box; a second later one
		// interstitial has been shown and PauseAd is back to 0.
		Press (16);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (1, Drawn (17, "Box"));
		Host.Wait (1f);
		Assert.Equal (1, Interstitials ());
		Assert.Equal (0, PlayerPrefs.GetInt ("PauseAd"));
		Press (18);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0, Drawn (17));

		GameObject hud = GameObject.Find ("GameController");
		Press (16);
		// The style-19 button reloads build 2: the old GameController is destroyed, a new one
		// exists, and one spinner message is logged.
		Press (19);
		Assert.True (!hud && GameObject.Find ("GameController"));
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Host.Device.Count (d => d.StartsWith ("spinner")));
		Press (16);
		Press (20);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (2, Host.Device.Count (d => d.StartsWith ("spinner")));
	}

	[Fact]
	public void EachLevelClearsOnItsOwnFlagAndPaysForItsReloadsOnce () {
		// Every other level's flag is set true and only this level's is false, so a HUD reacting
		// to the wrong flag would clear at once.
		for (int level = 2; level <= 11; level++) {
			for (int other = 2; other <= 11; other++)
				Cleared (other, true);
			Cleared (level, false);
			PlayerPrefs.SetInt ("Score", 1000);
			Hud (level);
			PlayerPrefs.SetInt ("EnemyKill", level);
			// Gives 0–7 reloads over builds 2–9, then 0 and 1 for builds 10 and 11.
			int reloads = (level - 2) % 8;
			for (int i = 0; i < reloads; i++) {
				PlayerPrefs.SetInt ("ReloadCount", 1);
				Host.Step (Host.Frame);
			}
			// Five seconds without the flag leaves the score at 1000.
			Host.Wait (5f);
			Assert.Equal (1000, PlayerPrefs.GetInt ("Score"));
			Cleared (level, true);
			Host.Wait (1f);
			// The reward tiers: 0 reloads pay 0, 1–3 pay 300, 4–6 pay 200, 7 pay 100; build 9,
			// with 7 reloads, pays 100.
			int dollars = reloads == 0 ? 0 : reloads <= 3 ? 300 : reloads <= 6 ? 200 : 100;
			Assert.Equal (1000 + dollars, PlayerPrefs.GetInt ("Score"));
			Assert.Equal (reloads, PlayerPrefs.GetInt ("Star" + (level - 1)));
			Assert.Equal (0, Drawn (21));
			// The style-21 clear box appears only about three seconds after the flag.
			Host.Wait (3.1f);
			Assert.Equal (1, Drawn (21, "Box"));
			Host.Wait (1f);
			// The score is checked again one second later to show the reward was not paid twice.
			Assert.Equal (1000 + dollars, PlayerPrefs.GetInt ("Score"));
			Assert.Equal (level, PlayerPrefs.GetInt ("bestKill"));
			Assert.Equal (1, Interstitials ());
			Press (22);
			Assert.Equal (1, Application.loadedLevel);
			Assert.Equal (1, Drawn (6, "Box"));
			// Every build but 11 unlocks the next level's key.
			Assert.Equal (level < 11 ? 1 : 0, PlayerPrefs.GetInt ("UnlockedLevel" + level));
			Assert.Equal (1, PlayerPrefs.GetInt ("Level" + (level - 1) + "Completed"));
			Host.Device.Clear ();
		}

		// All clear flags are still true from the loop, so after 4.1 s build 3's clear dialog is
		// up, and its style-19 button reloads build 3.
		Hud (3);
		Host.Wait (4.1f);
		Press (19);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Contains ("spinner shown: InversedLarge", Host.Device);
	}

	[Fact]
	public void DeathOpensTheGameOverDialogThreeSecondsLaterAndStopsTime () {
		Hud (3);
		PlayerPrefs.SetInt ("EnemyKill", 6);
		PlayerPrefs.SetInt ("PlayerDead", 1);
		// The style-23 dialog is absent at 2.9 s after death and present by 3.1 s.
		Host.Wait (2.9f);
		Assert.Equal (0, Drawn (23));
		Host.Wait (0.2f);
		Assert.Equal (1, Drawn (23, "Box"));
		Assert.Equal (0f, Time.timeScale);
		Host.Wait (1f);
		Assert.Equal (1, Interstitials ());
		Assert.Equal (6, PlayerPrefs.GetInt ("bestKill"));

		// PlayerDead is cleared before the reload so the fresh HUD does not reopen the dialog. It
		// is set again afterwards so the dialog returns and its style-20 button can be pressed.
		PlayerPrefs.SetInt ("PlayerDead", 0);
		GameObject hud = GameObject.Find ("GameController");
		Press (19);
		Assert.True (!hud && Application.loadedLevel == 3);
		Assert.Equal (1f, Time.timeScale);
		PlayerPrefs.SetInt ("PlayerDead", 1);
		Host.Wait (3.1f);
		Press (20);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (2, Host.Device.Count (d => d.StartsWith ("spinner")));
	}
}
