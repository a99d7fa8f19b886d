// The StartMenu scene: new game, the save list, the quest code, credits, record and replay.
using LordaVel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static LordaVel.Start.Scenes;

namespace LordaVel.Start
{
	public static class StartMenuScene
	{
		/// <summary>The codes EnterQuestCode knows: code, quest.</summary>
		public static readonly string[,] QuestCodes = { { "KLEID", "GetDressed" } };

		public static void Build()
		{
			new GameObject("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
			AddEventSystem();

			var menu = Canvas("Menu").transform;
			Label("Title", menu, 640, 670, "Lorda Vel");
			var buttons = UI("Buttons", menu, 640, 360, 1280, 720);
			var group = buttons.AddComponent<CanvasGroup>();
			var start = Button("StartGame", buttons.transform, 640, 600, "Neues Spiel").gameObject.AddComponent<StartGameButton>();
			Button("Credits", buttons.transform, 640, 540, "Credits").gameObject.AddComponent<MenuToCreditsButton>();
			var record = Button("Record", buttons.transform, 640, 480, "Aufnahme starten").gameObject.AddComponent<StartRecordingButton>();

			var loading = UI("Loading", menu, 640, 360, 400, 100);
			Label("LoadingText", loading.transform, 640, 380, "Lädt ...");
			var bar = UI("LoadingBar", loading.transform, 640, 340, 300, 20).AddComponent<Slider>();
			loading.SetActive(false);
			record.loadingSlider = bar;
			var loader = new GameObject("GameLoader").AddComponent<UIGameLoader>();
			loader.ButtonsToHide = group;
			loader.LoadingUI = loading;
			loader.loadingSlider = bar;

			// The save list: one slot per saved game, made from the slot prefab.
			Button abort, confirm;
			var dialog = DeleteDialog("Delete", menu, 640, 360, out abort, out confirm);
			var list = UI("SaveList", buttons.transform, 320, 300, 420, 300);
			list.AddComponent<ScrollRect>();
			var slots = UI("Slots", list.transform, 320, 300, 420, 300);
			slots.AddComponent<VerticalLayoutGroup>();
			var saves = slots.AddComponent<SavegameManager>();
			saves.Container = slots;
			saves.SlotPrefab = SlotPrefab();
			saves.DeleteSavegameDialogue = dialog;
			saves.AbortDeleteButton = abort;
			saves.ConfirmDeleteButton = confirm;

			// The quest code: a known code shows the slots to start on, the start button jumps.
			var codePanel = UI("QuestCode", buttons.transform, 960, 330, 420, 160);
			var field = UI("QuestCodeField", codePanel.transform, 960, 360, 300, 40);
			field.AddComponent<Image>();
			field.AddComponent<InputField>();
			var code = field.AddComponent<EnterQuestCode>();
			code.targetButton = Button("QuestCodeSubmit", codePanel.transform, 960, 300, "Code einlösen");
			code.startButton = start;
			for (int i = 0; i < QuestCodes.GetLength(0); i++)
				code.questCodes.Add(new QuestCode { code = QuestCodes[i, 0], quest = QuestCodes[i, 1] });
			code.LoadScreen = UI("QuestSlots", buttons.transform, 960, 200, 420, 60);
			// The quest slots' delete asks in a dialog of its own, whose confirm each slot binds to its save.
			// The scene's triggers show and hide it: the slots rebind those buttons' onClick.
			Button questAbort, questConfirm;
			var questDialog = DeleteDialog("QuestSlotDelete", menu, 960, 360, out questAbort, out questConfirm);
			OnClick(questAbort, () => questDialog.SetActive(false));
			OnClick(questConfirm, () => questDialog.SetActive(false));
			for (int i = 1; i <= 3; i++)
			{
				var slot = Button("QuestSlot" + i, code.LoadScreen.transform, 780 + 120 * i, 210, "Platz " + i, 100);
				var layout = slot.gameObject.AddComponent<SelectSlotLayout>();
				layout.Slot = i.ToString();
				layout.LoadGameButton = slot;
				var select = slot.gameObject.AddComponent<SelectSlotButton>();
				select.deleteButton = Button("QuestSlotDelete" + i, code.LoadScreen.transform, 780 + 120 * i, 170, "x", 30, 30);
				select.deleteScreenButton = questConfirm;
				OnClick(select.deleteButton, () => questDialog.SetActive(true));
			}
			code.LoadScreen.SetActive(false);

			var replays = UI("Replays", buttons.transform, 640, 120, 400, 120).AddComponent<ReplayUIList>();
			replays.gameObject.AddComponent<VerticalLayoutGroup>();
			replays.LoadingSlider = bar;
			var replayButton = Button("ReplayButton", null, 0, 0, "");
			replayButton.gameObject.AddComponent<StartReplayButton>();
			replays.ReplayButtonPrefab = Prefab(replayButton.gameObject);
		}

		// A hidden dialog asking whether to delete a saved game, centred at (x, y).
		static GameObject DeleteDialog(string name, Transform parent, float x, float y, out Button abort, out Button confirm)
		{
			var dialog = UI(name + "Dialog", parent, x, y, 500, 200);
			dialog.AddComponent<Image>();
			Label(name + "Question", dialog.transform, x, y + 40, "Spielstand löschen?");
			abort = Button(name + "Abort", dialog.transform, x - 100, y - 40, "Abbrechen", 160);
			confirm = Button(name + "Confirm", dialog.transform, x + 100, y - 40, "Löschen", 160);
			dialog.SetActive(false);
			return dialog;
		}

		// A click handler set in the scene (an EventTrigger's entry), which stays when code rebinds a button's onClick.
		static void OnClick(Component target, UnityAction action)
		{
			var entry = new EventTrigger.Entry { eventID = EventTriggerType.PointerClick };
			entry.callback.AddListener(e => action());
			target.gameObject.AddComponent<EventTrigger>().triggers.Add(entry);
		}

		// One saved game: load by clicking it, its play time, the quest reminder, the screenshot, delete.
		static GameObject SlotPrefab()
		{
			var slot = UI("Slot", null, 0, 0, 400, 60);
			slot.AddComponent<Image>();
			var layout = slot.AddComponent<SelectSlotLayout>();
			layout.LoadGameButton = slot.GetComponent<Button>();
			layout.SlotFulllPlaytime = Label("Playtime", slot.transform, -40, 12, "00:00:00", 200);
			layout.SlotFullReminder = Label("Reminder", slot.transform, -40, -12, "", 200);
			layout.screenshotImage = UI("Screenshot", slot.transform, -160, 0, 60, 40).AddComponent<Image>();
			layout.DeleteButton = Button("Delete", slot.transform, 170, 0, "x", 40, 40);
			return Prefab(slot);
		}
	}
}
