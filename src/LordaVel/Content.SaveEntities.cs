/*
 * Fills a ContentGameState with the current content of this Content component so that it can be
 * kept as a save. The single method, _SaveEntityData, first assigns each listed entity member
 * (room, shop, mall, outdoor and cast objects) straight to the state member of the same name. It
 * then reads the Integer or Boolean property of each progress holder and stores only that value.
 * Every line reads from this component and writes to state, and no line reads back what an earlier
 * one wrote. The caller supplies the state to fill; the method returns nothing.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace LordaVel
{
    /// <summary>
    /// This class covers all functionality around the game content - from tour objects to
    /// inventory objects and inventory spaces, as well as behaviour of all these entities.
    /// </summary>
    public partial class Content : MonoBehaviour, IParasiteHolder
    {
        #region ENTITIES
        /*
         * This section holds all entities to be documented - this includes all objects
         * along the way, at shops, the mall and at home or anywhere else where they can
         * be picked up and / or need to be worked with in any way (like where batteries
         * need to be put into) or other objects with similar functionality (cables and
         * mates, screw drivers, spanners and such).
         */

        private void _SaveEntityData(ContentGameState state)
        {
            // The method does not check state for null, so a null argument throws on this first
            // assignment before anything is written. Any state member that no line here assigns
            // keeps whatever value it already had. A new entity or holder only reaches the save
            // once a line for it is added to this method. The GirlRoom group starts here. Members
            // without a room suffix, such as PaperApplicationCV, PaperCV and Sock, are mixed into
            // it and stored the same way.
            state.PaperApplicationCV = PaperApplicationCV;
            // BulbLampMirror_GirlRoom_Lamp and BulbLampMirror_GirlRoom, which is assigned further
            // down, are separate state members, and so are LampMirror_GirlRoom_Lamp and
            // LampMirror_GirlRoom. Assigning one of a pair does not fill the other, so each needs
            // its own line.
            state.BulbLampMirror_GirlRoom_Lamp = BulbLampMirror_GirlRoom_Lamp;
            state.SwitchLamp_GirlRoom = SwitchLamp_GirlRoom;
            state.PaperCV = PaperCV;
            state.Printer_GirlRoom = Printer_GirlRoom;
            state.Door_GirlRoom = Door_GirlRoom;
            state.Couch_GirlRoom = Couch_GirlRoom;
            state.ClothesRail_GirlRoom = ClothesRail_GirlRoom;
            // Entity members are assigned as they stand, with no property read. If one of them is
            // null at save time, null is stored without any error, unlike the holder reads in the
            // last block.
            state.Mobile = Mobile;
            state.Wardrobe_GirlRoom = Wardrobe_GirlRoom;
            state.Drawer_GirlRoom = Drawer_GirlRoom;
            // Fusebox_GirlRoom is only the box itself. Its MainSwitch and the three numbered
            // switches have their own state members, assigned later in this group, and each one
            // has to be written for the save to hold all four.
            state.Fusebox_GirlRoom = Fusebox_GirlRoom;
            state.FolderCV = FolderCV;
            state.LampMirror_GirlRoom_Lamp = LampMirror_GirlRoom_Lamp;
            state.LampBed_GirlRoom = LampBed_GirlRoom;
            state.Guitar_GirlRoom = Guitar_GirlRoom;
            state.Sock = Sock;
            state.Handkerchief = Handkerchief;
            state.SwitchLampMirror_GirlRoom = SwitchLampMirror_GirlRoom;
            state.LampDesk_GirlRoom = LampDesk_GirlRoom;
            state.Laptop_GirlRoom = Laptop_GirlRoom;
            state.PhotoCV = PhotoCV;
            // The three lumen bulbs, 330, 810 and 600, are three independent members. The order
            // here (330, 810, 600) does not matter, because each line targets its own member.
            state.Bulb330Lumen = Bulb330Lumen;
            state.Bulb810Lumen = Bulb810Lumen;
            state.Bulb600Lumen = Bulb600Lumen;
            state.Matchsticks = Matchsticks;
            // The main switch and Switch1, Switch2 and Switch3 of the GirlRoom fusebox are written
            // one per line, four assignments in all.
            state.MainSwitch_GirlRoom_Fusebox = MainSwitch_GirlRoom_Fusebox;
            state.Scissors = Scissors;
            state.SuperGlue = SuperGlue;
            state.MobileCharger = MobileCharger;
            state.VinylRecord = VinylRecord;
            state.PrintButton_GirlRoom_Laptop = PrintButton_GirlRoom_Laptop;
            state.RecordPlayer_GirlRoom = RecordPlayer_GirlRoom;
            state.LampMirror_GirlRoom = LampMirror_GirlRoom;
            state.BulbLampMirror_GirlRoom = BulbLampMirror_GirlRoom;
            state.Switch1_GirlRoom_Fusebox = Switch1_GirlRoom_Fusebox;
            state.Switch2_GirlRoom_Fusebox = Switch2_GirlRoom_Fusebox;
            state.Switch3_GirlRoom_Fusebox = Switch3_GirlRoom_Fusebox;
            // Keys_GirlRoom_Drawer is stored apart from Drawer_GirlRoom, so the key and the drawer
            // that holds it are two separate state members.
            state.Keys_GirlRoom_Drawer = Keys_GirlRoom_Drawer;
            state.LampHallway_GirlRoom = LampHallway_GirlRoom;
            state.Lamp_GirlRoom = Lamp_GirlRoom;
            // Trigger members are assigned exactly like physical objects. The method draws no
            // distinction between kinds of entity; it only moves each member across by name.
            state.TriggerGoodMorning_GirlRoom = TriggerGoodMorning_GirlRoom;
            state.TriggerDoneDressing_GirlRoom = TriggerDoneDressing_GirlRoom;

            // The next sixteen lines, from Kiki to TravelAgent, store cast members that carry no
            // location suffix. They are assigned in one run before any shop group.
            state.Kiki = Kiki;
            state.Father = Father;
            state.Myra = Myra;
            state.Serena = Serena;
            state.AliceFalke = AliceFalke;
            state.JolieSchmidt = JolieSchmidt;
            state.TonyBerger = TonyBerger;
            state.WaltherMueller = WaltherMueller;
            state.KlaraLeandros = KlaraLeandros;
            state.OnurKaya = OnurKaya;
            state.LutzSteger = LutzSteger;
            state.GiuseppeRusso = GiuseppeRusso;
            state.AntonLarsson = AntonLarsson;
            state.VeggieVendor = VeggieVendor;
            state.CageParrot = CageParrot;
            state.TravelAgent = TravelAgent;

            // The PetShop group runs from here to AntonAquarium_PetShop and is the largest one.
            // The waterpump alone has Rotor, Lid, PowerStrip, Plug and SwitchPowerStrip members,
            // plus four screws and four screw slots. These are spread across the group rather than
            // kept together.
            state.Rotor_PetShop_Waterpump = Rotor_PetShop_Waterpump;
            state.SpoonPetFood = SpoonPetFood;
            state.Pencil = Pencil;
            // Screw1_PetShop_Waterpump is written here, while Screw2 to Screw4 and ScrewSlot1 to
            // ScrewSlot4 come much later. Because none of the lines depends on another, their
            // split position has no effect on the result.
            state.Screw1_PetShop_Waterpump = Screw1_PetShop_Waterpump;
            state.PowerStrip_PetShop_Waterpump = PowerStrip_PetShop_Waterpump;
            state.Grid_PetShop = Grid_PetShop;
            state.Waterpump = Waterpump;
            state.CatToy = CatToy;
            state.ShelfPetFood_PetShop = ShelfPetFood_PetShop;
            state.RabbitGate_PetShop = RabbitGate_PetShop;
            state.BucketCleaning_PetShop = BucketCleaning_PetShop;
            state.AquariumFreshwater_PetShop = AquariumFreshwater_PetShop;
            state.AquariumSeawater_PetShop = AquariumSeawater_PetShop;
            // There are four power strips (Waterpump, Seawater, Freshwater, Terrarium) and four
            // matching SwitchPowerStrip members. All eight are separate assignments, and a strip
            // and its switch are never written by the same line.
            state.PowerStrip_PetShop_Seawater = PowerStrip_PetShop_Seawater;
            state.CashRegister_PetShop = CashRegister_PetShop;
            state.WaterpumpDesk_PetShop = WaterpumpDesk_PetShop;
            state.SignDeskEntrance_PetShop = SignDeskEntrance_PetShop;
            state.PipePlastic = PipePlastic;
            state.BroomCleaning = BroomCleaning;
            state.Towel_PetShop = Towel_PetShop;
            state.Hose_PetShop = Hose_PetShop;
            state.Knife = Knife;
            state.Tap_PetShop = Tap_PetShop;
            state.WaterBasin_PetShop = WaterBasin_PetShop;
            state.ChickenRubber = ChickenRubber;
            state.LeashRed = LeashRed;
            state.FoodFish = FoodFish;
            state.FoodParrot = FoodParrot;
            state.FoodRabbit = FoodRabbit;
            // The cold and warm white T5 bars are stored separately from
            // LightBarT5_PetShop_Freshwater. Saving the loose bars does not cover the one at the
            // freshwater tank.
            state.LightBarT5_ColdWhite = LightBarT5_ColdWhite;
            state.LightBarT5_WarmWhite = LightBarT5_WarmWhite;
            state.LampCable2_PetShop_Terrarium = LampCable2_PetShop_Terrarium;
            state.ShelfSignLightFreshwater_PetShop = ShelfSignLightFreshwater_PetShop;
            state.ShelfSignLightRodents_PetShop = ShelfSignLightRodents_PetShop;
            state.ShelfSignLightReptiles_PetShop = ShelfSignLightReptiles_PetShop;
            state.ShelfSignLightSeawater_PetShop = ShelfSignLightSeawater_PetShop;
            state.ShelfPetSupplyLeft_PetShop = ShelfPetSupplyLeft_PetShop;
            state.ShelfPetSupplyRight_PetShop = ShelfPetSupplyRight_PetShop;
            state.Fusebox_PetShop = Fusebox_PetShop;
            state.TerrariumChameleon_PetShop = TerrariumChameleon_PetShop;
            state.Door_PetShop = Door_PetShop;
            // This is the first of four SwitchPowerStrip lines. The other three, for Freshwater,
            // Seawater and Terrarium, follow together further down.
            state.SwitchPowerStrip_PetShop_Waterpump = SwitchPowerStrip_PetShop_Waterpump;
            state.Shell = Shell;
            state.AliceFalkeTest_PetShop = AliceFalkeTest_PetShop;
            state.Socket_PetShop_Freshwater = Socket_PetShop_Freshwater;
            state.PowerStrip_PetShop_Freshwater = PowerStrip_PetShop_Freshwater;
            state.LightBulb_PetShop_Terrarium = LightBulb_PetShop_Terrarium;
            state.PowerStrip_PetShop_Terrarium = PowerStrip_PetShop_Terrarium;
            state.LampCable1_PetShop_Terrarium = LampCable1_PetShop_Terrarium;
            state.Socket_PetShop_Terrarium = Socket_PetShop_Terrarium;
            // The waterpump Lid is saved as an entity here. The integer
            // Lid_PetShop_Waterpump_LooseScrews is saved separately in the holder block through
            // its Integer property, not derived from the four screws below.
            state.Lid_PetShop_Waterpump = Lid_PetShop_Waterpump;
            state.Screw2_PetShop_Waterpump = Screw2_PetShop_Waterpump;
            state.Screw3_PetShop_Waterpump = Screw3_PetShop_Waterpump;
            state.Screw4_PetShop_Waterpump = Screw4_PetShop_Waterpump;
            // Four ScrewSlot members mirror the four Screw members. Screw1 appears earlier and
            // Screw2 to Screw4 just above, so the full set is eight assignments.
            state.ScrewSlot1_PetShop_Waterpump = ScrewSlot1_PetShop_Waterpump;
            state.ScrewSlot2_PetShop_Waterpump = ScrewSlot2_PetShop_Waterpump;
            state.ScrewSlot3_PetShop_Waterpump = ScrewSlot3_PetShop_Waterpump;
            state.ScrewSlot4_PetShop_Waterpump = ScrewSlot4_PetShop_Waterpump;
            state.SwitchPowerStrip_PetShop_Freshwater = SwitchPowerStrip_PetShop_Freshwater;
            state.SwitchPowerStrip_PetShop_Seawater = SwitchPowerStrip_PetShop_Seawater;
            state.SwitchPowerStrip_PetShop_Terrarium = SwitchPowerStrip_PetShop_Terrarium;
            state.BirdFake = BirdFake;
            state.Parrot = Parrot;
            // The seawater tank has four sockets and four light bulbs. Sockets 1 and 2 and bulbs 1
            // and 2 are written in this area, and sockets 3 and 4 and bulbs 3 and 4 come later.
            // All eight are independent members.
            state.Socket1_PetShop_Seawater = Socket1_PetShop_Seawater;
            state.Socket2_PetShop_Seawater = Socket2_PetShop_Seawater;
            // Loose bulbs come in pairs of two per type: 100 Watt, Halogen 77 Watt, LED 18 Watt
            // and, further down, HalogenMetal 70 Watt. That gives eight members, each assigned on
            // its own line.
            state.LightBulb100Watt1 = LightBulb100Watt1;
            state.LightBulb100Watt2 = LightBulb100Watt2;
            state.LightBulbHalogen77Watt1 = LightBulbHalogen77Watt1;
            state.LightBulbHalogen77Watt2 = LightBulbHalogen77Watt2;
            state.LightBulbLED18Watt1 = LightBulbLED18Watt1;
            state.LightBulbLED18Watt2 = LightBulbLED18Watt2;
            // EVG is written here. The terrarium has separate EVG, EVGInput, EVGOutput and
            // HolderEVG members, and StackEVG_PetShop also has its own line. That makes six
            // EVG-named assignments in this group.
            state.EVG = EVG;
            state.ScrewDriver_Cross = ScrewDriver_Cross;
            state.CageFakeParrot_PetShop = CageFakeParrot_PetShop;
            state.LightBarT5_PetShop_Freshwater = LightBarT5_PetShop_Freshwater;
            state.LightBulb1_PetShop_Seawater = LightBulb1_PetShop_Seawater;
            state.LightBulb2_PetShop_Seawater = LightBulb2_PetShop_Seawater;
            state.HolderEVG_PetShop_Terrarium = HolderEVG_PetShop_Terrarium;
            state.ShelfSign_PetShop_Seawater = ShelfSign_PetShop_Seawater;
            // Freshwater fish are numbered 1 to 10 and seawater fish 1 to 5. Their lines are
            // scattered and out of order, for example Fish10 before Fish6, but each writes its own
            // member, so the order has no effect.
            state.Fish1_PetShop_Freshwater = Fish1_PetShop_Freshwater;
            state.ShelfSign_PetShop_Freshwater = ShelfSign_PetShop_Freshwater;
            state.Anemone1_PetShop_Seawater = Anemone1_PetShop_Seawater;
            state.Socket3_PetShop_Seawater = Socket3_PetShop_Seawater;
            state.Socket4_PetShop_Seawater = Socket4_PetShop_Seawater;
            state.Thermometer_PetShop_Seawater = Thermometer_PetShop_Seawater;
            state.Plug_PetShop_Freshwater = Plug_PetShop_Freshwater;
            state.Plug_PetShop_Seawater = Plug_PetShop_Seawater;
            state.LightBulb3_PetShop_Seawater = LightBulb3_PetShop_Seawater;
            state.LightBulb4_PetShop_Seawater = LightBulb4_PetShop_Seawater;
            state.Plug_PetShop_Terrarium = Plug_PetShop_Terrarium;
            state.Chameleon_PetShop_Terrarium = Chameleon_PetShop_Terrarium;
            // Each of the four bulb types has one Stack member: this line and the next two, plus
            // StackLightBulbHalogenMetal70Watt_PetShop written later. The three food stacks for
            // fish, parrot and rabbit follow straight after.
            state.StackLightBulb100Watt_PetShop = StackLightBulb100Watt_PetShop;
            state.StackLightBulbHalogen77Watt_PetShop = StackLightBulbHalogen77Watt_PetShop;
            state.StackLightBulbLED18Watt_PetShop = StackLightBulbLED18Watt_PetShop;
            state.StackFoodFish_PetShop = StackFoodFish_PetShop;
            state.StackFoodParrot_PetShop = StackFoodParrot_PetShop;
            state.StackFoodRabbit_PetShop = StackFoodRabbit_PetShop;
            state.ShelfSign_PetShop_Terrarium = ShelfSign_PetShop_Terrarium;
            state.LightBulbHalogenMetal70Watt1 = LightBulbHalogenMetal70Watt1;
            state.LightBulbHalogenMetal70Watt2 = LightBulbHalogenMetal70Watt2;
            state.StackLightBulbHalogenMetal70Watt_PetShop = StackLightBulbHalogenMetal70Watt_PetShop;
            state.Plug_PetShop_Waterpump = Plug_PetShop_Waterpump;
            // The terrarium's EVG and its input and output points are three separate members.
            // Storing the EVG does not store its two connection points.
            state.EVG_PetShop_Terrarium = EVG_PetShop_Terrarium;
            state.EVGInput_PetShop_Terrarium = EVGInput_PetShop_Terrarium;
            state.EVGOutput_PetShop_Terrarium = EVGOutput_PetShop_Terrarium;
            state.Fish1_PetShop_Seawater = Fish1_PetShop_Seawater;
            state.Fish2_PetShop_Seawater = Fish2_PetShop_Seawater;
            state.Fish2_PetShop_Freshwater = Fish2_PetShop_Freshwater;
            state.Fish3_PetShop_Freshwater = Fish3_PetShop_Freshwater;
            state.Fish4_PetShop_Freshwater = Fish4_PetShop_Freshwater;
            state.Fish10_PetShop_Freshwater = Fish10_PetShop_Freshwater;
            state.Fish3_PetShop_Seawater = Fish3_PetShop_Seawater;
            state.Fish5_PetShop_Seawater = Fish5_PetShop_Seawater;
            state.Fish4_PetShop_Seawater = Fish4_PetShop_Seawater;
            state.Fish6_PetShop_Freshwater = Fish6_PetShop_Freshwater;
            state.Fish5_PetShop_Freshwater = Fish5_PetShop_Freshwater;
            state.Fish7_PetShop_Freshwater = Fish7_PetShop_Freshwater;
            state.Fish9_PetShop_Freshwater = Fish9_PetShop_Freshwater;
            state.Fish8_PetShop_Freshwater = Fish8_PetShop_Freshwater;
            // The two rabbits are separate members. The same is true of the sea creatures in this
            // group: Anemone1 to Anemone3 and Coral1 to Coral3, six assignments spread over the
            // group.
            state.Rabbit1_PetShop = Rabbit1_PetShop;
            state.Rabbit2_PetShop = Rabbit2_PetShop;
            state.StackEVG_PetShop = StackEVG_PetShop;
            state.Coral1_PetShop_Seawater = Coral1_PetShop_Seawater;
            state.Anemone2_PetShop_Seawater = Anemone2_PetShop_Seawater;
            state.Anemone3_PetShop_Seawater = Anemone3_PetShop_Seawater;
            state.Coral2_PetShop_Seawater = Coral2_PetShop_Seawater;
            state.Coral3_PetShop_Seawater = Coral3_PetShop_Seawater;
            state.DispenserHandkerchiefs_PetShop = DispenserHandkerchiefs_PetShop;
            state.AntonStart_PetShop = AntonStart_PetShop;
            state.AntonAquarium_PetShop = AntonAquarium_PetShop;

            // The MallRight group holds its doors, signs, escalators and a teleport pair. Each
            // teleport has a trigger and a target for both Up and Down, and all four are stored as
            // separate members.
            state.DispenserCigarettes_MallRight = DispenserCigarettes_MallRight;
            state.PackageCigarettes = PackageCigarettes;
            state.NecklaceShell = NecklaceShell;
            state.Necklace = Necklace;
            state.Banana = Banana;
            state.DoorToEntrance_MallRight = DoorToEntrance_MallRight;
            state.DoorToPetShop_MallRight = DoorToPetShop_MallRight;
            state.DoorToMusicStore_MallRight = DoorToMusicStore_MallRight;
            state.PosterIsland_MallRight = PosterIsland_MallRight;
            state.HolderBling_MallRight = HolderBling_MallRight;
            state.DispenserSlit_MallRight = DispenserSlit_MallRight;
            state.SignTravelAgency_MallRight = SignTravelAgency_MallRight;
            // TriggerTeleportDown/Up and TeleportTargetDown/Up are four members. The same
            // four-part pattern appears for MallLeft, and Landscape has two sets of it (First and
            // Second), so each place needs all four lines.
            state.TriggerTeleportDown_MallRight = TriggerTeleportDown_MallRight;
            state.TriggerTeleportUp_MallRight = TriggerTeleportUp_MallRight;
            state.TeleportTargetDown_MallRight = TeleportTargetDown_MallRight;
            state.TeleportTargetUp_MallRight = TeleportTargetUp_MallRight;
            state.Escalators_MallRight = Escalators_MallRight;
            state.SignVeggie_MallRight = SignVeggie_MallRight;
            state.DoorBlingBling_MallRight = DoorBlingBling_MallRight;

            // The RepairCafe group uses four materials: TPC, PLA, ASA and WOOD. Each material has
            // a Stack, a Plastic, a Gear and a Sign member, sixteen assignments in all, written in
            // mixed order across the group.
            state.Door_RepairCafe = Door_RepairCafe;
            state.CoffeeBeans = CoffeeBeans;
            state.CoffeeMaker_RepairCafe = CoffeeMaker_RepairCafe;
            state.ScrewDriver_Slit = ScrewDriver_Slit;
            state.Multimeter_RepairCafe_WorkBench = Multimeter_RepairCafe_WorkBench;
            state.Scale_RepairCafe_WorkBench = Scale_RepairCafe_WorkBench;
            // The multimeter has a red and a black cable, and the charger has a red and a black
            // cable of its own. Later there are red and black string cables as well. Each colour
            // of each device is its own member.
            state.CableRedMultimeter_RepairCafe_WorkBench = CableRedMultimeter_RepairCafe_WorkBench;
            state.CableBlackMultimeter_RepairCafe_WorkBench = CableBlackMultimeter_RepairCafe_WorkBench;
            state.SolarCellBreakage = SolarCellBreakage;
            state.StackSolarBreakageCells_RepairCafe_WorkBench = StackSolarBreakageCells_RepairCafe_WorkBench;
            state.SolderingIron_RepairCafe_WorkBench = SolderingIron_RepairCafe_WorkBench;
            state.CableCharger_RepairCafe_WorkBench = CableCharger_RepairCafe_WorkBench;
            state.CableRedCharger_RepairCafe_WorkBench = CableRedCharger_RepairCafe_WorkBench;
            state.CableBlackCharger_RepairCafe_WorkBench = CableBlackCharger_RepairCafe_WorkBench;
            state.PhaseMeter = PhaseMeter;
            state.BandMetal = BandMetal;
            state.StackSolder_RepairCafe_WorkBench = StackSolder_RepairCafe_WorkBench;
            state.SolarCharger = SolarCharger;
            state.StackTPC_RepairCafe = StackTPC_RepairCafe;
            state.StackPLA_RepairCafe = StackPLA_RepairCafe;
            state.StackASA_RepairCafe = StackASA_RepairCafe;
            state.StackWOOD_RepairCafe = StackWOOD_RepairCafe;
            state.PlasticASA = PlasticASA;
            state.PlasticPLA = PlasticPLA;
            state.GearTPC = GearTPC;
            state.GearWOOD = GearWOOD;
            state.GearASA = GearASA;
            state.GearPLA = GearPLA;
            state.PlasticTPC = PlasticTPC;
            state.PlasticWOOD = PlasticWOOD;
            state.Printer3D_RepairCafe = Printer3D_RepairCafe;
            state.StackBandMetal_RepairCafe_WorkBench = StackBandMetal_RepairCafe_WorkBench;
            // The three trash cans (Yellow, Blue, Green) are separate members, written one after
            // another.
            state.TrashcanYellow_RepairCafe = TrashcanYellow_RepairCafe;
            state.TrashcanBlue_RepairCafe = TrashcanBlue_RepairCafe;
            state.TrashcanGreen_RepairCafe = TrashcanGreen_RepairCafe;
            state.NoteBox_RepairCafe = NoteBox_RepairCafe;
            state.NoteLookingFor_RepairCafe = NoteLookingFor_RepairCafe;
            state.SolarCharger_RepairCafe_WorkBench = SolarCharger_RepairCafe_WorkBench;
            state.FlashDrive = FlashDrive;
            // CompleteCell1 to CompleteCell10 are ten members written one per line. The integers
            // SolarChargerProgress_CompletedCells and SolarCharger_CellsWorking are not counted
            // from them here; each is read from its own holder in the last block.
            state.CompleteCell1_RepairCafe_WorkBench = CompleteCell1_RepairCafe_WorkBench;
            state.CompleteCell2_RepairCafe_WorkBench = CompleteCell2_RepairCafe_WorkBench;
            state.CompleteCell3_RepairCafe_WorkBench = CompleteCell3_RepairCafe_WorkBench;
            state.CompleteCell4_RepairCafe_WorkBench = CompleteCell4_RepairCafe_WorkBench;
            state.CompleteCell5_RepairCafe_WorkBench = CompleteCell5_RepairCafe_WorkBench;
            state.CompleteCell6_RepairCafe_WorkBench = CompleteCell6_RepairCafe_WorkBench;
            state.CompleteCell7_RepairCafe_WorkBench = CompleteCell7_RepairCafe_WorkBench;
            state.CompleteCell8_RepairCafe_WorkBench = CompleteCell8_RepairCafe_WorkBench;
            state.CompleteCell9_RepairCafe_WorkBench = CompleteCell9_RepairCafe_WorkBench;
            state.CompleteCell10_RepairCafe_WorkBench = CompleteCell10_RepairCafe_WorkBench;
            // CraftedCell, CraftedMetal and the two CraftedSolder members are written next. After
            // them come the Mat, the two side CheckCell members and CheckCell itself, each as its
            // own line.
            state.CraftedCell_RepairCafe_WorkBench = CraftedCell_RepairCafe_WorkBench;
            state.CraftedMetal_RepairCafe_WorkBench = CraftedMetal_RepairCafe_WorkBench;
            state.CraftedSolder1_RepairCafe_WorkBench = CraftedSolder1_RepairCafe_WorkBench;
            state.CraftedSolder2_RepairCafe_WorkBench = CraftedSolder2_RepairCafe_WorkBench;
            state.Mat_RepairCafe_WorkBench = Mat_RepairCafe_WorkBench;
            state.CheckCellLeft_RepairCafe_WorkBench = CheckCellLeft_RepairCafe_WorkBench;
            state.CheckCellRight_RepairCafe_WorkBench = CheckCellRight_RepairCafe_WorkBench;
            state.CheckCell_RepairCafe_WorkBench = CheckCell_RepairCafe_WorkBench;
            state.WorkBench_RepairCafe = WorkBench_RepairCafe;
            // SolderCharger1 and SolderCharger2 are entities stored here. Their Placed flags are
            // separate Boolean holders, SolarChargerProgress_SolderCharger1Placed and
            // ..._SolderCharger2Placed, saved in the last block.
            state.SolderCharger1_RepairCafe_WorkBench = SolderCharger1_RepairCafe_WorkBench;
            state.SolderCharger2_RepairCafe_WorkBench = SolderCharger2_RepairCafe_WorkBench;
            state.SignRecycling_RepairCafe = SignRecycling_RepairCafe;
            state.SignASA_RepairCafe = SignASA_RepairCafe;
            state.SignTPC_RepairCafe = SignTPC_RepairCafe;
            state.SignPLA_RepairCafe = SignPLA_RepairCafe;
            state.SignWOOD_RepairCafe = SignWOOD_RepairCafe;
            state.Tires_RepairCafe = Tires_RepairCafe;
            state.SolderCable_RepairCafe_WorkBench = SolderCable_RepairCafe_WorkBench;
            state.NoteSolder_RepairCafe_WorkBench = NoteSolder_RepairCafe_WorkBench;
            state.NoteConnections_RepairCafe_WorkBench = NoteConnections_RepairCafe_WorkBench;
            state.CableStump_RepairCafe_WorkBench = CableStump_RepairCafe_WorkBench;
            state.CableRedString_RepairCafe_WorkBench = CableRedString_RepairCafe_WorkBench;
            state.CableBlackString_RepairCafe_WorkBench = CableBlackString_RepairCafe_WorkBench;
            state.CellFlipper_RepairCafe_WorkBench = CellFlipper_RepairCafe_WorkBench;
            state.OnursCup_RepairCafe = OnursCup_RepairCafe;
            // The two ring spanners and BatteryEBike close the RepairCafe group. The battery's
            // ChargeStatus and ChargeStep are integers saved later through their holders.
            state.RingSpannerTen = RingSpannerTen;
            state.RingSpannerEight = RingSpannerEight;
            state.BatteryEBike = BatteryEBike;

            // The MusicStore group covers the ventilation assembly, which has two cross screws,
            // four hexagon screws and two imbus screws. It also has two clamp slots and four gear
            // slots, making fourteen screw and slot assignments. The integer loose-screw counts
            // are saved separately in the last block.
            state.Door_MusicStore = Door_MusicStore;
            state.GearBroken = GearBroken;
            state.SwitchTest_MusicStore_Ventilation = SwitchTest_MusicStore_Ventilation;
            state.SwitchRun_MusicStore_Ventilation = SwitchRun_MusicStore_Ventilation;
            state.ClampDevice_MusicStore_Ventilation = ClampDevice_MusicStore_Ventilation;
            state.ScrewCross1_MusicStore_Ventilation = ScrewCross1_MusicStore_Ventilation;
            state.ScrewCross2_MusicStore_Ventilation = ScrewCross2_MusicStore_Ventilation;
            state.ScrewHexagon1_MusicStore_Ventilation = ScrewHexagon1_MusicStore_Ventilation;
            state.ScrewHexagon2_MusicStore_Ventilation = ScrewHexagon2_MusicStore_Ventilation;
            state.ScrewHexagon3_MusicStore_Ventilation = ScrewHexagon3_MusicStore_Ventilation;
            state.ScrewHexagon4_MusicStore_Ventilation = ScrewHexagon4_MusicStore_Ventilation;
            state.Ladder = Ladder;
            state.Chair = Chair;
            state.Boxes = Boxes;
            state.Plug_MusicStore = Plug_MusicStore;
            state.Socket_MusicStore = Socket_MusicStore;
            state.HolderGear_MusicStore_Ventilation = HolderGear_MusicStore_Ventilation;
            state.VentilationBox_MusicStore = VentilationBox_MusicStore;
            state.Gear_MusicStore_Ventilation = Gear_MusicStore_Ventilation;
            // StancePosition1 to StancePosition4 and Shelf1 to Shelf5 are fixed numbered sets of
            // four and five members. Each member is written on its own line.
            state.StancePosition1_MusicStore = StancePosition1_MusicStore;
            state.StancePosition2_MusicStore = StancePosition2_MusicStore;
            state.StancePosition3_MusicStore = StancePosition3_MusicStore;
            state.StancePosition4_MusicStore = StancePosition4_MusicStore;
            state.ScrewSlotClamp1_MusicStore_Ventilation = ScrewSlotClamp1_MusicStore_Ventilation;
            state.ScrewSlotClamp2_MusicStore_Ventilation = ScrewSlotClamp2_MusicStore_Ventilation;
            state.ScrewSlotGear1_MusicStore_Ventilation = ScrewSlotGear1_MusicStore_Ventilation;
            state.ScrewSlotGear2_MusicStore_Ventilation = ScrewSlotGear2_MusicStore_Ventilation;
            state.ScrewSlotGear3_MusicStore_Ventilation = ScrewSlotGear3_MusicStore_Ventilation;
            state.ScrewSlotGear4_MusicStore_Ventilation = ScrewSlotGear4_MusicStore_Ventilation;
            state.RecordPlayer_MusicStore = RecordPlayer_MusicStore;
            state.Shelf1_MusicStore = Shelf1_MusicStore;
            state.Shelf2_MusicStore = Shelf2_MusicStore;
            state.Shelf3_MusicStore = Shelf3_MusicStore;
            state.Shelf4_MusicStore = Shelf4_MusicStore;
            state.Shelf5_MusicStore = Shelf5_MusicStore;
            // Lid_MusicStore_Ventilation and RingSpanner_MusicStore_Ventilation are separate from
            // the PetShop waterpump lid and the loose RingSpannerTen and RingSpannerEight members.
            // Names that share a word are still distinct members.
            state.Lid_MusicStore_Ventilation = Lid_MusicStore_Ventilation;
            state.RingSpanner_MusicStore_Ventilation = RingSpanner_MusicStore_Ventilation;
            state.ScrewImbus1_MusicStore_Ventilation = ScrewImbus1_MusicStore_Ventilation;
            state.ScrewImbus2_MusicStore_Ventilation = ScrewImbus2_MusicStore_Ventilation;
            state.VinylBroken_MusicStore = VinylBroken_MusicStore;
            state.CashRegister_MusicStore = CashRegister_MusicStore;
            state.LadderAdjuster_MusicStore = LadderAdjuster_MusicStore;

            // The OutdoorStore group holds the lamp wiring: two lamp cables and three ceiling
            // cables. It also has six terminal screws and six strip holes. The holder block saves
            // LampInstallation_SnappedCables and LampInstallation_TightenedCables as integers.
            state.Door_OutdoorStore = Door_OutdoorStore;
            state.Fountain_OutdoorStore = Fountain_OutdoorStore;
            state.Plant_OutdoorStore = Plant_OutdoorStore;
            state.LampLoose = LampLoose;
            state.Descender = Descender;
            state.Carabiner = Carabiner;
            state.ClimbingGear = ClimbingGear;
            state.DescenderCarabiner = DescenderCarabiner;
            state.Rope_OutdoorStore = Rope_OutdoorStore;
            state.CablesLamp_OutdoorStore = CablesLamp_OutdoorStore;
            state.CableLamp1_OutdoorStore_Lamp = CableLamp1_OutdoorStore_Lamp;
            state.CableCeiling1_OutdoorStore_Lamp = CableCeiling1_OutdoorStore_Lamp;
            state.CableLamp2_OutdoorStore_Lamp = CableLamp2_OutdoorStore_Lamp;
            state.CableCeiling2_OutdoorStore_Lamp = CableCeiling2_OutdoorStore_Lamp;
            state.CableCeiling3_OutdoorStore_Lamp = CableCeiling3_OutdoorStore_Lamp;
            // ScrewTerminal1 to ScrewTerminal4 and TerminalStripHole1 to TerminalStripHole4 are
            // written here. Numbers 5 and 6 of both come a few lines later, after TerminalStrip,
            // giving six of each.
            state.ScrewTerminal1 = ScrewTerminal1;
            state.ScrewTerminal2 = ScrewTerminal2;
            state.ScrewTerminal3 = ScrewTerminal3;
            state.ScrewTerminal4 = ScrewTerminal4;
            state.TerminalStripHole1 = TerminalStripHole1;
            state.TerminalStripHole2 = TerminalStripHole2;
            state.TerminalStripHole3 = TerminalStripHole3;
            state.TerminalStripHole4 = TerminalStripHole4;
            state.ClimbingWall_OutdoorStore = ClimbingWall_OutdoorStore;
            state.TerminalStrip = TerminalStrip;
            state.TerminalStripObj_OutdoorStore_Lamp = TerminalStripObj_OutdoorStore_Lamp;
            state.ScrewTerminal5 = ScrewTerminal5;
            state.ScrewTerminal6 = ScrewTerminal6;
            state.TerminalStripHole5 = TerminalStripHole5;
            state.TerminalStripHole6 = TerminalStripHole6;
            state.SolarBoiler_OutdoorStore = SolarBoiler_OutdoorStore;
            state.SolarSign_OutdoorStore = SolarSign_OutdoorStore;
            state.Window_OutdoorStore = Window_OutdoorStore;
            state.SignNoBirds_OutdoorStore = SignNoBirds_OutdoorStore;
            // There are six route signs (Parrot, Banana, Noob, Tonys, Island, Light), each a
            // separate member. The two wrong ropes follow as their own members, distinct from
            // Rope_OutdoorStore.
            state.SignRouteParrot_OutdoorStore = SignRouteParrot_OutdoorStore;
            state.SignRouteBanana_OutdoorStore = SignRouteBanana_OutdoorStore;
            state.SignRouteNoob_OutdoorStore = SignRouteNoob_OutdoorStore;
            state.SignRouteTonys_OutdoorStore = SignRouteTonys_OutdoorStore;
            state.SignRouteIsland_OutdoorStore = SignRouteIsland_OutdoorStore;
            state.SignRouteLight_OutdoorStore = SignRouteLight_OutdoorStore;
            state.RopeWrongOne_OutdoorStore = RopeWrongOne_OutdoorStore;
            state.RopeWrongTwo_OutdoorStore = RopeWrongTwo_OutdoorStore;
            state.Boat_OutdoorStore = Boat_OutdoorStore;
            state.Helmets_OutdoorStore = Helmets_OutdoorStore;
            state.SignRules_OutdoorStore = SignRules_OutdoorStore;
            state.Note_OutdoorStore = Note_OutdoorStore;
            state.Fusebox_OutdoorStore = Fusebox_OutdoorStore;
            state.LampLight_OutdoorStore_Lamp = LampLight_OutdoorStore_Lamp;
            // The three monkey start points in the OutdoorStore close the group. They are stored
            // like any other entity.
            state.StartClimbingMonkey_OutdoorStore = StartClimbingMonkey_OutdoorStore;
            state.StartSittingMonkey_OutdoorStore = StartSittingMonkey_OutdoorStore;
            state.StartEatingMonkey_OutdoorStore = StartEatingMonkey_OutdoorStore;

            // The MallEntrance group includes the charging station parts and the car parts. It has
            // four country displays and a good and a bad power source. The holder block saves
            // ECar_ChargeProgress and ECar_ChargeStatus as integers.
            state.DoorToOutside_MallEntrance = DoorToOutside_MallEntrance;
            state.DoorToRight_MallEntrance = DoorToRight_MallEntrance;
            state.DoorToLeft_MallEntrance = DoorToLeft_MallEntrance;
            state.SignPenguin_MallEntrance = SignPenguin_MallEntrance;
            state.SignBattery_MallEntrance = SignBattery_MallEntrance;
            state.SignMap_MallEntrance = SignMap_MallEntrance;
            state.EBike_MallEntrance = EBike_MallEntrance;
            // BatteryCharger1 and BatteryCharger2 are two members. StationConnector and
            // StationFiller are stored apart from the loose Filler and Connector members further
            // down.
            state.BatteryCharger1_MallEntrance = BatteryCharger1_MallEntrance;
            state.BatteryCharger2_MallEntrance = BatteryCharger2_MallEntrance;
            state.SignBusStop_MallEntrance = SignBusStop_MallEntrance;
            state.PowerSourceGood_MallEntrance = PowerSourceGood_MallEntrance;
            state.PowerSourceBad_MallEntrance = PowerSourceBad_MallEntrance;
            state.StationConnector_MallEntrance = StationConnector_MallEntrance;
            state.StationFiller_MallEntrance = StationFiller_MallEntrance;
            state.CarMotor_MallEntrance = CarMotor_MallEntrance;
            state.SoundChanger_MallEntrance = SoundChanger_MallEntrance;
            state.CarHood_MallEntrance = CarHood_MallEntrance;
            state.CarStarter_MallEntrance = CarStarter_MallEntrance;
            state.CarChargeBox_MallEntrance = CarChargeBox_MallEntrance;
            state.DisplayUSA_MallEntrance = DisplayUSA_MallEntrance;
            state.DisplayChina_MallEntrance = DisplayChina_MallEntrance;
            state.DisplayNorway_MallEntrance = DisplayNorway_MallEntrance;
            state.DisplayGermany_MallEntrance = DisplayGermany_MallEntrance;
            state.Station_MallEntrance = Station_MallEntrance;
            state.WireStripper = WireStripper;
            state.StationLamp_MallEntrance = StationLamp_MallEntrance;
            state.Filler = Filler;
            state.Connector = Connector;
            state.LicensePlate_MallEntrance = LicensePlate_MallEntrance;

            // The MallOutside group is seven members, from IceCream to SignMaH_MallOutside.
            state.IceCream = IceCream;
            state.Bike_MallOutside = Bike_MallOutside;
            state.Door_MallOutside = Door_MallOutside;
            state.AshTray_MallOutside = AshTray_MallOutside;
            state.CarIce_MallOutside = CarIce_MallOutside;
            state.SignSmoke_MallOutside = SignSmoke_MallOutside;
            state.SignMaH_MallOutside = SignMaH_MallOutside;

            // The DreamWorld group has thirteen members. The leash has a top and a monkey end, and
            // each end has its own Snap member, so there are four leash assignments.
            state.DreamPencil = DreamPencil;
            state.Switch_DreamWorld = Switch_DreamWorld;
            state.Bed_DreamWorld = Bed_DreamWorld;
            state.PostCardHolder_DreamWorld = PostCardHolder_DreamWorld;
            // DreamPostCard and DreamPostCardComplete are two separate members, and both are
            // written.
            state.DreamPostCard = DreamPostCard;
            state.DreamPostCardComplete = DreamPostCardComplete;
            state.Gate_DreamWorld = Gate_DreamWorld;
            state.DreamScissors = DreamScissors;
            state.TriggerWalkTutorial_DreamWorld = TriggerWalkTutorial_DreamWorld;
            state.LeashTop_DreamWorld = LeashTop_DreamWorld;
            state.LeashTopSnap_DreamWorld = LeashTopSnap_DreamWorld;
            state.LeashMonkey_DreamWorld = LeashMonkey_DreamWorld;
            state.LeashMonkeySnap_DreamWorld = LeashMonkeySnap_DreamWorld;

            // The MallLeft group has the same Up and Down teleport trigger and target set as
            // MallRight, plus three StartMonkey members. Monkey, MonkeyFree and MonkeyNecklace are
            // distinct members. The integer MonkeyStatus_StatusID is saved in the last block.
            state.IDCard = IDCard;
            state.MachineIDCards_MallLeft = MachineIDCards_MallLeft;
            state.Monkey = Monkey;
            state.ChainMonkey_MallLeft = ChainMonkey_MallLeft;
            state.DoorToEntrance_MallLeft = DoorToEntrance_MallLeft;
            state.DoorToRepairCafe_MallLeft = DoorToRepairCafe_MallLeft;
            state.DoorToOutdoorStore_MallLeft = DoorToOutdoorStore_MallLeft;
            state.MonkeyFree = MonkeyFree;
            state.SignCircus_MallLeft = SignCircus_MallLeft;
            state.StoreSecondHand_MallLeft = StoreSecondHand_MallLeft;
            state.Toilet_MallLeft = Toilet_MallLeft;
            state.TriggerTeleportUp_MallLeft = TriggerTeleportUp_MallLeft;
            state.TriggerTeleportDown_MallLeft = TriggerTeleportDown_MallLeft;
            state.TeleportTargetDown_MallLeft = TeleportTargetDown_MallLeft;
            state.TeleportTargetUp_MallLeft = TeleportTargetUp_MallLeft;
            state.Ball_MallLeft = Ball_MallLeft;
            state.Escalators_MallLeft = Escalators_MallLeft;
            state.StartMonkeyTable = StartMonkeyTable;
            state.StartMonkeyBush = StartMonkeyBush;
            state.StartMonkeyChain = StartMonkeyChain;
            state.MonkeyNecklace = MonkeyNecklace;
            state.AfterToilet_MallLeft = AfterToilet_MallLeft;

            // The Landscape and HydroDam group has two teleport sets, First and Second. That is
            // four targets and four triggers, each on its own line.
            state.WEA_Landscape = WEA_Landscape;
            state.House_Landscape = House_Landscape;
            state.HydroDam_Landscape = HydroDam_Landscape;
            state.TeleportTargetUpFirst_Landscape = TeleportTargetUpFirst_Landscape;
            state.TeleportTargetDownFirst_Landscape = TeleportTargetDownFirst_Landscape;
            state.TeleportTargetDownSecond_Landscape = TeleportTargetDownSecond_Landscape;
            state.TeleportTargetUpSecond_Landscape = TeleportTargetUpSecond_Landscape;
            state.TriggerTeleportDownSecond_Landscape = TriggerTeleportDownSecond_Landscape;
            state.TriggerTeleportUpSecond_Landscape = TriggerTeleportUpSecond_Landscape;
            state.TriggerTeleportDownFirst_Landscape = TriggerTeleportDownFirst_Landscape;
            state.TriggerTeleportUpFirst_Landscape = TriggerTeleportUpFirst_Landscape;
            // Four start members for two cast members at two spots (WEA and Beach) follow. Each
            // pairing is a separate member.
            state.KikiStartWEA_Landscape = KikiStartWEA_Landscape;
            state.KikiStartBeach_Landscape = KikiStartBeach_Landscape;
            state.SerenaStartBeach_Landscape = SerenaStartBeach_Landscape;
            state.SerenaStartWEA_Landscape = SerenaStartWEA_Landscape;
            state.SignWEA_Landscape = SignWEA_Landscape;
            state.SignDam_Landscape = SignDam_Landscape;
            state.SignHouse_Landscape = SignHouse_Landscape;
            state.TravelBoat_Landscape = TravelBoat_Landscape;
            state.Backpacks_Landscape = Backpacks_Landscape;
            state.RotorBlades_Landscape = RotorBlades_Landscape;
            state.MotorHydro_HydroDam = MotorHydro_HydroDam;
            state.Billboard_HydroDam = Billboard_HydroDam;
            state.LadderIsland = LadderIsland;
            state.GateHydro_HydroDam = GateHydro_HydroDam;
            state.River_HydroDam = River_HydroDam;
            state.Boat_HydroDam = Boat_HydroDam;
            // MotorHydro_HydroDam_Motor is a separate member from MotorHydro_HydroDam, and both
            // are written. The switch and light of the motor follow.
            state.MotorHydro_HydroDam_Motor = MotorHydro_HydroDam_Motor;
            state.SwitchHydro_HydroDam_Motor = SwitchHydro_HydroDam_Motor;
            state.LightHydro_HydroDam_Motor = LightHydro_HydroDam_Motor;
            state.SignPosts_HydroDam = SignPosts_HydroDam;
            state.Lake_HydroDam = Lake_HydroDam;
            state.StartBeach_HydroDam = StartBeach_HydroDam;
            state.StartJungle_HydroDam = StartJungle_HydroDam;
            state.StartOcean_HydroDam = StartOcean_HydroDam;
            state.BeeSwarm_HydroDam = BeeSwarm_HydroDam;

            // The House group spans HouseIndoors, HouseOutdoors and HouseRoof. BulbLED and
            // LampHouse are numbered 1 to 3 but written out of order (1, 3, 2 and 3, 1, 2). Each
            // still targets its own member.
            state.StackBulbLED_HouseIndoors = StackBulbLED_HouseIndoors;
            state.BulbLED1 = BulbLED1;
            state.BulbLED3 = BulbLED3;
            state.BulbLED2 = BulbLED2;
            state.LampHouse3_HouseIndoors = LampHouse3_HouseIndoors;
            state.LampHouse1_HouseIndoors = LampHouse1_HouseIndoors;
            state.LampHouse2_HouseIndoors = LampHouse2_HouseIndoors;
            state.Rag = Rag;
            state.WaterTap_HouseIndoors = WaterTap_HouseIndoors;
            // Pot, PotWater and PotBoiling, and later Cup and CupTea, are separate members. Every
            // one of them is written, not only the one that applies at save time.
            state.Pot = Pot;
            state.Cup = Cup;
            state.PipeWater_HouseIndoors = PipeWater_HouseIndoors;
            state.MapHouse_HouseIndoors = MapHouse_HouseIndoors;
            state.FanCeiling_HouseIndoors = FanCeiling_HouseIndoors;
            state.TankWater_HouseIndoors = TankWater_HouseIndoors;
            state.Radio_HouseIndoors = Radio_HouseIndoors;
            state.BoilerWater_HouseIndoors = BoilerWater_HouseIndoors;
            state.ControllerEnergy_HouseIndoors = ControllerEnergy_HouseIndoors;
            state.FuseboxHouse_HouseIndoors = FuseboxHouse_HouseIndoors;
            // The map has two tiny bulbs and six sketches (Panels, Fusebox, Controller,
            // Calculator, WEA, House). They are written as eight separate members.
            state.TinyBulb1_HouseIndoors_Map = TinyBulb1_HouseIndoors_Map;
            state.TinyBulb2_HouseIndoors_Map = TinyBulb2_HouseIndoors_Map;
            state.PotWater = PotWater;
            state.PotBoiling = PotBoiling;
            state.CupTea = CupTea;
            state.DoorToToolRoom_HouseIndoors = DoorToToolRoom_HouseIndoors;
            state.DoorToHouseOutside_HouseIndoors = DoorToHouseOutside_HouseIndoors;
            state.SwitchLights_HouseIndoors = SwitchLights_HouseIndoors;
            state.ValveTank_HouseIndoors = ValveTank_HouseIndoors;
            state.Gloves = Gloves;
            state.KeyToolRoom = KeyToolRoom;
            state.DoorSinkRight_HouseIndoors = DoorSinkRight_HouseIndoors;
            state.DoorCupboardLeft_HouseIndoors = DoorCupboardLeft_HouseIndoors;
            state.Mixer = Mixer;
            state.SketchPanels_HouseIndoors_Map = SketchPanels_HouseIndoors_Map;
            state.SketchFusebox_HouseIndoors_Map = SketchFusebox_HouseIndoors_Map;
            state.SketchController_HouseIndoors_Map = SketchController_HouseIndoors_Map;
            state.SketchCalculator_HouseIndoors_Map = SketchCalculator_HouseIndoors_Map;
            state.SketchWEA_HouseIndoors_Map = SketchWEA_HouseIndoors_Map;
            state.SketchHouse_HouseIndoors_Map = SketchHouse_HouseIndoors_Map;
            state.BackpackWall_HouseIndoors = BackpackWall_HouseIndoors;
            state.StartKitchen_HouseIndoors = StartKitchen_HouseIndoors;
            state.StartFusebox_HouseIndoors = StartFusebox_HouseIndoors;
            state.FloorBackpacks_HouseIndoors = FloorBackpacks_HouseIndoors;
            state.StartMyraFloor_HouseIndoors = StartMyraFloor_HouseIndoors;
            state.StartMyraBed_HouseIndoors = StartMyraBed_HouseIndoors;
            state.BackpacksFriends_HouseIndoors = BackpacksFriends_HouseIndoors;
            state.Lock_HouseIndoors = Lock_HouseIndoors;
            state.ThermometerHouse_HouseOutdoors = ThermometerHouse_HouseOutdoors;
            state.SolarBoilerHouse_HouseOutdoors = SolarBoilerHouse_HouseOutdoors;
            state.LadderHouse_HouseOutdoors = LadderHouse_HouseOutdoors;
            state.Crowbar = Crowbar;
            state.DoorToInside_HouseOutdoors = DoorToInside_HouseOutdoors;
            state.SignPost_HouseOutdoors = SignPost_HouseOutdoors;
            state.LadderHolder_HouseOutdoors = LadderHolder_HouseOutdoors;
            state.StartMonkeyFloor_HouseOutdoors = StartMonkeyFloor_HouseOutdoors;
            state.StartMonkeyRoof_HouseOutdoors = StartMonkeyRoof_HouseOutdoors;
            state.StartKikiFire_HouseOutdoors = StartKikiFire_HouseOutdoors;
            state.StartMyraFire_HouseOutdoors = StartMyraFire_HouseOutdoors;
            state.StartKikiInitial_HouseOutdoors = StartKikiInitial_HouseOutdoors;
            state.StartMyraInitial_HouseOutdoors = StartMyraInitial_HouseOutdoors;
            state.CampFire_HouseOutdoors = CampFire_HouseOutdoors;
            state.StartSerenaFire_HouseOutdoors = StartSerenaFire_HouseOutdoors;
            state.NightSky_HouseOutdoors = NightSky_HouseOutdoors;
            // The roof has five solar panels, PanelSolar1 to PanelSolar5. The shed has three test
            // panels, Good, Dirty and Bad, each paired with a RedSnapper member of the same word.
            // That makes eleven panel-related assignments.
            state.PanelSolar1_HouseRoof = PanelSolar1_HouseRoof;
            state.PanelSolar2_HouseRoof = PanelSolar2_HouseRoof;
            state.PanelSolar3_HouseRoof = PanelSolar3_HouseRoof;
            state.PanelSolar4_HouseRoof = PanelSolar4_HouseRoof;
            state.PanelSolar5_HouseRoof = PanelSolar5_HouseRoof;
            state.StoneWeights = StoneWeights;
            state.MultimeterIsland_HouseRoof_Shed = MultimeterIsland_HouseRoof_Shed;
            state.CableRedMultimeterIsland_HouseRoof_Shed = CableRedMultimeterIsland_HouseRoof_Shed;
            state.CableBlackMultimeterIsland_HouseRoof_Shed = CableBlackMultimeterIsland_HouseRoof_Shed;
            state.PanelSolarGood_HouseRoof_Shed = PanelSolarGood_HouseRoof_Shed;
            state.PanelSolarDirty_HouseRoof_Shed = PanelSolarDirty_HouseRoof_Shed;
            state.PanelSolarBad_HouseRoof_Shed = PanelSolarBad_HouseRoof_Shed;
            state.BoxPanelLeft_HouseRoof_Solarpanels = BoxPanelLeft_HouseRoof_Solarpanels;
            state.BoxPanelRight_HouseRoof_Solarpanels = BoxPanelRight_HouseRoof_Solarpanels;
            state.CablePanel1_HouseRoof_Solarpanels = CablePanel1_HouseRoof_Solarpanels;
            state.CablePanel2_HouseRoof_Solarpanels = CablePanel2_HouseRoof_Solarpanels;
            state.LadderDown_HouseRoof = LadderDown_HouseRoof;
            state.Shed_HouseRoof = Shed_HouseRoof;
            state.ControllerCables_HouseRoof = ControllerCables_HouseRoof;
            state.IntactPanel = IntactPanel;
            // SlotCheckMinus and SlotCheckPlus are the two test slots in the shed. They are stored
            // apart from the island multimeter and its red and black cables.
            state.SlotCheckMinus_HouseRoof_Shed = SlotCheckMinus_HouseRoof_Shed;
            state.SlotCheckPlus_HouseRoof_Shed = SlotCheckPlus_HouseRoof_Shed;
            state.TonBlack_HouseRoof = TonBlack_HouseRoof;
            state.RedSnapperDirty_HouseRoof_Shed = RedSnapperDirty_HouseRoof_Shed;
            state.RedSnapperBad_HouseRoof_Shed = RedSnapperBad_HouseRoof_Shed;
            state.RedSnapperGood_HouseRoof_Shed = RedSnapperGood_HouseRoof_Shed;
            state.StartLadder_HouseRoof = StartLadder_HouseRoof;
            state.StartEdge_HouseRoof = StartEdge_HouseRoof;
            
            // The ToolRoom and WEAGondola group holds tools, their chargers and three hardeners.
            // It ends at HatchRoof_WEAGondola.
            state.Brush = Brush;
            state.GlueBrush = GlueBrush;
            state.RollerPaint = RollerPaint;
            state.RollerWet = RollerWet;
            state.Fiberglass = Fiberglass;
            state.CanPaint = CanPaint;
            state.InstructionsWEA = InstructionsWEA;
            state.ToolDrill = ToolDrill;
            state.ToolGrinder = ToolGrinder;
            state.ChargerDrill_ToolRoom = ChargerDrill_ToolRoom;
            state.ChargerGrinder_ToolRoom = ChargerGrinder_ToolRoom;
            state.BucketGlue_ToolRoom = BucketGlue_ToolRoom;
            // Hardener1 to Hardener3 are three members, and InstructionsHardener is stored
            // separately from them.
            state.Hardener1 = Hardener1;
            state.Hardener2 = Hardener2;
            state.Hardener3 = Hardener3;
            state.InstructionsHardener = InstructionsHardener;
            state.DoorBack_ToolRoom = DoorBack_ToolRoom;
            state.DrillMixer = DrillMixer;
            state.AcrossSerena_ToolRoom = AcrossSerena_ToolRoom;
            state.Helmet = Helmet;
            state.CoverGearBox_WEAGondola = CoverGearBox_WEAGondola;
            state.Puller = Puller;
            state.WorkbenchCeramics_WEAGondola = WorkbenchCeramics_WEAGondola;
            state.Burner = Burner;
            state.BreakWEA_WEAGondola = BreakWEA_WEAGondola;
            state.PowerWEA_WEAGondola = PowerWEA_WEAGondola;
            state.BoxGears_WEAGondola = BoxGears_WEAGondola;
            state.HatchRoof_WEAGondola = HatchRoof_WEAGondola;

            // The WEA machine group has Gear, the broken gear, the hot gear, and the narrow, wide
            // and gear machine parts, each as its own member. It runs on to the WEAOutside eyelets
            // and the WEATower members.
            state.BoardSeat = BoardSeat;
            state.Binoculars = Binoculars;
            state.GearWEA = GearWEA;
            state.GearWEABroken_WEAGondola_Machine = GearWEABroken_WEAGondola_Machine;
            state.MachineWEANarrow_WEAGondola_Machine = MachineWEANarrow_WEAGondola_Machine;
            state.LadderWEA_WEAGondola = LadderWEA_WEAGondola;
            state.GearHotWEA = GearHotWEA;
            state.MachineWEAWide_WEAGondola_Machine = MachineWEAWide_WEAGondola_Machine;
            state.MachineWEAGear_WEAGondola_Machine = MachineWEAGear_WEAGondola_Machine;
            state.ManualWEA_WEAGondola = ManualWEA_WEAGondola;
            state.StartTower_WEAGondola = StartTower_WEAGondola;
            state.StartPlan_WEAGondola = StartPlan_WEAGondola;
            state.Wing_WEAGondola = Wing_WEAGondola;
            state.HatchFloor_WEAOutside = HatchFloor_WEAOutside;
            state.EyeletTop_WEAOutside = EyeletTop_WEAOutside;
            state.EyeletBottom_WEAOutside = EyeletBottom_WEAOutside;
            // The WEATower members (rotor damage, rotor hole, hanging bucket) end the entity part.
            // Every line after this reads a holder's property instead of the member itself.
            state.RotorDamage_WEATower = RotorDamage_WEATower;
            state.RotorHole_WEATower_Rotor = RotorHole_WEATower_Rotor;
            state.BucketHanging_WEATower = BucketHanging_WEATower;

            // From here on every line reads either .Integer or .Boolean from a holder and stores
            // that value, never the holder. If a holder is null, the member access throws and the
            // state is left with every earlier assignment already made. Each state member must
            // accept the type that its property returns.
            state.LampMirror_GirlRoom_usedLamp = LampMirror_GirlRoom_usedLamp.Integer;
            state.Lid_PetShop_Waterpump_LooseScrews = Lid_PetShop_Waterpump_LooseScrews.Integer;
            // MonkeyStatus_StatusID is saved as the holder's Integer. Nothing in this method
            // checks it against the Monkey or MonkeyFree entities saved above.
            state.MonkeyStatus_StatusID = MonkeyStatus_StatusID.Integer;
            // The eight Quiz_Fails members, one for each question from the 1st to the 8th, are all
            // read through Integer.
            state.Quiz_Fails1stQuestion = Quiz_Fails1stQuestion.Integer;
            state.Quiz_Fails2ndQuestion = Quiz_Fails2ndQuestion.Integer;
            state.Quiz_Fails3rdQuestion = Quiz_Fails3rdQuestion.Integer;
            state.Quiz_Fails4thQuestion = Quiz_Fails4thQuestion.Integer;
            state.Quiz_Fails5thQuestion = Quiz_Fails5thQuestion.Integer;
            state.Quiz_Fails6thQuestion = Quiz_Fails6thQuestion.Integer;
            state.Quiz_Fails7thQuestion = Quiz_Fails7thQuestion.Integer;
            state.Quiz_Fails8thQuestion = Quiz_Fails8thQuestion.Integer;
            // Both EBikeBattery values are read through Integer, and they are separate from the
            // BatteryEBike entity saved in the RepairCafe group.
            state.EBikeBattery_ChargeStatus = EBikeBattery_ChargeStatus.Integer;
            state.EBikeBattery_ChargeStep = EBikeBattery_ChargeStep.Integer;
            // There are five SkillSet values: BuildAndRepair, TechnicalKnowledge, GoodExplainer,
            // FunWithTechStuff and ExcitedAboutTechnology. All five are read through Integer.
            state.SkillSet_BuildAndRepair = SkillSet_BuildAndRepair.Integer;
            state.SkillSet_TechnicalKnowledge = SkillSet_TechnicalKnowledge.Integer;
            state.SkillSet_GoodExplainer = SkillSet_GoodExplainer.Integer;
            state.SkillSet_FunWithTechStuff = SkillSet_FunWithTechStuff.Integer;
            state.SkillSet_ExcitedAboutTechnology = SkillSet_ExcitedAboutTechnology.Integer;
            // Money_Owned is saved as the Integer of its holder. This method does no clamping or
            // check on it.
            state.Money_Owned = Money_Owned.Integer;
            // There are eighteen NPCs_ members. Four of them (LastQuizQuestion, KlaraBehaviour,
            // TonyImpressed, TalkedToAntonLarsson) are read through Integer, and the other
            // fourteen through Boolean.
            state.NPCs_GiuseppeHasCoffee = NPCs_GiuseppeHasCoffee.Boolean;
            state.NPCs_LastQuizQuestion = NPCs_LastQuizQuestion.Integer;
            state.NPCs_KlaraBehaviour = NPCs_KlaraBehaviour.Integer;
            state.NPCs_TonyImpressed = NPCs_TonyImpressed.Integer;
            state.NPCs_EnableBlingBling = NPCs_EnableBlingBling.Boolean;
            state.NPCs_KlaraExplainIntroPlayed = NPCs_KlaraExplainIntroPlayed.Boolean;
            state.NPCs_JoliesPrintDataCorrect = NPCs_JoliesPrintDataCorrect.Boolean;
            state.NPCs_GotScissorsQuest = NPCs_GotScissorsQuest.Boolean;
            state.NPCs_FoundSolarBoiler = NPCs_FoundSolarBoiler.Boolean;
            state.NPCs_GiuseppeOfferedIce = NPCs_GiuseppeOfferedIce.Boolean;
            state.NPCs_JokerGained = NPCs_JokerGained.Boolean;
            state.NPCs_JokerUsed = NPCs_JokerUsed.Boolean;
            // This member is read through Integer even though most of its neighbours use Boolean.
            // The state member therefore holds a number, and restoring it through Boolean would
            // not match what is saved here.
            state.NPCs_TalkedToAntonLarsson = NPCs_TalkedToAntonLarsson.Integer;
            state.NPCs_AcceptedAntonsHelp = NPCs_AcceptedAntonsHelp.Boolean;
            state.NPCs_GiuseppeWantsNecklace = NPCs_GiuseppeWantsNecklace.Boolean;
            state.NPCs_TalkedToLutzOutside = NPCs_TalkedToLutzOutside.Boolean;
            state.NPCs_TalkedToMyra = NPCs_TalkedToMyra.Boolean;
            state.NPCs_ToldAboutBulb = NPCs_ToldAboutBulb.Boolean;
            // The Fix groups read Integer values: three for Freshwater, three for Seawater, three
            // for Terrarium and four for Waterpump, thirteen in all. Each uses one of the five
            // SkillSet suffixes, but none of them is added into SkillSet here.
            state.FixFreshwater_BuildAndRepair = FixFreshwater_BuildAndRepair.Integer;
            state.FixFreshwater_FunWithTechStuff = FixFreshwater_FunWithTechStuff.Integer;
            state.FixFreshwater_ExcitedAboutTechnology = FixFreshwater_ExcitedAboutTechnology.Integer;
            state.FixSeawater_TechnicalKnowledge = FixSeawater_TechnicalKnowledge.Integer;
            state.FixSeawater_FunWithTechStuff = FixSeawater_FunWithTechStuff.Integer;
            state.FixSeawater_ExcitedAboutTechnology = FixSeawater_ExcitedAboutTechnology.Integer;
            state.FixTerrarium_TechnicalKnowledge = FixTerrarium_TechnicalKnowledge.Integer;
            state.FixTerrarium_FunWithTechStuff = FixTerrarium_FunWithTechStuff.Integer;
            state.FixTerrarium_ExcitedAboutTechnology = FixTerrarium_ExcitedAboutTechnology.Integer;
            state.FixWaterpump_BuildAndRepair = FixWaterpump_BuildAndRepair.Integer;
            state.FixWaterpump_FunWithTechStuff = FixWaterpump_FunWithTechStuff.Integer;
            state.FixWaterpump_ExcitedAboutTechnology = FixWaterpump_ExcitedAboutTechnology.Integer;
            state.FixWaterpump_GoodExplainer = FixWaterpump_GoodExplainer.Integer;
            // SolarCharger_CellsWorking is read from its own holder. It is not derived from the
            // ten CompleteCell entities saved above.
            state.SolarCharger_CellsWorking = SolarCharger_CellsWorking.Integer;
            // There are sixteen Vacation members, from SeenPoster to MyraWantsTea. All are read
            // through Boolean except WearsClimbGear.
            state.Vacation_SeenPoster = Vacation_SeenPoster.Boolean;
            state.Vacation_PushedBoat = Vacation_PushedBoat.Boolean;
            state.Vacation_SeenBillboard = Vacation_SeenBillboard.Boolean;
            state.Vacation_SeenMotor = Vacation_SeenMotor.Boolean;
            state.Vacation_SeenLockedWEA = Vacation_SeenLockedWEA.Boolean;
            state.Vacation_MadePlan = Vacation_MadePlan.Boolean;
            state.Vacation_CheckedElectricity = Vacation_CheckedElectricity.Boolean;
            state.Vacation_InformedMyra = Vacation_InformedMyra.Boolean;
            state.Vacation_WearsGloves = Vacation_WearsGloves.Boolean;
            state.Vacation_TroubleToFitGear = Vacation_TroubleToFitGear.Boolean;
            state.Vacation_CheckedTemperature = Vacation_CheckedTemperature.Boolean;
            state.Vacation_CompleteRepairGear = Vacation_CompleteRepairGear.Boolean;
            // WearsClimbGear is read through Integer, unlike the Boolean lines on each side of it,
            // so the saved value is a number rather than a flag.
            state.Vacation_WearsClimbGear = Vacation_WearsClimbGear.Integer;
            state.Vacation_WEAruns = Vacation_WEAruns.Boolean;
            state.Vacation_Started = Vacation_Started.Boolean;
            state.Vacation_MyraWantsTea = Vacation_MyraWantsTea.Boolean;
            // SnappedCables and TightenedCables are integers and ReadyToClimb is a Boolean. The
            // counts are stored as read, not counted from the OutdoorStore cable members.
            state.LampInstallation_SnappedCables = LampInstallation_SnappedCables.Integer;
            state.LampInstallation_TightenedCables = LampInstallation_TightenedCables.Integer;
            state.LampInstallation_ReadyToClimb = LampInstallation_ReadyToClimb.Boolean;
            // The two loose-screw counts are read through Integer. GearBroke and PlugAllowed are
            // read through Boolean.
            state.VentilationAssembly_ScrewsCrossLoose = VentilationAssembly_ScrewsCrossLoose.Integer;
            state.VentilationAssembly_ScrewsHexagonLoose = VentilationAssembly_ScrewsHexagonLoose.Integer;
            state.VentilationAssembly_GearBroke = VentilationAssembly_GearBroke.Boolean;
            state.VentilationAssembly_PlugAllowed = VentilationAssembly_PlugAllowed.Boolean;
            // The task skill groups read Integer values, each using a subset of the SkillSet
            // suffixes. BuildSolarCharger has four, PrintNewGear three, DisassembleVentilation
            // four, ReassembleVentilation four and InstallLamp four, nineteen in all.
            state.BuildSolarCharger_ExcitedAboutTechnology = BuildSolarCharger_ExcitedAboutTechnology.Integer;
            state.BuildSolarCharger_GoodExplainer = BuildSolarCharger_GoodExplainer.Integer;
            state.BuildSolarCharger_FunWithTechStuff = BuildSolarCharger_FunWithTechStuff.Integer;
            state.BuildSolarCharger_BuildAndRepair = BuildSolarCharger_BuildAndRepair.Integer;
            state.PrintNewGear_TechnicalKnowledge = PrintNewGear_TechnicalKnowledge.Integer;
            state.PrintNewGear_FunWithTechStuff = PrintNewGear_FunWithTechStuff.Integer;
            state.PrintNewGear_ExcitedAboutTechnology = PrintNewGear_ExcitedAboutTechnology.Integer;
            state.DisassembleVentilation_FunWithTechStuff = DisassembleVentilation_FunWithTechStuff.Integer;
            state.DisassembleVentilation_GoodExplainer = DisassembleVentilation_GoodExplainer.Integer;
            state.DisassembleVentilation_BuildAndRepair = DisassembleVentilation_BuildAndRepair.Integer;
            state.DisassembleVentilation_ExcitedAboutTechnology = DisassembleVentilation_ExcitedAboutTechnology.Integer;
            state.ReassembleVentilation_FunWithTechStuff = ReassembleVentilation_FunWithTechStuff.Integer;
            state.ReassembleVentilation_ExcitedAboutTechnology = ReassembleVentilation_ExcitedAboutTechnology.Integer;
            state.ReassembleVentilation_BuildAndRepair = ReassembleVentilation_BuildAndRepair.Integer;
            state.ReassembleVentilation_TechnicalKnowledge = ReassembleVentilation_TechnicalKnowledge.Integer;
            state.InstallLamp_ExcitedAboutTechnology = InstallLamp_ExcitedAboutTechnology.Integer;
            state.InstallLamp_FunWithTechStuff = InstallLamp_FunWithTechStuff.Integer;
            state.InstallLamp_BuildAndRepair = InstallLamp_BuildAndRepair.Integer;
            state.InstallLamp_TechnicalKnowledge = InstallLamp_TechnicalKnowledge.Integer;
            // There are sixteen FollowUpQuestions members, from FixTerrarium1 to MSGFreshwater2,
            // all read through Integer. TechnicalHelpSeawater follows as the only Boolean one.
            state.FollowUpQuestions_FixTerrarium1 = FollowUpQuestions_FixTerrarium1.Integer;
            state.FollowUpQuestions_FixWaterpump1 = FollowUpQuestions_FixWaterpump1.Integer;
            state.FollowUpQuestions_FixWaterpump2 = FollowUpQuestions_FixWaterpump2.Integer;
            state.FollowUpQuestions_FixWaterpump3 = FollowUpQuestions_FixWaterpump3.Integer;
            state.FollowUpQuestions_FixWaterpump4 = FollowUpQuestions_FixWaterpump4.Integer;
            state.FollowUpQuestions_BuildSolarCharger1 = FollowUpQuestions_BuildSolarCharger1.Integer;
            state.FollowUpQuestions_BuildSolarCharger2 = FollowUpQuestions_BuildSolarCharger2.Integer;
            state.FollowUpQuestions_BuildSolarCharger3 = FollowUpQuestions_BuildSolarCharger3.Integer;
            state.FollowUpQuestions_BuildSolarCharger4 = FollowUpQuestions_BuildSolarCharger4.Integer;
            state.FollowUpQuestions_BuildSolarCharger5 = FollowUpQuestions_BuildSolarCharger5.Integer;
            state.FollowUpQuestions_ExplainProblem1 = FollowUpQuestions_ExplainProblem1.Integer;
            state.FollowUpQuestions_DisassembleVentilation1 = FollowUpQuestions_DisassembleVentilation1.Integer;
            state.FollowUpQuestions_MeetAntonLarsson1 = FollowUpQuestions_MeetAntonLarsson1.Integer;
            state.FollowUpQuestions_MeetAntonLarsson2 = FollowUpQuestions_MeetAntonLarsson2.Integer;
            state.FollowUpQuestions_MSGFreshwater1 = FollowUpQuestions_MSGFreshwater1.Integer;
            state.FollowUpQuestions_MSGFreshwater2 = FollowUpQuestions_MSGFreshwater2.Integer;
            // This is the one FollowUpQuestions value read through Boolean. Its state member holds
            // a flag, unlike the sixteen integers above it.
            state.FollowUpQuestions_TechnicalHelpSeawater = FollowUpQuestions_TechnicalHelpSeawater.Boolean;
            // CompletedCells and CheckedCells are integers. FrontPerspective and the two
            // SolderCharger Placed members are Booleans.
            state.SolarChargerProgress_CompletedCells = SolarChargerProgress_CompletedCells.Integer;
            state.SolarChargerProgress_FrontPerspective = SolarChargerProgress_FrontPerspective.Boolean;
            state.SolarChargerProgress_CheckedCells = SolarChargerProgress_CheckedCells.Integer;
            state.SolarChargerProgress_SolderCharger1Placed = SolarChargerProgress_SolderCharger1Placed.Boolean;
            state.SolarChargerProgress_SolderCharger2Placed = SolarChargerProgress_SolderCharger2Placed.Boolean;
            // There are twenty-five FirstTimes members, from ScrewWaterpump to EnteredDamage. All
            // are read through Boolean except PutBackToInventory.
            state.FirstTimes_ScrewWaterpump = FirstTimes_ScrewWaterpump.Boolean;
            state.FirstTimes_UnscrewWaterpump = FirstTimes_UnscrewWaterpump.Boolean;
            state.FirstTimes_ScrewGear = FirstTimes_ScrewGear.Boolean;
            state.FirstTimes_EnterWorkBench = FirstTimes_EnterWorkBench.Boolean;
            state.FirstTimes_BoughtHotDog = FirstTimes_BoughtHotDog.Boolean;
            state.FirstTimes_EnteredFreshwater = FirstTimes_EnteredFreshwater.Boolean;
            state.FirstTimes_EnteredSeawater = FirstTimes_EnteredSeawater.Boolean;
            state.FirstTimes_EnteredTerrarium = FirstTimes_EnteredTerrarium.Boolean;
            state.FirstTimes_LeftForBreak = FirstTimes_LeftForBreak.Boolean;
            state.FirstTimes_LeftWithoutBattery = FirstTimes_LeftWithoutBattery.Boolean;
            state.FirstTimes_SteppedAwayFromClothesRail = FirstTimes_SteppedAwayFromClothesRail.Boolean;
            state.FirstTimes_TalkedToLutz = FirstTimes_TalkedToLutz.Boolean;
            state.FirstTimes_SeenHouse = FirstTimes_SeenHouse.Boolean;
            state.FirstTimes_EnteredHouse = FirstTimes_EnteredHouse.Boolean;
            state.FirstTimes_ValveOpened = FirstTimes_ValveOpened.Boolean;
            state.FirstTimes_EnteredGondola = FirstTimes_EnteredGondola.Boolean;
            state.FirstTimes_LookedAtWEAMachine = FirstTimes_LookedAtWEAMachine.Boolean;
            state.FirstTimes_ShowedMyraInstructionsWEA = FirstTimes_ShowedMyraInstructionsWEA.Boolean;
            state.FirstTimes_ReadGlueInstructions = FirstTimes_ReadGlueInstructions.Boolean;
            state.FirstTimes_SeenMonkey = FirstTimes_SeenMonkey.Boolean;
            // PutBackToInventory is the one FirstTimes value read through Integer, so it is saved
            // as a number in the middle of flags.
            state.FirstTimes_PutBackToInventory = FirstTimes_PutBackToInventory.Integer;
            state.FirstTimes_EnteredShed = FirstTimes_EnteredShed.Boolean;
            state.FirstTimes_EnteredWEAMachine = FirstTimes_EnteredWEAMachine.Boolean;
            state.FirstTimes_TurnedOnWEA = FirstTimes_TurnedOnWEA.Boolean;
            state.FirstTimes_EnteredDamage = FirstTimes_EnteredDamage.Boolean;
            // ECar_ChargeProgress and ECar_ChargeStatus are two integers. They are stored apart
            // from the MallEntrance car and station entities.
            state.ECar_ChargeProgress = ECar_ChargeProgress.Integer;
            state.ECar_ChargeStatus = ECar_ChargeStatus.Integer;
            // OriginalEstimation uses the same five suffixes as SkillSet, written in a different
            // order. Both sets are saved side by side as separate integers, and neither is copied
            // from the other here.
            state.OriginalEstimation_BuildAndRepair = OriginalEstimation_BuildAndRepair.Integer;
            state.OriginalEstimation_GoodExplainer = OriginalEstimation_GoodExplainer.Integer;
            state.OriginalEstimation_FunWithTechStuff = OriginalEstimation_FunWithTechStuff.Integer;
            state.OriginalEstimation_ExcitedAboutTechnology = OriginalEstimation_ExcitedAboutTechnology.Integer;
            state.OriginalEstimation_TechnicalKnowledge = OriginalEstimation_TechnicalKnowledge.Integer;
            // CombineCounters_FolderItems is a single integer. It is stored apart from the
            // FolderCV entity saved in the GirlRoom group.
            state.CombineCounters_FolderItems = CombineCounters_FolderItems.Integer;
            // There are four FeedbackDialogues flags, for PetShop, OutdoorStore, MusicStore and
            // RepairCafe, all read through Boolean.
            state.FeedbackDialogues_PetShopSkillsChanged = FeedbackDialogues_PetShopSkillsChanged.Boolean;
            state.FeedbackDialogues_OutdoorStoreSkillsChanged = FeedbackDialogues_OutdoorStoreSkillsChanged.Boolean;
            state.FeedbackDialogues_MusicStoreSkillChanged = FeedbackDialogues_MusicStoreSkillChanged.Boolean;
            state.FeedbackDialogues_RepairCafeSkillChanged = FeedbackDialogues_RepairCafeSkillChanged.Boolean;
            // There are nine HotDog values, from Ketchup to Salad, all read through Integer. They
            // sit beside FirstTimes_BoughtHotDog, which is saved above as a Boolean.
            state.HotDog_Ketchup = HotDog_Ketchup.Integer;
            state.HotDog_Mustard = HotDog_Mustard.Integer;
            state.HotDog_Mayonnaise = HotDog_Mayonnaise.Integer;
            state.HotDog_PicklesVinegar = HotDog_PicklesVinegar.Integer;
            state.HotDog_PicklesSpices = HotDog_PicklesSpices.Integer;
            state.HotDog_Chilli = HotDog_Chilli.Integer;
            state.HotDog_OnionsPure = HotDog_OnionsPure.Integer;
            state.HotDog_OnionsRoasted = HotDog_OnionsRoasted.Integer;
            state.HotDog_Salad = HotDog_Salad.Integer;
            // TotalUsage is stored as read and is not summed from the eight ElectricityUsage
            // values that follow (Lamps, Production, CeilingFan, ToolRoom, Radio, Boiler, Heater,
            // Pump). The saved total is whatever its holder reports at this moment.
            state.ElectricityUsage_TotalUsage = ElectricityUsage_TotalUsage.Integer;
            state.ElectricityUsage_Lamps = ElectricityUsage_Lamps.Integer;
            state.ElectricityUsage_Production = ElectricityUsage_Production.Integer;
            state.ElectricityUsage_CeilingFan = ElectricityUsage_CeilingFan.Integer;
            state.ElectricityUsage_ToolRoom = ElectricityUsage_ToolRoom.Integer;
            state.ElectricityUsage_Radio = ElectricityUsage_Radio.Integer;
            state.ElectricityUsage_Boiler = ElectricityUsage_Boiler.Integer;
            state.ElectricityUsage_Heater = ElectricityUsage_Heater.Integer;
            // Pump is the last value written. Nothing in the method walks the holders generically,
            // so any holder added later needs its own line here.
            state.ElectricityUsage_Pump = ElectricityUsage_Pump.Integer;            
        }

        #endregion
    }
}
