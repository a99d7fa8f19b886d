/*
 * Exposes named interface elements looked up by fixed string keys, copies each element's state
 * into and out of a ContentGameState, edits loaded state before use, and keeps an electricity
 * total in step with seven device values. Each property asks one of three lookups
 * (DialogueInterface, InterfaceElement, InventoryInterface) and returns null for a missing key.
 * The save and load methods dereference all fourteen properties, so every key must be registered
 * before either runs. _CustomSetup attaches the total recomputation and _CustomCleanUp detaches
 * it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel {
	/// <summary>Contains information about the whole game.</summary>
	public partial class Content:MonoBehaviour, IParasiteHolder {
		#region Interface elements
		public IDialogueUI ConversationsUI {
			get {
				IDialogueUI aReturn = null;
				// When the key is absent, aReturn stays null and the property returns null instead
				// of throwing.
				DialogueInterface.TryGetValue("ConversationsUI", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement MobileToggle {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("MobileToggle", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement InventoryToggle {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("InventoryToggle", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement CloseupBack {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("CloseupBack", out aReturn);
				return aReturn;
			}
		}
		public IDialogueUI MobileDialogue {
			get {
				IDialogueUI aReturn = null;
				DialogueInterface.TryGetValue("MobileDialogue", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement MoneyAppIcon {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("MoneyAppIcon", out aReturn);
				return aReturn;
			}
		}
		/// <summary>
		/// Unlike the others, this one is read from InventoryInterface.
		/// </summary>
		public IInventoryUI Inventory {
			get {
				IInventoryUI aReturn = null;
				InventoryInterface.TryGetValue("Inventory", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement SkinSelectionUI {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("SkinSelectionUI", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement Movement {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("Movement", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement Interact {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("Interact", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement Talk {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("Talk", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement Combine {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("Combine", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement Give {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("Give", out aReturn);
				return aReturn;
			}
		}
		public IInterfaceElement ClothesSelectionUI {
			get {
				IInterfaceElement aReturn = null;
				InterfaceElement.TryGetValue("ClothesSelectionUI", out aReturn);
				return aReturn;
			}
		}
		#endregion

		/// <summary>
		/// Copies each element's state into the matching field of the same name; any missing
		/// element makes this throw on its .state access.
		/// </summary>
		private void _SaveInterfaceStates(ContentGameState state) {
			state.ConversationsUI = ConversationsUI.state;
			state.MobileToggle = MobileToggle.state;
			state.InventoryToggle = InventoryToggle.state;
			state.CloseupBack = CloseupBack.state;
			state.MobileDialogue = MobileDialogue.state;
			state.MoneyAppIcon = MoneyAppIcon.state;
			state.Inventory = Inventory.state;
			state.SkinSelectionUI = SkinSelectionUI.state;
			state.Movement = Movement.state;
			state.Interact = Interact.state;
			state.Talk = Talk.state;
			state.Combine = Combine.state;
			state.Give = Give.state;
			state.ClothesSelectionUI = ClothesSelectionUI.state;
		}

		/// <summary>
		/// Mirrors _SaveInterfaceStates field by field, pushing the stored states back onto the
		/// live elements.
		/// </summary>
		private void _LoadInterfaceStates(ContentGameState state) {
			ConversationsUI.state = state.ConversationsUI;
			MobileToggle.state = state.MobileToggle;
			InventoryToggle.state = state.InventoryToggle;
			CloseupBack.state = state.CloseupBack;
			MobileDialogue.state = state.MobileDialogue;
			MoneyAppIcon.state = state.MoneyAppIcon;
			Inventory.state = state.Inventory;
			SkinSelectionUI.state = state.SkinSelectionUI;
			Movement.state = state.Movement;
			Interact.state = state.Interact;
			Talk.state = state.Talk;
			Combine.state = state.Combine;
			Give.state = state.Give;
			ClothesSelectionUI.state = state.ClothesSelectionUI;
		}

		private void _CustomPreSaveActions(ContentGameState state, SaveGameMetaInformation metaInformation) {
			// Stores the active quest's phone hint with the save metadata, or an empty string when
			// no quest is active.
			metaInformation.MobileReminder = Quest.ActiveQuest != null ? Quest.ActiveQuest.GetString("QuestPhoneHint") : String.Empty;
		}

		/// <summary>
		/// Rewrites the loaded state in place so that older or partly advanced saves fit the
		/// current rules of play.
		/// </summary>
		private void _CustomPreLoadActions(ContentGameState state) {
			// Battery events are turned back on while the charging task is still unfinished.
			if (!state.ChargeEBikeBattery.finished) {
				state.BatteryEBike.SuppressEvents = false;
			}
			// SolarFix
			if (state.FixSolarRoof_5.finished) {
				state.Vacation_MyraWantsTea = true;
			}
			// Set room to the tower
			if (state.CurrentRoom == "WEAOutside") {
				state.CurrentRoom = "WEATower";
				// The saved position is read out, changed and written back as a whole.
				_SavedTransform tempTransform = state.Serena.savedPosition;
				tempTransform.positionX = -5.640992f;
				tempTransform.positionY = -1.551850f;
				state.Serena.savedPosition = tempTransform;
				// If the rotor task isn't active yet, it is switched on and the glue task switched
				// off.
				if (!state.FixRotor.active) {
					state.MakeGlue.active = false;
					state.FixRotor.active = true;
				}
			}
			if (state.GetPhone.finished) {
				state.MobileToggle.visible = true;
			}
			// The inventory toggle is forced visible whenever its saved state exists.
			if (state.InventoryToggle!=null) {
				state.InventoryToggle.visible = true;
			}
			// The ContainsKey check keeps an unknown room name from causing a failed lookup; the
			// back button only appears for close-up rooms.
			if (!string.IsNullOrEmpty(state.CurrentRoom) && RoomContent.ByName.ContainsKey(state.CurrentRoom) && RoomContent.ByName[state.CurrentRoom].IsCloseUp) {
				state.CloseupBack.visible = true;
			}
		}

		/// <summary>
		/// Removing each handler before adding it means repeated setup calls still leave exactly
		/// one subscription per value, since removing an unattached handler does nothing.
		/// </summary>
		private void _CustomSetup() {
			ElectricityUsage_Boiler.Changed -= UpdateElectricityUsage;
			ElectricityUsage_CeilingFan.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Heater.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Lamps.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Pump.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Radio.Changed -= UpdateElectricityUsage;
			ElectricityUsage_ToolRoom.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Boiler.Changed += UpdateElectricityUsage;
			ElectricityUsage_CeilingFan.Changed += UpdateElectricityUsage;
			ElectricityUsage_Heater.Changed += UpdateElectricityUsage;
			ElectricityUsage_Lamps.Changed += UpdateElectricityUsage;
			ElectricityUsage_Pump.Changed += UpdateElectricityUsage;
			ElectricityUsage_Radio.Changed += UpdateElectricityUsage;
			ElectricityUsage_ToolRoom.Changed += UpdateElectricityUsage;
		}

		private void _CustomCleanUp() {
			ElectricityUsage_Boiler.Changed -= UpdateElectricityUsage;
			ElectricityUsage_CeilingFan.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Heater.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Lamps.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Pump.Changed -= UpdateElectricityUsage;
			ElectricityUsage_Radio.Changed -= UpdateElectricityUsage;
			ElectricityUsage_ToolRoom.Changed -= UpdateElectricityUsage;
		}

		/// <summary>
		/// Any of the seven values changing recomputes the whole sum, e.g. Boiler 2, Lamps 1 and
		/// the rest 0 gives TotalUsage 3.
		/// </summary>
		private void UpdateElectricityUsage(SavedVariable variable) {
			ElectricityUsage.TotalUsage = ElectricityUsage.Boiler + ElectricityUsage.CeilingFan + ElectricityUsage.Heater + ElectricityUsage.Lamps + ElectricityUsage.Pump + ElectricityUsage.Radio + ElectricityUsage.ToolRoom;
		}
	}
}
