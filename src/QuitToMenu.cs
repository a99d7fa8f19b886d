/*
 * When its Button is clicked, fades out, destroys the current room and the Content object, clears
 * the new-game and quest-jump settings and loads the StartMenu scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class QuitToMenu : MonoBehaviour {

    public string menuScene;
    private Button _button;

    private Button button
    {
        get { if (_button == null)
                _button = GetComponent<Button>();
            return _button; }
    }

    // Use this for initialization
    void Start () {
        if(button != null)
        {
            button.onClick.AddListener(() => {
                StartCoroutine(FadeAndQuitToMenu());
            });
        }
	}
    IEnumerator FadeAndQuitToMenu()
    {
        // WaitForSeconds uses scaled time, so a paused game at time scale 0 would never get past
        // the waits below.
        Time.timeScale = 1f;
        LordaVel.Content.InteractionLock.Block();
        LordaVel.ScreenFader.FadeOut(1);
        // Waits slightly longer than the one-second fade so the screen is fully dark before
        // anything is destroyed.
        yield return new WaitForSeconds(1.1f);
        if(LordaVel.Content.Instance.CurrentRoom != null)
        {
            Destroy(LordaVel.Content.Instance.CurrentRoom.gameObject);
            yield return new WaitForSeconds(1f);
        }
        Destroy(LordaVel.Content.Instance.gameObject);
        LordaVel.GameSettings.StartNewGame = false;
        LordaVel.GameSettings.JumpToQuest = null;
        SceneManager.LoadScene("StartMenu");
    }

}
