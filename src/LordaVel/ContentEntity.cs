/*
 * Holds the saved state of one named game object and forwards it to the live scene Entity of the
 * same name whenever that Entity exists. The state covers enabled, open, switch, power, inventory,
 * snapping, clothes, saved position and key/value parasites. A static ByName registry, kept up to
 * date by the name setter, and the implicit conversions let a plain name, a ContentEntity and an
 * Entity stand in for one another. Most members check entity for null; if it is missing they only
 * update the stored field or run the given callbacks at once, so scripted sequences keep going for
 * objects that are not spawned. Power and attachment links are kept in the shared
 * Content.poweredBy and Content.snappedTo graphs. Switch changes raise per-instance and static
 * events, which ClearEventListeners empties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using LordaVel;

namespace LordaVel {
	[Serializable]
	public class ContentEntity:IParasiteHolder {

		/// <summary>
		/// Maps each name to the ContentEntity registered under it. If two instances take the same
		/// name, the one assigned last wins.
		/// </summary>
		public static Dictionary<string, ContentEntity> ByName = new Dictionary<string, ContentEntity>();

		public ContentEntity() {  }

		public ContentEntity(string name) {
			this.name = name;
		}
		
		/// <summary>
		/// Yields the scene Entity found by this object's name, so the result is null when content
		/// is null or the object is not spawned.
		/// </summary>
		public static implicit operator Entity(ContentEntity content) {
			if (content == null) return null;
			return content.entity;
		}

		/// <summary>
		/// Looks a name up in ByName. Null, empty or unregistered names give null instead of
		/// throwing, which IsPowered relies on when it casts poweredBy.
		/// </summary>
		public static implicit operator ContentEntity(string name) {
			if (string.IsNullOrEmpty(name) || !ByName.ContainsKey(name)) return null;
			return ByName[name];
		}

		public static implicit operator string(ContentEntity content) {
			if (content == null) return null;
			return content.name;
		}

		public string leadsTo;

		private string _name;
		public string name {
			get { return _name; }
			// Removes the old key first and then registers the new one, replacing whatever
			// instance held that name before. Setting null or empty only unregisters.
			set {
				if (!string.IsNullOrEmpty(_name)) {
					ByName.Remove(_name);
				}
				_name = value;
				if (!string.IsNullOrEmpty(_name)) {
					if (ByName.ContainsKey(_name)) {
						ByName.Remove(_name);
					}
					ByName.Add(_name,this);
				}
			}
		}

		/// <summary>
		/// Looked up again on every access rather than cached, so it follows the object as it
		/// spawns and despawns.
		/// </summary>
		public Entity entity {
			get {
				Entity e;
				Entity.ByName.TryGetValue(name,out e);
				return e;
			}
		}

		public string PlayOnClick;

		public bool SuppressEvents;

		[SerializeField]
		private string _IconBaseName;
		/// <summary>
		/// The derived base name is cached in _IconBaseName, so renaming the object later does not
		/// change it unless the field is cleared.
		/// </summary>
		public string IconBaseName {
			get {
				if (string.IsNullOrEmpty(_IconBaseName)) {
					// One trailing digit after a non-digit is stripped: "Key2" gives "Key".
					// "Key12" and "Key" do not match, so the whole name is used.
					Match m = Regex.Match(name,@"^(\w+\D)\d$");
					if (m!=null && m.Success) {
						_IconBaseName = m.Groups[1].Captures[0].Value;
						
					}
					else {
						_IconBaseName = name;
					}
				}
				return _IconBaseName;
			}
			// Reloads the sprite right away so that icon reflects the new base name.
			set {
				_IconBaseName = value;
				GetIcon();
			}
		}
		
		private Sprite _icon;
		[SerializeField]
		private string _state;
		
		/// <summary>
		/// For example, baseName "Key" with state "open" gives "InventoryIcons/Key_open_Inventory",
		/// and with no state it gives "InventoryIcons/Key_Inventory".
		/// </summary>
		private string IconPath(string baseName, string state = null) {
			return "InventoryIcons/"+baseName+(!string.IsNullOrEmpty(state)?"_"+state:string.Empty)+"_Inventory";
		}
		/// <summary>
		/// Prefers the sprite for the current state and falls back to the stateless one. _icon
		/// stays null when neither resource exists.
		/// </summary>
		private void GetIcon() {
			_icon = Resources.Load<Sprite>(IconPath(IconBaseName,_state));
			if (_icon!=null) return;
			_icon = Resources.Load<Sprite>(IconPath(IconBaseName));
			return;
		}
		
		/// <summary>
		/// Loaded lazily. Because null is checked again on each read, a missing sprite makes every
		/// access call Resources.Load.
		/// </summary>
		public Sprite icon {
			get {
				if (_icon==null) {
					GetIcon();
				}
				return _icon;
			}
		}
		
		public Vector3 position {
			get {
				if (entity!=null) {
					return entity.transform.position;
				}
				return Vector3.zero;
			}
		}

		/// <summary>
		/// Placement is known only through SpawnedInScene; the live Entity is not consulted.
		/// </summary>
		public bool IsPlaced {
			get {
				return !string.IsNullOrEmpty(SpawnedInScene);
			}
		}

		/// <summary>
		/// Holds the callback of the most recent move request, for GetBackupAction.
		/// </summary>
		private System.Action doAfterBackup;
		
		[SerializeField]
		private string _containingInventory;
		
		[SerializeField]
		private bool _IsOpen;
		
		[SerializeField]
		private string _snappedTo;
		
		///IsSwitchOn Begin
		[SerializeField]
		private bool _IsSwitchedOn;
		
		[Tooltip("If Checked this entity is a source of power.")]
		public bool IsPowerSource;
		[SerializeField]
		[EntityName()]
		[Tooltip("Determines what other entity powers this entity.")]
		private string _poweredBy;
		///IsSwitchOn End
		
		[SerializeField]
		[RoomName()]
		[Tooltip("Stores information in which Secene the entity is currently spawned/placed.")]
		public string SpawnedInScene;
		
		private ISwitchable _switchState;

		public void SetSortingOrder(int sortingOrder) {
			if (entity!=null && entity.movement!=null) entity.movement.sortingOrder = sortingOrder;
		}
		
		public void WalkTo() {
			Debug.Log(" walk to "+name);
			entity.WalkTo(null);
		}
		
		/// <summary>
		/// A null category counts as "not in it" and gives false.
		/// </summary>
		public bool Is(EntityCategory category) {
			if (category==null) return false;
			return category.Contains(this);
		}
		
		/// <summary>
		/// An unknown category name gives false rather than throwing.
		/// </summary>
		public bool Is(string category) {
			if (!EntityCategory.ByName.ContainsKey(category)) return false;
			return EntityCategory.ByName[category].Contains(this);
		}
		
		public string Skin {
			get {
				if (entity!=null) return entity.Skin;
				return string.Empty;
			}
			set {
				if (entity!=null) entity.Skin = value;
			}
		}
		
		///IsEnabled Begin
		[SerializeField]
		private bool _IsEnabled = true;
		public event ContentEntityChangedEvent Enabled;
		public event ContentEntityChangedEvent Disabled;

		/// <summary>
		/// The steps run in this order: store the flag, toggle the GameObject, let the current room
		/// drop its placement, apply the multi-room override, then raise Enabled or Disabled. The
		/// events fire on every assignment, even when the value is unchanged.
		/// </summary>
		public bool IsEnabled {
			get { return _IsEnabled; }
			set {
				_IsEnabled = value;
				if (entity!=null) {
					entity.gameObject.SetActive(_IsEnabled);
					// The room is skipped during memory operations and room changes, and when no
					// room is loaded.
					if (!Content.inMemoryOperation && !Content.inRoomChange && (Content.Instance.CurrentRoom!=null)) {
					Content.Instance.CurrentRoom.RemoveEntityIfPlaced(this);
				}
				}
				if (multipleRooms) {
					// This touches entity only when it is spawned and compares the room with the
					// name list through Room's conversions.
					if (entity!=null) entity.gameObject.SetActive(_IsEnabled && allowedRooms.Contains(Content.Instance.CurrentRoom));
					// Re-runs the allowed-room check after each room change while the entity is
					// enabled, and stops doing so once it is disabled.
					if (_IsEnabled) Content.AfterPlacingOnRoomChange += CheckIfAllowedOnEnterRoom;
					else Content.AfterPlacingOnRoomChange -= CheckIfAllowedOnEnterRoom;
				}
				if (_IsEnabled) {
					ContentEntityChangedEventData data = new ContentEntityChangedEventData();
					data.entity = this;
					if (Enabled!=null) Enabled(data);
				}
				else {
					ContentEntityChangedEventData data = new ContentEntityChangedEventData();
					data.entity = this;
					if (Disabled!=null) Disabled(data);
				}
			}
		}
		///IsEnabled End
		
		public Movement movement {
			get {
				if (entity==null) return null;
				return entity.movement;
			}
		}
		
		#region rotation

		/// <summary>
		/// This is the local z Euler angle in degrees. It reads 0 when the object is not spawned,
		/// and assignments are then ignored.
		/// </summary>
		public double rotation {
			get { 
				if (entity==null) return 0;
				return entity.transform.localRotation.eulerAngles.z; 
			}
			set { 
				if (entity==null) return;
				Vector3 eulerAngles = entity.transform.localRotation.eulerAngles;
				eulerAngles.z = (float)value;
				entity.transform.localRotation = Quaternion.Euler(eulerAngles);
			}
		}
		/// <summary>
		/// For example, a rotation of 350 plus 20 sets 370, which Quaternion.Euler stores as 10.
		/// </summary>
		public void Rotate(double deg) {
			rotation = rotation+deg;
		}
		#endregion

		public string state {
			get { return _state; }
			// Only a real change reloads the icon, so a state-specific sprite is picked, and
			// passes the state to the live entity.
			set {
				if (value!=_state) {
					_state = value;
					GetIcon();
					if (entity!=null) entity.currentState = _state;
				}
			}
		}
		
		public bool running {
			get { 
				if (entity==null || entity.movement==null) return false;
				return entity.movement.IsRunning; 
			}
			set { 
				if (entity!=null && entity.movement!=null) entity.movement.IsRunning = value; 
			}
		}
		
		#region skinning
		///Skinning Begin
		public SkinChanger skinChanger {
			get {
				if (entity==null) return null;
				return entity.skinChanger;
			}
		}
		
		[SerializeField]
		[Tooltip("Used to determine combinations of cloths that were set on the entity before and you might want to retrive.")]
		public ClothStack ClothStack = new ClothStack();
		
		/// <summary>
		/// Records the current cloth combination so that UnStackCloths can restore it.
		/// </summary>
		public void StackCloths() {
			ClothStack.Stack();
		}
		
		/// <summary>
		/// Pops the stack and then applies each group/cloth pair of the new top to the skin changer
		/// by group name. If there is no skin changer, only the stack changes.
		/// </summary>
		public void UnStackCloths() {
			ClothStack.UnStack();
			if (skinChanger!=null) {
				Dictionary<string,string> Values = new Dictionary<string, string>();
				foreach (ClothStackEntryElement cloth in ClothStack.top.settings) {
					Values.Add(cloth.clothGroup,cloth.cloth);
				}
				foreach (KeyValuePair<string,string> entry in Values) {
					Debug.Log("Unstack is setting "+entry.Key+" to "+entry.Value);
					if (skinChanger!=null) {
						ClothGroup clothGroup = skinChanger.ClothGroupByName(entry.Key);
						if (clothGroup!=null) {
							// A cloth name the group does not list falls back to index 0.
							clothGroup.selectedCloth = clothGroup.clothes.Contains(entry.Value)?clothGroup.clothes.IndexOf(entry.Value):0;
						}
						else {
							Debug.LogError("Could not find clothGroup "+entry.Key);
						}
					}
					else {
						Debug.LogError("Skin changer missing.");
					}
				}
			}
		}
		
		public bool IsClothSet(string clothGroup, string cloth) {
			// "Empty" is treated as the group having no slot in the stack rather than as a cloth
			// name.
			if (cloth=="Empty") {
				return !ClothStack.HasSlot(clothGroup);
			}
			return ClothStack.Get(clothGroup)==cloth;
		}
		
		/// <summary>
		/// The default path assigns selectedCloth and leaves the reaction to ClothGroup. With
		/// ignoreDeactivate, the field _selectedCloth is written directly and the cloth is
		/// activated through ActivateCloth. When there is no skin changer, the choice is only
		/// recorded in ClothStack.
		/// </summary>
		public void SetCloth(string clothGroup, string cloth, bool ignoreDeactivate = false) {
			if (skinChanger!=null) {
				ClothGroup cG = skinChanger.ClothGroupByName(clothGroup);
				if (cG!=null) {
					if (!ignoreDeactivate) {
						cG.selectedCloth = cG.clothes.Contains(cloth)?cG.clothes.IndexOf(cloth):0;
					}
					else {
						cG._selectedCloth = cG.clothes.Contains(cloth)?cG.clothes.IndexOf(cloth):0;
						skinChanger.ActivateCloth(cG,cloth,true,true);
					}
				}
			}
			else {
				ClothStack.Set(clothGroup,cloth);
			}
		}
		
		public void SetRandomCloth(string clothGroup, bool ignoreDeactivate = false) {
			if (skinChanger==null) return;
			ClothGroup cG = skinChanger.ClothGroupByName(clothGroup);
			// Random.Range with int arguments excludes the maximum and starts at 1, so index 0 is
			// never picked. For example, with 4 cloths the index is 1, 2 or 3.
			SetCloth(clothGroup,cG.clothes[UnityEngine.Random.Range(1,cG.clothes.Count)],ignoreDeactivate);
		}
		
		/// <summary>
		/// Returns an empty string when the object has no skin changer.
		/// </summary>
		public string CurrentClothOnGroup(string clothGroup) {
			string Result = string.Empty;
	
			if (skinChanger!=null) {
				ClothGroup cG = skinChanger.clothesGroups[skinChanger.groupNames.IndexOf(clothGroup)];
                
				if (cG!=null) {
					Result = cG.clothes[cG.selectedCloth];
				}
			}
			return Result;
		}
		///Skinning End
		#endregion
		
		#region moving
		/// Movements Begin
		public void MoveTo(Vector3 pos, bool ignorePathfinding = false, System.Action doAfter = null) {
			// With no Movement component the callback runs at once, so a waiting script continues
			// instead of stalling.
			doAfterBackup = doAfter;
			if (movement!=null) {
				movement.MoveTo(pos,ignorePathfinding,doAfter);
			}
			else {
				Debug.LogWarning(name+" is missing a Movement component to walk to position.");
				if (doAfter!=null) doAfter();
			}
		}
		
		public bool MoveToGameObject(string obj, bool ignorePathfinding = false, System.Action doAfter = null) {
			// Kept so GetBackupAction can hand the callback back, e.g. when a move is interrupted.
			doAfterBackup = doAfter;
			GameObject go = GameObject.Find(obj);
			if (go==null) {
				if (doAfter!=null) doAfter();
				return false;
			}
			
			if (movement!=null) {
				movement.MoveTo(go.transform.position,ignorePathfinding,doAfter);
				// Returns true only when a move was actually started.
				return true;
			}
			else {
				Debug.LogWarning(name+" is missing a Movement component to walk to position.");
				if (doAfter!=null) doAfter();
				return false;
			}
		}
		
		public void MoveTo(Marker marker, bool ignorePathfinding = false, System.Action doAfter = null) {
			doAfterBackup = doAfter;
			if (movement!=null) {
				movement.MoveTo(marker.transform.position,ignorePathfinding,doAfter);
			}
			else {
				Debug.LogWarning(name+" is missing a Movement component to walk to marker.");
				if (doAfter!=null) doAfter();
			}
		}
		
		/// <summary>
		/// Picks the target in this order: the marker on other named after this entity, then
		/// other's default marker, then other's position. If either side is missing, it logs a
		/// warning and runs the callback at once.
		/// </summary>
		public void MoveTo(ContentEntity other, bool ignorePathfinding = false, System.Action doAfter = null) {
			doAfterBackup = doAfter;
			if (movement!=null && other.entity!=null) {
				Marker marker = other.entity.MarkerByName(name);
				if (marker!=null) {
					movement.MoveTo(marker.transform.position,ignorePathfinding,doAfter);
				}
				else {
					movement.MoveTo(other.entity.marker!=null?other.entity.marker.transform.position:other.position,ignorePathfinding,doAfter);
				}
			}
			else {
				if (other.entity==null) Debug.LogWarning("Could not move "+name+" to "+other.name+" as other has no entity in the moment.");
				if (movement==null) Debug.LogWarning(name+" is missing a Movement component to walk to "+other.name);
				if (doAfter!=null) doAfter();
			}
		}

		/// <summary>
		/// Builds a scripting move that refers to both sides by name.
		/// </summary>
		public LordaVel.Scripting.Move DoMoveTo(string target)
		{
			return Scripting.Move.To (this.name, target);
		}
			
		/// <summary>
		/// Uses the same named-marker preference as MoveTo but without the default-marker fallback.
		/// After the jump it recalculates any ongoing path and reapplies depth, except in close-up
		/// rooms.
		/// </summary>
		public void TeleportTo(ContentEntity other) {
			if (entity==null) return;
			if (other==null || other.entity==null) return;
			
			Vector3 pos = other.position;
			Marker marker = other.entity.MarkerByName(name);
			if (marker!=null) pos = marker.transform.position;

			entity.transform.position = pos;

			if (entity.movement!=null) {
				entity.movement.RecalculatePathfindingOfCurrentMoveTo();
				if (Content.Instance.CurrentRoom!=null && !Content.Instance.CurrentRoom.IsCloseUp) Content.Instance.CurrentRoom.ApplyDepth(entity.movement);
			}
		}
		
		public void TeleportToGameObject(string gameObjectName) {
			GameObject gameObject = GameObject.Find(gameObjectName);
			if (gameObject==null) {
				Debug.LogError("Could not teleport "+name+" to '"+gameObjectName+"', as gameobject was not found.");
				return;
			}
			Debug.Log("TELEPORTING "+name+" TO "+gameObjectName);
			if (entity!=null) {
				entity.transform.position = gameObject.transform.position;
				if (entity.movement!=null) {
					entity.movement.RecalculatePathfindingOfCurrentMoveTo();
					if (Content.Instance.CurrentRoom!=null && !Content.Instance.CurrentRoom.IsCloseUp) Content.Instance.CurrentRoom.ApplyDepth(entity.movement);
				}
			}
		}
		
		/// <summary>
		/// Returns the callback of the last MoveTo or MoveToGameObject call, even if that move has
		/// already finished.
		/// </summary>
		public System.Action GetBackupAction() {
			return doAfterBackup;
		}
		
		public void StopMovement() {
			if (movement!=null) {
				movement.StopMovement();
			}
		}
		
		public void LookAt(ContentEntity other) {
			if (entity!=null) entity.LookAtPoint(other.position);
		}
		
		public void LookAtObject(string objectName) {
			if (entity!=null) {
				GameObject gameObject = GameObject.Find(objectName);
				if (gameObject!=null) entity.LookAtPoint(gameObject.transform.position);
			}
		}
		
		public void LookAt(Vector3 position) {
			if (entity!=null) entity.LookAtPoint(position);
		}
		
		/// <summary>
		/// Looks toward a point one unit to the left of the current position.
		/// </summary>
		public void LookLeft() {
			if (entity!=null) entity.LookAtPoint(position+Vector3.left);
		}
		
		public void LookRight() {
			if (entity!=null) entity.LookAtPoint(position+Vector3.right);
		}
		///Movements End
		#endregion
		
		#region grab/give
		/// Grab/Give Begin
		public void Grab(ContentEntity other, System.Action onPeak = null, System.Action onEnd = null) {
			if (movement!=null && other!=null) {
				movement.Grab(other,true,onPeak,onEnd);
			}
			else {
				if (onPeak!=null) onPeak();
				if (onEnd!=null) onEnd();
			}
		}
		
		/// <summary>
		/// Builds a grab step that names character and target for the scripting system.
		/// </summary>
		public Scripting.CharacterGrab DoGrab(ContentEntity other) {
			Scripting.CharacterGrab c = ScriptableObject.CreateInstance<Scripting.CharacterGrab>();
			c.character = name;
			c.target = other.name;
			return c;
		}

		public void Give(ContentEntity other, System.Action onPeak = null, System.Action onEnd = null) {
			if (movement!=null && other!=null) {
				movement.Give(other,true,onPeak,onEnd);
			}
			else {
				if (onPeak!=null) onPeak();
				if (onEnd!=null) onEnd();
			}
		}

		/// <summary>
		/// Inventory transfer depends on the player: if the player gives, the items leave the
		/// inventory; if the player receives, they are added; otherwise the inventory does not
		/// change.
		/// </summary>
		public Scripting.CharacterGrab DoGive(ContentEntity target, params string[] giveaways) {
			Scripting.CharacterGrab c = ScriptableObject.CreateInstance<Scripting.CharacterGrab>();
			c.character = name;
			c.target = target.name;
			c.aim = false;
			if (this==Content.Instance.PlayerEntity) {
				c.removeEntitiesFromInventory.AddRange(giveaways);
			}
			else if (target==Content.Instance.PlayerEntity) {
				c.addEntitiesToInventory.AddRange(giveaways);
			}
			return c;
		}
		// Grab/Give End
		#endregion
		
		public void Disable() {
			IsEnabled = false;
		}

		public void Enable() {
			IsEnabled = true;
		}

		#region APIs on view
		public bool shadowVisible {
			get {
				if (entity==null) return false;
				return entity.shadowVisible;
			}
			set {
				if (entity!=null) {
					entity.shadowVisible = value;
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Disables only when enabled, so Disabled is not raised a second time, and then removes
		/// the object from the inventory.
		/// </summary>
		public void Disappear() {
			if (IsEnabled) Disable();
			Content.Instance.RemoveFromInventory(this);
		}
		
		public void RemoveFromInventory() {
			Content.Instance.RemoveFromInventory(this);
		}
		
		public void PlaySound() {
			if (entity!=null) entity.PlaySound();
		}
		
		#region Inventory
		public void AddToInventory(IInventoryUI inventory) {
			inventory.Add(this);
		}
		
		public void AddToInventory() {
			Content.Instance.AddToInventory(this);
		}
		
		/// <summary>
		/// Adds to the inventory before disabling, so the Disabled listeners already see the item
		/// held.
		/// </summary>
		public void Take() {
			Content.Instance.AddToInventory(this);
			Disable();
		}
		
		///IInventory Begin
		public string containingInventory {
			get { return _containingInventory; }
			// Leaves the old inventory UI if it is listed there, stores the new name, and joins
			// the new UI if one is registered under that name and does not yet hold this object.
			// Unknown names are only stored.
			set {
				if (InInventory && Content.Instance.InventoryInterface.ContainsKey(_containingInventory) && Content.Instance.InventoryInterface[_containingInventory].Contains(this)) {
					Content.Instance.InventoryInterface[_containingInventory].Remove(this);
				}
				_containingInventory = value;
				if (!string.IsNullOrEmpty(_containingInventory) && Content.Instance.InventoryInterface.ContainsKey(_containingInventory) && !Content.Instance.InventoryInterface[_containingInventory].Contains(this)) {
					Content.Instance.InventoryInterface[value].Add(this);
				}
			}
		}
		
		public bool InInventory {
			get {
				return !string.IsNullOrEmpty(containingInventory);
			}
		}
		///IInventory End
		#endregion
		
		#region sneaking
		
		public void SetPostion(Vector3 pos) {
			if (entity!=null) entity.transform.position = pos;
		}
		
		/// <summary>
		/// localPosition is assigned last, so it overrides the world position that was copied just
		/// before it.
		/// </summary>
		public void CopyTransformValues(Transform t) {
			if (entity!=null) {
				entity.transform.position = t.position;
				entity.transform.rotation = t.rotation;
				entity.transform.localPosition = t.localPosition;
			}
		}
		
		#endregion
		
		#region Actions
		[SerializeField]
		public bool IsDefaultActionAllowed = true;
		
		public void AllowDefault() {
			IsDefaultActionAllowed = true;
		}
		
		public void DenyDefault() {
			IsDefaultActionAllowed = false;
		}

		#endregion
		
		#region GameObject
		
		public GameObject gameObject {
			get {
				if (entity==null) return null;
				return entity.gameObject;
			}
		}

		[SerializeField]
		public bool FollowDepthSorting = true;

		#endregion

		#region open/close

		/// <summary>
		/// The value is stored even when the object is not spawned.
		/// </summary>
		public bool IsOpen {
			get {
				return _IsOpen;
			}
			set {
				_IsOpen = value;
				if (entity!=null) entity.IsOpen = value;
			}
		}

		public void Open() {
			IsOpen = true;
		}

		public void Close() {
			IsOpen = false;
		}
		#endregion

		#region speakTo
		
		/// <summary>
		/// Compares names, not instances.
		/// </summary>
		public bool IsPlayer {
			get {
				return Content.Instance.PlayerName == name;
			}
		}
		
		[SerializeField]
		[Tooltip("If Checked the Entity will trigger a move to event when the player clicks it and before the player moves to it.")]
		public bool WalkToOnClick = true;
		
		#endregion

		#region attachment

		public string snappedTo {
			get {
				return _snappedTo;
			}
			// An empty value disconnects this object in Content.snappedTo. Otherwise it connects,
			// unless that link already exists.
			set {
				_snappedTo = value;
				if (string.IsNullOrEmpty(value)) {
					Content.snappedTo.DisconnectSource(this);
				}
				else if (!Content.snappedTo.Connected(this,value)) {
					Content.snappedTo.Connect(this,value);
				}
			}
		}

		/// <summary>
		/// Writes only the field and leaves Content.snappedTo unchanged.
		/// </summary>
		public void SetSnappedTo(string target) {
			_snappedTo = target;
		}

		public bool HasAttachment(ContentEntity other) {
			return Content.snappedTo.SourceOf(this) == other;
		}

		public bool HasAttachment(EntityCategory category) {
			ContentEntity other = Content.snappedTo.SourceOf(this);
			if (other == null) return false;
			return other.Is (category);
		}

		public bool IsAttachedTo(ContentEntity other) {
			return Content.snappedTo.TargetOf(this) == other;
		} 

		public bool IsAttachedTo(EntityCategory category) {
			ContentEntity other = Content.snappedTo.TargetOf(this);
			if (other == null) return false;
			return other.Is(category);
		}

		public bool IsNotAttached {
			get {
				return Content.snappedTo.TargetOf (this) == null;
			}
		}

		public bool IsAttached {
			get {
				return Content.snappedTo.TargetOf (this) != null;
			}
		}

		/// <summary>
		/// Disconnects in the graph first and then asks the live snapable to unsnap.
		/// </summary>
		public void ForceUnsnap() {
			Content.snappedTo.DisconnectSource(this);
			if (entity!=null && entity.snapable!=null) {
				entity.snapable.UnSnap(false);
			}
		}
		#endregion

		#region switching
		
		public static event SwitchChangeEvent AnySwitchChanged;

		public event SwitchChangeEvent SwitchChanged;
		
		/// <summary>
		/// Each handler is removed from a GetInvocationList snapshot, which empties both the
		/// per-entity and the static switch events.
		/// </summary>
		public static void ClearEventListeners() {
			// before leaving room clear events registered local on entity
			foreach (KeyValuePair<string,ContentEntity> entry in ByName) {
				if (entry.Value.SwitchChanged!=null) {
					foreach (SwitchChangeEvent evt in entry.Value.SwitchChanged.GetInvocationList()) {
						entry.Value.SwitchChanged -= evt;
					}
				}
			}
			if (AnySwitchChanged!=null) {
				foreach (SwitchChangeEvent evt in AnySwitchChanged.GetInvocationList()) {
					AnySwitchChanged -= evt;
				}
			}

		}
		
		/// <summary>
		/// Listeners on this instance are called before the static listeners.
		/// </summary>
		protected virtual void OnSwitchChanged(SwitchChangeEventData eventData)
		{
			if (SwitchChanged != null) SwitchChanged(eventData);
			if (AnySwitchChanged != null) AnySwitchChanged(eventData);
		}

		public bool IsSwitchedOn {
			get {
				return _IsSwitchedOn;
			}
			// Events fire only on an actual change of value.
			set {
				if (value!=_IsSwitchedOn) {
					_IsSwitchedOn = value;
					SwitchChangeEventData data = new SwitchChangeEventData();
					data.entity = this;
					data.newState = _IsSwitchedOn;
					OnSwitchChanged(data);
				}
			}
		}
		
		public void SwitchOn() {
			IsSwitchedOn = true;
		}
		
		public void SwitchOff() {
			IsSwitchedOn = false;
		}

		public string poweredBy {
			get {
				return _poweredBy;
			}
			// Keeps Content.poweredBy in step with the field, in the same way as snappedTo.
			set {
				_poweredBy = value;
					if (string.IsNullOrEmpty(value)) {
						Content.poweredBy.DisconnectSource(this);
					}
					else if (!Content.poweredBy.Connected(this,value)) {
						Content.poweredBy.Connect(this,value);
					}
			}
		}

		/// <summary>
		/// Writes only the field and leaves Content.poweredBy unchanged.
		/// </summary>
		public void SetPoweredBy(string target) {
			_poweredBy = target;
		}
	
		public bool IsPowered {
			get {
				if (IsPowerSource) return true;
				ContentEntity e = (ContentEntity)poweredBy;
				// Walks the poweredBy chain, stopping at a switched-off link, at a missing name or
				// when it gets back to itself or to any link already visited.
				HashSet<ContentEntity> visited = new HashSet<ContentEntity>();
				// Every link must be switched on, the source included. For example, a Lamp powered
				// by a Switch that is powered by a Generator flagged as a power source is powered
				// only if both Switch and Generator are switched on.
				while(e!=null && e!=this && e.IsSwitchedOn && visited.Add(e)) {
					if (e.IsPowerSource) return true;
					e = (ContentEntity)e.poweredBy;
				}
				return false;
			}
		}
		
		/// <summary>
		/// True only when the object is both switched on and powered through the chain.
		/// </summary>
		public bool IsOn {
			get {
				return IsSwitchedOn && IsPowered;
			}
		}
		/// IsSwitchOn End
		#endregion
		

		#region talking

		public DialogueBox dialogueBox {
			get {
				if (entity==null) return null;
				return entity.dialogueBox;
			}
		}
		#endregion
		
		#region switching

		/// <summary>
		/// The component is cached once found. A null result is looked up again on the next access.
		/// </summary>
		public ISwitchable switchState {
			get {
				if (gameObject==null) return null;
				if (_switchState==null) {
					_switchState = gameObject.GetComponent<ISwitchable>();
				}
				return _switchState;
			}
		}
		/// IsSwitchOn End
		#endregion
		
		#region Animation
		public void Animation(string anim) {  
			// In skip mode the animation is not played at all.
			if (Content.Instance.InSkipMode || entity==null) return;
			entity.PlayAnimation(anim);
		}
		
		/// <summary>
		/// doAfter is called without a null check when the animation is skipped or the object is
		/// not spawned, so callers must pass one.
		/// </summary>
		public void Animation(string anim, System.Action doAfter) { 
			if (Content.Instance.InSkipMode || entity==null) {
				doAfter();
				return;
			}
			entity.PlayAnimation(anim,doAfter);
		}
		
		public void AnimationTrigger(string name) {
			if (entity!=null && entity.mechanimAnimator!=null) entity.mechanimAnimator.SetTrigger(name);
		}
		public void AnimationBool(string name, bool value) {
			if (entity!=null && entity.mechanimAnimator!=null) entity.mechanimAnimator.SetBool(name,value);
		}
		
		#endregion
		
		#region pause movement
		public void PauseMovement() {
			if (entity==null || entity.movement==null) return;
			entity.movement.PauseMovement();
		}
		
		public void ResumeMovement() {
			if (entity==null || entity.movement==null) return;
			entity.movement.ResumeMovement();
		}
		#endregion
		
		#region Save Position
		
		private _SavedTransform _savedPosition;
		
		public void SavePosition() {
			if (entity!=null) {
				_savedPosition.CopyFrom(entity.transform);
			}
		}
		
		/// <summary>
		/// Applies the transform only if one was actually captured.
		/// </summary>
		public void ApplySavedPosition() {
			if (entity!=null && _savedPosition.hasTransformSaved) {
				_savedPosition.ApplyTo(entity.transform);
			}
		}
		
		/// <summary>
		/// Reading it first captures the live transform, so the value returned is current.
		/// Assigning it applies the saved transform at once.
		/// </summary>
		[SerializeField]
		public _SavedTransform savedPosition {
			get {
				SavePosition();
				return _savedPosition;
			}
			set {
				_savedPosition = value;
				ApplySavedPosition();
			}
		}
		#endregion
		
	#region Parasites
	[SerializeField]
	[Tooltip("List of persistently saved data for this entity.")]
	public List<Parasite> _Parasites = new List<Parasite>();
	
	/// <summary>
	/// Searches linearly and returns the first entry with the key. A missing key gets a new entry
	/// with that key.
	/// </summary>
	public Parasite GetOrAddParasite(string key) {
		foreach (Parasite p in _Parasites) {
			if (p.Key==key) return p;
		}
		Parasite np = new Parasite();
		np.Key = key;
		_Parasites.Add(np);
		return np;
	}
	
	public bool HasParasite(string key) {
		foreach (Parasite p in _Parasites) {
			if (p.Key==key) return true;
		}
		return false;
	}
	
	public void SetString(string key, string value) {
		Parasite p = GetOrAddParasite(key);
		p.Value = value;
	}
	
	public void SetFloat(string key, float value) {
		Parasite p = GetOrAddParasite(key);
		p.Value = value.ToString();
	}
	
	public string GetString(string key) {
		// HasParasite is checked first, so reading a missing key never adds an entry.
		if (!HasParasite(key)) return string.Empty;
		Parasite p = GetOrAddParasite(key);
		return p.Value;
	}
	
	/// <summary>
	/// A missing key or a value that will not parse gives 0. The value is parsed with the current
	/// culture, as SetFloat writes it.
	/// </summary>
	public float GetFloat(string key) {
		if (!HasParasite(key)) return 0;
		Parasite p = GetOrAddParasite(key);
		float f = 0;
		if (!float.TryParse(p.Value,out f)) return 0;
		return f;
	}
	
	#endregion
	
		#region multiRoom

		[Tooltip("If checked this entity will be allowed in multile rooms. If an Entity is allowed in the room currently loaded is determined by the AllowedRooms List.The Entity should be placed as a child of the GameLogic object.")]
		public bool multipleRooms = false;

		[SerializeField]
		[RoomName()]
		[Tooltip("The list of rooms this entity should be enabled in. This list will be ignored if the Multiple Rooms checkbox is not checked.")]
		public List<string> allowedRooms = new List<string>();

		public void AddAllowedRoom(string roomName) {
			if (!allowedRooms.Contains(roomName)) allowedRooms.Add(roomName);
		}

		public void RemoveAllowedRoom(string roomName) {
			if (allowedRooms.Contains(roomName)) allowedRooms.Remove(roomName);
		}

		/// <summary>
		/// Entering or leaving a close-up changes nothing. Otherwise the object is shown only if it
		/// is multi-room, allowed in the entered room and enabled, and its state is reactivated
		/// before it becomes active.
		/// </summary>
		public void CheckIfAllowedOnEnterRoom(ChangeRoomEventData data) {
			if (data.RoomEnteredIsCloseup || data.RoomLeftIsCloseup) return;
			if (gameObject!=null) {
				if (multipleRooms && IsAllowedInRoom(data.RoomEntered) && IsEnabled) {
					entity.ReactiveState();
					gameObject.SetActive(true);
				}
				else {
					gameObject.SetActive(false);
				}
			}
		}
		
		/// <summary>
		/// Applies the same rule to the room that is loaded now, and does nothing for single-room
		/// objects.
		/// </summary>
		public void _CheckMultiroomSettings() {
			if (!multipleRooms) return;
			if (gameObject!=null) {
				if (allowedInCurrentRoom && IsEnabled) {
					entity.ReactiveState();
					gameObject.SetActive(true);
				}
				else {
					gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Objects that are not multi-room count as allowed everywhere.
		/// </summary>
		public bool IsAllowedInRoom(string roomName) {
			if (!multipleRooms) return true;
			return allowedRooms.Contains(roomName);
		}
 
		public bool allowedInCurrentRoom {
			get {
				// Reads false when no Content instance or no current room exists, even for
				// single-room objects.
				if (Content.Instance==null || Content.Instance.CurrentRoom==null) return false;
				return IsAllowedInRoom(Content.Instance.CurrentRoom);
			}
			set {
				// Only multi-room objects have their allowed list edited; for others, assignments
				// are ignored.
				if (multipleRooms) {
					if (value) {
						AddAllowedRoom(Content.Instance.CurrentRoom);
					}
					else {
						RemoveAllowedRoom(Content.Instance.CurrentRoom);
					}
				}
			}
		}
		#endregion

		#region scripting api

		/// <summary>
		/// Each read creates a new ScriptableObject aimed at this object's name.
		/// </summary>
		public Scripting.ModifyEntity Do {
			get {
				Scripting.ModifyEntity m = ScriptableObject.CreateInstance<Scripting.ModifyEntity>();
				m.target = name;
				return m;
			}
		}
		#endregion
	}
}
