// Stands in for the Unity engine's player: the frame loop, scene registration and the inputs, driven by the start program and the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityStandIn
{
	public static class Host
	{
		internal static int _hold;
		internal static readonly List<Component> _held = new List<Component>();
		static string _persistentDataPath, _resourcesPath;

		public static Action<string> LogHandler = s => Console.WriteLine(s);

		public static bool QuitRequested { get; set; }

		public static string PersistentDataPath
		{
			get
			{
				var p = _persistentDataPath;
				if (string.IsNullOrEmpty(p)) p = Environment.GetEnvironmentVariable("LORDAVEL_DATA");
				if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "LordaVelData");
				Directory.CreateDirectory(p);
				return p;
			}
			set { _persistentDataPath = value; }
		}

		public static string ResourcesPath
		{
			get { return _resourcesPath ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
			set { _resourcesPath = value; }
		}

		// SceneManager.LoadScene(name) / LoadSceneAsync(name) run build, which makes the scene's objects.
		public static void RegisterScene(string name, Action build) { SceneManager._builders[name] = build; }

		// Awake/OnEnable of the objects made by build are sent once it returns.
		public static void Build(Action build)
		{
			Hold();
			try
			{
				build();
			}
			finally
			{
				Release();
			}
		}

		internal static void Hold() { _hold++; }

		internal static void Release()
		{
			if (--_hold > 0) return;
			var batch = _held.ToArray();
			_held.Clear();
			foreach (var c in batch)
			{
				c._held = false;
				if (!c._destroyed) Messages.Refresh(c);
			}
		}

		// A prefab: outside every scene, no messages, survives scene loads; Instantiate makes live clones.
		public static void MakeAsset(GameObject go)
		{
			go.transform.SetParent(null, true);
			go._asset = true;
			GameObject.RefreshTree(go);
		}

		// One frame, in Unity's order.
		public static void Step(float deltaTime = 1f / 30)
		{
			Time.Advance(deltaTime);
			SceneManager.Progress();
			Input.Advance();
			Physics2D.SendTriggerMessages();
			// The EventSystem updates first, as Unity's default script execution order (-1000) has it.
			var components = Component._all.OrderBy(c => c is UnityEngine.EventSystems.EventSystem ? 0 : 1).ToArray();
			foreach (var c in components) Messages.Start(c);
			foreach (var c in components)
			{
				if (!c._enabledSent) continue;
				Messages.Start(c);
				Messages.Call(c, "Update");
			}
			Coroutine.ResumeAll(false);
			foreach (var c in components) if (c._enabledSent && c._started) Messages.Call(c, "LateUpdate");
			Coroutine.ResumeAll(true);
			UnityEngine.Object.FlushDestroys();
			GameObject._all.RemoveAll(g => g._destroyed);
			Component._all.RemoveAll(c => c._destroyed);
		}

		public static void Run(float seconds, float deltaTime = 1f / 30)
		{
			for (double t = 0; t + 1e-6 < seconds; t += deltaTime) Step(deltaTime);
		}

		// The mouse as the player moves it; Input follows it from the next frame.
		public static void SetPointer(Vector2 screenPosition, bool held)
		{
			Input._nextPosition = screenPosition;
			Input._nextHeld = held;
		}

		// The fingers on the screen, from the next frame on (none: no touches).
		public static void SetTouches(params Touch[] touches)
		{
			Input._touches = touches;
		}

		// Destroys every object and asset and forgets loaded scenes (registrations stay).
		public static void Reset()
		{
			foreach (var g in GameObject._all.ToArray())
				if (!g._destroyed && g._transform._parent is null) UnityEngine.Object.DestroyNow(g);
			GameObject._all.Clear();
			Component._all.Clear();
			Coroutine._running.Clear();
			UnityEngine.Object._pendingDestroy.Clear();
			_held.Clear();
			_hold = 0;
			SceneManager.ResetAll();
			Time.Reset();
			Input.Reset();
			Resources._placeholders.Clear();
			QuitRequested = false;
		}
	}
}
