using UnityEngine;
using UnityEngine.Events;
using LordaVel.Scripting;

namespace LordaVel {
public class RoomPortal : MonoBehaviour, IDefaultAction {
	
	public string ConnectedRoom { get {
		// The content entity's leadsTo takes precedence over the serialized _ConnectedRoom.
		if(entity != null && !string.IsNullOrEmpty(entity.contentEntity.leadsTo)) {
			return entity.contentEntity.leadsTo;
		}
		return _ConnectedRoom; 
	} }

	public bool IsEntry = true;
	public bool IsStartPoint;

	public bool IsExit;
	public string _ConnectedRoom;
	public float size = 1.0f;

	public Vector3 position { get {
		// The position prefers the entity's marker, then the entity itself, then this transform.
		if(entity != null) {
			if(entity.marker != null) {
				return entity.marker.transform.position;
			} else {
				return entity.transform.position;
			}
		}
		return transform.position;
	} }
	
	public string AffectedEntity = null;
	public bool TriggerEvent = true;

	public enum LookDirectionOnEnterOption {
		DoNotSet = 0,
		Left = 1,
		Right = 2,
	}
	public LookDirectionOnEnterOption LookDirectionOnEnter;

	public string JumpToQuestOnEnter = null;

	public bool delayOnEnter;
	public bool playGrabOnEnter;
	public bool playAnimationOnEnter;
	public string animationName;
	public float delayTime = 0.2f;

	private bool _isOpen;
	private bool isOpen {
		get {
			return _isOpen;
		}
		set {
			_isOpen = value;
			if(DoorEntity != null) {
				// Assigning only on change avoids triggering side effects of the setter.
				if(DoorEntity.IsOpen != _isOpen) {
					// do not implicitly activate hotspot because this room is not entered yet
					DoorEntity.IsOpen = _isOpen;
				}
				// if there is a door-entity then we may set its state
				DoorEntity.TryToSetState(value ? openState : closeState);
			}
		}
	}
	public string openState = "open";
	public string closeState = "close";

	private void Open() {
		isOpen = true;
		if(!suppressOpenSound) {
			Content.Instance.PlayOpenSound(OpenSound);
		}
	}
	private void OpenSilent() {
		isOpen = true;
	}
	private void Close() {
		preventInteractionBeforeClosed = false;
		isOpen = false;
		if(!suppressCloseSound) {
			Content.Instance.PlayOpenSound(CloseSound);
		}
	}
	private void CloseSilent() {
		isOpen = false;
	}

	public void ToggleContainer() {
		if(_isOpen) {
			Close();
		} else {
			Open();
		}
	}

	[SerializeField]
	private Entity _entity;
	public Entity entity { get {
		if(_entity == null) {
			_entity = GetComponent<Entity>();
		}
		return _entity;
	} }
	
	[SerializeField]
	private Entity _DoorEntity;
	private Entity DoorEntity { get {
		// The this != null check guards access after Unity has destroyed the component.
		if(_DoorEntity == null && this != null) {
			_DoorEntity = GetComponent<Entity>();
		}
		return _DoorEntity;
	} }

	// sets entity state depending on open state
	void Start() {
		if(entity != null) {
			// initial open state
			isOpen = entity.contentEntity.IsOpen;
			entity.TryToSetState(isOpen ? openState : closeState);
		}
	}

	public bool CloseAfterEnter = true;
	public float WaitBeforeCloseAfterEnter = 1f;
	public bool playGrabOnExit;
	public bool IsSkipEntry;
	private bool preventInteractionBeforeClosed; // only if entity is behind other entities
	public bool _suppressOpenSound;
	public AudioClip OpenSound;
	public bool _suppressCloseSound;
	public AudioClip CloseSound;
	public bool suppressOpenSound { get {
		// An assigned clip always overrides the suppress flag.
		if(OpenSound) { return false; }
		return _suppressOpenSound;
	} }
	public bool suppressCloseSound { get {
		if(CloseSound) { return false; }
		return _suppressCloseSound;
	} }

	[Triggering("leave")]
	public void DefaultAction() { // go to room
		Debug.Log("Entering door "+name);
		// Blocked only by preventInteractionBeforeClosed, which Close resets.
		if(preventInteractionBeforeClosed) { Debug.Log("Preventing interaction before closing"); return; }
		if(!Content.Instance.CurrentRoom.IsCloseUp) {
			Content.Instance.PlayerEntity.LookAt(entity.contentEntity);
		}

		// jump to quest from extern script,  do it bevor the trigger
		if(!string.IsNullOrEmpty(JumpToQuestOnEnter) && Quest.ByName.ContainsKey(JumpToQuestOnEnter)) {
			Quest.ByName[JumpToQuestOnEnter].Activate(true);
		}

		if(TriggerEvent) {
			new GameEvent("leave", entity.contentEntity.name).Trigger(() => {
				// Input stays blocked through the animation, grab or delay until the scene loads.
				Content.InteractionLock.Block();
				if(playAnimationOnEnter && !string.IsNullOrEmpty(animationName) && !Content.Instance.CurrentRoom.IsCloseUp) {
					Content.Instance.PlayerEntity.Animation(animationName, ()=>{
						Open();
						Content.Instance.LoadScene(ConnectedRoom, true, true);
					});
				} else if(playGrabOnEnter && !Content.Instance.CurrentRoom.IsCloseUp) {
					// In the grab branch the door opens at the first callback and the scene loads
					// at the second.
					Content.Instance.PlayerEntity.Grab(entity.contentEntity, ()=>{
						Open();
					}, () => {
						Content.Instance.LoadScene(ConnectedRoom, true, true);
					});
				} else if(delayOnEnter && !Content.Instance.CurrentRoom.IsCloseUp) {
					Content.Instance.Delayed(delayTime, ()=>{
						Open();
						Content.Instance.LoadScene(ConnectedRoom, true, true);
					});
				} else {
					Open();
					Content.Instance.LoadScene(ConnectedRoom, true, true);
				}
			});
		} else {
			Open();
			Content.Instance.LoadScene(ConnectedRoom, true, true);
		}
		// This runs immediately, before any deferred load, so the saved state is closed for the
		// next entry.
		if(!string.IsNullOrEmpty(closeState)) {
			// prepare for close action
			entity.contentEntity.IsOpen = false;
		}
	}
	public bool actionActive { get {
		return IsExit;
	} }
	public string description { get {
		return "leave room";
	} }
	public MonoBehaviour component { get {
		return this;
	} }
	
	// room variables
	public void Enter(string enterFrom) {
		// Doors whose content entity is disabled do nothing on enter.
		if(this == null || entity != null && !entity.contentEntity.IsEnabled) {
			// dont initialize self because this door is not enabled anymore (on old scene?)
			return;
		}
		
		// either first enter or from entry point
		if(string.IsNullOrEmpty(enterFrom) && IsStartPoint
		|| IsEntry && (string.IsNullOrEmpty(enterFrom) && IsSkipEntry || enterFrom == ConnectedRoom || string.IsNullOrEmpty(ConnectedRoom))) { // move to this portal
			// The string converts to ContentEntity implicitly and may be null.
			ContentEntity affected = AffectedEntity;

			if(affected != null) {
				affected.SetPostion(position);
				if(affected.movement != null) {
					affected.movement.StopMovement();	
					if(affected.movement.followDepthSorting) {
						// set element "inside" the door - so it gets behind the sceery and can get out later
						affected.movement.sortingOrder = 1000;
						Content.Instance.CurrentRoom.ApplyDepth(affected.movement);
					}
				}

				switch(LookDirectionOnEnter) {
				case LookDirectionOnEnterOption.Left:
					affected.LookAt(position+Vector3.left);
					break;
				case LookDirectionOnEnterOption.Right:
					affected.LookAt(position+Vector3.right);
					break;
				default:
					// do not influence looking direction
					break;
				}

				// center camera target on affected entity
				if(affected.entity.cameraTarget != null) {
					Vector2 npos = affected.entity.cameraTarget.position;
					Content.Instance.MainCamera.transform.position = new Vector3(npos.x, npos.y, Content.Instance.MainCamera.transform.position.z);
				}

				// if start point - immediately center on enter position
				if(!IsStartPoint) {
					Content.Instance.MainCamera.target = position;
				}

				// jump to position and do not move away
				
				// play an animation on player-entity while beeing on portal
				if(playAnimationOnEnter && !string.IsNullOrEmpty(animationName)) {
					affected.Animation(animationName);
				}
			}
			// open door if door has a state
			if(DoorEntity != null) {
				if(!string.IsNullOrEmpty(openState)) {
					OpenSilent();
				}
				if(CloseAfterEnter && !string.IsNullOrEmpty(closeState)) {
					// Order matters: wait for the fade-in, wait the delay, optionally wait for the
					// grab peak, then close. Input is blocked around the grab.
					Sequence sequence = Sequence.Do();
					if(playGrabOnExit) {
						sequence = sequence - Block.All;
					}
					// wait for fade-in and then the configured delay
					sequence = sequence - When.Is.fadedIn;
					sequence = sequence - Seconds.Wait(WaitBeforeCloseAfterEnter);
					if(playGrabOnExit) {
						sequence = sequence - Content.Instance.PlayerEntity.DoGrab(entity.contentEntity).awaitPeak;
					}
					sequence = sequence - Run.Function(Close); // shut the door (open state is for entering)
					if(playGrabOnExit) {
						sequence = sequence - UnBlock.All;
					}
					Content.Instance.Await(sequence); // from scene can be null or a incorrect room - correct room name is needed
				}
			}
		// do not access affected entity if not set or if 'AffectedEntity' is Player
		} else if(string.IsNullOrEmpty(AffectedEntity) || AffectedEntity == Content.Instance.PlayerEntity) {
			// play close sound if existing, avoid for doors - because of the open/close sounds of the doors
			if(IsExit) { // if exit
				// entering door-sound will be set earlier - so if the entering-sound is same as close-sound - skip it
				if(enterFrom == ConnectedRoom && !suppressCloseSound) { // from some other game,  so play door sound
					Content.Instance.PlayCloseSound(CloseSound);
				}
			}
		}
	}

	private void OnDrawGizmos() {
		Gizmos.DrawIcon(position, "StartMarker", false);
	}
}
}
