using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;


namespace LordaVel {
	/// <summary>
	/// A datastructure holding dialogueOptions.
	/// </summary>
	public class DialogueOption {
		/// <summary>
		/// The spoken line of this instances.
		/// </summary>
		public SpokenLine line;
		/// <summary>
		/// The callback to invoke after this is played.
		/// </summary>
		public Action cb;
		/// <summary>
		/// The sort order. The higher the sortOrder, the higher the line in the list of options in a DialogueBox.
		/// </summary>
		public int sortOrder;
		
		public DialogueOption(SpokenLine line, int sortOrder, Action cb) {
			this.line = line;
			this.sortOrder = sortOrder;
			this.cb = cb;
		}
	}
	
	
	
	/// <summary>
	/// A graphical user interface element to display floating dialogue in the form of balloon or 'thought'-balloons etc.
	/// </summary>
	public class DialogueBox:MonoBehaviour, IUIFollowElement {
		/// <summary>
		/// The Entity Component connected to this DialogueBox.If not set the system will try to find the Entity in the parent GameObject.
		/// </summary>
		[Tooltip("The Entity Component connected to this DialogueBox.If not set the system will try to find the Entity in the parent GameObject.")]
		[SerializeField]
		Entity _entity;
		/// <summary>
		/// Gets the entity.
		/// </summary>
		/// <value>The entity.</value>
		public Entity entity {
			get {
				if(_entity == null) {
					_entity = GetComponentInParent<Entity>();
				}
				return _entity;
			}
		}
		/// <summary>
		/// The Text Component that should show the text.
		/// </summary>
		[Tooltip("The Text Component that should show the text.")]
		[SerializeField]
		Text _TextLine;
		/// <summary>
		/// Gets the TextLine.
		/// </summary>
		/// <value>The text line.</value>
		public Text TextLine {
			get {
				if(_TextLine == null) {
					_TextLine = GetComponentInChildren<Text>();
				}
				return _TextLine;
			}
		}
		/// <summary>
		/// The Container element for the options. If no container element is present the child named 'Options' will be set as the container. All options will be appended to this GameObject. The container should handle the proper arangement of the options i.e. by assigning a Layout Group Component. 
		/// </summary>
		[Tooltip("The Container element for the options. If no container element is present the child named 'Options' will be set as the container. All options will be appended to this GameObject. The container should handle the proper arangement of the options i.e. by assigning a Layout Group Component. ")]
		[SerializeField]
		GameObject _OptionsContainer;
		/// <summary>
		/// Gets the options container element.
		/// </summary>
		/// <value>The options container.</value>
		public GameObject OptionsContainer {
			get {
				if(_OptionsContainer == null) {
					// Throws if no child named "Options" exists, since Find returns null before
					// .gameObject is read.
					_OptionsContainer = transform.Find("Options").gameObject;
				}
				return _OptionsContainer;
			}
		}
		/// <summary>
		/// The prefab used to create the dialogue option keys. This prefab should contain a UI.Text and a UI.Button component.
		/// </summary>
		[Tooltip("The prefab used to create the dialogue option keys. This prefab should contain a UI.Text and a UI.Button component.")]
		public GameObject OptionPrefab;
		
		/// <summary>
		/// The RectTransform of this element.
		/// </summary>
		RectTransform _rectTransform;
		/// <summary>
		/// Gets the element's RectTransform Component.
		/// </summary>
		/// <value>The rect transform.</value>
		public RectTransform rectTransform {
			get {
				if(_rectTransform == null) {
					_rectTransform = GetComponent<RectTransform>();
				}
				return _rectTransform;
			}
		}
		/// <summary>
		/// The <see cref="UnityEngine.CanvasGroup"/> of this element.
		/// </summary>
		CanvasGroup _UICanvasGroup;
		/// <summary>
		/// Gets the element's <see cref="UnityEngine.CanvasGroup"/> aa convenience accessor.
		/// </summary>
		/// <value>The UI canvas group.</value>
		public CanvasGroup UICanvasGroup {
			get {
				if(_UICanvasGroup == null) {
					_UICanvasGroup = GetComponent<CanvasGroup>();
				}
				return _UICanvasGroup;
			}
		}
		GameObject _UIWrapper;
		public GameObject UIWrapper {
			get {
				if(_UIWrapper == null) {
					// Throws when no "Wrapper" child exists, so the null checks in UILayoutGroup
					// and UIContent never see a null wrapper.
					_UIWrapper = transform.Find("Wrapper").gameObject;
				}
				return _UIWrapper;
			}
		}
		LayoutGroup _UILayoutGroup;
		public LayoutGroup UILayoutGroup {
			get {
				if(_UILayoutGroup == null && UIWrapper != null) {
					_UILayoutGroup = _UIWrapper.GetComponent<LayoutGroup>();
				}
				return _UILayoutGroup;
			}
		}
		GameObject _UIContent;
		public GameObject UIContent {
			get {
				if(_UIContent == null && UIWrapper != null) {
					_UIContent = _UIWrapper.transform.Find("ActiveDialogue").gameObject;
				}
				return _UIContent;
			}
		}
		
		/// <summary>
		/// The current direction of the arrow, also distinct from the style of the underlying IFollowElement.
		/// </summary>
		UIFollowElementArrowDirection _CurrentArrowDirection;
		/// <summary>
		/// Gets or sets the direction of the currently activ eand visible arrow.
		/// </summary>
		/// <value>The current arrow direction.</value>
		public UIFollowElementArrowDirection CurrentArrowDirection {
			get { return _CurrentArrowDirection; }
			set {
				_CurrentArrowDirection = value;
				// Exactly one arrow stays active; missing arrow children are skipped, so a box may
				// provide any subset of the eight.
				if (LeftUpArrow != null) {
					LeftUpArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.UpLeft);
				}
				if (UpArrow != null) {
					UpArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.Up);
				}
				if (RightUpArrow != null) {
					RightUpArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.UpRight);
				}
				if (RightArrow != null) {
					RightArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.Right);
				}
				if (RightDownArrow != null) {
					RightDownArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.DownRight);
				}
				if (DownArrow != null) {
					DownArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.Down);
				}
				if (LeftDownArrow != null) {
					LeftDownArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.DownLeft);
				}
				if (LeftArrow != null) {
					LeftArrow.gameObject.SetActive(value == UIFollowElementArrowDirection.Left);
				}
			}
		}
		
		/// <summary>
		/// The <see cref="ScreenUIFollow"/> that this UI is attached to. This is necessary in order to adjust the position of the arrow element of this UI.
		/// </summary>
		ScreenUIFollow _UIFollow;
		/// <summary>
		/// Gets the <see cref="ScreenUIFollow"/> this UI is attached to.
		/// </summary>
		/// <value>The UI follow.</value>
		ScreenUIFollow UIFollow {
			get {
				if(_UIFollow == null) {
					_UIFollow = this.GetComponentInParent<ScreenUIFollow>();
				}
				return _UIFollow;
			}
		}
		
		/// <summary>
		/// The current options, to be displayed as options/buttons for the player to choose from.
		/// </summary>
		List<DialogueOption> CurrentOptions = new List<DialogueOption>();
		/// <summary>
		/// Puts a dialogue option to the sack of available options.
		/// </summary>
		/// <param name="line"><see cref="SpokenLine"/> the option refers to.</param>
		/// <param name="sortOrder">Sort order. Defines its position (the higher the order the higher it is presented.</param>
		/// <param name="cb">The code to be invoked when this option is choosen.</param>
		public void AddOption(SpokenLine line, int sortOrder, Action cb) {
			CurrentOptions.Add(new DialogueOption(line, sortOrder, cb));
		}
		/// <summary>
		/// Are there any options?
		/// </summary>
		/// <value><c>true</c> if this instance has options; otherwise, <c>false</c>.</value>
		public bool HasOptions {
			get { return CurrentOptions.Count > 0; }
		}
		/// <summary>
		/// Shows the available options to the player. Each option is being represented by an instance of <see cref="OptionPrefab"/>.
		/// </summary>
		public void ShowOptions() {
			if (!HasOptions)
				return;
			
			TextLine.transform.parent.gameObject.SetActive(false);
			gameObject.SetActive(true);
			OptionsContainer.SetActive(true);
			// A single option is played straight away unless player input is forced; the
			// containers were already switched above, and ShowLine clears them again.
			if (!DialogueUI.ForcePlayerInput && CurrentOptions.Count == 1) {
				ShowLine(CurrentOptions[0].line, CurrentOptions[0].cb);
				return;
			}
			
			// Sorted descending, so the highest sortOrder becomes the first child of the
			// container. Subtraction can overflow for sortOrder values far apart.
			CurrentOptions.Sort(delegate(DialogueOption a, DialogueOption b) {
				return b.sortOrder - a.sortOrder;
			});
			
			foreach (DialogueOption opt in CurrentOptions) {
				GameObject option = Instantiate(OptionPrefab);
				option.transform.SetParent(OptionsContainer.transform, false);
				option.transform.localScale = Vector3.one;
				Text optionText = option.GetComponentInChildren<Text>();
				optionText.text = opt.line.text;
				Button optionButton = option.GetComponentInChildren<Button>();
				// Copied into a local so each click handler keeps its own option rather than
				// sharing the loop variable.
				DialogueOption choosenOption = opt;
				optionButton.onClick.AddListener(() => {
					DialogueUI.Instance.PlayOptionClickSound(null);
					// Clearing first destroys all option buttons, including the one being clicked,
					// and empties CurrentOptions before the chosen line starts.
					ClearOptions();
					ShowLine(choosenOption.line, choosenOption.cb);
				});
			}
			visible = true;
			// Released in ShowTextCoroutine, which does so only when BlockInteraction is set, or by
			// HandleCancel.
			if(DialogueUI.BlockInteraction) {
				Content.InteractionLock.Block(this);
			}
			if (UIFollow != null) {
				StartCoroutine(UpdatePositionOnAddOptions());
			}
		}
		/// <summary>
		/// Enumerator that allows for smooth repositioning of delayed visibility.
		/// </summary>
		/// <returns>The position on add options.</returns>
		IEnumerator UpdatePositionOnAddOptions() {
			// Hidden for one frame so the layout can settle after the new options are added, which
			// keeps the box from showing at a stale position.
			UICanvasGroup.alpha = 0;
			yield return 0;
			UICanvasGroup.alpha = 1;
		}
		/// <summary>
		/// Picks just one at random if multiple options are available. function is overridden by <see cref="ShowOptions()"/> if <see cref="DialogueUI.ForcePlayerInput"/> is set to <c>true</c>.
		/// </summary>
		public void PlayOneOption() {
			if(CurrentOptions.Count > 0) {
				// Leaves random line mode before picking, so the next PlayNextLine on a player
				// entity shows the options again.
				Content.Instance.InRandomLineMode = false;
				DialogueOption opt = CurrentOptions[UnityEngine.Random.Range(0, CurrentOptions.Count)];
				ClearOptions();
				ShowLine(opt.line, opt.cb);
			}
		}
		/// <summary>
		/// Clears the options.
		/// </summary>
		public void ClearOptions() {
			foreach(Transform child in OptionsContainer.transform) {
				Destroy(child.gameObject);
			}
			CurrentOptions.Clear();
			TextLine.transform.parent.gameObject.SetActive(true);
			OptionsContainer.SetActive(false);
			visible = false;
		}
		
		public bool SkipOnAnyClick = true;
		bool recivedSkiped = false;
		public void SkipLine() {
			recivedSkiped = true;
		}
		/// <summary>
		/// Reading the flag consumes it, so each SkipLine call ends at most one wait. While paused
		/// the flag is left untouched and nothing skips.
		/// </summary>
		bool CheckSkip() {
			if(Content.Instance.gamePaused)
				return false;
			
			bool skip = recivedSkiped;
			recivedSkiped = false;
			if (SkipOnAnyClick && EvilInput.pointerDown) {
				skip = true;
			}
			// Skip mode makes every check return true, so each wait loop exits after one frame.
			return skip || Content.Instance.InSkipMode;
		}
		/// <summary>
		/// Handles a cancel request of the user. Is being invoked when  <see cref="DialogueUI.Cancel()"/> is called.
		/// </summary>
		public void HandleCancel() {
			// interrupt current Dialogue
			// 1) Stop playing the clip
			ClearOptions();
			Content.InteractionLock.Unblock(this);
			
			if (entity != null && entity.audioSource != null) {
				entity.audioSource.Stop();
			}
		}
		/// <summary>
		/// Shows a line as spoken by the Entity attached to this DialogueUI.
		/// </summary>
		/// <param name="line">The <see cref="SpokenLine"/> to be shown.</param>
		/// <param name="afterCB">Afterwards, i.E. when the line has been skipped, signalized or spoken compleltely, the callback to be invoked. This may for istance be used to trigger an event.</param>
		public void ShowLine(SpokenLine line, Action afterCB = null) {
			
			// An inactive object cannot run coroutines, so the callback runs at once to keep the
			// dialogue chain moving.
			if(!gameObject.activeInHierarchy) {
				// dialog ui is only shown on a specific screen or ui constellation. if this is not active, don't show.
				if(afterCB != null){
					afterCB();
				}
				return;
			}
			
			if(!Content.Instance.InSkipMode) {
				StopAllCoroutines();
				StartCoroutine(ShowTextCoroutine(line, afterCB));
			} else {
				// With no callback there is nothing to advance, so the box stays as it is.
				if (afterCB != null) {
					visible = false;
					ClearOptions();
					afterCB();
				}
			}
		}
		/// <summary>
		/// Handles the showing of actual dialogue lines as they are played by the attached entity as dialogue.
		/// </summary>
		/// <returns>The text coroutine.</returns>
		/// <param name="line">Line to show.</param>
		/// <param name="afterCB">Callback to invoke after this is compleltely done speaking</param>
		IEnumerator ShowTextCoroutine(SpokenLine line, Action afterCB = null) {
			
			// Drops any skip received before this line so it cannot end the new line on its first
			// frame.
			recivedSkiped = false;
			
			if(DialogueUI.BlockInteraction) {
				Content.InteractionLock.Block (this);
			}
			if (dialogueArrow != null) {
				dialogueArrow.enabled = false;
			}
			
			visible = true;
			
			// Runs after visible is set to true, and ClearOptions sets it back to false; visible
			// is set again below from the audio-only flag.
			ClearOptions();
			
			if(Content.Instance.InSkipMode) {
				if(DialogueUI.BlockInteraction) {
					Content.InteractionLock.Unblock(this);
				}
				if(afterCB != null) {
					afterCB();
				}
				yield break;
			} else {
				// playing a line of dialogue as dialogue box
				
				AudioClip clip = null;
				
				clip = line.audioClip;
				if (clip == null) {
					// Falls back to the speaker's placeholder sound when the line has no voice
					// clip; a null clip means the line plays silently.
					clip = line.speakerEntity.entity.TalkSoundPlaceholder;
				}
				if (clip != null) {
					entity.audioSource.clip = clip;
					entity.audioSource.Play();
				}
				
				visible = !DialogueUI.IsAudioOnly;
				
				if (clip != null && entity.lipSync != null) {
					entity.lipSync.PlayLipSynced(clip);
				}
				
				if(DialogueUI.CanSkip) {
					
					// Subscribed once per line and removed at the end of the coroutine. A line
					// stopped early through StopAllCoroutines stays subscribed.
					DialogueUI.Skip += SkipLine;
				}
				
				bool broke = false;
				if (!DialogueUI.IsAudioOnly && DialogueUI.HasTypeWriterEffect) {
					int currentDisplayedLength = 0;
					while (!broke && line.text.Length > currentDisplayedLength) {
						// The delay is worked out per character from the character just revealed;
						// the text grows by one character per outer pass.
						float typeTime = DialogueUI.TypeWriterTime(line.text.Substring (currentDisplayedLength, 1));
						TextLine.text = line.text.Substring(0, ++currentDisplayedLength);
						
						
						while (typeTime > 0) {
							if(Content.Instance.gamePaused) {
								if(clip != null) {
									entity.audioSource.Pause();
								}
								while(Content.Instance.gamePaused) {
									yield return null;
								}
								// Input made while paused must not count as a skip after resuming.
								recivedSkiped = false;
								if(clip != null) {
									entity.audioSource.UnPause();
								}
							}
							yield return null;
							typeTime -= Time.deltaTime;
							if (CheckSkip()) {
								broke = true;
								TextLine.text = line.text;
								if (clip != null)
									entity.audioSource.Stop();
								if(entity.lipSync != null)
									entity.lipSync.StopLipSync();
								break;
							}
						}
						// Puts the full text back after each character's wait, and the next pass
						// cuts it to the typed prefix again. The full text stays once typing ends
						// or is skipped.
						TextLine.text = line.text;
					}
				} else {
					TextLine.text = line.text;
					if (UIFollow != null) {
						StartCoroutine(UpdatePositionOnAddOptions());
					}
				}
				
				if (dialogueArrow != null){ 
					dialogueArrow.enabled = true;
				}
				
				// Reset so a skip during typing does not also jump past the wait that follows.
				broke = false;
				
				// Without auto-advance the line waits for a skip indefinitely. With auto-advance
				// it waits while the clip plays, and a silent line goes straight on to the wait
				// time.
				if (!DialogueUI.AutoAdvance) {
					while (!broke) {
						if(Content.Instance.gamePaused && clip != null) {
							entity.audioSource.Pause();
							while(Content.Instance.gamePaused) {
								yield return null;
							}
							entity.audioSource.UnPause();
						}
						yield return null;
						
						if (CheckSkip()) {
							if (clip != null)
								entity.audioSource.Stop();
							if(entity.lipSync != null)
								entity.lipSync.StopLipSync();
							broke = true;
							break;
						}
					}
				} else {
					if(clip != null) {
						while(!broke && entity.audioSource.isPlaying) {
							if(Content.Instance.gamePaused && clip != null) {
								entity.audioSource.Pause();
								while(Content.Instance.gamePaused) {
									yield return null;
								}
								entity.audioSource.UnPause();
							}
							yield return null;
							
							if (CheckSkip()) {
								if (clip != null)
									entity.audioSource.Stop();
								if(entity.lipSync != null)
									entity.lipSync.StopLipSync();
								broke = true;
								break;
							}
						}
					}
				}
				
				// An extra delay after the line; a skip earlier in the post-typing phase leaves
				// broke set, which skips this delay.
				float wait = DialogueUI.WaitTime;
				while(!broke && wait>0) {
					if(Content.Instance.gamePaused && clip != null) {
						while(Content.Instance.gamePaused) {
							yield return null;
						}
					}
					yield return null;
					wait -= Time.deltaTime;
					if (CheckSkip()) {
						if (clip != null)
							entity.audioSource.Stop();
						if(entity.lipSync != null)
							entity.lipSync.StopLipSync();
						broke = true;
						break;
					}
				}
				
				visible = false;
				if(DialogueUI.CanSkip) {
					DialogueUI.Skip -= SkipLine;
				}
				// Must pair with the Block at the start; every path leaving this coroutine
				// normally reaches this point.
				if(DialogueUI.BlockInteraction) {
					Content.InteractionLock.Unblock(this);
				}
				if(afterCB != null) {
					afterCB();
				} 
			}
		}
		/// <summary>
		/// The uder elements for the direction arrows.
		/// </summary>
		Transform LeftUpArrow;
		Transform UpArrow;
		Transform RightUpArrow;
		Transform RightArrow;
		Transform RightDownArrow;
		Transform DownArrow;
		Transform LeftDownArrow;
		Transform LeftArrow;
		Image dialogueArrow;
		/// <summary>
		/// finds all sub elements of the dialogue box relevant to displaying the complete UI.
		/// </summary>
		void Getarrows() {
			LeftUpArrow = UIContent.transform.Find("LeftUpArrow");
			UpArrow = UIContent.transform.Find("UpArrow");
			RightUpArrow = UIContent.transform.Find("RightUpArrow");
			RightArrow = UIContent.transform.Find("RightArrow");
			RightDownArrow = UIContent.transform.Find("RightDownArrow");
			DownArrow = UIContent.transform.Find("DownArrow");
			LeftDownArrow = UIContent.transform.Find("LeftDownArrow");
			LeftArrow = UIContent.transform.Find("LeftArrow");
			Transform _dialogueArrow = UIContent.transform.Find("Arrow");
			if(_dialogueArrow != null){
				dialogueArrow = _dialogueArrow.GetComponent<Image>();
			}
		}

        /// <summary>
        /// Is the DialogueBox UIContent visible?
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool visible {
			get {
				return UIContent.activeInHierarchy;
			}
			set {
				UIContent.SetActive(value);
			}
		}
		/// <summary>
		/// Handles the actions necessitaed to close the UI properly, when unloaded.
		/// </summary>
		void OnDestroy() {
			DialogueUI.NextLine -= PlayNextLine;
			// Assumes the DialogueUI instance still exists when this box is destroyed.
			DialogueUI.Instance.VisibilityChange -= RespondToVisibiltyChange;
			DialogueUI.Cancel -= HandleCancel;
		}
		/// <summary>
		/// Responds to visibilty change calls from <see cref="DialogueUI"/>.
		/// </summary>
		/// <param name="ie">Trigger element.</param>
		/// <param name="visibilityState">Visibility state.</param>
		public void RespondToVisibiltyChange(IInterfaceElement ie, bool visibilityState) {
			if(!visibilityState) {
				visible = false;
			}
		}
		/// <summary>
		/// Sets up the GUI Element, registers it to the DialogueUI instance and the likes.
		/// </summary>
		void Start() {
			// Must come before visible and the arrow setters are used, because those read
			// UIContent and the arrow fields that this fills.
			Getarrows();
			visible = false;
			DialogueUI.NextLine += PlayNextLine;
			DialogueUI.Instance.VisibilityChange += RespondToVisibiltyChange;
			DialogueUI.Cancel += HandleCancel;
			if(scaleWithCameraSize && Content.Instance.MainCamera != null) {
				// Stores the camera size per unit of scale, e.g. size 5 at scale 0.5 gives 10, so
				// that AdjustScale with size 10 gives scale 1.
				cameraSizeProportion = Content.Instance.MainCamera.size / rectTransform.localScale.x;
			}
		}
		/// <summary>
		/// Plays the next line.
		/// </summary>
		public void PlayNextLine() {
			if (HasOptions) {
				// Only the player chooses from options; other entities, and the player in random
				// line mode, get one option at random.
				if (entity.IsPlayer && !Content.Instance.InRandomLineMode) {
					ShowOptions();
				} else {
					PlayOneOption();
				}
			}
		}
		/// <summary>
		/// Indicates if the whole UI element should alaways remain horizontal, regardless of the parent element orientation, which might happen is skybox spaces are being flipped etc.
		/// </summary>
		public bool keepHorizontal;
		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update() {
		}
		/// <summary>
		/// Defines whether this UI element should be scalewith the viewport change invoked by the camera's sizechange.
		/// </summary>
		public bool scaleWithCameraSize;
		/// <summary>
		/// The initial distance of the camera to be used for calculating the boundary of the element to be displayed.
		/// </summary>
		float cameraSizeProportion;
		public bool xFliped = false;
		public void AdjustScale() {
			// Needs Start to have run with scaleWithCameraSize set; otherwise cameraSizeProportion
			// is zero and the division gives a non-finite scale.
			float scale = Content.Instance.MainCamera.size / cameraSizeProportion;
			rectTransform.localScale = new Vector3(xFliped ? -scale : scale, scale, scale); ;
		}

		#region IUIFollowElement implementation
        /// <summary>
        /// Proxy accessor for <see cref="UnityEngine.GameObject"/>
        /// </summary>
        /// <value>The gameObject.</value>
        GameObject IUIFollowElement.gameObject => gameObject;

        #endregion
	}
}
