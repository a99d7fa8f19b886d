/*
 * Holds one flat snapshot of the game's saveable state as public fields, with no methods. It
 * contains ContentEntity entries for objects and characters, three specially typed content fields,
 * integer and boolean counters grouped by name prefix, _QuestState and _InterfaceState entries,
 * three room and start strings, a camera state, two Parasite lists, and counters for loads and
 * play time. Callers read and write the fields directly. The class therefore enforces no ranges,
 * no call order and no consistency between related fields. Unity matches serialized data to fields
 * by name, so the field names act as keys, while declaration order carries no meaning.
 */
using System;
using System.Collections.Generic;
using LordaVel;
using UnityEngine;


namespace LordaVel
{
    /// <summary>
    /// Unity only serializes a plain class like this, with no MonoBehaviour or ScriptableObject
    /// base, when it is marked [Serializable]. Without the attribute, a component field of this
    /// type would be skipped and would not show in the Inspector. No constructor is declared. The
    /// implicit one runs only the initializer on mixerGroupVolumes, so every other field starts at
    /// its C# default: 0, false or null.
    /// </summary>
    [Serializable]
    public class ContentGameState
    {
        /// <summary>
        /// Each field's name is its serialized key. If a field is renamed, the value stored under
        /// the old name is ignored on the next load and the field keeps its default, unless the
        /// rename is bridged with UnityEngine.Serialization.FormerlySerializedAs. Moving or
        /// reordering fields changes nothing. SerializeField on a public field adds nothing for
        /// Unity, which already serializes public fields of serializable types; here it only keeps
        /// the declarations uniform.
        /// </summary>
        [SerializeField] public ContentEntity PaperApplicationCV;
        /// <summary>
        /// Fields that share a suffix such as _GirlRoom are not contiguous. Here they are
        /// interleaved with unsuffixed item fields, and more _GirlRoom fields appear further down.
        /// Find a group by its suffix rather than by its position.
        /// </summary>
        [SerializeField] public ContentEntity BulbLampMirror_GirlRoom_Lamp;
        [SerializeField] public ContentEntity SwitchLamp_GirlRoom;
        [SerializeField] public ContentEntity PaperCV;
        [SerializeField] public ContentEntity Printer_GirlRoom;
        [SerializeField] public ContentEntity Door_GirlRoom;
        [SerializeField] public ContentEntity Couch_GirlRoom;
        [SerializeField] public ContentEntity ClothesRail_GirlRoom;
        [SerializeField] public ContentEntity Mobile;
        [SerializeField] public ContentEntity Wardrobe_GirlRoom;
        [SerializeField] public ContentEntity Drawer_GirlRoom;
        [SerializeField] public ContentEntity Fusebox_GirlRoom;
        [SerializeField] public ContentEntity FolderCV;
        /// <summary>
        /// Six members contain the LampMirror_GirlRoom stem: this field,
        /// BulbLampMirror_GirlRoom_Lamp, SwitchLampMirror_GirlRoom, the specially typed
        /// LampMirror_GirlRoom, BulbLampMirror_GirlRoom and the integer
        /// LampMirror_GirlRoom_usedLamp. Each is stored on its own, and nothing in the class ties
        /// one to another.
        /// </summary>
        [SerializeField] public ContentEntity LampMirror_GirlRoom_Lamp;
        [SerializeField] public ContentEntity LampBed_GirlRoom;
        [SerializeField] public ContentEntity Guitar_GirlRoom;
        [SerializeField] public ContentEntity Sock;
        [SerializeField] public ContentEntity Handkerchief;
        [SerializeField] public ContentEntity SwitchLampMirror_GirlRoom;
        [SerializeField] public ContentEntity LampDesk_GirlRoom;
        [SerializeField] public ContentEntity Laptop_GirlRoom;
        [SerializeField] public ContentEntity PhotoCV;
        /// <summary>
        /// The three Lumen bulbs are declared as 330, 810 and 600. Because storage is keyed by
        /// name, this order has no effect on saved data, and sorting the lines would be harmless.
        /// </summary>
        [SerializeField] public ContentEntity Bulb330Lumen;
        [SerializeField] public ContentEntity Bulb810Lumen;
        [SerializeField] public ContentEntity Bulb600Lumen;
        [SerializeField] public ContentEntity Matchsticks;
        [SerializeField] public ContentEntity MainSwitch_GirlRoom_Fusebox;
        [SerializeField] public ContentEntity Scissors;
        [SerializeField] public ContentEntity SuperGlue;
        [SerializeField] public ContentEntity MobileCharger;
        [SerializeField] public ContentEntity VinylRecord;
        [SerializeField] public ContentEntity PrintButton_GirlRoom_Laptop;
        [SerializeField] public ContentEntity RecordPlayer_GirlRoom;
        /// <summary>
        /// This is one of three content fields whose type is not ContentEntity; the other two are
        /// Lid_PetShop_Waterpump and SolarCharger. Unity's default serializer, without
        /// [SerializeReference], stores a field as its declared type. If an instance of a derived
        /// type were assigned here, only the declared type's serialized fields would survive a save
        /// and reload.
        /// </summary>
        [SerializeField] public LampMirror_GirlRoom_Content LampMirror_GirlRoom;
        [SerializeField] public ContentEntity BulbLampMirror_GirlRoom;
        /// <summary>
        /// MainSwitch_GirlRoom_Fusebox and Switch1 to Switch3 are four separate entities under the
        /// _GirlRoom_Fusebox suffix. There is no array, so another numbered switch would need its
        /// own named field, and any loop over the switches must list each name.
        /// </summary>
        [SerializeField] public ContentEntity Switch1_GirlRoom_Fusebox;
        [SerializeField] public ContentEntity Switch2_GirlRoom_Fusebox;
        [SerializeField] public ContentEntity Switch3_GirlRoom_Fusebox;
        [SerializeField] public ContentEntity Keys_GirlRoom_Drawer;
        [SerializeField] public ContentEntity LampHallway_GirlRoom;
        [SerializeField] public ContentEntity Lamp_GirlRoom;
        [SerializeField] public ContentEntity TriggerGoodMorning_GirlRoom;
        [SerializeField] public ContentEntity TriggerDoneDressing_GirlRoom;
        /// <summary>
        /// Characters are stored as plain ContentEntity fields, exactly like doors and items.
        /// Nothing in their type sets them apart, so any special handling for them has to go by
        /// which field is used.
        /// </summary>
        [SerializeField] public ContentEntity Kiki;
        [SerializeField] public ContentEntity Father;
        [SerializeField] public ContentEntity Myra;
        [SerializeField] public ContentEntity Serena;
        [SerializeField] public ContentEntity AliceFalke;
        [SerializeField] public ContentEntity JolieSchmidt;
        [SerializeField] public ContentEntity TonyBerger;
        [SerializeField] public ContentEntity WaltherMueller;
        [SerializeField] public ContentEntity KlaraLeandros;
        [SerializeField] public ContentEntity OnurKaya;
        [SerializeField] public ContentEntity LutzSteger;
        [SerializeField] public ContentEntity GiuseppeRusso;
        [SerializeField] public ContentEntity AntonLarsson;
        [SerializeField] public ContentEntity VeggieVendor;
        [SerializeField] public ContentEntity CageParrot;
        [SerializeField] public ContentEntity TravelAgent;
        /// <summary>
        /// The _PetShop_Waterpump group is split across the class. The rotor, Screw1 and the power
        /// strip sit here. The switch, Lid, Screw2 to Screw4, the four ScrewSlot fields and the
        /// plug are declared further down.
        /// </summary>
        [SerializeField] public ContentEntity Rotor_PetShop_Waterpump;
        [SerializeField] public ContentEntity SpoonPetFood;
        [SerializeField] public ContentEntity Pencil;
        [SerializeField] public ContentEntity Screw1_PetShop_Waterpump;
        [SerializeField] public ContentEntity PowerStrip_PetShop_Waterpump;
        [SerializeField] public ContentEntity Grid_PetShop;
        [SerializeField] public ContentEntity Waterpump;
        [SerializeField] public ContentEntity CatToy;
        [SerializeField] public ContentEntity ShelfPetFood_PetShop;
        [SerializeField] public ContentEntity RabbitGate_PetShop;
        [SerializeField] public ContentEntity BucketCleaning_PetShop;
        [SerializeField] public ContentEntity AquariumFreshwater_PetShop;
        [SerializeField] public ContentEntity AquariumSeawater_PetShop;
        [SerializeField] public ContentEntity PowerStrip_PetShop_Seawater;
        [SerializeField] public ContentEntity CashRegister_PetShop;
        [SerializeField] public ContentEntity WaterpumpDesk_PetShop;
        [SerializeField] public ContentEntity SignDeskEntrance_PetShop;
        [SerializeField] public ContentEntity PipePlastic;
        [SerializeField] public ContentEntity BroomCleaning;
        [SerializeField] public ContentEntity Towel_PetShop;
        [SerializeField] public ContentEntity Hose_PetShop;
        [SerializeField] public ContentEntity Knife;
        [SerializeField] public ContentEntity Tap_PetShop;
        [SerializeField] public ContentEntity WaterBasin_PetShop;
        [SerializeField] public ContentEntity ChickenRubber;
        [SerializeField] public ContentEntity LeashRed;
        /// <summary>
        /// FoodFish, FoodParrot and FoodRabbit each have a StackFood..._PetShop field declared
        /// later. The pairing exists only in the names: the class keeps no link or count between a
        /// loose item and its stack.
        /// </summary>
        [SerializeField] public ContentEntity FoodFish;
        [SerializeField] public ContentEntity FoodParrot;
        [SerializeField] public ContentEntity FoodRabbit;
        /// <summary>
        /// Two loose light bars here differ only by colour name. A third,
        /// LightBarT5_PetShop_Freshwater, is declared later under the freshwater suffix and is
        /// stored separately from both.
        /// </summary>
        [SerializeField] public ContentEntity LightBarT5_ColdWhite;
        [SerializeField] public ContentEntity LightBarT5_WarmWhite;
        [SerializeField] public ContentEntity LampCable2_PetShop_Terrarium;
        [SerializeField] public ContentEntity ShelfSignLightFreshwater_PetShop;
        [SerializeField] public ContentEntity ShelfSignLightRodents_PetShop;
        [SerializeField] public ContentEntity ShelfSignLightReptiles_PetShop;
        [SerializeField] public ContentEntity ShelfSignLightSeawater_PetShop;
        [SerializeField] public ContentEntity ShelfPetSupplyLeft_PetShop;
        [SerializeField] public ContentEntity ShelfPetSupplyRight_PetShop;
        [SerializeField] public ContentEntity Fusebox_PetShop;
        [SerializeField] public ContentEntity TerrariumChameleon_PetShop;
        [SerializeField] public ContentEntity Door_PetShop;
        [SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Waterpump;
        [SerializeField] public ContentEntity Shell;
        [SerializeField] public ContentEntity AliceFalkeTest_PetShop;
        [SerializeField] public ContentEntity Socket_PetShop_Freshwater;
        [SerializeField] public ContentEntity PowerStrip_PetShop_Freshwater;
        [SerializeField] public ContentEntity LightBulb_PetShop_Terrarium;
        [SerializeField] public ContentEntity PowerStrip_PetShop_Terrarium;
        [SerializeField] public ContentEntity LampCable1_PetShop_Terrarium;
        [SerializeField] public ContentEntity Socket_PetShop_Terrarium;
        /// <summary>
        /// This is the second specially typed content field. Its loose-screw count is not part of
        /// this type but the separate integer Lid_PetShop_Waterpump_LooseScrews. The two are saved
        /// independently, and the class does nothing to keep them matching.
        /// </summary>
        [SerializeField] public Lid_PetShop_Waterpump_Content Lid_PetShop_Waterpump;
        [SerializeField] public ContentEntity Screw2_PetShop_Waterpump;
        [SerializeField] public ContentEntity Screw3_PetShop_Waterpump;
        [SerializeField] public ContentEntity Screw4_PetShop_Waterpump;
        /// <summary>
        /// These four slots sit beside four screw fields: Screw1_PetShop_Waterpump declared earlier
        /// and Screw2 to Screw4 just above. Each screw and slot is its own entity, and no index
        /// here links a given screw to a given slot.
        /// </summary>
        [SerializeField] public ContentEntity ScrewSlot1_PetShop_Waterpump;
        [SerializeField] public ContentEntity ScrewSlot2_PetShop_Waterpump;
        [SerializeField] public ContentEntity ScrewSlot3_PetShop_Waterpump;
        [SerializeField] public ContentEntity ScrewSlot4_PetShop_Waterpump;
        /// <summary>
        /// This count starts at 0 on a fresh instance. Nothing here ties it to the four screws: a
        /// value of 5 or -1 would be stored and reloaded unchanged. Any range check belongs with
        /// the code that raises or lowers it.
        /// </summary>
        [SerializeField] public int Lid_PetShop_Waterpump_LooseScrews;
        [SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Freshwater;
        [SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Seawater;
        [SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Terrarium;
        [SerializeField] public ContentEntity BirdFake;
        [SerializeField] public ContentEntity Parrot;
        /// <summary>
        /// The seawater sockets are numbered 1 to 4 but declared in two pairs: Socket1 and Socket2
        /// here, Socket3 and Socket4 further down. LightBulb1 to LightBulb4 under the same suffix
        /// are split into pairs the same way.
        /// </summary>
        [SerializeField] public ContentEntity Socket1_PetShop_Seawater;
        [SerializeField] public ContentEntity Socket2_PetShop_Seawater;
        /// <summary>
        /// Four bulb kinds come in numbered pairs: 100Watt, Halogen77Watt and LED18Watt here, and
        /// HalogenMetal70Watt later. Each kind also has one StackLightBulb..._PetShop field.
        /// Renaming a kind therefore means renaming three fields, and each rename drops that
        /// field's saved value unless it is bridged.
        /// </summary>
        [SerializeField] public ContentEntity LightBulb100Watt1;
        [SerializeField] public ContentEntity LightBulb100Watt2;
        [SerializeField] public ContentEntity LightBulbHalogen77Watt1;
        [SerializeField] public ContentEntity LightBulbHalogen77Watt2;
        [SerializeField] public ContentEntity LightBulbLED18Watt1;
        [SerializeField] public ContentEntity LightBulbLED18Watt2;
        /// <summary>
        /// The name EVG recurs in five other fields: HolderEVG_PetShop_Terrarium,
        /// EVG_PetShop_Terrarium, EVGInput_PetShop_Terrarium, EVGOutput_PetShop_Terrarium and
        /// StackEVG_PetShop. This loose entry is a distinct entity from all of them.
        /// </summary>
        [SerializeField] public ContentEntity EVG;
        [SerializeField] public ContentEntity ScrewDriver_Cross;
        [SerializeField] public ContentEntity CageFakeParrot_PetShop;
        [SerializeField] public ContentEntity LightBarT5_PetShop_Freshwater;
        [SerializeField] public ContentEntity LightBulb1_PetShop_Seawater;
        [SerializeField] public ContentEntity LightBulb2_PetShop_Seawater;
        [SerializeField] public ContentEntity HolderEVG_PetShop_Terrarium;
        [SerializeField] public ContentEntity ShelfSign_PetShop_Seawater;
        [SerializeField] public ContentEntity Fish1_PetShop_Freshwater;
        [SerializeField] public ContentEntity ShelfSign_PetShop_Freshwater;
        [SerializeField] public ContentEntity Anemone1_PetShop_Seawater;
        [SerializeField] public ContentEntity Socket3_PetShop_Seawater;
        [SerializeField] public ContentEntity Socket4_PetShop_Seawater;
        [SerializeField] public ContentEntity Thermometer_PetShop_Seawater;
        [SerializeField] public ContentEntity Plug_PetShop_Freshwater;
        [SerializeField] public ContentEntity Plug_PetShop_Seawater;
        [SerializeField] public ContentEntity LightBulb3_PetShop_Seawater;
        [SerializeField] public ContentEntity LightBulb4_PetShop_Seawater;
        [SerializeField] public ContentEntity Plug_PetShop_Terrarium;
        [SerializeField] public ContentEntity Chameleon_PetShop_Terrarium;
        [SerializeField] public ContentEntity StackLightBulb100Watt_PetShop;
        [SerializeField] public ContentEntity StackLightBulbHalogen77Watt_PetShop;
        [SerializeField] public ContentEntity StackLightBulbLED18Watt_PetShop;
        [SerializeField] public ContentEntity StackFoodFish_PetShop;
        [SerializeField] public ContentEntity StackFoodParrot_PetShop;
        [SerializeField] public ContentEntity StackFoodRabbit_PetShop;
        [SerializeField] public ContentEntity ShelfSign_PetShop_Terrarium;
        [SerializeField] public ContentEntity LightBulbHalogenMetal70Watt1;
        [SerializeField] public ContentEntity LightBulbHalogenMetal70Watt2;
        [SerializeField] public ContentEntity StackLightBulbHalogenMetal70Watt_PetShop;
        [SerializeField] public ContentEntity Plug_PetShop_Waterpump;
        [SerializeField] public ContentEntity EVG_PetShop_Terrarium;
        [SerializeField] public ContentEntity EVGInput_PetShop_Terrarium;
        [SerializeField] public ContentEntity EVGOutput_PetShop_Terrarium;
        /// <summary>
        /// Freshwater fish run from Fish1 to Fish10 and seawater fish from Fish1 to Fish5. Both
        /// sets are declared out of order and interleaved: freshwater Fish10 comes before Fish6,
        /// and seawater Fish5 comes before Fish4. Since matching is by name, the order does not
        /// matter, but a reader scanning for a number must search by full name.
        /// </summary>
        [SerializeField] public ContentEntity Fish1_PetShop_Seawater;
        [SerializeField] public ContentEntity Fish2_PetShop_Seawater;
        [SerializeField] public ContentEntity Fish2_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish3_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish4_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish10_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish3_PetShop_Seawater;
        [SerializeField] public ContentEntity Fish5_PetShop_Seawater;
        [SerializeField] public ContentEntity Fish4_PetShop_Seawater;
        [SerializeField] public ContentEntity Fish6_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish5_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish7_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish9_PetShop_Freshwater;
        [SerializeField] public ContentEntity Fish8_PetShop_Freshwater;
        [SerializeField] public ContentEntity Rabbit1_PetShop;
        [SerializeField] public ContentEntity Rabbit2_PetShop;
        [SerializeField] public ContentEntity StackEVG_PetShop;
        /// <summary>
        /// Three Coral and three Anemone fields share the _PetShop_Seawater suffix. Anemone1 is
        /// declared earlier, apart from the other five, so the complete set is not visible in one
        /// place.
        /// </summary>
        [SerializeField] public ContentEntity Coral1_PetShop_Seawater;
        [SerializeField] public ContentEntity Anemone2_PetShop_Seawater;
        [SerializeField] public ContentEntity Anemone3_PetShop_Seawater;
        [SerializeField] public ContentEntity Coral2_PetShop_Seawater;
        [SerializeField] public ContentEntity Coral3_PetShop_Seawater;
        [SerializeField] public ContentEntity DispenserHandkerchiefs_PetShop;
        [SerializeField] public ContentEntity AntonStart_PetShop;
        [SerializeField] public ContentEntity AntonAquarium_PetShop;
        /// <summary>
        /// The _MallRight fields start here. This group sits between the pet shop and repair cafe
        /// blocks and has no structure of its own beyond the shared suffix.
        /// </summary>
        [SerializeField] public ContentEntity DispenserCigarettes_MallRight;
        [SerializeField] public ContentEntity PackageCigarettes;
        [SerializeField] public ContentEntity NecklaceShell;
        [SerializeField] public ContentEntity Necklace;
        [SerializeField] public ContentEntity Banana;
        [SerializeField] public ContentEntity DoorToEntrance_MallRight;
        [SerializeField] public ContentEntity DoorToPetShop_MallRight;
        [SerializeField] public ContentEntity DoorToMusicStore_MallRight;
        [SerializeField] public ContentEntity PosterIsland_MallRight;
        [SerializeField] public ContentEntity HolderBling_MallRight;
        [SerializeField] public ContentEntity DispenserSlit_MallRight;
        [SerializeField] public ContentEntity SignTravelAgency_MallRight;
        /// <summary>
        /// Each floor change is modelled as two triggers and two targets, one of each for up and
        /// down. _MallLeft repeats this pattern. _Landscape doubles it with First and Second
        /// variants, giving four triggers and four targets.
        /// </summary>
        [SerializeField] public ContentEntity TriggerTeleportDown_MallRight;
        [SerializeField] public ContentEntity TriggerTeleportUp_MallRight;
        [SerializeField] public ContentEntity TeleportTargetDown_MallRight;
        [SerializeField] public ContentEntity TeleportTargetUp_MallRight;
        [SerializeField] public ContentEntity Escalators_MallRight;
        [SerializeField] public ContentEntity SignVeggie_MallRight;
        [SerializeField] public ContentEntity DoorBlingBling_MallRight;
        [SerializeField] public ContentEntity Door_RepairCafe;
        [SerializeField] public ContentEntity CoffeeBeans;
        [SerializeField] public ContentEntity CoffeeMaker_RepairCafe;
        [SerializeField] public ContentEntity ScrewDriver_Slit;
        /// <summary>
        /// The multimeter and the charger each have a red and a black cable field under
        /// _RepairCafe_WorkBench. A separate island multimeter with its own red and black cables
        /// appears under _HouseRoof_Shed. Despite the parallel names, these are unrelated fields.
        /// </summary>
        [SerializeField] public ContentEntity Multimeter_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity Scale_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableRedMultimeter_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableBlackMultimeter_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity SolarCellBreakage;
        [SerializeField] public ContentEntity StackSolarBreakageCells_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity SolderingIron_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableCharger_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableRedCharger_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableBlackCharger_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity PhaseMeter;
        [SerializeField] public ContentEntity BandMetal;
        [SerializeField] public ContentEntity StackSolder_RepairCafe_WorkBench;
        /// <summary>
        /// This is the third specially typed content field. Two more members share its stem:
        /// SolarCharger_RepairCafe_WorkBench, a plain ContentEntity, and the integer
        /// SolarCharger_CellsWorking. All three are serialized separately, with no link between
        /// them.
        /// </summary>
        [SerializeField] public SolarCharger_Content SolarCharger;
        /// <summary>
        /// Four material tags, ASA, PLA, TPC and WOOD, each appear in four fields: a
        /// Stack..._RepairCafe, a Plastic..., a Gear... and a Sign..._RepairCafe. That is sixteen
        /// fields in a four by four grid, though each kind is declared in its own order. Adding a
        /// fifth material means four new fields.
        /// </summary>
        [SerializeField] public ContentEntity StackTPC_RepairCafe;
        [SerializeField] public ContentEntity StackPLA_RepairCafe;
        [SerializeField] public ContentEntity StackASA_RepairCafe;
        [SerializeField] public ContentEntity StackWOOD_RepairCafe;
        [SerializeField] public ContentEntity PlasticASA;
        [SerializeField] public ContentEntity PlasticPLA;
        [SerializeField] public ContentEntity GearTPC;
        [SerializeField] public ContentEntity GearWOOD;
        [SerializeField] public ContentEntity GearASA;
        [SerializeField] public ContentEntity GearPLA;
        [SerializeField] public ContentEntity PlasticTPC;
        [SerializeField] public ContentEntity PlasticWOOD;
        [SerializeField] public ContentEntity Printer3D_RepairCafe;
        [SerializeField] public ContentEntity StackBandMetal_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity TrashcanYellow_RepairCafe;
        [SerializeField] public ContentEntity TrashcanBlue_RepairCafe;
        [SerializeField] public ContentEntity TrashcanGreen_RepairCafe;
        [SerializeField] public ContentEntity NoteBox_RepairCafe;
        [SerializeField] public ContentEntity NoteLookingFor_RepairCafe;
        [SerializeField] public ContentEntity SolarCharger_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity FlashDrive;
        /// <summary>
        /// There are ten numbered cell fields, one per name rather than an array.
        /// SolarChargerProgress_CompletedCells and SolarChargerProgress_CheckedCells are separate
        /// integers. Nothing here keeps them equal to how many of these cells are in any given
        /// state.
        /// </summary>
        [SerializeField] public ContentEntity CompleteCell1_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell2_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell3_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell4_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell5_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell6_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell7_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell8_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell9_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CompleteCell10_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CraftedCell_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CraftedMetal_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CraftedSolder1_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CraftedSolder2_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity Mat_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CheckCellLeft_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CheckCellRight_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CheckCell_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity WorkBench_RepairCafe;
        [SerializeField] public ContentEntity SolderCharger1_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity SolderCharger2_RepairCafe_WorkBench;
        /// <summary>
        /// This count defaults to 0. It sits apart from the SolarCharger content field, so saving
        /// one never updates the other.
        /// </summary>
        [SerializeField] public int SolarCharger_CellsWorking;
        [SerializeField] public ContentEntity SignRecycling_RepairCafe;
        [SerializeField] public ContentEntity SignASA_RepairCafe;
        [SerializeField] public ContentEntity SignTPC_RepairCafe;
        [SerializeField] public ContentEntity SignPLA_RepairCafe;
        [SerializeField] public ContentEntity SignWOOD_RepairCafe;
        [SerializeField] public ContentEntity Tires_RepairCafe;
        [SerializeField] public ContentEntity SolderCable_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity NoteSolder_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity NoteConnections_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableStump_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableRedString_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CableBlackString_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity CellFlipper_RepairCafe_WorkBench;
        [SerializeField] public ContentEntity OnursCup_RepairCafe;
        /// <summary>
        /// Two loose spanners are told apart only by their names.
        /// RingSpanner_MusicStore_Ventilation, declared later, is a third, separate entity.
        /// </summary>
        [SerializeField] public ContentEntity RingSpannerTen;
        [SerializeField] public ContentEntity RingSpannerEight;
        [SerializeField] public ContentEntity BatteryEBike;
        [SerializeField] public ContentEntity Door_MusicStore;
        [SerializeField] public ContentEntity GearBroken;
        [SerializeField] public ContentEntity SwitchTest_MusicStore_Ventilation;
        [SerializeField] public ContentEntity SwitchRun_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ClampDevice_MusicStore_Ventilation;
        /// <summary>
        /// The ventilation has two ScrewCross fields and four ScrewHexagon fields here, plus
        /// ScrewImbus1 and ScrewImbus2 later. Its slot fields come as two clamp slots and four gear
        /// slots. The loose-screw totals are kept apart in VentilationAssembly_ScrewsCrossLoose and
        /// VentilationAssembly_ScrewsHexagonLoose.
        /// </summary>
        [SerializeField] public ContentEntity ScrewCross1_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewCross2_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewHexagon1_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewHexagon2_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewHexagon3_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewHexagon4_MusicStore_Ventilation;
        [SerializeField] public ContentEntity Ladder;
        [SerializeField] public ContentEntity Chair;
        [SerializeField] public ContentEntity Boxes;
        [SerializeField] public ContentEntity Plug_MusicStore;
        [SerializeField] public ContentEntity Socket_MusicStore;
        [SerializeField] public ContentEntity HolderGear_MusicStore_Ventilation;
        [SerializeField] public ContentEntity VentilationBox_MusicStore;
        [SerializeField] public ContentEntity Gear_MusicStore_Ventilation;
        /// <summary>
        /// These are four numbered stance entries, one field each. A fifth would need a new field,
        /// and its saved value would start at its default.
        /// </summary>
        [SerializeField] public ContentEntity StancePosition1_MusicStore;
        [SerializeField] public ContentEntity StancePosition2_MusicStore;
        [SerializeField] public ContentEntity StancePosition3_MusicStore;
        [SerializeField] public ContentEntity StancePosition4_MusicStore;
        [SerializeField] public ContentEntity ScrewSlotClamp1_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewSlotClamp2_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewSlotGear1_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewSlotGear2_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewSlotGear3_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewSlotGear4_MusicStore_Ventilation;
        [SerializeField] public ContentEntity RecordPlayer_MusicStore;
        /// <summary>
        /// These are five numbered shelves, each stored separately. No collection groups them, so
        /// code touching all of them must name each one.
        /// </summary>
        [SerializeField] public ContentEntity Shelf1_MusicStore;
        [SerializeField] public ContentEntity Shelf2_MusicStore;
        [SerializeField] public ContentEntity Shelf3_MusicStore;
        [SerializeField] public ContentEntity Shelf4_MusicStore;
        [SerializeField] public ContentEntity Shelf5_MusicStore;
        [SerializeField] public ContentEntity Lid_MusicStore_Ventilation;
        [SerializeField] public ContentEntity RingSpanner_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewImbus1_MusicStore_Ventilation;
        [SerializeField] public ContentEntity ScrewImbus2_MusicStore_Ventilation;
        [SerializeField] public ContentEntity VinylBroken_MusicStore;
        [SerializeField] public ContentEntity CashRegister_MusicStore;
        [SerializeField] public ContentEntity LadderAdjuster_MusicStore;
        /// <summary>
        /// The _OutdoorStore fields start here. Several sub-suffixes, such as _OutdoorStore_Lamp,
        /// narrow a group within them.
        /// </summary>
        [SerializeField] public ContentEntity Door_OutdoorStore;
        [SerializeField] public ContentEntity Fountain_OutdoorStore;
        [SerializeField] public ContentEntity Plant_OutdoorStore;
        [SerializeField] public ContentEntity LampLoose;
        [SerializeField] public ContentEntity Descender;
        [SerializeField] public ContentEntity Carabiner;
        [SerializeField] public ContentEntity ClimbingGear;
        [SerializeField] public ContentEntity DescenderCarabiner;
        [SerializeField] public ContentEntity Rope_OutdoorStore;
        [SerializeField] public ContentEntity CablesLamp_OutdoorStore;
        /// <summary>
        /// The CableLamp fields are numbered 1 and 2, and the CableCeiling fields 1 to 3. Because
        /// the counts differ, the two sets do not pair up by index.
        /// </summary>
        [SerializeField] public ContentEntity CableLamp1_OutdoorStore_Lamp;
        [SerializeField] public ContentEntity CableCeiling1_OutdoorStore_Lamp;
        [SerializeField] public ContentEntity CableLamp2_OutdoorStore_Lamp;
        [SerializeField] public ContentEntity CableCeiling2_OutdoorStore_Lamp;
        [SerializeField] public ContentEntity CableCeiling3_OutdoorStore_Lamp;
        /// <summary>
        /// Terminal screws and strip holes both run from 1 to 6, with 5 and 6 of each declared
        /// after the strip fields. The integers LampInstallation_SnappedCables and
        /// LampInstallation_TightenedCables track progress separately from these entities.
        /// </summary>
        [SerializeField] public ContentEntity ScrewTerminal1;
        [SerializeField] public ContentEntity ScrewTerminal2;
        [SerializeField] public ContentEntity ScrewTerminal3;
        [SerializeField] public ContentEntity ScrewTerminal4;
        [SerializeField] public ContentEntity TerminalStripHole1;
        [SerializeField] public ContentEntity TerminalStripHole2;
        [SerializeField] public ContentEntity TerminalStripHole3;
        [SerializeField] public ContentEntity TerminalStripHole4;
        [SerializeField] public ContentEntity ClimbingWall_OutdoorStore;
        [SerializeField] public ContentEntity TerminalStrip;
        [SerializeField] public ContentEntity TerminalStripObj_OutdoorStore_Lamp;
        [SerializeField] public ContentEntity ScrewTerminal5;
        [SerializeField] public ContentEntity ScrewTerminal6;
        [SerializeField] public ContentEntity TerminalStripHole5;
        [SerializeField] public ContentEntity TerminalStripHole6;
        [SerializeField] public ContentEntity SolarBoiler_OutdoorStore;
        [SerializeField] public ContentEntity SolarSign_OutdoorStore;
        [SerializeField] public ContentEntity Window_OutdoorStore;
        [SerializeField] public ContentEntity SignNoBirds_OutdoorStore;
        [SerializeField] public ContentEntity SignRouteParrot_OutdoorStore;
        [SerializeField] public ContentEntity SignRouteBanana_OutdoorStore;
        [SerializeField] public ContentEntity SignRouteNoob_OutdoorStore;
        [SerializeField] public ContentEntity SignRouteTonys_OutdoorStore;
        [SerializeField] public ContentEntity SignRouteIsland_OutdoorStore;
        [SerializeField] public ContentEntity SignRouteLight_OutdoorStore;
        /// <summary>
        /// The two RopeWrong fields are separate entities from Rope_OutdoorStore. Each of the three
        /// ropes has its own saved entry.
        /// </summary>
        [SerializeField] public ContentEntity RopeWrongOne_OutdoorStore;
        [SerializeField] public ContentEntity RopeWrongTwo_OutdoorStore;
        [SerializeField] public ContentEntity Boat_OutdoorStore;
        [SerializeField] public ContentEntity Helmets_OutdoorStore;
        [SerializeField] public ContentEntity SignRules_OutdoorStore;
        [SerializeField] public ContentEntity Note_OutdoorStore;
        [SerializeField] public ContentEntity Fusebox_OutdoorStore;
        [SerializeField] public ContentEntity LampLight_OutdoorStore_Lamp;
        [SerializeField] public ContentEntity StartClimbingMonkey_OutdoorStore;
        [SerializeField] public ContentEntity StartSittingMonkey_OutdoorStore;
        [SerializeField] public ContentEntity StartEatingMonkey_OutdoorStore;
        /// <summary>
        /// The _MallEntrance fields start here. They include four Display fields that differ only
        /// by country name, and two power sources that differ only by Good and Bad.
        /// </summary>
        [SerializeField] public ContentEntity DoorToOutside_MallEntrance;
        [SerializeField] public ContentEntity DoorToRight_MallEntrance;
        [SerializeField] public ContentEntity DoorToLeft_MallEntrance;
        [SerializeField] public ContentEntity SignPenguin_MallEntrance;
        [SerializeField] public ContentEntity SignBattery_MallEntrance;
        [SerializeField] public ContentEntity SignMap_MallEntrance;
        [SerializeField] public ContentEntity EBike_MallEntrance;
        [SerializeField] public ContentEntity BatteryCharger1_MallEntrance;
        [SerializeField] public ContentEntity BatteryCharger2_MallEntrance;
        [SerializeField] public ContentEntity SignBusStop_MallEntrance;
        [SerializeField] public ContentEntity PowerSourceGood_MallEntrance;
        [SerializeField] public ContentEntity PowerSourceBad_MallEntrance;
        [SerializeField] public ContentEntity StationConnector_MallEntrance;
        [SerializeField] public ContentEntity StationFiller_MallEntrance;
        [SerializeField] public ContentEntity CarMotor_MallEntrance;
        [SerializeField] public ContentEntity SoundChanger_MallEntrance;
        [SerializeField] public ContentEntity CarHood_MallEntrance;
        [SerializeField] public ContentEntity CarStarter_MallEntrance;
        [SerializeField] public ContentEntity CarChargeBox_MallEntrance;
        [SerializeField] public ContentEntity DisplayUSA_MallEntrance;
        [SerializeField] public ContentEntity DisplayChina_MallEntrance;
        [SerializeField] public ContentEntity DisplayNorway_MallEntrance;
        [SerializeField] public ContentEntity DisplayGermany_MallEntrance;
        [SerializeField] public ContentEntity Station_MallEntrance;
        [SerializeField] public ContentEntity WireStripper;
        [SerializeField] public ContentEntity StationLamp_MallEntrance;
        [SerializeField] public ContentEntity Filler;
        [SerializeField] public ContentEntity Connector;
        [SerializeField] public ContentEntity LicensePlate_MallEntrance;
        [SerializeField] public ContentEntity IceCream;
        [SerializeField] public ContentEntity Bike_MallOutside;
        [SerializeField] public ContentEntity Door_MallOutside;
        [SerializeField] public ContentEntity AshTray_MallOutside;
        [SerializeField] public ContentEntity CarIce_MallOutside;
        [SerializeField] public ContentEntity SignSmoke_MallOutside;
        [SerializeField] public ContentEntity SignMaH_MallOutside;
        /// <summary>
        /// DreamPencil, DreamPostCard, DreamPostCardComplete and DreamScissors are separate from
        /// the unprefixed Pencil and Scissors. Changing one of these never affects its unprefixed
        /// counterpart. The postcard's two forms are two fields rather than one field with a state.
        /// </summary>
        [SerializeField] public ContentEntity DreamPencil;
        [SerializeField] public ContentEntity Switch_DreamWorld;
        [SerializeField] public ContentEntity Bed_DreamWorld;
        [SerializeField] public ContentEntity PostCardHolder_DreamWorld;
        [SerializeField] public ContentEntity DreamPostCard;
        [SerializeField] public ContentEntity DreamPostCardComplete;
        [SerializeField] public ContentEntity Gate_DreamWorld;
        [SerializeField] public ContentEntity DreamScissors;
        [SerializeField] public ContentEntity TriggerWalkTutorial_DreamWorld;
        /// <summary>
        /// Each of the Top and Monkey leashes has a plain field and a Snap field, making four in
        /// all. LeashRed, declared earlier, is an unrelated loose item.
        /// </summary>
        [SerializeField] public ContentEntity LeashTop_DreamWorld;
        [SerializeField] public ContentEntity LeashTopSnap_DreamWorld;
        [SerializeField] public ContentEntity LeashMonkey_DreamWorld;
        [SerializeField] public ContentEntity LeashMonkeySnap_DreamWorld;
        [SerializeField] public ContentEntity IDCard;
        [SerializeField] public ContentEntity MachineIDCards_MallLeft;
        /// <summary>
        /// Monkey, MonkeyFree and MonkeyNecklace are three distinct entities. The integer
        /// MonkeyStatus_StatusID is stored apart from all of them, and nothing here keeps it in
        /// step with them.
        /// </summary>
        [SerializeField] public ContentEntity Monkey;
        [SerializeField] public ContentEntity ChainMonkey_MallLeft;
        [SerializeField] public ContentEntity DoorToEntrance_MallLeft;
        [SerializeField] public ContentEntity DoorToRepairCafe_MallLeft;
        [SerializeField] public ContentEntity DoorToOutdoorStore_MallLeft;
        [SerializeField] public ContentEntity MonkeyFree;
        [SerializeField] public ContentEntity SignCircus_MallLeft;
        [SerializeField] public ContentEntity StoreSecondHand_MallLeft;
        [SerializeField] public ContentEntity Toilet_MallLeft;
        [SerializeField] public ContentEntity TriggerTeleportUp_MallLeft;
        [SerializeField] public ContentEntity TriggerTeleportDown_MallLeft;
        [SerializeField] public ContentEntity TeleportTargetDown_MallLeft;
        [SerializeField] public ContentEntity TeleportTargetUp_MallLeft;
        [SerializeField] public ContentEntity Ball_MallLeft;
        [SerializeField] public ContentEntity Escalators_MallLeft;
        [SerializeField] public ContentEntity StartMonkeyTable;
        [SerializeField] public ContentEntity StartMonkeyBush;
        [SerializeField] public ContentEntity StartMonkeyChain;
        [SerializeField] public ContentEntity MonkeyNecklace;
        [SerializeField] public ContentEntity AfterToilet_MallLeft;
        /// <summary>
        /// The _Landscape fields start here. This block holds the four-trigger, four-target
        /// teleport layout and paired start entries, one pair per character.
        /// </summary>
        [SerializeField] public ContentEntity WEA_Landscape;
        [SerializeField] public ContentEntity House_Landscape;
        [SerializeField] public ContentEntity HydroDam_Landscape;
        [SerializeField] public ContentEntity TeleportTargetUpFirst_Landscape;
        [SerializeField] public ContentEntity TeleportTargetDownFirst_Landscape;
        [SerializeField] public ContentEntity TeleportTargetDownSecond_Landscape;
        [SerializeField] public ContentEntity TeleportTargetUpSecond_Landscape;
        [SerializeField] public ContentEntity TriggerTeleportDownSecond_Landscape;
        [SerializeField] public ContentEntity TriggerTeleportUpSecond_Landscape;
        [SerializeField] public ContentEntity TriggerTeleportDownFirst_Landscape;
        [SerializeField] public ContentEntity TriggerTeleportUpFirst_Landscape;
        [SerializeField] public ContentEntity KikiStartWEA_Landscape;
        [SerializeField] public ContentEntity KikiStartBeach_Landscape;
        [SerializeField] public ContentEntity SerenaStartBeach_Landscape;
        [SerializeField] public ContentEntity SerenaStartWEA_Landscape;
        [SerializeField] public ContentEntity SignWEA_Landscape;
        [SerializeField] public ContentEntity SignDam_Landscape;
        [SerializeField] public ContentEntity SignHouse_Landscape;
        [SerializeField] public ContentEntity TravelBoat_Landscape;
        [SerializeField] public ContentEntity Backpacks_Landscape;
        [SerializeField] public ContentEntity RotorBlades_Landscape;
        /// <summary>
        /// MotorHydro_HydroDam and MotorHydro_HydroDam_Motor differ only in the trailing _Motor.
        /// They are two separate entries, so a search on the shorter name also matches the longer
        /// one.
        /// </summary>
        [SerializeField] public ContentEntity MotorHydro_HydroDam;
        [SerializeField] public ContentEntity Billboard_HydroDam;
        [SerializeField] public ContentEntity LadderIsland;
        [SerializeField] public ContentEntity GateHydro_HydroDam;
        [SerializeField] public ContentEntity River_HydroDam;
        [SerializeField] public ContentEntity Boat_HydroDam;
        [SerializeField] public ContentEntity MotorHydro_HydroDam_Motor;
        [SerializeField] public ContentEntity SwitchHydro_HydroDam_Motor;
        [SerializeField] public ContentEntity LightHydro_HydroDam_Motor;
        [SerializeField] public ContentEntity SignPosts_HydroDam;
        [SerializeField] public ContentEntity Lake_HydroDam;
        [SerializeField] public ContentEntity StartBeach_HydroDam;
        [SerializeField] public ContentEntity StartJungle_HydroDam;
        [SerializeField] public ContentEntity StartOcean_HydroDam;
        [SerializeField] public ContentEntity BeeSwarm_HydroDam;
        /// <summary>
        /// The numbered house bulbs are declared as 1, 3, 2, and the house lamps as 3, 1, 2. As
        /// with every field here, only the names matter to saved data, so these orders are inert.
        /// </summary>
        [SerializeField] public ContentEntity StackBulbLED_HouseIndoors;
        [SerializeField] public ContentEntity BulbLED1;
        [SerializeField] public ContentEntity BulbLED3;
        [SerializeField] public ContentEntity BulbLED2;
        [SerializeField] public ContentEntity LampHouse3_HouseIndoors;
        [SerializeField] public ContentEntity LampHouse1_HouseIndoors;
        [SerializeField] public ContentEntity LampHouse2_HouseIndoors;
        [SerializeField] public ContentEntity Rag;
        [SerializeField] public ContentEntity WaterTap_HouseIndoors;
        /// <summary>
        /// Pot, PotWater and PotBoiling are three fields, as are Cup and CupTea two. Each stage is
        /// a separate entity rather than one field with a state, so a change from one stage to the
        /// next involves more than one field.
        /// </summary>
        [SerializeField] public ContentEntity Pot;
        [SerializeField] public ContentEntity Cup;
        [SerializeField] public ContentEntity PipeWater_HouseIndoors;
        [SerializeField] public ContentEntity MapHouse_HouseIndoors;
        [SerializeField] public ContentEntity FanCeiling_HouseIndoors;
        [SerializeField] public ContentEntity TankWater_HouseIndoors;
        [SerializeField] public ContentEntity Radio_HouseIndoors;
        [SerializeField] public ContentEntity BoilerWater_HouseIndoors;
        [SerializeField] public ContentEntity ControllerEnergy_HouseIndoors;
        [SerializeField] public ContentEntity FuseboxHouse_HouseIndoors;
        /// <summary>
        /// The _HouseIndoors_Map suffix gathers two TinyBulb fields and six Sketch fields. They are
        /// separate entries, with no collection to iterate.
        /// </summary>
        [SerializeField] public ContentEntity TinyBulb1_HouseIndoors_Map;
        [SerializeField] public ContentEntity TinyBulb2_HouseIndoors_Map;
        [SerializeField] public ContentEntity PotWater;
        [SerializeField] public ContentEntity PotBoiling;
        [SerializeField] public ContentEntity CupTea;
        [SerializeField] public ContentEntity DoorToToolRoom_HouseIndoors;
        [SerializeField] public ContentEntity DoorToHouseOutside_HouseIndoors;
        [SerializeField] public ContentEntity SwitchLights_HouseIndoors;
        [SerializeField] public ContentEntity ValveTank_HouseIndoors;
        [SerializeField] public ContentEntity Gloves;
        [SerializeField] public ContentEntity KeyToolRoom;
        [SerializeField] public ContentEntity DoorSinkRight_HouseIndoors;
        [SerializeField] public ContentEntity DoorCupboardLeft_HouseIndoors;
        [SerializeField] public ContentEntity Mixer;
        [SerializeField] public ContentEntity SketchPanels_HouseIndoors_Map;
        [SerializeField] public ContentEntity SketchFusebox_HouseIndoors_Map;
        [SerializeField] public ContentEntity SketchController_HouseIndoors_Map;
        [SerializeField] public ContentEntity SketchCalculator_HouseIndoors_Map;
        [SerializeField] public ContentEntity SketchWEA_HouseIndoors_Map;
        [SerializeField] public ContentEntity SketchHouse_HouseIndoors_Map;
        [SerializeField] public ContentEntity BackpackWall_HouseIndoors;
        [SerializeField] public ContentEntity StartKitchen_HouseIndoors;
        [SerializeField] public ContentEntity StartFusebox_HouseIndoors;
        [SerializeField] public ContentEntity FloorBackpacks_HouseIndoors;
        [SerializeField] public ContentEntity StartMyraFloor_HouseIndoors;
        [SerializeField] public ContentEntity StartMyraBed_HouseIndoors;
        [SerializeField] public ContentEntity BackpacksFriends_HouseIndoors;
        [SerializeField] public ContentEntity Lock_HouseIndoors;
        [SerializeField] public ContentEntity ThermometerHouse_HouseOutdoors;
        [SerializeField] public ContentEntity SolarBoilerHouse_HouseOutdoors;
        [SerializeField] public ContentEntity LadderHouse_HouseOutdoors;
        [SerializeField] public ContentEntity Crowbar;
        [SerializeField] public ContentEntity DoorToInside_HouseOutdoors;
        [SerializeField] public ContentEntity SignPost_HouseOutdoors;
        [SerializeField] public ContentEntity LadderHolder_HouseOutdoors;
        [SerializeField] public ContentEntity StartMonkeyFloor_HouseOutdoors;
        [SerializeField] public ContentEntity StartMonkeyRoof_HouseOutdoors;
        [SerializeField] public ContentEntity StartKikiFire_HouseOutdoors;
        [SerializeField] public ContentEntity StartMyraFire_HouseOutdoors;
        [SerializeField] public ContentEntity StartKikiInitial_HouseOutdoors;
        [SerializeField] public ContentEntity StartMyraInitial_HouseOutdoors;
        [SerializeField] public ContentEntity CampFire_HouseOutdoors;
        [SerializeField] public ContentEntity StartSerenaFire_HouseOutdoors;
        [SerializeField] public ContentEntity NightSky_HouseOutdoors;
        /// <summary>
        /// There are five roof panels, numbered 1 to 5. Five FixSolarRoof quest states are also
        /// declared, but the matching count is the only connection visible in this class.
        /// </summary>
        [SerializeField] public ContentEntity PanelSolar1_HouseRoof;
        [SerializeField] public ContentEntity PanelSolar2_HouseRoof;
        [SerializeField] public ContentEntity PanelSolar3_HouseRoof;
        [SerializeField] public ContentEntity PanelSolar4_HouseRoof;
        [SerializeField] public ContentEntity PanelSolar5_HouseRoof;
        [SerializeField] public ContentEntity StoneWeights;
        [SerializeField] public ContentEntity MultimeterIsland_HouseRoof_Shed;
        [SerializeField] public ContentEntity CableRedMultimeterIsland_HouseRoof_Shed;
        [SerializeField] public ContentEntity CableBlackMultimeterIsland_HouseRoof_Shed;
        /// <summary>
        /// The three shed panels, Good, Dirty and Bad, are matched by three RedSnapper fields with
        /// the same three endings. The pairing exists only in the names.
        /// </summary>
        [SerializeField] public ContentEntity PanelSolarGood_HouseRoof_Shed;
        [SerializeField] public ContentEntity PanelSolarDirty_HouseRoof_Shed;
        [SerializeField] public ContentEntity PanelSolarBad_HouseRoof_Shed;
        [SerializeField] public ContentEntity BoxPanelLeft_HouseRoof_Solarpanels;
        [SerializeField] public ContentEntity BoxPanelRight_HouseRoof_Solarpanels;
        [SerializeField] public ContentEntity CablePanel1_HouseRoof_Solarpanels;
        [SerializeField] public ContentEntity CablePanel2_HouseRoof_Solarpanels;
        [SerializeField] public ContentEntity LadderDown_HouseRoof;
        [SerializeField] public ContentEntity Shed_HouseRoof;
        [SerializeField] public ContentEntity ControllerCables_HouseRoof;
        [SerializeField] public ContentEntity IntactPanel;
        [SerializeField] public ContentEntity SlotCheckMinus_HouseRoof_Shed;
        [SerializeField] public ContentEntity SlotCheckPlus_HouseRoof_Shed;
        [SerializeField] public ContentEntity TonBlack_HouseRoof;
        [SerializeField] public ContentEntity RedSnapperDirty_HouseRoof_Shed;
        [SerializeField] public ContentEntity RedSnapperBad_HouseRoof_Shed;
        [SerializeField] public ContentEntity RedSnapperGood_HouseRoof_Shed;
        [SerializeField] public ContentEntity StartLadder_HouseRoof;
        [SerializeField] public ContentEntity StartEdge_HouseRoof;
        /// <summary>
        /// The _ToolRoom-related items start here. Hardener1 to Hardener3 are three numbered fields
        /// rather than one field with a count.
        /// </summary>
        [SerializeField] public ContentEntity Brush;
        [SerializeField] public ContentEntity GlueBrush;
        [SerializeField] public ContentEntity RollerPaint;
        [SerializeField] public ContentEntity RollerWet;
        [SerializeField] public ContentEntity Fiberglass;
        [SerializeField] public ContentEntity CanPaint;
        [SerializeField] public ContentEntity InstructionsWEA;
        [SerializeField] public ContentEntity ToolDrill;
        [SerializeField] public ContentEntity ToolGrinder;
        [SerializeField] public ContentEntity ChargerDrill_ToolRoom;
        [SerializeField] public ContentEntity ChargerGrinder_ToolRoom;
        [SerializeField] public ContentEntity BucketGlue_ToolRoom;
        [SerializeField] public ContentEntity Hardener1;
        [SerializeField] public ContentEntity Hardener2;
        [SerializeField] public ContentEntity Hardener3;
        [SerializeField] public ContentEntity InstructionsHardener;
        [SerializeField] public ContentEntity DoorBack_ToolRoom;
        [SerializeField] public ContentEntity DrillMixer;
        [SerializeField] public ContentEntity AcrossSerena_ToolRoom;
        [SerializeField] public ContentEntity Helmet;
        /// <summary>
        /// The _WEAGondola fields start here, followed by a _WEAGondola_Machine subgroup. Hot,
        /// broken and normal forms of the gear are separate fields.
        /// </summary>
        [SerializeField] public ContentEntity CoverGearBox_WEAGondola;
        [SerializeField] public ContentEntity Puller;
        [SerializeField] public ContentEntity WorkbenchCeramics_WEAGondola;
        [SerializeField] public ContentEntity Burner;
        [SerializeField] public ContentEntity BreakWEA_WEAGondola;
        [SerializeField] public ContentEntity PowerWEA_WEAGondola;
        [SerializeField] public ContentEntity BoxGears_WEAGondola;
        [SerializeField] public ContentEntity HatchRoof_WEAGondola;
        [SerializeField] public ContentEntity BoardSeat;
        [SerializeField] public ContentEntity Binoculars;
        [SerializeField] public ContentEntity GearWEA;
        [SerializeField] public ContentEntity GearWEABroken_WEAGondola_Machine;
        [SerializeField] public ContentEntity MachineWEANarrow_WEAGondola_Machine;
        [SerializeField] public ContentEntity LadderWEA_WEAGondola;
        [SerializeField] public ContentEntity GearHotWEA;
        [SerializeField] public ContentEntity MachineWEAWide_WEAGondola_Machine;
        [SerializeField] public ContentEntity MachineWEAGear_WEAGondola_Machine;
        [SerializeField] public ContentEntity ManualWEA_WEAGondola;
        [SerializeField] public ContentEntity StartTower_WEAGondola;
        [SerializeField] public ContentEntity StartPlan_WEAGondola;
        [SerializeField] public ContentEntity Wing_WEAGondola;
        /// <summary>
        /// The _WEAOutside and _WEATower fields close the content entries. The integer, boolean and
        /// quest fields begin right after them.
        /// </summary>
        [SerializeField] public ContentEntity HatchFloor_WEAOutside;
        [SerializeField] public ContentEntity EyeletTop_WEAOutside;
        [SerializeField] public ContentEntity EyeletBottom_WEAOutside;
        [SerializeField] public ContentEntity RotorDamage_WEATower;
        [SerializeField] public ContentEntity RotorHole_WEATower_Rotor;
        [SerializeField] public ContentEntity BucketHanging_WEATower;
        /// <summary>
        /// The scalar fields start here. On a fresh instance every int is 0 and every bool is
        /// false. The class bounds none of them, so a negative count or an out-of-range id saves
        /// and reloads unchanged.
        /// </summary>
        [SerializeField] public int LampMirror_GirlRoom_usedLamp;
        [SerializeField] public int MonkeyStatus_StatusID;
        /// <summary>
        /// There is one fail counter per quiz question, eight in all, named by ordinal instead of
        /// held in an array. A ninth question would need a ninth field. Code that picks a counter
        /// by question number has to map numbers to names itself.
        /// </summary>
        [SerializeField] public int Quiz_Fails1stQuestion;
        [SerializeField] public int Quiz_Fails2ndQuestion;
        [SerializeField] public int Quiz_Fails3rdQuestion;
        [SerializeField] public int Quiz_Fails4thQuestion;
        [SerializeField] public int Quiz_Fails5thQuestion;
        [SerializeField] public int Quiz_Fails6thQuestion;
        [SerializeField] public int Quiz_Fails7thQuestion;
        [SerializeField] public int Quiz_Fails8thQuestion;
        /// <summary>
        /// The e-bike battery is tracked by two plain ints. ECar_ChargeProgress and
        /// ECar_ChargeStatus further down follow a similar pattern but are unrelated fields.
        /// </summary>
        [SerializeField] public int EBikeBattery_ChargeStatus;
        [SerializeField] public int EBikeBattery_ChargeStep;
        /// <summary>
        /// These are five skill totals. Their suffixes, BuildAndRepair, TechnicalKnowledge,
        /// GoodExplainer, FunWithTechStuff and ExcitedAboutTechnology, recur on the per-task fields
        /// below and on the OriginalEstimation_ fields. The class does nothing to derive one set
        /// from another.
        /// </summary>
        [SerializeField] public int SkillSet_BuildAndRepair;
        [SerializeField] public int SkillSet_TechnicalKnowledge;
        [SerializeField] public int SkillSet_GoodExplainer;
        [SerializeField] public int SkillSet_FunWithTechStuff;
        [SerializeField] public int SkillSet_ExcitedAboutTechnology;
        /// <summary>
        /// Money_Owned is a signed int, so the class allows anything from -2147483648 to
        /// 2147483647. Adding 1 to the maximum wraps to the minimum in unchecked arithmetic.
        /// </summary>
        [SerializeField] public int Money_Owned;
        /// <summary>
        /// The NPCs_ prefix mixes bools and ints. Bools start false, and ints start at 0.
        /// NPCs_LastQuizQuestion is a single int, separate from the eight Quiz_ fail counters.
        /// </summary>
        [SerializeField] public bool NPCs_GiuseppeHasCoffee;
        [SerializeField] public int NPCs_LastQuizQuestion;
        [SerializeField] public int NPCs_KlaraBehaviour;
        [SerializeField] public int NPCs_TonyImpressed;
        [SerializeField] public bool NPCs_EnableBlingBling;
        [SerializeField] public bool NPCs_KlaraExplainIntroPlayed;
        [SerializeField] public bool NPCs_JoliesPrintDataCorrect;
        [SerializeField] public bool NPCs_GotScissorsQuest;
        [SerializeField] public bool NPCs_FoundSolarBoiler;
        [SerializeField] public bool NPCs_GiuseppeOfferedIce;
        [SerializeField] public bool NPCs_JokerGained;
        [SerializeField] public bool NPCs_JokerUsed;
        [SerializeField] public int NPCs_TalkedToAntonLarsson;
        [SerializeField] public bool NPCs_AcceptedAntonsHelp;
        [SerializeField] public bool NPCs_GiuseppeWantsNecklace;
        [SerializeField] public bool NPCs_TalkedToLutzOutside;
        [SerializeField] public bool NPCs_TalkedToMyra;
        [SerializeField] public bool NPCs_ToldAboutBulb;
        /// <summary>
        /// Each task prefix carries only some of the five skill suffixes. For example,
        /// FixFreshwater_ has three (BuildAndRepair, FunWithTechStuff and ExcitedAboutTechnology),
        /// FixSeawater_ and FixTerrarium_ have three others, and FixWaterpump_ has four. Code that
        /// loops over skills must skip the suffixes a task lacks.
        /// </summary>
        [SerializeField] public int FixFreshwater_BuildAndRepair;
        [SerializeField] public int FixFreshwater_FunWithTechStuff;
        [SerializeField] public int FixFreshwater_ExcitedAboutTechnology;
        [SerializeField] public int FixSeawater_TechnicalKnowledge;
        [SerializeField] public int FixSeawater_FunWithTechStuff;
        [SerializeField] public int FixSeawater_ExcitedAboutTechnology;
        [SerializeField] public int FixTerrarium_TechnicalKnowledge;
        [SerializeField] public int FixTerrarium_FunWithTechStuff;
        [SerializeField] public int FixTerrarium_ExcitedAboutTechnology;
        [SerializeField] public int FixWaterpump_BuildAndRepair;
        [SerializeField] public int FixWaterpump_FunWithTechStuff;
        [SerializeField] public int FixWaterpump_ExcitedAboutTechnology;
        [SerializeField] public int FixWaterpump_GoodExplainer;
        /// <summary>
        /// The Vacation_ group is all bools except Vacation_WearsClimbGear, which is an int. Code
        /// that treats the whole group as flags needs to handle that one field differently.
        /// </summary>
        [SerializeField] public bool Vacation_SeenPoster;
        [SerializeField] public bool Vacation_PushedBoat;
        [SerializeField] public bool Vacation_SeenBillboard;
        [SerializeField] public bool Vacation_SeenMotor;
        [SerializeField] public bool Vacation_SeenLockedWEA;
        [SerializeField] public bool Vacation_MadePlan;
        [SerializeField] public bool Vacation_CheckedElectricity;
        [SerializeField] public bool Vacation_InformedMyra;
        [SerializeField] public bool Vacation_WearsGloves;
        [SerializeField] public bool Vacation_TroubleToFitGear;
        [SerializeField] public bool Vacation_CheckedTemperature;
        [SerializeField] public bool Vacation_CompleteRepairGear;
        [SerializeField] public int Vacation_WearsClimbGear;
        [SerializeField] public bool Vacation_WEAruns;
        [SerializeField] public bool Vacation_Started;
        [SerializeField] public bool Vacation_MyraWantsTea;
        /// <summary>
        /// The two cable counters start at 0 and have no upper bound here. The six terminal screws
        /// and holes are the only related fields, and nothing ties these numbers to them.
        /// </summary>
        [SerializeField] public int LampInstallation_SnappedCables;
        [SerializeField] public int LampInstallation_TightenedCables;
        [SerializeField] public bool LampInstallation_ReadyToClimb;
        /// <summary>
        /// The cross and hexagon loose counts sit beside two bools. There are two cross screws and
        /// four hexagon screws, but, as with the waterpump lid, a stored count outside those ranges
        /// is kept as is.
        /// </summary>
        [SerializeField] public int VentilationAssembly_ScrewsCrossLoose;
        [SerializeField] public int VentilationAssembly_ScrewsHexagonLoose;
        [SerializeField] public bool VentilationAssembly_GearBroke;
        [SerializeField] public bool VentilationAssembly_PlugAllowed;
        /// <summary>
        /// These follow the same per-task skill pattern. BuildSolarCharger_,
        /// DisassembleVentilation_, ReassembleVentilation_ and InstallLamp_ each carry four of the
        /// five suffixes, in varying order. PrintNewGear_ carries three.
        /// </summary>
        [SerializeField] public int BuildSolarCharger_ExcitedAboutTechnology;
        [SerializeField] public int BuildSolarCharger_GoodExplainer;
        [SerializeField] public int BuildSolarCharger_FunWithTechStuff;
        [SerializeField] public int BuildSolarCharger_BuildAndRepair;
        [SerializeField] public int PrintNewGear_TechnicalKnowledge;
        [SerializeField] public int PrintNewGear_FunWithTechStuff;
        [SerializeField] public int PrintNewGear_ExcitedAboutTechnology;
        [SerializeField] public int DisassembleVentilation_FunWithTechStuff;
        [SerializeField] public int DisassembleVentilation_GoodExplainer;
        [SerializeField] public int DisassembleVentilation_BuildAndRepair;
        [SerializeField] public int DisassembleVentilation_ExcitedAboutTechnology;
        [SerializeField] public int ReassembleVentilation_FunWithTechStuff;
        [SerializeField] public int ReassembleVentilation_ExcitedAboutTechnology;
        [SerializeField] public int ReassembleVentilation_BuildAndRepair;
        [SerializeField] public int ReassembleVentilation_TechnicalKnowledge;
        [SerializeField] public int InstallLamp_ExcitedAboutTechnology;
        [SerializeField] public int InstallLamp_FunWithTechStuff;
        [SerializeField] public int InstallLamp_BuildAndRepair;
        [SerializeField] public int InstallLamp_TechnicalKnowledge;
        /// <summary>
        /// The follow-up answers are ints, numbered per task from 1. The set for each task has a
        /// different length, from one field up to five. FollowUpQuestions_TechnicalHelpSeawater is
        /// the only bool in the group.
        /// </summary>
        [SerializeField] public int FollowUpQuestions_FixTerrarium1;
        [SerializeField] public int FollowUpQuestions_FixWaterpump1;
        [SerializeField] public int FollowUpQuestions_FixWaterpump2;
        [SerializeField] public int FollowUpQuestions_FixWaterpump3;
        [SerializeField] public int FollowUpQuestions_FixWaterpump4;
        [SerializeField] public int FollowUpQuestions_BuildSolarCharger1;
        [SerializeField] public int FollowUpQuestions_BuildSolarCharger2;
        [SerializeField] public int FollowUpQuestions_BuildSolarCharger3;
        [SerializeField] public int FollowUpQuestions_BuildSolarCharger4;
        [SerializeField] public int FollowUpQuestions_BuildSolarCharger5;
        [SerializeField] public int FollowUpQuestions_ExplainProblem1;
        [SerializeField] public int FollowUpQuestions_DisassembleVentilation1;
        [SerializeField] public int FollowUpQuestions_MeetAntonLarsson1;
        [SerializeField] public int FollowUpQuestions_MeetAntonLarsson2;
        [SerializeField] public int FollowUpQuestions_MSGFreshwater1;
        [SerializeField] public int FollowUpQuestions_MSGFreshwater2;
        [SerializeField] public bool FollowUpQuestions_TechnicalHelpSeawater;
        /// <summary>
        /// The completed and checked counts are ints beside two bools, one for each SolderCharger
        /// placement. With ten CompleteCell fields, nothing here stops either count from going past
        /// 10 or below 0.
        /// </summary>
        [SerializeField] public int SolarChargerProgress_CompletedCells;
        [SerializeField] public bool SolarChargerProgress_FrontPerspective;
        [SerializeField] public int SolarChargerProgress_CheckedCells;
        [SerializeField] public bool SolarChargerProgress_SolderCharger1Placed;
        [SerializeField] public bool SolarChargerProgress_SolderCharger2Placed;
        /// <summary>
        /// Every FirstTimes_ field is a bool that starts false, except
        /// FirstTimes_PutBackToInventory, which is an int starting at 0. Any loop over the group
        /// must treat that one as a counter.
        /// </summary>
        [SerializeField] public bool FirstTimes_ScrewWaterpump;
        [SerializeField] public bool FirstTimes_UnscrewWaterpump;
        [SerializeField] public bool FirstTimes_ScrewGear;
        [SerializeField] public bool FirstTimes_EnterWorkBench;
        [SerializeField] public bool FirstTimes_BoughtHotDog;
        [SerializeField] public bool FirstTimes_EnteredFreshwater;
        [SerializeField] public bool FirstTimes_EnteredSeawater;
        [SerializeField] public bool FirstTimes_EnteredTerrarium;
        [SerializeField] public bool FirstTimes_LeftForBreak;
        [SerializeField] public bool FirstTimes_LeftWithoutBattery;
        [SerializeField] public bool FirstTimes_SteppedAwayFromClothesRail;
        [SerializeField] public bool FirstTimes_TalkedToLutz;
        [SerializeField] public bool FirstTimes_SeenHouse;
        [SerializeField] public bool FirstTimes_EnteredHouse;
        [SerializeField] public bool FirstTimes_ValveOpened;
        [SerializeField] public bool FirstTimes_EnteredGondola;
        [SerializeField] public bool FirstTimes_LookedAtWEAMachine;
        [SerializeField] public bool FirstTimes_ShowedMyraInstructionsWEA;
        [SerializeField] public bool FirstTimes_ReadGlueInstructions;
        [SerializeField] public bool FirstTimes_SeenMonkey;
        [SerializeField] public int FirstTimes_PutBackToInventory;
        [SerializeField] public bool FirstTimes_EnteredShed;
        [SerializeField] public bool FirstTimes_EnteredWEAMachine;
        [SerializeField] public bool FirstTimes_TurnedOnWEA;
        [SerializeField] public bool FirstTimes_EnteredDamage;
        /// <summary>
        /// These are two ints for the car's charge. Their link to the e-bike battery fields above
        /// is only the naming.
        /// </summary>
        [SerializeField] public int ECar_ChargeProgress;
        [SerializeField] public int ECar_ChargeStatus;
        /// <summary>
        /// The OriginalEstimation_ prefix carries all five skill suffixes, in its own order.
        /// Nothing here copies or compares them against the SkillSet_ fields.
        /// </summary>
        [SerializeField] public int OriginalEstimation_BuildAndRepair;
        [SerializeField] public int OriginalEstimation_GoodExplainer;
        [SerializeField] public int OriginalEstimation_FunWithTechStuff;
        [SerializeField] public int OriginalEstimation_ExcitedAboutTechnology;
        [SerializeField] public int OriginalEstimation_TechnicalKnowledge;
        /// <summary>
        /// This is a single int counter, 0 on a fresh instance, with no tie to FolderCV or to any
        /// item field.
        /// </summary>
        [SerializeField] public int CombineCounters_FolderItems;
        /// <summary>
        /// Two of these four flags end in SkillsChanged and two in SkillChanged. Since the name is
        /// the serialized key, each must be referred to by its exact spelling.
        /// </summary>
        [SerializeField] public bool FeedbackDialogues_PetShopSkillsChanged;
        [SerializeField] public bool FeedbackDialogues_OutdoorStoreSkillsChanged;
        [SerializeField] public bool FeedbackDialogues_MusicStoreSkillChanged;
        [SerializeField] public bool FeedbackDialogues_RepairCafeSkillChanged;
        /// <summary>
        /// These are nine separate ints, one per topping. FirstTimes_BoughtHotDog is the only other
        /// hot dog field, and none of them is derived from another.
        /// </summary>
        [SerializeField] public int HotDog_Ketchup;
        [SerializeField] public int HotDog_Mustard;
        [SerializeField] public int HotDog_Mayonnaise;
        [SerializeField] public int HotDog_PicklesVinegar;
        [SerializeField] public int HotDog_PicklesSpices;
        [SerializeField] public int HotDog_Chilli;
        [SerializeField] public int HotDog_OnionsPure;
        [SerializeField] public int HotDog_OnionsRoasted;
        [SerializeField] public int HotDog_Salad;
        /// <summary>
        /// TotalUsage and Production are stored values, not computed from the consumer fields
        /// beside them. Setting Lamps to 40 and Pump to 10 leaves TotalUsage at whatever it held
        /// before, so any total must be written by the same caller that changes the parts.
        /// </summary>
        [SerializeField] public int ElectricityUsage_TotalUsage;
        [SerializeField] public int ElectricityUsage_Lamps;
        [SerializeField] public int ElectricityUsage_Production;
        [SerializeField] public int ElectricityUsage_CeilingFan;
        [SerializeField] public int ElectricityUsage_ToolRoom;
        [SerializeField] public int ElectricityUsage_Radio;
        [SerializeField] public int ElectricityUsage_Boiler;
        [SerializeField] public int ElectricityUsage_Heater;
        [SerializeField] public int ElectricityUsage_Pump;
        /// <summary>
        /// The quest entries are _QuestState fields with no initializers. What a fresh instance
        /// holds here depends on _QuestState itself.
        /// </summary>
        [SerializeField] public _QuestState ExploreNewRoom;
        [SerializeField] public _QuestState MakeGlue;
        [SerializeField] public _QuestState FixGondola;
        [SerializeField] public _QuestState FixRotor;
        [SerializeField] public _QuestState FindHole;
        [SerializeField] public _QuestState MeetUp;
        [SerializeField] public _QuestState OpenFloodGate;
        [SerializeField] public _QuestState HappyEnd;
        [SerializeField] public _QuestState ExperimentUsage;
        [SerializeField] public _QuestState EvaluateHouse;
        [SerializeField] public _QuestState Fight;
        [SerializeField] public _QuestState MakePlan;
        [SerializeField] public _QuestState ArriveAtIsland;
        /// <summary>
        /// The five FixSolarRoof states are declared as 4, 5, 3, 2, 1. Because matching is by name,
        /// the order is inert.
        /// </summary>
        [SerializeField] public _QuestState FixSolarRoof_4;
        [SerializeField] public _QuestState FixSolarRoof_5;
        [SerializeField] public _QuestState FixSolarRoof_3;
        [SerializeField] public _QuestState FixSolarRoof_2;
        [SerializeField] public _QuestState FixSolarRoof_1;
        [SerializeField] public _QuestState TryMoveBoat;
        [SerializeField] public _QuestState LookAtFloodGate;
        [SerializeField] public _QuestState RopeDownMinigame;
        [SerializeField] public _QuestState FinalTalk;
        [SerializeField] public _QuestState EquipClimbgear;
        [SerializeField] public _QuestState MeetTony;
        [SerializeField] public _QuestState FixAndReassembleVentilation_3;
        [SerializeField] public _QuestState FixAndReassembleVentilation_2;
        [SerializeField] public _QuestState FixAndReassembleVentilation_1;
        [SerializeField] public _QuestState DisassembleVentilation_3;
        [SerializeField] public _QuestState DisassembleVentilation_2;
        [SerializeField] public _QuestState DisassembleVentilation_1;
        [SerializeField] public _QuestState MeetKlara;
        [SerializeField] public _QuestState ExplainProblem;
        [SerializeField] public _QuestState IdentifyProblem;
        [SerializeField] public _QuestState GetPrintData;
        [SerializeField] public _QuestState ReportToMyra;
        [SerializeField] public _QuestState GetNewGear;
        [SerializeField] public _QuestState FeedbackTalk;
        [SerializeField] public _QuestState InstallLamp_2;
        [SerializeField] public _QuestState InstallLamp_1;
        [SerializeField] public _QuestState AskForHelp;
        [SerializeField] public _QuestState TalkToMyra;
        [SerializeField] public _QuestState BuildSolarCharger_5;
        [SerializeField] public _QuestState BuildSolarCharger_4;
        [SerializeField] public _QuestState BuildSolarCharger_3;
        [SerializeField] public _QuestState BuildSolarCharger_2;
        [SerializeField] public _QuestState BuildSolarCharger_1;
        [SerializeField] public _QuestState MeetOnur;
        [SerializeField] public _QuestState MeetJolie;
        [SerializeField] public _QuestState TalkToKiki;
        [SerializeField] public _QuestState DoQuiz;
        [SerializeField] public _QuestState ChargeEBikeBattery;
        [SerializeField] public _QuestState MeetMyra;
        [SerializeField] public _QuestState ReceiveEBikeBattery;
        [SerializeField] public _QuestState GetID;
        [SerializeField] public _QuestState MeetKiki;
        [SerializeField] public _QuestState FixFusebox_1;
        [SerializeField] public _QuestState FixFusebox_2;
        [SerializeField] public _QuestState GetDressed;
        [SerializeField] public _QuestState TalkToMonkey;
        [SerializeField] public _QuestState FixBulb_1;
        [SerializeField] public _QuestState FixBulb_3;
        [SerializeField] public _QuestState FixBulb_2;
        [SerializeField] public _QuestState ShowPlansToScissors;
        [SerializeField] public _QuestState CompleteFolder;
        [SerializeField] public _QuestState GetPhone;
        [SerializeField] public _QuestState ReleaseScissors;
        [SerializeField] public _QuestState FollowAlice;
        [SerializeField] public _QuestState MeetAlice;
        [SerializeField] public _QuestState FixFreshwater_1;
        [SerializeField] public _QuestState FixFreshwater_2;
        [SerializeField] public _QuestState FixSeawater_1;
        [SerializeField] public _QuestState FixSeawater_2;
        [SerializeField] public _QuestState MeetAntonLarsson;
        [SerializeField] public _QuestState FixTerrarium_1;
        [SerializeField] public _QuestState FixTerrarium_2;
        /// <summary>
        /// The eight FixWaterpump states are declared as 8, 7, 6, 2, 3, 1, 4, 5. Looking a step up
        /// by its number means searching by name, not by position.
        /// </summary>
        [SerializeField] public _QuestState FixWaterpump_8;
        [SerializeField] public _QuestState FixWaterpump_7;
        [SerializeField] public _QuestState FixWaterpump_6;
        [SerializeField] public _QuestState FixWaterpump_2;
        [SerializeField] public _QuestState FixWaterpump_3;
        [SerializeField] public _QuestState FixWaterpump_1;
        [SerializeField] public _QuestState FixWaterpump_4;
        [SerializeField] public _QuestState FixWaterpump_5;
        [SerializeField] public _QuestState Quest_Flow_Template;
        /// <summary>
        /// These fourteen _InterfaceState fields carry no SerializeField attribute. Being public,
        /// they are still serialized by Unity, provided their type is serializable.
        /// </summary>
        public _InterfaceState ConversationsUI;
        public _InterfaceState MobileToggle;
        public _InterfaceState InventoryToggle;
        public _InterfaceState CloseupBack;
        public _InterfaceState MobileDialogue;
        public _InterfaceState MoneyAppIcon;
        public _InterfaceState Inventory;
        public _InterfaceState SkinSelectionUI;
        public _InterfaceState Movement;
        public _InterfaceState Interact;
        public _InterfaceState Talk;
        public _InterfaceState Combine;
        public _InterfaceState Give;
        public _InterfaceState ClothesSelectionUI;
        /// <summary>
        /// These three strings have no initializers, so a fresh instance holds null in each until
        /// something assigns them. gameStarted is a string here, not a bool, and is separate from
        /// gameStartedWithSkip.
        /// </summary>
        [SerializeField] public string gameStarted;
        [SerializeField] public string LastRoom;
        [SerializeField] public string CurrentRoom;
        /// <summary>
        /// The camera state is a single field. Its starting value depends on _CameraState, since
        /// nothing here initializes it.
        /// </summary>
        [SerializeField] public _CameraState cameraState;
        /// <summary>
        /// This list has no initializer, so a freshly constructed instance, before any assignment,
        /// holds null here rather than an empty list. This differs from mixerGroupVolumes, which
        /// shares its element type.
        /// </summary>
        [SerializeField] public List<Parasite> Parasites;
        /// <summary>
        /// The load counter is an int, starting at 0. It is only incremented by callers, and it
        /// reaches its limit at 2147483647.
        /// </summary>
        [SerializeField] public int timesLoaded;
        /// <summary>
        /// timePlayed is a float with 24 bits of precision. At a magnitude of 131072, adjacent
        /// float values are 1/64 apart, so any smaller amount added to it is rounded to that step.
        /// </summary>
        [SerializeField] public float timePlayed;
        /// <summary>
        /// This bool starts false and is separate from the gameStarted string.
        /// </summary>
        [SerializeField] public bool gameStartedWithSkip;
        /// <summary>
        /// This is the only field with an initializer. Every new instance starts with an empty list
        /// here, so callers can add to it without a null check.
        /// </summary>
        [SerializeField] public List<Parasite> mixerGroupVolumes = new List<Parasite>();
    }
}
