// Engine stand-in: replaces Unity 4's Object, Component, Behaviour and MonoBehaviour.
// A destroyed object compares equal to null; Destroy takes effect at the end of the frame.
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed, dying;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			bool noA = !a, noB = !b;
			return noA || noB ? noA && noB : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object u ? this == u : o == null && !this; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }

		public static void Destroy (Object obj, float t = 0) { Engine.Destroy (obj, t); }
		public static void DestroyObject (Object obj, float t = 0) { Engine.Destroy (obj, t); }

		public static void DontDestroyOnLoad (Object obj)
		{
			var go = obj as GameObject ?? ((Component)obj).gameObject;
			go.kept = true;
		}

		/// <summary>
		/// These casts take only a GameObject, so passing a component throws here, whereas Unity
		/// clones that component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate (Object original) { return Engine.Clone ((GameObject)original, null); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone ((GameObject)original, t => { t.position = position; t.rotation = rotation; });
		}

		public static Object[] FindObjectsOfType (System.Type type) { return Engine.All<Component> ().FindAll (type.IsInstanceOfType).ToArray (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public Component GetComponent (string type) { return gameObject.GetComponent (type); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Camera camera { get { return gameObject.camera; } }

		/// <summary>A copy for a cloned object; Transform and MonoBehaviour clear their own state.</summary>
		internal virtual Component CopyFor (GameObject go)
		{
			var c = (Component)MemberwiseClone ();
			c.gameObject = go;
			c.dying = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set {
				bool was = on;
				on = value;
				// Disabling calls nothing here, unlike Unity, which sends OnDisable.
				if (value && !was && this is MonoBehaviour && gameObject.activeInHierarchy)
					Engine.Call (this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) { Engine.Schedule (this, time, -1, methodName); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.Schedule (this, time, repeatRate, methodName); }
		public void StartCoroutine (string methodName) { StartCoroutine ((IEnumerator)Engine.Call (this, methodName)); }
		public void StartCoroutine (IEnumerator routine) { Engine.Resume (this, routine); }
		public static void print (object message) { Debug.Log (message); }

		internal override Component CopyFor (GameObject go)
		{
			var c = (MonoBehaviour)base.CopyFor (go);
			c.awoken = c.started = false;
			return c;
		}
	}

	/// <summary>Yielded by a coroutine: it resumes after this many seconds of scaled time.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
