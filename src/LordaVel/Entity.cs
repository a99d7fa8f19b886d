/*
 * Binds a scene GameObject to its saved ContentEntity record and routes input, states, animation
 * and snapping through that record. Components are found lazily and cached, and several getters
 * prefer the active EntityState's own collider, rigidbody or dragable. Awake registers the
 * instance in the static ByName table and picks the default state. Start and OnEnable restore
 * position, visibility and state from the record, and OnDestroy saves the position and
 * unregisters. Pointer input runs from OnPointerDown through OnDrag to OnPointerUp: gestures
 * compete while dragging, and if none claims the press the release becomes a click, which may walk
 * the player to the marker before DoDefaultAction runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using System;
using System.Text.RegularExpressions;
using UnityEngine.SceneManagement;
using Spine;
using Spine.Unity;

namespace LordaVel
{
    public partial class Entity : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        /// <summary>
        /// Maps the record's name to the live instance. RegisterEntity fills it, and
        /// ForceRegisterAllActiveInstances clears and refills it. OnDestroy drops an entry only
        /// while it still points at the destroyed instance. A later registration under the same
        /// name replaces the earlier one.
        /// </summary>
        public static Dictionary<string, Entity> ByName = new Dictionary<string, Entity>();

        /// <summary>
        /// One entry of the placeholder table: a skin name, or empty for any skin, and the clips to
        /// pick from for that skin.
        /// </summary>
        [System.Serializable]
        public class PlaceholderTalkingSound
        {
            [SerializeField]
            public string BoundToSkin;
            [SerializeField]
            public AudioClip[] clips;
        }

        #region Snapable

        //Componennts
        private Snapable _snapable;
        /// <summary>
        /// Looked up lazily and cached once found; while the component is absent, each access
        /// queries the GameObject again.
        /// </summary>
        public Snapable snapable
        {
            get
            {
                if (_snapable == null)
                {
                    _snapable = GetComponent<Snapable>();
                }
                return _snapable;
            }
        }

        /// <summary>
        /// Reads and writes the snap link as stored on the saved record, so the link lives with the
        /// record rather than with the component; the conversions between SnapTarget and the stored
        /// string belong to those types.
        /// </summary>
        public SnapTarget SnappedTo
        {
            get { return (SnapTarget)contentEntity.snappedTo; }
            set { contentEntity.snappedTo = (string)value; }
        }

        #endregion
        #region Subentity

        /// <summary>
        /// Together with _ParentEntity this caches the parent lookup. The parent is checked once
        /// and a miss is remembered too, so reparenting after the first access is not noticed.
        /// </summary>
        private bool _checkedIfThisIsASubentity = false;
        private Entity _ParentEntity = null;
        /// <summary>
        /// Unlike ParentEntity, this tests the whole ancestry. Transform.IsChildOf also returns
        /// true when e is this entity itself.
        /// </summary>
        public bool IsSubEntityOf(Entity e)
        {
            if (e == null)
            {
                return false;
            }
            return transform.IsChildOf(e.transform);
        }

        /// <summary>
        /// True only when the direct parent Transform carries an Entity; an Entity further up the
        /// hierarchy does not count.
        /// </summary>
        public bool IsSubEntity
        {
            get
            {
                return ParentEntity != null;
            }
        }

        public Entity ParentEntity
        {
            get
            {
                if (!_checkedIfThisIsASubentity)
                {
                    if (transform.parent != null)
                    {
                        _ParentEntity = transform.parent.GetComponent<Entity>();
                    }
                    _checkedIfThisIsASubentity = true;

                }
                return _ParentEntity;
            }
        }
        #endregion
        #region Snapping

        /// <summary>
        /// Releases both directions: first this entity from whatever holds it, then whatever is
        /// attached to this entity. Both UnSnap calls pass false.
        /// </summary>
        public void UnSnap()
        {
            UnSnapFromTarget();
            UnSnapAttached();
        }

        public void UnSnapFromTarget()
        {
            if (snapable != null)
            {
                snapable.UnSnap(false);
            }
        }

        public void UnSnapAttached()
        {
            if (snapTarget != null)
            {
                snapTarget.UnSnap(false);
            }
        }

        /// <summary>
        /// Depends on the link stored on the saved record, not on the Snapable component.
        /// </summary>
        public bool IsSnappedToSomething
        {
            get
            {
                return SnappedTo != null;
            }
        }

        //Componennts
        private SnapTarget _snapTarget;

        public SnapTarget snapTarget
        {
            get
            {
                if (_snapTarget == null)
                {
                    _snapTarget = GetComponent<SnapTarget>();
                }
                return _snapTarget;
            }
        }

        /// <summary>
        /// Unity's null check on SnappedHere filters out destroyed components, so callers get a
        /// real null instead of a dead reference.
        /// </summary>
        public Snapable SnappedHere
        {
            get
            {
                if (snapTarget != null && snapTarget.SnappedHere)
                {
                    return snapTarget.SnappedHere;
                }
                return null;
            }
        }

        public bool IsSomethingSnappedHere
        {
            get
            {
                return SnappedHere != null;
            }
        }

        #endregion

        #region States

        //States
        [SerializeField]
        private EntityState[] _states;

        //Rope
        public Rope connectedRope;
        public DrawCable connectedCable;
        //End Rope

        public void UpdateStates()
        {
            // Collects EntityState components from direct children only, in hierarchy order. Names
            // are trimmed here so that the exact-name lookups in currentState and TryToSetState
            // still match names typed with stray spaces. Each collected state also gets
            // StoreTransformValues called.
            List<EntityState> states = new List<EntityState>();

            foreach (Transform child in transform)
            {
                EntityState state = child.gameObject.GetComponent<EntityState>();
                if (state != null)
                {
                    state.name = state.name.Trim();
                    state.StoreTransformValues();
                    states.Add(state);
                }
            }

            _states = states.ToArray();
        }

        /// <summary>
        /// Rescans the children whenever the array is empty, so an entity without state children
        /// rescans on every access. Once a scan finds states, the array is reused until
        /// UpdateStates is called again.
        /// </summary>
        public EntityState[] states
        {
            get
            {
                if (_states == null || _states.Length == 0)
                {
                    UpdateStates();
                }
                return _states;
            }
        }

        #endregion

        #region Attachable/Attched Behaviours

        //Attached behaviours
        private EntityState _defaultState = null;//The state that is enabled on awake
        private EntityState _activeState = null;//The state that is currently enabled
        private IEntityBehaviour[] _attachedBehaviours;//Behaviours that are inside the body (our children e.g.)

        /// <summary>
        /// Cached after the first read; call UpdateAttachedBehaviours when behaviours are added or
        /// removed at runtime. GetComponents looks at this GameObject only, not at its children.
        /// </summary>
        public IEntityBehaviour[] attachedBehaviours
        {
            get
            {
                if (_attachedBehaviours == null)
                {
                    _attachedBehaviours = GetComponents<IEntityBehaviour>();
                }
                return _attachedBehaviours;
            }
        }

        public void UpdateAttachedBehaviours()
        {
            _attachedBehaviours = GetComponents<IEntityBehaviour>();
        }

        /// <summary>
        /// Serialized so the list gathered in the editor survives; a null list is rebuilt through
        /// the subEntities getter.
        /// </summary>
        [SerializeField]
        private List<Entity> _subEntities;

        public void UpdateSubEntites()
        {

            // Rebuilds the direct-child Entity list, then reconciles every state's
            // SubEntitySettings with it. Example: children A and B, and a state holding settings
            // for A and C. C is removed because it is no longer a child, A is kept, and a new
            // setting is added for B, leaving A and B.
            List<Entity> subEntities = new List<Entity>();

            foreach (Transform child in transform)
            {
                Entity subEntitiy = child.gameObject.GetComponent<Entity>();
                if (subEntitiy != null)
                {
                    subEntities.Add(subEntitiy);
                }
            }

            _subEntities = subEntities;

            foreach (var state in states)
            {
                List<EntityStateSubEntitySettings> entitiesToDelete = new List<EntityStateSubEntitySettings>();
                // Starts as all child entities and loses each one that already has a setting;
                // whatever remains after the next loop needs a new setting.
                List<Entity> entitiesCurrentlySet = new List<Entity>();

                foreach (var entity in this.subEntities)
                {
                    entitiesCurrentlySet.Add(entity);
                }

                // A setting is marked for removal when its subEntity is null or no longer a direct
                // child. The list is changed only after this loop, because removing from a List
                // while enumerating it throws.
                foreach (var entitySettings in state.SubEntitySettings)
                {
                    if (entitySettings.subEntity == null || !_subEntities.Contains(entitySettings.subEntity))
                    {
                        entitiesToDelete.Add(entitySettings);
                    }
                    if (entitiesCurrentlySet.Contains(entitySettings.subEntity))
                    {
                        entitiesCurrentlySet.Remove(entitySettings.subEntity);
                    }
                }
                foreach (var entity in entitiesToDelete)
                {
                    state.SubEntitySettings.Remove(entity);
                }
                foreach (var entity in entitiesCurrentlySet)
                {
                    state.SubEntitySettings.Add(new EntityStateSubEntitySettings(entity));
                }
            }
        }

        public List<Entity> subEntities
        {
            get
            {
                if (_subEntities == null)
                {
                    UpdateSubEntites();
                }
                return _subEntities;
            }
        }

        #endregion

        #region State managment
        /// <summary>
        /// Setting this switches states. The old state gets SetStateInactive and the new one
        /// SetStateActive, every state GameObject except the new one is deactivated, and the new
        /// state's name is written to the record. Assigning null means the default state chosen in
        /// Awake. With no states and a different value, the setter does nothing.
        /// </summary>
        public EntityState currentEntityState
        {
            get
            {
                return _activeState;
            }
            set
            {
                //If in this case an entity does not have a state 
                //we set the active state to default

                // If the set value is the same as the active state..
                //we activate it 
                //This is probably needed when switching something on and off or open close several times to ensure the correct state is now active
                if (value == _activeState)
                {
                    // Re-assigning the current state only re-runs SetStateActive; no GameObjects
                    // are toggled and the record is not written.
                    if (_activeState != null)
                    {
                        _activeState.SetStateActive();
                    }
                    return;
                }
                else if (states != null && states.Length > 0)
                {
                    EntityState newState = value;
                    // If we specifically set the state to null we reset to the default state
                    if (value == null)
                    {
                        newState = _defaultState;
                    }

                    // Reached only when null was assigned while the default state is already
                    // active, so _activeState is not null here and is simply reactivated.
                    if (newState == _activeState)
                    {
                        _activeState.SetStateActive();
                        return;
                    }

                    //inactivate current state
                    if (_activeState != null)
                    {
                        _activeState.SetStateInactive();
                    }

                    //activate new state
                    _activeState = newState;
                    if (_activeState != null)
                    {
                        _activeState.SetStateActive();
                    }

                    //Disable not needed states
                    foreach (var state in states)
                    {
                        if (state != null)
                        {
                            // Only the new state's GameObject stays active; if newState is null,
                            // every state object goes inactive.
                            state.gameObject.SetActive(state == newState);
                        }
                    }
                    // The active state's name, empty when no state is active, is written to the
                    // saved record, so it can be restored later by TryToSetState.
                    contentEntity.state = currentState;
                }
            }
        }

        public string currentState
        {
            get
            {
                // if no state is active and we have states it means we have set no default state
                // as a result we return an empty string telling there is no state
                if (states.Length > 0 && _activeState != null)
                {
                    return _activeState.name;
                }
                else
                {
                    return string.Empty;
                }

            }
            // Name-based access to currentEntityState. An empty value or the word default selects
            // the default state. Any other name picks the first state with exactly that name, and
            // an unknown name changes nothing. The _states field itself is checked rather than the
            // states getter, so nothing happens while that field is null.
            set
            {
                if (currentState == value) { return; }
                if (_states == null) { return; }


                if (string.IsNullOrEmpty(value) || value == "default")
                {
                    currentEntityState = _defaultState;
                }
                else
                {
                    foreach (var state in states)
                    {
                        if (state != null && state.name == value)
                        {
                            currentEntityState = state;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trims the name, activates the first state with that name and returns true. On a null,
        /// empty or unknown name it returns false, and it falls back to the default state only if
        /// no state is active yet, so an already active state is kept. Example: ' open ' finds a
        /// state named open, while 'missing' leaves an active closed state as it is.
        /// </summary>
        public bool TryToSetState(string statename)
        {
            if (!string.IsNullOrEmpty(statename))
            {
                string lookingForState = statename.Trim();
                foreach (var state in states)
                {
                    if (state != null && state.name == lookingForState)
                    {
                        currentEntityState = state;
                        return true;
                    }
                }
            }

            //set default state if no state is given
            if (_activeState == null)
            {
                currentEntityState = _defaultState;
            }

            return false;
        }

        /// <summary>
        /// Activates the current state
        /// </summary>
        public void ReactiveState()
        {
            if (_activeState != null)
            {
                _activeState.SetStateActive();
            }
        }

        /// <summary>
        /// Compares this entity's record with the record the game holds as the player; each access
        /// repeats the lookup of the implicit ContentEntity conversion.
        /// </summary>
        public bool IsPlayer
        {
            get
            {
                return this.contentEntity == Content.Instance.PlayerEntity;
            }
        }

        #endregion

        #region Cloth managment
        /// <summary>
        /// Clears the name table and registers every Entity that FindObjectsOfType returns. By
        /// default that call returns only components on active objects, so inactive entities stay
        /// out of the table until they register themselves.
        /// </summary>
        public static void ForceRegisterAllActiveInstances()
        {
            Entity.ByName.Clear();
            Entity[] entities = FindObjectsOfType<Entity>();
            foreach (var entity in entities)
            {
                entity.RegisterEntity();
            }
        }

        /// <summary>
        /// Sets a Spine slot to the named attachment on the skeleton driven by skeletonAnimator;
        /// without a skeletonAnimator, nothing happens.
        /// </summary>
        public void SetCloth(string slot, string cloth)
        {
            if (skeletonAnimator != null)
            {
                skeletonAnimator.Skeleton.SetAttachment(slot, cloth);
            }
        }

        #endregion

        /// <summary>
        /// Looks the record up by the GameObject name first, then by that name plus an underscore
        /// and the room name. Example: an entity named Door in a room named Hall is found under
        /// Door, or failing that under Door_Hall; if neither key exists, the result is null.
        /// </summary>
        public static implicit operator ContentEntity(Entity entity)
        {
            if (entity == null)
            {
                return null;
            }

            if (ContentEntity.ByName.ContainsKey(entity.name))
            {
                return ContentEntity.ByName[entity.name];
            }
            else if (entity.room != null && ContentEntity.ByName.ContainsKey(entity.name + "_" + entity.room.name))
            {
                return ContentEntity.ByName[entity.name + "_" + entity.room.name];
            }
            return null;

        }

        /// <summary>
        /// The record's name is preferred over the GameObject name; the two can differ when the
        /// record was found under its room-qualified key.
        /// </summary>
        public static implicit operator string(Entity entity)
        {
            if (entity.contentEntity != null)
            {
                return entity.contentEntity.name;
            }
            else
            {
                return entity.name;
            }
        }


        /// <summary>
        /// Not cached: every access repeats the dictionary lookups of the implicit conversion.
        /// </summary>
        public ContentEntity contentEntity
        {
            get
            {
                return this;
            }
        }

        #region Components

        private Room _room;
        /// <summary>
        /// Nearest Room on this GameObject or up its hierarchy, cached once found.
        /// </summary>
        public Room room
        {
            get
            {
                if (_room == null)
                {
                    _room = GetComponentInParent<Room>();
                }
                return _room;
            }
        }

        private IOpenable _openable;
        public IOpenable openable
        {
            get
            {
                if (_openable == null)
                {
                    _openable = GetComponent<IOpenable>();
                }
                return _openable;
            }
        }

        private Collider2D _collider2D;
        /// <summary>
        /// The active state's own collider takes precedence, so switching states can change which
        /// collider input and physics code see. Otherwise this GameObject's collider is cached and
        /// returned.
        /// </summary>
        public Collider2D attachedCollider2D
        {
            get
            {
                if (_activeState != null && _activeState.attachedCollider2D != null)
                {
                    return _activeState.attachedCollider2D;
                }
                if (_collider2D == null)
                {
                    _collider2D = GetComponent<Collider2D>();
                }
                return _collider2D;
            }
        }

        private Rigidbody2D _rigidbody2D;
        /// <summary>
        /// Same precedence as attachedCollider2D: the active state's rigidbody first, then the
        /// cached one on this GameObject.
        /// </summary>
        public Rigidbody2D attachedRigidbody2D
        {
            get
            {
                if (_activeState != null && _activeState.attachedRigidbody2D != null)
                {
                    return _activeState.attachedRigidbody2D;
                }
                if (_rigidbody2D == null)
                {
                    _rigidbody2D = GetComponent<Rigidbody2D>();
                }
                return _rigidbody2D;
            }
        }

        /// <summary>
        /// Reads come from the record. Writes go to the record and then to the IOpenable component,
        /// each only when its value differs, so the two stay in step.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return contentEntity.IsOpen;
            }
            set
            {
                if (contentEntity.IsOpen != value)
                {
                    contentEntity.IsOpen = value;
                }

                if (openable != null && openable.IsOpen != value)
                {
                    openable.IsOpen = value;
                }
            }
        }

        /// <summary>
        /// Unlike IsOpen, writing this updates only the record; the ISwitchable component is not
        /// touched here.
        /// </summary>
        public bool IsSwitchedOn
        {
            get
            {
                return contentEntity.IsSwitchedOn;
            }
            set
            {
                if (contentEntity.IsSwitchedOn != value)
                {
                    contentEntity.IsSwitchedOn = value;
                }
            }
        }

        private Dragable _dragable;

        /// <summary>
        /// The active state's Dragable takes precedence over the one on this GameObject, so a state
        /// can carry its own drag behaviour.
        /// </summary>
        public Dragable dragable
        {
            get
            {
                if (_activeState != null && _activeState.dragable != null)
                {
                    return _activeState.dragable;
                }

                if (_dragable == null)
                {
                    _dragable = GetComponent<Dragable>();
                }
                return _dragable;
            }
        }

        private SkinChanger _skinChanger;
        /// <summary>
        /// Searches this GameObject and its active children, as GetComponentInChildren does without
        /// the includeInactive flag.
        /// </summary>
        public SkinChanger skinChanger
        {
            get
            {
                if (_skinChanger == null)
                {
                    _skinChanger = GetComponentInChildren<SkinChanger>();
                }
                return _skinChanger;
            }
        }

        private Movement _movement;
        public Movement movement
        {
            get
            {
                if (_movement == null)
                {
                    _movement = GetComponent<Movement>();
                }
                return _movement;
            }
        }

        private DialogueBox _dialogueBox;
        /// <summary>
        /// Passing true includes inactive children, so a dialogue box that starts hidden is still
        /// found.
        /// </summary>
        public DialogueBox dialogueBox
        {
            get
            {
                if (_dialogueBox == null)
                {
                    _dialogueBox = GetComponentInChildren<DialogueBox>(true);
                }
                return _dialogueBox;
            }
        }

        private LipSync _lipSync;
        public LipSync lipSync
        {
            get
            {
                if (_lipSync == null)
                {
                    _lipSync = GetComponent<LipSync>();
                }
                return _lipSync;
            }
        }

        [SerializeField]
        private AudioSource _audioSource;
        /// <summary>
        /// A serialized reference wins; otherwise the first AudioSource on this object or an active
        /// child is found and cached.
        /// </summary>
        public AudioSource audioSource
        {
            get
            {
                if (_audioSource == null)
                {
                    _audioSource = GetComponentInChildren<AudioSource>();
                }
                return _audioSource;
            }
        }

        private Transform _cameraTarget;

        //Camera target what is this used for?
        public Transform cameraTarget
        {
            // Transform.Find with a plain name searches direct children only, so the target must
            // be an immediate child called CameraTarget.
            get
            {
                if (_cameraTarget == null)
                {
                    _cameraTarget = transform.Find("CameraTarget");
                }
                return _cameraTarget;
            }
        }

        [SerializeField]
        [Tooltip("Placeholder sound for lines with no audio for audioClip. Lines can be bound to certain skins. Leave bound to Skin Field empty for default option. Enter Sounds bound to specific skin before default value. ")]
        private PlaceholderTalkingSound[] PlaceholderTalkingSounds;

        /// <summary>
        /// Returns a random placeholder talking sound for the current skin, or the default one
        /// </summary>
        public AudioClip TalkSoundPlaceholder
        {
            // Entries are checked in array order, and the first one whose BoundToSkin is empty or
            // equals the record's skin wins. A default entry placed first therefore hides every
            // skin-specific entry after it. If the winning entry has no clips, the result is null
            // and later entries are not tried. Integer Random.Range excludes its upper bound, so
            // any index from 0 to Length-1 can be chosen.
            get
            {
                if (PlaceholderTalkingSounds == null || PlaceholderTalkingSounds.Length == 0)
                {
                    return null;
                }
                foreach (var sound in PlaceholderTalkingSounds)
                {
                    if (string.IsNullOrEmpty(sound.BoundToSkin) || sound.BoundToSkin == contentEntity.Skin)
                    {
                        if (sound.clips == null || sound.clips.Length == 0)
                        {
                            return null;
                        }
                        return sound.clips[UnityEngine.Random.Range(0, sound.clips.Length)];
                    }
                }
                return null;
            }
        }

        private ISwitchable _switchable;
        public ISwitchable switchable
        {
            get
            {
                if (_switchable == null)
                {
                    _switchable = GetComponent<ISwitchable>();
                }
                return _switchable;
            }
        }

        [SerializeField]
        [Tooltip("The Marker this Entity is attached to. If there is none assigned and a Marker it might be attached on runtime.")]
        private Marker _marker;

        /// <summary>
        /// Returns the marker component attached to this entity
        /// </summary>
        public Marker marker
        {
            // Without a serialized marker, this searches this object and its active children. A
            // single marker is taken directly. With several, the last one whose GameObject is
            // named Marker is taken. With none, or with several of which none is named Marker, the
            // result stays null and the search repeats on the next access.
            get
            {
                if (_marker == null)
                {
                    Marker[] markers = GetComponentsInChildren<Marker>();
                    if (markers.Length == 1)
                    {
                        _marker = GetComponentInChildren<Marker>();
                    }
                    else if (markers.Length > 1)
                    {
                        foreach ( var m in markers)
                        {
                            if(m.gameObject.name == "Marker")
                            {
                                _marker = m;
                            }
                        }
                    }                        
                }
                return _marker;
            }
        }


        /// <summary>
        /// Returns the marker whose game object is of name; expect gameObject MUST be off child of the same name, exists, but not have a marker component.
        /// </summary>
        /// <returns></returns>
        public Marker MarkerByName(string name)
        {
            // Takes the last child marker whose GameObject has the given name, and falls back to
            // the default marker when none matches.
            Marker[] markers = GetComponentsInChildren<Marker>();
            Marker foundMarker = null;

            if (markers.Length > 0)
            {
                foreach (Marker m in markers)
                {
                    if (m.gameObject.name == name)
                    {
                        foundMarker = m;
                    }
                }
            }

            return (foundMarker != null) ? foundMarker : marker;
        }

        /// <summary>
        /// Generates a marker. Checks if a marker is already there. If so it does not generate another one.
        /// </summary>
        public void GenerateMarker()
        {
            // Because the marker getter searches the children, any existing child marker counts
            // here and prevents a new one.
            if (marker != null)
            {
                return;
            }
            RegenerateMarker();

        }

        [Tooltip("If Checked the Entity will try to automatically generate markers on awake.")]
        public bool AutoGenerateMarker = true;

        /// <summary>
        /// This will always generate a new marker. Also changes called on markers through click events.
        /// </summary>
        public void RegenerateMarker()
        {
            // Markers flagged DoNotRegenerate keep their position. Without a room or a room
            // movement area, the method returns and leaves the marker untouched.
            if(marker != null && marker.DoNotRegenerate)
            {
                return;
            }

            if (room == null || room.roomMovementArea == null)
            {
                return;
            }

            INavigationSupplier nav = room.roomMovementArea;

            //we try to find a reachable point for a mouse at the position of this entity
            if (nav != null)
            {
                // The entity's position is first pulled into the walkable area. If it is not
                // reachable, it moves to the point GetReachablePoint returns and then 0.1 units
                // further in the same direction. Example: entity at (5, 3) and reachable point (5,
                // 1): the offset (0, -2) grows to (0, -2.1), giving (5, 0.9).
                Vector2 projectedPosition = transform.position;
                Vector2 reachablePosition = projectedPosition;
                if (!nav.IsPointReachable(projectedPosition))
                {
                    reachablePosition = nav.GetReachablePoint(projectedPosition);
                    Vector2 direction = reachablePosition - projectedPosition;
                    direction += direction.normalized * 0.1f;
                    projectedPosition += direction;
                }

                // Candidate spots GrabDistance to each side are tested the same way. A side counts
                // as unreachable only if it still fails after being pulled in. Example: with
                // GrabDistance 1 and projectedPosition (5, 0.9), the tests start at (4, 0.9) and
                // (6, 0.9).
                Vector2 leftTestPosition = projectedPosition + Content.Instance.GrabDistance * Vector2.left;
                bool leftUnreachable = false;
                if (!nav.IsPointReachable(leftTestPosition))
                {
                    Vector2 left = nav.GetReachablePoint(leftTestPosition);
                    Vector2 direction = left - leftTestPosition;
                    leftTestPosition = left + direction.normalized * 0.1f;
                    leftUnreachable = !nav.IsPointReachable(leftTestPosition);
                }

                Vector2 rightTestPosition = projectedPosition + Content.Instance.GrabDistance * Vector2.right;
                bool rightUnreachable = false;
                if (!nav.IsPointReachable(rightTestPosition))
                {
                    Vector2 right = nav.GetReachablePoint(rightTestPosition);
                    Vector2 direction = right - rightTestPosition;
                    rightTestPosition = right + direction.normalized * 0.1f;
                    rightUnreachable = !nav.IsPointReachable(rightTestPosition);
                }

                //If nothing is reachable leave it where it is
                if (leftUnreachable && rightUnreachable)
                {
                    //pass
                }
                //if the right one is reachable, take it
                else if (leftUnreachable)
                {
                    projectedPosition = rightTestPosition;
                }
                //if the left one is reachable
                else if (rightUnreachable)
                {
                    projectedPosition = leftTestPosition;
                }
                else
                {
                    // When both sides are usable, the choice compares, for each side, how far its
                    // horizontal offset from projectedPosition differs from GrabDistance.
                    if (Mathf.Abs(Content.Instance.GrabDistance - Mathf.Abs(projectedPosition.x - rightTestPosition.x))
                        < Mathf.Abs(Content.Instance.GrabDistance - Mathf.Abs(projectedPosition.x - leftTestPosition.x)))
                    {
                        projectedPosition = leftTestPosition;
                    }
                    else
                    {
                        projectedPosition = rightTestPosition;
                    }
                }

                // An existing marker GameObject is reused and moved. Otherwise a new child named
                // Marker with a Marker component is created, which matches the marker getter's
                // name rule.
                GameObject go = null;
                if (_marker != null)
                {
                    go = _marker.gameObject;
                }
                else
                {
                    go = new GameObject("Marker", typeof(Marker));
                }

                // Assigning transform.parent keeps the world position, and position is then set in
                // world space, so the marker lands exactly on projectedPosition with a z of 0
                // taken from the Vector2.
                go.transform.parent = transform;
                go.transform.position = projectedPosition;

                if (_marker == null)
                {
                    _marker = go.GetComponent<Marker>();
                }
            }
        }

        #endregion
        #region Trigger

        /// <summary>
        /// Each trigger event exists per instance and as a static Any version that hears every
        /// entity; RaiseTriggerEvent fires both.
        /// </summary>
        public event TriggerEvent TriggerEnter;
        public static event TriggerEvent AnyTriggerEnter;

        public event TriggerEvent TriggerStay;
        public static event TriggerEvent AnyTriggerStay;

        public event TriggerEvent TriggerExit;
        public static event TriggerEvent AnyTriggerExit;

        public event TriggerEvent TriggerChange;
        public static event TriggerEvent AnyTriggerChange;

        /// <summary>
        /// Builds one TriggerEventData and sends it first to the TriggerChange pair, instance then
        /// static, and then to the pair for the given type. Any type other than Stay or Enter goes
        /// to the Exit pair.
        /// </summary>
        public void RaiseTriggerEvent(Collider2D col, TriggerEventData.Type type)
        {
            TriggerEventData data = new TriggerEventData();
            data.collider = col;
            data.triggeredOn = this;
            data.type = type;
            if (TriggerChange != null)
            {
                TriggerChange(data);
            }
            if (AnyTriggerChange != null)
            {
                AnyTriggerChange(data);
            }

            TriggerEvent instanceEvent = null;
            TriggerEvent staticEvent = null;
            if (type == TriggerEventData.Type.Stay)
            {
                instanceEvent = TriggerStay;
                staticEvent = AnyTriggerStay;
            }
            else if (type == TriggerEventData.Type.Enter)
            {
                instanceEvent = TriggerEnter;
                staticEvent = AnyTriggerEnter;
            }
            else
            {
                instanceEvent = TriggerExit;
                staticEvent = AnyTriggerExit;
            }
            if (instanceEvent != null)
            {
                instanceEvent(data);
            }
            if (staticEvent != null)
            {
                staticEvent(data);
            }
        }

        /// <summary>
        /// Unity calls these for 2D trigger contacts on this GameObject's colliders; each one
        /// forwards the contact with its matching type.
        /// </summary>
        void OnTriggerEnter2D(Collider2D col)
        {
            RaiseTriggerEvent(col, TriggerEventData.Type.Enter);
        }

        void OnTriggerStay2D(Collider2D col)
        {
            RaiseTriggerEvent(col, TriggerEventData.Type.Stay);
        }

        void OnTriggerExit2D(Collider2D col)
        {
            RaiseTriggerEvent(col, TriggerEventData.Type.Exit);
        }

        #endregion

        #region Shadow and Animation

        [SerializeField]
        private Transform _body; // The Body on which the animation run
        /// <summary>
        /// Cached once found. Transform.Find searches direct children for Body, and a miss is
        /// searched again on the next access.
        /// </summary>
        public Transform body
        {
            get
            {
                if (_body == null)
                {
                    _body = transform.Find("Body");
                }
                return _body;
            }
        }

        private bool _checkedForShadow = false;
        [SerializeField]
        private Transform _shadow; // the shadow hm....
        /// <summary>
        /// Unlike body, a missing Shadow child is searched for only once, so a shadow added later
        /// is found only if assigned in the inspector.
        /// </summary>
        public Transform shadow
        {
            get
            {
                if (_shadow == null && !_checkedForShadow)
                {
                    _shadow = transform.Find("Shadow");
                    _checkedForShadow = true;
                }
                return _shadow;
            }
        }
        public bool HasShadow
        {
            get
            {
                return shadow != null;
            }
        }
        /// <summary>
        /// Reads activeInHierarchy, so the shadow reports hidden whenever the entity itself is
        /// inactive. The setter changes only the shadow's own active flag.
        /// </summary>
        public bool shadowVisible
        {
            get
            {
                if (HasShadow == false)
                {
                    return false;
                }
                return shadow.gameObject.activeInHierarchy;
            }
            set
            {
                if (HasShadow)
                {
                    shadow.gameObject.SetActive(value);
                }
            }
        }

        [Tooltip("The Spine.SkeletonUtility component to use for animation. If this field is left blank the component attached to this GameObject or one of its children will be automaticly assinged.")]
        [SerializeField]
        private SkeletonUtility _skeletonUtility;
        /// <summary>
        /// Searches this object and its active children first, and the Body child second.
        /// </summary>
        private SkeletonUtility skeletonUtitlity
        {
            get
            {
                if (_skeletonUtility == null)
                {
                    _skeletonUtility = GetComponentInChildren<SkeletonUtility>();
                    if ((_skeletonUtility == null) && (body != null))
                    {
                        _skeletonUtility = body.GetComponent<SkeletonUtility>();
                    }
                }
                return _skeletonUtility;
            }
        }

        [Tooltip("The Spine.SkeletonAnimator component to use for the animation.")]
        [SerializeField]
        private SkeletonAnimator _skeletonAnimator;
        /// <summary>
        /// Looks on this GameObject first and on the Body child second; SetCloth, Skin, LookLeft
        /// and LookRight all depend on it.
        /// </summary>
        public SkeletonAnimator skeletonAnimator
        {
            get
            {
                if (_skeletonAnimator == null)
                {
                    _skeletonAnimator = GetComponent<SkeletonAnimator>();
                    if ((_skeletonAnimator == null) && (body != null))
                    {
                        _skeletonAnimator = body.GetComponent<SkeletonAnimator>();
                    }
                }
                return _skeletonAnimator;
            }
        }

        [Tooltip("The Animator component to use for animation.")]
        [SerializeField]
        private Animator _mechanimAnimator;
        /// <summary>
        /// When a Body child exists, only its Animator is used and this GameObject's is not tried;
        /// without Body, this GameObject's Animator is used.
        /// </summary>
        public Animator mechanimAnimator
        {
            get
            {
                if (_mechanimAnimator == null)
                {
                    if (body != null)
                    {
                        _mechanimAnimator = body.GetComponent<Animator>();
                    }
                    else
                    {
                        _mechanimAnimator = GetComponent<Animator>();
                    }
                }
                return _mechanimAnimator;
            }
        }

        /// <summary>
        /// Speed captured by PauseAnimation and restored by ResumeAnimation; Awake hooks both to
        /// the game's pause and resume events.
        /// </summary>
        private float _animationSpeedBackup = 1.0f;
        public void PauseAnimation()
        {
            if (mechanimAnimator != null)
            {
                _animationSpeedBackup = mechanimAnimator.speed;
                mechanimAnimator.speed = 0;
            }
        }

        public void ResumeAnimation()
        {
            if (mechanimAnimator != null)
            {
                mechanimAnimator.speed = _animationSpeedBackup;
            }
        }

        [Tooltip("The SpriteRenderer component to use in case no spine component is attached.")]
        [SerializeField]
        private SpriteRenderer _spriteRenderer;
        /// <summary>
        /// Looks on the Body child first and on this GameObject second.
        /// </summary>
        public SpriteRenderer spriteRenderer
        {
            get
            {
                if (_spriteRenderer == null && body != null)
                {
                    _spriteRenderer = body.GetComponent<SpriteRenderer>();
                }
                if (_spriteRenderer == null)
                {
                    _spriteRenderer = GetComponent<SpriteRenderer>();
                }
                return _spriteRenderer;
            }
        }

        /// <summary>
        /// Reads the Spine skin name, or an empty string without a skeleton or skin; setting
        /// ignores null or empty names.
        /// </summary>
        public string Skin
        {
            get
            {
                if (skeletonAnimator != null && skeletonAnimator.skeleton != null && skeletonAnimator.skeleton.Skin != null)
                {
                    return skeletonAnimator.skeleton.Skin.name;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (skeletonAnimator != null && !string.IsNullOrEmpty(value))
                {
                    skeletonAnimator.skeleton.SetSkin(value);
                }
            }
        }

        /// <summary>
        /// Plays the animation.
        /// </summary>
        public void PlayAnimation(string anim, Action doAfter = null)
        {
            // In skip mode, the animation is not played and doAfter runs at once. Otherwise
            // CrossFade blends into the named state over 0.1 of its normalized length, and doAfter
            // is registered to run when that state is left. Without an Animator, doAfter runs
            // immediately, so callers still get their callback in the branches that do not
            // animate.
            if (Content.Instance.InSkipMode)
            {
                if (doAfter != null) { doAfter(); }
                return;
            }
            if (mechanimAnimator != null)
            {
                mechanimAnimator.CrossFade(anim, 0.1f);
                if (doAfter != null)
                {
                    AnimationCallback.AddOnExit(mechanimAnimator, anim, doAfter);
                }
            }
            else
            {
                if (doAfter != null) { doAfter(); }
            }
        }

        /// <summary>
        /// Marks that the art itself faces left, which reverses the FlipX value used by LookLeft
        /// and LookRight.
        /// </summary>
        public bool _CharacterLooksLeft = false;

        public void LookLeft()
        {
            // Which FlipX value means "left" depends on the art's base facing, given by
            // _CharacterLooksLeft. Entities without Spine use the same facing rule on their sprite.
            if (skeletonAnimator != null)
            {
                skeletonAnimator.skeleton.FlipX = _CharacterLooksLeft;
            }
            else if (spriteRenderer != null)
            {
                spriteRenderer.flipX = _CharacterLooksLeft;
            }
        }

        /// <summary>
        /// Mirror of LookLeft: uses the opposite flip value on the skeleton, or on the sprite when
        /// there is no skeleton.
        /// </summary>
        public void LookRight()
        {
            if (skeletonAnimator != null)
            {
                skeletonAnimator.skeleton.FlipX = !_CharacterLooksLeft;
            }
            else if (spriteRenderer != null)
            {
                spriteRenderer.flipX = !_CharacterLooksLeft;
            }
        }

        /// <summary>
        /// Looks at a certain point.
        /// </summary>
        public void LookAtPoint(Vector3 position)
        {
            Vector3 directionTo = position - transform.position;

            if (directionTo.x > 0)//we look left
            {
                LookLeft();
            }
            else//we look right
            {
                LookRight();
            }
        }

        #endregion

        #region Awake, Start, OnEnable

        /// <summary>
        /// Keeps only the leading identifier of the GameObject name: a letter or underscore
        /// followed by letters, digits or underscores. Example: 'Lamp_2 (1)' becomes 'Lamp_2',
        /// because the space ends the match. RegisterEntity and the record lookup use this cleaned
        /// name.
        /// </summary>
        private void EnsureEntityName()
        {
            /* Remove all whitespace and non-english words (this is because that's our naming convention as of now) */
            Match match = Regex.Match(name, @"^([_a-zA-Z][_a-zA-Z0-9]*)");
            name = match.Value;
        }

        /// <summary>
        /// Rewinds to the start before each play, so repeated calls restart the clip instead of
        /// resuming it.
        /// </summary>
        public void PlaySound()
        {
            if (audioSource == null) { return; }

            audioSource.time = 0;
            audioSource.Play();
        }

        /// <summary>
        /// Resting scale that the enlargement factor multiplies; captured in RegisterEntity and
        /// again in Awake.
        /// </summary>
        private Vector3 originalScale;

        /// <summary>
        /// Changes the resting scale while keeping the current enlargement. Example: with a factor
        /// of 1.1 and a new scale of (2, 2, 1), localScale becomes (2.2, 2.2, 1.1), since z is
        /// scaled too.
        /// </summary>
        public void SetOriginalScale(Vector3 newOriginalScale)
        {
            originalScale = newOriginalScale;
            transform.localScale = _currentEnlarge * originalScale;
        }

        [Tooltip("The final proportional enlargement when hoovering. I.e. a value of 1.1 would enlarge the object by 10 percent when EnlargeOnClick is enabled.")]
        public float ClickEnlarge = 1.1f;
        [Tooltip("The Time it takes the object to enlarge into click size.")]
        public float EnlargeTime = 0.1f;
        [Tooltip("The Time it takes to object to shrink back into its resting size after the click enlarge.")]
        public float ShrinkTime = 0.1f;

        private float _currentEnlarge = 1f;
        /// <summary>
        /// Every write rescales the transform from originalScale and also logs the value.
        /// </summary>
        private float currentEnlarge
        {
            get
            {
                return _currentEnlarge;
            }
            set
            {
                Debug.Log("Setting enlarge to value " + value);
                _currentEnlarge = value;
                transform.localScale = _currentEnlarge * originalScale;
            }
        }

        /// <summary>
        /// The running size coroutine, kept so that a new enlargement can stop it first; each
        /// coroutine resets this to null when it finishes.
        /// </summary>
        IEnumerator CurrentSizeManipulation = null;

        /// <summary>
        /// Enlarge the entity to a value over time
        /// </summary>
        /// <param name="targetEnlarge"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        IEnumerator EnlargeCoroutine(float targetEnlarge, float time)
        {
            // Waits a frame before each step, so the first change appears on the next frame, then
            // lerps by elapsed time. Mathf.Lerp clamps t/time at 1, and the final assignment lands
            // exactly on the target. With a time of 0 the loop is skipped and the size snaps.
            // Example: start 1, target 1.2, time 0.2: after 0.1 s the factor is 1.1.
            float t = 0f;
            float startEnlarge = currentEnlarge;

            while (t < time)
            {
                yield return null;
                t += Time.deltaTime;
                currentEnlarge = Mathf.Lerp(startEnlarge, targetEnlarge, t / time);
            }
            currentEnlarge = targetEnlarge;
            CurrentSizeManipulation = null;
        }
        /// <summary>
        /// Enlarge the entity to a value over time
        /// </summary>
        /// <param name="targetEnlarge"></param>
        /// <param name="time"></param>
        public void Enlarge(float targetEnlarge, float time)
        {
            if (CurrentSizeManipulation != null)
            {
                StopCoroutine(CurrentSizeManipulation);
            }
            // A sub-entity hands the enlargement to its parent, and Unity scales children with
            // their parent, so the whole object grows. The sub-entity's own coroutine is stopped,
            // but no new one starts on it.
            if (IsSubEntity && EnlargeParentIfPresent)
            {
                ParentEntity.Enlarge(targetEnlarge, time);
            }
            else
            {
                if (CurrentSizeManipulation != null)
                {
                    StopCoroutine(CurrentSizeManipulation);
                }
                CurrentSizeManipulation = EnlargeCoroutine(targetEnlarge, time);
                StartCoroutine(CurrentSizeManipulation);
            }
        }
        /// <summary>
        /// Enlarges an entity to a certain size and shrinks it back.
        /// </summary>
        /// <param name="targetEnlarge"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        IEnumerator EnlargeAndShrinkCoroutine(float targetEnlarge, float enlargeTime, float shrinkTime)
        {
            // Grows from the current factor to targetEnlarge, then lerps from targetEnlarge back
            // to 1, the resting scale, over shrinkTime. The last shrink step has t at or past
            // shrinkTime, so the factor ends at exactly 1. Example: ClickEnlarge 1.1 with both
            // times at 0.1 gives about 0.1 s up to 1.1 and about 0.1 s back to 1.
            float t = 0f;
            float startEnlarge = currentEnlarge;

            while (t < enlargeTime)
            {
                yield return null;
                t += Time.deltaTime;
                currentEnlarge = Mathf.Lerp(startEnlarge, targetEnlarge, t / enlargeTime);
            }
            currentEnlarge = targetEnlarge;

            t = 0f;
            while (t < shrinkTime)
            {
                yield return null;
                t += Time.deltaTime;
                currentEnlarge = Mathf.Lerp(targetEnlarge, 1f, t / shrinkTime);
            }
            CurrentSizeManipulation = null;
        }


        /// <summary>
        /// Enlarges an entity to a certain size and shrinks it back.
        /// </summary>
        /// <param name="targetEnlarge"></param>
        /// <param name="enlargeTime"></param>
        /// <param name="shrinkTime"></param>
        public void EnlargeAndShrink(float targetEnlarge, float enlargeTime, float shrinkTime)
        {
            // Unlike Enlarge, this animates this entity itself and never forwards to the parent.
            if (CurrentSizeManipulation != null)
            {
                StopCoroutine(CurrentSizeManipulation);
            }
            CurrentSizeManipulation = EnlargeAndShrinkCoroutine(targetEnlarge, enlargeTime, shrinkTime);
            StartCoroutine(CurrentSizeManipulation);
        }

        /// <summary>
        /// Raised by ReciveClick before the enlarge feedback and before the interaction lock is
        /// checked, so listeners hear clicks even while interactions are locked.
        /// </summary>
        public event EntityClickedEvent Clicked;
        [Tooltip("Wheather or not the object should enlarge on click.")]
        public bool EnlargeOnClick = true;
        [Tooltip("Elarges the parent Enitiy instead of this Entity if this is a SubEntity.")]
        public bool EnlargeParentIfPresent = true;

        [Tooltip("Sound to play when the entity is spawned in the scene (e.g. when taken out of the inventory in a closeup).")]
        public AudioClip PlaceSound;
        [Tooltip("Should the place sound be suppressed (if not empty)? Settable in Articy or Executes for avoiding playing the SuppressSound in specific circumstances.")]
        public bool SuppressPlaceSound;
        [Tooltip("Should the previously spawnedn entity be put back in the inventory when leaving the scene?")]
        public bool AvoidInventory;
        [Tooltip("Should an animation be used instead than the standard enlarge?")]
        public string OnClickAnimation;


        /// <summary>
        /// Visual feedback and the Clicked event come first and ignore Content.InteractionLock;
        /// only the walk and the default action are skipped under the lock. With a marker and
        /// WalkToOnClick set on the record, the player walks to the marker and DoDefaultAction runs
        /// as the walk's callback; otherwise it runs at once.
        /// </summary>
        public void ReciveClick()
        {
            if (Content.Instance.click != null)
            {
                // The screen pointer position is converted to a world point so the feedback spawns
                // where the pointer is.
                Vector3 pos = Content.Instance.MainCamera.cam.ScreenToWorldPoint(EvilInput.pointerPosition);
                Content.Instance.click.SpawnFeedback(pos);
            }

            if (Clicked != null)
            {
                Clicked(this);
            }
            if (EnlargeOnClick)
            {

                if (string.IsNullOrEmpty(OnClickAnimation))
                {
                    EnlargeAndShrink(ClickEnlarge, EnlargeTime, ShrinkTime);
                }
                else
                {
                    PlayAnimation(OnClickAnimation);
                }
            }

            if (Content.InteractionLock)
            {
                return;
            }

            if (marker != null && contentEntity.WalkToOnClick)
            {
                WalkTo(DoDefaultAction);
            }
            else
            {
                DoDefaultAction();
            }
        }

        /// <summary>
        /// Walks to the marker of the entity
        /// </summary>
        [Triggering("walkTo")]
        public void WalkTo(Action doAfter = null)
        {
            // The target is the marker position, or the entity's own position when there is no
            // marker. With TriggerWalkToEvent set, the move is passed as the callback of a walkTo
            // GameEvent rather than started directly. Otherwise the player moves at once, and
            // doAfter follows the move.
            Vector3 target = marker != null ? marker.transform.position : transform.position;

            if (TriggerWalkToEvent)
            {

                GameEvent ge = new GameEvent("walkTo", contentEntity.name);
                ge.Trigger(delegate ()
                {
                    Content.Instance.PlayerEntity.MoveTo(target, false, doAfter);
                }, null);
            }
            else
            {
                Content.Instance.PlayerEntity.MoveTo(target, false, doAfter);
            }

        }

        /// <summary>
        /// Returns false when there is no record; the setter writes straight to the record.
        /// </summary>
        public bool IsDefaultActionAllowed
        {
            get
            {
                if (contentEntity == null)
                {
                    return false;
                }
                return contentEntity.IsDefaultActionAllowed;
            }
            set
            {
                contentEntity.IsDefaultActionAllowed = value;
            }
        }

        private IDefaultAction _defaultAction;
        /// <summary>
        /// Looked up once. After that, or after an explicit set, no further lookup happens, so
        /// assigning null keeps the action empty for good.
        /// </summary>
        public IDefaultAction defaultAction
        {
            get
            {
                if (_defaultAction == null && !_defaultActionWasSet)
                {
                    _defaultAction = GetComponent<IDefaultAction>();
                    _defaultActionWasSet = true;
                }
                return _defaultAction;
            }
            set
            {
                _defaultAction = value;
                _defaultActionWasSet = true;
            }
        }

        private bool _defaultActionWasSet = false;

        /// <summary>
        /// Cached once found; DoDefaultAction calls Play on it when present.
        /// </summary>
        private IPlayable _playable;
        //Data for playing the entity
        private IPlayable playable
        {
            get
            {
                if (_playable == null)
                {
                    _playable = gameObject.GetComponent<IPlayable>();
                }
                return _playable;
            }
        }

        /// <summary>
        /// Does what happens when an object is clicked once...
        /// </summary>
        [Triggering("clicked", "combine")]
        public void DoDefaultAction()
        {
            // Outside close-up rooms, the player first turns toward this entity. With an inventory
            // item selected, a combine event with the item's name and this entity's name is fired
            // and nothing else happens. Otherwise, unless the record suppresses events, the
            // record's PlayOnClick script runs and any IPlayable plays. Then either the attached
            // default action runs or, when it is absent, inactive or not allowed, a clicked event
            // is fired.
            if (!Content.Instance.CurrentRoom.IsCloseUp)
            {
                if (Content.Instance && Content.Instance.PlayerEntity != null)
                {
                    Content.Instance.PlayerEntity.LookAt(contentEntity);
                }
            }

            // if something is selected in inventory, combine
            if (Content.Instance.selectedInInventory != null)
            {
                new GameEvent("combine", Content.Instance.selectedInInventory.name, contentEntity.name).Trigger(null, null);
                return;
            }
            else if (!contentEntity.SuppressEvents)
            {
                if (!string.IsNullOrEmpty(contentEntity.PlayOnClick))
                {
                    Content.Instance.Execute(contentEntity.PlayOnClick);
                }

                if (playable != null)
                {
                    playable.Play();
                }

                if (IsDefaultActionAllowed && defaultAction != null && defaultAction.actionActive)//something attatched to this
                {
                    defaultAction.DefaultAction();
                }
                else
                {
                    new GameEvent("clicked", contentEntity.name).Trigger(null, null);
                }
            }
        }


        /// <summary>
        /// Cleans the name, stores this instance under the record's name and copies the record's
        /// open flag onto the IOpenable component. Entities without a record are not entered into
        /// ByName. The current localScale becomes the resting scale for enlargement.
        /// </summary>
        public void RegisterEntity()
        {
            EnsureEntityName();
            if (contentEntity != null)
            {
                Entity.ByName[contentEntity.name] = this;
                if (openable != null)
                {
                    if (contentEntity != null)
                    {
                        openable.IsOpen = contentEntity.IsOpen;
                    }
                    else
                    {
                        openable.IsOpen = false;
                    }
                }
            }

            originalScale = transform.localScale;

        }

        private NPC _npcComponent;
        private bool _npcComponentChecked;

        /// <summary>
        /// Looked up once, and a miss is remembered as well.
        /// </summary>
        public NPC npcComponent
        {
            get
            {
                if (_npcComponent == null && !_npcComponentChecked)
                {
                    _npcComponent = GetComponent<NPC>();
                    _npcComponentChecked = true;
                }
                return _npcComponent;
            }
        }

        public bool isNPC
        {
            get
            {
                return npcComponent != null;
            }
        }

        /// <summary>
        /// Awake this instance.
        /// </summary>
        void Awake()
        {
            // Registration comes first so that the name cleanup, the ByName entry and
            // originalScale are in place before anything else; originalScale is captured again
            // right after.
            RegisterEntity();
            originalScale = transform.localScale;

            //Enable the default state
            if (states.Length > 0)
            {
                // The default state is the first state whose GameObject is active in the hierarchy
                // at Awake, so a scene sets the default by leaving that one child active. If none
                // is active, _defaultState stays null, and resetting to the default from another
                // state deactivates every state object.
                foreach (var state in states)
                {
                    if (state != null && state.gameObject.activeInHierarchy)
                    {
                        _defaultState = state;
                        break;
                    }
                }
            }
            else if (attachedRigidbody2D != null)
            {
                // Set any object without states to kinematic by default, so it does not fall through the floor
                attachedRigidbody2D.isKinematic = true;
            }

            if (mechanimAnimator != null)
            {
                // Removing before adding keeps a single subscription per handler. An entity
                // created while the game is paused starts with its animation paused.
                Content.Instance.PauseGame -= PauseAnimation;
                Content.Instance.PauseGame += PauseAnimation;
                Content.Instance.ResumeGame -= ResumeAnimation;
                Content.Instance.ResumeGame += ResumeAnimation;
                if (Content.Instance.gamePaused)
                {
                    PauseAnimation();
                }
            }
        }

        private void Start()
        {

            // The saved position is applied only to top-level entities that live in one room and
            // were not spawned into a scene. Sub-entities are then placed from their own records
            // when their ApplySavedPosition is set.
            if (contentEntity != null && ApplySavedPosition &&
            !contentEntity.multipleRooms && string.IsNullOrEmpty(contentEntity.SpawnedInScene) && !IsSubEntity)
            {
                contentEntity.ApplySavedPosition();

                foreach (var e in subEntities)
                {
                    if (e.ApplySavedPosition)
                    {
                        e.contentEntity.ApplySavedPosition();
                    }
                }
            }

            if (contentEntity != null)
            {
                // The entity stays active only if its record is enabled and it was either not
                // spawned or spawned in this room; the room is compared through its string
                // conversion.
                gameObject.SetActive(contentEntity.IsEnabled && (string.IsNullOrEmpty(contentEntity.SpawnedInScene) || contentEntity.SpawnedInScene == (string)room));
            }



            if (contentEntity.multipleRooms)
            {
                // Entities shared by several rooms replace that rule with the record's room
                // permission. An enabled one also hooks CheckIfAllowedOnEnterRoom to
                // Content.AfterPlacingOnRoomChange.
                gameObject.SetActive(contentEntity.IsEnabled && contentEntity.allowedInCurrentRoom);
                if (contentEntity.IsEnabled)
                {
                    Content.AfterPlacingOnRoomChange += contentEntity.CheckIfAllowedOnEnterRoom;
                }
            }

            // Restores the saved state name. For an active object OnEnable has already run before
            // Start, so the state is applied again here, after the position is set.
            if (contentEntity.IsEnabled)
            {
                // Set the correct initial state
                TryToSetState(contentEntity.state);
            }
        }

        private void OnEnable()
        {
            // Re-applies the saved state every time the object is enabled, so the record's state
            // wins over whatever the state objects were left at. Without a record, an error is
            // logged and nothing else happens.
            if (contentEntity == null)
            {
                Debug.LogError("No Content Entity on " + name);
                return;
            }

            if (contentEntity.IsEnabled)
            {
                TryToSetState(contentEntity.state);
            }
        }
        #endregion
        #region PointerDown, PointerUp, Drag Event

        [Tooltip("Trigger an additional walkTo Event (e.g. to allow for it's suppression, though blocking the character from walking there).")]
        public bool TriggerWalkToEvent;

        /// <summary>
        /// When false, Start leaves the scene-placed position alone; each sub-entity checks its own
        /// flag.
        /// </summary>
        public bool ApplySavedPosition = true;


        private IGestureDetector[] _attachedGestures;
        /// <summary>
        /// Includes gestures on inactive children and is cached after the first access, so gestures
        /// added later are not seen.
        /// </summary>
        public IGestureDetector[] attachedGestures
        {
            get
            {
                if (_attachedGestures == null)
                {
                    _attachedGestures = GetComponentsInChildren<IGestureDetector>(true);
                }

                return _attachedGestures;
            }
        }

        /// <summary>
        /// Gestures taking part in the current press; rebuilt on every pointer down.
        /// </summary>
        List<IGestureDetector> _checkedGestures = new List<IGestureDetector>();

        private IGestureDetector _activeGesture = null;

        public void AbortClick()
        {
            _IsInClickDetection = false;
        }

        /// <summary>
        /// True from pointer down until a gesture wins, AbortClick is called or the pointer is
        /// released; only while it is true can a release count as a click.
        /// </summary>
        bool _IsInClickDetection = false;

        public void OnPointerDown(PointerEventData eventData)
        {
            // Presses are ignored under the interaction lock, without a collider, or when the
            // record suppresses events. The click flag then stays false, so the matching release
            // does not click.
            if (Content.InteractionLock || attachedCollider2D == null || contentEntity.SuppressEvents) { return; }
            Snapable.CurrentInteractionHadSnapEvent = false;
            _activeGesture = null;
            _IsInClickDetection = true;
            _checkedGestures.Clear();

            foreach (var g in attachedGestures)
            {
                if (g.GestureEnabled)
                {
                    _checkedGestures.Add(g);
                }
            }

            // Gestures of the entity this one is snapped to join in when they set ExposeToSnapped,
            // so pressing the attached item can drive the holder's gesture.
            if (IsSnappedToSomething)
            {
                foreach (var g in SnappedTo.entity.attachedGestures)
                {
                    if (g.GestureEnabled && g.ExposeToSnapped)
                    {
                        _checkedGestures.Add(g);
                    }
                }
            }


            foreach (var checkedGesture in _checkedGestures)
            {
                checkedGesture.StartDetection(eventData);
            }
        }

        /// <summary>
        /// Triggered when the pointer is released
        /// </summary>
        /// <param name="eventData">The pointer event data for the current pointer</param>
        public void OnPointerUp(PointerEventData eventData)
        {
            if(contentEntity.SuppressEvents)
            {
                return;
            }
          
            // A click fires only if no gesture took over between press and release, AbortClick
            // was not called and the camera is not dragging the scene.
            if (_IsInClickDetection && !Content.Instance.Camera.inSceneDrag)
            {
                ReciveClick();
            }
            _IsInClickDetection = false;
            // Every gesture from this press is stopped on release, the winning one included.
            foreach (var g in _checkedGestures)
            {
                g.StopDetection(eventData);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (contentEntity.SuppressEvents) { return; }
            // The first gesture to report DecidedTrue takes the drag, cancels the click and stops
            // every other gesture; later drag events go to it alone. Gestures are asked in the
            // order they were collected, this entity's own before those of the snap holder.
            if (_activeGesture == null)
            {
                foreach (var possibleGesture in _checkedGestures)
                {
                    // Only non-silent gestures will return values not equal to none
                    // GD.Detect(eventData) will be called with a non-silent gesture during execution and possibly return DecidedTrue
                    // (which will trigger the following code in OnDrag, because _activeGesture will no longer be null)
                    GestureDectectionState gds = possibleGesture.Detect(eventData);

                    if (gds == GestureDectectionState.DecidedTrue)
                    {
                        _activeGesture = possibleGesture;
                        _IsInClickDetection = false;

                        foreach (var g in _checkedGestures)
                        {
                            if (g != _activeGesture)
                            {
                                g.StopDetection(eventData);
                            }
                        }
                        return;
                    }
                }
            }
            else
            {
                //Keep detecting so the gesture can use the events
                _activeGesture.Detect(eventData);
            }
        }

        #endregion

        private void OnDestroy()
        {
            // Handlers are removed only if the game singleton still exists, since it can already
            // be gone when the scene unloads.
            if (Content.Instance != null)
            {
                Content.Instance.PauseGame -= PauseAnimation;
                Content.Instance.ResumeGame -= ResumeAnimation;
            }

            // A destroyed entity keeps its position on the record only while the game is playing
            // and the record is enabled; edit-mode destruction writes nothing.
            if (contentEntity != null)
            {
                // if contentEntity != null and !enabled, characters have already been saved in ExitCurrentRoom()
                if (contentEntity.IsEnabled && Application.isPlaying)
                {
                    contentEntity.SavePosition();
                }

                // The entry is removed only while it is this instance; the next room may already
                // have registered its own entity under the same name.
                if (ByName.ContainsKey(contentEntity.name) && ByName[contentEntity.name] == this)
                {
                    ByName.Remove(contentEntity.name);
                }
            }




        }
    }
}
