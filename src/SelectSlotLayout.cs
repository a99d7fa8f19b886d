/*
 * Fills one save slot entry from a slot name and its SaveGameMetaInformation. It shows play time
 * as hours:minutes:seconds, a reminder text when one is known, and a screenshot loaded from the
 * slot's .png file in persistentDataPath. Its delete button passes the entry to
 * SavegameManager.Instance for confirmation, and its load button starts the game on that slot
 * through UIGameLoader.Instance. Setup adds the listeners each time it runs, so calling it twice
 * makes each button fire twice.
 */
using System;
using System.IO;
using System.Collections.Generic;
using LordaVel;

using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class SelectSlotLayout : MonoBehaviour, IUIText {
  public Button LoadGameButton;
  public Button DeleteButton;
  public Image screenshotImage;
  public string Slot;

  public Text SlotFulllPlaytime;
  public Text SlotFullReminder;
  
  string _slotName;
  public string slotName {
    get {
      return _slotName;
    }
  }

  SaveGameMetaInformation _info;
  public SaveGameMetaInformation info {
    get {
      return _info;
    }
  }

  /// <summary>
  /// Any empty map, including one assigned through the setter, is refilled with these default
  /// pairs.
  /// </summary>
  Dictionary<string, string> _descriptiveIDs = new Dictionary<string, string>();
  public Dictionary<string, string> descriptiveIDs {
    get {
      if (_descriptiveIDs.Count == 0) {
        _descriptiveIDs = new Dictionary<string, string>(){
          {"Slot", "Slot"},
          {"New", "New"},
        };
      }

      return _descriptiveIDs;
    } 
    set {_descriptiveIDs = value;}
  }

  /// <summary>
  /// Setup the specified slotName and its save game information.
  /// </summary>
  /// <param name="slotName">Slot name.</param>
  /// <param name="info">Save game meta information.</param>
  public void Setup (string slotName, SaveGameMetaInformation info) {
    _slotName = slotName;
    _info = info;
    // Hours in total: 90061 seconds (1 day, 1 h, 1 min, 1 s) shows as "25:01:01".
    TimeSpan t = TimeSpan.FromSeconds(info.timePlayed);

    // TotalHours is cast rather than using Hours so whole days roll into the hour field; D2 pads
    // to two digits but does not cap, so 100 hours prints as "100".
    string playtime = string.Format("{0:D2}:{1:D2}:{2:D2}", 
                    (int)t.TotalHours, 
                    t.Minutes, 
                    t.Seconds);

    SlotFulllPlaytime.text = playtime;

    // An unknown reminder key leaves the Text showing whatever it held before.
    if (MobileUI.ReminderTexts.ContainsKey(info.MobileReminder)) {
      SlotFullReminder.text = MobileUI.ReminderTexts[info.MobileReminder];
    }

    string screenShotPath = Application.persistentDataPath + "/" + slotName + ".png";

    // The screenshot is optional; without a file or target Image the image keeps its current
    // sprite.
    if (File.Exists(screenShotPath) && screenshotImage != null) {
      LoadScreenshot(screenShotPath, screenshotImage);
    }

    if (DeleteButton != null) {
      DeleteButton.onClick.AddListener(HandleDeleteButtonClick);
    }

    if (LoadGameButton != null) {
      LoadGameButton.onClick.AddListener(HandleLoadingClick);
    }
  }

  public void HandleDeleteButtonClick () {
    SavegameManager.Instance.ShowDeleteSaveGameDialogue(this);
  }

  public void HandleLoadingClick () {
    UIGameLoader.Instance.StartGame(slotName, null);
  }

  private bool isSetup;
  void Awake () {
    if (isSetup) {
      return;
    }
  }

  private void LoadScreenshot(string path, Image target) {
    // LoadImage replaces the 2x2 size with the decoded image's own dimensions.
    Texture2D texture = new Texture2D(2, 2);
    byte[] fileData = File.ReadAllBytes(path);
    texture.LoadImage(fileData);
    // The sprite spans the whole texture, with its pivot at the bottom-left corner.
    Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
    target.sprite = sprite;
  }
}
