// Stand-in for the Unity engine, not the engine's code: the host's side. No script calls these; the
// program around the scripts (the example, the tests) steps frames, gives input, builds levels and
// reads what the GUI drew and what the device was asked to do.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {
		public struct Control {
			public readonly string kind, text;
			public readonly Rect rect;
			public readonly int style;

			public Control (string kind, Rect rect, string text, int style) {
				this.kind = kind;
				this.rect = rect;
				this.text = text;
				this.style = style;
			}

			public override string ToString () {
				return kind + " " + rect + " style " + style + (string.IsNullOrEmpty (text) ? "" : " \"" + text + "\"");
			}
		}

		public const float Frame = 0.02f;

		// What OnGUI drew in the last frame.
		public static readonly List<Control> Drawn = new List<Control> ();
		// What the device was asked to do: URLs opened, quit, spinner, sounds, ads, purchases.
		public static readonly List<string> Device = new List<string> ();
		// Exceptions the scripts threw; the engine logs them and goes on.
		public static readonly List<string> Errors = new List<string> ();
		public static bool QuitRequested { get; internal set; }
		internal static Vector2? tap;

		public static void Reset () {
			Engine.Reset ();
			Drawn.Clear ();
			Device.Clear ();
			Errors.Clear ();
			QuitRequested = false;
			tap = null;
			Input.held.Clear ();
			Input.down.Clear ();
			PlayerPrefs.values.Clear ();
			PlayerPrefs.file = null;
			Time.time = 0f;
			Time.timeScale = 1f;
			GUI.skin = null;
			Application.loadedLevel = 0;
			SetScreen (1280, 720);
		}

		public static void SetScreen (int width, int height) {
			Screen.width = width;
			Screen.height = height;
		}

		// PlayerPrefs are read from this file now and saved to it.
		public static void PrefsFile (string path) {
			PlayerPrefs.Load (path);
		}

		public static void Level (int index, Action builder) {
			Engine.levels[index] = builder;
		}

		public static void Load (int index) {
			Engine.Load (index);
		}

		public static void Step (float seconds) {
			Engine.Step (seconds);
		}

		public static void Wait (float seconds) {
			for (int frames = (int)Math.Round (seconds / Frame); frames > 0; frames--)
				Engine.Step (Frame);
		}

		public static void Hold (KeyCode key) {
			if (Input.held.Add (key))
				Input.down.Add (key);
		}

		public static void Release (KeyCode key) {
			Input.held.Remove (key);
		}

		// For the next OnGUI, in screen pixels from the top left.
		public static void Tap (float x, float y) {
			tap = new Vector2 { x = x, y = y };
		}

		// Blank placeholder art: as many custom styles as the scripts index.
		public static GUISkin BlankSkin () {
			GUISkin skin = ScriptableObject.CreateInstance<GUISkin> ();
			skin.customStyles = Enumerable.Range (0, 65).Select (i => new GUIStyle ()).ToArray ();
			return skin;
		}

		public static AudioClip Clip (string name, float length) {
			return new AudioClip { name = name, length = length };
		}
	}
}
