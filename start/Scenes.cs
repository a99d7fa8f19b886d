// The scenes the game loads, built in code as Unity would load them, and the pointer as a player moves it.
using LordaVel;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandIn;

namespace LordaVel.Start
{
	public static class Scenes
	{
		/// <summary>Registers the builder of every scene the game loads: the menus, MasterScene and the rooms.</summary>
		public static void Register()
		{
			Host.RegisterScene("StartMenu", StartMenuScene.Build);
			Host.RegisterScene("MasterScene", MasterScene.Build);
			Host.RegisterScene("Credits", CreditsScene.Build);
			Rooms.Register();
		}

		/// <summary>Starts clean as a fresh player would: nothing live, the game's settings and registries empty, StartMenu loaded.</summary>
		public static void Boot()
		{
			Host.Reset();
			GameSettings.StartNewGame = false;
			GameSettings.JumpToQuest = null;
			GameSettings.SaveGameSlot = "1";
			UIGameLoader.InOperation = false;
			Quest.ByName.Clear();
			Quest.ActiveQuest = null;
			Register();
			SceneManager.LoadScene("StartMenu");
			Host.Step();
		}

		/// <summary>The first active object of that name (or path "A/B"), null if none.</summary>
		public static GameObject Find(string name)
		{
			return GameObject.Find(name);
		}

		/// <summary>Where a click on go aims: a UI object's rect centre (screen pixels), else its collider's centre seen by the main camera.</summary>
		public static Vector2 ScreenPoint(GameObject go)
		{
			var rt = go.transform as RectTransform;
			if (rt != null && go.GetComponentInParent<Canvas>() != null)
			{
				Vector3 p = rt.TransformPoint(rt.rect.center);
				return new Vector2(p.x, p.y);
			}
			Vector3 world = go.transform.position;
			var box = go.GetComponent<BoxCollider2D>();
			var poly = go.GetComponent<PolygonCollider2D>();
			if (box != null)
				world = go.transform.TransformPoint(box.offset);
			else if (poly != null && poly.pathCount > 0 && poly.GetPath(0).Length > 0)
			{
				// The middle of the path's bounding box.
				Vector2[] path = poly.GetPath(0);
				float x0 = path[0].x, x1 = x0, y0 = path[0].y, y1 = y0;
				foreach (var v in path)
				{
					x0 = Mathf.Min(x0, v.x);
					x1 = Mathf.Max(x1, v.x);
					y0 = Mathf.Min(y0, v.y);
					y1 = Mathf.Max(y1, v.y);
				}
				world = go.transform.TransformPoint(new Vector2((x0 + x1) / 2, (y0 + y1) / 2) + poly.offset);
			}
			Vector3 s = Camera.main.WorldToScreenPoint(world);
			return new Vector2(s.x, s.y);
		}

		/// <summary>The mouse moves to the point, presses and releases, a frame each.</summary>
		public static void Click(Vector2 point)
		{
			Host.SetPointer(point, false);
			Host.Step();
			Host.SetPointer(point, true);
			Host.Step();
			Host.SetPointer(point, false);
			Host.Step();
		}

		/// <summary>Clicks the object of that name at its ScreenPoint; false if no such active object.</summary>
		public static bool Click(string name)
		{
			var go = Find(name);
			if (go == null)
				return false;
			Click(ScreenPoint(go));
			return true;
		}

		/// <summary>Presses at from, moves to to over ten frames and releases there.</summary>
		public static void Drag(Vector2 from, Vector2 to)
		{
			Host.SetPointer(from, false);
			Host.Step();
			Host.SetPointer(from, true);
			Host.Step();
			for (int i = 1; i <= 10; i++)
			{
				Host.SetPointer(Vector2.Lerp(from, to, i / 10f), true);
				Host.Step();
			}
			Host.SetPointer(to, false);
			Host.Step();
		}

		/// <summary>Types the text into the InputField of that name, as the player's keys would set it; false if no such active field.</summary>
		public static bool Type(string name, string text)
		{
			var go = Find(name);
			var field = go == null ? null : go.GetComponent<InputField>();
			if (field == null)
				return false;
			field.text = text;
			Host.Step();
			return true;
		}

		// Builders' helpers: UI positions are screen pixels (a root canvas covers the screen).

		/// <summary>The scene's EventSystem, whose input module is the game's EvilInput.</summary>
		public static void AddEventSystem()
		{
			var events = new GameObject("EventSystem");
			events.AddComponent<UnityEngine.EventSystems.EventSystem>();
			events.AddComponent<EvilInput>();
		}

		/// <summary>A root canvas covering the screen, with the GraphicRaycaster that lets it be clicked.</summary>
		public static GameObject Canvas(string name, Transform parent = null, int sortingOrder = 0)
		{
			var go = new GameObject(name);
			var canvas = go.AddComponent<Canvas>();
			canvas.sortingOrder = sortingOrder;
			go.AddComponent<GraphicRaycaster>();
			if (parent != null)
				go.transform.SetParent(parent, false);
			go.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
			return go;
		}

		/// <summary>A UI object w x h pixels centred at screen point (x, y).</summary>
		public static GameObject UI(string name, Transform parent, float x, float y, float w = 200, float h = 40)
		{
			var go = new GameObject(name);
			var rt = go.AddComponent<RectTransform>();
			rt.sizeDelta = new Vector2(w, h);
			if (parent != null)
				rt.SetParent(parent, false);
			rt.position = new Vector3(x, y, 0);
			return go;
		}

		/// <summary>A text on screen.</summary>
		public static Text Label(string name, Transform parent, float x, float y, string text, float w = 400, float h = 30)
		{
			var t = UI(name, parent, x, y, w, h).AddComponent<Text>();
			t.text = text;
			t.raycastTarget = false;
			return t;
		}

		/// <summary>A button with an image and a child "Label" text.</summary>
		public static Button Button(string name, Transform parent, float x, float y, string label, float w = 200, float h = 40)
		{
			var go = UI(name, parent, x, y, w, h);
			go.AddComponent<Image>();
			var b = go.AddComponent<Button>();
			Label("Label", go.transform, x, y, label, w, h);
			return b;
		}

		/// <summary>A prefab (asset) of a UI object, for Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			Host.MakeAsset(go);
			return go;
		}
	}
}
