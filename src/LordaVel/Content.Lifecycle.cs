using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
#if XMLPARSING
#endif
using LordaVel.Scripting;

using LordaVel;

namespace LordaVel
{
    /// <summary>
    /// A class representing the game itself.
    /// This contains much of the basic functionality that can be done to the game as a whole,
    /// such as moving to another level, triggering a game event, or opening an INCH.
    /// 
    /// A visual representation of this object is the box in the lower right corner of the default LordaVel Layout
    /// </summary>
    public partial class Content : MonoBehaviour, IParasiteHolder
    {

        public void PlaySwitchOffSound(AudioClip overrideSound = null)
        {
            AudioClip clipToPlay = overrideSound != null ? overrideSound : SwitchOffSound;
            if (clipToPlay != null)
            {
                PlaySound(clipToPlay, "ObjectSounds");
            }
        }
        public void PlayPlaceSound(AudioClip overrideSound = null)
        {
            AudioClip clipToPlay = overrideSound != null ? overrideSound : PlaceSound;
            if (clipToPlay != null)
            {
                PlaySound(clipToPlay, "ObjectSounds");
            }
        }
        public void PlayOpenSound(AudioClip overrideSound = null)
        {
            AudioClip clipToPlay = overrideSound != null ? overrideSound : OpenSound;
            if (clipToPlay != null)
            {
                Debug.Log("Playing Open " + clipToPlay.name + " Sound.");
                PlaySound(clipToPlay, "ObjectSounds");
            }
        }

        public void PlayCloseSound(AudioClip overrideSound = null)
        {
            AudioClip clipToPlay = overrideSound != null ? overrideSound : CloseSound;
            if (clipToPlay != null)
            {
                Debug.Log("Playing Close " + clipToPlay.name + " Sound.");
                PlaySound(clipToPlay, "ObjectSounds");
            }
        }

        public string gameStartedTime
        {
            get
            {
                if (String.IsNullOrEmpty(_gameStarted))
                {
                    _gameStarted = (DateTime.Now.ToString("ddMMyyyyHHmm"));
                }
                return _gameStarted;
            }
            set
            {
                _gameStarted = value;
            }
        }


        public float timePlayed
        {
            get
            {
                return _timePlayed;
            }
        }

        public ContentEntity PlayerEntity
        {
            get
            {
                return (ContentEntity)(PlayerName);
            }

        }

        public ClickFeedback click
        {
            get
            {
                if (_click == null) _click = GetComponent<ClickFeedback>();
                return _click;
            }
        }

        public Room ParentRoom
        {
            get { return _ParentRoom; }
        }

        public Room CurrentRoom
        {
            get
            {
                return _CurrentRoom;
            }
            set
            {
                LoadScene(value.name);
            }

        }

        /// <summary>
        /// Returns the global light source.
        /// </summary>
        /// <remarks>
        /// This is a light that arguably should be apart of every scene.
        /// Interacive scenes, such as small objects zoomed in, should ignore the global light.
        /// </remarks>
        public LightSource globalLight
        {
            get
            {
                if (_globalLight == null)
                {
                    GameObject tempGO = GameObject.Find("GlobalLight");
                    if (tempGO != null)
                    {
                        _globalLight = tempGO.GetComponent<LightSource>();
                    }
                }
                return _globalLight;
            }
        }

        /// <summary>
        /// Returns the room's Fail Counter property
        /// </summary>
        public int FailCounter
        {
            get
            {
                if (_CurrentRoom != null && _CurrentRoom.miniGame != null)
                {
                    return _CurrentRoom.miniGame.FailCounter;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Returns the room's Success Counter
        /// </summary>
        /// <remarks>
        /// This is the internal "score" of minigame, whatever that may mean for the minigame.
        /// </remarks>
        public int SuccessCounter
        {
            get
            {
                if (_CurrentRoom != null && _CurrentRoom.miniGame != null)
                {
                    return _CurrentRoom.miniGame.SuccessCounter;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Returns the room's Current Level property
        /// </summary>
        public int CurrentLevel
        {
            get
            {
                if (_CurrentRoom != null && _CurrentRoom.miniGame != null)
                {
                    return _CurrentRoom.miniGame.CurrentLevel;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Advances the room's mini game.
        /// </summary>
        public void AdvanceMiniGame()
        {
            if (_CurrentRoom != null && _CurrentRoom.miniGame != null)
            {
                _CurrentRoom.miniGame.StartGame(false);
            }
        }

        public void StartMiniGame()
        {
            if (_CurrentRoom != null && _CurrentRoom.miniGame != null)
            {
                _CurrentRoom.miniGame.StartGame(true);
            }
        }

        public bool InCloseup
        {
            get
            {
                if (_CurrentRoom == null)
                {
                    return false;
                }
                else
                {
                    return _CurrentRoom.IsCloseUp;
                }
            }
        }

        public void LeaveCloseUp()
        {
            if (CurrentRoom.IsCloseUp)
            {
                SuppressEvents = true;
                LoadScene((string)ParentRoom, true, true, false, () => { SuppressEvents = false; });
            }
        }


        public SystemCamera MainCamera
        {
            get
            {
                if (CurrentRoom == null)
                {
                    return null;
                }
                else
                {
                    return CurrentRoom.Camera;
                }
            }
        }

        /// <summary>
        /// A mapping of condition ids to condition scripts.
        /// </summary>
        public Dictionary<int, ContentConditionScript> FlowConditions
        {
            get
            {
                if (_FlowConditions == null)
                {
                    _FlowConditions = new Dictionary<int, ContentConditionScript>();
                    _RegisterFlowConditions();
                }
                return _FlowConditions;
            }
        }
        /// <summary>
        /// Checks the condition script associated with the certain key.
        /// If no condition script is associated, returns false..
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool CheckFlowCondition(int key)
        {
            if (!FlowConditions.ContainsKey(key)) return false;
            return FlowConditions[key].Invoke();
        }

        /// <summary>
        /// Runs the instructions associated with the key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public void RunFlowInstructions(int key)
        {
            if (_FlowInstructions.ContainsKey(key))
            {
                _FlowInstructions[key]();
            }
        }

        public IDialogueUI GetDialogueUI(string uiName=null)
        {
            IDialogueUI result = null;
            if (!String.IsNullOrEmpty(uiName))
            {
                DialogueInterface.TryGetValue(uiName, out result);
            }
            return result;
        }

        public IInterfaceElement GetInterfaceElement(string elName)
        {
            IInterfaceElement result = null;
            if (!String.IsNullOrEmpty(elName))
            {
                InterfaceElement.TryGetValue(elName, out result);
            }
            return result;
        }


        public static Dictionary<string, string> LocalizedUITexts
        {
            get
            {
                // Try to load localization
                if (_LocalizedUITexts.Count == 0 && !_LoadingUITextsFailed)
                {
                    Debug.Log("Trying to load UI Localization");
                    var data = CSVFormat.ReadResources("UI/" + currentLanguage);
                    if (data == null)
                    {
                        _LoadingUITextsFailed = true;
                    }
                    else
                    {
                        foreach (List<string> item in data)
                        {
                            _LocalizedUITexts.Add(item[0], item[1]);
                        }
                    }
                }

                return _LocalizedUITexts;

            }
        }

        public Quest CurrentQuest
        {
            get
            {
                return Quest.ActiveQuest;
            }
            set
            {
                if (value != Quest.ActiveQuest)
                {
                    if (Quest.ActiveQuest != null)
                    {
                        Quest.ActiveQuest.Deactivate();
                    }
                    if (value != null)
                    {
                        value.Activate(true);
                    }
                }
            }
        }

        public int QuestCounter
        {
            get
            {
                if (CurrentQuest != null)
                {
                    return CurrentQuest.counter;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (CurrentQuest != null)
                {
                    CurrentQuest.counter = value;
                }
                else
                {
                    Debug.LogWarning("Trying to set Quest counter but no quest is active.");
                }
            }

        }

        public void CancelAllDialogues()
        {
            foreach (var d in DialogueInterface.Values)
            {
                d.EndDialogue();
            }
            InRandomLineMode = false;
        }

        public bool preventSaving
        {
            get
            {
                return (inMemoryOperation || (PreventSavingWithoutQuest && CurrentQuest == null) || DialoguePreventsSaving());
            }
        }

        public bool DialoguePreventsSaving()
        {
            foreach (IDialogueUI d in DialogueInterface.Values)
            {
                if (d.preventSavingWhenRunning && d.running)
                {
                    return true;
                }
            }
            return false;
        }

        public bool AnyDialoguePlaying()
        {
            foreach (IDialogueUI d in DialogueInterface.Values)
            {
                if (d.running)
                {
                    return true;
                }
            }
            return false;
        }


        void Awake()
        {
            if (_Instance == null)
            {
                //If I am the first instance, make me the Singleton
                _Instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else if (Instance != this)
            {
                //If a Singleton already exists and you find
                //another reference in scene, destroy it!            
                Destroy(gameObject);
                return;
            }
            else
            {
                DontDestroyOnLoad(gameObject);
            }

            useMultitouch = _useMultitouch;

            _FindUIElements();

            foreach (var tempMixHandler in gameObject.GetComponentsInChildren<HandleMixerGroupVolume>(true))
            {
                tempMixHandler.Register();
            }

            _RegisterFlowInstructions();
            _RegisterScripts();

            InteractionLock.Block(this);

            InSkipMode = false;

            Analytics.SetUserId(GameSettings.SaveGameSlot);
        }



        #region ExitGame

        void OnApplicationQuit()
        {
            Debug.Log("Quiting Application");
            if (AutoSaveAtApplicationQuit)
            {
                Save(AutoSaveFile);
            }
            StartSaveGame = null;
            JumpTo = null;
        }

        #endregion

        /// <summary>
        /// Sets up the game on starting up the application.
        /// </summary>
        /// <remarks>
        /// Some things that occur at start up are:
        /// Checking reading in the Flow GameObject Hieararchy
        /// 
        /// </remarks>
        /// <returns></returns>
        IEnumerator Start()
        {
            if (_Instance != this) yield break;
            if (FadeOnStart) ScreenFader.Black();
            Debug.Log("Finding Default Phrases");
            if (DefaultPhrases != null)
            {
                foreach (Transform child in DefaultPhrases.transform)
                {
                    EventListener listener = child.GetComponent<EventListener>();
                    if (listener != null)
                    {
                        listener.Enable();
                    }
                }
            }
            Debug.Log("Finding Flow");
            if (Flow != null)
            {
                foreach (Transform child in Flow.transform)
                {
                    EventListener listener = child.GetComponent<EventListener>();
                    if (listener != null)
                    {
                        listener.Enable();
                    }

                }
            }
            Debug.Log("Intializing Categories");
            _InitilizeCategoryLists();
            Debug.Log("Initializing Connections");
            _InitalizeConnections();
            Debug.Log("Loading SpokenLines");
            SpokenLine.Load();

            _CustomSetup();

            if (GameSettings.StartNewGame)
            {
                Debug.Log("Starting new game");
                StartNewGame();
            }
            else if (!String.IsNullOrEmpty(GameSettings.JumpToQuest))
            {
                //load quest info
                JumpToQuest(GameSettings.JumpToQuest);
            }
            else if (!String.IsNullOrEmpty(GameSettings.JumpToQuest))
            {
                JumpToQuest(GameSettings.JumpToQuest);
            }
            else
            {
                Debug.Log("Trying to Load");
                var load = Load();
                if (!load)
                {
                    Debug.Log("Failed to load.");
                    StartNewGame();
                }
            }
            yield return null;
        }

        void StartNewGame()
        {
            Debug.Log("Starting new game");
            Debug.Log("Populating Inventories");
            _PopulateInventories();
            Debug.Log("Loading Start Scene " + StartScene);
            LoadScene(StartScene, FadeOnStart, true, false, () =>
           {
               //let the Update methods check for events now.
               FlowLock.Free();
               InteractionLock.Free();
           _gameStarted = (DateTime.Now.ToString("ddMMyyyyHHmm"));
               GameStarted = true;
               GameEvent.TriggerEvent("start");
           });
        }

        /// <summary>
        /// Skips ahead until the quest with the given name is reached.
        /// </summary>
        /// <param name="Jump"></param>
        void JumpToQuest(string Jump)
        {
            _SetQuestEndConditions();
            Quest.SkipTill(quest => quest != null && quest.name == Jump, () =>
            {
                _PopulateInventories();
                _gameStarted = DateTime.Now.ToString("ddMMyyyyHHmm");
                GameStarted = true;
            });
        }



        void _PopulateInventories()
        {
            foreach (ContentEntity i in ContentEntity.ByName.Values)
            {
                if (i.InInventory)
                {
                    InventoryInterface[i.containingInventory].Add(i);
                }
            }
        }

        public float currentIdleTime
        {
            get
            {
                return _currentIdleTime;
            }
        }


        public void ResetIdleTime()
        {
            _currentIdleTime = 0;
        }

        [Triggering("idle")]
        public void TriggerIdle()
        {
            _currentIdleTime = 0;
            new GameEvent("idle").Trigger();
        }

        void Update()
        {
            if (!gamePaused)
            {
                _timePlayed += Time.deltaTime;
                if (!InteractionLock.IsLocked && !FlowLock.IsLocked && !AnyDialoguePlaying() && CurrentRoom != null && !CurrentRoom.SuspendIdleTimer)
                {
                    _currentIdleTime += Time.deltaTime;
                    if (TriggerIdleEvent && _currentIdleTime >= IdleEventTime)
                    {
                        TriggerIdle();
                    }
                }

                playingSounds.ForEach(a =>
                {
                    if (a != null && !a.isPlaying)
                    {
                        Destroy(a);
                    }
                });
                playingSounds.RemoveAll(a => a == null);
            }
        }

        /// <summary>
        /// Handles cleaning up the game so no extreneous, static data is not carried
        /// over.
        /// </summary>
        void OnDestroy()
        {
            if (_Instance != this) return;
            TrackingUtil.Track("QuitGame");
            _CustomCleanUp();
            Time.timeScale = 1;
            ContentEntity.ByName.Clear();
            _EventListeners.Clear();
            _Instance = null;
            _inRoomChange = false;
            if (Loaded != null)
            {
                Delegate[] dels = Loaded.GetInvocationList();
                if (dels != null)
                {
                    foreach (LoadedGameEvent del in dels)
                    {
                        Loaded -= del;
                    }
                }
            }
            if (AnyRoomChangeEvent != null)
            {
                Delegate[] dels = AnyRoomChangeEvent.GetInvocationList();
                if (dels != null)
                {
                    foreach (ChangeRoomEvent del in dels)
                    {
                        AnyRoomChangeEvent -= del;
                    }
                }
            }
            if (BeforeRoomChange != null)
            {
                Delegate[] dels = BeforeRoomChange.GetInvocationList();
                if (dels != null)
                {
                    foreach (ChangeRoomEvent del in dels)
                    {
                        BeforeRoomChange -= del;
                    }
                }
            }
            if (AfterFadeOutOnRoomChange != null)
            {
                Delegate[] dels = AfterFadeOutOnRoomChange.GetInvocationList();
                if (dels != null)
                {
                    foreach (ChangeRoomEvent del in dels)
                    {
                        AfterFadeOutOnRoomChange -= del;
                    }
                }
            }
            if (BeforePlacingOnRoomChange != null)
            {
                Delegate[] dels = BeforePlacingOnRoomChange.GetInvocationList();
                if (dels != null)
                {
                    foreach (ChangeRoomEvent del in dels)
                    {
                        BeforePlacingOnRoomChange -= del;
                    }
                }
            }
            if (AfterPlacingOnRoomChange != null)
            {
                Delegate[] dels = AfterPlacingOnRoomChange.GetInvocationList();
                if (dels != null)
                {
                    foreach (ChangeRoomEvent del in dels)
                    {
                        AfterPlacingOnRoomChange -= del;
                    }
                }
            }
            if (AfterRoomChange != null)
            {
                Delegate[] dels = AfterRoomChange.GetInvocationList();
                if (dels != null)
                {
                    foreach (ChangeRoomEvent del in dels)
                    {
                        AfterRoomChange -= del;
                    }
                }
            }
            if (Saving != null)
            {
                Delegate[] dels = Saving.GetInvocationList();
                if (dels != null)
                {
                    foreach (SavingGameEvent del in dels)
                    {
                        Saving -= del;
                    }
                }
            }
            if (TriggeredGameEvent != null)
            {
                Delegate[] dels = TriggeredGameEvent.GetInvocationList();
                if (dels != null)
                {
                    foreach (GameEventHandler del in dels)
                    {
                        TriggeredGameEvent -= del;
                    }
                }
            }
            snappedTo.ChangeConnection -= _HandleSnapToConnectionChange;
            poweredBy.ChangeConnection -= _HandlePoweredByConnectionChange;
            ContentEntity.ClearEventListeners();
            MovementArea.ClearEventListeners();
            Quest.ClearEventListeners();
            foreach (var el in InterfaceElement)
            {
                el.Value.ClearEventListeners();
            }

            // Cleanup Lock Counters
            FlowLock.Free();
            InteractionLock.Free();
        }

        /// <summary>
        /// A mapping of the Connections, or relationships, between different Content
        /// Entities.
        /// </summary>
        public static OneToOneConnections snappedTo
        {
            get
            {
                if (_snappedTo == null)
                {
                    _snappedTo = new OneToOneConnections("snappedTo");

                }
                return _snappedTo;
            }
        }

        /// <summary>
        /// A mapping of the 1 to many connections between different Content
        /// Entities.
        /// </summary>
        public static ManyToOneConnections poweredBy
        {
            get
            {
                if (_poweredBy == null)
                {
                    _poweredBy = new ManyToOneConnections("poweredBy");
                }
                return _poweredBy;
            }
        }

        public void _HandleSnapToConnectionChange(ConnectionChangeEventData evtData)
        {
            ContentEntity s = (ContentEntity)evtData.source;
            if (s != null)
            {
                s.SetSnappedTo((evtData.eventType == ConnectionChangeEventData.EventType.Connect) ? evtData.target : null);
            }
            Snapable scSource = (Snapable)evtData.source;
            SnapTarget scTarget = (SnapTarget)evtData.target;
            if (scSource != null) scSource._HandleSnapToConnectionChange(evtData);
            if (scTarget != null) scTarget._HandleSnapToConnectionChange(evtData);
        }

        public void _HandlePoweredByConnectionChange(ConnectionChangeEventData evtData)
        {
            ContentEntity s = (ContentEntity)evtData.source;
            if (s != null)
            {
                s.SetPoweredBy((evtData.eventType == ConnectionChangeEventData.EventType.Connect) ? evtData.target : null);
            }
        }

        /// <summary>
        /// Hooks up connections.
        /// 
        /// </summary>
        public void _InitalizeConnections()
        {
            Connections.ClearAll();

            snappedTo.ChangeConnection += new ConnectionChange(_HandleSnapToConnectionChange);
            poweredBy.ChangeConnection += new ConnectionChange(_HandlePoweredByConnectionChange);

            foreach (ContentEntity content in ContentEntity.ByName.Values)
            {
                // Connect static connections
                if (!String.IsNullOrEmpty(content.snappedTo))
                {
                    snappedTo.Connect(content, content.snappedTo);
                }
                if (!String.IsNullOrEmpty(content.poweredBy))
                {
                    poweredBy.Connect(content, content.poweredBy);
                }
            }

        }

        void _FindUIElements()
        {
            //Look up Interface Elements
            var elements = GetComponentsInChildren<IInterfaceElement>(true);
            foreach (IInterfaceElement el in elements)
            {
                InterfaceElement[el.name] = el;
            }

            var dialogues = GetComponentsInChildren<IDialogueUI>(true);
            foreach (IDialogueUI dialogue in dialogues)
            {
                DialogueInterface[dialogue.name] = dialogue;
            }

            var inventories = GetComponentsInChildren<IInventoryUI>(true);
            foreach (InventoryUI inv in inventories)
            {
                InventoryInterface[inv.name] = inv;
            }
        }

        private Dictionary<string, ContentConditionScript> _ConditionScripts
        {
            get
            {
                if (__ConditionScripts == null)
                {
                    __ConditionScripts = new Dictionary<string, ContentConditionScript>();
                }
                return __ConditionScripts;
            }
        }

        public Dictionary<string, ContentConditionScript> ConditionScripts
        {
            get
            {
                if (__ConditionScripts == null)
                {
                    _RegisterScripts();
                }

                return _ConditionScripts;
            }
        }

        private Dictionary<string, System.Action> _ActionScripts
        {
            get
            {
                if (__ActionScripts == null)
                {
                    __ActionScripts = new Dictionary<string, System.Action>();
                }

                return __ActionScripts;
            }
        }

        public Dictionary<string, System.Action> ActionScripts
        {
            get
            {
                if (__ActionScripts == null)
                {
                    _RegisterScripts();
                }

                return _ActionScripts;
            }
        }

        private Dictionary<string, Task> _ActionTasks
        {
            get
            {
                if (__ActionTasks == null)
                {
                    __ActionTasks = new Dictionary<string, Task>();
                }
                return __ActionTasks;
            }
        }


        public Dictionary<string, Task> ActionTasks
        {
            get
            {
                if (__ActionTasks == null)
                {
                    _RegisterScripts();
                }

                return _ActionTasks;
            }
        }





        public SystemCamera Camera
        {
            get
            {
                return CurrentRoom.Camera;
            }
        }

        /// <summary>
        /// The GameObject that contains GameObjects that describe responses to NPC dialogues and game events.
        /// </summary>
        /// <remarks>
        /// If this does not exist, then the system will create a "Flow" GameObject and
        /// add it as a child of this GameObject.
        /// </remarks>
        public GameObject Flow
        {
            get
            {
                if (_Flow == null)
                {
                    Transform temp = transform.Find("Flow");
                    if (temp != null)
                    {
                        _Flow = temp.gameObject;
                    }
                    else
                    {
                        _Flow = new GameObject();
                        _Flow.name = "Flow";
                        _Flow.transform.parent = transform;
                    }
                }
                return _Flow;
            }
        }

        /// <summary>
        /// The GameObject that contains GameObjects that describe the default optional phrases 
        /// </summary>
        /// <remarks>
        /// If this does not exist, then the system will create a "DefaultPhrases" GameObject and
        /// add it as a child of this GameObject.
        /// </remarks>
        public GameObject DefaultPhrases
        {
            get
            {
                if (_DefaultPhrases == null)
                {
                    Transform temp = transform.Find("DefaultPhrases");
                    if (temp != null)
                    {
                        _DefaultPhrases = temp.gameObject;
                    }
                    else
                    {
                        _DefaultPhrases = new GameObject();
                        _DefaultPhrases.name = "DefaultPhrases";
                        _DefaultPhrases.transform.parent = transform;
                    }
                }
                return _DefaultPhrases;
            }
        }

        public bool gamePaused
        {
            get
            {
                return _gamePaused;
            }
            set
            {
                bool old = _gamePaused;
                _gamePaused = value;
                if (_gamePaused)
                {
                    InteractionLock.Block(this);
                    if (!old && PauseGame != null)
                    {
                        PauseGame();
                    }
                }
                else
                {
                    InteractionLock.Unblock(this);
                    if (old && ResumeGame != null)
                    {
                        ResumeGame();
                    }
                }
            }
        }


        public event Action PauseGame;
        public event Action ResumeGame;

        public bool IsPlaced(ContentEntity entity)
        {
            return !String.IsNullOrEmpty(entity.SpawnedInScene);
        }

        public static event ChangeRoomEvent AnyRoomChangeEvent;
        public static event ChangeRoomEvent BeforeRoomChange;
        public static event ChangeRoomEvent AfterFadeOutOnRoomChange;
        public static event ChangeRoomEvent BeforePlacingOnRoomChange;
        public static event ChangeRoomEvent AfterPlacingOnRoomChange;
        public static event ChangeRoomEvent AfterFadeIn;
        public static event ChangeRoomEvent AfterRoomChange;

        /// <summary>
        /// Action that triggers a room change event, optionally triggering the appropiate sub event as well.
        /// Ids used in Event Scripts can be kept at a minimum this way, but the problem arises that there is no access
        /// to scripting to determine the specifics of the call. Thus, to which exit, entrance or camera, is the room being
        /// transfered to. We need both.
        /// </summary>
        /// <param name="evtData"></param>
        /// <returns></returns>
        protected virtual void OnRoomChanged(ChangeRoomEventData evtData)
        {
            var str = AnyRoomChangeEvent;
            if (str != null) str(evtData);
            switch(evtData.type) {
                case ChangeRoomEventType.BeforeChange:
                    if (BeforeRoomChange != null) BeforeRoomChange(evtData);
                    break;
                case ChangeRoomEventType.AfterFadeOut:
                    if (AfterFadeOutOnRoomChange != null) AfterFadeOutOnRoomChange(evtData);
                    break;
                case ChangeRoomEventType.BeforePlacing:
                    if (BeforePlacingOnRoomChange != null) BeforePlacingOnRoomChange(evtData);
                    break;
                case ChangeRoomEventType.AfterPlacing:
                    if (AfterPlacingOnRoomChange != null) AfterPlacingOnRoomChange(evtData);
                    break;
                case ChangeRoomEventType.AfterFadeIn:
                    if (AfterFadeIn != null) AfterFadeIn(evtData);
                    break;
                case ChangeRoomEventType.AfterChange:
                    if (AfterRoomChange != null) AfterRoomChange(evtData);
                    break;
            }
        }

        /// <summary>
        /// Return true if a room transition is in progress.
        /// </summary>
        public static bool inRoomChange
        {
            get
            {
                return _inRoomChange;
            }
        }

        /// <summary>
        /// An action that loads a scene with the specified name, optionally triggering
        /// the enter event for it.
        /// </summary>
        /// <param name="scene"></param>
        [Triggering("enter")]
        public void LoadScene(string scene, bool fade = true, bool moveToStartPoint = true, bool triggerEvent = true, System.Action cb = null)
        {
            RoomContent toLoad = scene;
            if (toLoad == null)
            {
                Debug.LogError("Tried to load unknown room " + scene);
                return;
            }
            StartCoroutine(ChangeSceneCoroutine(scene, fade, moveToStartPoint, triggerEvent, cb));
        }

        public void SwitchScene(string scene, bool fade = true, bool moveToStartPoint = true)
        {
            RoomContent toLoad = scene;
            if (toLoad == null)
            {
                Debug.LogError("Tried to load unknown room " + scene);
                return;
            }

            StartCoroutine(ChangeSceneCoroutine(scene, fade, moveToStartPoint, false, null));
        }

        /// <summary>
        /// Coroutine that handles actually changing the scene.
        /// </summary>
        /// <param name="scene"></param>
        private IEnumerator ChangeSceneCoroutine(string scene, bool fade = true, bool moveToStartPoint = true, bool triggerEvent = true, System.Action cb = null)
        {
            _inRoomChange = true;
            RoomContent roomToLoad = scene;
            if (roomToLoad == null)
            {
                Debug.LogError("Could not load room " + scene + " as it is not known to the system.");
                yield break;
            }
            foreach (var el in Instance.InterfaceElement.Values)
            {
                if (el.disableOnRoomChange)
                {
                    el.visible = false;
                }
            }
            RoomContent roomLeft = null;
            if (CurrentRoom != null)
            {
                roomLeft = CurrentRoom.content;
            }
            _inRoomChange = true;
            
            
            InteractionLock.Block(this);
            FlowLock.Block(this);

            ChangeRoomEventData evtData = new ChangeRoomEventData(roomLeft, roomToLoad);
            evtData.type = ChangeRoomEventType.BeforeChange;

            OnRoomChanged(evtData);

            if (CurrentRoom != null)
            {
                CurrentRoom.RemovedSpawned();
            }

            if (fade)
            {
                ScreenFader.FadeOut(SceneTransitionFadeTime);
            }


            AsyncOperation SceneLoadingOperation = null;
            if (!roomToLoad.loaded)
            {
                SceneLoadingOperation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(scene, UnityEngine.SceneManagement.LoadSceneMode.Additive);
                SceneLoadingOperation.allowSceneActivation = false;
            }

            if (roomToLoad.IsCloseUp)
            {
                _ParentRoom = CurrentRoom;
            }
            else
            {
                _ParentRoom = null;
            }

            if (fade)
            {
                while (!ScreenFader.isFadedOut)
                {
                    yield return null;
                }
            }


            if (SceneLoadingOperation != null)
            {
                SceneLoadingOperation.allowSceneActivation = true;
                yield return SceneLoadingOperation;
            }

            evtData.type = ChangeRoomEventType.AfterFadeOut;

            OnRoomChanged(evtData);

            if (CurrentRoom != null)
            {
                CurrentRoom.ResetAnimations();
            }

            if (CurrentRoom != null && (!roomToLoad.IsCloseUp))
            {
                yield return UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(CurrentRoom);
                
            }
            

            Room loadedRoom = Room.ByName[roomToLoad];
            if (UseGlobalLight && Instance.globalLight != null)
            {
                Instance.globalLight.SetStrength(loadedRoom.sunStrength);
            }
            if (!loadedRoom.IsCloseUp)
            {
                StopAllLoops();
            }
            InteractionLock.Free();
            FlowLock.Free();

            InteractionLock.Block(this);
            FlowLock.Block(this);
            _CurrentRoom = loadedRoom;
            _CurrentRoom.Camera.SetActiveCamera();

            Resources.UnloadUnusedAssets();


            evtData.type = ChangeRoomEventType.BeforePlacing;

            OnRoomChanged(evtData);

            CurrentRoom.Enter();

            if (!loadedRoom.IsCloseUp && moveToStartPoint)
            {
                foreach (var portal in CurrentRoom.portals)
                {
                    portal.Enter(roomLeft);
                }
                yield return null;
            }
            yield return 0;

            evtData.type = ChangeRoomEventType.AfterPlacing;
            OnRoomChanged(evtData);
            yield return 0;
            if (fade)
            {

                if (CurrentRoom.addBlackScreenDelay)
                {
                    yield return new WaitForSeconds(CurrentRoom.delayAmount);
                }
                ScreenFader.FadeIn(SceneTransitionFadeTime);
                while (!ScreenFader.isFadedIn)
                {
                    yield return null;
                }
                evtData.type = ChangeRoomEventType.AfterFadeIn;
                OnRoomChanged(evtData);
            }

            if (AutoSaveOnRoomChange && !CurrentRoom.PreventSavingOnRoomChange)
            {
                Save(null);
            }

            _inRoomChange = false;
            FlowLock.Unblock(this);
            InteractionLock.Unblock(this);

            evtData.type = ChangeRoomEventType.AfterChange;
            OnRoomChanged(evtData); 
            if (!SuppressEvents && triggerEvent)
            {
                new GameEvent("enter", scene).Trigger();
            }

            if (cb != null)
            {
                cb();
            }
        }

        public static string _SaveFileAbsoluteDataPath(string filename = null)
        {
            if (!String.IsNullOrEmpty(filename))
            {
                return Application.persistentDataPath + "/" + filename + ".save";
            }
            if (!String.IsNullOrEmpty(GameSettings.SaveGameSlot))
            {
                return Application.persistentDataPath + "/" + GameSettings.SaveGameSlot + ".save";
            }
            return Application.persistentDataPath + "/game.save";
        }
    }
}
