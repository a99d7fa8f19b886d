// Stands in for the Unity engine's GameObject: components, activity, lookup, messages.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityStandIn;

namespace UnityEngine
{
	/// <summary>
	/// Keeps each object's components, hierarchy, tag and layer in plain fields and takes any tag
	/// string or layer number, unlike Unity, which throws on setting a tag that is not defined in
	/// the project and logs an error for a layer outside 0 to 31.
	/// </summary>
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> _all = new List<GameObject>();
		internal readonly List<Component> _components = new List<Component>();
		internal Transform _transform;
		internal bool _activeSelf = true, _destroying, _asset;
		internal int _layer;
		internal string _tag = "Untagged";
		internal SceneData _scene; // meaningful on roots only

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			_name = name;
			_transform = new Transform();
			_transform._gameObject = this;
			_components.Add(_transform);
			_scene = SceneManager.TargetScene;
			_all.Add(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (var t in components) AddComponent(t);
		}

		public Transform transform { get { return _transform; } }
		public bool activeSelf { get { return _activeSelf; } }
		// Assets are in no hierarchy: never active.
		public bool activeInHierarchy { get { return _activeSelf && (_transform._parent is null ? !_asset : _transform._parent._gameObject.activeInHierarchy); } }
		public int layer { get { return _layer; } set { _layer = value; } }
		public string tag { get { return _tag; } set { _tag = value; } }
		/// <summary>
		/// A tag that is not defined just compares unequal here, whereas Unity logs an error for
		/// it.
		/// </summary>
		public bool CompareTag(string tag) { return _tag == tag; }
		public Scene scene { get { var r = _transform.root._gameObject; return r._asset ? default(Scene) : new Scene(r._scene); } }
		internal bool IsAsset { get { return _transform.root._gameObject._asset; } }

		public void SetActive(bool value)
		{
			if (_activeSelf == value) return;
			_activeSelf = value;
			RefreshTree(this);
		}

		// Sends the enable/disable messages that a change of activity, parent or asset state implies.
		internal static void RefreshTree(GameObject go)
		{
			foreach (var c in go._components.ToArray()) Messages.Refresh(c);
			foreach (var t in go._transform._children.ToArray()) RefreshTree(t._gameObject);
		}

		// Components ---------------------------------------------------------------------------------

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType) { return AddComponentInternal(componentType, true); }

		internal Component AddComponentInternal(Type type, bool addRequired)
		{
			if (addRequired)
				foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
					if (r.m_Type0 != null && !r.m_Type0.IsAbstract && GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			if (typeof(Transform).IsAssignableFrom(type)) return ReplaceTransform(type);
			var c = (Component)Activator.CreateInstance(type, true);
			c._gameObject = this;
			_components.Add(c);
			Component._all.Add(c);
			if (Host._hold > 0)
			{
				c._held = true;
				Host._held.Add(c);
			}
			else Messages.Refresh(c);
			return c;
		}

		// A RectTransform takes the place of the Transform, keeping parent, children and pose.
		Transform ReplaceTransform(Type type)
		{
			var old = _transform;
			if (type.IsInstanceOfType(old)) return old;
			var t = (Transform)Activator.CreateInstance(type, true);
			t._gameObject = this;
			t._localPosition = old._localPosition;
			t._localRotation = old._localRotation;
			t._localScale = old._localScale;
			t._parent = old._parent;
			t._children = old._children;
			foreach (var ch in t._children) ch._parent = t;
			if (!(t._parent is null)) t._parent._children[t._parent._children.IndexOf(old)] = t;
			_components[0] = t;
			_transform = t;
			old._destroyed = true;
			return t;
		}

		public T GetComponent<T>()
		{
			foreach (var c in _components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in _components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			GetComponents(list);
			return list.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (var c in _components) if (c is T) results.Add((T)(object)c);
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			if (!includeInactive && !activeInHierarchy) return default(T);
			return InChildren<T>(this, includeInactive);
		}

		static T InChildren<T>(GameObject go, bool includeInactive)
		{
			foreach (var c in go._components) if (c is T) return (T)(object)c;
			foreach (var t in go._transform._children)
			{
				if (!includeInactive && !t._gameObject._activeSelf) continue;
				var r = InChildren<T>(t._gameObject, includeInactive);
				if (r != null) return r;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			GetComponentsInChildren(includeInactive, list);
			return list.ToArray();
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
		{
			result.Clear();
			if (includeInactive || activeInHierarchy) AllInChildren(this, includeInactive, result);
		}

		static void AllInChildren<T>(GameObject go, bool includeInactive, List<T> result)
		{
			foreach (var c in go._components) if (c is T) result.Add((T)(object)c);
			foreach (var t in go._transform._children)
				if (includeInactive || t._gameObject._activeSelf) AllInChildren(t._gameObject, includeInactive, result);
		}

		public T GetComponentInParent<T>()
		{
			for (var t = _transform; !(t is null); t = t._parent)
			{
				if (!t._gameObject.activeInHierarchy) continue;
				var c = t._gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			for (var t = _transform; !(t is null); t = t._parent)
				if (includeInactive || t._gameObject.activeInHierarchy)
					foreach (var c in t._gameObject._components) if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		// Messages (by reflection, any access level, inherited) ----------------------------------------

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (var c in _components.ToArray())
					if (!c._destroyed && Messages.Send(c, methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Lookup ------------------------------------------------------------------------------------

		// Active objects only; a name with '/' is a path from a root object.
		public static GameObject Find(string name)
		{
			var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (var g in _all.ToArray())
			{
				if (g._destroyed || g.IsAsset || g._name != parts[0]) continue;
				if (parts.Length > 1 && !(g._transform._parent is null)) continue;
				var t = parts.Length > 1 ? g._transform.Find(parts[1]) : g._transform;
				if (!(t is null) && t._gameObject.activeInHierarchy) return t._gameObject;
			}
			return null;
		}
	}
}
