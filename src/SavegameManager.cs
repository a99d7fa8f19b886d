/*
 * Builds one slot entry per savegame metadata entry from GameSettings, only on the first enable,
 * and runs the delete confirmation flow. A slot calls ShowDeleteSaveGameDialogue, which hides this
 * object and shows the dialogue. The confirm and abort buttons wired in OnEnable either delete the
 * save and its slot object or only close the dialogue, and both re-enable this object. Instance is
 * reassigned on every enable, so slots always reach the manager that was enabled last.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SavegameManager : MonoBehaviour {
  private ScrollRect slotContainer;
  public static SavegameManager Instance;
  public GameObject SlotPrefab;
  public GameObject Container;

  private bool isCreated;

  public GameObject DeleteSavegameDialogue;
  public Button AbortDeleteButton;
  public Button ConfirmDeleteButton;
  SelectSlotLayout _SaveGameToDelete;

  void Awake () {
    slotContainer = FindObjectOfType<ScrollRect>();
  }


  public void ShowDeleteSaveGameDialogue (SelectSlotLayout slotToDelete) {
    _SaveGameToDelete = slotToDelete;
    DeleteSavegameDialogue.SetActive(true);
    // Disabling this object here means closing the dialogue runs OnEnable again.
    gameObject.SetActive(false);
  }

  public void HandleAbortDeleteSaveGame () {
    DeleteSavegameDialogue.SetActive(false);
    gameObject.SetActive(true);
  }

  public void HandleConfirmDeleteSaveGame () {
    LordaVel.Content.DeleteSaveGame(_SaveGameToDelete.slotName);
    Destroy(_SaveGameToDelete.gameObject);
    DeleteSavegameDialogue.SetActive(false);
    gameObject.SetActive(true);
    HideIfNoSaveSlots();
  }

  void OnEnable () {
    Instance = this;
    // Without this guard, each return from the delete dialogue would duplicate the slots and add
    // the button listeners again.
    if (isCreated) {
      return;
    }
    foreach (KeyValuePair<string, LordaVel.SaveGameMetaInformation> save in LordaVel.GameSettings.GetSavegameMetaInformation()) {
      GameObject slotGO = Instantiate(SlotPrefab, Container.transform);
      SelectSlotLayout layout = slotGO.GetComponent<SelectSlotLayout>();
      layout.Setup(save.Key, save.Value);
    }

    isCreated = true;

    AbortDeleteButton.onClick.AddListener(HandleAbortDeleteSaveGame);
    ConfirmDeleteButton.onClick.AddListener(HandleConfirmDeleteSaveGame);

    HideIfNoSaveSlots();
  }

  /// <summary>
  /// Only hides the scroll view; nothing here shows it again once saves exist.
  /// </summary>
  void HideIfNoSaveSlots () {
    if (LordaVel.GameSettings.GetSavegameMetaInformation().Count == 0) {
      slotContainer.gameObject.SetActive(false);
    }
  }
}
