/*
 * Checks the intro's AnimationController timeline by stopping 0.05 s before and after each switch
 * at about 3.5, 11.5, 21.5 and 38.5 s, and checking which shots, cameras and listeners are on. It
 * also checks that the menu, build 1, loads at the end or straight after a tap at 85% of the
 * screen's width and height.
 */
using UnityEngine;
using Xunit;

public class IntroTests : SceneTest {

	AnimationController Intro () {
		Scenes.Register ();
		Host.Load (0);
		Host.Step (Host.Frame);
		// The test works through the Intro object's controller, so a scene without it fails here.
		return GameObject.Find ("Intro").GetComponent<AnimationController> ();
	}

	static void At (float seconds) {
		// Waits until an absolute game time rather than for a duration; if that time has already
		// passed, the wait is zero or less.
		Host.Wait (seconds - Time.time);
	}

	[Fact]
	public void ShotsFollowTheTimelineAndTheMenuLoadsAtItsEnd () {
		AnimationController intro = Intro ();
		At (3.46f);
		Assert.False (intro.AudioSpeech.activeSelf);
		At (3.56f);
		Assert.True (intro.AudioSpeech.activeSelf);
		At (11.46f);
		Assert.True (intro.AnimationPlay1.activeSelf && intro.Cam1.enabled && intro.Listener1.enabled);
		At (11.56f);
		Assert.True (intro.AnimationPlay2.activeSelf);
		// At 11.56 s the first shot, its camera and its listener are all off while the second shot
		// plays.
		Assert.False (intro.AnimationPlay1.activeSelf || intro.Cam1.enabled || intro.Listener1.enabled);
		At (21.46f);
		Assert.False (intro.AnimationPlay3.activeSelf);
		At (21.56f);
		Assert.True (intro.AnimationPlay3.activeSelf && intro.Cam3.enabled && intro.Listener2.enabled);
		At (38.46f);
		Assert.Equal (0, Application.loadedLevel);
		At (38.56f);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Contains ("spinner shown: InversedLarge", Host.Device);
	}

	[Fact]
	public void SkipLoadsTheMenuAtOnce () {
		Intro ();
		Host.Wait (1f);
		Host.Tap (Screen.width * 0.85f, Screen.height * 0.85f);
		Host.Step (Host.Frame);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Contains ("spinner shown: InversedLarge", Host.Device);
	}
}
