using UnityEngine;

namespace LordaVel
{
/// A Cludge. Sets the assigned dialogue as default dialogue for a Dialogue UI.
public class DefaultDialogue : MonoBehaviour
{
	public string DialogueUIName;
	void Start()
	{
		// Runs in Start so the dialogue UI registered by Content is available.
		IDialogueUI ui = Content.Instance.GetDialogueUI(DialogueUIName);
		ui.defaultDialogue = GetComponent<Dialogue>();
	}
}
}
