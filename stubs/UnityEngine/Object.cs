// Stands in for the Unity engine's Object: identity, fake null, Instantiate, Destroy, Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityStandIn;

namespace UnityEngine
{
	/// <summary>
	/// Imitates the Unity engine's Object: each object gets a counter id, a destroyed object
	/// compares equal to null, Instantiate copies a whole GameObject tree with references into it
	/// remapped, Destroy is queued until FlushDestroys runs, and the Find calls walk the live
	/// component and GameObject lists.
	/// </summary>
	public class Object
	{
		static int _nextId;
		/// <summary>
		/// Ids here count up from 1 for every object, unlike Unity, which gives objects created at
		/// runtime negative ids.
		/// </summary>
		internal int _instanceId = ++_nextId;
		internal string _name = "";
		internal bool _destroyed;

		public string name
		{
			get { var c = this as Component; return c != null && !(c._gameObject is null) ? c._gameObject._name : _name; }
			set { var c = this as Component; if (c != null && !(c._gameObject is null)) c._gameObject._name = value; else _name = value; }
		}

		public int GetInstanceID() { return _instanceId; }

		public override string ToString() { return _destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		public override bool Equals(object other) { return (other == null || other is Object) && this == (Object)other; }

		public override int GetHashCode() { return _instanceId; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x._destroyed, yNull = y is null || y._destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object o) { return o != null; }

		// Instantiate --------------------------------------------------------------------------

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Clone(original, null, false, false, default(Vector3), default(Quaternion));
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, true, false, default(Vector3), default(Quaternion));
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Clone(original, null, false, true, position, rotation);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, false, true, position, rotation);
		}

		// keepLocal: the clone keeps the original's local pose under parent; else it gets the given world
		// pose (hasPose) or the original's.
		static Object Clone(Object original, Transform parent, bool keepLocal, bool hasPose, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var srcGo = original as GameObject ?? (original as Component)?._gameObject;
			if (srcGo is null)
			{
				var copy = (Object)original.MemberwiseClone();
				copy._instanceId = ++_nextId;
				copy._name = original._name + "(Clone)";
				var clones = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance) { { original, copy } };
				CopyFields(original, copy, clones, 0);
				return copy;
			}
			if (!hasPose)
			{
				position = srcGo._transform.position;
				rotation = srcGo._transform.rotation;
			}
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			Host.Hold();
			try
			{
				var go = CloneTree(srcGo, map);
				go._name = srcGo._name + "(Clone)";
				foreach (var pair in map)
				{
					var src = pair.Key as Component;
					if (src is null) continue;
					var dst = (Component)pair.Value;
					var st = src as Transform;
					if (st != null)
					{
						var dt = (Transform)dst;
						dt._localPosition = st._localPosition;
						dt._localRotation = st._localRotation;
						dt._localScale = st._localScale;
					}
					var sb = src as Behaviour;
					if (sb != null) ((Behaviour)dst)._enabled = sb._enabled;
					CopyFields(src, dst, map, 0);
				}
				var t = go._transform;
				if (keepLocal) t.SetParent(parent, false);
				else
				{
					if (!(parent is null)) t.SetParent(parent, false);
					t.position = position;
					t.rotation = rotation;
				}
			}
			finally
			{
				Host.Release();
			}
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src._name);
			go._activeSelf = src._activeSelf;
			go._layer = src._layer;
			go._tag = src._tag;
			map[src] = go;
			if (src._transform.GetType() != typeof(Transform)) go.AddComponentInternal(src._transform.GetType(), false);
			map[src._transform] = go._transform;
			foreach (var c in src._components)
			{
				if (!(c is Transform)) map[c] = go.AddComponentInternal(c.GetType(), false);
			}
			foreach (var child in src._transform._children)
			{
				var cg = CloneTree(child._gameObject, map);
				cg._transform._parent = go._transform;
				go._transform._children.Add(cg._transform);
			}
			return go;
		}

		// Field copying as Unity's serialisation does it: for the game's types, public and [SerializeField]
		// fields of serialisable types; for the stand-in's own types, every field that isn't [NonSerialized]
		// or a delegate. Plain classes and lists are copied by value, references into the cloned
		// hierarchy are remapped.
		static readonly Assembly _standIn = typeof(Object).Assembly;
		static readonly HashSet<Type> _ownBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(GameObject), typeof(ScriptableObject) };
		static readonly Dictionary<Type, List<FieldInfo>> _fieldCache = new Dictionary<Type, List<FieldInfo>>();
		static readonly MethodInfo _memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		internal static List<FieldInfo> SerializedFields(Type type)
		{
			List<FieldInfo> list;
			if (_fieldCache.TryGetValue(type, out list)) return list;
			list = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(object) && !_ownBases.Contains(t); t = t.BaseType)
			{
				foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (t.Assembly == _standIn || !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && CanSerialize(f.FieldType, true))
						list.Add(f);
				}
			}
			_fieldCache[type] = list;
			return list;
		}

		static bool IsSystem(Type t) { return t.Namespace != null && t.Namespace.StartsWith("System"); }

		static bool CanSerialize(Type t, bool collection)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return collection && t.GetArrayRank() == 1 && CanSerialize(t.GetElementType(), false);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return collection && CanSerialize(t.GetGenericArguments()[0], false);
			if (t.IsInterface || t.IsAbstract || IsSystem(t)) return false;
			return t.Assembly == _standIn || t.IsSerializable;
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
		{
			foreach (var f in SerializedFields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), map, depth + 1));
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			var o = v as Object;
			if (!(o is null))
			{
				Object c;
				return map.TryGetValue(o, out c) ? c : o;
			}
			var t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || depth > 10) return v;
			if (v is Delegate) return null;
			var a = v as Array;
			if (a != null)
			{
				var r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return r;
			}
			if (IsSystem(t))
			{
				// Generic collections (List, HashSet, Dictionary) are copied; other system objects shared.
				if (!t.IsGenericType || t.GetConstructor(Type.EmptyTypes) == null) return v;
				var d = v as IDictionary;
				if (d != null)
				{
					var r = (IDictionary)Activator.CreateInstance(t);
					foreach (DictionaryEntry e in d) r[CopyValue(e.Key, map, depth)] = CopyValue(e.Value, map, depth);
					return r;
				}
				var add = v is IEnumerable ? t.GetMethod("Add", new[] { t.GetGenericArguments()[0] }) : null;
				if (add == null) return v;
				var c = Activator.CreateInstance(t);
				foreach (var e in (IEnumerable)v) if (!(e is Delegate)) add.Invoke(c, new[] { CopyValue(e, map, depth) });
				return c;
			}
			if (!(t.Assembly == _standIn || t.IsSerializable)) return v;
			object copy;
			if (!t.IsValueType && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				copy = Activator.CreateInstance(t, true);
			else
				copy = _memberwiseClone.Invoke(v, null);
			CopyFields(v, copy, map, depth);
			return copy;
		}

		// Destroy -------------------------------------------------------------------------------

		internal static readonly List<KeyValuePair<Object, double>> _pendingDestroy = new List<KeyValuePair<Object, double>>();

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		// Deferred to the end of the frame (or t seconds of scaled time later).
		public static void Destroy(Object obj, float t)
		{
			if (obj is null) return;
			_pendingDestroy.Add(new KeyValuePair<Object, double>(obj, Time._time + t));
		}

		/// <summary>
		/// Unlike Unity, there is no check for assets here: Unity refuses to destroy an asset with
		/// DestroyImmediate unless asset destruction is allowed, while this stub destroys it like
		/// any other object.
		/// </summary>
		public static void DestroyImmediate(Object obj) { DestroyNow(obj); }

		internal static void FlushDestroys()
		{
			for (int i = 0; i < _pendingDestroy.Count;)
			{
				var p = _pendingDestroy[i];
				if (p.Value > Time._time) { i++; continue; }
				_pendingDestroy.RemoveAt(i);
				DestroyNow(p.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj._destroyed) return;
			var go = obj as GameObject;
			var c = obj as Component;
			if (go != null) DestroyGameObject(go);
			else if (c is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (c != null) DestroyComponent(c);
			else
			{
				if (obj is ScriptableObject)
				{
					Messages.Call(obj, "OnDisable");
					Messages.Call(obj, "OnDestroy");
				}
				obj._destroyed = true;
			}
		}

		static void DestroyComponent(Component c)
		{
			c._destroying = true;
			Messages.Refresh(c);
			if (c._awoken) Messages.Call(c, "OnDestroy");
			c._destroyed = true;
			c._gameObject._components.Remove(c);
		}

		static void DestroyGameObject(GameObject go)
		{
			var all = new List<GameObject>();
			Collect(go, all);
			foreach (var g in all) g._destroying = true;
			foreach (var g in all) foreach (var c in g._components.ToArray()) Messages.Refresh(c);
			foreach (var g in all) foreach (var c in g._components.ToArray()) if (c._awoken && !c._destroyed) Messages.Call(c, "OnDestroy");
			var parent = go._transform._parent;
			if (!(parent is null)) parent._children.Remove(go._transform);
			foreach (var g in all)
			{
				g._destroyed = true;
				foreach (var c in g._components) c._destroyed = true;
			}
		}

		static void Collect(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (var t in go._transform._children) Collect(t._gameObject, all);
		}

		// Find ------------------------------------------------------------------------------------

		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?._gameObject;
			if (go is null) return;
			if (!(go._transform._parent is null))
			{
				Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
				return;
			}
			go._scene = UnityEngine.SceneManagement.SceneManager._dontDestroy;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object FindObjectOfType(Type type)
		{
			foreach (var o in Live(type)) return o;
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var list = new List<T>();
			foreach (var o in Live(typeof(T))) list.Add((T)o);
			return list.ToArray();
		}

		static IEnumerable<Object> Live(Type type)
		{
			foreach (var c in Component._all.ToArray())
				if (!c._destroyed && type.IsInstanceOfType(c) && !c._gameObject.IsAsset && c._gameObject.activeInHierarchy) yield return c;
			if (type.IsAssignableFrom(typeof(GameObject)))
				foreach (var g in GameObject._all.ToArray())
					if (!g._destroyed && !g.IsAsset && g.activeInHierarchy) yield return g;
		}
	}
}
