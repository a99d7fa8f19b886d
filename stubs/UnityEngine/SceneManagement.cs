// Stands in for the Unity engine's scene management; a scene is built by the code registered under its name.
using System;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	internal sealed class SceneData
	{
		internal string name;
		internal bool loaded = true;
	}

	public struct Scene
	{
		internal readonly SceneData _data;

		internal Scene(SceneData data) { _data = data; }

		public string name { get { return _data?.name; } }
		public bool isLoaded { get { return _data != null && _data.loaded; } }
		public bool IsValid() { return _data != null; }

		public GameObject[] GetRootGameObjects()
		{
			var list = new List<GameObject>();
			foreach (var g in GameObject._all)
				if (!g._destroyed && g._transform._parent is null && !g._asset && g._scene == _data && _data != null) list.Add(g);
			return list.ToArray();
		}

		public static bool operator ==(Scene a, Scene b) { return a._data == b._data; }
		public static bool operator !=(Scene a, Scene b) { return a._data != b._data; }
		public override bool Equals(object o) { return o is Scene && (Scene)o == this; }
		public override int GetHashCode() { return _data == null ? 0 : _data.GetHashCode(); }
	}

	public static class SceneManager
	{
		internal static readonly Dictionary<string, Action> _builders = new Dictionary<string, Action>();
		internal static readonly List<SceneData> _loaded = new List<SceneData>();
		internal static readonly List<AsyncOperation> _queue = new List<AsyncOperation>();
		internal static SceneData _active, _building, _dontDestroy;

		static SceneManager() { ResetAll(); }

		// Where new objects go: the scene being built, else the active one.
		internal static SceneData TargetScene { get { return _building ?? _active; } }

		internal static void ResetAll()
		{
			_loaded.Clear();
			_queue.Clear();
			_building = null;
			_dontDestroy = new SceneData { name = "DontDestroyOnLoad" };
			_active = new SceneData { name = "" };
			_loaded.Add(_active);
		}

		public static int sceneCount { get { return _loaded.Count; } }
		public static Scene GetActiveScene() { return new Scene(_active); }
		public static Scene GetSceneAt(int index) { return new Scene(_loaded[index]); }
		public static Scene GetSceneByName(string name) { return new Scene(_loaded.Find(s => s.name == name)); }

		public static bool SetActiveScene(Scene scene)
		{
			if (!scene.isLoaded) return false;
			_active = scene._data;
			return true;
		}

		// As in Unity, the load happens in the next frame.
		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			_queue.Insert(0, new AsyncOperation { _scene = sceneName, _mode = mode, _sync = true });
		}

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			var op = new AsyncOperation { _scene = sceneName, _mode = mode };
			_queue.Add(op);
			return op;
		}

		public static AsyncOperation UnloadSceneAsync(string sceneName) { return UnloadSceneAsync(GetSceneByName(sceneName)); }

		/// <summary>
		/// Unity refuses to unload the only loaded scene; this stub unloads it, and the active
		/// scene then becomes null.
		/// </summary>
		public static AsyncOperation UnloadSceneAsync(Scene scene)
		{
			if (!scene.isLoaded)
			{
				Debug.LogError("Scene to unload is invalid");
				return null;
			}
			var op = new AsyncOperation { _unload = scene._data };
			_queue.Add(op);
			return op;
		}

		// Once a frame: loads take a frame to reach 0.9, then wait for allowSceneActivation.
		internal static void Progress()
		{
			while (_queue.Count > 0)
			{
				var op = _queue[0];
				if (op._unload == null && !op._sync)
				{
					if (op._progress < 0.9f)
					{
						op._progress = 0.9f;
						return;
					}
					if (!op._allow) return;
				}
				_queue.RemoveAt(0);
				if (op._unload != null) Unload(op._unload);
				else Load(op._scene, op._mode);
				op._progress = 1;
				op._done = true;
			}
		}

		static void Load(string name, LoadSceneMode mode)
		{
			var s = new SceneData { name = name };
			if (mode == LoadSceneMode.Single)
				foreach (var old in _loaded.ToArray()) Unload(old);
			_loaded.Add(s);
			if (mode == LoadSceneMode.Single || _active == null) _active = s;
			Action build;
			// An unregistered name still gives a loaded, empty scene here; Unity logs an error and
			// loads nothing for a scene that is not in the build.
			if (!_builders.TryGetValue(name, out build))
			{
				Debug.LogWarning("Scene '" + name + "' has no registered builder; it loads empty.");
				return;
			}
			_building = s;
			Host.Hold();
			try
			{
				build();
			}
			finally
			{
				_building = null;
				Host.Release();
			}
		}

		static void Unload(SceneData s)
		{
			if (!s.loaded) return;
			foreach (var root in new Scene(s).GetRootGameObjects()) Object.DestroyNow(root);
			s.loaded = false;
			_loaded.Remove(s);
			if (_active == s) _active = _loaded.Count > 0 ? _loaded[0] : null;
		}
	}
}
