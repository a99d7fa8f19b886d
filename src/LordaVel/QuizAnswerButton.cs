/*
 * Turns a quiz answer button's click into a scored answer and colored feedback. HandleClick reads
 * whether the current DialogueLine is marked correct, plays the quiz's audio, then
 * GiveFeedbackCoroutine lerps the image color along the quiz's right or wrong curve and finally
 * hands the line back to QuizUI.ContinueAfterLine. The quiz's inFeedback flag is shared by all
 * buttons of one quiz: it is set while any feedback animation runs, and HandleClick ignores clicks
 * until it clears. Assigning currentLine prepares the button for a new question by resetting its
 * color and label.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LordaVel
{
    /// <summary>
    /// Adds functionality to QuizUI answer button like click handling and colored feedback.
    /// </summary>
    public class QuizAnswerButton : MonoBehaviour
    {

        [SerializeField] private QuizUI _quiz;
        public QuizUI quiz
        {
            get
            {
                // Falls back to the nearest QuizUI among the parents when none is assigned in the
                // inspector.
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
        [SerializeField] private Button _button;
        [SerializeField] private Text _label;
        [SerializeField] private Image _feedbackColorTarget;
        private DialogueLine _currentLine;

        public Button button
        {
            get
            {
                if (_button == null)
                {
                    // Passing true also finds an inactive Button; the search includes this object
                    // itself.
                    _button = GetComponentInChildren<Button>(true);
                }
                return _button;
            }
        }

        public void HandleClick()
        {
            // Ignores clicks before a line is assigned and while any answer of this quiz is still
            // showing feedback.
            if (currentLine == null || quiz.inFeedback)
            {
                return;
            }

            // The answer counts as correct only if the line carries the parasite and its string
            // parses as a bool true; a missing parasite or text such as "yes" gives false, while
            // "True" or "true" gives true.
            bool isCorrect = false;
            if (currentLine.HasParasite(quiz.CorrectAnswerParasite) &&
                !System.Boolean.TryParse(currentLine.GetString(quiz.CorrectAnswerParasite), out isCorrect))
            {
                isCorrect = false;
            }

            quiz.PlayAudioFeedback(isCorrect);
            // ContinueQuizWithAnswer runs only after the whole feedback, including any highlight
            // of the correct answer, has finished.
            StartCoroutine(GiveFeedbackCoroutine(isCorrect, ContinueQuizWithAnswer));
        }

        /// <summary>
        /// Public so that a wrong answer can make the correct answer's button play its own
        /// feedback, as done further down.
        /// </summary>
        public void GiveFeedback(bool correct, System.Action doAfter = null)
        {
            StartCoroutine(GiveFeedbackCoroutine(correct, doAfter));
        }

        private void ContinueQuizWithAnswer()
        {
            quiz.ContinueAfterLine(currentLine);
        }

        private IEnumerator GiveFeedbackCoroutine(bool correct, System.Action doAfter = null)
        {
            quiz.inFeedback = true;

            float duration = 1f;
            Color feedbackColor = Color.white;
            AnimationCurve feedbackCurve = null;
            if (correct)
            {
                // The animation lasts until the curve's last key; with keys at 0 and 0.5 seconds
                // the color changes for half a second.
                duration = quiz.RightFeedbackColorAnimation.keys[quiz.RightFeedbackColorAnimation.length - 1].time;
                feedbackColor = quiz.RightAnswerFeedbackColor;
                feedbackCurve = quiz.RightFeedbackColorAnimation;
            } else
            {
                duration = quiz.WrongFeedbackColorAnimation.keys[quiz.WrongFeedbackColorAnimation.length - 1].time;
                feedbackColor = quiz.WrongAnswerFeedbackColor;
                feedbackCurve = quiz.WrongFeedbackColorAnimation;
            }
            // t grows after each yield, so the first frame samples the curve at 0 and the loop
            // ends before sampling at duration; the last color shown is from the last frame time
            // below it.
            float t = 0f;
            while (t < duration)
            {
                feedbackColorTarget.color = Color.Lerp(quiz.NotDecidedAnswerColor, feedbackColor, feedbackCurve.Evaluate(t));
                yield return null;
                t += Time.deltaTime;
            }
            // In CorrectAfterWrong mode a wrong pick also flashes the correct button, and this
            // coroutine waits, one frame at a time, for that callback before going on.
            if(!correct && quiz.HighlightMode == QuizUI.AnswerHighlightMode.CorrectAfterWrong && quiz.CurrentCorrectAnswer != null)
            {
                bool finished = false;
                quiz.CurrentCorrectAnswer.GiveFeedback(true, () => { finished = true; });
                while (!finished)
                {
                    yield return null;
                }
            }

            quiz.inFeedback = false;
            if (doAfter != null)
            {
                doAfter();
            }
        }

        /// <summary>
        /// The click listener is added in code, so the button needs no inspector wiring for
        /// HandleClick.
        /// </summary>
        void Awake()
        {
            button.onClick.AddListener(HandleClick);
        }

        private Text label
        {
            get
            {
                if (_label == null)
                {
                    _label = GetComponentInChildren<Text>(true);
                }
                return _label;
            }
        }

        private Image feedbackColorTarget
        {
            get
            {
                if (_feedbackColorTarget == null)
                {
                    // Unlike the Button lookup, this one finds only an active Image, and an Image
                    // on this object comes first.
                    _feedbackColorTarget = GetComponentInChildren<Image>();
                }
                return _feedbackColorTarget;
            }
        }

        public string text
        {
            get
            {
                if (label == null) { return string.Empty; }
                return label.text;
            }
            set {
                if (label != null) { label.text = value; }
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
                // Setting null keeps the old label text; only a non-null line replaces it.
                _currentLine = value;
                // can happen if prefab is instantiated before currentLine is set
                if (feedbackColorTarget != null)
                {
                    feedbackColorTarget.color = quiz.NotDecidedAnswerColor;
                }
                if (_currentLine != null)
                {
                    label.text = _currentLine.line.text;
                }
            }
        }
    }
}
