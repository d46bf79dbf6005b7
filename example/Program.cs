// The start: does the host's part that the engine does for these scripts, and no more. It builds
// each level as the game's scenes hold it (Scenes.cs), loads level 0 and runs frames, reading one
// command a line:
//   tap X Y         a tap at screen pixels from the top left
//   key NAME        a key held for one frame (A, D, K, O, Escape, Mouse0)
//   hold NAME
//   release NAME
//   wait SECONDS
// After each command it prints the level loaded, the controls OnGUI drew and what the device was
// asked to do. Application.Quit or the end of input ends it and saves PlayerPrefs. The first
// argument names the PlayerPrefs file; by default it lies in the user's local application data.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

static class Program {

	static void Main (string[] args) {
		Host.Reset ();
		Host.SetScreen (1280, 720);
		string prefs = args.Length > 0 ? args[0] : Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "cover-shooter", "prefs.txt");
		Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (prefs)));
		Host.PrefsFile (prefs);
		Scenes.Register ();
		Host.Load (0);
		Host.Step (Host.Frame);
		Print ();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (!Run (words))
				Console.WriteLine ("commands: tap X Y, key NAME, hold NAME, release NAME, wait SECONDS");
			Print ();
		}
		// The application ends here, and PlayerPrefs are written to disk as it does.
		PlayerPrefs.Save ();
	}

	// Each command ends with a frame of its own, so what it changed is drawn.
	static bool Run (string[] words) {
		float x, y, seconds;
		KeyCode key;
		switch (words[0]) {
		case "tap":
			if (words.Length != 3 || !Number (words[1], out x) || !Number (words[2], out y))
				return false;
			Host.Tap (x, y);
			Host.Step (Host.Frame);
			break;
		case "key":
			if (!Key (words, out key))
				return false;
			Host.Hold (key);
			Host.Step (Host.Frame);
			Host.Release (key);
			break;
		case "hold":
			if (!Key (words, out key))
				return false;
			Host.Hold (key);
			break;
		case "release":
			if (!Key (words, out key))
				return false;
			Host.Release (key);
			break;
		case "wait":
			if (words.Length != 2 || !Number (words[1], out seconds))
				return false;
			Host.Wait (seconds);
			break;
		default:
			return false;
		}
		Host.Step (Host.Frame);
		return true;
	}

	static bool Number (string word, out float value) {
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static bool Key (string[] words, out KeyCode key) {
		key = KeyCode.None;
		return words.Length == 2 && Enum.TryParse (words[1], true, out key) && key != KeyCode.None;
	}

	static void Print () {
		Console.WriteLine ("level " + Application.loadedLevel);
		foreach (Host.Control control in Host.Drawn)
			Console.WriteLine ("  " + control);
		foreach (string done in Host.Device)
			Console.WriteLine ("  device: " + done);
		foreach (string error in Host.Errors)
			Console.WriteLine ("  error: " + error);
		Host.Device.Clear ();
		Host.Errors.Clear ();
	}
}
