/*
 * Runs one cover scenario against each level's hero script, view controller and enemy controller.
 * These classes share field names but no common type, so their fields are set through dynamic and
 * their static counters are read by reflection. Hero loads a level and builds the set, and View
 * and Controller add the other two scripts. DashAndSwitch then checks dashing and view switching,
 * and Waves checks the enemy waves, death and the level clear. Input comes through Key and Press,
 * death and reload through PlayerPrefs, and AnimatorAfterUpdate records the animator's flags for
 * checks that follow a frame.
 */
using System;
using UnityEngine;
using Xunit;

// Each level's set as its scene joins it: the hero (animator and dash script) inside ThirdPPlayer,
// the first-person rig, the view controller, and the enemy controller with its waves.
public class CoverTests : SceneTest {
	/// <summary>
	/// Every test fills these through Hero, so Hero must run before any other helper.
	/// </summary>
	GameObject third, fps, player, enemies, music;
	Transform left, right, leftCube, rightCube;
	Animator anim;
	AnimatorAfterUpdate animator;

	// The set's objects in the level of this build index.
	dynamic Hero<T> (int level = 2) where T : MonoBehaviour {
		// The hero starts in Third at x 10, on the right spot. The left spot is at x 6, and each
		// cube sits 2 units behind its spot at z -2.
		Host.Load (level);
		third = Make ("Third");
		fps = Make ("FPS");
		player = Make ("Player");
		enemies = Make ("Enemiezz");
		music = Inactive ("AgressionMusic");
		left = Make ("Left", 6f).transform;
		right = Make ("Right", 10f).transform;
		leftCube = Make ("LeftCube", 6f, 0f, -2f).transform;
		rightCube = Make ("RightCube", 10f, 0f, -2f).transform;
		GameObject hero = Make ("Hero", 10f, 0f, 0f, third);
		anim = hero.AddComponent<Animator> ();
		hero.AddComponent<Rigidbody> ();
		// Each level's hero script is a different class with the same field names, so a missing
		// field only fails at run time.
		dynamic dash = hero.AddComponent<T> ();
		dash.Lefttarget = left;
		dash.Righttarget = right;
		dash.LeftCube = leftCube;
		dash.RightCube = rightCube;
		dash.Player = player;
		dash.speed = 5f;
		dash.myskin = Skin;
		// Reading in LateUpdate lets checks see the flags as they stand at the end of each frame.
		animator = Make ("Animator").AddComponent<AnimatorAfterUpdate> ();
		animator.anim = anim;
		return dash;
	}

	void View<T> () where T : MonoBehaviour {
		dynamic view = Make ("View").AddComponent<T> ();
		view.ThirdPPlayer = third;
		view.FPSPlayer = fps;
		view.myskin = Skin;
	}

	T Controller<T> (int waves, out GameObject[] militry) where T : MonoBehaviour {
		T controller = Make ("EnemyController").AddComponent<T> ();
		militry = new GameObject[waves];
		// Every wave is made under the shared enemies object and handed to the controller by field
		// name.
		for (int i = 0; i < waves; i++)
			militry[i] = Wave (enemies);
		dynamic fields = controller;
		fields.Militry = militry;
		fields.Enemiezz = enemies;
		fields.AgressionMusic = music;
		return controller;
	}

	static int Counter<T> () {
		// GetField gives null for a class without a public static counter, and the test then fails
		// with a NullReferenceException.
		return (int)typeof (T).GetField ("counter").GetValue (null);
	}

	void AssertThird (bool thirdPerson) {
		Assert.Equal (thirdPerson, third.activeSelf);
		Assert.Equal (!thirdPerson, fps.activeSelf);
	}

	// A or the left button dashes to the left spot, D or the right button back, and the other key
	// mid-dash turns back; O or the FPS button goes first person, K or its button back; no dash, K
	// or button while Reload is set.
	void DashAndSwitch<T> (float leftYaw, float rightYaw, bool view = true, Action midDash = null) {
		Transform hero = anim.transform;
		Host.Step (Host.Frame);
		Key (KeyCode.A);
		Assert.True (anim.GetBool ("Run") || anim.GetBool ("Slide"));
		if (midDash != null)
			midDash ();
		Host.Wait (1f);
		// The counter names the spot the hero is at: 2 at the left and 1 at the right.
		Assert.Equal (2, Counter<T> ());
		AssertAt (left, hero);
		AssertYaw (leftYaw, hero);
		AssertAt (leftCube, player.transform);
		Assert.True (anim.GetBool ("crouch"));
		// D and then A turns the dash back and back again, so he ends at the left spot.
		Key (KeyCode.D);
		Key (KeyCode.A);
		Host.Wait (1f);
		AssertAt (left, hero);
		// Press (6) works as the right button here and takes him back to the right spot.
		Press (6);
		Host.Wait (1f);
		Assert.Equal (1, Counter<T> ());
		AssertAt (right, hero);
		AssertYaw (rightYaw, hero);
		AssertAt (rightCube, player.transform);
		Key (KeyCode.A);
		Key (KeyCode.D);
		Host.Wait (1f);
		AssertAt (right, hero);
		// Level one's covers have no view controller, so they stop before the view checks.
		if (!view)
			return;
		// With Reload set, A moves nothing and O still gives first person, but K does not switch
		// back and nothing is drawn at 2 or 5.
		PlayerPrefs.SetInt ("Reload", 1);
		Key (KeyCode.A);
		Host.Wait (1f);
		AssertAt (right, hero);
		Assert.Equal (0, Drawn (5));
		Key (KeyCode.O);
		AssertThird (false);
		Key (KeyCode.K);
		Key (KeyCode.A);
		Host.Wait (1f);
		AssertThird (false);
		AssertAt (right, hero);
		Assert.Equal (0, Drawn (2) + Drawn (5));
		// Once Reload is cleared, K switches back, and then Press (1) and Press (2) go to first
		// and then third person.
		PlayerPrefs.SetInt ("Reload", 0);
		Key (KeyCode.K);
		AssertThird (true);
		Press (1);
		AssertThird (false);
		Press (2);
		AssertThird (true);
	}

	// Each wave comes once the one before is down; the flag rises only after the last. Third person
	// is forced on death and on clear, and the animator sees Death and Celebration.
	void Waves (GameObject[] militry, Func<bool> cleared, int musicWave) {
		Host.Step (Host.Frame);
		Assert.True (militry[0].activeSelf);
		for (int i = 0; i < militry.Length; i++) {
			Assert.False (cleared ());
			if (i + 1 < militry.Length)
				Assert.False (militry[i + 1].activeSelf);
			// Death is tried during the last wave, before the kill that clears the level.
			if (i == militry.Length - 1)
				Dies ("PlayerDead");
			Kill (militry[i]);
			if (i + 1 < militry.Length)
				Assert.True (militry[i + 1].activeSelf);
			// After killing wave i the music must be on exactly when i + 1 >= musicWave. With
			// musicWave 2 it stays off after the first wave falls and is on after the second.
			Assert.Equal (i + 1 >= musicWave, music.activeSelf);
		}
		Assert.True (cleared ());
		Celebrates ();
	}

	// In first person, death forces third person (where there is a view controller) and the death
	// animation; the player is then revived and back in first person.
	void Dies (string pref) {
		Key (KeyCode.O);
		PlayerPrefs.SetInt (pref, 1);
		// The 0.04 s wait lets frames run, so the scripts react and AnimatorAfterUpdate records
		// Death.
		Host.Wait (0.04f);
		AssertThird (true);
		Assert.True (animator.death);
		PlayerPrefs.SetInt (pref, 0);
		Key (KeyCode.O);
	}

	void Celebrates () {
		Host.Wait (0.04f);
		AssertThird (true);
		Assert.True (animator.celebration);
	}

	// The animator's flags as the animator reads them each frame, after Update.
	class AnimatorAfterUpdate : MonoBehaviour {
		internal Animator anim;
		internal bool celebration, death;

		void LateUpdate () {
			celebration = anim.GetBool ("Celebration");
			death = anim.GetBool ("Death");
		}
	}

	// Level 1's covers show their death and celebration from OnGUI.
	void LevelOneCover<T> () where T : MonoBehaviour {
		// Death comes from the DeathAnimation pref, and the clear comes from setting
		// EnemyActivation22.LevelClear directly. Celebrating turns the hero to yaw 0.
		Hero<T> ();
		GameObject[] waves;
		// The waves are built only to fill the controller; this test never kills them.
		Controller<EnemyActivation22> (3, out waves);
		DashAndSwitch<T> (250f, 90f, false);
		PlayerPrefs.SetInt ("DeathAnimation", 1);
		Host.Wait (0.04f);
		Assert.True (animator.death);
		PlayerPrefs.SetInt ("DeathAnimation", 0);
		EnemyActivation22.LevelClear = true;
		Host.Wait (0.04f);
		Assert.True (animator.celebration);
		AssertYaw (0f, anim.transform);
	}

	[Fact]
	public void LevelOneCoverOneDashesAndCelebratesOrDies () {
		LevelOneCover<Animatora> ();
	}

	[Fact]
	public void LevelOneLaterCoversDashAndCelebrateOrDie () {
		LevelOneCover<Animatora2> ();
	}

	[Fact]
	public void CityNightDashesSwitchesViewAndClearsAfterThreeWaves () {
		Hero<CityNightAnimatora> ();
		View<CityNightAnimController> ();
		GameObject[] waves;
		EnemyControllerCityNight controller = Controller<EnemyControllerCityNight> (3, out waves);
		DashAndSwitch<CityNightAnimatora> (250f, 90f);
		Waves (waves, () => EnemyControllerCityNight.LevelClear, 2);
	}

	[Fact]
	public void ArabianDashesSwitchesViewAndClearsWithMusicFromWaveTwo () {
		Hero<ArabianAnimatora> ();
		View<ArabianAnimController> ();
		GameObject[] waves;
		EnemyControllerArabian controller = Controller<EnemyControllerArabian> (3, out waves);
		DashAndSwitch<ArabianAnimatora> (174f, 4.6f);
		Waves (waves, () => EnemyControllerArabian.ArabianLevelClear, 1);
	}

	[Fact]
	public void MiddleEastDashesKinematicAtRestAndSendsTheSecondSniperAfterTheFirst () {
		MiddleEastAnimatora hero = Hero<MiddleEastAnimatora> ();
		Rigidbody body = hero.rigidbody;
		View<MiddleEastAnimController> ();
		GameObject[] waves;
		EnemyControllerMiddleEast controller = Controller<EnemyControllerMiddleEast> (3, out waves);
		// Sniper2 starts inactive and comes only when Sniper1 is killed; each sniper has a Body
		// child with a collider.
		GameObject sniper1 = Make ("Sniper1", parent: enemies), sniper2 = Inactive ("Sniper2", enemies);
		Make ("Body", parent: sniper1).AddComponent<BoxCollider> ();
		Make ("Body", parent: sniper2).AddComponent<BoxCollider> ();
		controller.Sniper1 = sniper1;
		controller.Sniper2 = sniper2;
		waves[0].SetActive (true);
		// The rigidbody must be non-kinematic during a dash and kinematic once the hero stands
		// still.
		DashAndSwitch<MiddleEastAnimatora> (203f, 24f, midDash: () => Assert.False (body.isKinematic));
		Assert.True (body.isKinematic);
		Kill (sniper1);
		Assert.True (sniper2.activeSelf);
		Kill (sniper2);
		Waves (waves, () => EnemyControllerMiddleEast.LevelClear, 2);
	}

	[Fact]
	public void ShantyLevelSixSendsTheSecondGrenadierAfterTheFirstAndMusicWithWaveTwo () {
		Hero<ShantyAnimatora> (6);
		View<ShantyAnimController> ();
		GameObject[] waves;
		EnemyControllerShanty controller = Controller<EnemyControllerShanty> (2, out waves);
		// Grenadier2 comes only after grenadier1 falls, and both are killed before the waves are
		// tried.
		GameObject grenadier1 = Wave (enemies, 1), grenadier2 = Wave (enemies, 1);
		controller.GernadeEnemy1 = grenadier1;
		controller.GernadeEnemy2 = grenadier2;
		DashAndSwitch<ShantyAnimatora> (250f, 90f);
		Assert.True (grenadier1.activeSelf);
		Assert.False (grenadier2.activeSelf);
		Kill (grenadier1);
		Assert.True (grenadier2.activeSelf);
		Kill (grenadier2);
		Waves (waves, () => EnemyControllerShanty.ShantyLevelClear, 1);
	}

	[Fact]
	public void ShantyLevelElevenSendsFourWavesWithMusicFromTheThird () {
		Hero<ShantyAnimatora> (11);
		View<ShantyAnimController> ();
		GameObject[] waves;
		EnemyControllerShanty controller = Controller<EnemyControllerShanty> (4, out waves);
		controller.GernadeEnemy1 = Wave (enemies, 0);
		// Level 11 has four waves, with music once two of them have fallen.
		Waves (waves, () => EnemyControllerShanty.ShantyLevelClear, 2);
	}

	[Fact]
	public void CityStreetTwoDashesSwitchesViewAndClearsAfterThreeWaves () {
		Hero<CityStreet2Animatora> ();
		View<CityStreet2AnimController> ();
		GameObject[] waves;
		EnemyControllerCityStreet2 controller = Controller<EnemyControllerCityStreet2> (3, out waves);
		DashAndSwitch<CityStreet2Animatora> (261f, 108f);
		Waves (waves, () => EnemyControllerCityStreet2.EnemiesStreet2LevelClear, 2);
	}

	[Fact]
	public void MiddleEastTwoSendsTheHelicopterOnceItsEnemiesAreDown () {
		EnemyControllerMiddleEast.LevelClear = true;
		Hero<MiddleEast2Animatora> ();
		View<MiddleEast2AnimController> ();
		EnemyControllerMiddleEast2 controller = Make ("EnemyController").AddComponent<EnemyControllerMiddleEast2> ();
		// Enemies and Heli are single objects here, not wave arrays. Heli and the music come when
		// Enemies is killed, and the level is clear only after Heli falls.
		controller.Enemies = Wave (enemies, 2, true);
		controller.Heli = Wave (enemies, 1);
		controller.Enemiezz = enemies;
		controller.AgressionMusic = music;
		Host.Step (Host.Frame);
		Assert.Equal (2, Drawn (5, "Button"));
		DashAndSwitch<MiddleEast2Animatora> (94f, 265f);
		Kill (controller.Enemies);
		Assert.True (controller.Heli.activeSelf && music.activeSelf);
		Assert.False (EnemyControllerMiddleEast2.LevelClear);
		Dies ("PlayerDead");
		Kill (controller.Heli);
		Assert.True (EnemyControllerMiddleEast2.LevelClear);
		Celebrates ();
		// Celebrating turns this level's hero to yaw 180.
		AssertYaw (180f, anim.transform);
	}
}
