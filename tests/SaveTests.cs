using System;
using System.IO;
using System.Reflection;
using LordaVel;
using LordaVel.Start;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

public class SaveTests
{
	static string Saved(string name) { return Path.Combine(Host.PersistentDataPath, name); }
	static int Files(string slot) { return Directory.GetFiles(Host.PersistentDataPath, slot + ".*").Length; }

	// Jobs 5 and 2: the room change and the save button write the slot; the menu lists it with its play time in
	// hours, and its Load button brings back entities, saved values, the quest, interface states and the room.
	[Fact]
	public void ASavedGameContinuesFromTheSaveList()
	{
		var c = TestGame.NewGame();
		c.Sock.state = "washed";
		c.HotDog_Ketchup.Integer = 3;
		c.GetDressed.Activate(false);
		c.MoneyAppIcon.visible = false;
		Assert.True(Scenes.Click("Door_GirlRoom"));
		Host.Run(10);
		string slot = GameSettings.SaveGameSlot;
		Assert.Equal("MallOutside", (string)c.CurrentRoom);
		Assert.True(File.Exists(Saved(slot + ".save"))); // AutoSaveOnRoomChange
		c.HotDog_Ketchup.Integer = 4;
		typeof(Content).GetField("_timePlayed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, 90061f); // a day, an hour, a minute and a second
		Assert.True(Scenes.Click("Save"));
		foreach (var ext in new[] { ".save", ".metasave", ".png" })
			Assert.True(File.Exists(Saved(slot + ext)), ext);

		Scenes.Boot();
		var layout = Assert.Single(Object.FindObjectsOfType<SelectSlotLayout>());
		Assert.Equal(slot, layout.slotName);
		Assert.Equal("MallOutside", layout.info.currentRoom);
		Assert.Equal("GetDressed", layout.info.activeQuest);
		Assert.Equal("25:01:01", layout.SlotFulllPlaytime.text);
		Scenes.Click(Scenes.ScreenPoint(layout.gameObject));
		Host.Run(6);

		c = Content.Instance;
		Assert.Equal("MallOutside", (string)c.CurrentRoom);
		Assert.Equal("washed", c.Sock.state);
		Assert.Equal(4, c.HotDog_Ketchup.Integer);
		Assert.Same(c.GetDressed, c.CurrentQuest);
		Assert.False(c.MoneyAppIcon.visible);
		Assert.Equal(1, c.TimesLoaded);
		Assert.False(Content.InteractionLock || Content.isLoading);
	}

	// Job 3: the slot's delete button asks first; abort keeps the save, confirm removes its three files and the slot.
	// A quest slot's delete asks in a dialog of its own and removes that slot's save only.
	[Fact]
	public void DeletingASlotRemovesItsFilesAndTheSlot()
	{
		TestGame.NewGame();
		foreach (var slot in new[] { "1", "2" })
		{
			GameSettings.SaveGameSlot = slot;
			Assert.True(Scenes.Click("Save"));
		}
		Scenes.Boot();
		Assert.True(Scenes.Type("QuestCodeField", StartMenuScene.QuestCodes[0, 0]));
		Assert.True(Scenes.Click("QuestCodeSubmit"));
		Assert.True(Scenes.Click("QuestSlotDelete1"));
		Assert.True(Scenes.Click("QuestSlotDeleteAbort"));
		Assert.Null(Scenes.Find("QuestSlotDeleteDialog"));

		var two = Array.Find(Object.FindObjectsOfType<SelectSlotLayout>(), l => l.slotName == "2");
		Scenes.Click(Scenes.ScreenPoint(two.DeleteButton.gameObject));
		Assert.True(Scenes.Click("DeleteAbort"));
		Assert.True(File.Exists(Saved("2.metasave")));
		Scenes.Click(Scenes.ScreenPoint(two.DeleteButton.gameObject));
		Assert.True(Scenes.Click("DeleteConfirm"));
		Assert.True(two == null);
		Assert.Equal(0, Files("2"));
		Assert.Equal(3, Files("1"));

		Assert.True(Scenes.Click("QuestSlotDelete1"));
		Assert.True(Scenes.Click("QuestSlotDeleteConfirm"));
		Assert.Equal(0, Files("1"));
		Assert.Null(Scenes.Find("QuestSlot1"));
		Assert.Null(Scenes.Find("QuestSlotDeleteDialog"));
	}

	// Job 4: an unknown code clears the field; a known one lets the chosen slot start at its quest, in its room,
	// where a multi-room entity that is disabled stays hidden.
	[Fact]
	public void AQuestCodeStartsTheChosenSlotAtItsQuest()
	{
		Host.PersistentDataPath = Path.Combine(Path.GetTempPath(), "lv-save-" + Guid.NewGuid());
		Scenes.Boot();
		string quest = StartMenuScene.QuestCodes[0, 1];
		var field = Scenes.Find("QuestCodeField").GetComponent<InputField>();
		Assert.True(Scenes.Type("QuestCodeField", "NOPE"));
		Assert.True(Scenes.Click("QuestCodeSubmit"));
		Assert.Equal("", field.text);
		Assert.Null(Scenes.Find("QuestSlots"));

		Assert.True(Scenes.Type("QuestCodeField", StartMenuScene.QuestCodes[0, 0]));
		Assert.True(Scenes.Click("QuestCodeSubmit"));
		Assert.True(Scenes.Click("QuestSlot2"));
		Assert.True(Scenes.Click("StartGame"));
		while (Content.Instance == null) Host.Step();
		var c = Content.Instance;
		c.Father.multipleRooms = true; // one who goes between rooms, sent off for now
		c.Father.AddAllowedRoom("GirlRoom");
		c.Father.IsEnabled = false;
		Host.Run(8);

		Assert.Equal("2", GameSettings.SaveGameSlot);
		Assert.True(c.GameStartedWithSkip && c.GameStarted);
		Assert.Equal(quest, c.CurrentQuest.name);
		Assert.Equal("GirlRoom", (string)c.CurrentRoom);
		Assert.False(c.Father.entity.gameObject.activeSelf);
	}

	// Job 5's rule: a save asked for while one is being written is refused; SaveWhenAllowed waits for it instead.
	[Fact]
	public void ASaveAskedForWhileSavingIsRefusedOrWaits()
	{
		var c = TestGame.NewGame();
		GameSettings.SaveGameSlot = "deferred";
		SavingGameEvent nested = e => { c.Save("second"); c.SaveWhenAllowed(); };
		Content.Saving += nested;
		try { c.Save("first"); }
		finally { Content.Saving -= nested; }
		Assert.True(File.Exists(Saved("first.save")));
		Assert.False(File.Exists(Saved("second.save")));
		Assert.False(File.Exists(Saved("deferred.save")));
		Host.Run(0.2f);
		Assert.True(File.Exists(Saved("deferred.save")));
	}

	// The rule under every wait, task and load: a lock holds while any owner or stacked block holds it.
	[Fact]
	public void LockHoldsWhileAnyOwnerOrStackedBlockRemains()
	{
		var l = new Lock();
		object a = new object(), b = l.Block();
		l.Block(a);
		l.Unblock(a);
		Assert.True(l);
		l.Unblock(new object()); // an owner that isn't blocking is tolerated
		l.Unblock(b);
		Assert.False(l);

		l.StackedUnblock(); // more unblocks than blocks don't go below free
		l.StackedBlock();
		l.StackedBlock();
		l.StackedUnblock();
		Assert.True(l.IsLocked);
		l.StackedUnblock();
		Assert.False(l.IsLocked);

		l.Block(a);
		l.StackedBlock();
		l.Free();
		Assert.False(l);
	}

	// Save, Load and every room change read "Room_Part" as a close-up of the known room "Room".
	[Fact]
	public void CloseUpNamesFollowTheirRoom()
	{
		RoomContent.ByName.Clear();
		RoomContent room = new RoomContent("PetShop"), part = new RoomContent("PetShop_Terrarium"), odd = new RoomContent("Shop_Front");
		new RoomContent("PetShop_Seawater");
		Assert.True(part.IsCloseUp);
		Assert.Same(room, part.CloseUpOf);
		Assert.False(room.IsCloseUp);
		Assert.False(odd.IsCloseUp); // "Shop" is no room
		Assert.Equal(new[] { "PetShop_Terrarium", "PetShop_Seawater" }, room.CloseUps);
		Assert.Null((RoomContent)"Nowhere");
		Assert.Null((RoomContent)(string)null);
	}
}
