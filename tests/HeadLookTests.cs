/*
 * Checks that HeadLookController turns a neck-to-head segment toward its target over several
 * frames, ignores target changes smaller than the segment's threshold, stops at the bending limit
 * for targets behind the body, and leaves a jaw with effect 1 at its own yaw.
 */
using UnityEngine;
using Xunit;

public class HeadLookTests : SceneTest {

	// A body facing +z with a neck and head; the jaw under the head is a non-affected joint.
	static HeadLookController Head (out Transform head, out Transform jaw) {
		GameObject body = Make ("Body");
		GameObject neck = Make ("Neck", 0f, 1.5f, 0f, body);
		head = Make ("Head", 0f, 1.7f, 0f, neck).transform;
		jaw = Make ("Jaw", 0f, 1.6f, 0.1f, head.gameObject).transform;
		HeadLookController look = body.AddComponent<HeadLookController> ();
		look.segments = new[] { new BendingSegment { firstTransform = neck.transform, lastTransform = head } };
		look.nonAffectedJoints = new[] { new NonAffectedJoints { joint = jaw, effect = 1f } };
		return look;
	}

	/// <summary>
	/// Maps eulerAngles.y into (−180, 180] so that left turns read negative; for example, 330
	/// becomes −30.
	/// </summary>
	static float Yaw (Transform t) {
		float yaw = t.eulerAngles.y;
		return yaw > 180f ? yaw - 360f : yaw;
	}

	[Fact]
	public void HeadTurnsTowardTheCursorALittleEachFrameUpToItsBendingLimit () {
		Transform head, jaw;
		HeadLookController look = Head (out head, out jaw);
		// Relative to the head, the target lies at atan2(−√3, 3) = −30°, which is where the head
		// settles.
		look.target = new Vector3 (-Mathf.Sqrt (3f), 1.7f, 3f);
		Host.Step (Host.Frame);
		float first = Yaw (head);
		Host.Step (Host.Frame);
		Assert.InRange (first, -6f, -1f);
		Assert.InRange (Yaw (head), -12f, first - 1f);
		Host.Wait (3f);
		Assert.Equal (-30f, Yaw (head), 1);
		// The jaw's effect of 1 keeps it at yaw 0 while the head it hangs under turns.
		Assert.Equal (0f, Yaw (jaw), 1);
		look.segments[0].thresholdAngleDifference = 5f;
		// This target lies at about −33°, within the 5° threshold of the head's −30°, so the head
		// must not move.
		look.target = new Vector3 (-2.6f, 1.7f, 4f);
		Host.Wait (1f);
		Assert.Equal (-30f, Yaw (head), 1);
		look.segments[0].thresholdAngleDifference = 0f;

		// This target is almost straight behind (about 179°), so the head stops at 80°.
		look.target = new Vector3 (0.1f, 1.7f, -10f);
		Host.Step (Host.Frame);
		Assert.True (Yaw (head) > 0f, "the lag behind the target is at most maxAngleDifference");
		Host.Wait (3f);
		Assert.Equal (80f, Yaw (head), 1);
	}
}
