// The rooms: GirlRoom (the start room) and MallOutside behind its door, built in code as Unity loads their scenes.
// The world: the camera shows x -8.9..8.9, y -5..5 (72 screen pixels a unit); the floor is the strip y -4.7..-1.5.
using LordaVel;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using static LordaVel.Start.Scenes;

namespace LordaVel.Start
{
	public static class Rooms
	{
		public static void Register()
		{
			Host.RegisterScene("GirlRoom", GirlRoom);
			Host.RegisterScene("MallOutside", MallOutside);
			Host.RegisterScene("GirlRoom_Fusebox", () => Room("GirlRoom_Fusebox"));
		}

		static void GirlRoom()
		{
			GameLogic();
			var room = Room("GirlRoom");
			var start = new GameObject("StartPoint");
			start.transform.SetParent(room, false);
			start.transform.localPosition = new Vector3(-6.5f, -3, 0);
			Portal(start, null).IsStartPoint = true;
			Portal(Thing("Door_GirlRoom", room, 7.5f, 0, 1.5f, 3, 7, -2.5f), "MallOutside");
			Thing("Sock", room, -1, -3.5f, 0.6f, 0.4f, -1.8f, -3.5f).AddComponent<PickUp>();

			// The drawer opens and closes on a click; the open drawer (its cover) closes it again.
			var drawer = Thing("Drawer_GirlRoom", room, 2, -1, 1.5f, 1, 2, -2.2f);
			drawer.AddComponent<Container>();
			var open = new GameObject("DrawerOpen");
			open.transform.SetParent(room, false);
			open.transform.localPosition = new Vector3(2, -1.3f, -2);
			open.AddComponent<SpriteRenderer>();
			open.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 1);
			open.AddComponent<Cover>().Target = drawer.name;

			// The fusebox opens its close-up.
			Portal(Thing("Fusebox_GirlRoom", room, -7.8f, 1.5f, 0.8f, 1, -7, -2.5f), "GirlRoom_Fusebox");

			// The wall switch lights the bed lamp.
			Thing("SwitchLamp_GirlRoom", room, 4.5f, 0.5f, 0.4f, 0.6f, 4.5f, -2).AddComponent<Switch>();
			var lamp = new GameObject("LampBed_GirlRoom");
			lamp.transform.SetParent(room, false);
			lamp.transform.localPosition = new Vector3(5.5f, 0, -1);
			lamp.AddComponent<SwitchedLight>().condition = "SwitchLamp_GirlRoom";
			var light = new GameObject("Light");
			light.transform.SetParent(lamp.transform, false);
			light.AddComponent<SpriteRenderer>();
			light.AddComponent<LightSource>();

			var father = Thing("Father", room, -4, -1.5f, 1, 3, -3, -2.5f);
			father.AddComponent<NPC>();
			Speaker(father, 240, 600);
		}

		static void MallOutside()
		{
			GameLogic();
			var room = Room("MallOutside");
			Portal(Thing("Door_MallOutside", room, -7.5f, 0, 1.5f, 3, -6.5f, -2.5f), "GirlRoom");
		}

		// A room's root with its camera (one screen, it doesn't scroll) and its floor, which a click walks to.
		static Transform Room(string name)
		{
			var room = new GameObject(name).AddComponent<Room>().transform;
			var cam = new GameObject("Camera");
			cam.tag = "MainCamera";
			cam.transform.SetParent(room, false);
			cam.transform.localPosition = new Vector3(0, 0, -10);
			cam.AddComponent<Camera>();
			var sc = cam.AddComponent<SystemCamera>();
			sc.horizontal = new Vector2(-8.9f, 8.9f);
			sc.vertical = new Vector2(-5, 5);

			var floor = new GameObject("Floor");
			floor.layer = LayerMask.NameToLayer("navMesh");
			floor.transform.SetParent(room, false);
			var area = floor.AddComponent<MovementArea>();
			area.navMeshComponent.SetPath(0, new[] { new Vector2(-8.5f, -4.7f), new Vector2(8.5f, -4.7f), new Vector2(8.5f, -1.5f), new Vector2(-8.5f, -1.5f) });
			area.BakeNavMesh();
			return room;
		}

		// An object of the story, clickable (w x h units around x, y); the player walks to its marker first.
		static GameObject Thing(string name, Transform room, float x, float y, float w, float h, float markerX, float markerY)
		{
			var go = new GameObject(name);
			go.transform.SetParent(room, false);
			go.transform.localPosition = new Vector3(x, y, -1);
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
			go.AddComponent<Entity>();
			var marker = new GameObject("Marker");
			marker.transform.SetParent(go.transform, false);
			marker.transform.position = new Vector3(markerX, markerY, 0);
			marker.AddComponent<Marker>();
			return go;
		}

		// A door (or the start point) that places the player when the room is entered.
		static RoomPortal Portal(GameObject go, string to)
		{
			var portal = go.AddComponent<RoomPortal>();
			portal._ConnectedRoom = to;
			portal.IsExit = to != null;
			portal.AffectedEntity = Content.Instance.PlayerName;
			return portal;
		}

		// The speech bubble of a speaker at screen point (x, y): its line, and its options for the player.
		static void Speaker(GameObject entity, float x, float y)
		{
			entity.AddComponent<AudioSource>();
			var box = Canvas("DialogueBox", entity.transform, 20);
			var dialogueBox = box.AddComponent<DialogueBox>();
			var line = UI("ActiveDialogue", UI("Wrapper", box.transform, x, y, 440, 60).transform, x, y, 440, 60);
			Label(entity.name + "Says", line.transform, x, y, "", 440, 60);
			var options = UI("Options", box.transform, x, y - 80, 440, 80);
			options.AddComponent<VerticalLayoutGroup>();
			options.SetActive(false);
			dialogueBox.OptionPrefab = Prefab(Button("Option", null, 0, 0, "", 440).gameObject);
			// The scene's reference to its text, taken while the text is shown.
			dialogueBox.TextLine.text = "";
		}

		// What lives with Content in every room: the player, and Father's dialogue in the flow.
		static void GameLogic()
		{
			var content = Content.Instance;
			if (content.PlayerEntity.entity != null)
				return;
			var player = new GameObject(content.PlayerName);
			player.transform.SetParent(content.transform, false);
			player.AddComponent<Entity>();
			var movement = player.AddComponent<Movement>();
			movement.FollowClick = true;
			movement.WalkSpeed = 4;
			movement.RunSpeed = 8;
			movement.GrabStartAnimation = "";
			movement.GiveStartAnimation = "";
			Speaker(player, 640, 220);
			content.PlayerEntity.multipleRooms = true;
			content.PlayerEntity.AddAllowedRoom("GirlRoom");
			content.PlayerEntity.AddAllowedRoom("MallOutside");
			// Where a loaded game left the player (the entity registers only after this build).
			content.PlayerEntity.savedPosition.ApplyTo(player.transform);
			// The fusebox feeds the wall switch of the bed lamp.
			content.Fusebox_GirlRoom.IsPowerSource = true;
			content.Fusebox_GirlRoom.IsSwitchedOn = true;
			content.SwitchLamp_GirlRoom.poweredBy = "Fusebox_GirlRoom";

			var talk = new GameObject("TalkToFather").AddComponent<FlowElement>();
			talk.transform.SetParent(content.Flow.transform, false);
			talk.gameObject.AddComponent<EventListener>().Event = new GameEvent("talkTo", "Father");
			talk.gameObject.AddComponent<Dialogue>().UIName = "ConversationsUI";
			var well = Line(talk, "Serena_SleptWell", 2, Line(talk, "Father_GladToHear", 0));
			var badly = Line(talk, "Serena_SleptBadly", 1, Line(talk, "Father_Coffee", 0));
			Socket(talk, FlowConnector.ConnectionType.Input).Connected.Add(Line(talk, "Father_GoodMorning", 0, well, badly).Inputs[0]);
		}

		// A line of a dialogue, followed by the next lines (several: options).
		public static FlowElement Line(FlowElement dialogue, string spokenLineId, int sortOrder, params FlowElement[] next)
		{
			var line = new GameObject(spokenLineId).AddComponent<FlowElement>();
			line.transform.SetParent(dialogue.transform, false);
			var dialogueLine = line.gameObject.AddComponent<DialogueLine>();
			dialogueLine.SpokenLineId = spokenLineId;
			dialogueLine.sortOrder = sortOrder;
			Socket(line, FlowConnector.ConnectionType.Input);
			if (next.Length > 0)
			{
				var output = Socket(line, FlowConnector.ConnectionType.Output);
				foreach (var n in next)
					output.Connected.Add(n.Inputs[0]);
			}
			return line;
		}

		public static FlowConnector Socket(FlowElement element, FlowConnector.ConnectionType direction)
		{
			var socket = new GameObject(direction.ToString()).AddComponent<FlowConnector>();
			socket.transform.SetParent(element.transform, false);
			socket.Direction = direction;
			(direction == FlowConnector.ConnectionType.Input ? element.Inputs : element.Outputs).Add(socket);
			return socket;
		}
	}
}
