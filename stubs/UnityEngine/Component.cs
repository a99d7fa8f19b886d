// Stands in for the Unity engine's Component and Behaviour.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		// Every component added with AddComponent, in order; the frame loop walks it.
		internal static readonly List<Component> _all = new List<Component>();
		internal GameObject _gameObject;
		// Lifecycle: Awake sent, OnEnable sent (without OnDisable since), Start sent, messages held
		// while a scene builds, being destroyed.
		internal bool _awoken, _enabledSent, _started, _held, _destroying;

		public GameObject gameObject { get { return _gameObject; } }
		public Transform transform { get { return _gameObject._transform; } }

		public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return _gameObject.GetComponents<T>(); }
		public void GetComponents<T>(List<T> results) { _gameObject.GetComponents(results); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return _gameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { _gameObject.GetComponentsInChildren(includeInactive, result); }
		public T GetComponentInParent<T>() { return _gameObject.GetComponentInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { return _gameObject.GetComponentsInParent<T>(includeInactive); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			_gameObject.SendMessage(methodName, value, options);
		}

		// Whether the component takes part in the game: live, in an active object of a scene.
		internal bool ActiveInGame
		{
			get { return !_destroyed && !_destroying && !_held && !_gameObject._destroying && !_gameObject.IsAsset && _gameObject.activeInHierarchy; }
		}
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				Messages.Refresh(this);
			}
		}

		public bool isActiveAndEnabled { get { return _enabled && _enabledSent; } }
	}
}
