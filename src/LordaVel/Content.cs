/*
 * Holds, as one Unity component, the game's whole named content model: several hundred entity
 * objects, one state object per topic, the saved integer and boolean values those topics use, the
 * rooms, and a set of runtime collections and inspector settings. It declares fields only and no
 * behaviour, so code holding a reference to this component works on the same shared instances
 * directly. Entities, rooms and saved values are each built from a string equal to the field's own
 * name, and underscore segments in those strings tie an entity to a room or a saved value to its
 * owner. The per-topic state objects are built without a name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LordaVel.Scripting;

namespace LordaVel
{
	public partial class Content : MonoBehaviour, IParasiteHolder
	{
		#region Entities

		/// <summary>
		/// Every ContentEntity here is constructed with a string identical to its field name, so
		/// the object carries the same name the code uses to reach it. When renaming, change both
		/// together: a mismatch leaves the field and the object it holds named differently, and
		/// nothing in this class checks the two against each other. SerializeField marks the field
		/// for Unity serialization, so when the type is serializable the values stored with the
		/// scene or prefab are restored over these initializers after the component is created.
		/// </summary>
		[SerializeField] public ContentEntity PaperApplicationCV = new ContentEntity("PaperApplicationCV");
		/// <summary>
		/// For names that follow the pattern, the part after the first underscore matches a room
		/// declared further down. This bulb ends in _GirlRoom_Lamp, the name of the GirlRoom_Lamp
		/// sub-room, while BulbLampMirror_GirlRoom, a separate entity declared later, ends in
		/// _GirlRoom and so matches GirlRoom. The two differ only by that suffix, so a lookup by
		/// string must use the exact full name.
		/// </summary>
		[SerializeField] public ContentEntity BulbLampMirror_GirlRoom_Lamp = new ContentEntity("BulbLampMirror_GirlRoom_Lamp");
		/// <summary>
		/// The switch for the lamp and the switch for the mirror lamp are separate entities that
		/// both carry only the GirlRoom suffix, so by name they sit in the main room rather than in
		/// the GirlRoom_Lamp sub-room.
		/// </summary>
		[SerializeField] public ContentEntity SwitchLamp_GirlRoom = new ContentEntity("SwitchLamp_GirlRoom");
		[SerializeField] public ContentEntity PaperCV = new ContentEntity("PaperCV");
		/// <summary>
		/// Printer_GirlRoom carries the GirlRoom suffix, but PrintButton_GirlRoom_Laptop, declared
		/// further down, carries the GirlRoom_Laptop suffix; objects that belong together in play
		/// can therefore belong to different rooms by name, and a filter on room suffix would see
		/// them apart.
		/// </summary>
		[SerializeField] public ContentEntity Printer_GirlRoom = new ContentEntity("Printer_GirlRoom");
		[SerializeField] public ContentEntity Door_GirlRoom = new ContentEntity("Door_GirlRoom");
		[SerializeField] public ContentEntity Couch_GirlRoom = new ContentEntity("Couch_GirlRoom");
		[SerializeField] public ContentEntity ClothesRail_GirlRoom = new ContentEntity("ClothesRail_GirlRoom");
		/// <summary>
		/// Entities with no underscore, such as Mobile, Sock or Scissors, name no room at all in
		/// their string, so nothing in the name ties them to a place; the same holds for the plain
		/// bulbs, tools and other loose items spread through this list.
		/// </summary>
		[SerializeField] public ContentEntity Mobile = new ContentEntity("Mobile");
		[SerializeField] public ContentEntity Wardrobe_GirlRoom = new ContentEntity("Wardrobe_GirlRoom");
		[SerializeField] public ContentEntity Drawer_GirlRoom = new ContentEntity("Drawer_GirlRoom");
		/// <summary>
		/// The fusebox is one entity in GirlRoom, while its main switch and three numbered switches
		/// each carry the GirlRoom_Fusebox suffix, the name of the sub-room declared in the Rooms
		/// region; the numbers 1 to 3 exist only inside the strings.
		/// </summary>
		[SerializeField] public ContentEntity Fusebox_GirlRoom = new ContentEntity("Fusebox_GirlRoom");
		[SerializeField] public ContentEntity FolderCV = new ContentEntity("FolderCV");
		/// <summary>
		/// LampMirror_GirlRoom_Lamp and LampMirror_GirlRoom are two different fields: this one is a
		/// plain ContentEntity matching the GirlRoom_Lamp sub-room, the other has its own
		/// LampMirror_GirlRoom_Content type and a saved integer named after it.
		/// </summary>
		[SerializeField] public ContentEntity LampMirror_GirlRoom_Lamp = new ContentEntity("LampMirror_GirlRoom_Lamp");
		[SerializeField] public ContentEntity LampBed_GirlRoom = new ContentEntity("LampBed_GirlRoom");
		[SerializeField] public ContentEntity Guitar_GirlRoom = new ContentEntity("Guitar_GirlRoom");
		[SerializeField] public ContentEntity Sock = new ContentEntity("Sock");
		[SerializeField] public ContentEntity Handkerchief = new ContentEntity("Handkerchief");
		[SerializeField] public ContentEntity SwitchLampMirror_GirlRoom = new ContentEntity("SwitchLampMirror_GirlRoom");
		[SerializeField] public ContentEntity LampDesk_GirlRoom = new ContentEntity("LampDesk_GirlRoom");
		[SerializeField] public ContentEntity Laptop_GirlRoom = new ContentEntity("Laptop_GirlRoom");
		[SerializeField] public ContentEntity PhotoCV = new ContentEntity("PhotoCV");
		/// <summary>
		/// Three bulb entities carry a number in their names, declared in the order 330, 810, 600;
		/// the numbers are part of the field names and strings only, so declaration order says
		/// nothing about their size.
		/// </summary>
		[SerializeField] public ContentEntity Bulb330Lumen = new ContentEntity("Bulb330Lumen");
		[SerializeField] public ContentEntity Bulb810Lumen = new ContentEntity("Bulb810Lumen");
		[SerializeField] public ContentEntity Bulb600Lumen = new ContentEntity("Bulb600Lumen");
		[SerializeField] public ContentEntity Matchsticks = new ContentEntity("Matchsticks");
		[SerializeField] public ContentEntity MainSwitch_GirlRoom_Fusebox = new ContentEntity("MainSwitch_GirlRoom_Fusebox");
		[SerializeField] public ContentEntity Scissors = new ContentEntity("Scissors");
		[SerializeField] public ContentEntity SuperGlue = new ContentEntity("SuperGlue");
		[SerializeField] public ContentEntity MobileCharger = new ContentEntity("MobileCharger");
		[SerializeField] public ContentEntity VinylRecord = new ContentEntity("VinylRecord");
		[SerializeField] public ContentEntity PrintButton_GirlRoom_Laptop = new ContentEntity("PrintButton_GirlRoom_Laptop");
		[SerializeField] public ContentEntity RecordPlayer_GirlRoom = new ContentEntity("RecordPlayer_GirlRoom");
		/// <summary>
		/// One of three entity fields typed with a dedicated class instead of ContentEntity, the
		/// others being Lid_PetShop_Waterpump and SolarCharger. Because the declared type is
		/// LampMirror_GirlRoom_Content, callers reach that type's own members without a cast. The
		/// saved value named for it, LampMirror_GirlRoom_usedLamp, is declared as a separate field
		/// of this class, linked only by the shared name prefix.
		/// </summary>
		[SerializeField] public LampMirror_GirlRoom_Content LampMirror_GirlRoom = new LampMirror_GirlRoom_Content("LampMirror_GirlRoom");
		[SerializeField] public ContentEntity BulbLampMirror_GirlRoom = new ContentEntity("BulbLampMirror_GirlRoom");
		[SerializeField] public ContentEntity Switch1_GirlRoom_Fusebox = new ContentEntity("Switch1_GirlRoom_Fusebox");
		[SerializeField] public ContentEntity Switch2_GirlRoom_Fusebox = new ContentEntity("Switch2_GirlRoom_Fusebox");
		[SerializeField] public ContentEntity Switch3_GirlRoom_Fusebox = new ContentEntity("Switch3_GirlRoom_Fusebox");
		/// <summary>
		/// Keys_GirlRoom_Drawer is the only entity whose string ends in _GirlRoom_Drawer, the
		/// GirlRoom_Drawer sub-room; Drawer_GirlRoom, declared earlier, is the drawer itself under
		/// the plain GirlRoom suffix.
		/// </summary>
		[SerializeField] public ContentEntity Keys_GirlRoom_Drawer = new ContentEntity("Keys_GirlRoom_Drawer");
		[SerializeField] public ContentEntity LampHallway_GirlRoom = new ContentEntity("LampHallway_GirlRoom");
		[SerializeField] public ContentEntity Lamp_GirlRoom = new ContentEntity("Lamp_GirlRoom");
		/// <summary>
		/// Entities named Trigger..., Start... and TeleportTarget... use the same ContentEntity
		/// type as carried items and fixtures, so the type alone does not tell a marker apart from
		/// an object; only the name does.
		/// </summary>
		[SerializeField] public ContentEntity TriggerGoodMorning_GirlRoom = new ContentEntity("TriggerGoodMorning_GirlRoom");
		[SerializeField] public ContentEntity TriggerDoneDressing_GirlRoom = new ContentEntity("TriggerDoneDressing_GirlRoom");
		/// <summary>
		/// A run of entities with plain names and no room suffix starts here, including several
		/// generic roles such as a vendor, a caged parrot and a travel agent; like the loose items,
		/// their strings say nothing about which room they appear in.
		/// </summary>
		[SerializeField] public ContentEntity Kiki = new ContentEntity("Kiki");
		[SerializeField] public ContentEntity Father = new ContentEntity("Father");
		[SerializeField] public ContentEntity Myra = new ContentEntity("Myra");
		[SerializeField] public ContentEntity Serena = new ContentEntity("Serena");
		[SerializeField] public ContentEntity AliceFalke = new ContentEntity("AliceFalke");
		[SerializeField] public ContentEntity JolieSchmidt = new ContentEntity("JolieSchmidt");
		[SerializeField] public ContentEntity TonyBerger = new ContentEntity("TonyBerger");
		[SerializeField] public ContentEntity WaltherMueller = new ContentEntity("WaltherMueller");
		[SerializeField] public ContentEntity KlaraLeandros = new ContentEntity("KlaraLeandros");
		[SerializeField] public ContentEntity OnurKaya = new ContentEntity("OnurKaya");
		[SerializeField] public ContentEntity LutzSteger = new ContentEntity("LutzSteger");
		[SerializeField] public ContentEntity GiuseppeRusso = new ContentEntity("GiuseppeRusso");
		[SerializeField] public ContentEntity AntonLarsson = new ContentEntity("AntonLarsson");
		[SerializeField] public ContentEntity VeggieVendor = new ContentEntity("VeggieVendor");
		[SerializeField] public ContentEntity CageParrot = new ContentEntity("CageParrot");
		[SerializeField] public ContentEntity TravelAgent = new ContentEntity("TravelAgent");
		/// <summary>
		/// The pet shop water pump is spread over many entities whose strings end in
		/// _PetShop_Waterpump, matching the PetShop_Waterpump sub-room: a rotor, four screws, four
		/// screw slots, a power strip with its switch, a plug and the lid. Screw1 is declared here
		/// but Screw2 to Screw4 come after the lid, so the set is not contiguous and has to be
		/// found by name.
		/// </summary>
		[SerializeField] public ContentEntity Rotor_PetShop_Waterpump = new ContentEntity("Rotor_PetShop_Waterpump");
		[SerializeField] public ContentEntity SpoonPetFood = new ContentEntity("SpoonPetFood");
		[SerializeField] public ContentEntity Pencil = new ContentEntity("Pencil");
		[SerializeField] public ContentEntity Screw1_PetShop_Waterpump = new ContentEntity("Screw1_PetShop_Waterpump");
		[SerializeField] public ContentEntity PowerStrip_PetShop_Waterpump = new ContentEntity("PowerStrip_PetShop_Waterpump");
		[SerializeField] public ContentEntity Grid_PetShop = new ContentEntity("Grid_PetShop");
		/// <summary>
		/// Waterpump, with no suffix, is a different object from both the PetShop_Waterpump room
		/// and WaterpumpDesk_PetShop; the three share a word but not a string, so each is reached
		/// only under its own exact name.
		/// </summary>
		[SerializeField] public ContentEntity Waterpump = new ContentEntity("Waterpump");
		[SerializeField] public ContentEntity CatToy = new ContentEntity("CatToy");
		[SerializeField] public ContentEntity ShelfPetFood_PetShop = new ContentEntity("ShelfPetFood_PetShop");
		[SerializeField] public ContentEntity RabbitGate_PetShop = new ContentEntity("RabbitGate_PetShop");
		[SerializeField] public ContentEntity BucketCleaning_PetShop = new ContentEntity("BucketCleaning_PetShop");
		[SerializeField] public ContentEntity AquariumFreshwater_PetShop = new ContentEntity("AquariumFreshwater_PetShop");
		[SerializeField] public ContentEntity AquariumSeawater_PetShop = new ContentEntity("AquariumSeawater_PetShop");
		/// <summary>
		/// The shop has four power strips, one each for the seawater tank, the freshwater tank, the
		/// terrarium and the water pump, and each has its own SwitchPowerStrip entity and its own
		/// Plug entity with the same suffix. For example, this seawater strip pairs with
		/// SwitchPowerStrip_PetShop_Seawater and Plug_PetShop_Seawater, both declared further down.
		/// </summary>
		[SerializeField] public ContentEntity PowerStrip_PetShop_Seawater = new ContentEntity("PowerStrip_PetShop_Seawater");
		[SerializeField] public ContentEntity CashRegister_PetShop = new ContentEntity("CashRegister_PetShop");
		[SerializeField] public ContentEntity WaterpumpDesk_PetShop = new ContentEntity("WaterpumpDesk_PetShop");
		[SerializeField] public ContentEntity SignDeskEntrance_PetShop = new ContentEntity("SignDeskEntrance_PetShop");
		[SerializeField] public ContentEntity PipePlastic = new ContentEntity("PipePlastic");
		[SerializeField] public ContentEntity BroomCleaning = new ContentEntity("BroomCleaning");
		[SerializeField] public ContentEntity Towel_PetShop = new ContentEntity("Towel_PetShop");
		[SerializeField] public ContentEntity Hose_PetShop = new ContentEntity("Hose_PetShop");
		[SerializeField] public ContentEntity Knife = new ContentEntity("Knife");
		[SerializeField] public ContentEntity Tap_PetShop = new ContentEntity("Tap_PetShop");
		[SerializeField] public ContentEntity WaterBasin_PetShop = new ContentEntity("WaterBasin_PetShop");
		[SerializeField] public ContentEntity ChickenRubber = new ContentEntity("ChickenRubber");
		[SerializeField] public ContentEntity LeashRed = new ContentEntity("LeashRed");
		/// <summary>
		/// Three food items, for fish, parrot and rabbit, are plain entities; each has a matching
		/// StackFood..._PetShop entity declared later, and the same item-plus-stack pairing recurs
		/// for the bulb kinds, the EVG, the solder and metal band on the workbench, and the LED
		/// bulbs in the house.
		/// </summary>
		[SerializeField] public ContentEntity FoodFish = new ContentEntity("FoodFish");
		[SerializeField] public ContentEntity FoodParrot = new ContentEntity("FoodParrot");
		[SerializeField] public ContentEntity FoodRabbit = new ContentEntity("FoodRabbit");
		/// <summary>
		/// The two loose T5 light bars differ only in their colour word and carry no room; the bar
		/// inside the freshwater tank is the separate entity LightBarT5_PetShop_Freshwater, so the
		/// loose bars and the fitted one are different objects.
		/// </summary>
		[SerializeField] public ContentEntity LightBarT5_ColdWhite = new ContentEntity("LightBarT5_ColdWhite");
		[SerializeField] public ContentEntity LightBarT5_WarmWhite = new ContentEntity("LightBarT5_WarmWhite");
		[SerializeField] public ContentEntity LampCable2_PetShop_Terrarium = new ContentEntity("LampCable2_PetShop_Terrarium");
		/// <summary>
		/// Four shelf sign lights are declared, for freshwater, rodents, reptiles and seawater, all
		/// under the PetShop suffix; the three ShelfSign entities for seawater, freshwater and
		/// terrarium are different fields that carry the tank or terrarium sub-room as suffix
		/// instead.
		/// </summary>
		[SerializeField] public ContentEntity ShelfSignLightFreshwater_PetShop = new ContentEntity("ShelfSignLightFreshwater_PetShop");
		[SerializeField] public ContentEntity ShelfSignLightRodents_PetShop = new ContentEntity("ShelfSignLightRodents_PetShop");
		[SerializeField] public ContentEntity ShelfSignLightReptiles_PetShop = new ContentEntity("ShelfSignLightReptiles_PetShop");
		[SerializeField] public ContentEntity ShelfSignLightSeawater_PetShop = new ContentEntity("ShelfSignLightSeawater_PetShop");
		[SerializeField] public ContentEntity ShelfPetSupplyLeft_PetShop = new ContentEntity("ShelfPetSupplyLeft_PetShop");
		[SerializeField] public ContentEntity ShelfPetSupplyRight_PetShop = new ContentEntity("ShelfPetSupplyRight_PetShop");
		[SerializeField] public ContentEntity Fusebox_PetShop = new ContentEntity("Fusebox_PetShop");
		/// <summary>
		/// TerrariumChameleon_PetShop sits under the PetShop suffix, while
		/// Chameleon_PetShop_Terrarium, declared later, sits under PetShop_Terrarium; the similar
		/// names are two separate objects matched to two rooms.
		/// </summary>
		[SerializeField] public ContentEntity TerrariumChameleon_PetShop = new ContentEntity("TerrariumChameleon_PetShop");
		[SerializeField] public ContentEntity Door_PetShop = new ContentEntity("Door_PetShop");
		[SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Waterpump = new ContentEntity("SwitchPowerStrip_PetShop_Waterpump");
		[SerializeField] public ContentEntity Shell = new ContentEntity("Shell");
		[SerializeField] public ContentEntity AliceFalkeTest_PetShop = new ContentEntity("AliceFalkeTest_PetShop");
		/// <summary>
		/// The freshwater tank and the terrarium each have a single unnumbered socket, while the
		/// seawater tank has four numbered ones, Socket1 to Socket4, declared in two pairs with
		/// other fields between them.
		/// </summary>
		[SerializeField] public ContentEntity Socket_PetShop_Freshwater = new ContentEntity("Socket_PetShop_Freshwater");
		[SerializeField] public ContentEntity PowerStrip_PetShop_Freshwater = new ContentEntity("PowerStrip_PetShop_Freshwater");
		[SerializeField] public ContentEntity LightBulb_PetShop_Terrarium = new ContentEntity("LightBulb_PetShop_Terrarium");
		[SerializeField] public ContentEntity PowerStrip_PetShop_Terrarium = new ContentEntity("PowerStrip_PetShop_Terrarium");
		[SerializeField] public ContentEntity LampCable1_PetShop_Terrarium = new ContentEntity("LampCable1_PetShop_Terrarium");
		[SerializeField] public ContentEntity Socket_PetShop_Terrarium = new ContentEntity("Socket_PetShop_Terrarium");
		/// <summary>
		/// The lid has its own Lid_PetShop_Waterpump_Content type and a sibling saved integer,
		/// Lid_PetShop_Waterpump_LooseScrews; four Screw entities and four ScrewSlot entities with
		/// the same sub-room suffix are declared around it, and nothing in these declarations
		/// limits the counter to the number of screws.
		/// </summary>
		[SerializeField] public Lid_PetShop_Waterpump_Content Lid_PetShop_Waterpump = new Lid_PetShop_Waterpump_Content("Lid_PetShop_Waterpump");
		[SerializeField] public ContentEntity Screw2_PetShop_Waterpump = new ContentEntity("Screw2_PetShop_Waterpump");
		[SerializeField] public ContentEntity Screw3_PetShop_Waterpump = new ContentEntity("Screw3_PetShop_Waterpump");
		[SerializeField] public ContentEntity Screw4_PetShop_Waterpump = new ContentEntity("Screw4_PetShop_Waterpump");
		[SerializeField] public ContentEntity ScrewSlot1_PetShop_Waterpump = new ContentEntity("ScrewSlot1_PetShop_Waterpump");
		[SerializeField] public ContentEntity ScrewSlot2_PetShop_Waterpump = new ContentEntity("ScrewSlot2_PetShop_Waterpump");
		[SerializeField] public ContentEntity ScrewSlot3_PetShop_Waterpump = new ContentEntity("ScrewSlot3_PetShop_Waterpump");
		[SerializeField] public ContentEntity ScrewSlot4_PetShop_Waterpump = new ContentEntity("ScrewSlot4_PetShop_Waterpump");
		[SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Freshwater = new ContentEntity("SwitchPowerStrip_PetShop_Freshwater");
		[SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Seawater = new ContentEntity("SwitchPowerStrip_PetShop_Seawater");
		[SerializeField] public ContentEntity SwitchPowerStrip_PetShop_Terrarium = new ContentEntity("SwitchPowerStrip_PetShop_Terrarium");
		/// <summary>
		/// BirdFake and Parrot are separate plain entities, and the cage that holds the fake bird
		/// is a third, CageFakeParrot_PetShop; CageParrot, earlier in the list, is yet another
		/// field.
		/// </summary>
		[SerializeField] public ContentEntity BirdFake = new ContentEntity("BirdFake");
		[SerializeField] public ContentEntity Parrot = new ContentEntity("Parrot");
		[SerializeField] public ContentEntity Socket1_PetShop_Seawater = new ContentEntity("Socket1_PetShop_Seawater");
		[SerializeField] public ContentEntity Socket2_PetShop_Seawater = new ContentEntity("Socket2_PetShop_Seawater");
		/// <summary>
		/// Light bulbs come in four kinds, each declared as a numbered pair of loose items plus a
		/// Stack..._PetShop entity: 100 Watt, Halogen 77 Watt, LED 18 Watt and Halogen Metal 70
		/// Watt, the last pair and its stack being declared well below the others.
		/// </summary>
		[SerializeField] public ContentEntity LightBulb100Watt1 = new ContentEntity("LightBulb100Watt1");
		[SerializeField] public ContentEntity LightBulb100Watt2 = new ContentEntity("LightBulb100Watt2");
		[SerializeField] public ContentEntity LightBulbHalogen77Watt1 = new ContentEntity("LightBulbHalogen77Watt1");
		[SerializeField] public ContentEntity LightBulbHalogen77Watt2 = new ContentEntity("LightBulbHalogen77Watt2");
		[SerializeField] public ContentEntity LightBulbLED18Watt1 = new ContentEntity("LightBulbLED18Watt1");
		[SerializeField] public ContentEntity LightBulbLED18Watt2 = new ContentEntity("LightBulbLED18Watt2");
		/// <summary>
		/// The plain EVG entity carries no room, while EVG_PetShop_Terrarium, its input and output
		/// points, the holder HolderEVG_PetShop_Terrarium and the stack StackEVG_PetShop are all
		/// separate fields; only those with the _PetShop_Terrarium suffix match the terrarium
		/// sub-room.
		/// </summary>
		[SerializeField] public ContentEntity EVG = new ContentEntity("EVG");
		[SerializeField] public ContentEntity ScrewDriver_Cross = new ContentEntity("ScrewDriver_Cross");
		[SerializeField] public ContentEntity CageFakeParrot_PetShop = new ContentEntity("CageFakeParrot_PetShop");
		[SerializeField] public ContentEntity LightBarT5_PetShop_Freshwater = new ContentEntity("LightBarT5_PetShop_Freshwater");
		/// <summary>
		/// Seawater bulb positions run from 1 to 4, with 1 and 2 declared here and 3 and 4 later
		/// beside sockets 3 and 4 of the same tank; the loose bulb items are the unsuffixed
		/// LightBulb... fields, not these.
		/// </summary>
		[SerializeField] public ContentEntity LightBulb1_PetShop_Seawater = new ContentEntity("LightBulb1_PetShop_Seawater");
		[SerializeField] public ContentEntity LightBulb2_PetShop_Seawater = new ContentEntity("LightBulb2_PetShop_Seawater");
		[SerializeField] public ContentEntity HolderEVG_PetShop_Terrarium = new ContentEntity("HolderEVG_PetShop_Terrarium");
		[SerializeField] public ContentEntity ShelfSign_PetShop_Seawater = new ContentEntity("ShelfSign_PetShop_Seawater");
		/// <summary>
		/// Freshwater fish are numbered 1 to 10 and seawater fish 1 to 5, but the fields are
		/// declared in mixed order, for example freshwater Fish10 before Fish5; the numbers come
		/// from the strings only, so ordering them by declaration position would not follow the
		/// numbers.
		/// </summary>
		[SerializeField] public ContentEntity Fish1_PetShop_Freshwater = new ContentEntity("Fish1_PetShop_Freshwater");
		[SerializeField] public ContentEntity ShelfSign_PetShop_Freshwater = new ContentEntity("ShelfSign_PetShop_Freshwater");
		/// <summary>
		/// Three anemones and three corals belong to the seawater tank, declared interleaved with
		/// sockets, fish and other fields rather than grouped together.
		/// </summary>
		[SerializeField] public ContentEntity Anemone1_PetShop_Seawater = new ContentEntity("Anemone1_PetShop_Seawater");
		[SerializeField] public ContentEntity Socket3_PetShop_Seawater = new ContentEntity("Socket3_PetShop_Seawater");
		[SerializeField] public ContentEntity Socket4_PetShop_Seawater = new ContentEntity("Socket4_PetShop_Seawater");
		[SerializeField] public ContentEntity Thermometer_PetShop_Seawater = new ContentEntity("Thermometer_PetShop_Seawater");
		[SerializeField] public ContentEntity Plug_PetShop_Freshwater = new ContentEntity("Plug_PetShop_Freshwater");
		[SerializeField] public ContentEntity Plug_PetShop_Seawater = new ContentEntity("Plug_PetShop_Seawater");
		[SerializeField] public ContentEntity LightBulb3_PetShop_Seawater = new ContentEntity("LightBulb3_PetShop_Seawater");
		[SerializeField] public ContentEntity LightBulb4_PetShop_Seawater = new ContentEntity("LightBulb4_PetShop_Seawater");
		[SerializeField] public ContentEntity Plug_PetShop_Terrarium = new ContentEntity("Plug_PetShop_Terrarium");
		[SerializeField] public ContentEntity Chameleon_PetShop_Terrarium = new ContentEntity("Chameleon_PetShop_Terrarium");
		[SerializeField] public ContentEntity StackLightBulb100Watt_PetShop = new ContentEntity("StackLightBulb100Watt_PetShop");
		[SerializeField] public ContentEntity StackLightBulbHalogen77Watt_PetShop = new ContentEntity("StackLightBulbHalogen77Watt_PetShop");
		[SerializeField] public ContentEntity StackLightBulbLED18Watt_PetShop = new ContentEntity("StackLightBulbLED18Watt_PetShop");
		[SerializeField] public ContentEntity StackFoodFish_PetShop = new ContentEntity("StackFoodFish_PetShop");
		[SerializeField] public ContentEntity StackFoodParrot_PetShop = new ContentEntity("StackFoodParrot_PetShop");
		[SerializeField] public ContentEntity StackFoodRabbit_PetShop = new ContentEntity("StackFoodRabbit_PetShop");
		[SerializeField] public ContentEntity ShelfSign_PetShop_Terrarium = new ContentEntity("ShelfSign_PetShop_Terrarium");
		[SerializeField] public ContentEntity LightBulbHalogenMetal70Watt1 = new ContentEntity("LightBulbHalogenMetal70Watt1");
		[SerializeField] public ContentEntity LightBulbHalogenMetal70Watt2 = new ContentEntity("LightBulbHalogenMetal70Watt2");
		[SerializeField] public ContentEntity StackLightBulbHalogenMetal70Watt_PetShop = new ContentEntity("StackLightBulbHalogenMetal70Watt_PetShop");
		[SerializeField] public ContentEntity Plug_PetShop_Waterpump = new ContentEntity("Plug_PetShop_Waterpump");
		[SerializeField] public ContentEntity EVG_PetShop_Terrarium = new ContentEntity("EVG_PetShop_Terrarium");
		[SerializeField] public ContentEntity EVGInput_PetShop_Terrarium = new ContentEntity("EVGInput_PetShop_Terrarium");
		[SerializeField] public ContentEntity EVGOutput_PetShop_Terrarium = new ContentEntity("EVGOutput_PetShop_Terrarium");
		[SerializeField] public ContentEntity Fish1_PetShop_Seawater = new ContentEntity("Fish1_PetShop_Seawater");
		[SerializeField] public ContentEntity Fish2_PetShop_Seawater = new ContentEntity("Fish2_PetShop_Seawater");
		[SerializeField] public ContentEntity Fish2_PetShop_Freshwater = new ContentEntity("Fish2_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish3_PetShop_Freshwater = new ContentEntity("Fish3_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish4_PetShop_Freshwater = new ContentEntity("Fish4_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish10_PetShop_Freshwater = new ContentEntity("Fish10_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish3_PetShop_Seawater = new ContentEntity("Fish3_PetShop_Seawater");
		[SerializeField] public ContentEntity Fish5_PetShop_Seawater = new ContentEntity("Fish5_PetShop_Seawater");
		[SerializeField] public ContentEntity Fish4_PetShop_Seawater = new ContentEntity("Fish4_PetShop_Seawater");
		[SerializeField] public ContentEntity Fish6_PetShop_Freshwater = new ContentEntity("Fish6_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish5_PetShop_Freshwater = new ContentEntity("Fish5_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish7_PetShop_Freshwater = new ContentEntity("Fish7_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish9_PetShop_Freshwater = new ContentEntity("Fish9_PetShop_Freshwater");
		[SerializeField] public ContentEntity Fish8_PetShop_Freshwater = new ContentEntity("Fish8_PetShop_Freshwater");
		[SerializeField] public ContentEntity Rabbit1_PetShop = new ContentEntity("Rabbit1_PetShop");
		[SerializeField] public ContentEntity Rabbit2_PetShop = new ContentEntity("Rabbit2_PetShop");
		[SerializeField] public ContentEntity StackEVG_PetShop = new ContentEntity("StackEVG_PetShop");
		[SerializeField] public ContentEntity Coral1_PetShop_Seawater = new ContentEntity("Coral1_PetShop_Seawater");
		[SerializeField] public ContentEntity Anemone2_PetShop_Seawater = new ContentEntity("Anemone2_PetShop_Seawater");
		[SerializeField] public ContentEntity Anemone3_PetShop_Seawater = new ContentEntity("Anemone3_PetShop_Seawater");
		[SerializeField] public ContentEntity Coral2_PetShop_Seawater = new ContentEntity("Coral2_PetShop_Seawater");
		[SerializeField] public ContentEntity Coral3_PetShop_Seawater = new ContentEntity("Coral3_PetShop_Seawater");
		/// <summary>
		/// The handkerchief dispenser and the Handkerchief item are two entities, as are the
		/// cigarette dispenser in MallRight and PackageCigarettes; in both cases the dispenser and
		/// the thing it holds are separate fields.
		/// </summary>
		[SerializeField] public ContentEntity DispenserHandkerchiefs_PetShop = new ContentEntity("DispenserHandkerchiefs_PetShop");
		/// <summary>
		/// These two entities are named after one figure plus a place in the shop, a start and the
		/// aquarium; they are ordinary ContentEntity objects, so nothing in their type marks them
		/// as positions.
		/// </summary>
		[SerializeField] public ContentEntity AntonStart_PetShop = new ContentEntity("AntonStart_PetShop");
		[SerializeField] public ContentEntity AntonAquarium_PetShop = new ContentEntity("AntonAquarium_PetShop");
		/// <summary>
		/// Entities with the _MallRight suffix start here and include three doors named DoorTo...
		/// plus a destination word and a further door to a store of its own; these door names state
		/// both the room they sit in and a destination.
		/// </summary>
		[SerializeField] public ContentEntity DispenserCigarettes_MallRight = new ContentEntity("DispenserCigarettes_MallRight");
		[SerializeField] public ContentEntity PackageCigarettes = new ContentEntity("PackageCigarettes");
		/// <summary>
		/// NecklaceShell, Necklace, the earlier Shell and the later MonkeyNecklace are four
		/// distinct entities; shared words do not make any of them the same object.
		/// </summary>
		[SerializeField] public ContentEntity NecklaceShell = new ContentEntity("NecklaceShell");
		[SerializeField] public ContentEntity Necklace = new ContentEntity("Necklace");
		[SerializeField] public ContentEntity Banana = new ContentEntity("Banana");
		[SerializeField] public ContentEntity DoorToEntrance_MallRight = new ContentEntity("DoorToEntrance_MallRight");
		[SerializeField] public ContentEntity DoorToPetShop_MallRight = new ContentEntity("DoorToPetShop_MallRight");
		[SerializeField] public ContentEntity DoorToMusicStore_MallRight = new ContentEntity("DoorToMusicStore_MallRight");
		[SerializeField] public ContentEntity PosterIsland_MallRight = new ContentEntity("PosterIsland_MallRight");
		[SerializeField] public ContentEntity HolderBling_MallRight = new ContentEntity("HolderBling_MallRight");
		[SerializeField] public ContentEntity DispenserSlit_MallRight = new ContentEntity("DispenserSlit_MallRight");
		[SerializeField] public ContentEntity SignTravelAgency_MallRight = new ContentEntity("SignTravelAgency_MallRight");
		/// <summary>
		/// MallRight, MallLeft and the Landscape each declare pairs of TriggerTeleport... and
		/// TeleportTarget... entities per direction, Up and Down, with Landscape holding a First
		/// and a Second set; each trigger has a target of the same direction and suffix, for
		/// example TriggerTeleportDown_MallRight with TeleportTargetDown_MallRight.
		/// </summary>
		[SerializeField] public ContentEntity TriggerTeleportDown_MallRight = new ContentEntity("TriggerTeleportDown_MallRight");
		[SerializeField] public ContentEntity TriggerTeleportUp_MallRight = new ContentEntity("TriggerTeleportUp_MallRight");
		[SerializeField] public ContentEntity TeleportTargetDown_MallRight = new ContentEntity("TeleportTargetDown_MallRight");
		[SerializeField] public ContentEntity TeleportTargetUp_MallRight = new ContentEntity("TeleportTargetUp_MallRight");
		[SerializeField] public ContentEntity Escalators_MallRight = new ContentEntity("Escalators_MallRight");
		[SerializeField] public ContentEntity SignVeggie_MallRight = new ContentEntity("SignVeggie_MallRight");
		[SerializeField] public ContentEntity DoorBlingBling_MallRight = new ContentEntity("DoorBlingBling_MallRight");
		/// <summary>
		/// Repair cafe entities begin here; those on the workbench carry the longer
		/// _RepairCafe_WorkBench suffix of the sub-room, while the cafe's own fixtures carry just
		/// _RepairCafe.
		/// </summary>
		[SerializeField] public ContentEntity Door_RepairCafe = new ContentEntity("Door_RepairCafe");
		[SerializeField] public ContentEntity CoffeeBeans = new ContentEntity("CoffeeBeans");
		[SerializeField] public ContentEntity CoffeeMaker_RepairCafe = new ContentEntity("CoffeeMaker_RepairCafe");
		[SerializeField] public ContentEntity ScrewDriver_Slit = new ContentEntity("ScrewDriver_Slit");
		/// <summary>
		/// The multimeter has its red and black cables as separate entities, and the same
		/// red-and-black pairing appears for the charger cables and string cables on this bench and
		/// for the multimeter in the house roof shed; each colour is declared as its own field.
		/// </summary>
		[SerializeField] public ContentEntity Multimeter_RepairCafe_WorkBench = new ContentEntity("Multimeter_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity Scale_RepairCafe_WorkBench = new ContentEntity("Scale_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableRedMultimeter_RepairCafe_WorkBench = new ContentEntity("CableRedMultimeter_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableBlackMultimeter_RepairCafe_WorkBench = new ContentEntity("CableBlackMultimeter_RepairCafe_WorkBench");
		/// <summary>
		/// SolarCellBreakage is the loose item and StackSolarBreakageCells_RepairCafe_WorkBench the
		/// stack on the bench; the ten CompleteCell entities, the three CheckCell entities and the
		/// counters SolarCharger_CellsWorking, SolarChargerProgress_CompletedCells and
		/// SolarChargerProgress_CheckedCells are declared separately, and nothing in these
		/// declarations ties the counters to the ten cells.
		/// </summary>
		[SerializeField] public ContentEntity SolarCellBreakage = new ContentEntity("SolarCellBreakage");
		[SerializeField] public ContentEntity StackSolarBreakageCells_RepairCafe_WorkBench = new ContentEntity("StackSolarBreakageCells_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity SolderingIron_RepairCafe_WorkBench = new ContentEntity("SolderingIron_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableCharger_RepairCafe_WorkBench = new ContentEntity("CableCharger_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableRedCharger_RepairCafe_WorkBench = new ContentEntity("CableRedCharger_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableBlackCharger_RepairCafe_WorkBench = new ContentEntity("CableBlackCharger_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity PhaseMeter = new ContentEntity("PhaseMeter");
		[SerializeField] public ContentEntity BandMetal = new ContentEntity("BandMetal");
		[SerializeField] public ContentEntity StackSolder_RepairCafe_WorkBench = new ContentEntity("StackSolder_RepairCafe_WorkBench");
		/// <summary>
		/// The third entity with its own type, SolarCharger_Content, with the sibling saved integer
		/// SolarCharger_CellsWorking; it is not the same field as
		/// SolarCharger_RepairCafe_WorkBench, a plain entity with the workbench suffix.
		/// </summary>
		[SerializeField] public SolarCharger_Content SolarCharger = new SolarCharger_Content("SolarCharger");
		/// <summary>
		/// Four materials, TPC, PLA, ASA and WOOD, each appear four times: a Stack..._RepairCafe, a
		/// Plastic... item, a Gear... item and a Sign..._RepairCafe. A further material would need
		/// four new fields to keep that pattern, each constructed with a string equal to its name.
		/// </summary>
		[SerializeField] public ContentEntity StackTPC_RepairCafe = new ContentEntity("StackTPC_RepairCafe");
		[SerializeField] public ContentEntity StackPLA_RepairCafe = new ContentEntity("StackPLA_RepairCafe");
		[SerializeField] public ContentEntity StackASA_RepairCafe = new ContentEntity("StackASA_RepairCafe");
		[SerializeField] public ContentEntity StackWOOD_RepairCafe = new ContentEntity("StackWOOD_RepairCafe");
		[SerializeField] public ContentEntity PlasticASA = new ContentEntity("PlasticASA");
		[SerializeField] public ContentEntity PlasticPLA = new ContentEntity("PlasticPLA");
		[SerializeField] public ContentEntity GearTPC = new ContentEntity("GearTPC");
		[SerializeField] public ContentEntity GearWOOD = new ContentEntity("GearWOOD");
		[SerializeField] public ContentEntity GearASA = new ContentEntity("GearASA");
		[SerializeField] public ContentEntity GearPLA = new ContentEntity("GearPLA");
		[SerializeField] public ContentEntity PlasticTPC = new ContentEntity("PlasticTPC");
		[SerializeField] public ContentEntity PlasticWOOD = new ContentEntity("PlasticWOOD");
		/// <summary>
		/// The 3D printer is a RepairCafe fixture; the PrintNewGear state object and its three
		/// skill values carry a related topic word but have no link to this field in these
		/// declarations.
		/// </summary>
		[SerializeField] public ContentEntity Printer3D_RepairCafe = new ContentEntity("Printer3D_RepairCafe");
		[SerializeField] public ContentEntity StackBandMetal_RepairCafe_WorkBench = new ContentEntity("StackBandMetal_RepairCafe_WorkBench");
		/// <summary>
		/// Three trash cans differ only by colour word, yellow, blue and green, and each is its own
		/// RepairCafe entity.
		/// </summary>
		[SerializeField] public ContentEntity TrashcanYellow_RepairCafe = new ContentEntity("TrashcanYellow_RepairCafe");
		[SerializeField] public ContentEntity TrashcanBlue_RepairCafe = new ContentEntity("TrashcanBlue_RepairCafe");
		[SerializeField] public ContentEntity TrashcanGreen_RepairCafe = new ContentEntity("TrashcanGreen_RepairCafe");
		[SerializeField] public ContentEntity NoteBox_RepairCafe = new ContentEntity("NoteBox_RepairCafe");
		[SerializeField] public ContentEntity NoteLookingFor_RepairCafe = new ContentEntity("NoteLookingFor_RepairCafe");
		[SerializeField] public ContentEntity SolarCharger_RepairCafe_WorkBench = new ContentEntity("SolarCharger_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity FlashDrive = new ContentEntity("FlashDrive");
		[SerializeField] public ContentEntity CompleteCell1_RepairCafe_WorkBench = new ContentEntity("CompleteCell1_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell2_RepairCafe_WorkBench = new ContentEntity("CompleteCell2_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell3_RepairCafe_WorkBench = new ContentEntity("CompleteCell3_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell4_RepairCafe_WorkBench = new ContentEntity("CompleteCell4_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell5_RepairCafe_WorkBench = new ContentEntity("CompleteCell5_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell6_RepairCafe_WorkBench = new ContentEntity("CompleteCell6_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell7_RepairCafe_WorkBench = new ContentEntity("CompleteCell7_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell8_RepairCafe_WorkBench = new ContentEntity("CompleteCell8_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell9_RepairCafe_WorkBench = new ContentEntity("CompleteCell9_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CompleteCell10_RepairCafe_WorkBench = new ContentEntity("CompleteCell10_RepairCafe_WorkBench");
		/// <summary>
		/// The crafted entities cover a cell, a metal piece and two numbered solder items on the
		/// bench; alongside them, SolderCharger1 and SolderCharger2 each have one boolean saved
		/// value, SolarChargerProgress_SolderCharger1Placed and
		/// SolarChargerProgress_SolderCharger2Placed.
		/// </summary>
		[SerializeField] public ContentEntity CraftedCell_RepairCafe_WorkBench = new ContentEntity("CraftedCell_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CraftedMetal_RepairCafe_WorkBench = new ContentEntity("CraftedMetal_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CraftedSolder1_RepairCafe_WorkBench = new ContentEntity("CraftedSolder1_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CraftedSolder2_RepairCafe_WorkBench = new ContentEntity("CraftedSolder2_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity Mat_RepairCafe_WorkBench = new ContentEntity("Mat_RepairCafe_WorkBench");
		/// <summary>
		/// CheckCell_RepairCafe_WorkBench comes with a left and a right variant, three fields in
		/// all.
		/// </summary>
		[SerializeField] public ContentEntity CheckCellLeft_RepairCafe_WorkBench = new ContentEntity("CheckCellLeft_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CheckCellRight_RepairCafe_WorkBench = new ContentEntity("CheckCellRight_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CheckCell_RepairCafe_WorkBench = new ContentEntity("CheckCell_RepairCafe_WorkBench");
		/// <summary>
		/// WorkBench_RepairCafe is the bench as an object inside RepairCafe, while
		/// RepairCafe_WorkBench in the Rooms region is the sub-room; the two strings hold the same
		/// words swapped, as with Fusebox_GirlRoom and GirlRoom_Fusebox or Shed_HouseRoof and
		/// HouseRoof_Shed.
		/// </summary>
		[SerializeField] public ContentEntity WorkBench_RepairCafe = new ContentEntity("WorkBench_RepairCafe");
		[SerializeField] public ContentEntity SolderCharger1_RepairCafe_WorkBench = new ContentEntity("SolderCharger1_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity SolderCharger2_RepairCafe_WorkBench = new ContentEntity("SolderCharger2_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity SignRecycling_RepairCafe = new ContentEntity("SignRecycling_RepairCafe");
		[SerializeField] public ContentEntity SignASA_RepairCafe = new ContentEntity("SignASA_RepairCafe");
		[SerializeField] public ContentEntity SignTPC_RepairCafe = new ContentEntity("SignTPC_RepairCafe");
		[SerializeField] public ContentEntity SignPLA_RepairCafe = new ContentEntity("SignPLA_RepairCafe");
		[SerializeField] public ContentEntity SignWOOD_RepairCafe = new ContentEntity("SignWOOD_RepairCafe");
		[SerializeField] public ContentEntity Tires_RepairCafe = new ContentEntity("Tires_RepairCafe");
		[SerializeField] public ContentEntity SolderCable_RepairCafe_WorkBench = new ContentEntity("SolderCable_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity NoteSolder_RepairCafe_WorkBench = new ContentEntity("NoteSolder_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity NoteConnections_RepairCafe_WorkBench = new ContentEntity("NoteConnections_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableStump_RepairCafe_WorkBench = new ContentEntity("CableStump_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableRedString_RepairCafe_WorkBench = new ContentEntity("CableRedString_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CableBlackString_RepairCafe_WorkBench = new ContentEntity("CableBlackString_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity CellFlipper_RepairCafe_WorkBench = new ContentEntity("CellFlipper_RepairCafe_WorkBench");
		[SerializeField] public ContentEntity OnursCup_RepairCafe = new ContentEntity("OnursCup_RepairCafe");
		/// <summary>
		/// Two loose ring spanners differ by the size word, Ten and Eight, and
		/// RingSpanner_MusicStore_Ventilation is a third, separate field.
		/// </summary>
		[SerializeField] public ContentEntity RingSpannerTen = new ContentEntity("RingSpannerTen");
		[SerializeField] public ContentEntity RingSpannerEight = new ContentEntity("RingSpannerEight");
		/// <summary>
		/// BatteryEBike is the item; the EBikeBattery state object, with its ChargeStatus and
		/// ChargeStep integers, and the EBike_MallEntrance fixture use the same words in another
		/// order and are different fields.
		/// </summary>
		[SerializeField] public ContentEntity BatteryEBike = new ContentEntity("BatteryEBike");
		/// <summary>
		/// Music store ventilation parts carry the _MusicStore_Ventilation suffix: two cross
		/// screws, four hexagon screws and two imbus screws, with two clamp screw slots and four
		/// gear screw slots. The integers VentilationAssembly_ScrewsCrossLoose and
		/// VentilationAssembly_ScrewsHexagonLoose are named for two of these three screw kinds; no
		/// such integer is declared for the imbus screws.
		/// </summary>
		[SerializeField] public ContentEntity Door_MusicStore = new ContentEntity("Door_MusicStore");
		/// <summary>
		/// GearBroken is a loose item, Gear_MusicStore_Ventilation and
		/// HolderGear_MusicStore_Ventilation sit in the ventilation sub-room, and
		/// VentilationAssembly_GearBroke is a saved boolean: four names around one gear, each a
		/// separate field.
		/// </summary>
		[SerializeField] public ContentEntity GearBroken = new ContentEntity("GearBroken");
		[SerializeField] public ContentEntity SwitchTest_MusicStore_Ventilation = new ContentEntity("SwitchTest_MusicStore_Ventilation");
		[SerializeField] public ContentEntity SwitchRun_MusicStore_Ventilation = new ContentEntity("SwitchRun_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ClampDevice_MusicStore_Ventilation = new ContentEntity("ClampDevice_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewCross1_MusicStore_Ventilation = new ContentEntity("ScrewCross1_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewCross2_MusicStore_Ventilation = new ContentEntity("ScrewCross2_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewHexagon1_MusicStore_Ventilation = new ContentEntity("ScrewHexagon1_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewHexagon2_MusicStore_Ventilation = new ContentEntity("ScrewHexagon2_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewHexagon3_MusicStore_Ventilation = new ContentEntity("ScrewHexagon3_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewHexagon4_MusicStore_Ventilation = new ContentEntity("ScrewHexagon4_MusicStore_Ventilation");
		/// <summary>
		/// Ladder, Chair and Boxes are plain entities, and the four StancePosition entities of the
		/// music store are numbered 1 to 4; LadderAdjuster_MusicStore is a separate fixture, and
		/// the house, island, roof and gondola have ladders of their own under other names.
		/// </summary>
		[SerializeField] public ContentEntity Ladder = new ContentEntity("Ladder");
		[SerializeField] public ContentEntity Chair = new ContentEntity("Chair");
		[SerializeField] public ContentEntity Boxes = new ContentEntity("Boxes");
		/// <summary>
		/// One plug and one socket sit under the plain MusicStore suffix, not in the ventilation
		/// sub-room, and the saved boolean VentilationAssembly_PlugAllowed is declared with the
		/// other ventilation values.
		/// </summary>
		[SerializeField] public ContentEntity Plug_MusicStore = new ContentEntity("Plug_MusicStore");
		[SerializeField] public ContentEntity Socket_MusicStore = new ContentEntity("Socket_MusicStore");
		[SerializeField] public ContentEntity HolderGear_MusicStore_Ventilation = new ContentEntity("HolderGear_MusicStore_Ventilation");
		[SerializeField] public ContentEntity VentilationBox_MusicStore = new ContentEntity("VentilationBox_MusicStore");
		[SerializeField] public ContentEntity Gear_MusicStore_Ventilation = new ContentEntity("Gear_MusicStore_Ventilation");
		[SerializeField] public ContentEntity StancePosition1_MusicStore = new ContentEntity("StancePosition1_MusicStore");
		[SerializeField] public ContentEntity StancePosition2_MusicStore = new ContentEntity("StancePosition2_MusicStore");
		[SerializeField] public ContentEntity StancePosition3_MusicStore = new ContentEntity("StancePosition3_MusicStore");
		[SerializeField] public ContentEntity StancePosition4_MusicStore = new ContentEntity("StancePosition4_MusicStore");
		[SerializeField] public ContentEntity ScrewSlotClamp1_MusicStore_Ventilation = new ContentEntity("ScrewSlotClamp1_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewSlotClamp2_MusicStore_Ventilation = new ContentEntity("ScrewSlotClamp2_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewSlotGear1_MusicStore_Ventilation = new ContentEntity("ScrewSlotGear1_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewSlotGear2_MusicStore_Ventilation = new ContentEntity("ScrewSlotGear2_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewSlotGear3_MusicStore_Ventilation = new ContentEntity("ScrewSlotGear3_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewSlotGear4_MusicStore_Ventilation = new ContentEntity("ScrewSlotGear4_MusicStore_Ventilation");
		[SerializeField] public ContentEntity RecordPlayer_MusicStore = new ContentEntity("RecordPlayer_MusicStore");
		/// <summary>
		/// Five numbered shelves, Shelf1 to Shelf5, are each their own MusicStore entity.
		/// </summary>
		[SerializeField] public ContentEntity Shelf1_MusicStore = new ContentEntity("Shelf1_MusicStore");
		[SerializeField] public ContentEntity Shelf2_MusicStore = new ContentEntity("Shelf2_MusicStore");
		[SerializeField] public ContentEntity Shelf3_MusicStore = new ContentEntity("Shelf3_MusicStore");
		[SerializeField] public ContentEntity Shelf4_MusicStore = new ContentEntity("Shelf4_MusicStore");
		[SerializeField] public ContentEntity Shelf5_MusicStore = new ContentEntity("Shelf5_MusicStore");
		[SerializeField] public ContentEntity Lid_MusicStore_Ventilation = new ContentEntity("Lid_MusicStore_Ventilation");
		[SerializeField] public ContentEntity RingSpanner_MusicStore_Ventilation = new ContentEntity("RingSpanner_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewImbus1_MusicStore_Ventilation = new ContentEntity("ScrewImbus1_MusicStore_Ventilation");
		[SerializeField] public ContentEntity ScrewImbus2_MusicStore_Ventilation = new ContentEntity("ScrewImbus2_MusicStore_Ventilation");
		/// <summary>
		/// The broken vinyl is a music store fixture apart from the VinylRecord item, and the
		/// store's record player is a different field from RecordPlayer_GirlRoom; same words,
		/// different room suffix.
		/// </summary>
		[SerializeField] public ContentEntity VinylBroken_MusicStore = new ContentEntity("VinylBroken_MusicStore");
		[SerializeField] public ContentEntity CashRegister_MusicStore = new ContentEntity("CashRegister_MusicStore");
		[SerializeField] public ContentEntity LadderAdjuster_MusicStore = new ContentEntity("LadderAdjuster_MusicStore");
		/// <summary>
		/// Outdoor store entities begin here. The lamp wiring uses two lamp cables and three
		/// ceiling cables in the OutdoorStore_Lamp sub-room, plus six ScrewTerminal items and six
		/// TerminalStripHole entities, numbers 5 and 6 of each being declared after the strip
		/// rather than with 1 to 4.
		/// </summary>
		[SerializeField] public ContentEntity Door_OutdoorStore = new ContentEntity("Door_OutdoorStore");
		[SerializeField] public ContentEntity Fountain_OutdoorStore = new ContentEntity("Fountain_OutdoorStore");
		[SerializeField] public ContentEntity Plant_OutdoorStore = new ContentEntity("Plant_OutdoorStore");
		[SerializeField] public ContentEntity LampLoose = new ContentEntity("LampLoose");
		/// <summary>
		/// Descender, Carabiner, their combination DescenderCarabiner and ClimbingGear are four
		/// separate entities; the saved Vacation_WearsClimbGear value is an integer, unlike
		/// Vacation_WearsGloves, a boolean, so it can hold more than two states.
		/// </summary>
		[SerializeField] public ContentEntity Descender = new ContentEntity("Descender");
		[SerializeField] public ContentEntity Carabiner = new ContentEntity("Carabiner");
		[SerializeField] public ContentEntity ClimbingGear = new ContentEntity("ClimbingGear");
		[SerializeField] public ContentEntity DescenderCarabiner = new ContentEntity("DescenderCarabiner");
		/// <summary>
		/// The rope and two wrong ones are three entities, Rope_OutdoorStore,
		/// RopeWrongOne_OutdoorStore and RopeWrongTwo_OutdoorStore; which one is right is stated
		/// only by these names.
		/// </summary>
		[SerializeField] public ContentEntity Rope_OutdoorStore = new ContentEntity("Rope_OutdoorStore");
		[SerializeField] public ContentEntity CablesLamp_OutdoorStore = new ContentEntity("CablesLamp_OutdoorStore");
		[SerializeField] public ContentEntity CableLamp1_OutdoorStore_Lamp = new ContentEntity("CableLamp1_OutdoorStore_Lamp");
		[SerializeField] public ContentEntity CableCeiling1_OutdoorStore_Lamp = new ContentEntity("CableCeiling1_OutdoorStore_Lamp");
		[SerializeField] public ContentEntity CableLamp2_OutdoorStore_Lamp = new ContentEntity("CableLamp2_OutdoorStore_Lamp");
		[SerializeField] public ContentEntity CableCeiling2_OutdoorStore_Lamp = new ContentEntity("CableCeiling2_OutdoorStore_Lamp");
		[SerializeField] public ContentEntity CableCeiling3_OutdoorStore_Lamp = new ContentEntity("CableCeiling3_OutdoorStore_Lamp");
		[SerializeField] public ContentEntity ScrewTerminal1 = new ContentEntity("ScrewTerminal1");
		[SerializeField] public ContentEntity ScrewTerminal2 = new ContentEntity("ScrewTerminal2");
		[SerializeField] public ContentEntity ScrewTerminal3 = new ContentEntity("ScrewTerminal3");
		[SerializeField] public ContentEntity ScrewTerminal4 = new ContentEntity("ScrewTerminal4");
		[SerializeField] public ContentEntity TerminalStripHole1 = new ContentEntity("TerminalStripHole1");
		[SerializeField] public ContentEntity TerminalStripHole2 = new ContentEntity("TerminalStripHole2");
		[SerializeField] public ContentEntity TerminalStripHole3 = new ContentEntity("TerminalStripHole3");
		[SerializeField] public ContentEntity TerminalStripHole4 = new ContentEntity("TerminalStripHole4");
		[SerializeField] public ContentEntity ClimbingWall_OutdoorStore = new ContentEntity("ClimbingWall_OutdoorStore");
		/// <summary>
		/// TerminalStrip has no room suffix, while TerminalStripObj_OutdoorStore_Lamp matches the
		/// OutdoorStore_Lamp sub-room; they are two fields.
		/// </summary>
		[SerializeField] public ContentEntity TerminalStrip = new ContentEntity("TerminalStrip");
		[SerializeField] public ContentEntity TerminalStripObj_OutdoorStore_Lamp = new ContentEntity("TerminalStripObj_OutdoorStore_Lamp");
		[SerializeField] public ContentEntity ScrewTerminal5 = new ContentEntity("ScrewTerminal5");
		[SerializeField] public ContentEntity ScrewTerminal6 = new ContentEntity("ScrewTerminal6");
		[SerializeField] public ContentEntity TerminalStripHole5 = new ContentEntity("TerminalStripHole5");
		[SerializeField] public ContentEntity TerminalStripHole6 = new ContentEntity("TerminalStripHole6");
		[SerializeField] public ContentEntity SolarBoiler_OutdoorStore = new ContentEntity("SolarBoiler_OutdoorStore");
		[SerializeField] public ContentEntity SolarSign_OutdoorStore = new ContentEntity("SolarSign_OutdoorStore");
		[SerializeField] public ContentEntity Window_OutdoorStore = new ContentEntity("Window_OutdoorStore");
		/// <summary>
		/// Six SignRoute entities, plus SignNoBirds and SignRules, are declared for the store; each
		/// sign is a plain ContentEntity with nothing in this class beyond its name.
		/// </summary>
		[SerializeField] public ContentEntity SignNoBirds_OutdoorStore = new ContentEntity("SignNoBirds_OutdoorStore");
		[SerializeField] public ContentEntity SignRouteParrot_OutdoorStore = new ContentEntity("SignRouteParrot_OutdoorStore");
		[SerializeField] public ContentEntity SignRouteBanana_OutdoorStore = new ContentEntity("SignRouteBanana_OutdoorStore");
		[SerializeField] public ContentEntity SignRouteNoob_OutdoorStore = new ContentEntity("SignRouteNoob_OutdoorStore");
		[SerializeField] public ContentEntity SignRouteTonys_OutdoorStore = new ContentEntity("SignRouteTonys_OutdoorStore");
		[SerializeField] public ContentEntity SignRouteIsland_OutdoorStore = new ContentEntity("SignRouteIsland_OutdoorStore");
		[SerializeField] public ContentEntity SignRouteLight_OutdoorStore = new ContentEntity("SignRouteLight_OutdoorStore");
		[SerializeField] public ContentEntity RopeWrongOne_OutdoorStore = new ContentEntity("RopeWrongOne_OutdoorStore");
		[SerializeField] public ContentEntity RopeWrongTwo_OutdoorStore = new ContentEntity("RopeWrongTwo_OutdoorStore");
		[SerializeField] public ContentEntity Boat_OutdoorStore = new ContentEntity("Boat_OutdoorStore");
		[SerializeField] public ContentEntity Helmets_OutdoorStore = new ContentEntity("Helmets_OutdoorStore");
		[SerializeField] public ContentEntity SignRules_OutdoorStore = new ContentEntity("SignRules_OutdoorStore");
		[SerializeField] public ContentEntity Note_OutdoorStore = new ContentEntity("Note_OutdoorStore");
		/// <summary>
		/// Fuseboxes exist in four places, GirlRoom, PetShop, OutdoorStore and, as
		/// FuseboxHouse_HouseIndoors, the house; only the GirlRoom fusebox has a sub-room of its
		/// own.
		/// </summary>
		[SerializeField] public ContentEntity Fusebox_OutdoorStore = new ContentEntity("Fusebox_OutdoorStore");
		[SerializeField] public ContentEntity LampLight_OutdoorStore_Lamp = new ContentEntity("LampLight_OutdoorStore_Lamp");
		/// <summary>
		/// Three Start... entities for the monkey carry the _OutdoorStore suffix; further monkey
		/// start entities appear unsuffixed for table, bush and chain and again under
		/// HouseOutdoors, each as a separate entity rather than one entity with a position value.
		/// </summary>
		[SerializeField] public ContentEntity StartClimbingMonkey_OutdoorStore = new ContentEntity("StartClimbingMonkey_OutdoorStore");
		[SerializeField] public ContentEntity StartSittingMonkey_OutdoorStore = new ContentEntity("StartSittingMonkey_OutdoorStore");
		[SerializeField] public ContentEntity StartEatingMonkey_OutdoorStore = new ContentEntity("StartEatingMonkey_OutdoorStore");
		/// <summary>
		/// Mall entrance entities begin here, with three doors named by destination like those of
		/// MallRight.
		/// </summary>
		[SerializeField] public ContentEntity DoorToOutside_MallEntrance = new ContentEntity("DoorToOutside_MallEntrance");
		[SerializeField] public ContentEntity DoorToRight_MallEntrance = new ContentEntity("DoorToRight_MallEntrance");
		[SerializeField] public ContentEntity DoorToLeft_MallEntrance = new ContentEntity("DoorToLeft_MallEntrance");
		[SerializeField] public ContentEntity SignPenguin_MallEntrance = new ContentEntity("SignPenguin_MallEntrance");
		[SerializeField] public ContentEntity SignBattery_MallEntrance = new ContentEntity("SignBattery_MallEntrance");
		[SerializeField] public ContentEntity SignMap_MallEntrance = new ContentEntity("SignMap_MallEntrance");
		[SerializeField] public ContentEntity EBike_MallEntrance = new ContentEntity("EBike_MallEntrance");
		/// <summary>
		/// Two numbered battery chargers and a good and a bad power source sit at the entrance;
		/// good and bad are declared as separate entities, not as one entity with a state.
		/// </summary>
		[SerializeField] public ContentEntity BatteryCharger1_MallEntrance = new ContentEntity("BatteryCharger1_MallEntrance");
		[SerializeField] public ContentEntity BatteryCharger2_MallEntrance = new ContentEntity("BatteryCharger2_MallEntrance");
		[SerializeField] public ContentEntity SignBusStop_MallEntrance = new ContentEntity("SignBusStop_MallEntrance");
		[SerializeField] public ContentEntity PowerSourceGood_MallEntrance = new ContentEntity("PowerSourceGood_MallEntrance");
		[SerializeField] public ContentEntity PowerSourceBad_MallEntrance = new ContentEntity("PowerSourceBad_MallEntrance");
		/// <summary>
		/// StationConnector_MallEntrance and StationFiller_MallEntrance belong to the station group
		/// with Station_MallEntrance and StationLamp_MallEntrance, while the loose Filler and
		/// Connector items are declared further down without a suffix.
		/// </summary>
		[SerializeField] public ContentEntity StationConnector_MallEntrance = new ContentEntity("StationConnector_MallEntrance");
		[SerializeField] public ContentEntity StationFiller_MallEntrance = new ContentEntity("StationFiller_MallEntrance");
		/// <summary>
		/// The car parts at the entrance are five separate entities; the ECar state object is named
		/// for charging, with ChargeProgress and ChargeStatus integers that parallel the
		/// ChargeStatus and ChargeStep of EBikeBattery, though the second value of each pair is
		/// named differently.
		/// </summary>
		[SerializeField] public ContentEntity CarMotor_MallEntrance = new ContentEntity("CarMotor_MallEntrance");
		[SerializeField] public ContentEntity SoundChanger_MallEntrance = new ContentEntity("SoundChanger_MallEntrance");
		[SerializeField] public ContentEntity CarHood_MallEntrance = new ContentEntity("CarHood_MallEntrance");
		[SerializeField] public ContentEntity CarStarter_MallEntrance = new ContentEntity("CarStarter_MallEntrance");
		[SerializeField] public ContentEntity CarChargeBox_MallEntrance = new ContentEntity("CarChargeBox_MallEntrance");
		/// <summary>
		/// Four displays differ only by the country word in the name and are each their own entity.
		/// </summary>
		[SerializeField] public ContentEntity DisplayUSA_MallEntrance = new ContentEntity("DisplayUSA_MallEntrance");
		[SerializeField] public ContentEntity DisplayChina_MallEntrance = new ContentEntity("DisplayChina_MallEntrance");
		[SerializeField] public ContentEntity DisplayNorway_MallEntrance = new ContentEntity("DisplayNorway_MallEntrance");
		[SerializeField] public ContentEntity DisplayGermany_MallEntrance = new ContentEntity("DisplayGermany_MallEntrance");
		[SerializeField] public ContentEntity Station_MallEntrance = new ContentEntity("Station_MallEntrance");
		[SerializeField] public ContentEntity WireStripper = new ContentEntity("WireStripper");
		[SerializeField] public ContentEntity StationLamp_MallEntrance = new ContentEntity("StationLamp_MallEntrance");
		[SerializeField] public ContentEntity Filler = new ContentEntity("Filler");
		[SerializeField] public ContentEntity Connector = new ContentEntity("Connector");
		[SerializeField] public ContentEntity LicensePlate_MallEntrance = new ContentEntity("LicensePlate_MallEntrance");
		[SerializeField] public ContentEntity IceCream = new ContentEntity("IceCream");
		/// <summary>
		/// The _MallOutside suffix covers a bike, a door, an ash tray, a car and two signs;
		/// CarIce_MallOutside and the IceCream item are separate fields.
		/// </summary>
		[SerializeField] public ContentEntity Bike_MallOutside = new ContentEntity("Bike_MallOutside");
		[SerializeField] public ContentEntity Door_MallOutside = new ContentEntity("Door_MallOutside");
		[SerializeField] public ContentEntity AshTray_MallOutside = new ContentEntity("AshTray_MallOutside");
		[SerializeField] public ContentEntity CarIce_MallOutside = new ContentEntity("CarIce_MallOutside");
		[SerializeField] public ContentEntity SignSmoke_MallOutside = new ContentEntity("SignSmoke_MallOutside");
		[SerializeField] public ContentEntity SignMaH_MallOutside = new ContentEntity("SignMaH_MallOutside");
		/// <summary>
		/// Dream world items repeat real item names with a Dream prefix, DreamPencil beside Pencil
		/// and DreamScissors beside Scissors, as separate fields; the postcard has two entities,
		/// DreamPostCard and DreamPostCardComplete, rather than one with a finished flag.
		/// </summary>
		[SerializeField] public ContentEntity DreamPencil = new ContentEntity("DreamPencil");
		[SerializeField] public ContentEntity Switch_DreamWorld = new ContentEntity("Switch_DreamWorld");
		[SerializeField] public ContentEntity Bed_DreamWorld = new ContentEntity("Bed_DreamWorld");
		[SerializeField] public ContentEntity PostCardHolder_DreamWorld = new ContentEntity("PostCardHolder_DreamWorld");
		[SerializeField] public ContentEntity DreamPostCard = new ContentEntity("DreamPostCard");
		[SerializeField] public ContentEntity DreamPostCardComplete = new ContentEntity("DreamPostCardComplete");
		[SerializeField] public ContentEntity Gate_DreamWorld = new ContentEntity("Gate_DreamWorld");
		[SerializeField] public ContentEntity DreamScissors = new ContentEntity("DreamScissors");
		/// <summary>
		/// The leash is split into four DreamWorld entities, a top and a monkey end, each with a
		/// Snap counterpart; the red leash in the pet shop, LeashRed, is a different field.
		/// </summary>
		[SerializeField] public ContentEntity TriggerWalkTutorial_DreamWorld = new ContentEntity("TriggerWalkTutorial_DreamWorld");
		[SerializeField] public ContentEntity LeashTop_DreamWorld = new ContentEntity("LeashTop_DreamWorld");
		[SerializeField] public ContentEntity LeashTopSnap_DreamWorld = new ContentEntity("LeashTopSnap_DreamWorld");
		[SerializeField] public ContentEntity LeashMonkey_DreamWorld = new ContentEntity("LeashMonkey_DreamWorld");
		[SerializeField] public ContentEntity LeashMonkeySnap_DreamWorld = new ContentEntity("LeashMonkeySnap_DreamWorld");
		[SerializeField] public ContentEntity IDCard = new ContentEntity("IDCard");
		[SerializeField] public ContentEntity MachineIDCards_MallLeft = new ContentEntity("MachineIDCards_MallLeft");
		/// <summary>
		/// Monkey, MonkeyFree and MonkeyNecklace are three entities, and the chain is
		/// ChainMonkey_MallLeft; the integer MonkeyStatus_StatusID, named for the MonkeyStatus
		/// state object, is a Content field rather than part of any of these entities.
		/// </summary>
		[SerializeField] public ContentEntity Monkey = new ContentEntity("Monkey");
		[SerializeField] public ContentEntity ChainMonkey_MallLeft = new ContentEntity("ChainMonkey_MallLeft");
		[SerializeField] public ContentEntity DoorToEntrance_MallLeft = new ContentEntity("DoorToEntrance_MallLeft");
		[SerializeField] public ContentEntity DoorToRepairCafe_MallLeft = new ContentEntity("DoorToRepairCafe_MallLeft");
		[SerializeField] public ContentEntity DoorToOutdoorStore_MallLeft = new ContentEntity("DoorToOutdoorStore_MallLeft");
		[SerializeField] public ContentEntity MonkeyFree = new ContentEntity("MonkeyFree");
		[SerializeField] public ContentEntity SignCircus_MallLeft = new ContentEntity("SignCircus_MallLeft");
		[SerializeField] public ContentEntity StoreSecondHand_MallLeft = new ContentEntity("StoreSecondHand_MallLeft");
		[SerializeField] public ContentEntity Toilet_MallLeft = new ContentEntity("Toilet_MallLeft");
		[SerializeField] public ContentEntity TriggerTeleportUp_MallLeft = new ContentEntity("TriggerTeleportUp_MallLeft");
		[SerializeField] public ContentEntity TriggerTeleportDown_MallLeft = new ContentEntity("TriggerTeleportDown_MallLeft");
		[SerializeField] public ContentEntity TeleportTargetDown_MallLeft = new ContentEntity("TeleportTargetDown_MallLeft");
		[SerializeField] public ContentEntity TeleportTargetUp_MallLeft = new ContentEntity("TeleportTargetUp_MallLeft");
		[SerializeField] public ContentEntity Ball_MallLeft = new ContentEntity("Ball_MallLeft");
		[SerializeField] public ContentEntity Escalators_MallLeft = new ContentEntity("Escalators_MallLeft");
		[SerializeField] public ContentEntity StartMonkeyTable = new ContentEntity("StartMonkeyTable");
		[SerializeField] public ContentEntity StartMonkeyBush = new ContentEntity("StartMonkeyBush");
		[SerializeField] public ContentEntity StartMonkeyChain = new ContentEntity("StartMonkeyChain");
		[SerializeField] public ContentEntity MonkeyNecklace = new ContentEntity("MonkeyNecklace");
		[SerializeField] public ContentEntity AfterToilet_MallLeft = new ContentEntity("AfterToilet_MallLeft");
		/// <summary>
		/// Landscape entities carry the _Landscape suffix; its teleport fields come in two sets,
		/// First and Second, each with an Up and a Down trigger and target, eight fields in all.
		/// </summary>
		[SerializeField] public ContentEntity WEA_Landscape = new ContentEntity("WEA_Landscape");
		[SerializeField] public ContentEntity House_Landscape = new ContentEntity("House_Landscape");
		[SerializeField] public ContentEntity HydroDam_Landscape = new ContentEntity("HydroDam_Landscape");
		[SerializeField] public ContentEntity TeleportTargetUpFirst_Landscape = new ContentEntity("TeleportTargetUpFirst_Landscape");
		[SerializeField] public ContentEntity TeleportTargetDownFirst_Landscape = new ContentEntity("TeleportTargetDownFirst_Landscape");
		[SerializeField] public ContentEntity TeleportTargetDownSecond_Landscape = new ContentEntity("TeleportTargetDownSecond_Landscape");
		[SerializeField] public ContentEntity TeleportTargetUpSecond_Landscape = new ContentEntity("TeleportTargetUpSecond_Landscape");
		[SerializeField] public ContentEntity TriggerTeleportDownSecond_Landscape = new ContentEntity("TriggerTeleportDownSecond_Landscape");
		[SerializeField] public ContentEntity TriggerTeleportUpSecond_Landscape = new ContentEntity("TriggerTeleportUpSecond_Landscape");
		[SerializeField] public ContentEntity TriggerTeleportDownFirst_Landscape = new ContentEntity("TriggerTeleportDownFirst_Landscape");
		[SerializeField] public ContentEntity TriggerTeleportUpFirst_Landscape = new ContentEntity("TriggerTeleportUpFirst_Landscape");
		/// <summary>
		/// Start entities on the landscape come per figure and per place, beach or WEA, as four
		/// separate fields; the same pattern recurs at the house outdoors with fire and initial
		/// variants.
		/// </summary>
		[SerializeField] public ContentEntity KikiStartWEA_Landscape = new ContentEntity("KikiStartWEA_Landscape");
		[SerializeField] public ContentEntity KikiStartBeach_Landscape = new ContentEntity("KikiStartBeach_Landscape");
		[SerializeField] public ContentEntity SerenaStartBeach_Landscape = new ContentEntity("SerenaStartBeach_Landscape");
		[SerializeField] public ContentEntity SerenaStartWEA_Landscape = new ContentEntity("SerenaStartWEA_Landscape");
		[SerializeField] public ContentEntity SignWEA_Landscape = new ContentEntity("SignWEA_Landscape");
		[SerializeField] public ContentEntity SignDam_Landscape = new ContentEntity("SignDam_Landscape");
		[SerializeField] public ContentEntity SignHouse_Landscape = new ContentEntity("SignHouse_Landscape");
		[SerializeField] public ContentEntity TravelBoat_Landscape = new ContentEntity("TravelBoat_Landscape");
		[SerializeField] public ContentEntity Backpacks_Landscape = new ContentEntity("Backpacks_Landscape");
		[SerializeField] public ContentEntity RotorBlades_Landscape = new ContentEntity("RotorBlades_Landscape");
		/// <summary>
		/// MotorHydro_HydroDam and MotorHydro_HydroDam_Motor share a prefix but match HydroDam and
		/// its HydroDam_Motor sub-room; the switch and light with the _HydroDam_Motor suffix go
		/// with the second by name.
		/// </summary>
		[SerializeField] public ContentEntity MotorHydro_HydroDam = new ContentEntity("MotorHydro_HydroDam");
		[SerializeField] public ContentEntity Billboard_HydroDam = new ContentEntity("Billboard_HydroDam");
		[SerializeField] public ContentEntity LadderIsland = new ContentEntity("LadderIsland");
		[SerializeField] public ContentEntity GateHydro_HydroDam = new ContentEntity("GateHydro_HydroDam");
		[SerializeField] public ContentEntity River_HydroDam = new ContentEntity("River_HydroDam");
		[SerializeField] public ContentEntity Boat_HydroDam = new ContentEntity("Boat_HydroDam");
		[SerializeField] public ContentEntity MotorHydro_HydroDam_Motor = new ContentEntity("MotorHydro_HydroDam_Motor");
		[SerializeField] public ContentEntity SwitchHydro_HydroDam_Motor = new ContentEntity("SwitchHydro_HydroDam_Motor");
		[SerializeField] public ContentEntity LightHydro_HydroDam_Motor = new ContentEntity("LightHydro_HydroDam_Motor");
		[SerializeField] public ContentEntity SignPosts_HydroDam = new ContentEntity("SignPosts_HydroDam");
		[SerializeField] public ContentEntity Lake_HydroDam = new ContentEntity("Lake_HydroDam");
		[SerializeField] public ContentEntity StartBeach_HydroDam = new ContentEntity("StartBeach_HydroDam");
		[SerializeField] public ContentEntity StartJungle_HydroDam = new ContentEntity("StartJungle_HydroDam");
		[SerializeField] public ContentEntity StartOcean_HydroDam = new ContentEntity("StartOcean_HydroDam");
		[SerializeField] public ContentEntity BeeSwarm_HydroDam = new ContentEntity("BeeSwarm_HydroDam");
		/// <summary>
		/// The house bulbs repeat the stack-plus-items pattern, StackBulbLED_HouseIndoors with
		/// BulbLED1 to 3, next to lamps LampHouse1 to 3; both sets are declared out of numeric
		/// order, 1, 3, 2 and 3, 1, 2, so declaration order is no guide to number.
		/// </summary>
		[SerializeField] public ContentEntity StackBulbLED_HouseIndoors = new ContentEntity("StackBulbLED_HouseIndoors");
		[SerializeField] public ContentEntity BulbLED1 = new ContentEntity("BulbLED1");
		[SerializeField] public ContentEntity BulbLED3 = new ContentEntity("BulbLED3");
		[SerializeField] public ContentEntity BulbLED2 = new ContentEntity("BulbLED2");
		[SerializeField] public ContentEntity LampHouse3_HouseIndoors = new ContentEntity("LampHouse3_HouseIndoors");
		[SerializeField] public ContentEntity LampHouse1_HouseIndoors = new ContentEntity("LampHouse1_HouseIndoors");
		[SerializeField] public ContentEntity LampHouse2_HouseIndoors = new ContentEntity("LampHouse2_HouseIndoors");
		[SerializeField] public ContentEntity Rag = new ContentEntity("Rag");
		[SerializeField] public ContentEntity WaterTap_HouseIndoors = new ContentEntity("WaterTap_HouseIndoors");
		/// <summary>
		/// Pot, PotWater and PotBoiling, like Cup and CupTea, are separate entities for one vessel
		/// in different states; those states are declared as separate fields rather than as a value
		/// on one field.
		/// </summary>
		[SerializeField] public ContentEntity Pot = new ContentEntity("Pot");
		[SerializeField] public ContentEntity Cup = new ContentEntity("Cup");
		[SerializeField] public ContentEntity PipeWater_HouseIndoors = new ContentEntity("PipeWater_HouseIndoors");
		[SerializeField] public ContentEntity MapHouse_HouseIndoors = new ContentEntity("MapHouse_HouseIndoors");
		/// <summary>
		/// Several house fixtures, such as the ceiling fan, radio and water boiler, have namesakes
		/// among the ElectricityUsage saved integers, for example ElectricityUsage_CeilingFan and
		/// ElectricityUsage_Radio; the link exists in the names only.
		/// </summary>
		[SerializeField] public ContentEntity FanCeiling_HouseIndoors = new ContentEntity("FanCeiling_HouseIndoors");
		[SerializeField] public ContentEntity TankWater_HouseIndoors = new ContentEntity("TankWater_HouseIndoors");
		[SerializeField] public ContentEntity Radio_HouseIndoors = new ContentEntity("Radio_HouseIndoors");
		[SerializeField] public ContentEntity BoilerWater_HouseIndoors = new ContentEntity("BoilerWater_HouseIndoors");
		[SerializeField] public ContentEntity ControllerEnergy_HouseIndoors = new ContentEntity("ControllerEnergy_HouseIndoors");
		[SerializeField] public ContentEntity FuseboxHouse_HouseIndoors = new ContentEntity("FuseboxHouse_HouseIndoors");
		/// <summary>
		/// Two tiny bulbs and six sketches carry the _HouseIndoors_Map suffix and so match the
		/// HouseIndoors_Map sub-room.
		/// </summary>
		[SerializeField] public ContentEntity TinyBulb1_HouseIndoors_Map = new ContentEntity("TinyBulb1_HouseIndoors_Map");
		[SerializeField] public ContentEntity TinyBulb2_HouseIndoors_Map = new ContentEntity("TinyBulb2_HouseIndoors_Map");
		[SerializeField] public ContentEntity PotWater = new ContentEntity("PotWater");
		[SerializeField] public ContentEntity PotBoiling = new ContentEntity("PotBoiling");
		[SerializeField] public ContentEntity CupTea = new ContentEntity("CupTea");
		[SerializeField] public ContentEntity DoorToToolRoom_HouseIndoors = new ContentEntity("DoorToToolRoom_HouseIndoors");
		[SerializeField] public ContentEntity DoorToHouseOutside_HouseIndoors = new ContentEntity("DoorToHouseOutside_HouseIndoors");
		[SerializeField] public ContentEntity SwitchLights_HouseIndoors = new ContentEntity("SwitchLights_HouseIndoors");
		[SerializeField] public ContentEntity ValveTank_HouseIndoors = new ContentEntity("ValveTank_HouseIndoors");
		[SerializeField] public ContentEntity Gloves = new ContentEntity("Gloves");
		[SerializeField] public ContentEntity KeyToolRoom = new ContentEntity("KeyToolRoom");
		[SerializeField] public ContentEntity DoorSinkRight_HouseIndoors = new ContentEntity("DoorSinkRight_HouseIndoors");
		[SerializeField] public ContentEntity DoorCupboardLeft_HouseIndoors = new ContentEntity("DoorCupboardLeft_HouseIndoors");
		[SerializeField] public ContentEntity Mixer = new ContentEntity("Mixer");
		[SerializeField] public ContentEntity SketchPanels_HouseIndoors_Map = new ContentEntity("SketchPanels_HouseIndoors_Map");
		[SerializeField] public ContentEntity SketchFusebox_HouseIndoors_Map = new ContentEntity("SketchFusebox_HouseIndoors_Map");
		[SerializeField] public ContentEntity SketchController_HouseIndoors_Map = new ContentEntity("SketchController_HouseIndoors_Map");
		[SerializeField] public ContentEntity SketchCalculator_HouseIndoors_Map = new ContentEntity("SketchCalculator_HouseIndoors_Map");
		[SerializeField] public ContentEntity SketchWEA_HouseIndoors_Map = new ContentEntity("SketchWEA_HouseIndoors_Map");
		[SerializeField] public ContentEntity SketchHouse_HouseIndoors_Map = new ContentEntity("SketchHouse_HouseIndoors_Map");
		/// <summary>
		/// Backpacks appear four times under different names, Backpacks_Landscape,
		/// BackpackWall_HouseIndoors, FloorBackpacks_HouseIndoors and
		/// BackpacksFriends_HouseIndoors, each its own field.
		/// </summary>
		[SerializeField] public ContentEntity BackpackWall_HouseIndoors = new ContentEntity("BackpackWall_HouseIndoors");
		[SerializeField] public ContentEntity StartKitchen_HouseIndoors = new ContentEntity("StartKitchen_HouseIndoors");
		[SerializeField] public ContentEntity StartFusebox_HouseIndoors = new ContentEntity("StartFusebox_HouseIndoors");
		[SerializeField] public ContentEntity FloorBackpacks_HouseIndoors = new ContentEntity("FloorBackpacks_HouseIndoors");
		[SerializeField] public ContentEntity StartMyraFloor_HouseIndoors = new ContentEntity("StartMyraFloor_HouseIndoors");
		[SerializeField] public ContentEntity StartMyraBed_HouseIndoors = new ContentEntity("StartMyraBed_HouseIndoors");
		[SerializeField] public ContentEntity BackpacksFriends_HouseIndoors = new ContentEntity("BackpacksFriends_HouseIndoors");
		[SerializeField] public ContentEntity Lock_HouseIndoors = new ContentEntity("Lock_HouseIndoors");
		/// <summary>
		/// ThermometerHouse_HouseOutdoors and SolarBoilerHouse_HouseOutdoors share words with
		/// Thermometer_PetShop_Seawater and SolarBoiler_OutdoorStore, but the added House word and
		/// the suffix make each string distinct.
		/// </summary>
		[SerializeField] public ContentEntity ThermometerHouse_HouseOutdoors = new ContentEntity("ThermometerHouse_HouseOutdoors");
		[SerializeField] public ContentEntity SolarBoilerHouse_HouseOutdoors = new ContentEntity("SolarBoilerHouse_HouseOutdoors");
		[SerializeField] public ContentEntity LadderHouse_HouseOutdoors = new ContentEntity("LadderHouse_HouseOutdoors");
		[SerializeField] public ContentEntity Crowbar = new ContentEntity("Crowbar");
		[SerializeField] public ContentEntity DoorToInside_HouseOutdoors = new ContentEntity("DoorToInside_HouseOutdoors");
		[SerializeField] public ContentEntity SignPost_HouseOutdoors = new ContentEntity("SignPost_HouseOutdoors");
		[SerializeField] public ContentEntity LadderHolder_HouseOutdoors = new ContentEntity("LadderHolder_HouseOutdoors");
		[SerializeField] public ContentEntity StartMonkeyFloor_HouseOutdoors = new ContentEntity("StartMonkeyFloor_HouseOutdoors");
		[SerializeField] public ContentEntity StartMonkeyRoof_HouseOutdoors = new ContentEntity("StartMonkeyRoof_HouseOutdoors");
		[SerializeField] public ContentEntity StartKikiFire_HouseOutdoors = new ContentEntity("StartKikiFire_HouseOutdoors");
		[SerializeField] public ContentEntity StartMyraFire_HouseOutdoors = new ContentEntity("StartMyraFire_HouseOutdoors");
		[SerializeField] public ContentEntity StartKikiInitial_HouseOutdoors = new ContentEntity("StartKikiInitial_HouseOutdoors");
		[SerializeField] public ContentEntity StartMyraInitial_HouseOutdoors = new ContentEntity("StartMyraInitial_HouseOutdoors");
		[SerializeField] public ContentEntity CampFire_HouseOutdoors = new ContentEntity("CampFire_HouseOutdoors");
		[SerializeField] public ContentEntity StartSerenaFire_HouseOutdoors = new ContentEntity("StartSerenaFire_HouseOutdoors");
		[SerializeField] public ContentEntity NightSky_HouseOutdoors = new ContentEntity("NightSky_HouseOutdoors");
		/// <summary>
		/// Five roof solar panels are numbered 1 to 5 in HouseRoof, while the shed holds three test
		/// panels named Good, Dirty and Bad, each with a RedSnapper entity of the same word;
		/// IntactPanel, without suffix, is one more panel field.
		/// </summary>
		[SerializeField] public ContentEntity PanelSolar1_HouseRoof = new ContentEntity("PanelSolar1_HouseRoof");
		[SerializeField] public ContentEntity PanelSolar2_HouseRoof = new ContentEntity("PanelSolar2_HouseRoof");
		[SerializeField] public ContentEntity PanelSolar3_HouseRoof = new ContentEntity("PanelSolar3_HouseRoof");
		[SerializeField] public ContentEntity PanelSolar4_HouseRoof = new ContentEntity("PanelSolar4_HouseRoof");
		[SerializeField] public ContentEntity PanelSolar5_HouseRoof = new ContentEntity("PanelSolar5_HouseRoof");
		[SerializeField] public ContentEntity StoneWeights = new ContentEntity("StoneWeights");
		/// <summary>
		/// The shed multimeter has its own red and black cables and two slots, SlotCheckMinus and
		/// SlotCheckPlus; the RepairCafe multimeter and its cables are different fields with a
		/// similar layout.
		/// </summary>
		[SerializeField] public ContentEntity MultimeterIsland_HouseRoof_Shed = new ContentEntity("MultimeterIsland_HouseRoof_Shed");
		[SerializeField] public ContentEntity CableRedMultimeterIsland_HouseRoof_Shed = new ContentEntity("CableRedMultimeterIsland_HouseRoof_Shed");
		[SerializeField] public ContentEntity CableBlackMultimeterIsland_HouseRoof_Shed = new ContentEntity("CableBlackMultimeterIsland_HouseRoof_Shed");
		[SerializeField] public ContentEntity PanelSolarGood_HouseRoof_Shed = new ContentEntity("PanelSolarGood_HouseRoof_Shed");
		[SerializeField] public ContentEntity PanelSolarDirty_HouseRoof_Shed = new ContentEntity("PanelSolarDirty_HouseRoof_Shed");
		[SerializeField] public ContentEntity PanelSolarBad_HouseRoof_Shed = new ContentEntity("PanelSolarBad_HouseRoof_Shed");
		/// <summary>
		/// Two panel boxes, left and right, and two numbered panel cables match the
		/// HouseRoof_Solarpanels sub-room; ControllerCables_HouseRoof and
		/// ControllerEnergy_HouseIndoors share a word but sit under different rooms.
		/// </summary>
		[SerializeField] public ContentEntity BoxPanelLeft_HouseRoof_Solarpanels = new ContentEntity("BoxPanelLeft_HouseRoof_Solarpanels");
		[SerializeField] public ContentEntity BoxPanelRight_HouseRoof_Solarpanels = new ContentEntity("BoxPanelRight_HouseRoof_Solarpanels");
		[SerializeField] public ContentEntity CablePanel1_HouseRoof_Solarpanels = new ContentEntity("CablePanel1_HouseRoof_Solarpanels");
		[SerializeField] public ContentEntity CablePanel2_HouseRoof_Solarpanels = new ContentEntity("CablePanel2_HouseRoof_Solarpanels");
		[SerializeField] public ContentEntity LadderDown_HouseRoof = new ContentEntity("LadderDown_HouseRoof");
		[SerializeField] public ContentEntity Shed_HouseRoof = new ContentEntity("Shed_HouseRoof");
		[SerializeField] public ContentEntity ControllerCables_HouseRoof = new ContentEntity("ControllerCables_HouseRoof");
		[SerializeField] public ContentEntity IntactPanel = new ContentEntity("IntactPanel");
		[SerializeField] public ContentEntity SlotCheckMinus_HouseRoof_Shed = new ContentEntity("SlotCheckMinus_HouseRoof_Shed");
		[SerializeField] public ContentEntity SlotCheckPlus_HouseRoof_Shed = new ContentEntity("SlotCheckPlus_HouseRoof_Shed");
		[SerializeField] public ContentEntity TonBlack_HouseRoof = new ContentEntity("TonBlack_HouseRoof");
		[SerializeField] public ContentEntity RedSnapperDirty_HouseRoof_Shed = new ContentEntity("RedSnapperDirty_HouseRoof_Shed");
		[SerializeField] public ContentEntity RedSnapperBad_HouseRoof_Shed = new ContentEntity("RedSnapperBad_HouseRoof_Shed");
		[SerializeField] public ContentEntity RedSnapperGood_HouseRoof_Shed = new ContentEntity("RedSnapperGood_HouseRoof_Shed");
		[SerializeField] public ContentEntity StartLadder_HouseRoof = new ContentEntity("StartLadder_HouseRoof");
		[SerializeField] public ContentEntity StartEdge_HouseRoof = new ContentEntity("StartEdge_HouseRoof");
		/// <summary>
		/// Most ToolRoom items carry no suffix: brushes, rollers, fibreglass, a paint can, three
		/// numbered hardeners and their instructions; only the two chargers, the glue bucket, the
		/// back door and one more entity end in _ToolRoom.
		/// </summary>
		[SerializeField] public ContentEntity Brush = new ContentEntity("Brush");
		[SerializeField] public ContentEntity GlueBrush = new ContentEntity("GlueBrush");
		[SerializeField] public ContentEntity RollerPaint = new ContentEntity("RollerPaint");
		[SerializeField] public ContentEntity RollerWet = new ContentEntity("RollerWet");
		[SerializeField] public ContentEntity Fiberglass = new ContentEntity("Fiberglass");
		[SerializeField] public ContentEntity CanPaint = new ContentEntity("CanPaint");
		[SerializeField] public ContentEntity InstructionsWEA = new ContentEntity("InstructionsWEA");
		/// <summary>
		/// ToolDrill and ToolGrinder each pair with a charger of the matching word, and DrillMixer
		/// is a field apart from both Mixer and ToolDrill.
		/// </summary>
		[SerializeField] public ContentEntity ToolDrill = new ContentEntity("ToolDrill");
		[SerializeField] public ContentEntity ToolGrinder = new ContentEntity("ToolGrinder");
		[SerializeField] public ContentEntity ChargerDrill_ToolRoom = new ContentEntity("ChargerDrill_ToolRoom");
		[SerializeField] public ContentEntity ChargerGrinder_ToolRoom = new ContentEntity("ChargerGrinder_ToolRoom");
		[SerializeField] public ContentEntity BucketGlue_ToolRoom = new ContentEntity("BucketGlue_ToolRoom");
		[SerializeField] public ContentEntity Hardener1 = new ContentEntity("Hardener1");
		[SerializeField] public ContentEntity Hardener2 = new ContentEntity("Hardener2");
		[SerializeField] public ContentEntity Hardener3 = new ContentEntity("Hardener3");
		[SerializeField] public ContentEntity InstructionsHardener = new ContentEntity("InstructionsHardener");
		[SerializeField] public ContentEntity DoorBack_ToolRoom = new ContentEntity("DoorBack_ToolRoom");
		[SerializeField] public ContentEntity DrillMixer = new ContentEntity("DrillMixer");
		[SerializeField] public ContentEntity AcrossSerena_ToolRoom = new ContentEntity("AcrossSerena_ToolRoom");
		[SerializeField] public ContentEntity Helmet = new ContentEntity("Helmet");
		/// <summary>
		/// Gondola entities carry the _WEAGondola suffix and the machine parts _WEAGondola_Machine;
		/// the gear exists as GearWEA, GearHotWEA and GearWEABroken_WEAGondola_Machine, three
		/// fields, and the saved booleans Vacation_TroubleToFitGear and Vacation_CompleteRepairGear
		/// are named for the same gear.
		/// </summary>
		[SerializeField] public ContentEntity CoverGearBox_WEAGondola = new ContentEntity("CoverGearBox_WEAGondola");
		[SerializeField] public ContentEntity Puller = new ContentEntity("Puller");
		[SerializeField] public ContentEntity WorkbenchCeramics_WEAGondola = new ContentEntity("WorkbenchCeramics_WEAGondola");
		[SerializeField] public ContentEntity Burner = new ContentEntity("Burner");
		[SerializeField] public ContentEntity BreakWEA_WEAGondola = new ContentEntity("BreakWEA_WEAGondola");
		[SerializeField] public ContentEntity PowerWEA_WEAGondola = new ContentEntity("PowerWEA_WEAGondola");
		[SerializeField] public ContentEntity BoxGears_WEAGondola = new ContentEntity("BoxGears_WEAGondola");
		[SerializeField] public ContentEntity HatchRoof_WEAGondola = new ContentEntity("HatchRoof_WEAGondola");
		[SerializeField] public ContentEntity BoardSeat = new ContentEntity("BoardSeat");
		[SerializeField] public ContentEntity Binoculars = new ContentEntity("Binoculars");
		[SerializeField] public ContentEntity GearWEA = new ContentEntity("GearWEA");
		[SerializeField] public ContentEntity GearWEABroken_WEAGondola_Machine = new ContentEntity("GearWEABroken_WEAGondola_Machine");
		[SerializeField] public ContentEntity MachineWEANarrow_WEAGondola_Machine = new ContentEntity("MachineWEANarrow_WEAGondola_Machine");
		[SerializeField] public ContentEntity LadderWEA_WEAGondola = new ContentEntity("LadderWEA_WEAGondola");
		[SerializeField] public ContentEntity GearHotWEA = new ContentEntity("GearHotWEA");
		[SerializeField] public ContentEntity MachineWEAWide_WEAGondola_Machine = new ContentEntity("MachineWEAWide_WEAGondola_Machine");
		[SerializeField] public ContentEntity MachineWEAGear_WEAGondola_Machine = new ContentEntity("MachineWEAGear_WEAGondola_Machine");
		/// <summary>
		/// ManualWEA_WEAGondola and the loose InstructionsWEA item are two different fields.
		/// </summary>
		[SerializeField] public ContentEntity ManualWEA_WEAGondola = new ContentEntity("ManualWEA_WEAGondola");
		[SerializeField] public ContentEntity StartTower_WEAGondola = new ContentEntity("StartTower_WEAGondola");
		[SerializeField] public ContentEntity StartPlan_WEAGondola = new ContentEntity("StartPlan_WEAGondola");
		[SerializeField] public ContentEntity Wing_WEAGondola = new ContentEntity("Wing_WEAGondola");
		/// <summary>
		/// Hatches exist in two places, HatchRoof_WEAGondola and HatchFloor_WEAOutside, and two
		/// eyelets, top and bottom, sit under WEAOutside.
		/// </summary>
		[SerializeField] public ContentEntity HatchFloor_WEAOutside = new ContentEntity("HatchFloor_WEAOutside");
		[SerializeField] public ContentEntity EyeletTop_WEAOutside = new ContentEntity("EyeletTop_WEAOutside");
		[SerializeField] public ContentEntity EyeletBottom_WEAOutside = new ContentEntity("EyeletBottom_WEAOutside");
		/// <summary>
		/// The rotor damage is an entity in WEATower while RotorHole_WEATower_Rotor matches the
		/// WEATower_Rotor sub-room; RotorBlades_Landscape and the pet shop rotor are unrelated
		/// fields with the same word.
		/// </summary>
		[SerializeField] public ContentEntity RotorDamage_WEATower = new ContentEntity("RotorDamage_WEATower");
		[SerializeField] public ContentEntity RotorHole_WEATower_Rotor = new ContentEntity("RotorHole_WEATower_Rotor");
		/// <summary>
		/// BucketHanging_WEATower closes the entity list; BucketCleaning_PetShop and
		/// BucketGlue_ToolRoom are other buckets with their own fields. The declarations themselves
		/// do not depend on field order.
		/// </summary>
		[SerializeField] public ContentEntity BucketHanging_WEATower = new ContentEntity("BucketHanging_WEATower");

		#endregion

		#region Content Objects

		/// <summary>
		/// Per-topic state objects are created with no constructor argument, unlike entities and
		/// rooms, and carry no SerializeField attribute, so Unity serializes them only if their
		/// types are serializable. Their saved values are declared in the next region as sibling
		/// fields whose names start with the topic's field name and an underscore, for example Quiz
		/// with Quiz_Fails1stQuestion.
		/// </summary>
		public MonkeyStatus_Content MonkeyStatus = new MonkeyStatus_Content();
		public Quiz_Content Quiz = new Quiz_Content();
		public EBikeBattery_Content EBikeBattery = new EBikeBattery_Content();
		/// <summary>
		/// SkillSet's five skills are BuildAndRepair, TechnicalKnowledge, GoodExplainer,
		/// FunWithTechStuff and ExcitedAboutTechnology; OriginalEstimation declares the same five,
		/// and the task objects each declare a subset of them as their own saved integers.
		/// </summary>
		public SkillSet_Content SkillSet = new SkillSet_Content();
		public Money_Content Money = new Money_Content();
		public NPCs_Content NPCs = new NPCs_Content();
		/// <summary>
		/// The four Fix topics differ in which skills they hold: FixFreshwater has BuildAndRepair,
		/// FunWithTechStuff and ExcitedAboutTechnology; FixSeawater and FixTerrarium have
		/// TechnicalKnowledge, FunWithTechStuff and ExcitedAboutTechnology; FixWaterpump has
		/// BuildAndRepair, FunWithTechStuff, ExcitedAboutTechnology and GoodExplainer.
		/// </summary>
		public FixFreshwater_Content FixFreshwater = new FixFreshwater_Content();
		public FixSeawater_Content FixSeawater = new FixSeawater_Content();
		public FixTerrarium_Content FixTerrarium = new FixTerrarium_Content();
		public FixWaterpump_Content FixWaterpump = new FixWaterpump_Content();
		public Vacation_Content Vacation = new Vacation_Content();
		/// <summary>
		/// LampInstallation holds two cable integers and a ReadyToClimb boolean, and
		/// VentilationAssembly two screw integers and two booleans, while BuildSolarCharger,
		/// PrintNewGear, DisassembleVentilation, ReassembleVentilation and InstallLamp hold only
		/// skill integers.
		/// </summary>
		public LampInstallation_Content LampInstallation = new LampInstallation_Content();
		public VentilationAssembly_Content VentilationAssembly = new VentilationAssembly_Content();
		public BuildSolarCharger_Content BuildSolarCharger = new BuildSolarCharger_Content();
		public PrintNewGear_Content PrintNewGear = new PrintNewGear_Content();
		public DisassembleVentilation_Content DisassembleVentilation = new DisassembleVentilation_Content();
		public ReassembleVentilation_Content ReassembleVentilation = new ReassembleVentilation_Content();
		public InstallLamp_Content InstallLamp = new InstallLamp_Content();
		public FollowUpQuestions_Content FollowUpQuestions = new FollowUpQuestions_Content();
		public SolarChargerProgress_Content SolarChargerProgress = new SolarChargerProgress_Content();
		public FirstTimes_Content FirstTimes = new FirstTimes_Content();
		public ECar_Content ECar = new ECar_Content();
		public OriginalEstimation_Content OriginalEstimation = new OriginalEstimation_Content();
		public CombineCounters_Content CombineCounters = new CombineCounters_Content();
		public FeedbackDialogues_Content FeedbackDialogues = new FeedbackDialogues_Content();
		public HotDog_Content HotDog = new HotDog_Content();
		public ElectricityUsage_Content ElectricityUsage = new ElectricityUsage_Content();

		#endregion

		#region Saved Values

		/// <summary>
		/// Every saved value is created from a string equal to its field name, and every name
		/// begins with the field name of its owner, a per-topic state object above or one of the
		/// three entities with their own types, followed by an underscore; this first one goes with
		/// LampMirror_GirlRoom. The values live as siblings on this component, so code reaches them
		/// as Content fields directly.
		/// </summary>
		public SavedInteger LampMirror_GirlRoom_usedLamp = new SavedInteger("LampMirror_GirlRoom_usedLamp");
		public SavedInteger Lid_PetShop_Waterpump_LooseScrews = new SavedInteger("Lid_PetShop_Waterpump_LooseScrews");
		public SavedInteger MonkeyStatus_StatusID = new SavedInteger("MonkeyStatus_StatusID");
		/// <summary>
		/// The eight quiz counters are named with English ordinals, 1st to 8th, rather than plain
		/// numbers, so code building these names from an index would have to produce the ordinal
		/// suffix; the FollowUpQuestions values use plain trailing numbers instead.
		/// </summary>
		public SavedInteger Quiz_Fails1stQuestion = new SavedInteger("Quiz_Fails1stQuestion");
		public SavedInteger Quiz_Fails2ndQuestion = new SavedInteger("Quiz_Fails2ndQuestion");
		public SavedInteger Quiz_Fails3rdQuestion = new SavedInteger("Quiz_Fails3rdQuestion");
		public SavedInteger Quiz_Fails4thQuestion = new SavedInteger("Quiz_Fails4thQuestion");
		public SavedInteger Quiz_Fails5thQuestion = new SavedInteger("Quiz_Fails5thQuestion");
		public SavedInteger Quiz_Fails6thQuestion = new SavedInteger("Quiz_Fails6thQuestion");
		public SavedInteger Quiz_Fails7thQuestion = new SavedInteger("Quiz_Fails7thQuestion");
		public SavedInteger Quiz_Fails8thQuestion = new SavedInteger("Quiz_Fails8thQuestion");
		/// <summary>
		/// The e-bike battery has two integers, a status and a step; ECar uses a status and a
		/// progress, so the second value of each pair is named differently.
		/// </summary>
		public SavedInteger EBikeBattery_ChargeStatus = new SavedInteger("EBikeBattery_ChargeStatus");
		public SavedInteger EBikeBattery_ChargeStep = new SavedInteger("EBikeBattery_ChargeStep");
		/// <summary>
		/// The five SkillSet integers appear in this order, but the task topics below list their
		/// subsets in varying orders, so no position-based mapping between them holds.
		/// </summary>
		public SavedInteger SkillSet_BuildAndRepair = new SavedInteger("SkillSet_BuildAndRepair");
		public SavedInteger SkillSet_TechnicalKnowledge = new SavedInteger("SkillSet_TechnicalKnowledge");
		public SavedInteger SkillSet_GoodExplainer = new SavedInteger("SkillSet_GoodExplainer");
		public SavedInteger SkillSet_FunWithTechStuff = new SavedInteger("SkillSet_FunWithTechStuff");
		public SavedInteger SkillSet_ExcitedAboutTechnology = new SavedInteger("SkillSet_ExcitedAboutTechnology");
		public SavedInteger Money_Owned = new SavedInteger("Money_Owned");
		/// <summary>
		/// The NPC values sit under one topic although their names concern several figures;
		/// fourteen are booleans and four are integers, one of the integers being a TalkedTo value
		/// whose sibling TalkedTo value is a boolean.
		/// </summary>
		public SavedBoolean NPCs_GiuseppeHasCoffee = new SavedBoolean("NPCs_GiuseppeHasCoffee");
		public SavedInteger NPCs_LastQuizQuestion = new SavedInteger("NPCs_LastQuizQuestion");
		public SavedInteger NPCs_KlaraBehaviour = new SavedInteger("NPCs_KlaraBehaviour");
		public SavedInteger NPCs_TonyImpressed = new SavedInteger("NPCs_TonyImpressed");
		public SavedBoolean NPCs_EnableBlingBling = new SavedBoolean("NPCs_EnableBlingBling");
		public SavedBoolean NPCs_KlaraExplainIntroPlayed = new SavedBoolean("NPCs_KlaraExplainIntroPlayed");
		public SavedBoolean NPCs_JoliesPrintDataCorrect = new SavedBoolean("NPCs_JoliesPrintDataCorrect");
		public SavedBoolean NPCs_GotScissorsQuest = new SavedBoolean("NPCs_GotScissorsQuest");
		public SavedBoolean NPCs_FoundSolarBoiler = new SavedBoolean("NPCs_FoundSolarBoiler");
		public SavedBoolean NPCs_GiuseppeOfferedIce = new SavedBoolean("NPCs_GiuseppeOfferedIce");
		/// <summary>
		/// NPCs_JokerGained and NPCs_JokerUsed are two separate booleans, so all four combinations
		/// of the pair can be stored; the declarations do not tie one to the other.
		/// </summary>
		public SavedBoolean NPCs_JokerGained = new SavedBoolean("NPCs_JokerGained");
		public SavedBoolean NPCs_JokerUsed = new SavedBoolean("NPCs_JokerUsed");
		public SavedInteger NPCs_TalkedToAntonLarsson = new SavedInteger("NPCs_TalkedToAntonLarsson");
		public SavedBoolean NPCs_AcceptedAntonsHelp = new SavedBoolean("NPCs_AcceptedAntonsHelp");
		public SavedBoolean NPCs_GiuseppeWantsNecklace = new SavedBoolean("NPCs_GiuseppeWantsNecklace");
		public SavedBoolean NPCs_TalkedToLutzOutside = new SavedBoolean("NPCs_TalkedToLutzOutside");
		public SavedBoolean NPCs_TalkedToMyra = new SavedBoolean("NPCs_TalkedToMyra");
		public SavedBoolean NPCs_ToldAboutBulb = new SavedBoolean("NPCs_ToldAboutBulb");
		/// <summary>
		/// Each task stores its own copy of a skill under its own prefix, so one skill can exist
		/// many times over: FunWithTechStuff, for example, appears eleven times in all, once under
		/// SkillSet and once under each of ten other topics.
		/// </summary>
		public SavedInteger FixFreshwater_BuildAndRepair = new SavedInteger("FixFreshwater_BuildAndRepair");
		public SavedInteger FixFreshwater_FunWithTechStuff = new SavedInteger("FixFreshwater_FunWithTechStuff");
		public SavedInteger FixFreshwater_ExcitedAboutTechnology = new SavedInteger("FixFreshwater_ExcitedAboutTechnology");
		public SavedInteger FixSeawater_TechnicalKnowledge = new SavedInteger("FixSeawater_TechnicalKnowledge");
		public SavedInteger FixSeawater_FunWithTechStuff = new SavedInteger("FixSeawater_FunWithTechStuff");
		public SavedInteger FixSeawater_ExcitedAboutTechnology = new SavedInteger("FixSeawater_ExcitedAboutTechnology");
		public SavedInteger FixTerrarium_TechnicalKnowledge = new SavedInteger("FixTerrarium_TechnicalKnowledge");
		public SavedInteger FixTerrarium_FunWithTechStuff = new SavedInteger("FixTerrarium_FunWithTechStuff");
		public SavedInteger FixTerrarium_ExcitedAboutTechnology = new SavedInteger("FixTerrarium_ExcitedAboutTechnology");
		public SavedInteger FixWaterpump_BuildAndRepair = new SavedInteger("FixWaterpump_BuildAndRepair");
		public SavedInteger FixWaterpump_FunWithTechStuff = new SavedInteger("FixWaterpump_FunWithTechStuff");
		public SavedInteger FixWaterpump_ExcitedAboutTechnology = new SavedInteger("FixWaterpump_ExcitedAboutTechnology");
		public SavedInteger FixWaterpump_GoodExplainer = new SavedInteger("FixWaterpump_GoodExplainer");
		public SavedInteger SolarCharger_CellsWorking = new SavedInteger("SolarCharger_CellsWorking");
		/// <summary>
		/// Vacation holds sixteen values, fifteen booleans and one integer; as separate booleans
		/// they record which states hold but not in which order they came to hold.
		/// </summary>
		public SavedBoolean Vacation_SeenPoster = new SavedBoolean("Vacation_SeenPoster");
		public SavedBoolean Vacation_PushedBoat = new SavedBoolean("Vacation_PushedBoat");
		public SavedBoolean Vacation_SeenBillboard = new SavedBoolean("Vacation_SeenBillboard");
		public SavedBoolean Vacation_SeenMotor = new SavedBoolean("Vacation_SeenMotor");
		public SavedBoolean Vacation_SeenLockedWEA = new SavedBoolean("Vacation_SeenLockedWEA");
		public SavedBoolean Vacation_MadePlan = new SavedBoolean("Vacation_MadePlan");
		public SavedBoolean Vacation_CheckedElectricity = new SavedBoolean("Vacation_CheckedElectricity");
		public SavedBoolean Vacation_InformedMyra = new SavedBoolean("Vacation_InformedMyra");
		public SavedBoolean Vacation_WearsGloves = new SavedBoolean("Vacation_WearsGloves");
		public SavedBoolean Vacation_TroubleToFitGear = new SavedBoolean("Vacation_TroubleToFitGear");
		public SavedBoolean Vacation_CheckedTemperature = new SavedBoolean("Vacation_CheckedTemperature");
		public SavedBoolean Vacation_CompleteRepairGear = new SavedBoolean("Vacation_CompleteRepairGear");
		public SavedInteger Vacation_WearsClimbGear = new SavedInteger("Vacation_WearsClimbGear");
		public SavedBoolean Vacation_WEAruns = new SavedBoolean("Vacation_WEAruns");
		public SavedBoolean Vacation_Started = new SavedBoolean("Vacation_Started");
		public SavedBoolean Vacation_MyraWantsTea = new SavedBoolean("Vacation_MyraWantsTea");
		/// <summary>
		/// LampInstallation_SnappedCables and LampInstallation_TightenedCables are integers, so
		/// they can hold counts rather than flags; LampInstallation_ReadyToClimb beside them is a
		/// boolean.
		/// </summary>
		public SavedInteger LampInstallation_SnappedCables = new SavedInteger("LampInstallation_SnappedCables");
		public SavedInteger LampInstallation_TightenedCables = new SavedInteger("LampInstallation_TightenedCables");
		public SavedBoolean LampInstallation_ReadyToClimb = new SavedBoolean("LampInstallation_ReadyToClimb");
		public SavedInteger VentilationAssembly_ScrewsCrossLoose = new SavedInteger("VentilationAssembly_ScrewsCrossLoose");
		public SavedInteger VentilationAssembly_ScrewsHexagonLoose = new SavedInteger("VentilationAssembly_ScrewsHexagonLoose");
		public SavedBoolean VentilationAssembly_GearBroke = new SavedBoolean("VentilationAssembly_GearBroke");
		public SavedBoolean VentilationAssembly_PlugAllowed = new SavedBoolean("VentilationAssembly_PlugAllowed");
		/// <summary>
		/// BuildSolarCharger lists four skills, ExcitedAboutTechnology, GoodExplainer,
		/// FunWithTechStuff and BuildAndRepair, leaving out TechnicalKnowledge; PrintNewGear, next,
		/// includes TechnicalKnowledge but has only three.
		/// </summary>
		public SavedInteger BuildSolarCharger_ExcitedAboutTechnology = new SavedInteger("BuildSolarCharger_ExcitedAboutTechnology");
		public SavedInteger BuildSolarCharger_GoodExplainer = new SavedInteger("BuildSolarCharger_GoodExplainer");
		public SavedInteger BuildSolarCharger_FunWithTechStuff = new SavedInteger("BuildSolarCharger_FunWithTechStuff");
		public SavedInteger BuildSolarCharger_BuildAndRepair = new SavedInteger("BuildSolarCharger_BuildAndRepair");
		public SavedInteger PrintNewGear_TechnicalKnowledge = new SavedInteger("PrintNewGear_TechnicalKnowledge");
		public SavedInteger PrintNewGear_FunWithTechStuff = new SavedInteger("PrintNewGear_FunWithTechStuff");
		public SavedInteger PrintNewGear_ExcitedAboutTechnology = new SavedInteger("PrintNewGear_ExcitedAboutTechnology");
		/// <summary>
		/// DisassembleVentilation and ReassembleVentilation each hold four skills, but not the same
		/// four: the first has GoodExplainer and no TechnicalKnowledge, the second the other way
		/// round.
		/// </summary>
		public SavedInteger DisassembleVentilation_FunWithTechStuff = new SavedInteger("DisassembleVentilation_FunWithTechStuff");
		public SavedInteger DisassembleVentilation_GoodExplainer = new SavedInteger("DisassembleVentilation_GoodExplainer");
		public SavedInteger DisassembleVentilation_BuildAndRepair = new SavedInteger("DisassembleVentilation_BuildAndRepair");
		public SavedInteger DisassembleVentilation_ExcitedAboutTechnology = new SavedInteger("DisassembleVentilation_ExcitedAboutTechnology");
		public SavedInteger ReassembleVentilation_FunWithTechStuff = new SavedInteger("ReassembleVentilation_FunWithTechStuff");
		public SavedInteger ReassembleVentilation_ExcitedAboutTechnology = new SavedInteger("ReassembleVentilation_ExcitedAboutTechnology");
		public SavedInteger ReassembleVentilation_BuildAndRepair = new SavedInteger("ReassembleVentilation_BuildAndRepair");
		public SavedInteger ReassembleVentilation_TechnicalKnowledge = new SavedInteger("ReassembleVentilation_TechnicalKnowledge");
		/// <summary>
		/// InstallLamp holds the same four skills as ReassembleVentilation, in another order.
		/// </summary>
		public SavedInteger InstallLamp_ExcitedAboutTechnology = new SavedInteger("InstallLamp_ExcitedAboutTechnology");
		public SavedInteger InstallLamp_FunWithTechStuff = new SavedInteger("InstallLamp_FunWithTechStuff");
		public SavedInteger InstallLamp_BuildAndRepair = new SavedInteger("InstallLamp_BuildAndRepair");
		public SavedInteger InstallLamp_TechnicalKnowledge = new SavedInteger("InstallLamp_TechnicalKnowledge");
		/// <summary>
		/// Follow-up values are integers numbered from 1 within each subject: one for FixTerrarium,
		/// four for FixWaterpump, five for BuildSolarCharger, one each for ExplainProblem and
		/// DisassembleVentilation, two for a meeting and two for MSGFreshwater; the single boolean,
		/// TechnicalHelpSeawater, has no number.
		/// </summary>
		public SavedInteger FollowUpQuestions_FixTerrarium1 = new SavedInteger("FollowUpQuestions_FixTerrarium1");
		public SavedInteger FollowUpQuestions_FixWaterpump1 = new SavedInteger("FollowUpQuestions_FixWaterpump1");
		public SavedInteger FollowUpQuestions_FixWaterpump2 = new SavedInteger("FollowUpQuestions_FixWaterpump2");
		public SavedInteger FollowUpQuestions_FixWaterpump3 = new SavedInteger("FollowUpQuestions_FixWaterpump3");
		public SavedInteger FollowUpQuestions_FixWaterpump4 = new SavedInteger("FollowUpQuestions_FixWaterpump4");
		public SavedInteger FollowUpQuestions_BuildSolarCharger1 = new SavedInteger("FollowUpQuestions_BuildSolarCharger1");
		public SavedInteger FollowUpQuestions_BuildSolarCharger2 = new SavedInteger("FollowUpQuestions_BuildSolarCharger2");
		public SavedInteger FollowUpQuestions_BuildSolarCharger3 = new SavedInteger("FollowUpQuestions_BuildSolarCharger3");
		public SavedInteger FollowUpQuestions_BuildSolarCharger4 = new SavedInteger("FollowUpQuestions_BuildSolarCharger4");
		public SavedInteger FollowUpQuestions_BuildSolarCharger5 = new SavedInteger("FollowUpQuestions_BuildSolarCharger5");
		public SavedInteger FollowUpQuestions_ExplainProblem1 = new SavedInteger("FollowUpQuestions_ExplainProblem1");
		public SavedInteger FollowUpQuestions_DisassembleVentilation1 = new SavedInteger("FollowUpQuestions_DisassembleVentilation1");
		public SavedInteger FollowUpQuestions_MeetAntonLarsson1 = new SavedInteger("FollowUpQuestions_MeetAntonLarsson1");
		public SavedInteger FollowUpQuestions_MeetAntonLarsson2 = new SavedInteger("FollowUpQuestions_MeetAntonLarsson2");
		public SavedInteger FollowUpQuestions_MSGFreshwater1 = new SavedInteger("FollowUpQuestions_MSGFreshwater1");
		public SavedInteger FollowUpQuestions_MSGFreshwater2 = new SavedInteger("FollowUpQuestions_MSGFreshwater2");
		public SavedBoolean FollowUpQuestions_TechnicalHelpSeawater = new SavedBoolean("FollowUpQuestions_TechnicalHelpSeawater");
		/// <summary>
		/// SolarChargerProgress holds two integers, for completed and checked cells, and three
		/// booleans, for a front perspective and for each of the two solder chargers being placed.
		/// </summary>
		public SavedInteger SolarChargerProgress_CompletedCells = new SavedInteger("SolarChargerProgress_CompletedCells");
		public SavedBoolean SolarChargerProgress_FrontPerspective = new SavedBoolean("SolarChargerProgress_FrontPerspective");
		public SavedInteger SolarChargerProgress_CheckedCells = new SavedInteger("SolarChargerProgress_CheckedCells");
		public SavedBoolean SolarChargerProgress_SolderCharger1Placed = new SavedBoolean("SolarChargerProgress_SolderCharger1Placed");
		public SavedBoolean SolarChargerProgress_SolderCharger2Placed = new SavedBoolean("SolarChargerProgress_SolderCharger2Placed");
		/// <summary>
		/// FirstTimes holds twenty-five values, each named for one event; all are booleans except
		/// FirstTimes_PutBackToInventory.
		/// </summary>
		public SavedBoolean FirstTimes_ScrewWaterpump = new SavedBoolean("FirstTimes_ScrewWaterpump");
		public SavedBoolean FirstTimes_UnscrewWaterpump = new SavedBoolean("FirstTimes_UnscrewWaterpump");
		public SavedBoolean FirstTimes_ScrewGear = new SavedBoolean("FirstTimes_ScrewGear");
		public SavedBoolean FirstTimes_EnterWorkBench = new SavedBoolean("FirstTimes_EnterWorkBench");
		public SavedBoolean FirstTimes_BoughtHotDog = new SavedBoolean("FirstTimes_BoughtHotDog");
		public SavedBoolean FirstTimes_EnteredFreshwater = new SavedBoolean("FirstTimes_EnteredFreshwater");
		public SavedBoolean FirstTimes_EnteredSeawater = new SavedBoolean("FirstTimes_EnteredSeawater");
		public SavedBoolean FirstTimes_EnteredTerrarium = new SavedBoolean("FirstTimes_EnteredTerrarium");
		public SavedBoolean FirstTimes_LeftForBreak = new SavedBoolean("FirstTimes_LeftForBreak");
		public SavedBoolean FirstTimes_LeftWithoutBattery = new SavedBoolean("FirstTimes_LeftWithoutBattery");
		public SavedBoolean FirstTimes_SteppedAwayFromClothesRail = new SavedBoolean("FirstTimes_SteppedAwayFromClothesRail");
		public SavedBoolean FirstTimes_TalkedToLutz = new SavedBoolean("FirstTimes_TalkedToLutz");
		public SavedBoolean FirstTimes_SeenHouse = new SavedBoolean("FirstTimes_SeenHouse");
		public SavedBoolean FirstTimes_EnteredHouse = new SavedBoolean("FirstTimes_EnteredHouse");
		public SavedBoolean FirstTimes_ValveOpened = new SavedBoolean("FirstTimes_ValveOpened");
		public SavedBoolean FirstTimes_EnteredGondola = new SavedBoolean("FirstTimes_EnteredGondola");
		public SavedBoolean FirstTimes_LookedAtWEAMachine = new SavedBoolean("FirstTimes_LookedAtWEAMachine");
		public SavedBoolean FirstTimes_ShowedMyraInstructionsWEA = new SavedBoolean("FirstTimes_ShowedMyraInstructionsWEA");
		public SavedBoolean FirstTimes_ReadGlueInstructions = new SavedBoolean("FirstTimes_ReadGlueInstructions");
		public SavedBoolean FirstTimes_SeenMonkey = new SavedBoolean("FirstTimes_SeenMonkey");
		/// <summary>
		/// Unlike every other FirstTimes value this one is an integer, so it can hold a count or a
		/// state beyond true and false.
		/// </summary>
		public SavedInteger FirstTimes_PutBackToInventory = new SavedInteger("FirstTimes_PutBackToInventory");
		public SavedBoolean FirstTimes_EnteredShed = new SavedBoolean("FirstTimes_EnteredShed");
		public SavedBoolean FirstTimes_EnteredWEAMachine = new SavedBoolean("FirstTimes_EnteredWEAMachine");
		public SavedBoolean FirstTimes_TurnedOnWEA = new SavedBoolean("FirstTimes_TurnedOnWEA");
		public SavedBoolean FirstTimes_EnteredDamage = new SavedBoolean("FirstTimes_EnteredDamage");
		public SavedInteger ECar_ChargeProgress = new SavedInteger("ECar_ChargeProgress");
		public SavedInteger ECar_ChargeStatus = new SavedInteger("ECar_ChargeStatus");
		/// <summary>
		/// OriginalEstimation repeats all five SkillSet skills in a different order, so every
		/// SkillSet value has exactly one OriginalEstimation value with the same skill word, for
		/// example SkillSet_GoodExplainer and OriginalEstimation_GoodExplainer.
		/// </summary>
		public SavedInteger OriginalEstimation_BuildAndRepair = new SavedInteger("OriginalEstimation_BuildAndRepair");
		public SavedInteger OriginalEstimation_GoodExplainer = new SavedInteger("OriginalEstimation_GoodExplainer");
		public SavedInteger OriginalEstimation_FunWithTechStuff = new SavedInteger("OriginalEstimation_FunWithTechStuff");
		public SavedInteger OriginalEstimation_ExcitedAboutTechnology = new SavedInteger("OriginalEstimation_ExcitedAboutTechnology");
		public SavedInteger OriginalEstimation_TechnicalKnowledge = new SavedInteger("OriginalEstimation_TechnicalKnowledge");
		/// <summary>
		/// CombineCounters has a single integer, FolderItems; FolderCV is the only entity in this
		/// class with Folder in its name.
		/// </summary>
		public SavedInteger CombineCounters_FolderItems = new SavedInteger("CombineCounters_FolderItems");
		/// <summary>
		/// The four feedback booleans are spelled inconsistently, SkillsChanged for the pet shop
		/// and outdoor store and SkillChanged for the music store and repair cafe, and the
		/// constructor strings follow that spelling, so lookups by string must use each exact form.
		/// </summary>
		public SavedBoolean FeedbackDialogues_PetShopSkillsChanged = new SavedBoolean("FeedbackDialogues_PetShopSkillsChanged");
		public SavedBoolean FeedbackDialogues_OutdoorStoreSkillsChanged = new SavedBoolean("FeedbackDialogues_OutdoorStoreSkillsChanged");
		public SavedBoolean FeedbackDialogues_MusicStoreSkillChanged = new SavedBoolean("FeedbackDialogues_MusicStoreSkillChanged");
		public SavedBoolean FeedbackDialogues_RepairCafeSkillChanged = new SavedBoolean("FeedbackDialogues_RepairCafeSkillChanged");
		/// <summary>
		/// HotDog holds nine integers, one per condiment word, with pickles and onions each split
		/// into two variants; FirstTimes_BoughtHotDog is the only other value with HotDog in its
		/// name.
		/// </summary>
		public SavedInteger HotDog_Ketchup = new SavedInteger("HotDog_Ketchup");
		public SavedInteger HotDog_Mustard = new SavedInteger("HotDog_Mustard");
		public SavedInteger HotDog_Mayonnaise = new SavedInteger("HotDog_Mayonnaise");
		public SavedInteger HotDog_PicklesVinegar = new SavedInteger("HotDog_PicklesVinegar");
		public SavedInteger HotDog_PicklesSpices = new SavedInteger("HotDog_PicklesSpices");
		public SavedInteger HotDog_Chilli = new SavedInteger("HotDog_Chilli");
		public SavedInteger HotDog_OnionsPure = new SavedInteger("HotDog_OnionsPure");
		public SavedInteger HotDog_OnionsRoasted = new SavedInteger("HotDog_OnionsRoasted");
		public SavedInteger HotDog_Salad = new SavedInteger("HotDog_Salad");
		/// <summary>
		/// ElectricityUsage holds a total and eight named parts, among them Production beside
		/// Lamps, Pump and the other consumers; these declarations do not state how the total
		/// relates to the parts, so no sum is kept in step here.
		/// </summary>
		public SavedInteger ElectricityUsage_TotalUsage = new SavedInteger("ElectricityUsage_TotalUsage");
		public SavedInteger ElectricityUsage_Lamps = new SavedInteger("ElectricityUsage_Lamps");
		public SavedInteger ElectricityUsage_Production = new SavedInteger("ElectricityUsage_Production");
		public SavedInteger ElectricityUsage_CeilingFan = new SavedInteger("ElectricityUsage_CeilingFan");
		public SavedInteger ElectricityUsage_ToolRoom = new SavedInteger("ElectricityUsage_ToolRoom");
		public SavedInteger ElectricityUsage_Radio = new SavedInteger("ElectricityUsage_Radio");
		public SavedInteger ElectricityUsage_Boiler = new SavedInteger("ElectricityUsage_Boiler");
		public SavedInteger ElectricityUsage_Heater = new SavedInteger("ElectricityUsage_Heater");
		public SavedInteger ElectricityUsage_Pump = new SavedInteger("ElectricityUsage_Pump");

		#endregion

		#region Rooms

		/// <summary>
		/// Each room is built from a string equal to its field name, and a sub-room's name is its
		/// parent's name, an underscore and a part word, for example GirlRoom_Fusebox under
		/// GirlRoom. Rooms that need extra members use a dedicated type such as GirlRoom_Content,
		/// while the rest, including every sub-room, use RoomContent.
		/// </summary>
		[SerializeField] public GirlRoom_Content GirlRoom = new GirlRoom_Content("GirlRoom");
		[SerializeField] public RoomContent GirlRoom_Fusebox = new RoomContent("GirlRoom_Fusebox");
		[SerializeField] public RoomContent GirlRoom_Lamp = new RoomContent("GirlRoom_Lamp");
		[SerializeField] public RoomContent GirlRoom_Laptop = new RoomContent("GirlRoom_Laptop");
		[SerializeField] public RoomContent GirlRoom_Drawer = new RoomContent("GirlRoom_Drawer");
		/// <summary>
		/// PetShop has four sub-rooms, as many as GirlRoom, and the entity suffixes for the
		/// terrarium, both tanks and the water pump match them one to one.
		/// </summary>
		[SerializeField] public PetShop_Content PetShop = new PetShop_Content("PetShop");
		[SerializeField] public RoomContent PetShop_Terrarium = new RoomContent("PetShop_Terrarium");
		[SerializeField] public RoomContent PetShop_Freshwater = new RoomContent("PetShop_Freshwater");
		[SerializeField] public RoomContent PetShop_Seawater = new RoomContent("PetShop_Seawater");
		[SerializeField] public RoomContent PetShop_Waterpump = new RoomContent("PetShop_Waterpump");
		/// <summary>
		/// MallRight, MallLeft, MallOutside and MallEntrance are all plain RoomContent with no
		/// sub-rooms.
		/// </summary>
		[SerializeField] public RoomContent MallRight = new RoomContent("MallRight");
		/// <summary>
		/// MusicStore, RepairCafe and OutdoorStore each have a dedicated type and exactly one
		/// sub-room.
		/// </summary>
		[SerializeField] public MusicStore_Content MusicStore = new MusicStore_Content("MusicStore");
		[SerializeField] public RoomContent MusicStore_Ventilation = new RoomContent("MusicStore_Ventilation");
		[SerializeField] public RepairCafe_Content RepairCafe = new RepairCafe_Content("RepairCafe");
		[SerializeField] public RoomContent RepairCafe_WorkBench = new RoomContent("RepairCafe_WorkBench");
		[SerializeField] public OutdoorStore_Content OutdoorStore = new OutdoorStore_Content("OutdoorStore");
		[SerializeField] public RoomContent OutdoorStore_Lamp = new RoomContent("OutdoorStore_Lamp");
		[SerializeField] public RoomContent MallLeft = new RoomContent("MallLeft");
		[SerializeField] public RoomContent MallOutside = new RoomContent("MallOutside");
		[SerializeField] public RoomContent MallEntrance = new RoomContent("MallEntrance");
		[SerializeField] public RoomContent DreamWorld = new RoomContent("DreamWorld");
		[SerializeField] public RoomContent TestEnd = new RoomContent("TestEnd");
		[SerializeField] public RoomContent Landscape = new RoomContent("Landscape");
		/// <summary>
		/// HydroDam, HouseIndoors, HouseRoof, WEAGondola and WEATower have dedicated types, while
		/// Landscape, HouseOutdoors, ToolRoom, WEAOutside and Sea do not; of the five typed rooms,
		/// HouseRoof alone has two sub-rooms.
		/// </summary>
		[SerializeField] public HydroDam_Content HydroDam = new HydroDam_Content("HydroDam");
		[SerializeField] public RoomContent HydroDam_Motor = new RoomContent("HydroDam_Motor");
		[SerializeField] public HouseIndoors_Content HouseIndoors = new HouseIndoors_Content("HouseIndoors");
		[SerializeField] public RoomContent HouseIndoors_Map = new RoomContent("HouseIndoors_Map");
		[SerializeField] public RoomContent HouseOutdoors = new RoomContent("HouseOutdoors");
		[SerializeField] public HouseRoof_Content HouseRoof = new HouseRoof_Content("HouseRoof");
		[SerializeField] public RoomContent HouseRoof_Shed = new RoomContent("HouseRoof_Shed");
		[SerializeField] public RoomContent HouseRoof_Solarpanels = new RoomContent("HouseRoof_Solarpanels");
		[SerializeField] public RoomContent ToolRoom = new RoomContent("ToolRoom");
		[SerializeField] public WEAGondola_Content WEAGondola = new WEAGondola_Content("WEAGondola");
		[SerializeField] public RoomContent WEAGondola_Machine = new RoomContent("WEAGondola_Machine");
		[SerializeField] public RoomContent WEAOutside = new RoomContent("WEAOutside");
		[SerializeField] public WEATower_Content WEATower = new WEATower_Content("WEATower");
		[SerializeField] public RoomContent WEATower_Rotor = new RoomContent("WEATower_Rotor");
		[SerializeField] public RoomContent Sea = new RoomContent("Sea");

		#endregion

		#region Parasites and History

		/// <summary>
		/// The component implements IParasiteHolder and keeps its parasites in this public list,
		/// which starts empty for each new instance; being a List, it keeps insertion order and
		/// accepts the same parasite more than once.
		/// </summary>
		public List<Parasite> _Parasites = new List<Parasite>();
		/// <summary>
		/// History is a List of LoggedGameEvent that starts empty and keeps events in the order
		/// they are added; nothing in these declarations caps its length.
		/// </summary>
		public List<LoggedGameEvent> History = new List<LoggedGameEvent>();

		#endregion

		#region Outline

		/// <summary> The thickness of the outline objects effect. </summary>
		[Tooltip("The thickness of the outline objects effect.")]
		[Range(1, 5)]
		public int outlineThickness = 2;

		/// <summary> The color of the outline objects effect. </summary>
		[Tooltip("The color of the outline objects effect.")]
		public Color outlineColor = Color.red;

		#endregion

		#region Item Interaction

		/// <summary>
		/// GrabDistance defaults to 1.0 and, as a public float, can be set in the inspector; no
		/// Range attribute limits it, and a Range attribute such as the one on the outline
		/// thickness limits only the inspector slider, not values assigned from code.
		/// </summary>
		public float GrabDistance = 1.0f;

		#endregion

		#region Debug Interface

		/// <summary>
		/// DebugSkipKey defaults to the Space key; as a public KeyCode enum it shows in the
		/// inspector as a dropdown, so each component instance can use another key without code
		/// changes.
		/// </summary>
		public KeyCode DebugSkipKey = KeyCode.Space;

		#endregion

		#region Events

		/// <summary>
		/// TriggerIdleEvent defaults to true, and IdleEventTime below holds the time value 30.0
		/// that goes with it; both are plain public fields that the inspector can override.
		/// </summary>
		public bool TriggerIdleEvent = true;
		public float IdleEventTime = 30.0f;

		#endregion

		#region User Interface

		/// <summary>
		/// These three lookups map string keys to interface elements, inventory UIs and dialogue
		/// UIs. Unity does not serialize Dictionary fields, so each starts empty on every new
		/// instance and is filled at runtime; Dictionary.Add throws ArgumentException for a key
		/// already present, the indexer replaces the entry, and reading a missing key through the
		/// indexer throws KeyNotFoundException, so TryGetValue is the way to probe.
		/// </summary>
		public Dictionary<string, IInterfaceElement> InterfaceElement = new Dictionary<string, IInterfaceElement>();
		/// <summary>
		/// Keys use the default string comparer, which is ordinal and case-sensitive, so two keys
		/// that differ only in letter case become two separate entries.
		/// </summary>
		public Dictionary<string, IInventoryUI> InventoryInterface = new Dictionary<string, IInventoryUI>();
		public Dictionary<string, IDialogueUI> DialogueInterface = new Dictionary<string, IDialogueUI>();

		/// <summary>
		/// The distance in Screen Space that should be used as a threshold 
		/// to detect a gesture.
		/// I.e. a value of 0.01 would indicate that all gestures should be detected
		/// before the pointer moved one percent of the screen size.
		/// </summary>
		[Tooltip("The distance in Screen Space that should be used as a threshold to detect a gesture.I.e. a value of 0.01 would indicate that all gestures should be detected before the pointer moved one percent of the screen size.")]
		public float DragDetectionThreshold = 0.03f;

		#endregion

		#region UI / Scene Loading

		/// <summary>
		/// If Checked the Game will try to use the global light when entering a posiiton.
		/// </summary>
		[Tooltip("If Checked the Game will try to use the global light when entering a posiiton.")]
		public bool UseGlobalLight = true;

		/// <summary>
		/// Determines how many seconds the Fading in and out when 
		/// entering a new room take. 
		/// </summary>
		[Tooltip("Determines how many seconds the Fading in and out when entering a new room take.")]
		public float SceneTransitionFadeTime = 1.0f;

		#endregion

		#region Save / Load

		/// <summary>Duration to show the save icon.</summary>
		[Tooltip("Duration to show the save icon.")]
		public float saveIconDuration = 1.0f;

		#endregion

		#region Audio Playback Functions

		/// <summary>
		/// playingSounds has no access modifier, so it is private, and without SerializeField Unity
		/// does not serialize it; it starts empty, and since AudioSource is a Unity object, an
		/// entry whose source has been destroyed compares equal to null under Unity's overloaded
		/// equality while still occupying its slot in the list.
		/// </summary>
		List<AudioSource> playingSounds = new List<AudioSource>();

		/// <summary>
		/// loopingSounds keys each looping sound by a string, so only one AudioSource can be stored
		/// per key; Add with an existing key throws, and assigning through the indexer drops the
		/// map's reference to the earlier source without stopping it.
		/// </summary>
		private Dictionary<string, AudioSource> loopingSounds = new Dictionary<string, AudioSource>();
		#endregion

		#region FlowInstructions

		/// <summary>
		/// _FlowInstructions maps integer keys to parameterless callbacks; Add stores one Action
		/// per key, but Action is a multicast delegate, so combining with += on an existing entry
		/// stores several targets that run in the order they were added when the entry is invoked,
		/// and an exception in one stops those after it.
		/// </summary>
		public Dictionary<int, Action> _FlowInstructions = new Dictionary<int, Action>();

		#endregion
		#region Tasks

		/// <summary>
		/// _RunningTasks is keyed by the scripting Task instance, written with its full namespace
		/// so it resolves to that type regardless of other Task types; lookups use the type's
		/// Equals and GetHashCode, which mean reference identity unless the type overrides them, so
		/// each distinct task object maps to one _AwaitedTaskInformation entry.
		/// </summary>
		private Dictionary<LordaVel.Scripting.Task, _AwaitedTaskInformation> _RunningTasks
			 = new Dictionary<LordaVel.Scripting.Task, _AwaitedTaskInformation>();

		#endregion

	}
}
