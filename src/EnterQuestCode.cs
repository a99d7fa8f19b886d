/*
 * Lets the player type a quest code and jump to that quest in a chosen save slot. Awake loads the
 * localized prompt strings and turns the serialized questCodes list into a dictionary from code to
 * quest. A known code shows LoadScreen, hides the button's parent and hooks each SelectSlotLayout
 * load button under LoadScreen; an unknown code clears the field. Picking a slot stores it in
 * GameSettings.SaveGameSlot, sets startButton.JumpTo and labels startButton with a jump prompt or
 * an overwrite prompt, depending on whether that slot's save file exists.
 */
using System.Collections.Generic;
using System.IO;
using LordaVel;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class QuestCode {

	[SerializeField]
	public string code;
	[SerializeField]
	public string quest;
}


public class EnterQuestCode : MonoBehaviour,IUIText
{

    public GameObject LoadScreen;
    public Button targetButton;
    public StartGameButton startButton;
    public List<QuestCode> questCodes = new List<QuestCode>();
    /// <summary>
    /// Filled in Awake with Dictionary.Add, which throws if two entries in questCodes share a code.
    /// </summary>
    private Dictionary<string, string> questCodesDictionary = new Dictionary<string, string>();
    private Dictionary<string, string> _descriptiveIDs = new Dictionary<string, string>();
	public Dictionary<string, string> descriptiveIDs
	{
		get
		{
			// The English fallbacks are rebuilt only while the dictionary is empty. Assigning an
			// empty dictionary through the setter brings them back on the next read.
			if (_descriptiveIDs.Count == 0)
			{
				_descriptiveIDs = new Dictionary<string, string>
				{

					{ "Jump_To_Quest", "Jump to quest" },
                    { "Overwrite_Slot", "Overwrite Slot" }

			};
			}
			return _descriptiveIDs;
		}
		set
		{
			_descriptiveIDs = value;
		}
	}


    InputField _inputField;

    private string jumpToQuest;
    private string overwriteSlot;

    InputField inputField
    {
        get
        {
            if (_inputField == null)
            {
                _inputField = GetComponent<InputField>();
            }
            return _inputField;
        }
    }

    void Awake(){
		// If a key is missing, the matching field stays null, and the prompt built from it lacks
		// that text.
		if (Content.LocalizedUITexts.ContainsKey ("Jump_To_Quest")) {
			jumpToQuest = Content.LocalizedUITexts ["Jump_To_Quest"];
		}
        if (Content.LocalizedUITexts.ContainsKey("Overwrite_Slot"))
        {
            overwriteSlot = Content.LocalizedUITexts["Overwrite_Slot"];
        }

        foreach (var item in questCodes)
        {
            questCodesDictionary.Add(item.code, item.quest);
        }
    }

    // Use this for initialization
    void Start()
    {
        // If any of the three references is missing, no listener is added and the button does
        // nothing.
        if (inputField != null && targetButton != null && LoadScreen != null)
        {
            targetButton.onClick.AddListener(delegate
            {
                if (questCodesDictionary.ContainsKey(inputField.text))
                {		
					LoadScreen.SetActive(true);
					targetButton.transform.parent.gameObject.SetActive(false);
					SetupLoadButtons(questCodesDictionary[inputField.text]);                    
				}
                else
                {
                    inputField.text = string.Empty;
                }
            });
        }
    }

    private void SetupLoadButtons(string quest)
    {
        foreach (var item in LoadScreen.GetComponentsInChildren<SelectSlotLayout>())
        {
            // Slot is copied into a local on each pass, so each listener captures its own slot
            // rather than a shared variable.
            var paramSlot = item.Slot;
            item.LoadGameButton.onClick.AddListener(delegate
            {
                GameSettings.SaveGameSlot = paramSlot;
                if (startButton != null)
                {
                    startButton.JumpTo = quest;
					// The save file is persistentDataPath/<slot>.save; for example, slot "2"
					// checks ".../2.save".
					if (!File.Exists (Application.persistentDataPath + "/" + paramSlot + ".save")) {			
						startButton.GetComponentInChildren<Text> ().text = jumpToQuest + " \"" + inputField.text + "\"?";
					}else{				
						startButton.GetComponentInChildren<Text> ().text = overwriteSlot + " " + paramSlot + "?";
					}
                }
					
            });
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The code button is usable only while no game start is in progress and a save slot has
        // been chosen.
        targetButton.interactable = !StartGameButton.InOperation && !string.IsNullOrEmpty(GameSettings.SaveGameSlot);
    }
}
