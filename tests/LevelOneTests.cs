/*
 * Builds level 1 by hand and checks how its covers, runners and waves hand over. Killing a wave
 * makes EnemyActivation22 count a move and swap cover objects. A PlayersSwitch then puts the
 * runner on the side the hero left from and enables that side's patrol. Some seconds later the
 * view controller swaps the runner for the next hero and the next wave wakes. Static fields and
 * PlayerPrefs carry this state between the scripts.
 */
using UnityEngine;
using Xunit;

// Level 1 (build index 2): three covers, a runner between each, a wave of enemies at each.
public class LevelOneTests : SceneTest {

	static T Add<T> (GameObject go) where T : Component {
		return go.AddComponent<T> ();
	}

	static Transform Spot (float x, float z) {
		// A ground marker at (x, 0, z) that scripts use as a position target.
		return Make ("Spot", x, 0f, z).transform;
	}

	// A runner: the object a PlayersSwitch moves, with a patrol for each side (off until the switch
	// turns one on) toward a crouch trigger at the next cover.
	static GameObject Runner (GameObject group, float z, string crouchTag, bool second, out Behaviour left, out Behaviour right) {
		GameObject runner = Make ("Runner", parent: group);
		Add<Animator> (runner);
		Add<Rigidbody> (runner);
		Add<CapsuleCollider> (runner);
		Add<PlayerPick> (runner);
		Behaviour[] patrols = new Behaviour[2];
		for (int side = 0; side < 2; side++) {
			// Side 0 aims for x 6 and side 1 for x 10, the same x as the covers' left and right
			// spots.
			Transform[] goal = { Spot (6f + 4f * side, z) };
			if (second) {
				PatrolRunjump2 patrol = Add<PatrolRunjump2> (runner);
				patrol.patrolPoints = goal;
				patrols[side] = patrol;
			} else {
				PatrolRunjump patrol = Add<PatrolRunjump> (runner);
				patrol.patrolPoints = goal;
				patrols[side] = patrol;
			}
			// Both patrols start off, so a patrol that runs proves the switch chose that side.
			patrols[side].enabled = false;
			// The crouch trigger sits on the patrol's goal and carries the next cover's tag.
			GameObject crouch = Make ("Crouch", goal[0].position.x, 0f, z, group);
			crouch.tag = crouchTag;
			Add<BoxCollider> (crouch).isTrigger = true;
		}
		left = patrols[0];
		right = patrols[1];
		return runner;
	}

	// A cover's view controller, taking over from the runner, with the hero's two spots at z.
	T View<T> (GameObject cover, GameObject runner, float z) where T : MonoBehaviour {
		// dynamic lets one helper fill the same-named fields of both view-controller types; a
		// field name that does not exist fails only when the test runs.
		dynamic view = Add<T> (Make ("View", parent: cover));
		view.Run_Player = runner;
		view.ThirdPPlayer = Make ("Third", parent: cover);
		// The hero starts inactive; the view controller shows it once the runner's run is over.
		view.ThirdPPlayerSideRun = Inactive ("Hero", cover);
		view.FPSPlayer = Make ("FPS", parent: cover);
		view.LeftCube = Spot (6f, z);
		view.RightCube = Spot (10f, z);
		view.myskin = Skin;
		return view;
	}

	GameObject[] waves;
	EnemyActivation22 controller;
	GameObject cover1, cover2, cover3, runner1, runner2;
	Animatora hero1;
	Behaviour left1, right1, left2, right2;
	animation_controller2 view2;
	animation_controller3 view3;
	PlayersSwitch2 switch2;

	// The level as its scene joins the scripts.
	void Build () {
		GameObject enemies = Make ("Enemiezz");
		// Wave leaves all three waves inactive, so any wave seen active was switched on by the
		// scripts.
		waves = new[] { Wave (enemies), Wave (enemies), Wave (enemies) };
		controller = Add<EnemyActivation22> (Make ("EnemyController"));
		controller.Militry = waves;
		controller.Enemiezz = enemies;
		controller.AgressionMusic = Inactive ("AgressionMusic");

		// Cover 1: the hero dashes between his two spots.
		cover1 = Make ("Cover1");
		GameObject fps1 = Make ("FPS1", parent: cover1);
		// Hero 1 starts at x 10, on its right target.
		hero1 = Add<Animatora> (Make ("Hero1", 10f, 0f, 0f, cover1));
		Add<Animator> (hero1.gameObject);
		hero1.Lefttarget = Spot (6f, 0f);
		hero1.Righttarget = Spot (10f, 0f);
		hero1.LeftCube = Spot (6f, -1f);
		hero1.RightCube = Spot (10f, -1f);
		hero1.speed = 5f;
		hero1.Player = fps1;
		hero1.myskin = Skin;

		// Cover 2: the runner from cover 1, the hero's two spots and the view controller.
		cover2 = Inactive ("Cover2");
		runner1 = Runner (cover2, 3f, "Crouch2", false, out left1, out right1);
		view2 = View<animation_controller2> (cover2, runner1, 4f);
		Animatora2 hero2 = Add<Animatora2> (view2.ThirdPPlayerSideRun);
		Add<Animator> (hero2.gameObject);
		hero2.Lefttarget = view2.LeftCube;
		hero2.Righttarget = view2.RightCube;
		// Both cubes share one spot, so hero 2 needs no separate side markers.
		hero2.LeftCube = hero2.RightCube = Spot (0f, 4f);
		hero2.Player = view2.FPSPlayer;
		hero2.speed = 5f;
		hero2.myskin = Skin;
		PlayersSwitch switch1 = Add<PlayersSwitch> (Make ("Switch1"));
		switch1.MainPlayer1 = cover1;
		switch1.MainPlayer2 = cover2;
		switch1.Player2 = runner1;
		switch1.FPSPlayer = fps1;
		// The runner is placed on hero 1's cube for the side it left from, as AssertAt checks
		// after the first kill.
		switch1.LeftCube = hero1.LeftCube;
		switch1.RightCube = hero1.RightCube;
		// These casts hold only because runner1 was built with second false; runner2, built with
		// second true, carries PatrolRunjump2.
		switch1.LeftPatrol = (PatrolRunjump)left1;
		switch1.RightPatrol = (PatrolRunjump)right1;

		// Cover 3: the runner from cover 2 and its view controller.
		cover3 = Inactive ("Cover3");
		runner2 = Runner (cover3, 7f, "Crouch3", true, out left2, out right2);
		view3 = View<animation_controller3> (cover3, runner2, 8f);
		switch2 = Add<PlayersSwitch2> (Make ("Switch2"));
		switch2.MainPlayer1 = cover2;
		switch2.MainPlayer2 = cover3;
		switch2.Player2 = runner2;
		switch2.FPSPlayer = view2.FPSPlayer;
		// Switch 2 places runner 2 on hero 2's targets, which are also view 2's cubes.
		switch2.LeftCube = hero2.Lefttarget;
		switch2.RightCube = hero2.Righttarget;
		switch2.LeftPatrol = (PatrolRunjump2)left2;
		switch2.RightPatrol = (PatrolRunjump2)right2;
	}

	[Fact]
	public void WavesFollowTheHeroFromCoverToCoverAndTheLevelClearsAfterTheThird () {
		// The second play, in the same run, waits for the hero at each cover as the first did.
		Host.Level (2, Build);
		// The second pass shows that reloading resets the move counter and the waits, since it
		// repeats the first pass's exact checks.
		for (int play = 0; play < 2; play++) {
			// RunActive 1 makes the hero leave from the left; the other test uses 2 for the right.
			PlayerPrefs.SetInt ("RunActive", 1);
			Host.Load (2);
			Host.Step (Host.Frame);
			Assert.True (waves[0].activeSelf);
			Key (KeyCode.A);
			Host.Wait (1f);
			// Pressing A makes hero 1 dash; Animatora.counter reads 2 after it.
			Assert.Equal (2, Animatora.counter);

			Kill (waves[0]);
			// Each wave killed adds one to MoveCounter and shows the next cover in place of the
			// current one.
			Assert.Equal (1, EnemyActivation22.MoveCounter);
			Assert.False (cover1.activeSelf);
			Assert.True (cover2.activeSelf);
			Host.Wait (0.1f);
			AssertAt (hero1.LeftCube, runner1.transform);
			Assert.True (PlayerPick.LeftPlayer && !PlayerPick.RightPlayer);
			AssertAt (view2.LeftCube, view2.ThirdPPlayerSideRun.transform);
			Assert.Equal (0, PlayerPrefs.GetInt ("Button2"));
			// By 3.3 s the runner is hidden and the hero shown, but the wave waits about 0.3 s
			// more, which also sets RunActive to 2.
			Host.Wait (3.2f);
			Assert.False (waves[1].activeSelf);
			Assert.Equal (1, PlayerPrefs.GetInt ("Button2"));
			Assert.False (runner1.activeSelf);
			Assert.True (view2.ThirdPPlayerSideRun.activeSelf);
			Host.Wait (0.3f);
			Assert.True (waves[1].activeSelf);
			Assert.Equal (2, PlayerPrefs.GetInt ("RunActive"));
			// No dash while Reload is set.
			PlayerPrefs.SetInt ("Reload", 1);
			Key (KeyCode.D);
			Host.Wait (1f);
			AssertAt (view2.LeftCube, view2.ThirdPPlayerSideRun.transform);
			// A blocked dash must also leave the style-6 box undrawn.
			Assert.Equal (0, Drawn (6));
			PlayerPrefs.SetInt ("Reload", 0);

			Kill (waves[1]);
			Assert.Equal (2, EnemyActivation22.MoveCounter);
			Assert.False (EnemyActivation22.LevelClear);
			Assert.True (cover3.activeSelf);
			Assert.False (cover2.activeSelf);
			Host.Wait (3.2f);
			AssertAt (view3.LeftCube, view3.ThirdPPlayerSideRun.transform);
			Assert.Equal (1, PlayerPrefs.GetInt ("Button3"));
			// At cover 3 the wave, the aggression music and the clear flag all wait another 0.5 s
			// after Button3 is set.
			Assert.False (waves[2].activeSelf || controller.AgressionMusic.activeSelf || EnemyActivation22.LevelClear);
			Host.Wait (0.5f);
			Assert.True (waves[2].activeSelf && controller.AgressionMusic.activeSelf);

			Kill (waves[2]);
			Assert.Equal (3, EnemyActivation22.MoveCounter);
			// Only the third kill sets LevelClear.
			Assert.True (EnemyActivation22.LevelClear);
		}
	}

	[Fact]
	public void AHeroLeavingFromTheRightRunsFromAndIsPlacedOnTheRight () {
		PlayerPrefs.SetInt ("RunActive", 2);
		// Build runs straight in the current scene, with no load, after RunActive is set to 2.
		Build ();
		Host.Step (Host.Frame);
		Kill (waves[0]);
		Host.Wait (0.1f);
		AssertAt (hero1.RightCube, runner1.transform);
		Assert.True (right1.enabled && !left1.enabled);
		Assert.True (PlayerPick.RightPlayer && !PlayerPick.LeftPlayer);
		AssertAt (view2.RightCube, view2.ThirdPPlayerSideRun.transform);
		// A hero arriving on the right faces yaw 90°.
		AssertYaw (90f, view2.ThirdPPlayerSideRun.transform);
		// After 3.6 s RunActive has flipped to 1, the opposite side, before the second kill.
		Host.Wait (3.6f);
		Assert.Equal (1, PlayerPrefs.GetInt ("RunActive"));
		Kill (waves[1]);
		Host.Wait (0.1f);
		AssertAt (switch2.RightCube, runner2.transform);
		Assert.True (right2.enabled && !left2.enabled);
		Assert.True (PlayerPick.RightPlayer2);
		AssertAt (view3.RightCube, view3.ThirdPPlayerSideRun.transform);
	}
}
