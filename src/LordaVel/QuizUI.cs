/*
 * Runs a dialogue graph as a multiple-choice quiz. StartDialogue waits for the screen to fade out,
 * then walks from the single start line to a QuestionSpeaker line and binds each answer branch to
 * an AnswerButtons entry. ContinueAfterLine moves on from a chosen line to either the next
 * question or an ExplainerSpeaker line, switching between the ActiveInQuestion and
 * ActiveInExplainer object sets. Functional lines met on these walks have their instructions run.
 * EndDialogue hides the quiz and invokes the callback kept in _currentCB.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using LordaVel.Scripting;


namespace LordaVel
{

	public class QuizUI : MonoBehaviour, IDialogueUI, IInterfaceElement
	{
		public enum AnswerHighlightMode {
			OnlyClicked,
			CorrectAfterWrong
		}
		
		public QuizQuestionUI QuestionUI;
		public QuizAnswerButton[] AnswerButtons;
		public AnswerHighlightMode HighlightMode = AnswerHighlightMode.OnlyClicked;
		/// <summary>
		/// Set only when an answer line has the parasite parsing as true; cleared for each question,
		/// so a question with no marked answer has none.
		/// </summary>
		QuizAnswerButton _CurrentCorrectAnswer;

		public GameObject[] ActiveInQuestion;

		public QuizExplanation ExplainerUI;
		public GameObject[] ActiveInExplainer;

		public AudioClip PositiveFeedback; 
		public AudioClip NegativeFeedback;
		public AudioClip ContinueSound;

		[SerializeField] AudioSource _audioSource; 

		[HideInInspector] public bool inFeedback;

		/// <summary>
		/// Lines are classified by comparing their speaker with these names by exact string
		/// equality.
		/// </summary>
		public string QuestionSpeaker = "QuizMaster";
		public string AnswerSpeaker = "Answer";
		public string ExplainerSpeaker = "Explainer";

		/// <summary>
		/// Name of the parasite whose value, parsed with bool.TryParse (case-insensitive
		/// true/false), marks an answer line as right; any other value or a missing parasite counts
		/// as wrong.
		/// </summary>
		public string CorrectAnswerParasite = "CorrectAnswer";

		public Color NotDecidedAnswerColor = Color.white;
		public Color RightAnswerFeedbackColor = Color.green;
		public Color WrongAnswerFeedbackColor = Color.red;

		public AnimationCurve RightFeedbackColorAnimation = AnimationCurve.Linear(0, 0, 0.5f, 1);
		public AnimationCurve WrongFeedbackColorAnimation = AnimationCurve.Linear(0, 0, 0.5f, 1);

		Dialogue _currentDialogue = null;
		System.Action _currentCB = null;
		
		[SerializeField]
		string _importPrefix;

		public void Show(bool animate = false)
		{
			visible = true;
		}
		
		public void Hide(bool animate = false)
		{
			visible = false;
		}
		
		/// <summary>
		/// The getter reads activeInHierarchy, so it is false while a parent is inactive even after
		/// visible was set true. The setter compares against activeSelf and raises VisibilityChange
		/// only when that flag actually changes.
		/// </summary>
		public bool visible
		{
			get {
				return gameObject.activeInHierarchy;
			}
			set {
				bool lastState = gameObject.activeSelf;
				
				gameObject.SetActive(value);
				
				if(lastState != value && VisibilityChange != null) {
					VisibilityChange(this, value);
				}
			}
		}
		
		public bool disableOnRoomChange
		{
			get { return true; }
		}
		
		public bool preventMovementBeforeHiding
		{
			get { return true; }
		}
		
		public event UIChangeVisibility VisibilityChange;
		
		public void ClearEventListeners()
		{
			if(VisibilityChange != null) {
				foreach(UIChangeVisibility del in VisibilityChange.GetInvocationList()) {
					VisibilityChange -= del;
				}
			}
		}
		
		public void Highlight() { }
		
		public void HideOnMovement(AreaClickEventData data) {
			visible = false;
		}

		public _InterfaceState state
		{
			get {
				return new _InterfaceState(){visible = visible};
			}
			set {
				visible = value.visible;
			}
		}

		public QuizAnswerButton CurrentCorrectAnswer
		{
			get {
				return _CurrentCorrectAnswer;
			}
		}

		/// <summary>
		/// Falls back to an AudioSource on the same GameObject when none was assigned in the
		/// inspector, and caches it.
		/// </summary>
		public AudioSource audioSource
		{
			get {
				if(_audioSource == null) {
					_audioSource = GetComponent<AudioSource>();
				}
				
				return _audioSource;
			}
		}


		/// <summary>
		/// Stopping first cuts off any clip still playing, so feedback sounds never overlap;
		/// EndDialogue later waits for this clip to finish.
		/// </summary>
		public void PlayAudioFeedback(bool positive) {
			audioSource.Stop();
			audioSource.loop = false;
			audioSource.clip = positive ? PositiveFeedback : NegativeFeedback;
			audioSource.Play();
		}

		public void PlayContinueSound() {
			audioSource.Stop();
			audioSource.loop = false;
			audioSource.clip = ContinueSound;
			audioSource.Play();
		}




		/// <summary>
		/// All setup runs inside the fade-out callback, so the quiz is shown only once the screen
		/// is dark. On either failure the screen fades back in and EndDialogue runs the callback at
		/// once.
		/// </summary>
		public void StartDialogue(Dialogue dialogue, System.Action afterCB)
		{
			ScreenFader.FadeOut(1, ()=>{
				Debug.Log("Starting Dialogue " + dialogue.name);
				
				_currentDialogue = dialogue;
				_currentDialogue.isPlaying = true;
				_currentCB = afterCB;
				
				visible = true;

				var dialogueStarts = dialogue.StartLines();
				// A quiz must have exactly one start line; zero or several fade back in and end the
				// dialogue at once.
				if(dialogueStarts.Length != 1) {
					Debug.LogError("Quiz " + dialogue.name + " needs to start with one Possible option");
					ScreenFader.FadeIn(1);
					EndDialogue();
					return;
				}

				if(!SetQuestionsAndAwnsers(dialogueStarts[0])) {
					Debug.LogError("Could not find inital Questions and awnsers for Quiz.");
					ScreenFader.FadeIn(1);
					EndDialogue();
					return;
				}
				
				ScreenFader.FadeIn(1);
			});
		}

		/// <summary>
		/// Switches to question mode before searching, so the question objects are active even if
		/// no question is found. Returns false when no question is reached or no branch leads to an
		/// AnswerSpeaker line.
		/// </summary>
		bool SetQuestionsAndAwnsers(DialogueLine searchFrom)
		{
			foreach(var x in ActiveInExplainer) {
				x.SetActive(false);
			}

			foreach(var x in ActiveInQuestion) {
				x.SetActive(true);
			}

			//skip cuelines
			DialogueLine currentQuestion;
			if(!AdvanceUntilQuestion(searchFrom, out currentQuestion)) {
				Debug.Log("did not find Question");
				return false;
			}

			QuestionUI.text = currentQuestion.line.text;
			ExplainerUI.RepeatedQuestion = currentQuestion.line.text;

			// Answers are numbered in branch order, and buttons past the last bound answer keep
			// whatever currentLine they had. If two answers are marked right, the later one wins.
			_CurrentCorrectAnswer = null;
			int awnserCount = 0;
			bool foundAny = false;
			foreach(var awnserLine in currentQuestion.NextLines()) {
				//skip cuelines
				DialogueLine currentAwnser;
				// Each branch is searched depth first for the first line by AnswerSpeaker, and the
				// button is bound to the found line.
				if(AdvanceUntilSpeakers(awnserLine, out currentAwnser, false, AnswerSpeaker)) {
					// With three answer branches and two buttons, the first two are bound and the
					// third reaches this check and returns true, since foundAny is already set.
					if(awnserCount >= AnswerButtons.Length) {
						Debug.LogWarning("There were more awnsers than buttons skipping additional awnsers");
						return true;
					}
					foundAny = true;
					AnswerButtons[awnserCount].currentLine = currentAwnser;
					bool isRightAnwser = false;
					if(currentAwnser.HasParasite(CorrectAnswerParasite)) {
						if(!bool.TryParse(currentAwnser.GetString(CorrectAnswerParasite), out isRightAnwser)) {
							isRightAnwser = false;
						}
					}
					if(isRightAnwser) {
						_CurrentCorrectAnswer = AnswerButtons[awnserCount];
					}
					awnserCount ++;
				}
			}
			return foundAny;
		}

		/// <summary>
		/// With skipFirst the start line itself is neither run nor matched, only its successors. A
		/// functional line has its instructions run and is never matched. Branches are tried in
		/// order, so when a later branch matches, instructions on the earlier branches have already
		/// run.
		/// </summary>
		bool AdvanceUntilSpeakers(DialogueLine line, out DialogueLine awnser, bool skipFirst, params string[] speakers) {
			awnser = null;
			if(!skipFirst) {
				if(line.isFunctional) {
					line.RunInstructions(null);
				}
				else {
					foreach(var speaker in speakers) {
						if(line.line.speaker == speaker) {
							awnser = line;
							return true;
						}
					}
				}
			}
			
			var next = line.NextLines();
			if(next.Length == 0) {
				return false;
			}
			foreach(var l in next) {
				if(AdvanceUntilSpeakers(l, out awnser, false, speakers))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Follows a single chain of lines, running the instructions of functional ones, until it
		/// reaches a QuestionSpeaker line. A dead end or a fork returns false, so lines before a
		/// question must not branch.
		/// </summary>
		bool AdvanceUntilQuestion(DialogueLine start, out DialogueLine question) {
			question = null;
			DialogueLine current = start;
			do {
				if(current.isFunctional) {
					current.RunInstructions(null);
				}
				else {
					if(current.line.speaker == QuestionSpeaker) {
						question = current;
						return true;
					}
				}
				var next = current.NextLines();
				if(next.Length == 0) {
					return false;
				}
				if(next.Length > 1) {
					Debug.LogWarning("There are multiple possible paths from " + current.name + " Quiz ui is Aborting");
					return false;
				}
				current = next[0];
			}
			while(current != null);
			return false;
		}

		/// <summary>
		/// skipFirst is true because the given line is the one just chosen. For an explainer line,
		/// the explainer objects replace the question objects; if the chosen line was an answer,
		/// its text and right or wrong flag go to ExplainerUI. Otherwise the found question line
		/// starts the next round. The found line's instructions run in both cases.
		/// </summary>
		public void ContinueAfterLine(DialogueLine line)
		{
			DialogueLine newLine;
			if(!AdvanceUntilSpeakers(line, out newLine, true, QuestionSpeaker, ExplainerSpeaker)) {
				EndDialogue();
				return;
			}

			if(newLine.line.speaker == ExplainerSpeaker) {
				foreach(var x in ActiveInExplainer) {
					x.SetActive(true);
				}

				foreach(var x in ActiveInQuestion) {
					x.SetActive(false);
				}

				if(line.line.speaker == AnswerSpeaker) {
					bool isRightAnswer = false;
					if(line.HasParasite(CorrectAnswerParasite)) {
						if(!bool.TryParse(line.GetString(CorrectAnswerParasite), out isRightAnswer)) {
							isRightAnswer = false;
						}
					}
					ExplainerUI.IsAnwserRight = isRightAnswer;
					ExplainerUI.RepeatedAnswer = line.line.text;
				}
				
				ExplainerUI.currentLine = newLine;
			}
			else {
				SetQuestionsAndAwnsers(newLine);
			}
			
			newLine.RunInstructions(null);
		}

		IEnumerator WaitTillAudioIsDone(System.Action doAfter)
		{
			while(audioSource.isPlaying) {
				yield return null;
			}
			if(doAfter != null)
				doAfter();
		}


		/// <summary>
		/// While audio plays, the call retries itself once the clip ends. _currentCB is cleared
		/// after it runs, so a second EndDialogue, for example a queued retry, does not invoke it
		/// again.
		/// </summary>
		public void EndDialogue()
		{
			//dont end while still talking
			if(audioSource.isPlaying) {
				StartCoroutine(WaitTillAudioIsDone(EndDialogue));
				return;
			}

			visible = false;
			
			if(_currentDialogue != null) {
				Debug.Log("Ending Dialogue " + _currentDialogue.name);
				
				_currentDialogue.isPlaying = false;
				_currentDialogue = null;
			}
			
			if(_currentCB != null) {
				_currentCB();
				_currentCB = null;
			}
		}

#pragma warning disable 0067
		/// <summary>
		/// The line-playback members of IDialogueUI do nothing here; the quiz moves on only through
		/// ContinueAfterLine.
		/// </summary>
		public void PlayLine(SpokenLine line, System.Action afterCB) { }
		
		public void PlayLines(SpokenLine[] lines, System.Action afterCB) { }
		
		public void SkipLine() { }
		
		public void AwaitEnd() { }
		
		public Dialogue defaultDialogue
		{
			get { return null; }
			set { }
		}
		
		public bool running
		{
			get {
				return gameObject.activeInHierarchy;
			}
		}
		
		public bool preventSavingWhenRunning
		{
			get {
				return true;
			}
		}
		
		public string importPrefix {
			get {
				return _importPrefix;
			}
		}
		
		public bool audioOnly {
			get {
				return false;
			}
			set { }
		}
		
		public ChangeUIElement DoHide
		{
			get {
				ChangeUIElement effect = ScriptableObject.CreateInstance<ChangeUIElement>();
				
				effect.targetUI = name;
				effect.visibiltity = ChangeUIElement.VisibiltiyMode.Hide;
				
				return effect;
			}
		}
		
		public ChangeUIElement DoShow
		{
			get {
				ChangeUIElement effect = ScriptableObject.CreateInstance<ChangeUIElement>();
				
				effect.targetUI = name;
				effect.visibiltity = ChangeUIElement.VisibiltiyMode.Show;
				
				return effect;
			}
		}
#pragma warning restore 0067

		string IInterfaceElement.name
		{
			get {
				return name;
			}
		}
		
		GameObject IInterfaceElement.gameObject
		{
			get {
				return gameObject;
			}
		}
	}
}
