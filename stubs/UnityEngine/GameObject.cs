// Engine stand-in: replaces Unity 4's GameObject (components, activity, lookups, SendMessage).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, kept;
		public string tag = "Untagged";
		public Transform transform { get; internal set; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name = "New Game Object") : this (name, new Transform ()) { }

		internal GameObject (string name, Transform t)
		{
			this.name = name;
			Attach (t);
			transform = t;
			Engine.objects.Add (this);
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Deactivating calls nothing here, unlike Unity, which sends OnDisable to the enabled
		/// scripts of the object and its children.
		/// </summary>
		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Wake (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T ();
			Attach (c);
			if (c is MonoBehaviour mb && activeInHierarchy)
				Engine.Wake (mb);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return null;
		}

		public List<T> GetComponents<T> () where T : Component
		{
			var list = new List<T> ();
			foreach (var c in components)
				if (c is T t)
					list.Add (t);
			return list;
		}

		public Component GetComponent (string type) { return components.Find (c => c.GetType ().Name == type); }

		/// <summary>Calls the method, whatever its access, on each MonoBehaviour of this object.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var mb in GetComponents<MonoBehaviour> ())
				Engine.Call (mb, methodName, value);
		}

		/// <summary>
		/// Only an exact name matches here, while Unity also accepts a path such as parent/child.
		/// </summary>
		public static GameObject Find (string name) { return Engine.objects.Find (g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindWithTag (string tag) { return Engine.objects.Find (g => g.tag == tag && g.activeInHierarchy); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
	}
}
