// Stand-in for Unity's engine (not rebuilt): objects, game objects, components and transforms,
// with only the members that src/ calls and the few that the host's part needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string mName;
		internal bool destroyed;

		public virtual string name { get { return mName; } set { mName = value; } }

		public static void Destroy (Object obj, float t = 0f) { Player.Destroy(obj, t); }

		/// <summary>
		/// Both overloads cast to GameObject, so passing a component throws here, whereas Unity
		/// copies its object and returns the copy's component.
		/// </summary>
		public static Object Instantiate (Object original) { return ((GameObject)original).Copy(null); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).transform.root.gameObject.keep = true; }

		public static Object FindObjectOfType (Type type) { return Player.Components().FirstOrDefault(type.IsInstanceOfType); }

		/// <summary>What a player would see of this object, for the host's show command; null shows nothing.</summary>
		public virtual string Describe () { return null; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, keep, prefab;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Player.objects.Add(this);
		}

		/// <summary>A prefab is kept out of the level: not found, not updated, only copied.</summary>
		public static GameObject Prefab (string name) { return new GameObject(name) { prefab = true }; }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !destroyed && !transform.root.gameObject.prefab; } }

		public void SetActive (bool value) { active = value; }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			// Awake is sent here even to an inactive object, unlike Unity, which waits until the
			// object is first active; on a prefab it waits until a copy is made.
			if (inScene) Player.Send(c, "Awake");
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T> () { return components.OfType<T>().ToArray(); }
		public T[] GetComponentsInChildren<T> ()
		{
			return GetComponents<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>Calls the method on every component of this object that declares it.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray()) Player.Send(c, methodName, value);
		}

		public static GameObject Find (string name) { return Player.Objects().FirstOrDefault(g => g.name == name); }

		public static GameObject[] FindGameObjectsWithTag (string tag) { return Player.Objects().Where(g => g.tag == tag).ToArray(); }

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			// MemberwiseClone copies fields shallowly, so a field that points into the original
			// hierarchy still points there in the copy, unlike Unity, which remaps such references
			// to the copied objects.
			foreach (Component c in components.Skip(1)) {
				Component k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(copy.transform);
			if (parent == null) foreach (Component c in copy.GetComponentsInChildren<Component>()) Player.Send(c, "Awake");
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T>(); }

		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		internal Component Clone ()
		{
			Component c = (Component)MemberwiseClone();
			c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke (string methodName, float time) { Player.Invoke(this, methodName, time); }
		public void StartCoroutine (string methodName) { Player.StartCoroutine(this, (IEnumerator)Player.Send(this, methodName)); }
	}

	public sealed class Transform : Component, IEnumerable
	{
		Transform mParent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity, localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform root { get { return mParent == null ? this : mParent.root; } }

		/// <summary>Setting the parent keeps the world position, as in Unity.</summary>
		public Transform parent
		{
			get { return mParent; }
			set {
				Vector3 p = position;
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		public Transform Find (string name) { return children.FirstOrDefault(c => c.name == name); }

		public void Translate (float x, float y, float z) { localPosition = localPosition + new Vector3(x, y, z); }

		public IEnumerator GetEnumerator () { return children.ToList().GetEnumerator(); }
	}
}
