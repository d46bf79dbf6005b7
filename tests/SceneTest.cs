using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds its scene by hand on a fresh engine stand-in, as the level's scene joins the
// scripts; an exception a script throws fails the test.
public abstract class SceneTest : IDisposable {
	protected readonly GUISkin Skin;

	protected SceneTest () {
		Host.Reset ();
		Skin = Host.BlankSkin ();
	}

	public void Dispose () {
		Assert.Empty (Host.Errors);
	}

	protected static GameObject Make (string name, float x = 0f, float y = 0f, float z = 0f, GameObject parent = null) {
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	protected static GameObject Inactive (string name, GameObject parent = null) {
		GameObject go = Make (name, parent: parent);
		go.SetActive (false);
		return go;
	}

	// A wave of enemies, each with its capsule collider.
	protected static GameObject Wave (GameObject parent, int enemies = 2, bool active = false) {
		GameObject wave = Make ("Wave", parent: parent);
		for (int i = 0; i < enemies; i++)
			Make ("Enemy", i, 0f, 30f, wave).AddComponent<CapsuleCollider> ();
		wave.SetActive (active);
		return wave;
	}

	// Destroys the wave's enemies (gone at the frame's end), then lets the scripts see it.
	protected static void Kill (GameObject wave) {
		foreach (Transform enemy in wave.transform)
			UnityEngine.Object.Destroy (enemy.gameObject);
		Host.Step (Host.Frame);
		Host.Step (Host.Frame);
	}

	protected static void Key (KeyCode key) {
		Host.Hold (key);
		Host.Step (Host.Frame);
		Host.Release (key);
		Host.Step (Host.Frame);
	}

	// Taps the nth button drawn with this style, then lets a frame draw what the tap changed.
	protected static void Press (int style, int nth = 0) {
		Host.Control button = Host.Drawn.Where (d => d.kind == "Button" && d.style == style).ElementAt (nth);
		Host.Tap (button.rect.x + button.rect.width / 2f, button.rect.y + button.rect.height / 2f);
		Host.Step (Host.Frame);
		Host.Step (Host.Frame);
	}

	protected static int Drawn (int style, string kind = null) {
		return Host.Drawn.Count (d => d.style == style && (kind == null || d.kind == kind));
	}

	protected static void AssertAt (Transform expected, Transform actual) {
		Assert.True (expected.position == actual.position, actual.position + " is not at " + expected.position);
	}

	protected static void AssertYaw (float yaw, Transform actual) {
		Assert.Equal (yaw, actual.eulerAngles.y, 1);
	}
}
