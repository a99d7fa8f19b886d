/*
 * On each enable, shows saveText when a new game is starting. Otherwise it hides saveText, shows
 * hintText and displays the localized text for a randomly chosen key from phrases.
 */
using System.Collections.Generic;
using LordaVel;
using UnityEngine;
using UnityEngine.UI;

public class RandomLoadingPhrase : MonoBehaviour
{
    public GameObject saveText;
    public Text hintText;

    [SerializeField]
    public List<string> phrases = new List<string>();

  private void OnEnable()
    {
        Debug.Log(GameSettings.StartNewGame);
        if (!GameSettings.StartNewGame)
        {
            saveText.SetActive(false);
            hintText.gameObject.SetActive(true);
            var randomPhrase = string.Empty;
            // The integer Random.Range excludes its upper bound, so the index falls in 0 to
            // Count-1 and phrases needs at least one entry. If the key is missing, hintText keeps
            // its previous text.
            if (Content.LocalizedUITexts.TryGetValue(phrases[Random.Range(0, phrases.Count)], out randomPhrase))
            {
                hintText.text = randomPhrase;
            }
        }else
        {
            saveText.SetActive(true);
            hintText.gameObject.SetActive(false);
        }
    }

}
