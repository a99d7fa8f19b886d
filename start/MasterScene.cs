// MasterScene: Content with its flow, quests and interface elements, the screen fader and the event system.
using System.Reflection;
using LordaVel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static LordaVel.Start.Scenes;

namespace LordaVel.Start
{
	public static class MasterScene
	{
		public static void Build()
		{
			// Content first, so that it is the instance when the others wake.
			var contentGO = new GameObject("Content");
			var content = contentGO.AddComponent<Content>();
			content.StartScene = "GirlRoom";
			content.PlayerName = "Serena";
			content.FadeOnStart = true;
			content.AutoSaveOnRoomChange = true;
			content.TakeScreenShotWithSaveGame = true;
			content.ScreenshotRenderTexture = new RenderTexture(320, 180, 24);
			content.ScreenshotLayerMask = -1;
			content.EntityLayerMask = -1;
			// A click on the floor shows its marker there, and the idle time counts from it.
			var marker = new GameObject("ClickMarker");
			marker.AddComponent<SpriteRenderer>();
			contentGO.AddComponent<ClickFeedback>().targetPrefab = Prefab(marker);

			// The flow: "start" reaches FlowStart; every quest the save names is an element of it.
			var flow = new GameObject("Flow");
			flow.transform.SetParent(contentGO.transform, false);
			var start = new GameObject("Start");
			start.transform.SetParent(flow.transform, false);
			start.AddComponent<FlowElement>();
			start.AddComponent<FlowStart>();
			foreach (var p in typeof(Content).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (p.PropertyType != typeof(Quest))
					continue;
				var quest = new GameObject(p.Name);
				quest.transform.SetParent(flow.transform, false);
				quest.AddComponent<FlowElement>();
				quest.AddComponent<Quest>();
			}
			// The story's first quest follows the start: it is where a quest code's skip leads.
			var first = Find("Content/Flow/GetDressed").GetComponent<Quest>();
			first.Location = "GirlRoom";
			Rooms.Socket(start.GetComponent<FlowElement>(), FlowConnector.ConnectionType.Output).Connected.Add(Rooms.Socket(first.GetComponent<FlowElement>(), FlowConnector.ConnectionType.Input));
			new GameObject("DefaultPhrases").transform.SetParent(contentGO.transform, false);

			Interface(content);

			var fader = Canvas("ScreenFader", null, 100);
			var faderComponent = fader.AddComponent<ScreenFader>();
			faderComponent.Mode = ScreenFader.ScreenFaderMode.Canvas;
			faderComponent._overlay = UI("Overlay", fader.transform, 640, 360, 1280, 720).AddComponent<Image>();
			faderComponent._overlay.color = new Color(0, 0, 0, 0);
			faderComponent._overlay.raycastTarget = false;

			AddEventSystem();
		}

		// The interface elements Content looks up by name (Content.InterfaceElements.cs), the save and menu buttons.
		static void Interface(Content content)
		{
			var ui = Canvas("UI", content.transform, 10).transform;
			foreach (var name in new[] { "MoneyAppIcon", "SkinSelectionUI", "Movement", "Interact", "Talk", "Combine", "Give", "ClothesSelectionUI" })
				UI(name, ui, 640, 360, 0, 0).AddComponent<UIElement>();

			var conversations = UI("ConversationsUI", ui, 640, 360, 0, 0).AddComponent<DialogueUI>();
			conversations._HasTypeWriterEffect = true;
			conversations._DefaultTypeWriterTime = 0.02f;
			conversations._TypeWriterTimes = new TypeWriterWaitingTime[0];
			conversations._ForcePlayerInput = true;
			conversations._BlockInteraction = true;
			conversations._CanSkip = true;
			conversations._AutoAdvance = true;
			conversations._WaitTime = 2f;
			conversations.OptionClickSound = Resources.Load<AudioClip>("AudioEffects/OptionClick");

			// The inventory bar along the bottom; the toggle opens and closes it.
			var inventory = UI("Inventory", ui, 640, 60, 900, 100).AddComponent<InventoryUI>();
			inventory.BackpackContainer = UI("Backpack", inventory.transform, 640, 60, 900, 100);
			inventory.BackpackContainer.AddComponent<Image>();
			inventory.EntryContainer = UI("Entries", inventory.BackpackContainer.transform, 640, 60, 900, 100);
			inventory.EntryContainer.AddComponent<HorizontalLayoutGroup>();
			inventory.EntryDragArea = inventory.BackpackContainer;
			inventory.BackpackContainer.SetActive(false);
			var entry = UI("Entry", null, 0, 0, 80, 80);
			entry.AddComponent<InventoryEntryUI>();
			entry.AddComponent<Image>();
			entry.AddComponent<Button>();
			entry.AddComponent<InventoryDrag>();
			UI("Icon", entry.transform, 0, 0, 70, 70).AddComponent<Image>().raycastTarget = false;
			inventory.EntryPrefab = Prefab(entry);
			var toggle = Button("InventoryToggle", ui, 1220, 60, "Tasche", 100, 60);
			toggle.gameObject.AddComponent<HighlightUIButton>();
			toggle.onClick.AddListener(() => inventory.visible = !inventory.visible);

			// The phone: its messages and the player's options.
			var phone = UI("MobileDialogue", ui, 1100, 400, 300, 500).AddComponent<MobileUI>();
			phone.Container = UI("Screen", phone.transform, 1100, 400, 300, 500);
			phone.MessagesContainer = UI("Messages", phone.Container.transform, 1100, 450, 280, 380).transform;
			phone.MessagesContainer.gameObject.AddComponent<VerticalLayoutGroup>();
			phone.OptionsContainer = UI("Options", phone.Container.transform, 1100, 200, 280, 100).transform;
			phone.OptionsContainer.gameObject.AddComponent<VerticalLayoutGroup>();
			phone.MessagePrefab = Prefab(Label("Message", null, 0, 0, "", 280).gameObject);
			phone.OptionPrefab = Button("Option", null, 0, 0, "", 280).gameObject;
			phone.OptionPrefab.AddComponent<DialogueOptionElementUI>();
			Prefab(phone.OptionPrefab);
			phone.Container.SetActive(false);
			var mobileToggle = Button("MobileToggle", ui, 1220, 140, "Handy", 100, 60);
			mobileToggle.gameObject.AddComponent<UIElement>();
			mobileToggle.onClick.AddListener(() => phone.visible = !phone.visible);

			// The close-up's return button: its element shows only in close-ups.
			var back = UI("CloseupReturn", ui, 640, 40, 0, 0);
			Button("CloseupBack", back.transform, 640, 40, "Zurück", 160).gameObject.AddComponent<UIElement>();
			back.AddComponent<ReturnFromCloseupButton>();

			Button("Save", ui, 60, 680, "Speichern", 100).gameObject.AddComponent<SaveButton>();
			Button("Menu", ui, 180, 680, "Menü", 100).gameObject.AddComponent<QuitToMenu>().menuScene = "StartMenu";
			content.saveIcon = Label("SaveIcon", ui, 1200, 680, "Gespeichert", 120).gameObject;
			content.saveIcon.SetActive(false);
		}
	}
}
