/*
 * Builds one small scene per test from the game's enemy and vehicle scripts on the stub engine,
 * then runs simulated time and checks positions, animator flags and which objects are active or
 * destroyed at set moments. Objects come from the SceneTest helpers (Make, Inactive, Wave, Kill,
 * AssertAt), and At and Host.Wait drive the clock. Most checks come in pairs: the earlier one
 * still sees the old state and the later one the new, which fixes a time window for each change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Soldiers and vehicles as their scenes join them.
public class ActorTests : SceneTest {

	/// <summary>
	/// Waits until an absolute scene time, not for a span: at Time.time 5.46, At (5.56) waits 0.1
	/// s.
	/// </summary>
	static void At (float seconds) {
		Host.Wait (seconds - Time.time);
	}

	/// <summary>
	/// Each GameObject gets one Transform in its constructor, so counting Transforms named with
	/// (Clone) counts the copies of that template.
	/// </summary>
	static int Copies (string name) {
		return Object.FindObjectsOfType (typeof (Transform)).Count (t => ((Transform)t).gameObject.name == name + "(Clone)");
	}

	[Fact]
	public void SoldierWaitsForThePlayerWalksToCoverThenShoots () {
		// At z 40 the player is out of the soldier's reach and the soldier stays frozen in place;
		// moving the player to z 20 sets the soldier off toward cover.
		GameObject player = Make ("Player", 0f, 0f, 40f);
		player.tag = "Player";
		player.AddComponent<BoxCollider> ();
		GameObject soldier = Make ("Soldier");
		Animator anim = soldier.AddComponent<Animator> ();
		Rigidbody body = soldier.AddComponent<Rigidbody> ();
		soldier.AddComponent<CapsuleCollider> ();
		soldier.AddComponent<AudioSource> ();
		MarineTroopMecanim marine = soldier.AddComponent<MarineTroopMecanim> ();
		// The templates sit far below the scene; only the copies the soldier makes are counted.
		marine.bullet = Make ("Bullet", 0f, -50f, 0f);
		marine.bullet.AddComponent<Rigidbody> ();
		marine.flame = Make ("Flame", 0f, -50f, 0f);
		marine.bulletPosition = Make ("Muzzle", 0f, 1.5f, 1f, soldier);
		marine.flamePos = marine.raypos = marine.bulletPosition.transform;
		marine.bulletSpeed = 50;
		marine.model = marine.zombieForDist = soldier.transform;
		marine.destPoint = Make ("Cover", 0f, 0f, 8f).transform;
		marine.zombieAttack1 = Host.Clip ("attack1", 1f);
		marine.zombieAttack2 = Host.Clip ("attack2", 1f);

		Host.Wait (0.5f);
		Assert.Equal (RigidbodyConstraints.FreezeAll, body.constraints);
		Assert.Equal (0f, soldier.transform.position.z);
		player.transform.position = new Vector3 (0f, 0f, 20f);
		Host.Wait (0.5f);
		Assert.True (anim.GetBool ("Move"));
		Assert.InRange (soldier.transform.position.z, 1.5f, 2.5f);
		Host.Wait (0.5f);
		Assert.True (anim.GetBool ("Crouch") && !anim.GetBool ("Attack"));
		Assert.Equal (RigidbodyConstraints.FreezeAll, body.constraints);
		Assert.Equal (3f, soldier.transform.position.z, 1);

		// Steps one frame at a time until Attack turns on; going past 250 frames fails the test.
		for (int frames = 0; !anim.GetBool ("Attack"); frames++) {
			Assert.True (frames < 250, "the soldier attacks about 4 s after taking cover");
			Host.Step (Host.Frame);
		}
		// Nothing is fired on the frame Attack turns on: flames show within 0.1 s, an attack sound
		// within 0.6 s and exactly one bullet within 0.9 s.
		Assert.Equal (0, Copies ("Flame") + Copies ("Bullet"));
		Host.Wait (0.1f);
		Assert.InRange (Copies ("Flame"), 1, 6);
		Host.Wait (0.5f);
		Assert.Contains (Host.Device, d => d == "sound played: attack1" || d == "sound played: attack2");
		Host.Wait (0.3f);
		Assert.Equal (1, Copies ("Bullet"));
		Transform bullet = Object.FindObjectsOfType (typeof (Transform)).Cast<Transform> ().Single (t => t.gameObject.name == "Bullet(Clone)");
		// The player is at larger z, so the bullet must be moving toward him.
		Assert.True (bullet.gameObject.rigidbody.velocity.z > 0f);
		// The bullet copy is destroyed between 1.8 and 2.1 s after this point; a destroyed object
		// converts to false.
		Host.Wait (1.8f);
		Assert.True (bullet);
		Host.Wait (0.3f);
		Assert.False (bullet);

		// Once Death is set, the soldier clears his other flags, stays frozen and does not move.
		anim.SetBool ("Death", true);
		Vector3 fallen = soldier.transform.position;
		Host.Wait (1f);
		Assert.False (anim.GetBool ("Attack") || anim.GetBool ("Crouch") || anim.GetBool ("Move") || anim.GetBool ("Idle"));
		Assert.Equal (RigidbodyConstraints.FreezeAll, body.constraints);
		Assert.True (fallen == soldier.transform.position);
	}

	[Fact]
	public void TruckDropsItsTwoEnemiesThenDrivesOffAndIsGoneAtTheExit () {
		GameObject truck = Make ("Truck");
		truck.AddComponent<BoxCollider> ();
		CarMove car = truck.AddComponent<CarMove> ();
		car.target = Make ("Stop", 0f, 0f, 10f).transform;
		car.target2 = Make ("Away", 0f, 0f, 20f).transform;
		// Both enemies start inactive, and the truck turns them on one after the other once it has
		// stopped.
		car.Enmey1 = Inactive ("Enemy1");
		car.Enmey2 = Inactive ("Enemy2");
		car.speed = 5f;
		GameObject exit = Make ("Exit", 0f, 0f, 20f);
		exit.tag = "TruckExit";
		exit.AddComponent<BoxCollider> ().isTrigger = true;
		At (5.46f);
		AssertAt (car.target, truck.transform);
		Assert.False (car.Enmey1.activeSelf);
		At (5.56f);
		Assert.True (car.Enmey1.activeSelf && !car.Enmey2.activeSelf);
		At (6.1f);
		Assert.True (car.Enmey2.activeSelf);
		At (7f);
		// Leaving z 10 at about 6.1 s at speed 5 gives 0.9 × 5 = 4.5 units by 7 s, so z falls
		// between 14 and 15.
		Assert.InRange (truck.transform.position.z, 14f, 15f);
		At (9f);
		// The exit is a trigger tagged TruckExit at z 20, and the truck must be destroyed by 9 s.
		Assert.False (truck);
	}

	[Fact]
	public void BikesComeOneAfterAnotherOnceTheRiderBeforeIsDown () {
		BikeController controller = Make ("Bikes").AddComponent<BikeController> ();
		// Five bikes stand 2 units apart on x. Only the first gets a BikeMove, which rides it 10
		// units at speed 5.
		controller.Bike = Enumerable.Range (0, 5).Select (i => Wave (Make ("Bike" + i, 2f * i), 1)).ToArray ();
		BikeMove ride = controller.Bike[0].AddComponent<BikeMove> ();
		ride.target = Make ("Goal", 0f, 0f, 10f).transform;
		ride.Bike = Make ("Body");
		ride.speed = 5f;
		At (1f);
		Assert.True (controller.Bike[0].activeSelf);
		// Killing the first rider brings the second bike between 7.46 and 7.6 s, while the first
		// bike still reaches its goal and its body is destroyed between 10.46 and 10.6 s.
		Kill (controller.Bike[0]);
		At (7.46f);
		Assert.False (controller.Bike[1].activeSelf);
		At (7.6f);
		Assert.True (controller.Bike[1].activeSelf);
		AssertAt (ride.target, controller.Bike[0].transform);
		At (10.46f);
		Assert.True (ride.Bike);
		At (10.6f);
		Assert.False (ride.Bike);
		// Each later bike comes between 6.4 and 13 s after the one before it is killed. The loop
		// ends after the fourth kill, because the fifth bike is the last.
		for (int i = 1; i < 4; i++) {
			Kill (controller.Bike[i]);
			Host.Wait (6.4f);
			Assert.False (controller.Bike[i + 1].activeSelf);
			Host.Wait (6.6f);
			Assert.True (controller.Bike[i + 1].activeSelf);
		}
	}

	[Fact]
	public void HelicopterDropsTheLadderAndThreeEnemiesThenLeaves () {
		GameObject heli = Make ("Heli", 0f, 20f, 0f);
		HeliMove move = heli.AddComponent<HeliMove> ();
		move.target = Make ("Hover", 0f, 10f, 0f).transform;
		move.target2 = Make ("Away", 50f, 10f, 0f).transform;
		move.Ladder = Inactive ("Ladder");
		move.Enemy1 = Make ("Enemy1", 0f, 10f, 0f);
		move.Enemy1.SetActive (false);
		move.Enemy2 = Inactive ("Enemy2");
		move.Enemy3 = Inactive ("Enemy3");
		move.speed = 10f;
		Animator climber = move.Enemy1.AddComponent<Animator> ();
		// Enemy1 climbs 10 units down at speed 2, which takes 5 s, so having started by 1.7 s he
		// is on the ground and Idle by 6.9 s.
		EnemyLadderDown ladderDown = move.Enemy1.AddComponent<EnemyLadderDown> ();
		ladderDown.target = Make ("Ground").transform;
		ladderDown.speed = 2f;
		At (1.2f);
		AssertAt (move.target, heli.transform);
		Assert.True (move.Ladder.activeSelf && !move.Enemy1.activeSelf);
		At (1.7f);
		Assert.True (move.Enemy1.activeSelf && climber.GetBool ("LadderDown"));
		At (6.9f);
		Assert.False (move.Enemy2.activeSelf);
		AssertAt (ladderDown.target, move.Enemy1.transform);
		Assert.True (climber.GetBool ("Idle") && !climber.GetBool ("LadderDown"));
		// Enemy2 comes right after Enemy1 is down, and Enemy3 within 5 s after Enemy2.
		At (7.1f);
		Assert.True (move.Enemy2.activeSelf && !move.Enemy3.activeSelf);
		At (12.1f);
		Assert.True (move.Enemy3.activeSelf);
		// A downed enemy stays down.
		move.Enemy1.SetActive (false);
		At (13f);
		Assert.False (move.Enemy1.activeSelf);
		At (16.9f);
		// The helicopter still hovers at 16.9 s and pulls in the ladder by 17.3 s. It then flies
		// 50 units at speed 10, about 5 s, and is destroyed by 23 s.
		AssertAt (move.target, heli.transform);
		At (17.3f);
		Assert.False (move.Ladder.activeSelf);
		Assert.True (heli.transform.position.x > 0f);
		At (23f);
		Assert.False (heli);
	}

	[Fact]
	public void HelicopterJumpersLandRunOnAndMove () {
		HeliAnimMove heli = Make ("Heli", 0f, 10f, 0f).AddComponent<HeliAnimMove> ();
		heli.target = Make ("Hover", 0f, 10f, 10f).transform;
		heli.speed = 5f;
		// The man drops 5 units at speed 5 in about 1 s, which is when PlayerRun turns on; he
		// waits at the landing past 4.4 s before running.
		ManHeliJumpAnim man = Make ("Man", 5f, 5f, 0f).AddComponent<ManHeliJumpAnim> ();
		man.target = Make ("Landing", 5f, 0f, 0f).transform;
		man.target2 = Make ("Run", 5f, 0f, 10f).transform;
		man.speed = 5f;
		man.PlayerRun = Inactive ("PlayerRun");
		GameObject jumper = Make ("Jumper", 10f, 0f, 0f);
		Animator anim = jumper.AddComponent<Animator> ();
		JumpHeliPlayerMove jump = jumper.AddComponent<JumpHeliPlayerMove> ();
		jump.target = Make ("Goal", 10f, 0f, 10f).transform;
		jump.speed = 5f;
		At (0.9f);
		Assert.True (anim.GetBool ("Jump") && !anim.GetBool ("Move"));
		Assert.Equal (0f, jumper.transform.position.z);
		Assert.False (man.PlayerRun.activeSelf);
		At (1.5f);
		Assert.True (anim.GetBool ("Move") && !anim.GetBool ("Jump"));
		Assert.True (jumper.transform.position.z > 0f);
		AssertAt (man.target, man.transform);
		Assert.True (man.PlayerRun.activeSelf);
		At (2.1f);
		// The helicopter covers 10 units at speed 5 in 2 s.
		AssertAt (heli.target, heli.transform);
		At (4.4f);
		AssertAt (man.target, man.transform);
		At (4.8f);
		Assert.True (man.transform.position.z > 0f);
		Assert.True (Quaternion.Euler (270f, 215f, 0f) * Vector3.forward == man.transform.forward);
	}

	[Fact]
	public void BlastRunnerWalksHisPathFacingHisWayAndSetsOffEachFlame () {
		GameObject walker = Make ("Walker");
		walker.AddComponent<Animator> ();
		walker.AddComponent<CapsuleCollider> ();
		PlayerBlastRun run = walker.AddComponent<PlayerBlastRun> ();
		run.speed = 4f;
		// The walker covers 4 units from the start and then four legs of 4 units at speed 4, so he
		// reaches targets 1 to 5 at about 1, 2, 3, 4 and 5 s.
		Vector3[] path = { new Vector3 (0f, 0f, 4f), new Vector3 (4f, 0f, 4f), new Vector3 (4f, 0f, 8f), new Vector3 (8f, 0f, 8f), new Vector3 (8f, 0f, 12f) };
		Transform[] targets = path.Select (p => Make ("Target", p.x, p.y, p.z).transform).ToArray ();
		GameObject[] flames = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			flames[i] = Inactive ("BlastFlame" + (i + 1));
			// Each blast trigger sits on one of the first four targets; touching the trigger
			// tagged BlastN turns on BlastFlameN.
			GameObject blast = Make ("Blast", path[i].x, 0f, path[i].z);
			blast.tag = "Blast" + (i + 1);
			blast.AddComponent<BoxCollider> ().isTrigger = true;
		}
		run.target1 = targets[0];
		run.target2 = targets[1];
		run.target3 = targets[2];
		run.target4 = targets[3];
		run.target5 = targets[4];
		run.BlastFlame1 = flames[0];
		run.BlastFlame2 = flames[1];
		run.BlastFlame3 = flames[2];
		run.BlastFlame4 = flames[3];
		At (0.5f);
		Assert.False (flames[0].activeSelf);
		At (1.6f);
		Assert.True (flames[0].activeSelf && !flames[1].activeSelf);
		// The leg after the first target runs along +x, and the walker must be turned to face it.
		Assert.True (walker.transform.forward.x > 0.9f);
		At (3.5f);
		Assert.Equal (new[] { true, true, true, false }, flames.Select (f => f.activeSelf));
		At (5.5f);
		Assert.True (flames.All (f => f.activeSelf));
		AssertAt (targets[4], walker.transform);
	}
}
