// Stand-in for the Unity engine, not the engine's code: the frame loop that sends the scripts their
// messages, runs Invoke calls and coroutines, steps the plain physics, destroys and loads levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	internal static class Engine {
		internal const float FixedStep = 0.02f;

		internal class Call {
			internal MonoBehaviour owner;
			internal string method;
			internal float due;
		}

		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal int frame;
			internal float due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Call> invokes = new List<Call> ();
		internal static readonly Dictionary<int, Action> levels = new Dictionary<int, Action> ();
		internal static int? levelToLoad;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>> ();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo> ();
		static int frame;
		static float unstepped;

		internal static void Reset () {
			foreach (GameObject go in objects.ToArray ())
				Kill (go);
			invokes.Clear ();
			levels.Clear ();
			levelToLoad = null;
			routines.Clear ();
			doomed.Clear ();
			touching.Clear ();
			unstepped = 0f;
		}

		// Messages are found by name on the script's class and its base classes, public or private.
		internal static void Send (object target, string message, params object[] args) {
			Tuple<Type, string> key = Tuple.Create (target.GetType (), message);
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				for (Type type = target.GetType (); type != null && method == null; type = type.BaseType)
					method = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == message && m.GetParameters ().Length == args.Length);
				methods[key] = method;
			}
			if (method == null)
				return;
			try {
				// A message that returns IEnumerator, such as IEnumerator Start, only has its
				// iterator made here and its body never runs; Unity starts such a message as a
				// coroutine.
				method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				// As in the engine, a script's exception is logged and the frame goes on.
				Host.Errors.Add (target.GetType ().Name + "." + message + ": " + e.InnerException);
			}
		}

		internal static void Awaken (GameObject go) {
			if (!go.activeInHierarchy)
				return;
			foreach (Component component in go.components.ToArray ())
				Awaken (component);
			foreach (Transform child in go.transform.children.ToArray ())
				Awaken (child.gameObject);
		}

		internal static void Awaken (Component component) {
			if (component.awoken || !(component is MonoBehaviour))
				return;
			component.awoken = true;
			Send (component, "Awake");
		}

		static bool Runs (MonoBehaviour script) {
			return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
		}

		static void Pass (string message) {
			foreach (MonoBehaviour script in Active<MonoBehaviour> ())
				if (script.started && Runs (script))
					Send (script, message);
		}

		internal static void Step (float seconds) {
			frame++;
			float scaled = seconds * Time.timeScale;
			unstepped += scaled;
			while (unstepped >= FixedStep - 1e-6f) {
				unstepped -= FixedStep;
				// Time.time still holds the previous frame's time during these FixedUpdate calls,
				// whereas Unity gives the fixed step's own time there.
				Time.deltaTime = FixedStep;
				// Scripts not yet started get no FixedUpdate in this frame, because Start is sent
				// further down; Unity calls Start before the first FixedUpdate.
				Pass ("FixedUpdate");
				StepPhysics ();
			}
			Time.deltaTime = scaled;
			Time.time += scaled;
			foreach (MonoBehaviour script in Active<MonoBehaviour> ()) {
				if (!script.started && Runs (script)) {
					script.started = true;
					Send (script, "Start");
				}
			}
			Pass ("Update");
			RunDue ();
			Pass ("LateUpdate");
			Host.Drawn.Clear ();
			Pass ("OnGUI");
			Host.tap = null;
			foreach (KeyValuePair<Object, float> entry in doomed.Where (d => d.Value <= Time.time).ToList ()) {
				doomed.Remove (entry);
				Kill (entry.Key);
			}
			if (levelToLoad.HasValue)
				Load (levelToLoad.Value);
			Input.down.Clear ();
		}

		static void RunDue () {
			foreach (Call call in invokes.Where (c => c.due <= Time.time).OrderBy (c => c.due).ToList ())
				if (invokes.Remove (call) && !call.owner.destroyed)
					Send (call.owner, call.method);
			foreach (Routine routine in routines.Where (r => r.frame < frame && r.due <= Time.time).ToList ()) {
				routines.Remove (routine);
				if (!routine.owner.destroyed && routine.owner.gameObject.activeInHierarchy)
					Resume (routine);
			}
		}

		// Runs the coroutine to its next yield; WaitForSeconds delays it, anything else waits a frame.
		internal static void Resume (Routine routine) {
			try {
				if (!routine.body.MoveNext ())
					return;
			} catch (Exception e) {
				Host.Errors.Add (routine.owner.GetType ().Name + " coroutine: " + e);
				return;
			}
			// A yielded Coroutine is not waited for, unlike Unity, which resumes only once that
			// coroutine ends.
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame;
			routine.due = Time.time + (wait == null ? 0f : wait.seconds);
			routines.Add (routine);
		}

		internal static void Destroy (Object obj, float delay) {
			doomed.Add (new KeyValuePair<Object, float> (obj, Time.time + delay));
		}

		/// <summary>
		/// No OnDisable or OnDestroy is sent here, unlike Unity.
		/// </summary>
		static void Kill (Object obj) {
			if (ReferenceEquals (obj, null) || obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			Component component = obj as Component;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray ())
					Kill (child.gameObject);
				foreach (Component part in go.components)
					part.destroyed = true;
				objects.Remove (go);
				if (go.transform.parent != null)
					go.transform.parent.children.Remove (go.transform);
			} else if (component != null) {
				component.gameObject.components.Remove (component);
			}
			obj.destroyed = true;
		}

		internal static void Load (int level) {
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null && !go.keepOnLoad)
					Kill (go);
			invokes.RemoveAll (c => c.owner.destroyed);
			Application.loadedLevel = level;
			Action build;
			if (levels.TryGetValue (level, out build))
				build ();
		}

		// Copies an object with its components and children; references inside the copied hierarchy
		// are pointed at their copies. Nothing wakes up here: Instantiate does that once placed.
		internal static GameObject Clone (GameObject original) {
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = Clone (original, null, copies);
			foreach (Object part in copies.Values.OfType<Component> ())
				for (Type type = part.GetType (); type != typeof (Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						// Only a field holding a single Object is pointed at its copy; arrays and
						// lists keep the originals, whereas Unity remaps those too.
						Object value = field.GetValue (part) as Object;
						if (!ReferenceEquals (value, null) && copies.ContainsKey (value))
							field.SetValue (part, copies[value]);
					}
			return copy;
		}

		static GameObject Clone (GameObject original, Transform parent, Dictionary<Object, Object> copies) {
			GameObject copy = new GameObject (parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components.Where (c => !(c is Transform))) {
				Component part = component.Copy ();
				part.gameObject = copy;
				copy.components.Add (part);
				copies[component] = part;
			}
			foreach (Transform child in original.transform.children)
				Clone (child.gameObject, copy.transform, copies);
			return copy;
		}

		// Plain physics: no gravity and no collisions. Bodies move by their velocity, forces change it
		// (mass 1), and colliders that start or stop overlapping a trigger tell both objects' scripts.
		static void StepPhysics () {
			foreach (Rigidbody body in Active<Rigidbody> ()) {
				// Only FreezeAll stops a body; Unity also freezes the single axes named by other
				// constraint values.
				if (!body.isKinematic && body.constraints != RigidbodyConstraints.FreezeAll) {
					body.velocity += body.force * FixedStep;
					body.transform.position += body.velocity * FixedStep;
				}
				body.force = Vector3.zero;
			}
			List<Collider> colliders = Active<Collider> ();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					// No Rigidbody is needed for a trigger event here, whereas Unity needs one on
					// either object, and OnTriggerStay is never sent.
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps (b))
						now.Add (Tuple.Create (a, b));
				}
			foreach (Tuple<Collider, Collider> pair in now.Where (p => !touching.Contains (p)).ToList ())
				Tell ("OnTriggerEnter", pair);
			foreach (Tuple<Collider, Collider> pair in touching.Where (p => !now.Contains (p)).ToList ())
				if (pair.Item1 && pair.Item2)
					Tell ("OnTriggerExit", pair);
			touching = now;
		}

		// The components of this type on active objects, in the order the objects were made.
		internal static List<T> Active<T> () where T : Component {
			return objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<T> ()).ToList ();
		}

		static void Tell (string message, Tuple<Collider, Collider> pair) {
			foreach (MonoBehaviour script in pair.Item1.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				Send (script, message, pair.Item2);
			foreach (MonoBehaviour script in pair.Item2.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				Send (script, message, pair.Item1);
		}
	}
}
