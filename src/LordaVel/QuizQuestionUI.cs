/*
 * Wraps a quiz question display: text reads and writes the assigned or first child Text, giving an
 * empty string and ignoring writes when none exists, and shown activates or deactivates the whole
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    public class QuizQuestionUI : MonoBehaviour
    {
        [SerializeField] private Text _label;
        public Text label
        {
            get
            {
                if (_label == null)
                {
                    // Without true this finds only an active Text, and one on this object comes
                    // first.
                    _label = GetComponentInChildren<Text>();
                }
                return _label;
            }
        }
        
        public string text
        {
            get
            {
                if (label == null) { return string.Empty; }
                return label.text;
            }
            set
            {
                if (label != null) { label.text = value; }
            }
        }

        public bool shown
        {
            get
            {
                return gameObject.activeInHierarchy;
            }
            set {
                gameObject.SetActive(value);
            }
        }
    }
}
