using System;
using System.Collections;
using System.Collections.Generic;
using LordaVel.Scripting;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
	/// <summary>
	/// The phone: a dialogue UI that writes the lines as messages and offers the player's lines as
	/// options to tap (DialogueOptionElementUI of type Mobile). Registered by its object's name,
	/// "MobileDialogue".
	/// </summary>
	public class MobileUI : MonoBehaviour, IDialogueUI
	{
		/// <summary>
		/// The texts the save list shows for a game's reminder, the active quest's
		/// "QuestPhoneHint", which names a spoken line: its text.
		/// </summary>
		public static Dictionary<string, string> ReminderTexts
		{
			get
			{
				// The start menu has no Content to load the lines.
				if (SpokenLine.ById.Count == 0)
					SpokenLine.Load();

				var texts = new Dictionary<string, string>();
				foreach (var pair in SpokenLine.ById)
					texts[pair.Key] = pair.Value.text;
				return texts;
			}
		}

		[Tooltip("The phone screen, active while the UI is visible.")]
		public GameObject Container;
		[Tooltip("Holds the messages: instances of MessagePrefab, which has a Text.")]
		public Transform MessagesContainer;
		public GameObject MessagePrefab;
		[Tooltip("Holds the options: instances of OptionPrefab, which has a DialogueOptionElementUI and a Button.")]
		public Transform OptionsContainer;
		public GameObject OptionPrefab;
		[Tooltip("Seconds a message by someone else stays before the dialogue goes on.")]
		public float MessageTime = 1.5f;

		[SerializeField] bool _preventSavingWhenRunning = true;
		[SerializeField] string _importPrefix;
		[SerializeField] bool _disableOnRoomChange;
		[SerializeField] bool _preventMovementBeforeHiding;

		Dialogue currentDialogue;
		Action currentAfterCB;
		bool skip;
		bool _visible;

		void Awake()
		{
			_visible = Container.activeSelf;
		}

		public void StartDialogue(Dialogue dialogue, Action afterCB)
		{
			if (currentDialogue != null)
			{
				Debug.LogError("Trying to play " + dialogue.name + " but dialogue " + currentDialogue.name + " is currently running!");
				if (afterCB != null)
					afterCB();
				return;
			}
			currentDialogue = dialogue;
			currentAfterCB = afterCB;
			dialogue.isPlaying = true;
			visible = true;
			StartCoroutine(ContinueWithLines(dialogue.StartLines()));
		}

		/// <summary>
		/// Runs the functional lines on the way. If someone else has a line, one of them is written
		/// and the dialogue goes on after it; else the player's lines are offered; else it ends.
		/// </summary>
		IEnumerator ContinueWithLines(DialogueLine[] nextLines)
		{
			var options = new List<DialogueLine>();
			var others = new List<DialogueLine>();
			var open = new List<DialogueLine>(nextLines);
			while (open.Count > 0)
			{
				DialogueLine line = open[0];
				open.RemoveAt(0);
				if (line.isFunctional)
				{
					line.RunInstructions(null);
					while (Content.FlowLock)
						yield return null;
					open.AddRange(line.NextLines());
				}
				else if (line.speakerEntity != null && line.speakerEntity.IsPlayer)
					options.Add(line);
				else
					others.Add(line);
			}

			if (others.Count > 0)
			{
				// Picked at random, as a dialogue box picks the line of someone else.
				DialogueLine said = others[UnityEngine.Random.Range(0, others.Count)];
				AddMessage(said.line.text);
				skip = false;
				for (float t = MessageTime; t > 0 && !skip && !Content.Instance.InSkipMode; t -= Time.deltaTime)
					yield return null;
				said.RunInstructions(() => StartCoroutine(ContinueWithLines(said.NextLines())));
			}
			else if (options.Count > 0)
			{
				options.Sort((a, b) => b.sortOrder - a.sortOrder);
				foreach (DialogueLine option in options)
				{
					GameObject element = Instantiate(OptionPrefab);
					element.transform.SetParent(OptionsContainer, false);
					var optionUI = element.GetComponent<DialogueOptionElementUI>();
					optionUI.interfaceType = DialogueOptionElementUI.UIType.Mobile;
					optionUI.mobileUI = this;
					optionUI.dialogueLine = option;
				}
			}
			else
			{
				EndDialogue();
			}
		}

		/// <summary>
		/// The player taps an option: it is written as the player's message and the dialogue goes
		/// on after it.
		/// </summary>
		public void Play(DialogueLine line)
		{
			ClearOptions();
			AddMessage(line.line.text);
			line.RunInstructions(() => StartCoroutine(ContinueWithLines(line.NextLines())));
		}

		/// <summary>
		/// The messages stay on the phone; the options go.
		/// </summary>
		public void EndDialogue()
		{
			StopAllCoroutines();
			ClearOptions();
			if (currentDialogue != null)
			{
				currentDialogue.isPlaying = false;
				currentDialogue = null;
			}
			if (currentAfterCB != null)
			{
				Action afterCB = currentAfterCB;
				currentAfterCB = null;
				afterCB();
			}
		}

		public void PlayLine(SpokenLine line, Action afterCB)
		{
			PlayLines(new SpokenLine[] { line }, afterCB);
		}

		public void PlayLines(SpokenLine[] lines, Action afterCB)
		{
			visible = true;
			StartCoroutine(PlayLinesCoroutine(lines, afterCB));
		}

		IEnumerator PlayLinesCoroutine(SpokenLine[] lines, Action afterCB)
		{
			foreach (SpokenLine line in lines)
			{
				AddMessage(line.text);
				skip = false;
				for (float t = MessageTime; t > 0 && !skip && !Content.Instance.InSkipMode; t -= Time.deltaTime)
					yield return null;
			}
			if (afterCB != null)
				afterCB();
		}

		public void SkipLine()
		{
			skip = true;
		}

		void AddMessage(string text)
		{
			GameObject message = Instantiate(MessagePrefab);
			message.transform.SetParent(MessagesContainer, false);
			message.GetComponentInChildren<Text>().text = text;
		}

		void ClearOptions()
		{
			foreach (Transform child in OptionsContainer)
			{
				Destroy(child.gameObject);
			}
		}

		private Dialogue _defaultDialogue;
		public Dialogue defaultDialogue
		{
			get { return _defaultDialogue; }
			set { _defaultDialogue = value; }
		}

		public bool running
		{
			get { return currentDialogue != null; }
		}

		public bool preventSavingWhenRunning
		{
			get { return _preventSavingWhenRunning; }
		}

		public string importPrefix
		{
			get { return _importPrefix; }
		}

		private bool _audioOnly;
		public bool audioOnly
		{
			get { return _audioOnly; }
			set { _audioOnly = value; }
		}

		#region InterfaceElement

		string IInterfaceElement.name
		{
			get { return base.name; }
		}

		GameObject IInterfaceElement.gameObject
		{
			get { return base.gameObject; }
		}

		/// <summary>
		/// Shows or hides the phone screen; only a change raises VisibilityChange.
		/// </summary>
		public bool visible
		{
			get { return _visible; }
			set
			{
				Container.SetActive(value);
				if (value != _visible)
				{
					_visible = value;
					UIChangeVisibility handler = VisibilityChange;
					if (handler != null)
						handler(this, value);
				}
			}
		}

		public void Show(bool animate = false)
		{
			visible = true;
		}

		public void Hide(bool animate = false)
		{
			visible = false;
		}

		public _InterfaceState state
		{
			get { return new _InterfaceState() { visible = visible }; }
			set { visible = value.visible; }
		}

		public event UIChangeVisibility VisibilityChange;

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

		public void Highlight()
		{
		}

		public void HideOnMovement(AreaClickEventData data)
		{
		}

		public bool disableOnRoomChange
		{
			get { return _disableOnRoomChange; }
		}

		public bool preventMovementBeforeHiding
		{
			get { return _preventMovementBeforeHiding; }
		}

		public ChangeUIElement DoShow
		{
			get
			{
				var action = ScriptableObject.CreateInstance<ChangeUIElement>();
				action.targetUI = name;
				action.visibiltity = ChangeUIElement.VisibiltiyMode.Show;
				return action;
			}
		}

		#endregion
	}
}
