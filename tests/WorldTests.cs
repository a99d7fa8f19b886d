using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LordaVel;
using LordaVel.Start;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

public class WorldTests
{
	// The errors logged while run runs.
	static List<string> ErrorsDuring(Action run)
	{
		var errors = new List<string>();
		var log = Host.LogHandler;
		Host.LogHandler = line => { if (line.StartsWith("[error]")) errors.Add(line); };
		try { run(); }
		finally { Host.LogHandler = log; }
		return errors;
	}

	static Vector2 ScreenAt(Vector2 world)
	{
		Vector3 s = Camera.main.WorldToScreenPoint(world);
		return new Vector2(s.x, s.y);
	}

	static bool Said(Content c, string action, string obj)
	{
		return c.History.Any(e => e.evt.Action == action && e.evt.Objects.Contains(obj));
	}

	// Jobs 6 and 25: a click on the floor shows its marker, counts as activity for the idle event and
	// walks the player round a barrier in it to the point; a double click runs, faster than walking;
	// in a floor outlined counter-clockwise the walk bends round its inner corner, and a teleport with a set
	// facing is walked through by a player without Spine.
	[Fact]
	public void AClickOnTheFloorWalksThePlayerAroundABarrier()
	{
		var c = TestGame.NewGame();
		var floor = (MovementArea)c.CurrentRoom.roomMovementArea;
		// Job 6: the strip with an arm up at its left end, counter-clockwise as in start/Rooms.cs.
		floor.navMeshComponent.SetPath(0, new[] { new Vector2(-8.5f, -4.7f), new Vector2(8.5f, -4.7f), new Vector2(8.5f, -1.5f), new Vector2(-6, -1.5f), new Vector2(-6, 2), new Vector2(-8.5f, 2) });
		floor.navMeshComponent.pathCount = 2;
		floor.navMeshComponent.SetPath(1, Square(-3.5f, -4.2f, -2.5f, -2)); // a crate on the floor
		floor.BakeNavMesh();
		var player = c.PlayerEntity.entity.transform;
		Assert.True(player.position.x < -5);

		Scenes.Click(ScreenAt(new Vector2(0, -3)));
		Assert.True(c.currentIdleTime < 0.2f, "idle for " + c.currentIdleTime);
		Assert.True(Vector2.Distance(GameObject.Find("ClickMarker(Clone)").transform.position, new Vector2(0, -3)) < 0.1f);
		for (int i = 0; i < 120; i++)
		{
			Host.Step();
			Assert.False(Mathf.Abs(player.position.x + 3) < 0.25f && Mathf.Abs(player.position.y + 3.1f) < 0.85f, "walked through the crate at " + player.position);
		}
		Assert.True(Vector2.Distance(player.position, new Vector2(0, -3)) < 0.3f);

		// 6 units in a second: walking (4 a second) takes longer.
		Scenes.Click(ScreenAt(new Vector2(6, -3)));
		Scenes.Click(ScreenAt(new Vector2(6, -3)));
		Host.Run(1);
		Assert.True(Vector2.Distance(player.position, new Vector2(6, -3)) < 0.3f, "ran only to " + player.position);

		// Job 6: a teleport over the crate, landing with the floor's facing, is taken on the way up the arm, which the
		// walk enters by its inner corner (-6, -1.5), not by the outer one (-8.5, -4.7).
		Host.Build(() =>
		{
			var ladder = new GameObject("Ladder").AddComponent<Teleport>();
			ladder.transform.SetParent(floor.transform, false);
			ladder.PointA = new Vector3(-2, -3, 0);
			ladder.PointB = new Vector3(-4, -3, 0);
		});
		floor.facing = PathStep.FacingOption.Left;
		floor.BakeNavMesh();
		Scenes.Click(ScreenAt(new Vector2(-7, 0.5f)));
		for (int i = 0; i < 300; i++)
		{
			Host.Step();
			Assert.True(player.position.x > -6 || player.position.y > -3.5f, "went by the outer corner at " + player.position);
		}
		Assert.True(Vector2.Distance(player.position, new Vector2(-7, 0.5f)) < 0.3f, "walked only to " + player.position);

		// Job 6: one who follows the clicks, like the player, hears none while switched off and follows again once on.
		Movement follower = null;
		Host.Build(() =>
		{
			follower = Thing("Kiki", 4, -3).AddComponent<Movement>();
			follower.FollowClick = true;
			follower.WalkSpeed = 4;
		});
		Host.Step();
		follower.gameObject.SetActive(false);
		Assert.Empty(ErrorsDuring(() =>
		{
			Scenes.Click(ScreenAt(new Vector2(2, -3)));
			Host.Run(2);
		}));
		follower.gameObject.SetActive(true);
		Scenes.Click(ScreenAt(new Vector2(2, -3)));
		Host.Run(2);
		Assert.True(Vector2.Distance(follower.transform.position, new Vector2(2, -3)) < 0.3f, "followed only to " + follower.transform.position);
	}

	// Jobs 7 and 20: a close-up opens over its room and its return button goes back, after which a
	// drag pans the room's camera as far as before; a click on the door loads the room behind it,
	// places the player at its door, and an entity there named as one in the old room keeps the name.
	// What is hidden during a room change comes back as it was before.
	[Fact]
	public void ACloseUpReturnsToItsRoomAndADoorPlacesThePlayerInTheNext()
	{
		var c = TestGame.NewGame();
		var cam = c.MainCamera;
		cam.horizontal = new Vector2(-20, 20);
		cam.size = cam.size;
		cam.draggingEnabled = true;
		float Pan()
		{
			float x = cam.transform.position.x;
			Scenes.Drag(new Vector2(900, 600), new Vector2(400, 600));
			Host.Run(2);
			return cam.transform.position.x - x;
		}
		float panned = Pan();
		Assert.True(panned < -1);
		GameObject shown = null, hidden = null;
		Host.Build(() =>
		{
			var during = new GameObject("HideDuringRoomChange").AddComponent<DisableDuringRoomChange>();
			during.transform.SetParent(c.transform, false);
			shown = new GameObject("Shown");
			hidden = new GameObject("Hidden");
			hidden.SetActive(false);
			during.targetedObjects.AddRange(new[] { shown, hidden });
		});
		Assert.True(Scenes.Click("Fusebox_GirlRoom"));
		Host.Run(6);
		Assert.Equal("GirlRoom_Fusebox", (string)c.CurrentRoom);
		Assert.NotNull(GameObject.Find("GirlRoom"));
		Assert.True(shown.activeSelf);
		Assert.False(hidden.activeSelf);
		Assert.True(Scenes.Click("CloseupBack"));
		Host.Run(4);
		Assert.Equal("GirlRoom", (string)c.CurrentRoom);
		Assert.Null(GameObject.Find("GirlRoom_Fusebox"));
		Assert.InRange(Pan(), panned - 0.5f, panned + 0.5f); // one drag loop, not two

		Entity father = null;
		Content.AfterFadeOutOnRoomChange += data => Host.Build(() =>
		{
			father = new GameObject("Father").AddComponent<Entity>();
			father.transform.SetParent(GameObject.Find("MallOutside").transform, false);
		});
		Assert.True(Scenes.Click("Door_GirlRoom"));
		Host.Run(6);
		Assert.Equal("MallOutside", (string)c.CurrentRoom);
		Assert.Null(GameObject.Find("GirlRoom"));
		Vector2 at = c.PlayerEntity.entity.transform.position, marker = GameObject.Find("Door_MallOutside").GetComponent<Entity>().marker.transform.position;
		Assert.True(Vector2.Distance(at, marker) < 0.3f);
		Assert.True(Said(c, "enter", "MallOutside"));
		Assert.Same(father, c.Father.entity);
	}

	// Job 8: a click uses an object: the sock goes into the inventory, the drawer opens and its
	// cover closes it, the wall switch lights the lamp it powers.
	[Fact]
	public void AClickPicksUpOpensClosesAndSwitches()
	{
		var c = TestGame.NewGame();
		Assert.True(Scenes.Click("Sock"));
		Host.Run(4);
		Assert.True(c.AnyInventoryContains(c.Sock));
		Assert.Null(GameObject.Find("Sock"));

		var drawer = GameObject.Find("Drawer_GirlRoom").GetComponent<Container>();
		Assert.True(Scenes.Click("Drawer_GirlRoom"));
		Host.Run(4);
		Assert.True(drawer.IsOpen);
		Assert.True(Scenes.Click("DrawerOpen"));
		Host.Run(1);
		Assert.False(drawer.IsOpen);

		var light = GameObject.Find("GirlRoom/LampBed_GirlRoom/Light").GetComponent<SpriteRenderer>();
		Assert.False(light.enabled);
		Assert.True(Scenes.Click("SwitchLamp_GirlRoom"));
		Host.Run(4);
		Assert.True(c.SwitchLamp_GirlRoom.IsOn);
		Assert.True(light.enabled);

		// Job 8: an entity with no state on at its start goes back to none when set to its default.
		Entity laptop = null;
		Host.Build(() =>
		{
			laptop = Thing("Laptop_GirlRoom", 3, 3).GetComponent<Entity>();
			State(laptop.gameObject, "closed", false);
			State(laptop.gameObject, "open", false);
		});
		laptop.currentState = "open";
		Assert.Equal("open", c.Laptop_GirlRoom.state);
		laptop.currentState = "default";
		Assert.Null(laptop.currentEntityState);
		Assert.All(laptop.states, s => Assert.False(s.gameObject.activeSelf));
		Assert.Equal("", c.Laptop_GirlRoom.state);
	}

	// Items a room can have laid down (the start rooms keep none): the handkerchief stays in the room it is left in,
	// the scissors go back into the bag when the room is left.
	static SpawnInfo[] Items()
	{
		var items = new SpawnInfo[2];
		Host.Build(() =>
		{
			for (int i = 0; i < 2; i++)
			{
				var go = new GameObject(i == 0 ? "Handkerchief" : "Scissors");
				go.AddComponent<SpriteRenderer>();
				go.AddComponent<BoxCollider2D>();
				go.AddComponent<Entity>().AvoidInventory = i == 0;
				go.AddComponent<Dragable>();
				Host.MakeAsset(go);
				items[i] = new SpawnInfo { entity = go.GetComponent<Entity>() };
			}
		});
		return items;
	}

	static void LayDownItems(ChangeRoomEventData data) { Content.Instance.CurrentRoom.Spawnables.AddRange(Items()); }

	// A shelf in the girl's room with a cup on it, the cup a sub-entity of the shelf that can be taken down.
	static void PutUpShelf(ChangeRoomEventData data)
	{
		if ((string)Content.Instance.CurrentRoom != "GirlRoom") return;
		Host.Build(() =>
		{
			var cup = Thing("PaperCV", 3, 3.8f, 0.5f);
			cup.AddComponent<Dragable>();
			cup.transform.SetParent(Thing("Laptop_GirlRoom", 3, 3).transform, true);
		});
	}

	// Jobs 8 and 13: a click plays the dialogue an entity holds; a stack that doesn't refill gives no more than its maximum.
	[Fact]
	public void AClickPlaysTheEntitysDialogueAndAStackGivesItsMaximum()
	{
		var c = TestGame.NewGame();
		Dialogue dialogue = null;
		Host.Build(() =>
		{
			var stack = Thing("Laptop_GirlRoom", 5, 2).AddComponent<CloseUpStack>();
			stack.IsRefill = false;
			stack.LocalSpawnPostion = new Vector3(0, -2, 0);
			stack.Spawnables.AddRange(Items());
			var talk = Thing("Guitar_GirlRoom", 0, 2).AddComponent<FlowElement>();
			dialogue = talk.gameObject.AddComponent<Dialogue>();
			dialogue.UIName = "ConversationsUI";
			Rooms.Socket(talk, FlowConnector.ConnectionType.Input).Connected.Add(Rooms.Line(talk, "Father_GoodMorning", 0).Inputs[0]);
		});
		Host.Step();
		Assert.True(Scenes.Click("Laptop_GirlRoom"));
		Assert.True(Scenes.Click("Laptop_GirlRoom"));
		Host.Run(1);
		Assert.NotNull(GameObject.Find("Handkerchief"));
		Assert.Null(GameObject.Find("Scissors"));

		Assert.True(Scenes.Click("Guitar_GirlRoom"));
		Host.Run(1);
		Assert.True(dialogue.isPlaying);
	}

	// Jobs 2, 5, 7, 8, 9, 10: an item let go past the screen's edge comes back inside it at its depth and is dropped
	// in a box; an item dragged from the bag after that drop lands where the pointer lets it go and is dropped there
	// too; it, the opened drawer and a cup moved off its shelf (the shelf's sub-entity) stay through a room change and
	// a saved game, while an item that goes back into the bag leaves the room.
	[Fact]
	public void AnOpenDrawerAndAnItemLeftInTheRoomStayThroughARoomChangeAndASave()
	{
		var c = TestGame.NewGame();
		LayDownItems(null);
		Content.BeforePlacingOnRoomChange += LayDownItems;
		PutUpShelf(null);
		Content.BeforePlacingOnRoomChange += PutUpShelf;
		c.AddToInventory(c.Handkerchief);
		c.CurrentRoom.PlaceEntityIfPossible(c.Scissors, new Vector3(3, -3, 0), false);
		Dragable dropped = null;
		Host.Build(() =>
		{
			var box = Thing("Guitar_GirlRoom", 0, 2, 1.5f); // a box to drop things in
			box.AddComponent<Rigidbody2D>().isKinematic = true;
			box.AddComponent<DropArea>().Drop += (area, drag) => dropped = drag;
		});
		Assert.True(Scenes.Click("Drawer_GirlRoom"));
		Host.Run(4);
		var scissors = GameObject.Find("Scissors").transform;
		float depth = scissors.position.z;
		Scenes.Drag(ScreenAt(new Vector2(3, -3)), ScreenAt(new Vector2(-8.6f, -3)));
		Host.Run(1);
		Assert.InRange(scissors.position.x, -7.2f, -7f); // pulled back inside the screen's border
		Assert.Equal(depth, scissors.position.z);
		Scenes.Drag(ScreenAt(scissors.position), ScreenAt(new Vector2(0, 2)));
		Assert.Equal("Scissors", dropped?.name);
		Assert.True(Scenes.Click("InventoryToggle"));
		Host.Step();
		Scenes.Drag(Scenes.ScreenPoint(GameObject.Find("Entry(Clone)")), ScreenAt(new Vector2(0, 2)));
		Host.Step();
		Assert.True(Vector2.Distance(GameObject.Find("Handkerchief").transform.position, new Vector2(0, 2)) < 0.1f);
		Assert.Equal("Handkerchief", dropped.name);
		// Job 9: a drag carried on from the bag that is ended from outside ends once, and nothing stays dragged.
		var handkerchief = GameObject.Find("Handkerchief").GetComponent<Dragable>();
		int ends = 0;
		handkerchief.DragEnd += (drag, at) => ends++;
		Host.SetTouches(new Touch { position = ScreenAt(new Vector2(-6, 4)) });
		Host.Step();
		handkerchief.SetDragged(true);
		handkerchief.SetDragged(false);
		Assert.False(Dragable.inDrag);
		Host.Step();
		Host.SetTouches();
		Host.Step();
		Assert.Equal(1, ends);
		Scenes.Drag(ScreenAt(new Vector2(3, 3.8f)), ScreenAt(new Vector2(5, 3)));

		Assert.True(Scenes.Click("Door_GirlRoom"));
		Host.Run(8);
		Assert.True(Scenes.Click("Door_MallOutside"));
		Host.Run(8);
		LeftAsItWas();
		Assert.True(Scenes.Click("Save"));
		Scenes.Boot();
		Content.BeforePlacingOnRoomChange += LayDownItems;
		Content.BeforePlacingOnRoomChange += PutUpShelf;
		Scenes.Click(Scenes.ScreenPoint(Object.FindObjectOfType<SelectSlotLayout>().gameObject));
		Host.Run(6);
		LeftAsItWas();

		void LeftAsItWas()
		{
			c = Content.Instance;
			Assert.Equal("GirlRoom", (string)c.CurrentRoom);
			Assert.True(GameObject.Find("Drawer_GirlRoom").GetComponent<Container>().IsOpen);
			Assert.NotNull(GameObject.Find("Handkerchief"));
			Assert.Null(GameObject.Find("Scissors"));
			Assert.True(c.AnyInventoryContains(c.Scissors));
			Assert.True(Vector2.Distance(GameObject.Find("PaperCV").transform.position, new Vector2(5, 3)) < 0.1f);
		}
	}

	// Job 25: the lamp's light follows its condition (the switch and the fuse box feeding it), and
	// the idle event fires once the player did nothing for its time.
	[Fact]
	public void ALightFollowsItsConditionAndIdleFiresAfterItsTime()
	{
		var c = TestGame.NewGame();
		var light = GameObject.Find("GirlRoom/LampBed_GirlRoom/Light").GetComponent<SpriteRenderer>();
		c.SwitchLamp_GirlRoom.SwitchOn();
		Host.Step();
		Assert.True(light.enabled);
		c.Fusebox_GirlRoom.SwitchOff();
		Host.Step();
		Assert.False(light.enabled);

		c.IdleEventTime = 3;
		c.ResetIdleTime();
		Host.Run(2.5f);
		Assert.DoesNotContain(c.History, e => e.evt.Action == "idle");
		Host.Run(1);
		Assert.Contains(c.History, e => e.evt.Action == "idle");
	}

	// Job 25: a room's sound, even an exclusive one, stops in its close-up, HideInRooms hides its target
	// (not itself) in its room only, a bonfire's light starts from its own scale, a mirror of a stateless
	// lamp follows it; a parallax layer keeps its depth; a room found without a depth scaler stays without,
	// and one with scale points scales the player by height alone, though the points differ in x.
	[Fact]
	public void TheRoomsAmbienceFollowsCloseUpsAndTheLampItMirrors()
	{
		var c = TestGame.NewGame();
		var room = c.CurrentRoom.transform;
		var player = c.PlayerEntity.entity.transform;
		c.SwitchLamp_GirlRoom.SwitchOn();
		AudioSource sound = null;
		GameObject helper = null, umbrella = null, bonfire = null, glow = null, hills = null;
		Host.Build(() =>
		{
			sound = room.gameObject.AddComponent<AudioSource>();
			sound.clip = new AudioClip { length = 100 };
			room.gameObject.AddComponent<AtmoSounds>().soundEffects.Add(new AtmoSoundEffect { audioSource = sound, PlayExclusive = true });
			hills = new GameObject("Hills");
			hills.transform.SetParent(room, false);
			hills.transform.localPosition = new Vector3(0, 2, 5);
			hills.AddComponent<Parallax>().parallaxAmount = 0.5f;
			DepthPoints(room); // too late: the room looked for a scaler as the player came in
			umbrella = new GameObject("Umbrella");
			helper = new GameObject("Helper");
			var hide = helper.AddComponent<HideInRooms>();
			hide.DeactivatedInRooms.Add("GirlRoom");
			typeof(HideInRooms).GetField("_target", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(hide, umbrella);
			bonfire = new GameObject("Bonfire");
			var flicker = bonfire.AddComponent<BonfireLight>();
			flicker.minScale = 0.8f;
			flicker.maxScale = 1.2f;
			flicker.crippleSpeed = 0.5f;
			var mirror = new GameObject("LampMirror");
			mirror.transform.SetParent(room, false);
			glow = new GameObject("Glow");
			glow.transform.SetParent(mirror.transform, false);
			glow.AddComponent<SpriteRenderer>();
			glow.AddComponent<LightSource>();
			mirror.AddComponent<EntityMirror>().entityToMirror = "SwitchLamp_GirlRoom";
		});
		sound.Play();
		Host.Step();
		Assert.Equal(5, hills.transform.position.z);
		Assert.InRange(bonfire.transform.localScale.x, 0.8f, 1.2f);
		Assert.True(glow.GetComponent<SpriteRenderer>().enabled);
		Assert.True(helper.activeSelf);
		Assert.False(umbrella.activeSelf);

		c.SwitchLamp_GirlRoom.SwitchOff();
		Assert.True(Scenes.Click("Fusebox_GirlRoom"));
		Host.Run(6);
		Assert.Equal(1, player.localScale.y); // walked to the fusebox unscaled
		Assert.False(sound.isPlaying);
		Assert.True(umbrella.activeSelf);
		Assert.True(Scenes.Click("CloseupBack"));
		Host.Run(4);
		Assert.True(helper.activeSelf);
		Assert.False(umbrella.activeSelf);
		Assert.False(glow.GetComponent<SpriteRenderer>().enabled);

		// Job 25: MallOutside has scale points from its start; the player comes in at y -2.5.
		Content.BeforePlacingOnRoomChange += data => DepthPoints(Content.Instance.CurrentRoom.transform);
		Assert.True(Scenes.Click("Door_GirlRoom"));
		Host.Run(6);
		Assert.Equal(1 - 2.2f * 0.5f / 3.2f, player.localScale.y, 3);
	}

	// Scale points of a room: half size at the back of the floor (y -1.5), full size at its front (y -4.7), 4 units apart in x.
	static void DepthPoints(Transform room)
	{
		var points = new GameObject("DepthPoints");
		points.transform.SetParent(room, false);
		var scaler = points.AddComponent<DepthScaler>();
		scaler._scalePoints.Add(new ScalePoint(new Vector3(0, -1.5f, 0), 0.5f));
		scaler._scalePoints.Add(new ScalePoint(new Vector3(4, -4.7f, 0), 1));
	}

	// An object added to the current room as a scene sets it: an entity with a square collider.
	static GameObject Thing(string name, float x, float y, float size = 1)
	{
		var go = new GameObject(name);
		go.transform.SetParent(Content.Instance.CurrentRoom.transform, false);
		go.transform.localPosition = new Vector3(x, y, -1);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<BoxCollider2D>().size = Vector2.one * size;
		go.AddComponent<Entity>();
		return go;
	}

	// A state of the entity, on or off.
	static EntityState State(GameObject entity, string name, bool on)
	{
		var state = new GameObject(name);
		state.transform.SetParent(entity.transform, false);
		state.SetActive(on);
		return state.AddComponent<EntityState>();
	}

	// A loose screw and the slot it snaps into.
	static (Snapable, SnapTarget) ScrewAndSlot(string screwType, string slotType)
	{
		Snapable screw = null;
		SnapTarget slot = null;
		Host.Build(() =>
		{
			slot = Thing("ScrewSlot1_PetShop_Waterpump", 2, 2).AddComponent<DropArea>().gameObject.AddComponent<SnapTarget>();
			slot.transform.localPosition = new Vector3(2, 2, 0); // behind what snaps on it
			slot.SnapTypes.Add(slotType);
			var go = Thing("Screw1_PetShop_Waterpump", -2, 2, 0.5f);
			go.AddComponent<Rigidbody2D>();
			screw = go.AddComponent<Snapable>();
			screw.ignoreDepth = true;
			screw.SnapTypes.Add(screwType);
		});
		Host.Step();
		return (screw, slot);
	}

	// Job 10: a screw dragged onto its slot snaps in; dragging it off unsnaps it.
	[Fact]
	public void ADraggedObjectSnapsOnItsTargetAndUnsnapsWhenDraggedOff()
	{
		var c = TestGame.NewGame();
		var (screw, slot) = ScrewAndSlot("cross", "cross");
		Scenes.Drag(ScreenAt(new Vector2(-2, 2)), ScreenAt(new Vector2(2, 2)));
		Host.Run(1);
		Assert.Same(slot, screw.SnappedTo);
		Assert.Equal("ScrewSlot1_PetShop_Waterpump", c.Screw1_PetShop_Waterpump.snappedTo);
		Assert.True(Said(c, "snap", "ScrewSlot1_PetShop_Waterpump"));

		Scenes.Drag(ScreenAt(new Vector2(2, 2)), ScreenAt(new Vector2(-3, 0)));
		Host.Run(1);
		Assert.Null(screw.SnappedTo);
		Assert.True(Said(c, "unsnap", "Screw1_PetShop_Waterpump"));
		Assert.True(screw.transform.position.x < -2);

		// Job 10: a rag held over the dirty guitar for a second cleans it, counting the time held over it before
		// its wiping was switched off and on again.
		ChangeStateOnHoover wipe = null;
		Host.Build(() =>
		{
			var guitar = Thing("Guitar_GirlRoom", 5, 0, 2);
			guitar.AddComponent<Rigidbody2D>().isKinematic = true;
			var area = guitar.AddComponent<DropArea>();
			wipe = guitar.AddComponent<ChangeStateOnHoover>();
			State(guitar, "dirty", true).ActiveBehaviours = new List<MonoBehaviour> { area, wipe };
			var clean = State(guitar, "clean", false);
			clean.ActiveBehaviours = new List<MonoBehaviour> { area, wipe };
			wipe.Changes.Add(new ChangeStateOnHooverSettings { SwitchToState = clean, Threshold = 1 });
			Thing("Rag", -2, -1, 0.5f).AddComponent<Dragable>();
		});
		var guitarEntity = wipe.GetComponent<Entity>();
		Vector2 rag = ScreenAt(new Vector2(-2, -1)), guitarAt = ScreenAt(new Vector2(5, 0));
		for (int round = 0; round < 2; round++)
		{
			Assert.Equal("dirty", guitarEntity.currentState);
			wipe.enabled = false;
			wipe.enabled = true;
			Host.SetPointer(rag, true);
			Host.Step();
			Move(rag, guitarAt);
			Host.Run(0.6f);
			Move(guitarAt, rag);
			Host.SetPointer(rag, false);
			Host.Step();
		}
		Assert.Equal("clean", guitarEntity.currentState);

		void Move(Vector2 from, Vector2 to)
		{
			for (int i = 1; i <= 10; i++)
			{
				Host.SetPointer(Vector2.Lerp(from, to, i / 10f), true);
				Host.Step();
			}
		}
	}

	// Job 10: each snap makes one power link: a wall socket, a cord with one two-way connector, a
	// cord with an input and an output, a lamp; the lamp is lit through both cords and goes dark when
	// the second cord is pulled. A suppressed snap or unsnap sound still links and unlinks. Jobs 18, 1:
	// a game left through the menu and started again handles each snap once.
	[Fact]
	public void SnappedCordsPowerALampFromTheSocketOneLinkPerSnap()
	{
		TestGame.NewGame();
		Assert.True(Scenes.Click("Menu"));
		Host.Run(3);
		Assert.True(Scenes.Click("StartGame"));
		Host.Run(6);
		var c = Content.Instance;
		Snapable Plug(GameObject go, params SnapConnector.Direction[] ends)
		{
			foreach (var d in ends) go.AddComponent<SnapConnector>().direction = d;
			return go.AddComponent<Snapable>();
		}
		SnapTarget socket = null;
		Snapable cord1 = null, cord2 = null, lamp = null;
		Host.Build(() =>
		{
			socket = Thing("Socket1_PetShop_Seawater", -6, 2).AddComponent<SnapTarget>();
			socket.gameObject.AddComponent<SnapConnector>().direction = SnapConnector.Direction.Output;
			cord1 = Plug(Thing("CableCeiling1_OutdoorStore_Lamp", -3, 2), SnapConnector.Direction.BiDirectional);
			cord2 = Plug(Thing("CableCeiling2_OutdoorStore_Lamp", 0, 2), SnapConnector.Direction.Input, SnapConnector.Direction.Output);
			cord1.gameObject.AddComponent<SnapTarget>();
			cord2.gameObject.AddComponent<SnapTarget>();
			lamp = Plug(Thing("LampHouse1_HouseIndoors", 3, 2), SnapConnector.Direction.Input);
		});
		Host.Step();
		socket.SuppressSnapSound = true;
		cord2.SuppressUnSnapSound = true;
		int changes = 0;
		socket.Change += e => changes++;
		socket.Snap(cord1);
		Assert.Equal(1, changes);
		cord1.GetComponent<SnapTarget>().Snap(cord2);
		cord2.GetComponent<SnapTarget>().Snap(lamp);
		// The links are checked before IsOn walks them: a ring would make that walk endless.
		Assert.Equal("Socket1_PetShop_Seawater", Content.poweredBy["CableCeiling1_OutdoorStore_Lamp"]);
		Assert.Equal("CableCeiling1_OutdoorStore_Lamp", Content.poweredBy["CableCeiling2_OutdoorStore_Lamp"]);
		Assert.Equal("CableCeiling2_OutdoorStore_Lamp", Content.poweredBy["LampHouse1_HouseIndoors"]);

		c.Socket1_PetShop_Seawater.IsPowerSource = true;
		foreach (var e in new[] { c.Socket1_PetShop_Seawater, c.CableCeiling1_OutdoorStore_Lamp, c.CableCeiling2_OutdoorStore_Lamp, c.LampHouse1_HouseIndoors }) e.SwitchOn();
		Assert.True(c.LampHouse1_HouseIndoors.IsOn);
		cord2.UnSnap();
		Assert.False(c.LampHouse1_HouseIndoors.IsOn);
	}

	// A slot takes only a type it lists (any, if it lists none) and one object at a time; a refused
	// drop is a "combine".
	[Fact]
	public void ASnapTargetRefusesATypeItDoesNotList()
	{
		var c = TestGame.NewGame();
		var (screw, slot) = ScrewAndSlot("cross", "hexagon");
		Scenes.Drag(ScreenAt(new Vector2(-2, 2)), ScreenAt(new Vector2(2, 2)));
		Host.Run(1);
		Assert.Null(screw.SnappedTo);
		Assert.True(Said(c, "combine", "ScrewSlot1_PetShop_Waterpump"));
		Assert.False(Said(c, "snap", "ScrewSlot1_PetShop_Waterpump"));

		screw.SnapTypes.Clear();
		Assert.False(slot.CanSnap(screw));
		slot.SnapTypes.Clear();
		Assert.True(slot.CanSnap(screw));
		slot.Snap(screw);
		Assert.Same(screw, slot.SnappedHere);
		Assert.False(slot.CanSnap(screw));
	}

	// A quarter turn clockwise round (x, y), pressed at its top, in ten steps.
	static void QuarterTurn(float x, float y)
	{
		Host.SetPointer(ScreenAt(new Vector2(x, y + 1.2f)), true);
		Host.Step();
		for (int i = 1; i <= 10; i++)
		{
			float a = (90 - 9 * i) * Mathf.Deg2Rad;
			Host.SetPointer(ScreenAt(new Vector2(x + 1.2f * Mathf.Cos(a), y + 1.2f * Mathf.Sin(a))), true);
			Host.Step();
		}
		Host.SetPointer(ScreenAt(new Vector2(x + 1.2f, y)), false);
		Host.Step();
	}

	// Job 11: turning a dial a quarter writes its position into its saved value (and the value turns
	// it back); a finished spin keeps its angle on release even with SnapBackOnFail, and is saved
	// also when the camera's scene drag (job 20) ran along with it; a swipe of the
	// tool in a slot past the swipe's end raises "use", also when the pointer leaves the slot, and
	// keeps its progress with SnapBackOnFail.
	[Fact]
	public void ASpinDialKeepsItsPositionAndASwipePastItsEndIsAUse()
	{
		var c = TestGame.NewGame();
		SpinDial dial = null;
		SpinGesture tap = null;
		SwipeGesture swipe = null;
		Snapable tool = null;
		Host.Build(() =>
		{
			dial = Thing("Guitar_GirlRoom", 0, 2, 3).AddComponent<SpinDial>();
			dial.NumberOfPositions = 4;
			dial.UsedVariable = "LampMirror_GirlRoom_usedLamp";
			tap = Thing("Tap_PetShop", 5, -1, 3).AddComponent<SpinGesture>();
			tap.SpinNeeded = 80;
			tap.SnapBackOnFail = true;
			var slot = Thing("Printer_GirlRoom", 3.5f, 2, 1.5f);
			slot.AddComponent<DropArea>();
			slot.AddComponent<SnapTarget>().LocalSnapPosition = new Vector3(0, 1.5f, 0);
			swipe = slot.AddComponent<SwipeGesture>();
			swipe.EnabledByAttachment = true;
			swipe.SnapBackOnFail = true;
			swipe.MoveSprite = false; // the pointer leaves the slot's collider on the way
			swipe.SwipeVector = new Vector3(2, 0, 0);
			swipe.AngleTolerance = 30;
			tool = Thing("PaperCV", 5, 3, 0.5f).AddComponent<Snapable>();
		});
		Host.Step();

		QuarterTurn(0, 2);
		Assert.Equal(1, dial.CurrentPosition);
		Assert.Equal(1, c.LampMirror_GirlRoom_usedLamp.Integer);
		c.LampMirror_GirlRoom_usedLamp.Integer = 3;
		Assert.Equal(3, dial.CurrentPosition);

		c.MainCamera.draggingEnabled = true;
		QuarterTurn(5, -1);
		Assert.True(Said(c, "use", "Tap_PetShop"));
		Assert.Equal("80", c.Tap_PetShop.GetOrAddParasite("spin").Value);

		swipe.entity.snapTarget.Snap(tool);
		Scenes.Drag(ScreenAt(new Vector2(3.5f, 2)), ScreenAt(new Vector2(6.5f, 2)));
		Assert.True(Said(c, "use", "Printer_GirlRoom"));
		Assert.Equal("1", c.Printer_GirlRoom.GetOrAddParasite(swipe.description).Value); // a success doesn't snap back
	}

	// A cord hung along the top of every room, kept with Content as the player is.
	static Cord HangCord(Content c)
	{
		Cord cord = null;
		Host.Build(() =>
		{
			var go = new GameObject("Cord");
			go.transform.SetParent(c.transform, false);
			cord = go.AddComponent<Cord>();
			cord.SaveAsParasite = "CordAcrossTheRoom";
			cord.start = new GameObject("Hook");
			cord.end = new GameObject("Nail");
			cord.start.transform.SetParent(go.transform, false);
			cord.end.transform.SetParent(go.transform, false);
			cord.start.transform.position = new Vector3(-4, 3, 0);
			cord.end.transform.position = new Vector3(4, 3, 0);
		});
		Host.Step();
		return cord;
	}

	// Job 24: a cord is built on entering a room, its segments spread evenly from hook to nail, and
	// kept through the next room change; one cut keeps its place through a close-up and back, a
	// save and a load. A rope, rebuilt on every room change, keeps its end where it hangs.
	[Fact]
	public void ACutCordKeepsItsStateThroughASaveAndALoad()
	{
		var c = TestGame.NewGame();
		var cord = HangCord(c);
		Rope rope = null;
		Host.Build(() =>
		{
			rope = new GameObject("Rope").AddComponent<Rope>();
			rope.transform.SetParent(c.transform, false);
			rope.startPoint = new GameObject("RopeHook").transform;
			rope.endPoint = new GameObject("RopeWeight").transform;
			rope.startPoint.SetParent(rope.transform, false);
			rope.endPoint.SetParent(rope.transform, false);
			rope.startPoint.position = new Vector3(-4, 1, 0);
			rope.endPoint.position = new Vector3(4, 1, 0);
			rope.steps = 8;
			rope.stepPrefab = new GameObject("RopeStep");
			Host.MakeAsset(rope.stepPrefab);
		});
		Assert.True(Scenes.Click("Door_GirlRoom"));
		Host.Run(6);
		Assert.Equal(17, cord.GetState().elements.Count);
		Assert.Equal(3.5f, cord.transform.Find("Segment_15").position.x, 3); // half a unit before the nail
		Assert.True(Scenes.Click("Door_MallOutside"));
		Host.Run(6);
		Assert.Equal(new Vector3(4, 1, 0), rope.ropeNodes[7].position); // the rope's end, after two rebuilds
		cord.CutAt(new Vector3(-1.5f, 3, 0)); // Segment_5: 5 of the 16 half-unit steps from the hook
		Host.Step();
		Assert.True(Scenes.Click("Fusebox_GirlRoom"));
		Host.Run(6);
		Assert.True(Scenes.Click("CloseupBack"));
		Host.Run(4);
		Assert.Equal(17, cord.GetState().elements.Count);
		Assert.Equal(2, cord.GetState().elements.Count(e => !e.isJoint)); // the cut and the hook
		Assert.True(Scenes.Click("Save"));

		Scenes.Boot();
		Scenes.Click(Scenes.ScreenPoint(Object.FindObjectOfType<SelectSlotLayout>().gameObject));
		Host.Run(6);
		cord = HangCord(Content.Instance);
		Assert.True(Scenes.Click("Door_GirlRoom"));
		Host.Run(6);
		var state = cord.GetState().elements;
		Assert.Equal(17, state.Count);
		Assert.False(state[5].isJoint);
		Assert.True(state[4].isJoint && state[6].isJoint);
		Assert.Null(cord.transform.Find("Segment_5").GetComponent<SpringJoint2D>());
	}

	// Job 20: the camera follows the player and stops at the room's edge.
	[Fact]
	public void TheCameraFollowsThePlayerInsideTheRoomsBounds()
	{
		var c = TestGame.NewGame();
		var cam = c.MainCamera;
		cam.horizontal = new Vector2(-20, 20); // a room wider than the screen
		cam.size = cam.size;
		var player = c.PlayerEntity.entity.transform;
		player.position = new Vector3(3, -3, 0);
		Host.Run(5);
		Assert.Equal(3, cam.transform.position.x, 1);
		Assert.Equal(0, cam.transform.position.y, 1);
		player.position = new Vector3(18, 4, 0);
		Host.Run(10);
		Assert.Equal(20 - 8.9f, cam.transform.position.x, 1);
		Assert.Equal(0, cam.transform.position.y, 1);

		// Job 20: a room's camera shown with no game running (no Content, no player) has no one to follow and stays.
		Scenes.Boot();
		Assert.Empty(ErrorsDuring(() =>
		{
			Host.Build(() =>
			{
				var camera = new GameObject("Camera").AddComponent<Camera>();
				camera.transform.SetParent(new GameObject("MallOutside").AddComponent<Room>().transform, false);
				camera.gameObject.AddComponent<SystemCamera>();
			});
			Host.Run(1);
		}));
	}

	// Job 20 (and 2): a drag on the room pans the camera; overlapping focuses give dragging back;
	// a loaded state and a pinch clamp the camera to the edges of the new size.
	[Fact]
	public void TheCameraPansZoomsAndFocusesWithinTheEdgesOfItsSize()
	{
		var c = TestGame.NewGame();
		var cam = c.MainCamera;
		cam.horizontal = new Vector2(-20, 20);
		cam.size = cam.size;
		cam.draggingEnabled = true;
		Scenes.Drag(new Vector2(900, 600), new Vector2(400, 600));
		Host.Run(2);
		Assert.True(cam.transform.position.x < -1);

		cam.FocusOn(new Vector3(5, 0, 0), 5, 1);
		Host.Step();
		cam.FocusOn(new Vector3(8, 0, 0), 5, 1);
		Host.Run(2);
		Assert.Equal(8, cam.transform.position.x, 1);
		Assert.True(cam.draggingEnabled);

		cam.state = new _CameraState { positionX = 15, size = 2 };
		Assert.Equal(15, cam.transform.position.x, 1);
		cam.draggingEnabled = false;
		cam.follow = true;
		c.PlayerEntity.entity.transform.position = new Vector3(18, 0, 0);
		cam.orthoMin = 2;
		cam.orthoMax = 5;
		cam.zoomEnabled = true;
		// two fingers moving together widen the view to its largest size
		Host.SetTouches(new Touch { position = new Vector2(600, 600), deltaPosition = new Vector2(10, 0) }, new Touch { position = new Vector2(680, 600), deltaPosition = new Vector2(-10, 0) });
		Host.Step();
		Host.SetTouches();
		Host.Run(2);
		Assert.Equal(5, cam.size);
		Assert.Equal(20 - 8.9f, cam.transform.position.x, 1);
	}

	static Vector2[] Square(float x0, float y0, float x1, float y1)
	{
		return new[] { new Vector2(x0, y0), new Vector2(x1, y0), new Vector2(x1, y1), new Vector2(x0, y1) };
	}

	// The search under every walk: a walled-in island has no way out, a point outside the area is
	// pulled onto its edge, and a route past a hole bends round its corners.
	[Fact]
	public void PathSearchFindsNoWayOutOfAnIsland()
	{
		Host.Reset();
		MovementArea area = null;
		Host.Build(() =>
		{
			var poly = new GameObject("Area").AddComponent<PolygonCollider2D>();
			poly.pathCount = 3;
			poly.SetPath(0, Square(0, 0, 10, 10));
			poly.SetPath(1, Square(3, 2, 7, 8)); // the hole (a barrier)
			poly.SetPath(2, Square(4.5f, 4.5f, 5.5f, 5.5f)); // an island inside it
			area = poly.gameObject.AddComponent<MovementArea>();
		});
		area.BakeNavMesh();

		Assert.Null(area.Path(new Vector2(5, 5), new Vector2(1, 5)));
		Vector2 edge = area.Path(new Vector2(1, 5), new Vector2(1, 12)).Last().position;
		Assert.True(edge.y < 10 && edge.y > 9.9f && area.IsPointReachable(edge));

		var route = area.Path(new Vector2(1, 5), new Vector2(9, 5));
		Assert.True(route.Count > 2);
		for (int i = 1; i < route.Count; i++)
		{
			Assert.Null(Physics2D.Raycast(route[i - 1].position, route[i].position - route[i - 1].position, Vector2.Distance(route[i - 1].position, route[i].position), 1 << LayerMask.NameToLayer("navMeshConcave")).collider);
		}
	}

	// What a switch powers is on only while every switch up its poweredBy chain to a source is on.
	[Fact]
	public void PoweredByChainsNeedEverySwitchUpToASource()
	{
		Connections.ClearAll();
		ContentEntity source = new ContentEntity("T8Source") { IsPowerSource = true }, fuse = new ContentEntity("T8Fuse"), lamp = new ContentEntity("T8Lamp");
		fuse.poweredBy = source;
		lamp.poweredBy = fuse;
		lamp.SwitchOn();
		source.SwitchOn();
		Assert.False(lamp.IsOn); // the fuse between is off
		fuse.SwitchOn();
		Assert.True(lamp.IsOn);
		Assert.Equal("T8Fuse", Content.poweredBy[lamp]);
		source.SwitchOff();
		Assert.False(lamp.IsOn);
		source.SwitchOn();

		fuse.poweredBy = lamp; // a ring without a source
		Assert.False(lamp.IsPowered);
		var plug = new ContentEntity("T8Plug") { poweredBy = "T8Lamp" }; // fed from the ring, outside it
		var powered = System.Threading.Tasks.Task.Run(() => plug.IsPowered);
		Assert.True(powered.Wait(2000));
		Assert.False(powered.Result);
		lamp.poweredBy = null;
		Assert.False(lamp.IsPowered);
		Assert.Null(Content.poweredBy[lamp]);
		foreach (var name in new[] { "T8Source", "T8Fuse", "T8Lamp", "T8Plug" }) ContentEntity.ByName.Remove(name);
		Connections.ClearAll();
	}
}
