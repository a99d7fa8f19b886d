/*
 * Shows the explanation after a quiz answer and waits for the player to continue. Assigning
 * currentLine writes the line's text into ExplainerLabel and arms canContinue; then either a click
 * on this object or EvilInput.pointerDown polled in Update calls Continue. Continue disarms,
 * clears the line, plays the quiz's continue sound and passes the finished line to
 * QuizUI.ContinueAfterLine. IsAnwserRight and the repeat label properties only fill in the display
 * and skip labels or indicators that are not assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LordaVel
{
    public class QuizExplanation : MonoBehaviour, IPointerClickHandler
    {

        [SerializeField] private QuizUI _quiz;
        public QuizUI quiz
        {
            get
            {
                if ((_quiz == null))
                {
                    _quiz = GetComponentInParent<QuizUI>();
                }
                return _quiz;
            }
            set
            {
                _quiz = value;
            }
        }

        public Text QuestionRepeatLabel;
        public Text AnswerRepeatLabel;
        public Text ExplainerLabel;

        private DialogueLine _currentLine;
        public GameObject RightAnswerIndicator;
        public GameObject WrongAnswerIndicator;

        /// <summary>
        /// Write-only; true shows the right indicator and hides the wrong one, false does the
        /// opposite.
        /// </summary>
        public bool IsAnwserRight
        {
            set
            {
                if(RightAnswerIndicator != null)
                {
                    RightAnswerIndicator.SetActive(value);
                }
                if (WrongAnswerIndicator != null)
                {
                    WrongAnswerIndicator.SetActive(!value);
                }
            }
        }

        /// <summary>
        /// Each text property returns an empty string and ignores writes when its label is not
        /// assigned.
        /// </summary>
        public string RepeatedQuestion
        {
            get
            {
                if (QuestionRepeatLabel != null) { return QuestionRepeatLabel.text; }
                return string.Empty;
            }
            set
            {
                if (QuestionRepeatLabel != null) { QuestionRepeatLabel.text = value; }
            }
        }
        public string RepeatedAnswer
        {
            get
            {
                if (AnswerRepeatLabel != null) { return AnswerRepeatLabel.text; }
                return string.Empty;
            }
            set
            {
                if (AnswerRepeatLabel != null) { AnswerRepeatLabel.text = value; }
            }
        }
        public string ExplainerText
        {
            get
            {
                if (ExplainerLabel != null) { return ExplainerLabel.text; }
                return string.Empty;
            }
            set
            {
                if (ExplainerLabel != null) { ExplainerLabel.text = value; }
            }
        }

        public DialogueLine currentLine
        {
            get
            {
                return _currentLine;
            }
            set
            {
                _currentLine = value;
                // Assigning null neither clears the text nor disarms; only Continue resets these.
                if (_currentLine != null)
                {
                    ExplainerText = _currentLine.line.text;
                    canContinue = true;
                }
            }
        }

        private bool canContinue;
        public void OnPointerClick(PointerEventData evtData)
        {
            // A click counts only while a line is set and armed.
            if (_currentLine == null || !canContinue) { return; }
            Continue();
        }

        private void Continue()
        {
            // Cleared before ContinueAfterLine so that any re-entrant input is ignored, and so
            // that the next explainer line it may set stays.
            canContinue = false;
            // The field is cleared before the call, so a new line assigned during
            // ContinueAfterLine is kept, while the local still holds the finished one.
            DialogueLine line = _currentLine;
            _currentLine = null;
            quiz.PlayContinueSound();
            quiz.ContinueAfterLine(line);
        }

        private void Update()
        {
            if (_currentLine == null) { return; }
            // Besides clicks on this object, a press reported by EvilInput.pointerDown also
            // continues, checked every frame while a line is armed.
            if (canContinue && EvilInput.pointerDown)
            {
                Continue();
            }
        }
    }
}
