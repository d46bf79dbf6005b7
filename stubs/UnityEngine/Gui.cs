// Stand-in for the Unity engine, not the engine's code: the immediate-mode GUI. Box, Label and Button
// draw into a list the host reads; a tap the host gives goes to the first Button drawn under it.
namespace UnityEngine {

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (float px, float py) {
			return px >= x && px < x + width && py >= y && py < y + height;
		}

		public override string ToString () {
			return string.Format ("{0:0.#},{1:0.#} {2:0.#}x{3:0.#}", x, y, width, height);
		}
	}

	public class GUIStyle {
		internal int index = -1;

		public int fontSize { get; set; }
	}

	public class GUISkin : ScriptableObject {
		GUIStyle[] styles;

		// Each style knows its index here, for the host to read what was drawn with it.
		public GUIStyle[] customStyles {
			get { return styles; }
			set {
				styles = value;
				for (int i = 0; i < value.Length; i++)
					value[i].index = i;
			}
		}
	}

	public static class GUI {
		public static GUISkin skin { get; set; }
		public static int depth { get; set; }

		public static void Box (Rect position, string text, GUIStyle style) {
			Host.Drawn.Add (new Host.Control ("Box", position, text, style.index));
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Host.Drawn.Add (new Host.Control ("Label", position, text, style.index));
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			Host.Drawn.Add (new Host.Control ("Button", position, text, style.index));
			if (Host.tap == null || !position.Contains (Host.tap.Value.x, Host.tap.Value.y))
				return false;
			Host.tap = null;
			return true;
		}
	}
}
