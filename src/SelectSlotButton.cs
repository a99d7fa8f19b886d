/*
 * Reads localized labels in Awake. A click on the layout's load button then stores the slot in
 * GameSettings and checks whether the slot's .save file exists in persistentDataPath. That check
 * labels the start button as a new game or a load and sets StartNewGame to match. The delete
 * button only arms the delete-screen button, which then deletes the save and destroys the slot's
 * object.
 */
using System.IO;
using System.Collections.Generic;

using UnityEngine;
using LordaVel;
using UnityEngine.UI;

[RequireComponent(typeof(SelectSlotLayout))]
/// <summary>
/// Select slot button.
/// </summary>
public class SelectSlotButton : MonoBehaviour, IUIText {
	
	private SelectSlotLayout _layout;
	public Button deleteButton;
	public Button deleteScreenButton;

	public Text startButtonText;

	string newGameOnSlot;
	string loadSlot;

	Dictionary<string, string> _descriptiveIDs = new Dictionary<string, string>();
	public Dictionary<string, string> descriptiveIDs {
		get {
			// Any empty map, including an empty one assigned through the setter, is replaced by
			// these default ID-to-text pairs.
			if (_descriptiveIDs.Count == 0) {
				_descriptiveIDs = new Dictionary<string, string>(){
					{"New_Game_On_Slot", "New Game on Slot"},
					{"Load_Slot", "Load Slot"},
				};
			}
			return _descriptiveIDs;
		} 
		set {_descriptiveIDs = value;}
	}

	SelectSlotLayout layout
	{ get { if ( _layout == null ) { _layout = GetComponent<SelectSlotLayout>();  } return _layout; } }

	void Awake () {
		// When a key is missing the label stays null, so the start text becomes just a space and
		// the slot name.
		if (Content.LocalizedUITexts.ContainsKey("New_Game_On_Slot")) {
			newGameOnSlot = Content.LocalizedUITexts["New_Game_On_Slot"];
		}
		if (Content.LocalizedUITexts.ContainsKey("Load_Slot")) {
			loadSlot = Content.LocalizedUITexts["Load_Slot"];
		}
	}

	void Start () {
		layout.LoadGameButton.onClick.AddListener(_HandleClick);
		deleteButton.onClick.RemoveAllListeners();	
		// Listeners are cleared first so repeated presses leave the delete screen with a single
		// action bound to this slot.
		deleteButton.onClick.AddListener(() => { 
			deleteScreenButton.onClick.RemoveAllListeners();
			deleteScreenButton.onClick.AddListener(()=>{
				Content.DeleteSaveGame(layout.Slot);
				Destroy(layout.gameObject);
			});
		});
	}

	public void _HandleClick () {
		GameSettings.SaveGameSlot = layout.Slot;
		if (startButtonText != null) {
			// For slot "2" this checks persistentDataPath + "/2.save"; the settings are only
			// changed when startButtonText is assigned.
			if (!File.Exists(Application.persistentDataPath + "/" + layout.Slot + ".save")) {
				startButtonText.text = newGameOnSlot + " " + layout.Slot;
				GameSettings.JumpToQuest = null;
				GameSettings.StartNewGame = true;
			} else {
				startButtonText.text = loadSlot + " " + layout.Slot;
				GameSettings.JumpToQuest = null;
				GameSettings.StartNewGame = false;
			}
		}
	}
}
