using UnityEngine;
using System.Collections.Generic;

namespace LordaVel {
// typed to string
public class Room : MonoBehaviour, IConstrainPosition {

	/// <summary>
	/// Cached on first access to Camera; stays null if the room has no SystemCamera child.
	/// </summary>
	private SystemCamera _Camera;
	public bool PreventSavingOnRoomChange;
	
	public IMiniGame miniGame;
	
	[SerializeField]
	private INavigationSupplier _roomMovementArea;
	public bool SuspendIdleTimer;

	public bool CharacterCanMoveFreely = true;
	
	public SystemCamera Camera { get {
		if(_Camera == null) {
			// find in child objects
			_Camera = GetComponentInChildren<SystemCamera>();
		}
		return _Camera;
	} }
	
	// player can only navigate arround this mesh if player-movement is enabled
	public INavigationSupplier roomMovementArea { get {
		// The Equals(null) check catches Unity objects destroyed behind an interface reference,
		// which a plain == null does not see.
		if(_roomMovementArea == null || _roomMovementArea.Equals(null)) {
			_roomMovementArea = GetComponentInChildren<INavigationSupplier>();
		}
		return _roomMovementArea;
	} set {
		_roomMovementArea = value;
	} }

	public enum ClampSide {
		Left = 0,
		Right = 1,
		Up = 2,
		Down = 3
	}

	// define which side of the screen is used for the global entity clamping
	public ClampSide globalClamping = ClampSide.Up;

	// a dictionary that sets additional clamping for specific entities using the global clamping per default
	[System.Serializable]
	public class EntityClampSide {
		[SerializeField]
		public string entity;
		[SerializeField]
		public ClampSide side;

		public EntityClampSide(string entity, ClampSide side) {
			this.entity = entity;
			this.side = side;
		}
	}
	public List<EntityClampSide> clampedCharacters = new List<EntityClampSide>();
	/// <summary>
	/// Filled from clampedCharacters in Awake; a duplicate entity name there makes Dictionary.Add
	/// throw.
	/// </summary>
	public Dictionary<string, ClampSide> clampedCharactersDictionary = new Dictionary<string, ClampSide>();

	/// <summary>
	/// The room converts itself through the implicit RoomContent operator, so this is null when
	/// RoomContent.ByName has no entry for the room's name.
	/// </summary>
	public RoomContent content { get { return this; } }

	public bool IsCloseUp { get {
		if(content == null) { return false; }
		return content.IsCloseUp;
	} }
	public RoomContent CloseUpOf { get {
		if(content == null) { return null; }
		return content.CloseUpOf;
	} }
	public IEnumerable<RoomContent> CloseUps { get {
		if(content == null) { yield break; }
		foreach(string closeup in content.CloseUps) {
			yield return closeup;
		}
	} }

	public List<SpawnInfo> Spawnables = new List<SpawnInfo>(); // used in editor to define spawnable entityes

	public List<OverwriteAnimatorBool> AnimationOverwrites = new List<OverwriteAnimatorBool>();

	private List<Entity> SpawnedInScene = new List<Entity>(); // spawnded cntity inscene look up at start

	// connected portals 
	private RoomPortal[] _portals;
	public RoomPortal[] portals { get { return _portals; } }

	public float Width, Height;

	public float sunStrength = 1f;

	// constrain a poitn to the visible area(width/height) of this sceen
	public Vector3 Constrain(Vector3 pos) {
		Vector3 norm = Camera.cam.WorldToViewportPoint(pos);
		norm = new Vector3(Mathf.Clamp01(norm.x), Mathf.Clamp01(norm.y), norm.z);
		Vector3 px = Camera.cam.ViewportToWorldPoint(norm);
		px.z = pos.z;
		return px;
	}

	[Triggering("place")]
	public bool PlaceEntityIfPossible(ContentEntity entityToSpawn, Vector3 position, bool triggering = true, Future<GameObject> fg = null) {
		// object is only exising once
		foreach(Entity se in SpawnedInScene) {
			if(se.contentEntity == entityToSpawn) { return false; }
		}
		foreach(SpawnInfo spawnable in Spawnables) {
			if(spawnable.entity == null) { continue; }
			// Prefix matching lets numbered copies such as "Key2" use the "Key" spawnable. The
			// first matching spawnable in list order wins.
			if(spawnable.entity.name == entityToSpawn.name || entityToSpawn.name.StartsWith(spawnable.entity.name)) {
				// When triggering, spawning is deferred to the GameEvent callback, but the method
				// still returns true right away.
				if(triggering) {
					new GameEvent("place", new string[]{entityToSpawn.name, name}).Trigger(()=>{
						SpwanEntityInScene(entityToSpawn.name, spawnable, position, fg);
					});
				} else {
					SpwanEntityInScene(entityToSpawn.name, spawnable, position, fg);
				}
				return true;
			}
		}
		return false;
	}
	// returns true if entity is placed
	public bool IsPlaced(ContentEntity e) {
		// Placement is tracked by room name on the content entity, not by the local SpawnedInScene
		// list.
		return e.SpawnedInScene == name;
	}
	// removes a spawned entity in this room
	public void RemoveEntityIfPlaced(ContentEntity e) {
		Entity droppedEntity = null;
		// If duplicates exist, the last match is the one removed.
		foreach(Entity se in SpawnedInScene) {
			if(se.contentEntity == e) {
				droppedEntity = se;
			}
		}
		if(droppedEntity) {
			SpawnedInScene.Remove(droppedEntity);
			droppedEntity.contentEntity.SpawnedInScene = null;
			Destroy(droppedEntity.gameObject);
		}
	}

	/// <summary>
	/// Re-creates the entities whose content records say they belong to this room, then applies the
	/// animator overrides.
	/// </summary>
	public void Enter() {
		// spawn inscene entities
		// instantiate all spawned entities in their blueprint location
		foreach(ContentEntity spawned in ContentEntity.ByName.Values) {
			if(spawned.SpawnedInScene != name) { continue; }
			foreach(SpawnInfo info in Spawnables) {
				// The entity is null-checked here, as in PlaceEntityIfPossible.
				if(info.entity == null) { continue; }
				if(info.entity.name != spawned.name && !spawned.name.StartsWith(info.entity.name)) { continue; }
				// which content entities are spawned in this scene?
				if(spawned.SpawnedInScene != name) { continue; }

				// spwan and register entity
				GameObject entGO = GameObject.Instantiate(info.entity.gameObject);
				entGO.transform.parent = transform;
				entGO.name = spawned.name;

				Entity entity = entGO.GetComponent<Entity>();
				entity.RegisterEntity();
				// Set again because the content may come from a save state.
				entity.contentEntity.SpawnedInScene = name; // if loaded by savestate
				entity.contentEntity.Enable();
				// apply old saved position
				entity.contentEntity.ApplySavedPosition();
				SpawnedInScene.Add(entity);

				// apply current room cosntraint if entity is draggable
				foreach(Dragable d in entGO.GetComponentsInParent<Dragable>()) {
					d.dragConstraint = gameObject;
				}
				// Only one instance is created per content entity.
				break;
			}
		}
		// define animation overwrites while entering the scene
		foreach(OverwriteAnimatorBool aOW in AnimationOverwrites) {
			aOW.Set();
		}
	}
	[Triggering("backToInventory")]
	public bool RemovedSpawned() {
		bool addedSomething = false;
		foreach(Entity entity in SpawnedInScene) {
			entity.contentEntity.ForceUnsnap();
			if(entity.contentEntity.IsEnabled) {
				if(!entity.AvoidInventory) {
					Content.Instance.AddToInventory(entity.contentEntity);
					entity.contentEntity.SpawnedInScene = null;
					addedSomething = true;
				}
				entity.contentEntity.IsEnabled = false;
			}
			Destroy(entity.gameObject);
		}
		SpawnedInScene.Clear();
		return addedSomething;
	}
	public void ResetAnimations() {
		foreach(OverwriteAnimatorBool aOW in AnimationOverwrites) {
			aOW.UnSet();
		}
	}

	public void SpwanEntityInScene(string spawnedName, SpawnInfo info, Vector3 position, Future<GameObject> fg = null) {
		// spwan and register entity
		GameObject go = GameObject.Instantiate(info.entity.gameObject);
		go.name = spawnedName;
		// The Instantiate call above already dereferences info.
		if(info != null) {
			go.transform.localScale = new Vector3(info.scale, info.scale, info.scale); // applay spawn scale
		}
		go.transform.parent = transform;

		Entity entity = go.GetComponent<Entity>();
		entity.RegisterEntity();
		entity.contentEntity.containingInventory = string.Empty;
		entity.contentEntity.SpawnedInScene = name;
		entity.contentEntity.Enable();
		if(info!=null && info.HasFixedSpawnPosition) {
			Vector3 fixedPos = transform.TransformPoint(info.SpawnPositionLocal);
			// Spawned items always get z = -1, whether placed at a fixed point or at the clicked
			// position.
			fixedPos.z = -1;
			go.transform.position = fixedPos;
		} else {
			go.transform.position = new Vector3(position.x, position.y, -1);
		}
		if(!entity.SuppressPlaceSound) {
			Content.Instance.PlayPlaceSound(entity.PlaceSound);
		}
		SpawnedInScene.Add(entity);
		if(fg != null) {
			fg.Value = go;
		}

		// apply current room cosntraint if entity is draggable
		foreach(Dragable d in go.GetComponentsInParent<Dragable>()) {
			d.dragConstraint = gameObject;
		}
	}

	// a depth-sorting approach for 2d-scenes
	private List<DepthMarker> depthMarkers {
		get {
			if(_depthMarkers == null) {
				_depthMarkers = new List<DepthMarker>();
				GetComponentsInChildren<DepthMarker>(true, _depthMarkers);
			}
			return _depthMarkers;
		}
	}
	private List<DepthMarker> _depthMarkers;
	public void SetDepthSorting(Movement m) {
		// find all depth-markers and compare resulting depth-values
		// the highest depth-value should win
		if(depthMarkers.Count == 0) { return; }
		// compare to all markers in this scene
		foreach(DepthMarker depthMarker in depthMarkers) {
			if(depthMarker.TargetRenderer == null) {
				continue;
			}
			// is this entity behind the depmarker in y
			if(m.transform.position.y <= depthMarker.transform.position.y) {
				// entity is BELOW in depth
				// sorting order must be bigger
				if(m.sortingOrder < depthMarker.value) {
					m.sortingOrder = depthMarker.value + 1;
				}
			}
			// For example, if the marker value is 5 and the entity is above it, the order becomes
			// at most 4. Markers are applied in child order, so a later marker can override an
			// earlier one.
			if(m.transform.position.y > depthMarker.transform.position.y) {
				// entity is above in depth
				// sorting order must be smaller
				if(m.sortingOrder > depthMarker.value) {
					m.sortingOrder = depthMarker.value - 1;
				}
			}
		}
	}

	public void SetDepthScale(Movement m) {
		if(depthScaler != null) {
			depthScaler.Apply(m);
		} else {
			// set scale to original
			m.transform.localScale = m.originalScale;
		}
	}

	public void ApplyDepth(Movement m) {
		// Inactive movers, and movers that opted out of depth sorting, are skipped.
		if(!m.isActiveAndEnabled || !m.followDepthSorting) {
			return;
		}
		// Scale is applied before the sorting order.
		SetDepthScale(m);
		SetDepthSorting(m);
	}

	private DepthScaler _depthScaler;
	private bool _noDepthScaler;
	private DepthScaler depthScaler { get {
		// _noDepthScaler stops repeated searches once a room is found to have no scaler.
		if(_depthScaler == null && !_noDepthScaler) {
			_depthScaler = GetComponentInChildren<DepthScaler>(true);
			if(_depthScaler == null) {
				_noDepthScaler = true;
			}
		}
		return _depthScaler;
	} }

	public static Dictionary<string, Room> ByName = new Dictionary<string, Room>();
	public void Awake() {
		// Rooms woken without a Content instance stay out of ByName and stay uninitialized.
		if(Content.Instance == null) {
			// dismiss
			return;
		}
		// The last room awoken with a given name replaces any earlier entry.
		ByName[name] = this;


		roomMovementArea = GetComponentInChildren<INavigationSupplier>();
		miniGame = GetComponentInChildren<IMiniGame>();

		_portals = GetComponentsInChildren<RoomPortal>();

		// create clampedCharactersDictionary from list
		foreach(EntityClampSide ecs in clampedCharacters) {
			clampedCharactersDictionary.Add(ecs.entity, ecs.side);
		}
	}
	private void OnDestroy() {
		ByName.Remove(name);
	}
	public static implicit operator RoomContent( Room r ) {
		// Resolved by name through RoomContent.ByName; null if the room is unnamed or unknown.
		if(r == null || string.IsNullOrEmpty(r.name)) { return null; }
		if(RoomContent.ByName.ContainsKey(r.name)) {
			return RoomContent.ByName[r.name];
		}
		return null;
	}
	public static implicit operator string( Room r ) {
		if(r == null) { return null; }
		return r.name;
	}

	public bool clampBubbles;

	[Tooltip("Sould the screen remain black for a while before fading in? Used in case there are some physics calculations to be done (e.g. ropes positioning).")]
	public bool addBlackScreenDelay;
	[Tooltip("The amount of seconds the screen should remain black before fading in.")]
	public float delayAmount = 1f;
}

}
