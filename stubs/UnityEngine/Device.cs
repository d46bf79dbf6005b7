// Stand-in for the Unity engine, not the engine's code: time, screen, input, stored preferences, the
// application and device calls (recorded for the host to read), animators, audio and materials.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen {
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public enum KeyCode {
		None,
		A,
		D,
		K,
		O,
		Escape,
		Mouse0
	}

	public static class Input {
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}

		public static bool GetKey (string name) {
			return GetKey ((KeyCode)Enum.Parse (typeof (KeyCode), name, true));
		}

		// True on the frame the key went down.
		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}
	}

	// Unset keys read 0 and ""; Save writes them to the file the host named, read back at its next start.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		internal static string file;

		public static int GetInt (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static string GetString (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void Save () {
			// Without a file named by the host, Save writes nothing to disk, whereas Unity always
			// writes the preferences to its platform store.
			if (file != null)
				File.WriteAllLines (file, values.Select (v => (v.Value is int ? "int" : "string") + "\t" + v.Key + "\t" + v.Value));
		}

		internal static void Load (string path) {
			file = path;
			values.Clear ();
			if (!File.Exists (path))
				return;
			foreach (string[] line in File.ReadAllLines (path).Select (l => l.Split (new[] { '\t' }, 3)).Where (l => l.Length == 3))
				values[line[1]] = line[0] == "int" ? (object)int.Parse (line[2]) : line[2];
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.levelToLoad = index;
		}

		public static void OpenURL (string url) {
			// The URL is only recorded for the host; Unity would open it in the browser.
			Host.Device.Add ("url opened: " + url);
		}

		// The application quits, and PlayerPrefs are written to disk as it does.
		public static void Quit () {
			Host.Device.Add ("quit");
			PlayerPrefs.Save ();
			Host.QuitRequested = true;
		}
	}

	public enum AndroidActivityIndicatorStyle {
		InversedLarge
	}

	public static class Handheld {
		static AndroidActivityIndicatorStyle indicatorStyle;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
			indicatorStyle = style;
		}

		public static void StartActivityIndicator () {
			// The spinner is only recorded here; Unity would show the device's activity indicator.
			Host.Device.Add ("spinner shown: " + indicatorStyle);
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Animator : Behaviour {
		/// <summary>
		/// Any parameter name is kept and read back here, whereas Unity ignores a name its
		/// controller lacks and logs a warning.
		/// </summary>
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}
	}

	public class AudioClip : Object {
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;

		public void Play () {
			Played (clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			// volumeScale is ignored here; Unity scales the shot's loudness by it.
			Played (clip);
		}

		static void Played (AudioClip clip) {
			Host.Device.Add ("sound played: " + (clip ? clip.name : "nothing"));
		}
	}

	public class AudioListener : Behaviour {
	}

	public class Texture : Object {
	}

	public class Material : Object {
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string name, float value) {
			floats[name] = value;
		}

		public float GetFloat (string name) {
			float value;
			floats.TryGetValue (name, out value);
			return value;
		}
	}

	public class Renderer : Component {
		Material shared;

		public bool enabled { get; set; } = true;
		public Material material { get { return shared ?? (shared = new Material ()); } }
	}
}
