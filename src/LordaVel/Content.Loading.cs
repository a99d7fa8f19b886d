/*
 * Declares the data half of a partial Unity component, with no behaviour of its own. It holds
 * inspector-set entity categories, default sound clips and startup, autosave and screenshot
 * settings. It also holds private runtime state: rooms, the global light, lookups for condition
 * and action scripts, a pause flag and coroutine handles. A public static field exposes a Content
 * instance, and the static language and connection fields are shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LordaVel;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

namespace LordaVel
{
    public partial class Content : MonoBehaviour, IParasiteHolder
    {
        /// <summary>
        /// The first member, Default, has value 0, so a serialized field of this type that was
        /// never set in the inspector reads as Default.
        /// </summary>
        [Serializable]
        public enum EditorLoadingBehaviour
        {
            Default,
            AlwaysLoadFromCurrentScene,
            LoadPersistant
        }

        /// <summary>
        /// Public EntityCategory fields are serialized by Unity and filled in the inspector; any
        /// left unassigned stays null.
        /// </summary>
        public EntityCategory Friends;
        public EntityCategory LightBulbLED18Watt;
        public EntityCategory LightBulbHalogen77Watt;
        public EntityCategory LightBulb100Watt;
        public EntityCategory Screws_PetShop_Waterpump;
        public EntityCategory Sockets_PetShop_Seawater;
        public EntityCategory ScrewSlots_PetShop_Waterpump;
        public EntityCategory LightBulbs_PetShop_Seawater;
        public EntityCategory Fish_PetShop_Freshwater;
        public EntityCategory LightBulbHalogenMetal70Watt;
        public EntityCategory Fish_PetShop_Seawater;
        public EntityCategory Corals_PetShop_Seawater;
        public EntityCategory Anemones_PetShop_Seawater;
        public EntityCategory CompleteCells_RepairCafe_WorkBench;
        public EntityCategory CraftedSolders_RepairCafe_WorkBench;
        public EntityCategory SolderChargers_RepairCafe_WorkBench;
        public EntityCategory ScrewHexagons_MusicStore_Ventilation;
        public EntityCategory ScrewCrosss_MusicStore_Ventilation;
        public EntityCategory StancePositions_MusicStore;
        public EntityCategory ScrewSlotClamps_MusicStore_Ventilation;
        public EntityCategory ScrewSlotGears_MusicStore_Ventilation;
        public EntityCategory ScrewImbuss_MusicStore_Ventilation;
        public EntityCategory ScrewTerminals;
        public EntityCategory TerminalStripHoles;
        public EntityCategory CableCeilings_OutdoorStore_Lamp;
        public EntityCategory CableLamps_OutdoorStore_Lamp;
        public EntityCategory BulbLEDs;
        public EntityCategory LampHouses_HouseIndoors;
        public EntityCategory TinyBulbs_HouseIndoors_Map;
        public EntityCategory PanelSolars_HouseRoof;
        public EntityCategory CablePanels_HouseRoof_Solarpanels;
        public EntityCategory RedSnappers_HouseRoof_Shed;
        public EntityCategory PanelSolarReplacements_HouseRoof_Shed;
        public EntityCategory Hardeners;

        /// <summary>
        /// SerializeField lets the inspector set this private flag while other classes can neither
        /// read nor write it.
        /// </summary>
        [SerializeField, Tooltip("If Checked the Application will use multitouch input.")]
        private bool _useMultitouch;

        public bool InSkipMode = false;

        /// <summary>
        /// Static, so the value is shared by all Content components and outlives scene loads;
        /// nothing declared here assigns it.
        /// </summary>
        public static Content _Instance;

        /// <summary>
        /// Static and without an initializer, so it is null until some code assigns a language.
        /// </summary>
        private static string _currentLanguage;

        public bool SuppressEvents;

        /// <summary>
        /// These clips are assigned in the inspector; an unassigned one is null.
        /// </summary>
        [Tooltip("Default sound to play when clicking on navmesh.")] public AudioClip NavMeshClickSound;
        [Tooltip("Default sound to play when snapping.")] public AudioClip SnapSound;
        [Tooltip("Default sound to play when unsnapping.")] public AudioClip UnSnapSound;
        [Tooltip("Default sound to play when switching on.")] public AudioClip SwitchOnSound;
        [Tooltip("Default sound to play when switching off.")] public AudioClip SwitchOffSound;
        [Tooltip("Default sound to play when placing things in a closeup.")] public AudioClip PlaceSound;
        [Tooltip("The standars sound to play when a door is opened.")] public AudioClip OpenSound;
        [Tooltip("The standard sound to play when a door is closed")] public AudioClip CloseSound;

        private string _gameStarted;
        private float _timePlayed;
        /// <summary>
        /// Initialized to an empty string so reading it before a name is set never yields null.
        /// </summary>
        public string PlayerName = "";

        private ClickFeedback _click;

        private Room _ParentRoom;
        private Room _CurrentRoom;
        private LightSource _globalLight;

        /// <summary>
        /// Private, but serialized so the camera can be linked in the inspector.
        /// </summary>
        [SerializeField] private SystemCamera _MainCamera;

        public AudioMixer MainMixer;

        /// <summary>
        /// No initializer, so this int-keyed map is null until created.
        /// </summary>
        private Dictionary<int, ContentConditionScript> _FlowConditions;

        public LayerMask EntityLayerMask;

        [Tooltip("Indicates if the game should start automatically.")]
        public bool AutoStartGame;

        [Tooltip("Indicates if the save game should be loaded at start.")]
        public bool AutoLoadAtStart;

        [Tooltip("File used for automaticly saving. Leave blank to use standard file.")]
        public string AutoSaveFile;

        [Tooltip("Indicates if the game should be automaticly saved when the application quits.")]
        public bool AutoSaveAtApplicationQuit;

        public string StartSaveGame;
        public string JumpTo;

        [Tooltip("Indicates wheather or not the fade effect should be used when starting the game.")]
        public bool FadeOnStart;

        /// <summary>
        /// An unset inspector value falls back to Default, the enum's zero value.
        /// </summary>
        public EditorLoadingBehaviour editorBehaviour;

        public bool GameStarted;

        #region CONDITIONALS

        float _currentIdleTime;
        /// <summary>
        /// Static, so this record is shared by all instances rather than held per component.
        /// </summary>
        private static OneToOneConnections _snappedTo;
        /// <summary>
        /// Static like the snapped-to record, and so also shared across instances.
        /// </summary>
        private static ManyToOneConnections _poweredBy;

        /// <summary>
        /// Keyed by string, unlike the int-keyed flow conditions, and null until created.
        /// </summary>
        private Dictionary<string, ContentConditionScript> __ConditionScripts;

        /// <summary>
        /// Keeps plain System.Action callbacks apart from the Scripting.Task objects in the next
        /// map, though both are keyed by string.
        /// </summary>
        private Dictionary<string, System.Action> __ActionScripts;
        private Dictionary<string, LordaVel.Scripting.Task> __ActionTasks;

        private GameObject _Flow;
        private GameObject _DefaultPhrases;

        #endregion

        public string[] EventActions;
        public bool GameStartedWithSkip;

        #region GAMEMANAGER

        private bool _gamePaused;

        [Tooltip("If Checked the game will saved every time the player enters a new room.")]
        public bool AutoSaveOnRoomChange;

        [RoomName] public string StartScene;
        public bool PreventSavingWithoutQuest;

        /// <summary>
        /// An int field with no initializer, so it starts at 0 unless the inspector sets it.
        /// </summary>
        public int TimesLoaded;

        [Tooltip("If checked the game will make a screenshot when saving.")]
        public bool TakeScreenShotWithSaveGame;

        /// <summary>
        /// Only layers included in this mask are kept in the screenshot.
        /// </summary>
        [Tooltip("Layers to Include in the screenshot.")]
        public LayerMask ScreenshotLayerMask;

        [Tooltip("RenderTexture to use for screenshots.")]
        public RenderTexture ScreenshotRenderTexture;

        [Tooltip("GameObject to enable while saving.")]
        public GameObject saveIcon;

        /// <summary>
        /// Holds the handle StartCoroutine returns, which is the value StopCoroutine needs to halt
        /// that routine.
        /// </summary>
        private Coroutine saveIconCoroutine;
        /// <summary>
        /// Stored as the IEnumerator itself rather than a Coroutine handle, so it can be passed to
        /// StartCoroutine or StopCoroutine.
        /// </summary>
        private IEnumerator CurrentSaveWhenAllowedCoroutine;
        private bool _InRandomLineMode;
        private ContentEntity _selectedInInventory;
        private Action _doAfter;
        private GameEvent ThisEvent;

        #endregion
    }
}
