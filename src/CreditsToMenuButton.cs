/*
 * Loads the "StartMenu" scene when this object's Button is clicked. IsClicked makes later clicks
 * return early, so the load starts at most once per instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CreditsToMenuButton : MonoBehaviour
{

    Button _button;
    bool IsClicked;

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
            Debug.Log("CLICKED");
            if (IsClicked)
            {
                return;
            }

            this.IsClicked = true;
            SceneManager.LoadScene("StartMenu");
        });
    }
}
