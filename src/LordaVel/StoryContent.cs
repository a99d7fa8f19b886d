namespace LordaVel {
	/// <summary>
	/// Lamp mirror_ girl room_ content.
	/// </summary>
	[System.Serializable]
	public class LampMirror_GirlRoom_Content : LordaVel.ContentEntity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LampMirror_GirlRoom_Content"/> class.
		/// </summary>
        public LampMirror_GirlRoom_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="LampMirror_GirlRoom_Content"/> class.
		/// </summary>
    public LampMirror_GirlRoom_Content(){}


		/// <summary>
		/// Gets or sets the used lamp.
		/// </summary>
		public int usedLamp {
			// The value is not stored in this object. It lives in the SavedVariable store under
			// the key "LampMirror_GirlRoom_usedLamp", which is what gets saved and loaded.
			get {
				return LordaVel.SavedVariable.ByName["LampMirror_GirlRoom_usedLamp"].Integer;
			}
			set {
    // Writes straight through to the shared store. Every instance of this class reads and writes
    // the same value.
    SavedVariable.ByName["LampMirror_GirlRoom_usedLamp"].Integer = value;
}
		}
		}
}
namespace LordaVel {
	/// <summary>
	/// Lid_ pet shop_ waterpump_ content.
	/// </summary>
	[System.Serializable]
	public class Lid_PetShop_Waterpump_Content : LordaVel.ContentEntity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Lid_PetShop_Waterpump_Content"/> class.
		/// </summary>
        public Lid_PetShop_Waterpump_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Lid_PetShop_Waterpump_Content"/> class.
		/// </summary>
    public Lid_PetShop_Waterpump_Content(){}


		/// <summary>
		/// Gets or sets the loose screws.
		/// </summary>
		public int LooseScrews {
			// Kept in the SavedVariable store under "Lid_PetShop_Waterpump_LooseScrews", not in an
			// instance field.
			get {
				return LordaVel.SavedVariable.ByName["Lid_PetShop_Waterpump_LooseScrews"].Integer;
			}
			set {
    // The key must match the one the getter reads, or the written value would not be seen again.
    SavedVariable.ByName["Lid_PetShop_Waterpump_LooseScrews"].Integer = value;
}
		}
		}
}
namespace LordaVel {
	/// <summary>
	/// Solar charger_ content.
	/// </summary>
	[System.Serializable]
	public class SolarCharger_Content : LordaVel.ContentEntity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SolarCharger_Content"/> class.
		/// </summary>
        public SolarCharger_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SolarCharger_Content"/> class.
		/// </summary>
    public SolarCharger_Content(){}


		/// <summary>
		/// Gets or sets the cells working.
		/// </summary>
		public int CellsWorking {
			// Backed by the store key "SolarCharger_CellsWorking". Every instance shares this one
			// value.
			get {
				return LordaVel.SavedVariable.ByName["SolarCharger_CellsWorking"].Integer;
			}
			set {
    // Assigning any int is accepted. No range is enforced here.
    SavedVariable.ByName["SolarCharger_CellsWorking"].Integer = value;
}
		}
		}
}
namespace LordaVel {
	/// <summary>
	/// Girl room_ content.
	/// </summary>
	[System.Serializable]
	public class GirlRoom_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Fusebox.
		/// </summary>
        public RoomContent Fusebox {
            // Forwards to a field on the Content singleton, so Content.Instance must exist before
            // this is read.
            get { return Content.Instance.GirlRoom_Fusebox; }
        }

		/// <summary>
		/// Gets the Lamp.
		/// </summary>
        public RoomContent Lamp {
            // Same singleton lookup. This room's Lamp is a different field from OutdoorStore's
            // Lamp.
            get { return Content.Instance.GirlRoom_Lamp; }
        }

		/// <summary>
		/// Gets the Laptop.
		/// </summary>
        public RoomContent Laptop {
            get { return Content.Instance.GirlRoom_Laptop; }
        }

		/// <summary>
		/// Gets the Drawer.
		/// </summary>
        public RoomContent Drawer {
            get { return Content.Instance.GirlRoom_Drawer; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="GirlRoom_Content"/> class.
		/// </summary>
        public GirlRoom_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="GirlRoom_Content"/> class.
		/// </summary>
    public GirlRoom_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// House indoors_ content.
	/// </summary>
	[System.Serializable]
	public class HouseIndoors_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Map.
		/// </summary>
        public RoomContent Map {
            // Reads Content.Instance on every access. Nothing is cached in the room object.
            get { return Content.Instance.HouseIndoors_Map; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="HouseIndoors_Content"/> class.
		/// </summary>
        public HouseIndoors_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="HouseIndoors_Content"/> class.
		/// </summary>
    public HouseIndoors_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// House roof_ content.
	/// </summary>
	[System.Serializable]
	public class HouseRoof_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Shed.
		/// </summary>
        public RoomContent Shed {
            // Forwards to the singleton, the same way as the other room accessors.
            get { return Content.Instance.HouseRoof_Shed; }
        }

		/// <summary>
		/// Gets the Solarpanels.
		/// </summary>
        public RoomContent Solarpanels {
            get { return Content.Instance.HouseRoof_Solarpanels; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="HouseRoof_Content"/> class.
		/// </summary>
        public HouseRoof_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="HouseRoof_Content"/> class.
		/// </summary>
    public HouseRoof_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// Hydro dam_ content.
	/// </summary>
	[System.Serializable]
	public class HydroDam_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Motor.
		/// </summary>
        public RoomContent Motor {
            // Returns whatever the singleton currently holds, including null if that field is
            // unset.
            get { return Content.Instance.HydroDam_Motor; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="HydroDam_Content"/> class.
		/// </summary>
        public HydroDam_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="HydroDam_Content"/> class.
		/// </summary>
    public HydroDam_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// Music store_ content.
	/// </summary>
	[System.Serializable]
	public class MusicStore_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Ventilation.
		/// </summary>
        public RoomContent Ventilation {
            // Singleton forwarder for the Ventilation object of this room.
            get { return Content.Instance.MusicStore_Ventilation; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="MusicStore_Content"/> class.
		/// </summary>
        public MusicStore_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="MusicStore_Content"/> class.
		/// </summary>
    public MusicStore_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// Outdoor store_ content.
	/// </summary>
	[System.Serializable]
	public class OutdoorStore_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Lamp.
		/// </summary>
        public RoomContent Lamp {
            // Separate from GirlRoom's Lamp. Each forwards to its own singleton field.
            get { return Content.Instance.OutdoorStore_Lamp; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="OutdoorStore_Content"/> class.
		/// </summary>
        public OutdoorStore_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="OutdoorStore_Content"/> class.
		/// </summary>
    public OutdoorStore_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// Pet shop_ content.
	/// </summary>
	[System.Serializable]
	public class PetShop_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Terrarium.
		/// </summary>
        public RoomContent Terrarium {
            // The four PetShop accessors all read the singleton at call time.
            get { return Content.Instance.PetShop_Terrarium; }
        }

		/// <summary>
		/// Gets the Freshwater.
		/// </summary>
        public RoomContent Freshwater {
            get { return Content.Instance.PetShop_Freshwater; }
        }

		/// <summary>
		/// Gets the Seawater.
		/// </summary>
        public RoomContent Seawater {
            get { return Content.Instance.PetShop_Seawater; }
        }

		/// <summary>
		/// Gets the Waterpump.
		/// </summary>
        public RoomContent Waterpump {
            get { return Content.Instance.PetShop_Waterpump; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="PetShop_Content"/> class.
		/// </summary>
        public PetShop_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="PetShop_Content"/> class.
		/// </summary>
    public PetShop_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// Repair cafe_ content.
	/// </summary>
	[System.Serializable]
	public class RepairCafe_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the WorkBench.
		/// </summary>
        public RoomContent WorkBench {
            // Singleton forwarder. It needs Content.Instance to be set.
            get { return Content.Instance.RepairCafe_WorkBench; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="RepairCafe_Content"/> class.
		/// </summary>
        public RepairCafe_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="RepairCafe_Content"/> class.
		/// </summary>
    public RepairCafe_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// WEA gondola_ content.
	/// </summary>
	[System.Serializable]
	public class WEAGondola_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Machine.
		/// </summary>
        public RoomContent Machine {
            // Forwards to the WEAGondola field on the singleton.
            get { return Content.Instance.WEAGondola_Machine; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="WEAGondola_Content"/> class.
		/// </summary>
        public WEAGondola_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="WEAGondola_Content"/> class.
		/// </summary>
    public WEAGondola_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// WEA tower_ content.
	/// </summary>
	[System.Serializable]
	public class WEATower_Content : LordaVel.RoomContent
	{


		/// <summary>
		/// Gets the Rotor.
		/// </summary>
        public RoomContent Rotor {
            // Forwards to the WEATower field on the singleton.
            get { return Content.Instance.WEATower_Rotor; }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="WEATower_Content"/> class.
		/// </summary>
        public WEATower_Content(string name) : base(name){
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="WEATower_Content"/> class.
		/// </summary>
    public WEATower_Content(){}

		}
}
namespace LordaVel {
	/// <summary>
	/// Build solar charger_ content.
	/// </summary>
	[System.Serializable]
	public class BuildSolarCharger_Content 
	{


		/// <summary>
		/// Initializes a new instance of the <see cref="BuildSolarCharger_Content"/> class.
		/// </summary>
    public BuildSolarCharger_Content(){}


		/// <summary>
		/// Gets or sets the excited about technology.
		/// </summary>
		public int ExcitedAboutTechnology {
			// This class has no entity base. It only wraps saved counters, and each key is
			// prefixed with the class name.
			get {
				return LordaVel.SavedVariable.ByName["BuildSolarCharger_ExcitedAboutTechnology"].Integer;
			}
			set {
    SavedVariable.ByName["BuildSolarCharger_ExcitedAboutTechnology"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the good explainer.
		/// </summary>
		public int GoodExplainer {
			// Uses a different key from DisassembleVentilation's GoodExplainer, so the two
			// counters are independent.
			get {
				return LordaVel.SavedVariable.ByName["BuildSolarCharger_GoodExplainer"].Integer;
			}
			set {
    SavedVariable.ByName["BuildSolarCharger_GoodExplainer"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the fun with tech stuff.
		/// </summary>
		public int FunWithTechStuff {
			// Key "BuildSolarCharger_FunWithTechStuff", separate from the same-named counter in
			// DisassembleVentilation.
			get {
				return LordaVel.SavedVariable.ByName["BuildSolarCharger_FunWithTechStuff"].Integer;
			}
			set {
    SavedVariable.ByName["BuildSolarCharger_FunWithTechStuff"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the build and repair.
		/// </summary>
		public int BuildAndRepair {
			// Backed by the shared store, so it is saved and loaded with the rest of the saved
			// variables.
			get {
				return LordaVel.SavedVariable.ByName["BuildSolarCharger_BuildAndRepair"].Integer;
			}
			set {
    SavedVariable.ByName["BuildSolarCharger_BuildAndRepair"].Integer = value;
}
		}
		}
}
namespace LordaVel {
	/// <summary>
	/// Combine counters_ content.
	/// </summary>
	[System.Serializable]
	public class CombineCounters_Content 
	{


		/// <summary>
		/// Initializes a new instance of the <see cref="CombineCounters_Content"/> class.
		/// </summary>
    public CombineCounters_Content(){}


		/// <summary>
		/// Gets or sets the folder items.
		/// </summary>
		public int FolderItems {
			// A single shared counter under "CombineCounters_FolderItems".
			get {
				return LordaVel.SavedVariable.ByName["CombineCounters_FolderItems"].Integer;
			}
			set {
    SavedVariable.ByName["CombineCounters_FolderItems"].Integer = value;
}
		}
		}
}
namespace LordaVel {
	/// <summary>
	/// Disassemble ventilation_ content.
	/// </summary>
	[System.Serializable]
	public class DisassembleVentilation_Content 
	{


		/// <summary>
		/// Initializes a new instance of the <see cref="DisassembleVentilation_Content"/> class.
		/// </summary>
    public DisassembleVentilation_Content(){}


		/// <summary>
		/// Gets or sets the fun with tech stuff.
		/// </summary>
		public int FunWithTechStuff {
			// Prefixed with "DisassembleVentilation_" so it does not collide with
			// BuildSolarCharger's counters.
			get {
				return LordaVel.SavedVariable.ByName["DisassembleVentilation_FunWithTechStuff"].Integer;
			}
			set {
    SavedVariable.ByName["DisassembleVentilation_FunWithTechStuff"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the good explainer.
		/// </summary>
		public int GoodExplainer {
			// Independent of BuildSolarCharger.GoodExplainer, because the store keys differ.
			get {
				return LordaVel.SavedVariable.ByName["DisassembleVentilation_GoodExplainer"].Integer;
			}
			set {
    SavedVariable.ByName["DisassembleVentilation_GoodExplainer"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the build and repair.
		/// </summary>
		public int BuildAndRepair {
			// Reads and writes go straight to the store. There is no local copy.
			get {
				return LordaVel.SavedVariable.ByName["DisassembleVentilation_BuildAndRepair"].Integer;
			}
			set {
    SavedVariable.ByName["DisassembleVentilation_BuildAndRepair"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the excited about technology.
		/// </summary>
		public int ExcitedAboutTechnology {
			// Key "DisassembleVentilation_ExcitedAboutTechnology". Every instance shares it.
			get {
				return LordaVel.SavedVariable.ByName["DisassembleVentilation_ExcitedAboutTechnology"].Integer;
			}
			set {
    SavedVariable.ByName["DisassembleVentilation_ExcitedAboutTechnology"].Integer = value;
}
		}
		}
}
namespace LordaVel {
	/// <summary>
	/// E bike battery_ content.
	/// </summary>
	[System.Serializable]
	public class EBikeBattery_Content 
	{


		/// <summary>
		/// Initializes a new instance of the <see cref="EBikeBattery_Content"/> class.
		/// </summary>
    public EBikeBattery_Content(){}


		/// <summary>
		/// Gets or sets the charge status.
		/// </summary>
		public int ChargeStatus {
			// Kept apart from ECar_ChargeStatus because the key prefix differs.
			get {
				return LordaVel.SavedVariable.ByName["EBikeBattery_ChargeStatus"].Integer;
			}
			set {
    SavedVariable.ByName["EBikeBattery_ChargeStatus"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the charge step.
		/// </summary>
		public int ChargeStep {
			// Stored as an int. No step size or range is enforced here.
			get {
				return LordaVel.SavedVariable.ByName["EBikeBattery_ChargeStep"].Integer;
			}
			set {
    SavedVariable.ByName["EBikeBattery_ChargeStep"].Integer = value;
}
		}
		}
}
namespace LordaVel {
	/// <summary>
	/// E car_ content.
	/// </summary>
	[System.Serializable]
	public class ECar_Content 
	{


		/// <summary>
		/// Initializes a new instance of the <see cref="ECar_Content"/> class.
		/// </summary>
    public ECar_Content(){}


		/// <summary>
		/// Gets or sets the charge progress.
		/// </summary>
		public int ChargeProgress {
			// Backed by "ECar_ChargeProgress". Every instance shares this value.
			get {
				return LordaVel.SavedVariable.ByName["ECar_ChargeProgress"].Integer;
			}
			set {
    SavedVariable.ByName["ECar_ChargeProgress"].Integer = value;
}
		}


		/// <summary>
		/// Gets or sets the charge status.
		/// </summary>
		public int ChargeStatus {
			// Separate from EBikeBattery's ChargeStatus, though the property name is the same.
			get {
				return LordaVel.SavedVariable.ByName["ECar_ChargeStatus"].Integer;
			}
			set {
    SavedVariable.ByName["ECar_ChargeStatus"].Integer = value;
}
		}
		}
}
