using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LordaVel;
using LordaVel.Scripting;
using LordaVel.Start;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class InterfaceTests
{
	// Job 9: items added by play show in the bar; an entry clicked gives "inventoryClick", dropped on another "combine";
	// a task shows the bag also when the entity meant to animate with it is not in the room.
	[Fact]
	public void InventoryShowsItemsAndRaisesClickAndCombine()
	{
		var c = TestGame.NewGame();
		var inv = (InventoryUI)c.Inventory;
		var events = new List<string>();
		Content.TriggeredGameEvent += e => events.Add(e.ToString()); // the game drops its listeners when torn down
		Assert.True(c.AddToInventory(c.Sock));
		Assert.True(c.AddToInventory(c.Handkerchief));
		Assert.True(Scenes.Click("InventoryToggle"));
		Host.Step();
		var entries = inv.EntryContainer.GetComponentsInChildren<InventoryEntryUI>();
		Assert.Equal(new[] { "Sock", "Handkerchief" }, System.Array.ConvertAll(entries, e => e.item.name));
		Assert.Same(c.Sock.icon, entries[0].transform.Find("Icon").GetComponent<Image>().sprite);
		Vector2 sock = Scenes.ScreenPoint(entries[0].gameObject);
		Scenes.Click(sock);
		Assert.Equal(new[] { "inventoryClick Sock" }, events);

		// Lifted out of the row, the sock lets the others close up; it is dropped where the handkerchief is then.
		Host.SetPointer(sock, true);
		Host.Step();
		Host.SetPointer(sock + new Vector2(0, 20), true);
		Host.Step();
		Vector2 target = Scenes.ScreenPoint(entries[1].gameObject);
		Host.SetPointer(target, true);
		Host.Step();
		Host.SetPointer(target, false);
		Host.Step();
		Assert.Equal(new[] { "inventoryClick Sock", "combine Sock, Handkerchief" }, events);
		Assert.Same(inv.EntryContainer.transform, entries[0].transform.parent);
		Assert.True(inv.Contains(c.Sock) && inv.Contains(c.Handkerchief));

		inv.visible = false;
		inv.toggleAnimationTargetEntity = "Backpack_MallOutside";
		inv.activeAnimation = "Open";
		c.Await(inv.DoShow);
		Assert.True(inv.visible);
	}

	// The bar's rules: no room, no item; an item shows once; additions count as unseen until the bar opens, and
	// closing it drops the selection.
	[Fact]
	public void InventoryRefusesItemsBeyondItsCapacity()
	{
		var c = TestGame.NewGame();
		var inv = (InventoryUI)c.Inventory;
		inv.hasLimitedCapacity = true; // of none
		Assert.False(c.AddToInventory(c.Sock));
		Assert.False(inv.Contains(c.Sock));
		typeof(InventoryUI).GetField("_capacity", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(inv, 1);
		Assert.True(c.AddToInventory(c.Sock));
		Assert.False(c.AddToInventory(c.Handkerchief));
		inv.Add(c.Sock);
		Host.Step();
		Assert.Single(inv.EntryContainer.GetComponentsInChildren<InventoryEntryUI>(true));
		Assert.Equal(1, inv.notificationNumber);

		inv.visible = true;
		Assert.Equal(0, inv.notificationNumber);
		inv.selected = c.Sock;
		inv.visible = false;
		Assert.Null(c.selectedInInventory);
		Assert.True(c.RemoveFromInventory(c.Sock));
		Assert.Equal("", c.Sock.containingInventory);
		Assert.True(c.AddToInventory(c.Handkerchief));
	}

	// A clothes rail in the room, and the player's Spine body with its cloth groups (one slot each, named after the
	// group, holding every cloth of it) and the changer panel above it.
	static ClothesChangerActivate ClothesRail(Content c, ClothSpecial[] special, params ClothGroup[] groups)
	{
		var data = new SkeletonData();
		data.DefaultSkin = new Skin("default");
		data.Skins.Add(data.DefaultSkin);
		ClothesChangerActivate rail = null;
		Host.Build(() =>
		{
			var player = c.PlayerEntity.entity.transform;
			var spine = new GameObject("Body");
			spine.transform.SetParent(player, false);
			spine.AddComponent<SkeletonUtility>();
			var changer = spine.AddComponent<SkinChanger>();
			changer.special.AddRange(special);
			foreach (var g in groups)
			{
				g.parent = changer;
				g.boneSlots.Add(g.name);
				data.Slots.Add(new SlotData(g.name));
				foreach (var n in g.clothes)
					data.DefaultSkin.AddAttachment(data.Slots.Count - 1, n, new Attachment(n));
				changer.clothesGroups.Add(g);
			}
			spine.AddComponent<SkeletonAnimator>().skeleton = new Skeleton(data);

			var ui = Scenes.UI("ClothesChanger", Scenes.Canvas("ClothesCanvas", player, 30).transform, 640, 400, 400, 100).AddComponent<ClothesChangerUI>();
			ui.Container = Scenes.UI("Buttons", ui.transform, 640, 400, 400, 100);
			ui.Container.AddComponent<HorizontalLayoutGroup>();
			ui.Container.SetActive(false);
			var button = Scenes.UI("ClothButton", null, 0, 0, 80, 80);
			button.AddComponent<Image>();
			Scenes.UI("Icon", button.transform, 0, 0, 70, 70).AddComponent<Image>();
			ui.buttonPrefab = Scenes.Prefab(button);

			var go = new GameObject("ClothesRail_GirlRoom");
			go.transform.SetParent(c.CurrentRoom.transform, false);
			go.transform.localPosition = new Vector3(-6, 0, -1);
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
			go.AddComponent<Entity>();
			rail = go.AddComponent<ClothesChangerActivate>();
		});
		return rail;
	}

	static ClothGroup Group(string name, params string[] clothes)
	{
		return new ClothGroup { name = name, icon = Resources.Load<Sprite>("Icons/" + name), clothes = new List<string>(clothes) };
	}

	// Job 16: the clothes rail opens the changer; its button puts the group's next cloth on the player and into its cloth stack;
	// closing the panel gives "deactivate" for the rail alone, not for another changer sharing the panel.
	[Fact]
	public void ClothesChangerButtonPutsTheNextClothOn()
	{
		var c = TestGame.NewGame();
		var rail = ClothesRail(c, new ClothSpecial[0], Group("Hat", "Empty", "Cap", "Helmet"));
		rail.allowedClothGroups.Add("Hat");
		Host.Build(() =>
		{
			var wardrobe = new GameObject("Wardrobe_GirlRoom");
			wardrobe.transform.SetParent(c.CurrentRoom.transform, false);
			wardrobe.AddComponent<Entity>();
			wardrobe.AddComponent<ClothesChangerActivate>();
		});
		var events = new List<string>();
		Content.TriggeredGameEvent += e => events.Add(e.ToString());
		var skeleton = c.PlayerEntity.skinChanger.skeleton.skeletonAnimation.Skeleton;
		Assert.True(Scenes.Click("ClothesRail_GirlRoom"));
		var ui = Object.FindObjectOfType<ClothesChangerUI>();
		Assert.True(ui.visible);
		var hatButton = ui.Container.transform.GetChild(0).gameObject;
		foreach (var cloth in new[] { "Cap", "Helmet", "Cap" }) // no empty slot unless the rail allows it
		{
			Scenes.Click(Scenes.ScreenPoint(hatButton));
			Assert.Equal(cloth, skeleton.Slots.Items[0].Attachment.Name);
			Assert.Equal(cloth, c.PlayerEntity.ClothStack.Get("Hat"));
		}
		ui.Hide();
		Assert.Equal(new[] { "deactivate ClothesRail_GirlRoom" }, events.FindAll(e => e.StartsWith("deactivate")));
	}

	// The changer's rules: buttons only for allowed groups with an icon; blocked and forbidden clothes are passed over,
	// the empty slot only where allowed; a hat takes the hair off, and taking it off puts the hair back; the hairband
	// the hair kept off may come back, but stays empty by its own alwaysAllowEmpty; a group whose blocking cloth is
	// worn gets no button.
	[Fact]
	public void ClothesChangerSkipsBlockedForbiddenAndExcludedClothes()
	{
		var c = TestGame.NewGame();
		var hat = Group("Hat", "Empty", "Cap", "Helmet", "Crown", "Beret");
		hat.blockedClothes.Add("Helmet");
		var hair = Group("Hair", "Empty", "Bun");
		hair._selectedCloth = 1;
		hair.blockingClothes.Add("Cap");
		var special = new[] { new ClothSpecial { selectedGroupNum = 0, targetGroupNum = 1 }, new ClothSpecial { selectedGroupNum = 0, targetGroupNum = 1, activate = true }, new ClothSpecial { selectedGroupNum = 1, targetGroupNum = 4 } };
		var rail = ClothesRail(c, special, hat, hair, Group("Shoes", "Empty", "Boots"), new ClothGroup { name = "Socks", clothes = { "Empty", "Wool" } },
			new ClothGroup { name = "Hairband", clothes = { "Empty", "Band" }, alwaysAllowEmpty = true });
		rail.allowedClothGroups.AddRange(new[] { "Hat", "Hair", "Socks" });
		rail.forbiddenClothes.Add("Crown");
		rail.allowEmptySlot = true;
		var skeleton = c.PlayerEntity.skinChanger.skeleton.skeletonAnimation.Skeleton;
		Assert.True(Scenes.Click("ClothesRail_GirlRoom"));
		var ui = Object.FindObjectOfType<ClothesChangerUI>();
		Assert.Equal(2, ui.Container.transform.childCount);
		foreach (var cloth in new[] { "Cap", "Beret", "Empty" })
		{
			Scenes.Click(Scenes.ScreenPoint(ui.Container.transform.GetChild(0).gameObject));
			Assert.Equal(cloth, skeleton.Slots.Items[0].Attachment.Name);
			Assert.Equal(cloth == "Empty" ? "Bun" : "Empty", skeleton.Slots.Items[1].Attachment.Name);
			Assert.Equal("Empty", skeleton.Slots.Items[4].Attachment.Name);
		}
		Assert.False(c.PlayerEntity.ClothStack.HasSlot("Hat"));
		Scenes.Click(Scenes.ScreenPoint(ui.Container.transform.GetChild(0).gameObject));
		Assert.True(Scenes.Click("ClothesRail_GirlRoom"));
		Assert.Equal(1, ui.Container.transform.childCount);
	}

	// Job 17: a volume slider sets its mixer group and the level is saved with the game; the pause panel mutes the group
	// and gives the chosen level back, as does a sound task muting it without waiting when its clip ends (job 15); a
	// sound task plays in the ObjectSounds group; UIText shows its key's localized text; a saved-value display follows
	// its value; the clock label follows the time.
	[Fact]
	public void SettingsWidgetsSetMixerShowTextsAndFollowValues()
	{
		var c = TestGame.NewGame();
		var ui = c.transform.Find("UI");
		HandleMixerGroupVolume music = null;
		Text label = null, fails = null, hours = null;
		GameObject pause = null;
		Host.Build(() =>
		{
			c.MainMixer = new AudioMixer();
			c.MainMixer.groups.Add(new AudioMixerGroup { name = "Music", audioMixer = c.MainMixer });
			c.MainMixer.groups.Add(new AudioMixerGroup { name = "ObjectSounds", audioMixer = c.MainMixer });
			var slider = Scenes.UI("MusicVolume", ui, 640, 600, 400, 20).AddComponent<Slider>();
			slider.gameObject.AddComponent<Image>();
			slider.minValue = -80;
			slider.maxValue = 0;
			music = slider.gameObject.AddComponent<HandleMixerGroupVolume>();
			music.mixerGroupName = "Music";
			label = Scenes.Label("LoadLabel", ui, 640, 500, "Load_Slot");
			label.gameObject.AddComponent<UIText>().descriptiveID = "Load_Slot";
			fails = Scenes.Label("Fails", ui, 640, 450, "");
			var display = fails.gameObject.AddComponent<DisplayVariableNumber>();
			display.Variable = "Quiz_Fails1stQuestion";
			display.Suffix = " Fehler";
			pause = Scenes.UI("PausePanel", ui, 640, 360, 0, 0);
			pause.SetActive(false);
			pause.AddComponent<PauseWhenEnabled>().mixerGroupsToMute = new[] { "Music" };
			var clock = Scenes.UI("Clock", ui, 1200, 40, 120, 30).AddComponent<GetSystemTime>();
			clock.hours = hours = Scenes.Label("Hours", clock.transform, 1180, 40, "", 40);
			clock.minutes = Scenes.Label("Minutes", clock.transform, 1220, 40, "", 40);
		});
		music.Register(); // as Content's Awake does for the sliders beneath it

		Scenes.Click(new Vector2(740, 600)); // three quarters along
		float level;
		Assert.True(c.MainMixer.GetFloat("MusicVolume", out level));
		Assert.Equal(-20, level);
		Assert.True(Scenes.Click("Save"));
		using (var file = File.OpenRead(Content._SaveFileAbsoluteDataPath()))
		{
			var saved = (ContentGameState)new System.Xml.Serialization.XmlSerializer(typeof(ContentGameState)).Deserialize(file);
			Assert.Equal("-20", saved.mixerGroupVolumes.Find(p => p.Key == "Music").Value);
		}
		pause.SetActive(true);
		c.MainMixer.GetFloat("MusicVolume", out level);
		Assert.Equal(-80, level);
		pause.SetActive(false);
		c.MainMixer.GetFloat("MusicVolume", out level);
		Assert.Equal(-20, level);
		Resources.Load<AudioClip>("AudioEffects/Ding").length = 0.5f;
		c.Await(Run.Sound("Ding").mute("Music").dontWait);
		var sounds = c.GetComponents<AudioSource>();
		Assert.Equal("ObjectSounds", sounds[sounds.Length - 1].outputAudioMixerGroup.name);
		c.MainMixer.GetFloat("MusicVolume", out level);
		Assert.Equal(-80, level);
		Host.Run(0.6f);
		c.MainMixer.GetFloat("MusicVolume", out level);
		Assert.Equal(-20, level);

		Assert.Equal("Lade Platz", label.text);
		c.Quiz_Fails1stQuestion.Integer = 3;
		Host.Step();
		Assert.Equal("3 Fehler", fails.text);
		hours.text = "--"; // a stale time, written over within the second
		Host.Run(1.1f);
		Assert.Equal(System.DateTime.Now.ToString("HH"), hours.text);
	}

	// The widgets' rules: a muted group is at -80 and gets its level back when unmuted, a saved level loads into its
	// slider; a saved-value slider keeps its value whole and inside its range; a text without a translation stays.
	[Fact]
	public void SettingsWidgetsKeepLevelsAndRanges()
	{
		var c = TestGame.NewGame();
		var ui = c.transform.Find("UI");
		Slider voices = null, fails = null;
		Text label = null;
		c.Quiz_Fails1stQuestion.Integer = 15;
		Host.Build(() =>
		{
			c.MainMixer = new AudioMixer();
			voices = Scenes.UI("VoicesVolume", ui, 640, 600, 400, 20).AddComponent<Slider>();
			voices.minValue = -80;
			voices.maxValue = 0;
			voices.gameObject.AddComponent<HandleMixerGroupVolume>().mixerGroupName = "Voices";
			fails = Scenes.UI("FailsSlider", ui, 640, 500, 400, 20).AddComponent<Slider>();
			fails.gameObject.AddComponent<Image>();
			fails.maxValue = 10;
			fails.gameObject.AddComponent<VariableSlider>().Variable = "Quiz_Fails1stQuestion";
			label = Scenes.Label("Unknown", ui, 640, 400, "Kein_Text");
			label.gameObject.AddComponent<UIText>().descriptiveID = "Kein_Text";
		});
		voices.GetComponent<HandleMixerGroupVolume>().Register();
		Host.Step();

		voices.value = -30;
		HandleMixerGroupVolume.MuteMixerGroups("Voices", "Nowhere");
		float level;
		c.MainMixer.GetFloat("VoicesVolume", out level);
		Assert.Equal(-80, level);
		Assert.False(voices.interactable);
		HandleMixerGroupVolume.UnMuteMixerGroups("Voices");
		c.MainMixer.GetFloat("VoicesVolume", out level);
		Assert.Equal(-30, level);
		var state = new ContentGameState();
		state.mixerGroupVolumes.Add(new Parasite { Key = "Voices", Value = "-12.5" });
		HandleMixerGroupVolume.LoadMixerGroupVolumes(state);
		Assert.Equal(-12.5f, voices.value);

		Assert.Equal(10, c.Quiz_Fails1stQuestion.Integer);
		Scenes.Click(new Vector2(556, 500)); // 2.9 of 10
		Assert.Equal(3, c.Quiz_Fails1stQuestion.Integer);
		Assert.Equal("Kein_Text", label.text);
	}

	// Job 18: the credits scroll back to the start menu (their back button returns at once); quitting to the menu
	// tears the game down, so that a new one starts afresh; the ending leads to the credits; the quit button quits.
	// Jobs 17, 18: buttons are hidden by the flag of the platform the game runs on (a desktop player here).
	[Fact]
	public void CreditsAndQuitToMenuReturnToStartMenu()
	{
		Scenes.Boot();
		Assert.True(Scenes.Click("Credits"));
		Host.Step();
		Assert.NotNull(GameObject.Find("Names"));
		Host.Run(30);
		Assert.Null(GameObject.Find("Names"));
		Assert.True(Scenes.Click("Credits"));
		Host.Step();
		Assert.True(Scenes.Click("Back"));
		Host.Step();
		Assert.Null(GameObject.Find("Names"));
		Assert.NotNull(GameObject.Find("StartGame"));

		var c = TestGame.NewGame();
		Assert.True(Scenes.Click("Menu"));
		Host.Run(3);
		Assert.Null(Content.Instance);
		Assert.Null(GameObject.Find("GirlRoom"));
		Assert.False(GameSettings.StartNewGame);
		Assert.True(Scenes.Click("StartGame"));
		Host.Run(6);
		Assert.NotSame(c, Content.Instance);
		Assert.Equal("GirlRoom", Content.Instance.CurrentRoom.name);
		Assert.False(Content.InteractionLock.IsLocked);
		Content.Instance.Execute("DisplayJobInfo");
		// Its marker file is left closed, so that a second ending can create it again (a GC would hide an open one).
		new FileStream(Path.Combine(Application.persistentDataPath, "ShowGameOn"), FileMode.Open, FileAccess.Read, FileShare.None).Dispose();
		Host.Run(3);
		Assert.NotNull(GameObject.Find("Names"));

		Scenes.Boot();
		Host.Build(() =>
		{
			var menu = GameObject.Find("Menu").transform;
			var quit = Scenes.Button("Quit", menu, 1180, 40, "Beenden", 160).gameObject;
			quit.AddComponent<QuitGameButton>();
			var notOnPhonesOrWeb = quit.AddComponent<DisableOnPlatforms>();
			notOnPhonesOrWeb.DisableOnAndroid = notOnPhonesOrWeb.DisableOnIOS = notOnPhonesOrWeb.DisableOnWebGL = true;
			Scenes.Button("Rate", menu, 1180, 100, "Bewerten", 160).gameObject.AddComponent<DisableOnPlatforms>().DisableOnStandalone = true;
		});
		Host.Step();
		Assert.Null(GameObject.Find("Rate"));
		Assert.True(Scenes.Click("Quit"));
		Assert.True(Host.QuitRequested);
	}
}
