/*
 * Checks small effect scripts one at a time. Each test builds a few GameObjects with the SceneTest
 * helpers, attaches the script under test, advances time with Host.Step or Host.Wait, and asserts
 * on what the script leaves behind. The seven tests cover wing lift, an enemy marker shown through
 * the crosshair, head turning toward a cursor, a material fill value, animator flags, timed
 * destruction with detaching, and a GameState object across a level load.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest {

	[Fact]
	public void WingLiftsTheNearestRigidbodyAtOrAboveIt () {
		GameObject plane = Make ("Plane"), hull = Make ("Hull", parent: plane);
		// Both bodies start moving at 10 along +x, so any lift shows up as a change in x speed.
		Rigidbody outer = plane.AddComponent<Rigidbody> (), inner = hull.AddComponent<Rigidbody> ();
		outer.velocity = inner.velocity = new Vector3 (10f, 0f, 0f);
		GameObject wing = Make ("Wing", parent: hull);
		// A 90° roll about z turns the wing's local up from +y to −x, so its lift pushes against
		// the +x motion.
		wing.transform.rotation = Quaternion.Euler (0f, 0f, 90f);
		wing.AddComponent<Wing> ().liftCoefficient = 0.5f;
		// This wing has no Rigidbody on itself or any parent, so nothing is lifted; the Dispose
		// check on Host.Errors still fails the test if it throws.
		Make ("Loose wing").AddComponent<Wing> ().liftCoefficient = 0.5f;
		// Two frames to a physics step: the lift is still given once a step.
		Host.Step (Host.Frame);
		Host.Step (Host.Frame / 2f);
		Host.Step (Host.Frame / 2f);
		// The expected x speed is 10 − 0.5 × 10² × Host.Frame, that is lift of 0.5 × 100 = 50
		// applied over one step's time, and only to the hull body nearest the wing.
		Assert.True (new Vector3 (10f - 0.5f * 100f * Host.Frame, 0f, 0f) == inner.velocity, inner.velocity.ToString ());
		// The plane body sits above the hull, so a lift found by a nearer body must not reach it.
		Assert.True (new Vector3 (10f, 0f, 0f) == outer.velocity);
	}

	[Fact]
	public void CrosshairOnAnEnemyShowsTheHeadMarkerUnderItsRoot () {
		Camera camera = Make ("Camera").AddComponent<Camera> ();
		camera.gameObject.tag = "MainCamera";
		camera.gameObject.AddComponent<FollowEnemy> ();
		GameObject level = Make ("Level"), part = level;
		// Splits the path into names and nests each new object under the one before, all at z 20,
		// so the marker ends up deep under Level, the root that also holds the enemy.
		foreach (string name in "Enemiezzzzzzz/Enemiez/Military/genSWAT_LOD2/genSWAT_Reference/genSWAT_Hips/genSWAT_Spine/genSWAT_Spine1/genSWAT_Neck/genSWAT_Head/Headcube".Split ('/'))
			part = Make (name, 0f, 0f, 20f, part);
		Renderer marker = part.AddComponent<Renderer> ();
		marker.enabled = false;
		// The wall at z 5 lies between the camera at the origin and the enemy at z 10.
		GameObject wall = Make ("Wall", 0f, 0f, 5f);
		wall.AddComponent<BoxCollider> ();
		GameObject enemy = Make ("Enemy", 0f, 0f, 10f, level);
		enemy.tag = "EnemyMiddleEast";
		enemy.AddComponent<BoxCollider> ();
		Host.Step (Host.Frame);
		// With the wall in the way, the marker stays hidden.
		Assert.False (marker.enabled);
		wall.SetActive (false);
		Host.Step (Host.Frame);
		Assert.True (marker.enabled);
	}

	[Fact]
	public void CursorTurnsBothHeads () {
		List<Transform> heads = new List<Transform> ();
		// The cursor is at (−5, 1, 5) and each head at (0, 1, 0), so the flat direction (−5, 0, 5)
		// gives a yaw of −45°, which eulerAngles reports as 315°.
		CursorHit cursor = Make ("Cursor", -5f, 1f, 5f).AddComponent<CursorHit> ();
		foreach (string name in new[] { "Vehicle", "Helicopter" }) {
			GameObject body = Make (name), head = Make ("Head", 0f, 1f, 0f, body);
			HeadLookController look = body.AddComponent<HeadLookController> ();
			look.segments = new[] { new BendingSegment { firstTransform = head.transform, lastTransform = head.transform } };
			look.nonAffectedJoints = new NonAffectedJoints[0];
			heads.Add (head.transform);
			if (name == "Vehicle")
				cursor.headLookVehicle = look;
			else
				cursor.headLookHelicopter = look;
		}
		// The heads turn a little each frame, so three seconds lets both settle.
		Host.Wait (3f);
		Assert.All (heads, head => Assert.Equal (315f, head.eulerAngles.y, 1));
	}

	[Fact]
	public void CircleFillsOverItsTime () {
		GameObject circle = Make ("Circle");
		Material material = circle.AddComponent<Renderer> ().material;
		circle.AddComponent<CircleLoading> ();
		// Halfway through the fill, _Cutoff reads 0.5 to one decimal after 1.5 s.
		Host.Wait (1.5f);
		Assert.Equal (0.5f, material.GetFloat ("_Cutoff"), 1);
		Host.Wait (2f);
		// By 3.5 s the value has reached 1 and gone no more than 0.01 past it.
		Assert.InRange (material.GetFloat ("_Cutoff"), 1f, 1.01f);
	}

	[Fact]
	public void FireFollowsTheHeldButtonAndFightCrouches () {
		GameObject gun = Make ("Gun"), fighter = Make ("Fighter");
		Animator gunAnim = gun.AddComponent<Animator> (), fightAnim = fighter.AddComponent<Animator> ();
		gun.AddComponent<FireAnim> ();
		// Presetting crouch shows that Fight's first frame clears it and sets standtocrouch.
		fightAnim.SetBool ("crouch", true);
		fighter.AddComponent<Fight> ();
		Host.Step (Host.Frame);
		Assert.True (gunAnim.GetBool ("Idle") && !gunAnim.GetBool ("Fire"));
		Assert.True (fightAnim.GetBool ("standtocrouch") && !fightAnim.GetBool ("crouch"));
		// While Mouse0 is held, FireAnim sets Fire and clears Idle; one frame after release, Idle
		// is back.
		Host.Hold (KeyCode.Mouse0);
		Host.Wait (0.1f);
		Assert.True (gunAnim.GetBool ("Fire") && !gunAnim.GetBool ("Idle"));
		Host.Release (KeyCode.Mouse0);
		Host.Step (Host.Frame);
		Assert.True (gunAnim.GetBool ("Idle") && !gunAnim.GetBool ("Fire"));
	}

	[Fact]
	public void DestroyAfterWaitsItsTimeAndDetachKeepsTheChildren () {
		GameObject shell = Make ("Shell");
		shell.AddComponent<DestroyAfter> ().destroyAfter = 2f;
		// With destroyAfter at 2, the shell still exists at 1.9 s and is gone by 2.1 s.
		Host.Wait (1.9f);
		Assert.True (shell);
		Host.Wait (0.2f);
		Assert.False (shell);

		// Root has no parent, so its children must end up at the scene root. Nested sits under
		// Holder, so its child must move up to Holder and keep its world x of 4.
		GameObject holder = Make ("Holder"), root = Make ("Root"), nested = Make ("Nested", 1f, 0f, 0f, holder);
		GameObject[] children = { Make ("A", 2f, 0f, 0f, root), Make ("B", 3f, 0f, 0f, root), Make ("C", 4f, 0f, 0f, nested) };
		root.AddComponent<DetachChildrenAndDestroy> ();
		nested.AddComponent<DetachChildrenAndDestroy> ();
		Host.Step (Host.Frame);
		Assert.False (root || nested);
		Assert.Null (children[0].transform.parent);
		Assert.Null (children[1].transform.parent);
		Assert.Equal (holder.transform, children[2].transform.parent);
		Assert.Equal (4f, children[2].transform.position.x);
	}

	[Fact]
	public void GameStateKeepsItsValuesAcrossALevelLoad () {
		GameObject fatal = Make ("Fatal");
		// Marks the object to survive loading, so the reference held by the state still points at
		// a live object afterwards.
		Object.DontDestroyOnLoad (fatal);
		GameState state = ScriptableObject.CreateInstance<GameState> ();
		state.Score = 120;
		state.Lives = 2;
		state.FatalEnemy = fatal;
		Application.LoadLevel (3);
		// The load only takes effect on the next frame, which is when loadedLevel and the
		// survivors are checked.
		Host.Step (Host.Frame);
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (state && state.FatalEnemy);
		Assert.Equal (120, state.Score);
		Assert.Equal (2, state.Lives);
	}
}
