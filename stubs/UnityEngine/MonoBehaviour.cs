// Stands in for the Unity engine's MonoBehaviour, ScriptableObject and the script messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Runs the routine to its first yield at once; later steps run in the frame loop.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (_destroyed || _gameObject.IsAsset || !_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return Coroutine.Start(this, routine);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (var c in Coroutine._running) if (c._owner == this && c._root == routine) c._done = true;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine._done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (var c in Coroutine._running) if (ReferenceEquals(c._owner, this)) c._done = true;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

		public static ScriptableObject CreateInstance(Type type)
		{
			var o = (ScriptableObject)Activator.CreateInstance(type, true);
			Messages.Call(o, "Awake");
			Messages.Call(o, "OnEnable");
			return o;
		}
	}

	// Script messages, found by reflection on any access level and inherited, and the component lifecycle.
	internal static class Messages
	{
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> _cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		static readonly HashSet<Type> _bases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(ScriptableObject), typeof(Transform) };

		// The most derived method of that name with no parameter (preferred) or one.
		internal static MethodInfo Find(Type type, string name)
		{
			var key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (_cache.TryGetValue(key, out m)) return m;
			for (var t = type; m == null && t != null && !_bases.Contains(t); t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= (m == null ? 1 : 0)) m = mi;
			_cache[key] = m;
			return m;
		}

		// Calls a parameterless message; an exception is logged, as Unity does, and the game goes on.
		internal static object Call(object target, string name)
		{
			var m = Find(target.GetType(), name);
			if (m == null || m.GetParameters().Length != 0) return null;
			return Invoke(m, target, null);
		}

		// SendMessage: one argument passed when the method takes one.
		internal static bool Send(object target, string name, object value)
		{
			var m = Find(target.GetType(), name);
			if (m == null) return false;
			Invoke(m, target, m.GetParameters().Length == 1 ? new[] { value } : null);
			return true;
		}

		static object Invoke(MethodInfo m, object target, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		// Brings the component's messages in line with its state: Awake the first time its object is
		// active, then OnEnable / OnDisable as it turns on or off; coroutines stop with the object.
		internal static void Refresh(Component c)
		{
			if (!c._awoken && c.ActiveInGame)
			{
				c._awoken = true;
				Call(c, "Awake");
			}
			var b = c as Behaviour;
			bool on = c._awoken && c.ActiveInGame && (b is null || b._enabled);
			if (on != c._enabledSent)
			{
				c._enabledSent = on;
				Call(c, on ? "OnEnable" : "OnDisable");
			}
			var mb = c as MonoBehaviour;
			var go = c._gameObject;
			if (!(mb is null) && (c._destroyed || c._destroying || go._destroying || go.IsAsset || !go.activeInHierarchy)) mb.StopAllCoroutines();
		}

		// Start once, before the first Update, for components that are on.
		internal static void Start(Component c)
		{
			if (c._started || !c._enabledSent) return;
			c._started = true;
			var r = Call(c, "Start") as IEnumerator;
			var mb = c as MonoBehaviour;
			if (r != null && !(mb is null)) mb.StartCoroutine(r);
		}
	}
}
