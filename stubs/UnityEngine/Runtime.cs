// Stands in for the Unity engine's runtime services: Time, Application, PlayerPrefs, Resources, JsonUtility, Debug, Random, Input, Gizmos.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityStandIn;

namespace UnityEngine
{
	public static class Time
	{
		internal static double _time;
		internal static int _frameCount;
		internal static float _deltaTime, _smoothDeltaTime, _timeScale = 1;

		public static float time { get { return (float)_time; } }
		public static float deltaTime { get { return _deltaTime; } }
		public static float smoothDeltaTime { get { return _smoothDeltaTime; } }
		public static float timeScale { get { return _timeScale; } set { _timeScale = value; } }

		internal static void Advance(float unscaled)
		{
			_frameCount++;
			// Nothing caps the step here, so one long frame passes in full; Unity limits deltaTime
			// to Time.maximumDeltaTime.
			_deltaTime = unscaled * _timeScale;
			_time += _deltaTime;
			_smoothDeltaTime = _frameCount == 1 ? _deltaTime : _smoothDeltaTime + (_deltaTime - _smoothDeltaTime) * 0.2f;
		}

		internal static void Reset()
		{
			_time = 0;
			_frameCount = 0;
			_deltaTime = _smoothDeltaTime = 0;
			_timeScale = 1;
		}
	}

	public static class Application
	{
		public static string persistentDataPath { get { return Host.PersistentDataPath; } }
		/// <summary>
		/// Always "1.0" here; Unity returns the version set in the project's player settings.
		/// </summary>
		public static string version { get { return "1.0"; } }
		public static bool isPlaying { get { return true; } }
		// A player, not the editor, on the system it runs on.
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; } }

		public static void Quit()
		{
			Host.QuitRequested = true;
			foreach (var c in Component._all.ToArray())
				if (c._awoken && !c._destroyed && !c._gameObject.IsAsset) Messages.Call(c, "OnApplicationQuit");
		}
	}

	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WebGLPlayer = 17 }

	// Kept as JSON in PlayerPrefs.json under the persistent data path, written on each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> _prefs;
		static string _file;

		static Dictionary<string, string> Prefs
		{
			get
			{
				var file = Path.Combine(Host.PersistentDataPath, "PlayerPrefs.json");
				if (file != _file)
				{
					_file = file;
					_prefs = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				}
				return _prefs;
			}
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return Prefs.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			Save();
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

		public static void DeleteKey(string key)
		{
			Prefs.Remove(key);
			Save();
		}

		public static void Save()
		{
			var prefs = Prefs;
			File.WriteAllText(_file, JsonConvert.SerializeObject(prefs));
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] _bytes;
		public TextAsset(string text) { _bytes = System.Text.Encoding.UTF8.GetBytes(text); }
		internal TextAsset(byte[] bytes) { _bytes = bytes; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(_bytes); } }
		public byte[] bytes { get { return _bytes; } }
	}

	// Texts are files under Host.ResourcesPath; art and sound loads give blank placeholders.
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> _placeholders = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(TextAsset))
			{
				// Only these three extensions are looked for; Unity also loads text assets from
				// .json, .bytes, .html, .yaml and other files.
				foreach (var ext in new[] { ".csv", ".txt", ".xml" })
				{
					var file = Path.Combine(Host.ResourcesPath, path + ext);
					if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
				}
				return null;
			}
			if (systemTypeInstance != typeof(Sprite) && systemTypeInstance != typeof(AudioClip) && systemTypeInstance != typeof(Texture2D)) return null;
			var key = systemTypeInstance.Name + ":" + path;
			Object o;
			// From here on a placeholder is made even when no asset exists at the path, where
			// Unity's Resources.Load returns null.
			if (_placeholders.TryGetValue(key, out o) && o != null) return o;
			if (systemTypeInstance == typeof(Texture2D)) o = new Texture2D(1, 1);
			else if (systemTypeInstance == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
			else
			{
				var ctor = systemTypeInstance.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				o = ctor != null ? (Object)ctor.Invoke(null) : (Object)RuntimeHelpers.GetUninitializedObject(systemTypeInstance);
			}
			o.name = path.Substring(path.LastIndexOf('/') + 1);
			_placeholders[key] = o;
			return o;
		}

		/// <summary>
		/// Nothing is unloaded, and the operation is done at once; in Unity it completes in a later
		/// frame.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { _done = true, _progress = 1 }; }
	}

	// Handed to Newtonsoft.Json with Unity's rules: public fields and [SerializeField] private fields only.
	public static class JsonUtility
	{
		static readonly JsonSerializerSettings _settings = new JsonSerializerSettings { ContractResolver = new FieldResolver() };

		public static string ToJson(object obj) { return JsonConvert.SerializeObject(obj, _settings); }
		public static T FromJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json, _settings); }

		class FieldResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				var list = new List<MemberInfo>();
				for (var t = objectType; t != null && t != typeof(object); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))) list.Add(f);
				return list;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				var p = base.CreateProperty(member, memberSerialization);
				p.Readable = p.Writable = true;
				return p;
			}
		}
	}

	public static class Debug
	{
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }

		public static void Log(object message) { Host.LogHandler(Text(message)); }
		public static void LogWarning(object message) { Host.LogHandler("[warning] " + Text(message)); }
		public static void LogError(object message) { Host.LogHandler("[error] " + Text(message)); }
		public static void LogException(Exception exception) { LogError(exception); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public static class Random
	{
		static System.Random _random = new System.Random();

		/// <summary>
		/// The same seed repeats this stub's sequence, but not the numbers Unity gives for that
		/// seed.
		/// </summary>
		public static void InitState(int seed) { _random = new System.Random(seed); }

		public static float value { get { return (float)_random.NextDouble(); } }

		// Both ends included for floats, max excluded for ints.
		public static float Range(float min, float max) { return min + (float)_random.NextDouble() * (max - min); }

		public static int Range(int min, int max)
		{
			if (min == max) return min;
			return min < max ? _random.Next(min, max) : _random.Next(max + 1, min + 1);
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				double r = Math.Sqrt(_random.NextDouble()), a = _random.NextDouble() * 2 * Math.PI;
				return new Vector2((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)));
			}
		}

		public static Vector3 onUnitSphere
		{
			get
			{
				double z = _random.NextDouble() * 2 - 1, a = _random.NextDouble() * 2 * Math.PI, r = Math.Sqrt(1 - z * z);
				return new Vector3((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)), (float)z);
			}
		}
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public enum KeyCode { None = 0, Space = 32 }

	// The mouse follows Host.SetPointer frame by frame; the touches are those Host.SetTouches holds.
	public static class Input
	{
		internal static Touch[] _touches = new Touch[0];
		internal static Vector2 _nextPosition;
		internal static bool _nextHeld, _held, _wasHeld;
		static Vector3 _position;

		public static Vector3 mousePosition { get { return _position; } }
		public static bool mousePresent { get { return true; } }
		/// <summary>
		/// Only button 0 is tracked, so buttons 1 and 2 always read false here, while Unity reports
		/// the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && _held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && _held && !_wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !_held && _wasHeld; }
		public static int touchCount { get { return _touches.Length; } }
		public static Touch[] touches { get { return _touches; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool multiTouchEnabled { get; set; }

		internal static void Advance()
		{
			_wasHeld = _held;
			_held = _nextHeld;
			_position = _nextPosition;
		}

		internal static void Reset()
		{
			_nextPosition = default(Vector2);
			_position = default(Vector3);
			_nextHeld = _held = _wasHeld = false;
			_touches = new Touch[0];
		}
	}

	// Gizmos are drawn by the editor only.
	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
	}
}
