using LordaVel;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts a new game through the UIGameLoader; with JumpTo set, the new game jumps to that quest.
/// </summary>
public class StartGameButton : MonoBehaviour
{
    /// <summary>
    /// Set by EnterQuestCode for a known quest code.
    /// </summary>
    public string JumpTo;

    /// <summary>
    /// True from the click until the menu goes, so that a second click starts nothing.
    /// </summary>
    public static bool InOperation = false;

    Button _button;

    Button button
    {
        get
        {
            if (_button == null)
            {
                _button = GetComponent<Button>();
            }
            return _button;
        }
    }

    void Start()
    {
        button.onClick.AddListener(delegate
        {
            if (InOperation)
            {
                return;
            }

            InOperation = true;
            UIGameLoader.Instance.StartGame(string.IsNullOrEmpty(JumpTo) ? null : GameSettings.SaveGameSlot, JumpTo); // a quest code starts on the slot chosen for it
        });
    }

    void OnDestroy()
    {
        InOperation = false;
    }
}
