// Stand-in for the Unity engine, not the engine's code: objects, components and scripts, with only
// the members the game's scripts call and the behaviour shared/STANDIN.md lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public string name { get; set; }

		public static implicit operator bool (Object o) {
			return !IsNull (o);
		}

		// A destroyed object compares equal to null, as the engine's objects do.
		public static bool operator == (Object a, Object b) {
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		static bool IsNull (Object o) {
			return ReferenceEquals (o, null) || o.destroyed;
		}

		public static void Destroy (Object obj) {
			Engine.Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t) {
			Engine.Destroy (obj, t);
		}

		/// <summary>
		/// Only a GameObject can be copied in this stub: passing a component fails the cast, while
		/// Unity copies the component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Engine.Clone ((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Awaken (copy);
			return copy;
		}

		/// <summary>
		/// Only components are searched in this stub, so asking for GameObject gives an empty
		/// array, while Unity returns the active GameObjects.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			Component[] found = Engine.Active<Component> ().Where (type.IsInstanceOfType).ToArray ();
			Array typed = Array.CreateInstance (type, found.Length);
			Array.Copy (found, typed, found.Length);
			return (Object[])typed;
		}

		public static void DontDestroyOnLoad (Object target) {
			Component component = target as Component;
			GameObject go = component ? component.gameObject : target as GameObject;
			if (go)
				go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool keepOnLoad;
		internal bool active = true;

		public GameObject (string name) {
			this.name = name;
			tag = "Untagged";
			transform = new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, which throws for a tag not
		/// defined in the project.
		/// </summary>
		public string tag { get; set; }
		public bool activeSelf { get { return active; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		// A destroyed object is in no scene.
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// Components of an object that becomes active for the first time wake up now.
		public void SetActive (bool value) {
			active = value;
			Engine.Awaken (this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)Attach ((Component)Activator.CreateInstance (typeof (T), true));
		}

		internal Component Attach (Component component) {
			component.gameObject = this;
			components.Add (component);
			if (activeInHierarchy)
				Engine.Awaken (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent (string type) {
			return components.FirstOrDefault (c => c.GetType ().Name == type);
		}

		// Includes this object and skips inactive ones, as the engine's default does.
		public T[] GetComponentsInChildren<T> () where T : Component {
			List<T> found = new List<T> ();
			Collect (found);
			return found.ToArray ();
		}

		void Collect<T> (List<T> found) where T : Component {
			if (!activeInHierarchy)
				return;
			found.AddRange (components.OfType<T> ());
			foreach (Transform child in transform.children)
				child.gameObject.Collect (found);
		}

		/// <summary>
		/// A name with slashes is matched whole in this stub, while Unity reads it as a path down
		/// the hierarchy.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.FirstOrDefault (go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object {
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy () {
			Component copy = (Component)MemberwiseClone ();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		// Every call queues its own call, due after time seconds of scaled time.
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new Engine.Call { owner = this, method = methodName, due = Time.time + time });
		}

		public void CancelInvoke (string methodName) {
			Engine.invokes.RemoveAll (c => c.owner == this && c.method == methodName);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (new Engine.Routine { owner = this, body = routine });
		}

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class ScriptableObject : Object {
		public static T CreateInstance<T> () where T : ScriptableObject {
			T instance = (T)Activator.CreateInstance (typeof (T), true);
			Engine.Send (instance, "Awake");
			return instance;
		}
	}

	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		internal Vector3 localPosition;
		Quaternion localRot = Quaternion.identity;

		// Re-parenting keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.rotation * localPosition + parentTransform.position; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Quaternion localRotation {
			get { return localRot; }
			set { localRot = value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Transform Find (string path) {
			Transform found = this;
			foreach (string part in path.Split ('/')) {
				found = found.children.FirstOrDefault (c => c.gameObject.name == part);
				if (found == null)
					return null;
			}
			return found;
		}

		public void DetachChildren () {
			foreach (Transform child in children.ToArray ())
				child.parent = null;
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray ().GetEnumerator ();
		}

		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}
	}
}

namespace UnityEngine.UI {
	// Two scripts import this namespace and use nothing from it; a namespace needs a type to exist.
	internal class Placeholder {
	}
}
