/*
 * Runs branching dialogues and plays spoken lines through a single UI instance that Awake stores
 * in a static field, which every static setting property reads. StartDialogue records the dialogue
 * and its callback, shows the UI, keeps the screen awake and optionally locks interaction, then
 * ContinueWithFlowCoroutine walks the start lines: functional lines run their instructions and are
 * followed to their successors, while other lines are collected and offered as options in
 * speakers' dialogue boxes. Choosing an option runs its instructions and restarts the walk from
 * its next lines. When a walk yields no options, EndDialogue restores the screen timeout, unlocks,
 * raises the ended event and calls the stored callback.
 */
using LordaVel.Translation;
using System;
using System.Collections;
using System.Collections.Generic;
using LordaVel.Scripting;
using UnityEngine;
using LordaVel.Utilities;

namespace LordaVel
{
    //------------------ Implements UI with bubbles for speakers and options
    public class DialogueUI : MonoBehaviour, IDialogueUI, IInterfaceElement
    {
        private Dialogue _defautlDialogue;
        public Dialogue defaultDialogue
        {
            get { return _defautlDialogue; }
            set { _defautlDialogue = value; }
        }

        public static event DialogueEndedEvent DialogueEnded;

        /// <summary>
        /// Holds the last instance to run Awake; the static properties below dereference it, so
        /// they need a DialogueUI to have awoken first.
        /// </summary>
        private static DialogueUI _Instance;
        public static DialogueUI Instance
        {
            get
            {
                return _Instance;
            }
        }

        public string _importPrefix;
        public string importPrefix
        {
            get { return _importPrefix; }
        }

        [SerializeField] bool _preventSavingWhenRunning = true;

        public bool preventSavingWhenRunning
        {
            get { return _preventSavingWhenRunning; }
        }

        /// <summary>
        /// Only visibility is captured or restored through the interface state.
        /// </summary>
        public _InterfaceState state
        {
            get { return new _InterfaceState() { visible = visible }; }
            set { visible = value.visible; }
        }

        public void SkipLine()
        {
            OnSkip();
        }

        private bool _visible;

        private bool _disableOnRoomChange;

        private bool _preventMovementBeforeHiding;

        // PRESENTATION -----------------------------
        [Header("Presentation")]
        public Font UIFont;
        public Color textColor;
        public bool _IsAudioOnly;

        // TYPE WRITER EFFECT -------

        [Header("Type Writer Effect")]
        public bool _HasTypeWriterEffect;
        [Tooltip("Default time, in seconds to display a letter.")]
        public float _DefaultTypeWriterTime = 0.05f;
        [Tooltip("Times for special character to be typed.")]
        public TypeWriterWaitingTime[] _TypeWriterTimes;

        /// <summary>
        /// A symbol-to-time lookup shared by all instances, built from whichever instance is
        /// current the first time it is read and not rebuilt after that.
        /// </summary>
        private static Dictionary<string, float> __TypeTimes;

        public bool _ForcePlayerInput = true;
        [Tooltip("Is the player able to do anything while dialogues are playing?")]
        public bool _BlockInteraction;
        [Tooltip("Is it possible to skip the dialogue lines?")]
        public bool _CanSkip;
        [Tooltip("Should the player be forced to click to continue to Skip aline")]
        public bool _AutoAdvance;
        [Tooltip("The time to wait before the Auto Advance.")]
        public float _WaitTime = 3.0f;

        /// <summary>
        /// The screen sleep timeout to restore when a dialogue ends; StartDialogue overwrites it
        /// with the value in force at that moment.
        /// </summary>
        int ScreenSleepTimeOutBackup = SleepTimeout.SystemSetting;

        public event UIChangeVisibility VisibilityChange;

        /// <summary>
        /// Walks a snapshot of the invocation list and unsubscribes each delegate in turn, which
        /// leaves VisibilityChange empty.
        /// </summary>
        public void ClearEventListeners()
        {
            if (VisibilityChange != null)
            {
                foreach (UIChangeVisibility d in VisibilityChange.GetInvocationList())
                {
                    VisibilityChange -= d;
                }
            }
        }

        protected virtual void OnChangeVisibilty(bool state)
        {
            // Copying the delegate to a local before the null check means a subscriber removed
            // between the check and the call cannot lead to invoking null.
            UIChangeVisibility evt = VisibilityChange;

            if (evt != null)
            {
                evt(this, state);
            }
        }

        public static event InformEvent NextLine;

        protected virtual void OnNextLine()
        {
            InformEvent evt = NextLine;
            if (evt != null)
            {
                evt();
            }
        }

        public static event InformEvent Skip;

        protected virtual void OnSkip()
        {
            InformEvent evt = Skip;
            if (evt != null)
            {
                evt();
            }
        }

        public static event InformEvent Cancel;

        protected virtual void OnCancel()
        {
            InformEvent evt = Cancel;
            if (evt != null)
            {
                evt();
            }
        }

        public static bool IsAudioOnly
        {
            get { return Instance._IsAudioOnly; }
            set { Instance._IsAudioOnly = value; }
        }

        public static bool HasTypeWriterEffect
        {
            get { return Instance._HasTypeWriterEffect; }
            set { Instance._HasTypeWriterEffect = value; }
        }

        private static Dictionary<string, float> _TypeTimes
        {
            get
            {
                if (__TypeTimes == null)
                {
                    __TypeTimes = new Dictionary<string, float>();
                    // A symbol listed twice in _TypeWriterTimes makes Add throw an
                    // ArgumentException.
                    foreach (TypeWriterWaitingTime waiting in Instance._TypeWriterTimes)
                    {
                        __TypeTimes.Add(waiting.Symbol, waiting.Time);
                    }
                }
                return __TypeTimes;
            }
        }

        /// <summary>
        /// Looks the symbol up in the table and falls back to the default per-letter time; with no
        /// entry for "a" and the default 0.05, it returns 0.05.
        /// </summary>
        public static float TypeWriterTime(string symbol)
        {
            float typeTime = 0;
            if (!_TypeTimes.TryGetValue(symbol, out typeTime))
            {
                typeTime = Instance._DefaultTypeWriterTime;
            }
            return typeTime;
        }

        public static bool BlockInteraction
        {
            get { return _Instance._BlockInteraction; }
            set { _Instance._BlockInteraction = value; }
        }

        public static bool ForcePlayerInput
        {
            get { return _Instance._ForcePlayerInput; }
            set { _Instance._ForcePlayerInput = value; }
        }

        public static bool CanSkip
        {
            get { return _Instance._CanSkip; }
            set { _Instance._CanSkip = value; }
        }

        public static bool AutoAdvance
        {
            get { return _Instance._AutoAdvance; }
            set { _Instance._AutoAdvance = value; }
        }

        
        public static float WaitTime
        {
            get { return _Instance._WaitTime; }
            set { _Instance._WaitTime = value; }
        }

        private void Awake()
        {
            _Instance = this;
        }

        public void PlayLine(SpokenLine line)
        {
            PlayLine(line, null);
        }

        public void PlayLine(SpokenLine line, Action afterCB)
        {
            PlayLines(new SpokenLine[] { line }, afterCB);
        }

        public void PlayLines(SpokenLine[] lines, Action afterCB)
        {
            StartCoroutine(PlayLinesCoroutine(lines, afterCB));
        }

        /// <summary>
        /// Shows the UI, then plays each line in turn, waiting a frame at a time until that line's
        /// completion callback fires and no flow lock holds; only then does it hide the UI and call
        /// afterCB.
        /// </summary>
        private IEnumerator PlayLinesCoroutine(SpokenLine[] lines, Action afterCB)
        {
            visible = true;
            foreach (SpokenLine line in lines)
            {
                // Each line gets a fresh flag; if Play calls back at once, the loop below waits
                // only while the flow lock is set.
                bool wait = true;
                line.Play(
                  () =>
                  {
                      wait = false;
                  });
                while (wait || Content.FlowLock)
                {
                    yield return null;
                }
            }
            visible = false;

            if (afterCB != null)
            {
                afterCB();
            }
        }

        public void Play(DialogueLine line)
        {
            // Plays the line with no completion callback, outside any dialogue flow.
            line.Play(null);
        }

        private void Update()
        {
            // Skipping on pointer down needs a dialogue in progress and skipping enabled; the
            // listeners of Skip decide what skipping does.
            if (IsRunning && _CanSkip && EvilInput.pointerDown)
            {
                OnSkip();
            }
        }

        private AudioSource _audioSource;
        private AudioSource audioSource
        {
            get
            {
                // Looked up on first use among this object and its children, then cached.
                if (_audioSource == null)
                {
                    _audioSource = GetComponentInChildren<AudioSource>();
                }
                return _audioSource;
            }
        }

        public AudioClip OptionClickSound;

        public void PlayOptionClickSound(AudioClip overrideSound = null)
        {
            // Without a Content instance the click plays no sound; overrideSound replaces
            // OptionClickSound for this one call.
            if (Content.Instance != null)
            {
                AudioClip toPlay = overrideSound != null ? overrideSound : OptionClickSound;
                Content.Instance.PlaySound(toPlay, "UI");
            }
        }

        private bool skipCurrentLine;

        public bool visible
        {
            get
            {
                return _visible;
            }

            set
            {
                // Every assignment raises VisibilityChange, even when the value is unchanged, so
                // listeners can see the same state twice.
                _visible = value;
                OnChangeVisibilty(_visible);
            }
        }

        public bool disableOnRoomChange
        {
            get
            {
                return _disableOnRoomChange;
            }
        }

        public bool preventMovementBeforeHiding
        {
            get
            {
                return _preventMovementBeforeHiding;
            }
        }

        public static bool IsRunning
        {
            get
            {
                // A dialogue counts as running from StartDialogue until EndDialogue clears
                // currentDialogue; PlayLines does not set it.
                return _Instance.currentDialogue != null;
            }
        }

        private Dialogue currentDialogue;

        private Action currentAfterCB;

        public List<string> currentSpeakers
        {
            get
            {
                // Returns a new list copied from the current dialogue's speakers, empty when no
                // dialogue runs, so callers changing it do not touch the dialogue.
                List<string> speakers = new List<string>();
                if (currentDialogue != null)
                {
                    foreach (string speaker in currentDialogue.speakers)
                    {
                        speakers.Add(speaker);
                    }
                }
                return speakers;
            }
        }

        public void StartDialogue(Dialogue dialogue, Action afterCB)
        {
            // Only one dialogue runs at a time: a second start is logged and its callback is
            // called at once, so the caller is not left waiting.
            if (currentDialogue != null)
            {
                Debug.LogError("Trying to play " + dialogue.name + " but dialogue " + currentDialogue.name + " is currently running!");
                if (afterCB != null)
                {
                    afterCB();
                }
                return;
            }

            currentDialogue = dialogue;
            visible = true;
            currentAfterCB = afterCB;
            dialogue.isPlaying = true;
            // The timeout in force before the dialogue is saved so EndDialogue can put it back;
            // NeverSleep keeps the screen on while lines are read.
            ScreenSleepTimeOutBackup = Screen.sleepTimeout;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            // EndDialogue checks the same flag before unlocking.
            if (BlockInteraction)
            {
                Content.InteractionLock.Block(this);
            }

            StartCoroutine(ContinueWithFlowCoroutine(dialogue.StartLines()));
        }

        /// <summary>
        /// Functional lines currently paused on the flow lock; the walk waits until this list is
        /// empty.
        /// </summary>
        List<DialogueLine> _currentLinesFollowed = new System.Collections.Generic.List<DialogueLine>();

        public void EndDialogue()
        {
            Screen.sleepTimeout = ScreenSleepTimeOutBackup;
            // Stopping every coroutine ends any walk or line playback still running on this
            // component before the state is reset.
            StopAllCoroutines();
            Content.Instance.InSkipMode = false;
            // Skip and Cancel are raised here whether or not the player asked for either, so their
            // listeners hear of every end.
            if (Skip != null)
            {
                Skip();
            }
            if(Cancel != null)
            {
                Cancel();
            }

            visible = false;

            if (BlockInteraction)
            {
                Content.InteractionLock.Unblock(this);
            }

            if (currentDialogue != null)
            {
                currentDialogue.isPlaying = false;

                // DialogueEnded receives the dialogue before currentDialogue is cleared, so
                // listeners still see IsRunning as true.
                if (DialogueEnded != null)
                {
                    DialogueEnded(new DialogueEndedEventData(currentDialogue));
                }
                currentDialogue = null;
            }

            // The callback is cleared before it runs, so a new dialogue it starts keeps its own
            // callback.
            if (currentAfterCB != null)
            {
                Action afterCB = currentAfterCB;
                currentAfterCB = null;
                afterCB();
            }
        }

        private IEnumerator ContinueWithFlowCoroutine(DialogueLine[] nextLines)
        {
            // Clearing here discards any record from an earlier walk; addedLines is local, so each
            // walk collects its own options.
            _currentLinesFollowed.Clear();
            List<DialogueLine> addedLines = new List<DialogueLine>();
            foreach (DialogueLine line in nextLines)
            {
                // Every start line is followed in its own coroutine, and lines reached through
                // functional lines add to the same addedLines.
                StartCoroutine(FollowLine(line, addedLines));
            }
            while (Content.FlowLock || _currentLinesFollowed.Count > 0)
            {
                yield return null;
            }

            if (addedLines.Count > 0)
            {
                // In random-line mode one collected line is picked with Random.Range, whose int
                // upper bound is exclusive, so 3 options give index 0, 1 or 2; the mode is then
                // switched off so it applies to one choice only.
                if (Content.Instance.InRandomLineMode)
                {
                    AddOption(addedLines[UnityEngine.Random.Range(0, addedLines.Count)]);
                    Content.Instance.InRandomLineMode = false;
                }
                else
                    foreach (DialogueLine line in addedLines)
                    {
                        AddOption(line);
                    }
                OnNextLine();
            }
            else
            {
                // When no option is left the branch has ended, so the whole dialogue ends.
                EndDialogue();
            }
        }

        private IEnumerator FollowLine(DialogueLine line, List<DialogueLine> addedLines)
        {
            // Functional lines run their instructions at once and are followed on to their next
            // lines; any other line stops the walk there and becomes an option.
            if (line.isFunctional)
            {
                // Called with no callback, so a flow lock set by the instructions is the only
                // signal this coroutine waits on.
                line.RunInstructions(null);
                if (Content.FlowLock)
                {
                    _currentLinesFollowed.Add(line);
                    while (Content.FlowLock)
                    {
                        yield return null;
                    }
                    _currentLinesFollowed.Remove(line);
                }
                foreach (DialogueLine nextLine in line.NextLines())
                {
                    StartCoroutine(FollowLine(nextLine, addedLines));
                }
            }
            else
            {
                addedLines.Add(line);
            }

        }

        private void AddOption(DialogueLine currentLine)
        {
            // An option reached after the dialogue has ended is dropped.
            if (currentDialogue == null) return;

            currentLine.speakerEntity.dialogueBox.AddOption(
                currentLine.line,
                currentLine.sortOrder,
                () =>
                {
                    // The option's instructions run first; only when they call back does the walk
                    // continue from the chosen line's next lines.
                    currentLine.RunInstructions(() =>
                    {
                        StartCoroutine(ContinueWithFlowCoroutine(currentLine.NextLines()));
                    });
                }
            );
        }

        #region InterfaceElement

        /// <summary>
        /// The explicit interface members hand out the Unity object's own name and GameObject.
        /// </summary>
        string IInterfaceElement.name
        {
            get
            {
                return base.name;
            }
        }

        GameObject IInterfaceElement.gameObject
        {
            get
            {
                return base.gameObject;
            }
        }
        /// <summary>
        /// The animate flag is ignored; hiding and showing only set visible.
        /// </summary>
        public void Hide(bool animate = false)
        {
            visible = false;
        }

        public void Show(bool animate = false)
        {
            visible = true;
        }

        public void Highlight()
        {

        }

        public void HideOnMovement(AreaClickEventData data)
        {

        }

        #endregion


        // Returns if the UI is currently playing the line
        public bool running
        {
            get
            {
                return IsRunning;
            }
        }

        public bool audioOnly
        {
            get
            {
                return _IsAudioOnly;
            }
            set
            {
                _IsAudioOnly = value;
            }
        }

        public float waitTime
        {
            get
            {
                return _WaitTime;
            }
            set
            {
                _WaitTime = value;
            }
        }

        #region ScriptUtility

        /// <summary>
        /// Builds a new ChangeUIElement action on each read that targets this UI by its object
        /// name; DoShow does the same with Show mode.
        /// </summary>
        public LordaVel.Scripting.ChangeUIElement DoHide
        {
            get
            {
                var action = ScriptableObject.CreateInstance<LordaVel.Scripting.ChangeUIElement>();
                action.targetUI = name;
                action.visibiltity = LordaVel.Scripting.ChangeUIElement.VisibiltiyMode.Hide;
                return action;
            }
        }

        public LordaVel.Scripting.ChangeUIElement DoShow
        {
            get
            {
                var action = ScriptableObject.CreateInstance<LordaVel.Scripting.ChangeUIElement>();
                action.targetUI = name;
                action.visibiltity = LordaVel.Scripting.ChangeUIElement.VisibiltiyMode.Show;
                return action;
            }
        }

        #endregion
    }
}
