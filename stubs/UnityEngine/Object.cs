// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain in-memory scene that lets the game's scripts run headless.
// Host (Host.cs) plays the engine's part and calls the scripts' messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Object here does not override == or the bool conversion as Unity does, so a destroyed object
	/// still compares unequal to null.
	/// </summary>
	public class Object
	{
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>();
			// Only a GameObject can be cloned here, where Unity also takes a component, and the
			// copy keeps the source's name instead of getting Unity's (Clone) suffix.
			GameObject copy = Clone((GameObject)original, null, map);
			foreach (object o in map.Values)
				if (o is Component c && !(c is Transform))
					foreach (FieldInfo f in Host.Fields(c.GetType()))
						if (f.GetValue(c) is object v && map.TryGetValue(v, out object mapped))
							f.SetValue(c, mapped);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Awake runs on every script of the copy, even under an inactive object, where Unity
			// waits until the object is activated.
			foreach (object o in map.Values)
				if (o is MonoBehaviour mb)
					Host.Call(mb, "Awake");
			return copy;
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.activeSelf = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				var clone = (Component)c.MemberwiseClone();
				clone.owner = copy;
				if (clone is MonoBehaviour mb) mb.Reset();
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform)
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (obj != null) Host.destroys.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep, destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { owner = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes; Unity would also send OnDisable or OnEnable to the object's
		/// enabled scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { owner = this };
			components.Add(c);
			if (c is MonoBehaviour mb) Host.Call(mb, "Awake");
			return c;
		}

		public static GameObject Find(string name)
		{
			// Compares whole names only, where Unity's Find also takes a slash-separated path.
			return Host.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<(string name, IEnumerator routine)> coroutines = new List<(string, IEnumerator)>();

		internal void Reset()
		{
			started = false;
			coroutines = new List<(string, IEnumerator)>();
		}

		public static void print(object message) { Debug.Log(message); }

		public void StartCoroutine(string methodName)
		{
			var routine = (IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null);
			var entry = (methodName, routine);
			coroutines.Add(entry);
			Host.Step(this, entry);
		}

		public void StopCoroutine(string methodName)
		{
			coroutines.RemoveAll(c => c.name == methodName);
		}
	}

	public sealed class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform Find(string name) { return children.Find(c => c.name == name); }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
