/*
 * Checks the main menu, build 1, by pressing drawn buttons by style and reading the boxes drawn
 * next, PlayerPrefs, and the messages in Host.Device. It covers page navigation, sound and music
 * toggles, level select with stars and locks, store purchases paid with the score, coin packs, and
 * the quit popup opened by Escape.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	static void Menu () {
		Scenes.Register ();
		Host.Load (1);
		Host.Step (Host.Frame);
	}

	[Fact]
	public void MainMenuOpensEachPageAndTheBackButtonsReturnWhereTheScriptSays () {
		Menu ();
		// The main page draws exactly four buttons, styles 2 to 5, in that order.
		Assert.Equal (new[] { 2, 3, 4, 5 }, Host.Drawn.Where (d => d.kind == "Button").Select (d => d.style));
		Press (2);
		Assert.Equal (1, Drawn (6, "Box"));
		Press (8);
		// Style 8 led back to the main page, since style 3 is pressed there next.
		Press (3);
		Assert.Equal (1, Drawn (53, "Box"));
		Press (17);
		Press (4);
		Press (5);
		Assert.Equal (new[] { "url opened: http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.target.killer.mission",
			"url opened: https://play.google.com/store/apps/developer?id=Example+Studio" }, Host.Device.Where (d => d.StartsWith ("url")));
		Press (2);
		Press (9);
		Assert.Equal (1, Drawn (11, "Box"));
		// Style 17 returns to different pages depending on the page it is on: page 6 from the
		// store page 11, and the main page from page 38.
		Press (17);
		Assert.Equal (1, Drawn (6, "Box"));
		Press (37);
		Assert.Equal (1, Drawn (38, "Box"));
		Press (17);
		Assert.Equal (1, Drawn (2));

		// A set NextLevel flag opens page 6 directly on load and is cleared.
		PlayerPrefs.SetInt ("NextLevel", 1);
		Menu ();
		Assert.Equal (1, Drawn (6, "Box"));
		Assert.Equal (0, PlayerPrefs.GetInt ("NextLevel"));
	}

	[Fact]
	public void SettingsToggleSoundAndMusicAndTheClickPlaysOnlyWithSoundOn () {
		Menu ();
		Press (3);
		Host.Device.Clear ();
		// The second style-54 button turns sound off, and the first turns music on and hides
		// musicOff. With sound off, neither press plays a click.
		Press (54, 1);
		Assert.Equal ("False", PlayerPrefs.GetString ("Sound Status"));
		Press (54);
		Assert.Equal ("True", PlayerPrefs.GetString ("Music On"));
		Assert.False (GameObject.Find ("MainMenu").GetComponent<MainMenuz> ().musicOff.activeSelf);
		Assert.Empty (Host.Device);
		// With sound back on, this press and the next each log one click.
		Press (55, 1);
		Assert.Equal ("True", PlayerPrefs.GetString ("Sound Status"));
		Press (55);
		Assert.Equal ("False", PlayerPrefs.GetString ("Music On"));
		Assert.True (GameObject.Find ("MainMenu").GetComponent<MainMenuz> ().musicOff.activeSelf);
		Assert.Equal (new[] { "sound played: btn_click", "sound played: btn_click" }, Host.Device);
	}

	[Fact]
	public void LevelSelectStartsUnlockedLevelsOnlyAndShowsStarsAndScore () {
		PlayerPrefs.SetInt ("Score", 1234);
		PlayerPrefs.SetInt ("Star1", 2);
		PlayerPrefs.SetInt ("Star2", 5);
		PlayerPrefs.SetInt ("Star3", 9);
		PlayerPrefs.SetInt ("Star8", 7);
		PlayerPrefs.SetInt ("UnlockedLevel5", 1);
		Menu ();
		Press (2);
		Assert.Equal ("1234", Host.Drawn.Single (d => d.style == 40).text);
		// Seven style-33 boxes in all, added as 3 + 2 + 1 + 1 across the four levels with Star
		// keys set.
		Assert.Equal (3 + 2 + 1 + 1, Drawn (33, "Box"));
		Assert.Equal (8, Drawn (52, "Button"));
		// A locked level's style-52 button neither loads a level nor shows a spinner.
		Press (52);
		Assert.Equal (1, Application.loadedLevel);
		Assert.DoesNotContain (Host.Device, d => d.StartsWith ("spinner"));
		// UnlockedLevel5 enables the second style-7 button, which loads build 6.
		Press (7, 1);
		Assert.Equal (6, Application.loadedLevel);
		Assert.Contains ("spinner shown: InversedLarge", Host.Device);

		Menu ();
		Press (2);
		// The first style-7 button, which needs no unlock key, loads build 2.
		Press (7);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void StoreSellsForScoreAndOffersCoinsWhenScoreIsShort () {
		PlayerPrefs.SetInt ("Score", 5500);
		Menu ();
		Press (2);
		Press (9);
		// Each pair is a category button and the box style it opens; style 17 then returns to the
		// store box, style 11.
		foreach (int[] category in new[] { new[] { 12, 21 }, new[] { 13, 32 }, new[] { 14, 22 }, new[] { 15, 27 }, new[] { 16, 28 } }) {
			Press (category[0]);
			Assert.Equal (1, Drawn (category[1], "Box"));
			Press (17);
			Assert.Equal (1, Drawn (11, "Box"));
		}
		Press (16);
		Press (34);
		// The purchase takes 5000 of the 5500 score.
		Assert.Equal (500, PlayerPrefs.GetInt ("Score"));
		Assert.Equal (1, PlayerPrefs.GetInt ("p90Buy"));
		Press (30, 0);
		Assert.Equal (8, PlayerPrefs.GetInt ("GunSelect"));
		Assert.Equal (1, Drawn (31, "Box"));
		// With 500 left, a second purchase leaves the score alone and opens the style-51 box;
		// style 49 closes it and shows page 38.
		Press (34);
		Assert.Equal (500, PlayerPrefs.GetInt ("Score"));
		Assert.Equal (1, Drawn (51, "Box"));
		Press (49);
		Assert.Equal (0, Drawn (51));
		Assert.Equal (1, Drawn (38, "Box"));
	}

	[Fact]
	public void CoinPacksGoToTheStoreWhichAnswersUnpaid () {
		PlayerPrefs.SetInt ("Score", 100);
		Menu ();
		Press (2);
		Press (9);
		Press (16);
		Press (34);
		Press (49);
		// The coin page draws five style-39 pack buttons, then style 17.
		Assert.Equal (new[] { 39, 39, 39, 39, 39, 17 }, Host.Drawn.Where (d => d.kind == "Button").Select (d => d.style));
		Press (39, 1);
		Assert.Contains ("purchase refused: coinspack_b", Host.Device);
		Press (17);
		// From the coin page, style 17 goes to the main page and leaves no style-28 box drawn.
		Assert.Equal (new[] { 2, 3, 4, 5 }, Host.Drawn.Where (d => d.kind == "Button").Select (d => d.style));
		Assert.Equal (0, Drawn (28));
		Host.Device.Clear ();

		Press (2);
		Press (37);
		string[] packs = { "a", "b", "c", "d", "e" };
		for (int i = 0; i < packs.Length; i++) {
			Host.Control pack = Host.Drawn.Where (d => d.style == 39).ElementAt (i);
			// Taps just inside each pack's top-left corner rather than its centre as Press does.
			Host.Tap (pack.rect.x + 1f, pack.rect.y + 1f);
			Host.Step (Host.Frame);
			Assert.Equal (1, PlayerPrefs.GetInt ("dollarpack_" + packs[i]));
			Host.Step (Host.Frame);
			// The pack flag is set for one frame, then cleared when the purchase is refused, and
			// the score stays at 100.
			Assert.Equal (0, PlayerPrefs.GetInt ("dollarpack_" + packs[i]));
			Assert.Contains ("purchase refused: coinspack_" + packs[i], Host.Device);
		}
		Assert.Equal (100, PlayerPrefs.GetInt ("Score"));
	}

	[Fact]
	public void EscapeTogglesTheQuitPopupWhoseButtonsQuitStayOrOpenMore () {
		Menu ();
		Key (KeyCode.Escape);
		Assert.Equal (1, Drawn (48, "Box"));
		Press (50);
		Assert.Equal (0, Drawn (48));
		Assert.Equal (1, Drawn (2));
		Key (KeyCode.Escape);
		// Two Escapes in a row open and close the popup again.
		Key (KeyCode.Escape);
		Assert.Equal (0, Drawn (48));
		Key (KeyCode.Escape);
		Press (64);
		Assert.Contains ("url opened: https://play.google.com/store/apps/details?id=com.example.target.killer.mission&hl=en", Host.Device);
		// Style 64 opens a store page without quitting; only style 49 asks the host to quit.
		Assert.False (Host.QuitRequested);
		Press (49);
		Assert.True (Host.QuitRequested);
	}
}
