/*
 * Builds the table of numbered yes/no checks that the content flow looks up by key: 723 entries,
 * keys 0 to 722, added in ascending order to _FlowConditions. Each entry wraps a parameterless
 * lambda returning bool in a ContentConditionScript, and the lambda reads scene objects, the
 * inventory, the current quest, skill values and counters of this Content instance at the moment
 * it is run, not when it is registered. Because of that deferred reading, registration order does
 * not matter for results, but a key can only be found after _RegisterFlowConditions has run. Many
 * entries are the same test on sibling objects or one value checked against a ladder of
 * thresholds, so the keys below are grouped in these comments by the value they share.
 * _RegisterFlowInstructions adds nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel {
    public partial class Content : MonoBehaviour, IParasiteHolder {

        /// <summary>
        /// Fills _FlowConditions with one entry per integer key from 0 to 722. No lambda is run
        /// here; each one is stored and later evaluated against live state. String tests on state
        /// use C# string equality, so they are exact and case-sensitive, and a "!=" test is also
        /// true for any state name the code never mentions. Keys are literals, so a key that gets
        /// renumbered has to be renumbered wherever the flow refers to it as well.
        /// </summary>
        void _RegisterFlowConditions() {
            // Keys 0 to 2 pass through IsDefaultActionAllowed of one scene object each. Keys 150
            // to 152 and 355 to 361 read the same property on other objects, and key 497 combines
            // it with a TonyImpressed check.
            _FlowConditions.Add(0, new ContentConditionScript(() => {
               return ControllerCables_HouseRoof.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(1, new ContentConditionScript(() => {
               return Shed_HouseRoof.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(2, new ContentConditionScript(() => {
               return CoverGearBox_WEAGondola.IsDefaultActionAllowed;
            }));
            // Keys 3, 4 and 5 split FirstTimes.PutBackToInventory on the values 2, 1 and 0. Only
            // one of them can be true for a given value, and a value outside 0 to 2 makes all
            // three false.
            _FlowConditions.Add(3, new ContentConditionScript(() => {
               return FirstTimes.PutBackToInventory == 2;
            }));
            _FlowConditions.Add(4, new ContentConditionScript(() => {
               return FirstTimes.PutBackToInventory == 1;
            }));
            _FlowConditions.Add(5, new ContentConditionScript(() => {
               return FirstTimes.PutBackToInventory == 0;
            }));
            _FlowConditions.Add(6, new ContentConditionScript(() => {
               return StartMyraBed_HouseIndoors.IsEnabled;
            }));
            // Radio_HouseIndoors has two independent readings: IsPowered here and its state string
            // in keys 8, 9, 83 and 86. Key 107 needs both a state other than "off" and power.
            _FlowConditions.Add(7, new ContentConditionScript(() => {
               return Radio_HouseIndoors.IsPowered;
            }));
            _FlowConditions.Add(8, new ContentConditionScript(() => {
               return Radio_HouseIndoors.state == "channelOne";
            }));
            // Key 9 and key 86 are exact opposites: the radio state equals "off" or it does not.
            // Keys 8 and 83 single out "channelOne" and "channelTwo".
            _FlowConditions.Add(9, new ContentConditionScript(() => {
               return Radio_HouseIndoors.state == "off";
            }));
            _FlowConditions.Add(10, new ContentConditionScript(() => {
               return Inventory.Contains(KeyToolRoom);
            }));
            // Same expression as key 619. CurrentQuest.counter is also tested as 1 (194), 2 (198),
            // at least 2 (195) and not 2 (189). A counter of 1 makes 194 and 189 true and the
            // others false.
            _FlowConditions.Add(11, new ContentConditionScript(() => {
               return CurrentQuest.counter == 0;
            }));
            // True only when the inventory holds all six repair items. The && chain stops at the
            // first missing item, so the later Contains calls run only if the earlier ones
            // succeeded. Keys 19 and 24 to 28 test the same items one at a time.
            _FlowConditions.Add(12, new ContentConditionScript(() => {
               return Inventory.Contains(ToolGrinder) && Inventory.Contains(Helmet) && Inventory.Contains(Brush) && Inventory.Contains(RollerPaint) && Inventory.Contains(Fiberglass) && Inventory.Contains(CanPaint);
            }));
            _FlowConditions.Add(13, new ContentConditionScript(() => {
               return FirstTimes.ShowedMyraInstructionsWEA;
            }));
            // Keys 14, 15 and 17 read the glue bucket: 14 checks that it is enabled, 15 checks the
            // state "glue", and 17 needs both at once. Keys 18, 33 and 34 match the other states
            // "prepared", "resin" and "closed".
            _FlowConditions.Add(14, new ContentConditionScript(() => {
               return BucketGlue_ToolRoom.IsEnabled;
            }));
            _FlowConditions.Add(15, new ContentConditionScript(() => {
               return BucketGlue_ToolRoom.state == "glue";
            }));
            // TonyImpressed thresholds: at least 4 here, at least 3 (109), at least 2 (531), at
            // least 1 (532), exactly 3 (163), 2 (181), 1 (182), 0 (183). A value of 3 satisfies
            // 109, 163, 531 and 532 but not this key.
            _FlowConditions.Add(16, new ContentConditionScript(() => {
               return NPCs.TonyImpressed >= 4;
            }));
            _FlowConditions.Add(17, new ContentConditionScript(() => {
               return BucketGlue_ToolRoom.state == "glue" && BucketGlue_ToolRoom.IsEnabled;
            }));
            _FlowConditions.Add(18, new ContentConditionScript(() => {
               return BucketGlue_ToolRoom.state == "prepared";
            }));
            _FlowConditions.Add(19, new ContentConditionScript(() => {
               return Inventory.Contains(Helmet);
            }));
            _FlowConditions.Add(20, new ContentConditionScript(() => {
               return Inventory.Contains(InstructionsWEA);
            }));
            _FlowConditions.Add(21, new ContentConditionScript(() => {
               return Vacation.CompleteRepairGear;
            }));
            // WearsClimbGear equal to 1. Key 23 accepts the value 2 or a held BoardSeat, so a
            // value of 1 on its own satisfies this key but not key 23.
            _FlowConditions.Add(22, new ContentConditionScript(() => {
               return Vacation.WearsClimbGear == 1;
            }));
            _FlowConditions.Add(23, new ContentConditionScript(() => {
               return Inventory.Contains(BoardSeat) || Vacation.WearsClimbGear == 2;
            }));
            _FlowConditions.Add(24, new ContentConditionScript(() => {
               return Inventory.Contains(Brush);
            }));
            _FlowConditions.Add(25, new ContentConditionScript(() => {
               return Inventory.Contains(RollerPaint);
            }));
            _FlowConditions.Add(26, new ContentConditionScript(() => {
               return Inventory.Contains(Fiberglass);
            }));
            _FlowConditions.Add(27, new ContentConditionScript(() => {
               return Inventory.Contains(CanPaint);
            }));
            _FlowConditions.Add(28, new ContentConditionScript(() => {
               return Inventory.Contains(ToolGrinder);
            }));
            _FlowConditions.Add(29, new ContentConditionScript(() => {
               return FirstTimes.ReadGlueInstructions;
            }));
            _FlowConditions.Add(30, new ContentConditionScript(() => {
               return Vacation.CheckedTemperature;
            }));
            // Keys 31 and 32 check that the grinder charger and the drill charger are in the state
            // "empty". They are separate objects, so one can be empty while the other is not.
            _FlowConditions.Add(31, new ContentConditionScript(() => {
               return ChargerGrinder_ToolRoom.state == "empty";
            }));
            _FlowConditions.Add(32, new ContentConditionScript(() => {
               return ChargerDrill_ToolRoom.state == "empty";
            }));
            _FlowConditions.Add(33, new ContentConditionScript(() => {
               return BucketGlue_ToolRoom.state == "resin";
            }));
            _FlowConditions.Add(34, new ContentConditionScript(() => {
               return BucketGlue_ToolRoom.state == "closed";
            }));
            _FlowConditions.Add(35, new ContentConditionScript(() => {
               return WorkbenchCeramics_WEAGondola.state == "empty";
            }));
            // Keys 36 and 37 ask the wide machine whether it holds the hot gear or the plain gear.
            // Key 41 asks the same about the inventory, and key 46 adds the ceramics workbench.
            _FlowConditions.Add(36, new ContentConditionScript(() => {
               return MachineWEAWide_WEAGondola_Machine.HasAttachment(GearHotWEA);
            }));
            _FlowConditions.Add(37, new ContentConditionScript(() => {
               return MachineWEAWide_WEAGondola_Machine.HasAttachment(GearWEA);
            }));
            _FlowConditions.Add(38, new ContentConditionScript(() => {
               return GearWEABroken_WEAGondola_Machine.state == "fix";
            }));
            _FlowConditions.Add(39, new ContentConditionScript(() => {
               return MachineWEAGear_WEAGondola_Machine.state == "hot";
            }));
            _FlowConditions.Add(40, new ContentConditionScript(() => {
               return FirstTimes.LookedAtWEAMachine;
            }));
            // True while either version of the gear is in the inventory. Key 48 accepts only the
            // hot one, and key 46 also accepts the gear lying on the workbench.
            _FlowConditions.Add(41, new ContentConditionScript(() => {
               return Inventory.Contains(GearWEA) || Inventory.Contains(GearHotWEA);
            }));
            _FlowConditions.Add(42, new ContentConditionScript(() => {
               return Vacation.TroubleToFitGear;
            }));
            _FlowConditions.Add(43, new ContentConditionScript(() => {
               return GearWEABroken_WEAGondola_Machine.IsEnabled;
            }));
            _FlowConditions.Add(44, new ContentConditionScript(() => {
               return FirstTimes.TurnedOnWEA;
            }));
            _FlowConditions.Add(45, new ContentConditionScript(() => {
               return MachineWEAGear_WEAGondola_Machine.state == "normal";
            }));
            // Widens key 41. The gear still counts as found when it is on the ceramics workbench
            // in state "gear", which is also the test of key 54.
            _FlowConditions.Add(46, new ContentConditionScript(() => {
               return Inventory.Contains(GearWEA) || Inventory.Contains(GearHotWEA) || WorkbenchCeramics_WEAGondola.state == "gear";
            }));
            // Example: TroubleToFitGear true and GearHotWEA in the inventory gives false. The same
            // flag with no hot gear held gives true. Key 42 tests the flag without looking at the
            // inventory.
            _FlowConditions.Add(47, new ContentConditionScript(() => {
               return Vacation.TroubleToFitGear && !Inventory.Contains(GearHotWEA);
            }));
            _FlowConditions.Add(48, new ContentConditionScript(() => {
               return Inventory.Contains(GearHotWEA);
            }));
            // True for the gear states "hot" and "normal", so it is the union of keys 39 and 45.
            // The state "broken" of key 55, and any other state, gives false.
            _FlowConditions.Add(49, new ContentConditionScript(() => {
               return MachineWEAGear_WEAGondola_Machine.state == "hot" || MachineWEAGear_WEAGondola_Machine.state == "normal";
            }));
            // BreakWEA_WEAGondola exposes two separate readings, IsOn here and IsSwitchedOn in key
            // 51. The flow can therefore branch on them independently.
            _FlowConditions.Add(50, new ContentConditionScript(() => {
               return BreakWEA_WEAGondola.IsOn;
            }));
            _FlowConditions.Add(51, new ContentConditionScript(() => {
               return BreakWEA_WEAGondola.IsSwitchedOn;
            }));
            _FlowConditions.Add(52, new ContentConditionScript(() => {
               return CoverGearBox_WEAGondola.state == "open";
            }));
            _FlowConditions.Add(53, new ContentConditionScript(() => {
               return Vacation.WearsGloves;
            }));
            _FlowConditions.Add(54, new ContentConditionScript(() => {
               return WorkbenchCeramics_WEAGondola.state == "gear";
            }));
            _FlowConditions.Add(55, new ContentConditionScript(() => {
               return MachineWEAGear_WEAGondola_Machine.state == "broken";
            }));
            _FlowConditions.Add(56, new ContentConditionScript(() => {
               return FirstTimes.EnteredGondola;
            }));
            // Keys 57 and 59 to 63 each match a single state of the rotor hole: "broken",
            // "patched", "glued", "cleaned", "grinded" and "fibered". A single read can satisfy at
            // most one of them.
            _FlowConditions.Add(57, new ContentConditionScript(() => {
               return RotorHole_WEATower_Rotor.state == "broken";
            }));
            _FlowConditions.Add(58, new ContentConditionScript(() => {
               return FirstTimes.EnteredDamage;
            }));
            _FlowConditions.Add(59, new ContentConditionScript(() => {
               return RotorHole_WEATower_Rotor.state == "patched";
            }));
            _FlowConditions.Add(60, new ContentConditionScript(() => {
               return RotorHole_WEATower_Rotor.state == "glued";
            }));
            _FlowConditions.Add(61, new ContentConditionScript(() => {
               return RotorHole_WEATower_Rotor.state == "cleaned";
            }));
            _FlowConditions.Add(62, new ContentConditionScript(() => {
               return RotorHole_WEATower_Rotor.state == "grinded";
            }));
            _FlowConditions.Add(63, new ContentConditionScript(() => {
               return RotorHole_WEATower_Rotor.state == "fibered";
            }));
            _FlowConditions.Add(64, new ContentConditionScript(() => {
               return HatchRoof_WEAGondola.state == "closed";
            }));
            _FlowConditions.Add(65, new ContentConditionScript(() => {
               return Vacation.WEAruns;
            }));
            // Same expression as key 159. The two are separate objects, so editing one leaves the
            // other unchanged.
            _FlowConditions.Add(66, new ContentConditionScript(() => {
               return Inventory.Contains(IDCard);
            }));
            _FlowConditions.Add(67, new ContentConditionScript(() => {
               return Switch1_GirlRoom_Fusebox.IsOn;
            }));
            // True in either fusebox quest stage. Key 514 accepts only FixFusebox_2.
            _FlowConditions.Add(68, new ContentConditionScript(() => {
               return CurrentQuest == FixFusebox_1 || CurrentQuest == FixFusebox_2;
            }));
            _FlowConditions.Add(69, new ContentConditionScript(() => {
               return CurrentQuest == MakeGlue;
            }));
            _FlowConditions.Add(70, new ContentConditionScript(() => {
               return Vacation.MadePlan;
            }));
            _FlowConditions.Add(71, new ContentConditionScript(() => {
               return FanCeiling_HouseIndoors.IsPowered;
            }));
            // True from monkey status 5 upward. Key 158 needs exactly 5 and key 496 needs less
            // than 5, so a status of 5 satisfies this key and 158 but not 496.
            _FlowConditions.Add(72, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID >= 5;
            }));
            // Keys 73, 74, 75 and 99 match the solar boiler states "potboiling", "pot", "unpacked"
            // and "packed". Each matches one exact string.
            _FlowConditions.Add(73, new ContentConditionScript(() => {
               return SolarBoilerHouse_HouseOutdoors.state == "potboiling";
            }));
            _FlowConditions.Add(74, new ContentConditionScript(() => {
               return SolarBoilerHouse_HouseOutdoors.state == "pot";
            }));
            _FlowConditions.Add(75, new ContentConditionScript(() => {
               return SolarBoilerHouse_HouseOutdoors.state == "unpacked";
            }));
            _FlowConditions.Add(76, new ContentConditionScript(() => {
               return LampHouse1_HouseIndoors.IsOn;
            }));
            _FlowConditions.Add(77, new ContentConditionScript(() => {
               return TankWater_HouseIndoors.IsOn;
            }));
            _FlowConditions.Add(78, new ContentConditionScript(() => {
               return SwitchLights_HouseIndoors.IsOn;
            }));
            // Keys 79, 80 and 89 pair "the LED bulb stack is no longer enabled" with lamp 2, 1 or
            // 3 still being "old". Key 106 is looser for lamp 1 because it accepts any state
            // except "new", including "empty".
            _FlowConditions.Add(79, new ContentConditionScript(() => {
               return !StackBulbLED_HouseIndoors.IsEnabled && LampHouse2_HouseIndoors.state == "old";
            }));
            _FlowConditions.Add(80, new ContentConditionScript(() => {
               return !StackBulbLED_HouseIndoors.IsEnabled && LampHouse1_HouseIndoors.state == "old";
            }));
            // Keys 81 and 82 use a strict "<": a TotalUsage of exactly 8000 fails here, and
            // exactly 4000 fails key 82. The ladder in keys 88 and 93 to 97 uses "<=" instead.
            _FlowConditions.Add(81, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage < 8000;
            }));
            _FlowConditions.Add(82, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage < 4000;
            }));
            _FlowConditions.Add(83, new ContentConditionScript(() => {
               return Radio_HouseIndoors.state == "channelTwo";
            }));
            _FlowConditions.Add(84, new ContentConditionScript(() => {
               return FirstTimes.ValveOpened;
            }));
            // The light switch has to be switched on and none of the three lamps may be "empty".
            // Any other state, such as "old" or "new", passes. Key 105 is the same test without
            // the switch.
            _FlowConditions.Add(85, new ContentConditionScript(() => {
               return SwitchLights_HouseIndoors.IsSwitchedOn && LampHouse1_HouseIndoors.state != "empty" && LampHouse2_HouseIndoors.state != "empty" && LampHouse3_HouseIndoors.state != "empty";
            }));
            _FlowConditions.Add(86, new ContentConditionScript(() => {
               return Radio_HouseIndoors.state != "off";
            }));
            _FlowConditions.Add(87, new ContentConditionScript(() => {
               return FanCeiling_HouseIndoors.IsSwitchedOn;
            }));
            // The limits differ at exactly 12500: a usage of 12500 satisfies this "<=" test but
            // not key 101, which uses "<".
            _FlowConditions.Add(88, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage <= 12500;
            }));
            _FlowConditions.Add(89, new ContentConditionScript(() => {
               return !StackBulbLED_HouseIndoors.IsEnabled && LampHouse3_HouseIndoors.state == "old";
            }));
            _FlowConditions.Add(90, new ContentConditionScript(() => {
               return Vacation.MyraWantsTea;
            }));
            // The valve must not be switched on while the tank is switched on. Key 104 is true
            // when either of the two is switched on. Keys 77 and 100 read IsOn, a separate
            // property, on the same two objects.
            _FlowConditions.Add(91, new ContentConditionScript(() => {
               return !ValveTank_HouseIndoors.IsSwitchedOn && TankWater_HouseIndoors.IsSwitchedOn;
            }));
            // AreAllInState is asked of the LampHouses group rather than of the three lamps one by
            // one. Key 102 checks only lamp 1 for "new".
            _FlowConditions.Add(92, new ContentConditionScript(() => {
               return LampHouses_HouseIndoors.AreAllInState("new");
            }));
            // Descending "<=" ladder in keys 93 to 97: 9000, 5000, 3000, 2000, 1200. A usage of
            // 2500 satisfies 93, 94 and 95 but not 96 or 97.
            _FlowConditions.Add(93, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage <= 9000;
            }));
            _FlowConditions.Add(94, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage <= 5000;
            }));
            _FlowConditions.Add(95, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage <= 3000;
            }));
            _FlowConditions.Add(96, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage <= 2000;
            }));
            _FlowConditions.Add(97, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage <= 1200;
            }));
            // True while the inventory holds the boiling pot or the cup of tea. Holding either one
            // is enough.
            _FlowConditions.Add(98, new ContentConditionScript(() => {
               return Inventory.Contains(PotBoiling) || Inventory.Contains(CupTea);
            }));
            _FlowConditions.Add(99, new ContentConditionScript(() => {
               return SolarBoilerHouse_HouseOutdoors.state == "packed";
            }));
            _FlowConditions.Add(100, new ContentConditionScript(() => {
               return ValveTank_HouseIndoors.IsOn;
            }));
            _FlowConditions.Add(101, new ContentConditionScript(() => {
               return ElectricityUsage.TotalUsage < 12500;
            }));
            _FlowConditions.Add(102, new ContentConditionScript(() => {
               return LampHouse1_HouseIndoors.state == "new";
            }));
            _FlowConditions.Add(103, new ContentConditionScript(() => {
               return LampHouse1_HouseIndoors.state == "old";
            }));
            _FlowConditions.Add(104, new ContentConditionScript(() => {
               return TankWater_HouseIndoors.IsSwitchedOn || ValveTank_HouseIndoors.IsSwitchedOn;
            }));
            _FlowConditions.Add(105, new ContentConditionScript(() => {
               return LampHouse1_HouseIndoors.state != "empty" && LampHouse2_HouseIndoors.state != "empty" && LampHouse3_HouseIndoors.state != "empty";
            }));
            _FlowConditions.Add(106, new ContentConditionScript(() => {
               return !StackBulbLED_HouseIndoors.IsEnabled && LampHouse1_HouseIndoors.state != "new";
            }));
            _FlowConditions.Add(107, new ContentConditionScript(() => {
               return Radio_HouseIndoors.state != "off" && Radio_HouseIndoors.IsPowered;
            }));
            _FlowConditions.Add(108, new ContentConditionScript(() => {
               return Vacation.InformedMyra;
            }));
            _FlowConditions.Add(109, new ContentConditionScript(() => {
               return NPCs.TonyImpressed >= 3;
            }));
            _FlowConditions.Add(110, new ContentConditionScript(() => {
               return FirstTimes.EnteredHouse;
            }));
            _FlowConditions.Add(111, new ContentConditionScript(() => {
               return Inventory.Contains(MonkeyFree);
            }));
            _FlowConditions.Add(112, new ContentConditionScript(() => {
               return FirstTimes.SeenHouse;
            }));
            // Strictly greater than 0. Key 293 needs more than 1 on the same value, so a value of
            // 1 satisfies this key and not 293.
            _FlowConditions.Add(113, new ContentConditionScript(() => {
               return InstallLamp.ExcitedAboutTechnology > 0;
            }));
            // Keys 114 to 117 each compare CurrentQuest with one FixSolarRoof stage, from 4 down
            // to 1.
            _FlowConditions.Add(114, new ContentConditionScript(() => {
               return CurrentQuest == FixSolarRoof_4;
            }));
            _FlowConditions.Add(115, new ContentConditionScript(() => {
               return CurrentQuest == FixSolarRoof_3;
            }));
            _FlowConditions.Add(116, new ContentConditionScript(() => {
               return CurrentQuest == FixSolarRoof_2;
            }));
            _FlowConditions.Add(117, new ContentConditionScript(() => {
               return CurrentQuest == FixSolarRoof_1;
            }));
            // Keys 118 and 122 ask the whole PanelSolars group for one state. Keys 120, 121 and
            // 123 instead look at the single panel that ThisEvent reports as involved.
            _FlowConditions.Add(118, new ContentConditionScript(() => {
               return PanelSolars_HouseRoof.AreAllInState("sun");
            }));
            _FlowConditions.Add(119, new ContentConditionScript(() => {
               return Vacation.CheckedElectricity;
            }));
            // InvolvedObjectOfType picks the PanelSolars_HouseRoof member tied to the event being
            // handled, so the same key can give different answers from one event to the next. Keys
            // 121 and 123 read the same object for "sun" and "fixed".
            _FlowConditions.Add(120, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(PanelSolars_HouseRoof).state == "noSun";
            }));
            _FlowConditions.Add(121, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(PanelSolars_HouseRoof).state == "sun";
            }));
            _FlowConditions.Add(122, new ContentConditionScript(() => {
               return PanelSolars_HouseRoof.AreAllInState("fixed");
            }));
            _FlowConditions.Add(123, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(PanelSolars_HouseRoof).state == "fixed";
            }));
            // Keys 124 and 125 check that the left cable goes to the left box and the right cable
            // to the right box. A cable attached to the wrong box makes the key false.
            _FlowConditions.Add(124, new ContentConditionScript(() => {
               return CablePanel1_HouseRoof_Solarpanels.IsAttachedTo(BoxPanelLeft_HouseRoof_Solarpanels);
            }));
            _FlowConditions.Add(125, new ContentConditionScript(() => {
               return CablePanel2_HouseRoof_Solarpanels.IsAttachedTo(BoxPanelRight_HouseRoof_Solarpanels);
            }));
            // True for any multimeter mode other than "Ohm" and "Ampere", including modes not
            // named here. Keys 139 and 142 single out those two modes.
            _FlowConditions.Add(126, new ContentConditionScript(() => {
               return MultimeterIsland_HouseRoof_Shed.state != "Ohm" && MultimeterIsland_HouseRoof_Shed.state != "Ampere";
            }));
            _FlowConditions.Add(127, new ContentConditionScript(() => {
               return FirstTimes.EnteredShed;
            }));
            // Accepts both clean states of the dirty panel. Key 131 accepts the two states from
            // before cleaning, "shown" and "stored", and keys 133, 134 and 136 pick single states.
            _FlowConditions.Add(128, new ContentConditionScript(() => {
               return PanelSolarDirty_HouseRoof_Shed.state == "shownclean" || PanelSolarDirty_HouseRoof_Shed.state == "storedclean";
            }));
            // Both probe cables must be detached. Key 138 needs at least one to be detached and
            // key 140 needs both attached, so 138 is the exact negation of 140. One cable attached
            // and one detached makes 138 true and both 129 and 140 false.
            _FlowConditions.Add(129, new ContentConditionScript(() => {
               return CableBlackMultimeterIsland_HouseRoof_Shed.IsNotAttached && CableRedMultimeterIsland_HouseRoof_Shed.IsNotAttached;
            }));
            // Keys 130, 132, 135 and 141 read the state of the good and bad test panels in the
            // shed, "stored" or "shown".
            _FlowConditions.Add(130, new ContentConditionScript(() => {
               return PanelSolarBad_HouseRoof_Shed.state == "stored";
            }));
            _FlowConditions.Add(131, new ContentConditionScript(() => {
               return PanelSolarDirty_HouseRoof_Shed.state == "shown" || PanelSolarDirty_HouseRoof_Shed.state == "stored";
            }));
            _FlowConditions.Add(132, new ContentConditionScript(() => {
               return PanelSolarGood_HouseRoof_Shed.state == "stored";
            }));
            _FlowConditions.Add(133, new ContentConditionScript(() => {
               return PanelSolarDirty_HouseRoof_Shed.state == "storedclean";
            }));
            _FlowConditions.Add(134, new ContentConditionScript(() => {
               return PanelSolarDirty_HouseRoof_Shed.state == "stored";
            }));
            _FlowConditions.Add(135, new ContentConditionScript(() => {
               return PanelSolarGood_HouseRoof_Shed.state == "shown";
            }));
            _FlowConditions.Add(136, new ContentConditionScript(() => {
               return PanelSolarDirty_HouseRoof_Shed.state == "shownclean";
            }));
            // Negation of key 136: true for every dirty-panel state except "shownclean", including
            // "storedclean".
            _FlowConditions.Add(137, new ContentConditionScript(() => {
               return PanelSolarDirty_HouseRoof_Shed.state != "shownclean";
            }));
            _FlowConditions.Add(138, new ContentConditionScript(() => {
               return CableRedMultimeterIsland_HouseRoof_Shed.IsNotAttached || CableBlackMultimeterIsland_HouseRoof_Shed.IsNotAttached;
            }));
            _FlowConditions.Add(139, new ContentConditionScript(() => {
               return MultimeterIsland_HouseRoof_Shed.state == "Ampere";
            }));
            _FlowConditions.Add(140, new ContentConditionScript(() => {
               return !CableRedMultimeterIsland_HouseRoof_Shed.IsNotAttached && !CableBlackMultimeterIsland_HouseRoof_Shed.IsNotAttached;
            }));
            _FlowConditions.Add(141, new ContentConditionScript(() => {
               return PanelSolarBad_HouseRoof_Shed.state == "shown";
            }));
            _FlowConditions.Add(142, new ContentConditionScript(() => {
               return MultimeterIsland_HouseRoof_Shed.state == "Ohm";
            }));
            _FlowConditions.Add(143, new ContentConditionScript(() => {
               return Vacation.PushedBoat;
            }));
            _FlowConditions.Add(144, new ContentConditionScript(() => {
               return Vacation.SeenMotor;
            }));
            _FlowConditions.Add(145, new ContentConditionScript(() => {
               return Vacation.SeenBillboard;
            }));
            // All three Vacation "seen" flags must be set. Keys 144, 145 and 147 read them one at
            // a time, and key 143 reads PushedBoat.
            _FlowConditions.Add(146, new ContentConditionScript(() => {
               return Vacation.SeenBillboard && Vacation.SeenLockedWEA && Vacation.SeenMotor;
            }));
            _FlowConditions.Add(147, new ContentConditionScript(() => {
               return Vacation.SeenLockedWEA;
            }));
            // Because && binds tighter than ||, this reads ((trousers or worker set) and shirt
            // set) or dress set. A dress on its own is enough. Trousers without a shirt give false
            // unless a dress is set. Key 529 has the same shape without the worker option.
            _FlowConditions.Add(148, new ContentConditionScript(() => {
               return (!Serena.IsClothSet("Trousers", "Empty") || !Serena.IsClothSet("Worker", "Empty")) && !Serena.IsClothSet("Shirt", "Empty") || !Serena.IsClothSet("Dress", "Empty");
            }));
            // True while the inventory holds a sock or a handkerchief. Key 543 uses the same pair
            // along with the broken mirror bulb.
            _FlowConditions.Add(149, new ContentConditionScript(() => {
               return Inventory.Contains(Sock) || Inventory.Contains(Handkerchief);
            }));
            _FlowConditions.Add(150, new ContentConditionScript(() => {
               return DoorToRepairCafe_MallLeft.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(151, new ContentConditionScript(() => {
               return DoorToOutdoorStore_MallLeft.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(152, new ContentConditionScript(() => {
               return DoorToMusicStore_MallRight.IsDefaultActionAllowed;
            }));
            // Monkey status 0 and the cigarette package no longer enabled. Key 533 extends this
            // with the package held and LutzSteger enabled.
            _FlowConditions.Add(153, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 0 && !PackageCigarettes.IsEnabled;
            }));
            // Keys 154 to 158 and 160 test MonkeyStatus.StatusID for exactly 3, 2, 1, 0, 5 and 4.
            _FlowConditions.Add(154, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 3;
            }));
            _FlowConditions.Add(155, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 2;
            }));
            _FlowConditions.Add(156, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 1;
            }));
            _FlowConditions.Add(157, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 0;
            }));
            _FlowConditions.Add(158, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 5;
            }));
            _FlowConditions.Add(159, new ContentConditionScript(() => {
               return Inventory.Contains(IDCard);
            }));
            _FlowConditions.Add(160, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 4;
            }));
            // At least 2. The other range checks are at least 1 (604), greater than 0 (488), less
            // than 2 (489), less than 4 together with the parrot (495), and less than 5 (496). A
            // status of 1 satisfies 604, 488 and 489 but not this key.
            _FlowConditions.Add(161, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID >= 2;
            }));
            _FlowConditions.Add(162, new ContentConditionScript(() => {
               return GearBroken.IsAttachedTo(Scale_RepairCafe_WorkBench);
            }));
            _FlowConditions.Add(163, new ContentConditionScript(() => {
               return NPCs.TonyImpressed == 3;
            }));
            // Asks the broken gear whether it is attached to the scale on the repair café
            // workbench.
            _FlowConditions.Add(164, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.state == "LightBulbHalogenMetal70Watt" && LightBulb_PetShop_Terrarium.IsPowered && LampCable2_PetShop_Terrarium.IsAttachedTo(EVGInput_PetShop_Terrarium);
            }));
            _FlowConditions.Add(165, new ContentConditionScript(() => {
               return SwitchRun_MusicStore_Ventilation.state == "on";
            }));
            // All three parts must hold: the terrarium bulb is in the state
            // "LightBulbHalogenMetal70Watt", it is powered, and lamp cable 2 goes to the EVG
            // input. Keys 664, 656 and 663 test parts of this separately.
            _FlowConditions.Add(166, new ContentConditionScript(() => {
               return VentilationAssembly.GearBroke && Gear_MusicStore_Ventilation.state != "ASA";
            }));
            _FlowConditions.Add(167, new ContentConditionScript(() => {
               return NPCs.GiuseppeOfferedIce;
            }));
            _FlowConditions.Add(168, new ContentConditionScript(() => {
               return SoundChanger_MallEntrance.IsSwitchedOn;
            }));
            _FlowConditions.Add(169, new ContentConditionScript(() => {
               return CarStarter_MallEntrance.IsSwitchedOn;
            }));
            _FlowConditions.Add(170, new ContentConditionScript(() => {
               return CurrentQuest == MeetKiki;
            }));
            _FlowConditions.Add(171, new ContentConditionScript(() => {
               return Plug_MusicStore.state != "disconnected";
            }));
            // Keys 172, 173 and 175 share four tests on the ventilation: the gear is not "ASA",
            // GearBroke is set, the ring spanner is enabled, and the run switch is "on". Key 172
            // is the negation of the first three. Key 173 needs all four. Key 175 is the negation
            // of 173 whenever the switch state is either "on" or "off".
            _FlowConditions.Add(172, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.state == "ASA" || !VentilationAssembly.GearBroke || !RingSpanner_MusicStore_Ventilation.IsEnabled;
            }));
            // Example: gear "TPC", GearBroke true, spanner enabled and switch "on" gives true.
            // Changing the gear to "ASA" or the switch to "off" gives false.
            _FlowConditions.Add(173, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.state != "ASA" && VentilationAssembly.GearBroke && RingSpanner_MusicStore_Ventilation.IsEnabled && SwitchRun_MusicStore_Ventilation.state == "on";
            }));
            // Negation of VentilationAssembly.PlugAllowed.
            _FlowConditions.Add(174, new ContentConditionScript(() => {
               return !VentilationAssembly.PlugAllowed;
            }));
            // Any one of the four parts is enough. With the switch "off" the key is true even if
            // the gear is still broken and the spanner is still enabled.
            _FlowConditions.Add(175, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.state == "ASA" || !VentilationAssembly.GearBroke || !RingSpanner_MusicStore_Ventilation.IsEnabled || SwitchRun_MusicStore_Ventilation.state == "off";
            }));
            // Key 171 accepts every plug state except "disconnected". This key accepts only
            // "connected", so a third state would satisfy 171 and fail here.
            _FlowConditions.Add(176, new ContentConditionScript(() => {
               return Plug_MusicStore.state == "connected";
            }));
            _FlowConditions.Add(177, new ContentConditionScript(() => {
               return Lid_MusicStore_Ventilation.state == "open";
            }));
            _FlowConditions.Add(178, new ContentConditionScript(() => {
               return Window_OutdoorStore.state == "open";
            }));
            // Status 3 or 4: for example, 4 gives true and 5 gives false because of the upper
            // bound "< 5". Key 255 pairs status 3 with the open window of key 178.
            _FlowConditions.Add(179, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID >= 3 && MonkeyStatus.StatusID < 5;
            }));
            _FlowConditions.Add(180, new ContentConditionScript(() => {
               return NPCs.FoundSolarBoiler;
            }));
            _FlowConditions.Add(181, new ContentConditionScript(() => {
               return NPCs.TonyImpressed == 2;
            }));
            _FlowConditions.Add(182, new ContentConditionScript(() => {
               return NPCs.TonyImpressed == 1;
            }));
            _FlowConditions.Add(183, new ContentConditionScript(() => {
               return NPCs.TonyImpressed == 0;
            }));
            // FollowUpQuestions counters compared with 0 appear in this key and key 185, 432 to
            // 436, 613, 614, 650, 651 and 679 to 682. Each is true only while its counter is still
            // exactly 0.
            _FlowConditions.Add(184, new ContentConditionScript(() => {
               return FollowUpQuestions.DisassembleVentilation1 == 0;
            }));
            _FlowConditions.Add(185, new ContentConditionScript(() => {
               return FollowUpQuestions.ExplainProblem1 == 0;
            }));
            // True for any of the three ventilation disassembly stages. Key 187 groups
            // IdentifyProblem with ExplainProblem, and key 188 groups EquipClimbgear with
            // InstallLamp_1.
            _FlowConditions.Add(186, new ContentConditionScript(() => {
               return CurrentQuest == DisassembleVentilation_1 || CurrentQuest == DisassembleVentilation_2 || CurrentQuest == DisassembleVentilation_3;
            }));
            _FlowConditions.Add(187, new ContentConditionScript(() => {
               return CurrentQuest == IdentifyProblem || CurrentQuest == ExplainProblem;
            }));
            _FlowConditions.Add(188, new ContentConditionScript(() => {
               return CurrentQuest == EquipClimbgear || CurrentQuest == InstallLamp_1;
            }));
            // True for every counter value except 2, so it is the exact opposite of key 198.
            _FlowConditions.Add(189, new ContentConditionScript(() => {
               return !(CurrentQuest.counter == 2);
            }));
            // Same expression as key 502: either monkey item in the inventory.
            _FlowConditions.Add(190, new ContentConditionScript(() => {
               return Inventory.Contains(Monkey) || Inventory.Contains(MonkeyFree);
            }));
            _FlowConditions.Add(191, new ContentConditionScript(() => {
               return Vacation.SeenPoster;
            }));
            // Either monkey item or the poster flag. Key 193 needs a monkey item and the flag
            // together. Example: holding Monkey without having seen the poster makes 192 true and
            // 193 false.
            _FlowConditions.Add(192, new ContentConditionScript(() => {
               return Inventory.Contains(Monkey) || Inventory.Contains(MonkeyFree) || Vacation.SeenPoster;
            }));
            _FlowConditions.Add(193, new ContentConditionScript(() => {
               return (Inventory.Contains(Monkey) || Inventory.Contains(MonkeyFree)) && Vacation.SeenPoster;
            }));
            _FlowConditions.Add(194, new ContentConditionScript(() => {
               return CurrentQuest.counter == 1;
            }));
            _FlowConditions.Add(195, new ContentConditionScript(() => {
               return CurrentQuest.counter >= 2;
            }));
            // Passes the literal "BasicClimbGear" to Test. Key 202 passes "CompleteClimbGear" and
            // also accepts ClimbingGear in the inventory.
            _FlowConditions.Add(196, new ContentConditionScript(() => {
               return Test("BasicClimbGear");
            }));
            _FlowConditions.Add(197, new ContentConditionScript(() => {
               return LampInstallation.ReadyToClimb;
            }));
            _FlowConditions.Add(198, new ContentConditionScript(() => {
               return CurrentQuest.counter == 2;
            }));
            _FlowConditions.Add(199, new ContentConditionScript(() => {
               return Inventory.Contains(ScrewDriver_Slit);
            }));
            _FlowConditions.Add(200, new ContentConditionScript(() => {
               return Inventory.Contains(PhaseMeter);
            }));
            _FlowConditions.Add(201, new ContentConditionScript(() => {
               return Inventory.Contains(LampLoose);
            }));
            _FlowConditions.Add(202, new ContentConditionScript(() => {
               return Inventory.Contains(ClimbingGear) || Test("CompleteClimbGear");
            }));
            _FlowConditions.Add(203, new ContentConditionScript(() => {
               return Fountain_OutdoorStore.state == "normal";
            }));
            _FlowConditions.Add(204, new ContentConditionScript(() => {
               return Plant_OutdoorStore.state == "dry";
            }));
            _FlowConditions.Add(205, new ContentConditionScript(() => {
               return FeedbackDialogues.MusicStoreSkillChanged;
            }));
            // Averages four skills. Example: a sum of 20 gives 5, so the key is true. A sum of 16
            // gives 4, which is not greater than 4, so it is false. Key 283 is the same
            // expression. Keys 207 and 284 use the threshold 7.
            _FlowConditions.Add(206, new ContentConditionScript(() => {
               return (SkillSet.BuildAndRepair + SkillSet.ExcitedAboutTechnology + SkillSet.FunWithTechStuff + SkillSet.TechnicalKnowledge) / 4 > 4;
            }));
            _FlowConditions.Add(207, new ContentConditionScript(() => {
               return (SkillSet.BuildAndRepair + SkillSet.ExcitedAboutTechnology + SkillSet.FunWithTechStuff + SkillSet.TechnicalKnowledge) / 4 > 7;
            }));
            // Keys 208 to 212 test each SkillSet value separately against 10 with a strict ">", so
            // a value of exactly 10 fails.
            _FlowConditions.Add(208, new ContentConditionScript(() => {
               return SkillSet.GoodExplainer > 10;
            }));
            _FlowConditions.Add(209, new ContentConditionScript(() => {
               return SkillSet.FunWithTechStuff > 10;
            }));
            _FlowConditions.Add(210, new ContentConditionScript(() => {
               return SkillSet.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(211, new ContentConditionScript(() => {
               return SkillSet.TechnicalKnowledge > 10;
            }));
            _FlowConditions.Add(212, new ContentConditionScript(() => {
               return SkillSet.BuildAndRepair > 10;
            }));
            // Task scores are compared with fixed bands: ">" 7, "<" 4, ">" 5, ">" 10. A score of 4
            // to 5 meets none of the bands ">" 5, ">" 7 or "<" 4. The same bands repeat for the
            // ventilation, repair café, lamp and pet shop tasks down to key 708.
            _FlowConditions.Add(213, new ContentConditionScript(() => {
               return ReassembleVentilation.BuildAndRepair > 7;
            }));
            _FlowConditions.Add(214, new ContentConditionScript(() => {
               return ReassembleVentilation.BuildAndRepair < 4;
            }));
            _FlowConditions.Add(215, new ContentConditionScript(() => {
               return DisassembleVentilation.BuildAndRepair > 7;
            }));
            _FlowConditions.Add(216, new ContentConditionScript(() => {
               return ReassembleVentilation.TechnicalKnowledge < 4;
            }));
            _FlowConditions.Add(217, new ContentConditionScript(() => {
               return ReassembleVentilation.ExcitedAboutTechnology > 10;
            }));
            // Averages the two ventilation tasks and compares the result with the overall skill.
            // Example: 6 and 8 give 7, and 7 <= 7 is true. With a SkillSet value of 6 it is false.
            // Keys 219, 220, 221 and 227 do the same with single tasks or other skills.
            _FlowConditions.Add(218, new ContentConditionScript(() => {
               return (DisassembleVentilation.FunWithTechStuff + ReassembleVentilation.FunWithTechStuff) / 2 <= SkillSet.FunWithTechStuff;
            }));
            _FlowConditions.Add(219, new ContentConditionScript(() => {
               return DisassembleVentilation.GoodExplainer <= SkillSet.GoodExplainer;
            }));
            _FlowConditions.Add(220, new ContentConditionScript(() => {
               return DisassembleVentilation.ExcitedAboutTechnology <= SkillSet.ExcitedAboutTechnology;
            }));
            // Same averaging as key 218, for BuildAndRepair. Key 230 compares the same average
            // with 5 instead of with the overall skill.
            _FlowConditions.Add(221, new ContentConditionScript(() => {
               return (DisassembleVentilation.BuildAndRepair + ReassembleVentilation.BuildAndRepair) / 2 <= SkillSet.BuildAndRepair;
            }));
            _FlowConditions.Add(222, new ContentConditionScript(() => {
               return DisassembleVentilation.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(223, new ContentConditionScript(() => {
               return ReassembleVentilation.TechnicalKnowledge > 7;
            }));
            _FlowConditions.Add(224, new ContentConditionScript(() => {
               return DisassembleVentilation.GoodExplainer > 5;
            }));
            _FlowConditions.Add(225, new ContentConditionScript(() => {
               return DisassembleVentilation.ExcitedAboutTechnology > 5;
            }));
            // Example: FunWithTechStuff values of 6 and 6 give an average of 6 > 5, so the key is
            // true. Values of 4 and 6 give 5, so it is false.
            _FlowConditions.Add(226, new ContentConditionScript(() => {
               return (DisassembleVentilation.FunWithTechStuff + ReassembleVentilation.FunWithTechStuff) / 2 > 5;
            }));
            _FlowConditions.Add(227, new ContentConditionScript(() => {
               return ReassembleVentilation.TechnicalKnowledge <= SkillSet.TechnicalKnowledge;
            }));
            _FlowConditions.Add(228, new ContentConditionScript(() => {
               return ReassembleVentilation.TechnicalKnowledge > 5;
            }));
            _FlowConditions.Add(229, new ContentConditionScript(() => {
               return DisassembleVentilation.BuildAndRepair < 4;
            }));
            _FlowConditions.Add(230, new ContentConditionScript(() => {
               return (DisassembleVentilation.BuildAndRepair + ReassembleVentilation.BuildAndRepair) / 2 > 5;
            }));
            // The cross screws as a group must all be "fix". Key 241 needs all "loose", so a mix
            // of states fails both. Key 240 looks only at the screw tied to the current event.
            _FlowConditions.Add(231, new ContentConditionScript(() => {
               return ScrewCrosss_MusicStore_Ventilation.AreAllInState("fix");
            }));
            // IsPlaced reads whether the ten ring spanner is placed. Key 235 also accepts it in
            // the inventory.
            _FlowConditions.Add(232, new ContentConditionScript(() => {
               return RingSpannerTen.IsPlaced;
            }));
            _FlowConditions.Add(233, new ContentConditionScript(() => {
               return Inventory.Contains(GearBroken);
            }));
            // The eight ring spanner counts when held or placed. Key 243 counts it only when held.
            _FlowConditions.Add(234, new ContentConditionScript(() => {
               return Inventory.Contains(RingSpannerEight) || RingSpannerEight.IsPlaced;
            }));
            _FlowConditions.Add(235, new ContentConditionScript(() => {
               return Inventory.Contains(RingSpannerTen) || RingSpannerTen.IsPlaced;
            }));
            // Compares the hexagon screw involved in the current event with ScrewHexagon3 itself.
            // Key 238 reads that screw's state instead.
            _FlowConditions.Add(236, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(ScrewHexagons_MusicStore_Ventilation) == ScrewHexagon3_MusicStore_Ventilation;
            }));
            // All hexagon screws must be "loose". Key 261 needs all "fix". While they are mixed,
            // both are false.
            _FlowConditions.Add(237, new ContentConditionScript(() => {
               return ScrewHexagons_MusicStore_Ventilation.AreAllInState("loose");
            }));
            _FlowConditions.Add(238, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(ScrewHexagons_MusicStore_Ventilation).state == "fix";
            }));
            _FlowConditions.Add(239, new ContentConditionScript(() => {
               return ScrewDriver_Cross.IsPlaced;
            }));
            _FlowConditions.Add(240, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(ScrewCrosss_MusicStore_Ventilation).state == "loose";
            }));
            _FlowConditions.Add(241, new ContentConditionScript(() => {
               return ScrewCrosss_MusicStore_Ventilation.AreAllInState("loose");
            }));
            _FlowConditions.Add(242, new ContentConditionScript(() => {
               return ScrewDriver_Slit.IsPlaced;
            }));
            _FlowConditions.Add(243, new ContentConditionScript(() => {
               return Inventory.Contains(RingSpannerEight);
            }));
            // Stance position 1 is compared with one furnishing state in this key and keys 245,
            // 249, 252 and 253: "LadderSafe", "Ladder", "empty", "Chair" and "Boxes".
            _FlowConditions.Add(244, new ContentConditionScript(() => {
               return StancePosition1_MusicStore.state == "LadderSafe";
            }));
            _FlowConditions.Add(245, new ContentConditionScript(() => {
               return StancePosition1_MusicStore.state == "Ladder";
            }));
            // Keys 246, 247 and 251 read the stance position tied to the current event, not
            // position 1.
            _FlowConditions.Add(246, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore).state == "Boxes";
            }));
            _FlowConditions.Add(247, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore).state == "Chair";
            }));
            // True when the event involves a stance position other than position 1 and that
            // position holds any of the three ladder states. InvolvedObjectOfType is called up to
            // four times here, and the || chain stops at the first ladder state that matches.
            _FlowConditions.Add(248, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore) != StancePosition1_MusicStore && (ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore).state == "Ladder" || ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore).state == "LadderSafe" || ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore).state == "LadderClosed");
            }));
            _FlowConditions.Add(249, new ContentConditionScript(() => {
               return StancePosition1_MusicStore.state == "empty";
            }));
            // True when the event involves position 1 itself. This is the opposite of the first
            // half of key 248.
            _FlowConditions.Add(250, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore) == StancePosition1_MusicStore;
            }));
            _FlowConditions.Add(251, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(StancePositions_MusicStore).state == "empty";
            }));
            _FlowConditions.Add(252, new ContentConditionScript(() => {
               return StancePosition1_MusicStore.state == "Chair";
            }));
            _FlowConditions.Add(253, new ContentConditionScript(() => {
               return StancePosition1_MusicStore.state == "Boxes";
            }));
            _FlowConditions.Add(254, new ContentConditionScript(() => {
               return NPCs.JoliesPrintDataCorrect;
            }));
            _FlowConditions.Add(255, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID == 3 && Window_OutdoorStore.state == "open";
            }));
            // Keys 256 to 259 match the gear material states "ASA", "TPC", "PLA" and "WOOD". Keys
            // 166, 172, 173 and 175 treat "ASA" differently from the rest.
            _FlowConditions.Add(256, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.state == "ASA";
            }));
            _FlowConditions.Add(257, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.state == "TPC";
            }));
            _FlowConditions.Add(258, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.state == "PLA";
            }));
            _FlowConditions.Add(259, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.state == "WOOD";
            }));
            _FlowConditions.Add(260, new ContentConditionScript(() => {
               return FirstTimes.ScrewGear;
            }));
            _FlowConditions.Add(261, new ContentConditionScript(() => {
               return ScrewHexagons_MusicStore_Ventilation.AreAllInState("fix");
            }));
            _FlowConditions.Add(262, new ContentConditionScript(() => {
               return Gear_MusicStore_Ventilation.IsEnabled;
            }));
            // Keys 263 and 264 match the 3D printer states "NoData" and "Ready". Any other state
            // gives false for both.
            _FlowConditions.Add(263, new ContentConditionScript(() => {
               return Printer3D_RepairCafe.state == "NoData";
            }));
            _FlowConditions.Add(264, new ContentConditionScript(() => {
               return Printer3D_RepairCafe.state == "Ready";
            }));
            _FlowConditions.Add(265, new ContentConditionScript(() => {
               return FeedbackDialogues.RepairCafeSkillChanged;
            }));
            // Keys 266 to 281 apply the same bands and average-versus-skill tests to the
            // PrintNewGear and BuildSolarCharger scores.
            _FlowConditions.Add(266, new ContentConditionScript(() => {
               return PrintNewGear.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(267, new ContentConditionScript(() => {
               return BuildSolarCharger.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(268, new ContentConditionScript(() => {
               return BuildSolarCharger.BuildAndRepair < 4;
            }));
            // Example: ExcitedAboutTechnology of 8 and 10 averages to 9, so the key is true
            // against a skill of 9 and false against 8.
            _FlowConditions.Add(269, new ContentConditionScript(() => {
               return (BuildSolarCharger.ExcitedAboutTechnology + PrintNewGear.ExcitedAboutTechnology) / 2 <= SkillSet.ExcitedAboutTechnology;
            }));
            _FlowConditions.Add(270, new ContentConditionScript(() => {
               return BuildSolarCharger.BuildAndRepair <= SkillSet.BuildAndRepair;
            }));
            _FlowConditions.Add(271, new ContentConditionScript(() => {
               return BuildSolarCharger.GoodExplainer <= SkillSet.GoodExplainer;
            }));
            // Averages FunWithTechStuff over the same two tasks. Key 277 compares that average
            // with 5 instead of with the overall skill.
            _FlowConditions.Add(272, new ContentConditionScript(() => {
               return (BuildSolarCharger.FunWithTechStuff + PrintNewGear.FunWithTechStuff) / 2 <= SkillSet.FunWithTechStuff;
            }));
            _FlowConditions.Add(273, new ContentConditionScript(() => {
               return PrintNewGear.TechnicalKnowledge > 7;
            }));
            _FlowConditions.Add(274, new ContentConditionScript(() => {
               return BuildSolarCharger.BuildAndRepair > 7;
            }));
            _FlowConditions.Add(275, new ContentConditionScript(() => {
               return BuildSolarCharger.BuildAndRepair > 5;
            }));
            _FlowConditions.Add(276, new ContentConditionScript(() => {
               return PrintNewGear.TechnicalKnowledge > 5;
            }));
            _FlowConditions.Add(277, new ContentConditionScript(() => {
               return (BuildSolarCharger.FunWithTechStuff + PrintNewGear.FunWithTechStuff) / 2 > 5;
            }));
            _FlowConditions.Add(278, new ContentConditionScript(() => {
               return (BuildSolarCharger.ExcitedAboutTechnology + PrintNewGear.ExcitedAboutTechnology) / 2 > 5;
            }));
            _FlowConditions.Add(279, new ContentConditionScript(() => {
               return BuildSolarCharger.GoodExplainer > 5;
            }));
            _FlowConditions.Add(280, new ContentConditionScript(() => {
               return PrintNewGear.TechnicalKnowledge <= SkillSet.TechnicalKnowledge;
            }));
            _FlowConditions.Add(281, new ContentConditionScript(() => {
               return PrintNewGear.TechnicalKnowledge < 4;
            }));
            _FlowConditions.Add(282, new ContentConditionScript(() => {
               return FeedbackDialogues.OutdoorStoreSkillsChanged;
            }));
            _FlowConditions.Add(283, new ContentConditionScript(() => {
               return (SkillSet.BuildAndRepair + SkillSet.ExcitedAboutTechnology + SkillSet.FunWithTechStuff + SkillSet.TechnicalKnowledge) / 4 > 4;
            }));
            _FlowConditions.Add(284, new ContentConditionScript(() => {
               return (SkillSet.BuildAndRepair + SkillSet.ExcitedAboutTechnology + SkillSet.FunWithTechStuff + SkillSet.TechnicalKnowledge) / 4 > 7;
            }));
            // Keys 285 to 297 grade InstallLamp. This key and keys 290, 294 and 295 compare it
            // with the overall skill, and the rest use the fixed bands.
            _FlowConditions.Add(285, new ContentConditionScript(() => {
               return InstallLamp.ExcitedAboutTechnology <= SkillSet.ExcitedAboutTechnology;
            }));
            _FlowConditions.Add(286, new ContentConditionScript(() => {
               return InstallLamp.TechnicalKnowledge > 7;
            }));
            _FlowConditions.Add(287, new ContentConditionScript(() => {
               return InstallLamp.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(288, new ContentConditionScript(() => {
               return InstallLamp.TechnicalKnowledge > 5;
            }));
            _FlowConditions.Add(289, new ContentConditionScript(() => {
               return InstallLamp.BuildAndRepair > 5;
            }));
            _FlowConditions.Add(290, new ContentConditionScript(() => {
               return InstallLamp.BuildAndRepair <= SkillSet.BuildAndRepair;
            }));
            _FlowConditions.Add(291, new ContentConditionScript(() => {
               return InstallLamp.BuildAndRepair < 4;
            }));
            _FlowConditions.Add(292, new ContentConditionScript(() => {
               return InstallLamp.FunWithTechStuff > 5;
            }));
            // Needs more than 1. Key 113 needs more than 0, so a value of 1 satisfies only key
            // 113.
            _FlowConditions.Add(293, new ContentConditionScript(() => {
               return InstallLamp.ExcitedAboutTechnology > 1;
            }));
            _FlowConditions.Add(294, new ContentConditionScript(() => {
               return InstallLamp.FunWithTechStuff <= SkillSet.FunWithTechStuff;
            }));
            _FlowConditions.Add(295, new ContentConditionScript(() => {
               return InstallLamp.TechnicalKnowledge <= SkillSet.TechnicalKnowledge;
            }));
            _FlowConditions.Add(296, new ContentConditionScript(() => {
               return InstallLamp.TechnicalKnowledge < 4;
            }));
            _FlowConditions.Add(297, new ContentConditionScript(() => {
               return InstallLamp.BuildAndRepair > 7;
            }));
            // Keys 298 to 307 pair a "fixed" and a "prepared" test for each of the five outdoor
            // store lamp cables.
            _FlowConditions.Add(298, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.state == "fixed";
            }));
            _FlowConditions.Add(299, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.state == "prepared";
            }));
            _FlowConditions.Add(300, new ContentConditionScript(() => {
               return CableCeiling3_OutdoorStore_Lamp.state == "fixed";
            }));
            _FlowConditions.Add(301, new ContentConditionScript(() => {
               return CableCeiling3_OutdoorStore_Lamp.state == "prepared";
            }));
            _FlowConditions.Add(302, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.state == "fixed";
            }));
            _FlowConditions.Add(303, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.state == "prepared";
            }));
            _FlowConditions.Add(304, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.state == "fixed";
            }));
            _FlowConditions.Add(305, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.state == "prepared";
            }));
            _FlowConditions.Add(306, new ContentConditionScript(() => {
               return CableLamp2_OutdoorStore_Lamp.state == "fixed";
            }));
            _FlowConditions.Add(307, new ContentConditionScript(() => {
               return CableLamp2_OutdoorStore_Lamp.state == "prepared";
            }));
            // Keys 308 to 310 check lamp cable 1 against holes 6, 5 and 4. Keys 311 to 314 and 320
            // to 321 check the two ceiling cables against holes 3, 2 and 1.
            _FlowConditions.Add(308, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole6);
            }));
            _FlowConditions.Add(309, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole5);
            }));
            _FlowConditions.Add(310, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole4);
            }));
            _FlowConditions.Add(311, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole3);
            }));
            _FlowConditions.Add(312, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole3);
            }));
            _FlowConditions.Add(313, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole2);
            }));
            _FlowConditions.Add(314, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole2);
            }));
            // Keys 315 to 319 use IsAttached, which takes no target and only asks whether the
            // cable is attached at all. IsAttachedTo in the neighbouring keys names a specific
            // hole.
            _FlowConditions.Add(315, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.IsAttached;
            }));
            _FlowConditions.Add(316, new ContentConditionScript(() => {
               return CableLamp2_OutdoorStore_Lamp.IsAttached;
            }));
            _FlowConditions.Add(317, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.IsAttached;
            }));
            _FlowConditions.Add(318, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.IsAttached;
            }));
            _FlowConditions.Add(319, new ContentConditionScript(() => {
               return CableCeiling3_OutdoorStore_Lamp.IsAttached;
            }));
            _FlowConditions.Add(320, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole1);
            }));
            _FlowConditions.Add(321, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole1);
            }));
            // Asked from the hole's side: HasAttachment with the CableLamps group. Keys 324 and
            // 326 do the same for holes 5 and 4. Keys 328, 330 and 333 ask holes 3, 2 and 1 about
            // the CableCeilings group.
            _FlowConditions.Add(322, new ContentConditionScript(() => {
               return TerminalStripHole6.HasAttachment(CableLamps_OutdoorStore_Lamp);
            }));
            _FlowConditions.Add(323, new ContentConditionScript(() => {
               return TerminalStripHole6.state == "loose";
            }));
            _FlowConditions.Add(324, new ContentConditionScript(() => {
               return TerminalStripHole5.HasAttachment(CableLamps_OutdoorStore_Lamp);
            }));
            _FlowConditions.Add(325, new ContentConditionScript(() => {
               return TerminalStripHole5.state == "loose";
            }));
            _FlowConditions.Add(326, new ContentConditionScript(() => {
               return TerminalStripHole4.HasAttachment(CableLamps_OutdoorStore_Lamp);
            }));
            _FlowConditions.Add(327, new ContentConditionScript(() => {
               return TerminalStripHole4.state == "loose";
            }));
            // Holes 3, 2 and 1 take the ceiling cable group, while holes 6, 5 and 4 take the lamp
            // cable group.
            _FlowConditions.Add(328, new ContentConditionScript(() => {
               return TerminalStripHole3.HasAttachment(CableCeilings_OutdoorStore_Lamp);
            }));
            _FlowConditions.Add(329, new ContentConditionScript(() => {
               return TerminalStripHole3.state == "loose";
            }));
            _FlowConditions.Add(330, new ContentConditionScript(() => {
               return TerminalStripHole2.HasAttachment(CableCeilings_OutdoorStore_Lamp);
            }));
            _FlowConditions.Add(331, new ContentConditionScript(() => {
               return TerminalStripHole2.state == "loose";
            }));
            // The "loose" tests for the holes are in this key and keys 323, 325, 327, 329 and 331.
            // This one covers hole 1.
            _FlowConditions.Add(332, new ContentConditionScript(() => {
               return TerminalStripHole1.state == "loose";
            }));
            _FlowConditions.Add(333, new ContentConditionScript(() => {
               return TerminalStripHole1.HasAttachment(CableCeilings_OutdoorStore_Lamp);
            }));
            // Pairs ceiling cable 2 with lamp cable 2 across the strip as holes 1 and 4, 2 and 5,
            // or 3 and 6. For example, ceiling on 2 with lamp on 5 gives true, and ceiling on 2
            // with lamp on 4 gives false.
            _FlowConditions.Add(334, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole1) && CableLamp2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole4) || CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole2) && CableLamp2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole5) || CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole3) && CableLamp2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole6);
            }));
            // The same pairing as key 334, for ceiling cable 1 and lamp cable 1.
            _FlowConditions.Add(335, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole1) && CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole4) || CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole2) && CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole5) || CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole3) && CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHole6);
            }));
            // Needs TightenedCables to be at least 5, plus four cables attached somewhere on the
            // TerminalStripHoles group. Ceiling cable 3 is not among them. Key 344 is the same
            // expression.
            _FlowConditions.Add(336, new ContentConditionScript(() => {
               return LampInstallation.TightenedCables >= 5 && CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles) && CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles) && CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles) && CableLamp2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles);
            }));
            // Reads the terminal screw tied to the current event. Key 338 needs every terminal
            // screw to be "tight".
            _FlowConditions.Add(337, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(ScrewTerminals).state == "loose";
            }));
            // AreAllInState("tight") on the ScrewTerminals group. A single screw that is not tight
            // makes the key false.
            _FlowConditions.Add(338, new ContentConditionScript(() => {
               return ScrewTerminals.AreAllInState("tight");
            }));
            // Both cable groups must be fully "prepared". Keys 340 to 352 check subsets of the
            // cables instead.
            _FlowConditions.Add(339, new ContentConditionScript(() => {
               return CableCeilings_OutdoorStore_Lamp.AreAllInState("prepared") && CableLamps_OutdoorStore_Lamp.AreAllInState("prepared");
            }));
            // Four of the five cables must be in any state other than "unprepared"; only lamp
            // cable 2 is left out. Keys 343, 347, 349 and 351 each leave out a different cable:
            // lamp 1, ceiling 1, ceiling 2 and ceiling 3.
            _FlowConditions.Add(340, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.state != "unprepared" && CableCeiling2_OutdoorStore_Lamp.state != "unprepared" && CableCeiling3_OutdoorStore_Lamp.state != "unprepared" && CableLamp1_OutdoorStore_Lamp.state != "unprepared";
            }));
            // Keys 341 and 342 read whether the scissors and the knife are placed.
            _FlowConditions.Add(341, new ContentConditionScript(() => {
               return Scissors.IsPlaced;
            }));
            _FlowConditions.Add(342, new ContentConditionScript(() => {
               return Knife.IsPlaced;
            }));
            _FlowConditions.Add(343, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.state != "unprepared" && CableCeiling2_OutdoorStore_Lamp.state != "unprepared" && CableCeiling3_OutdoorStore_Lamp.state != "unprepared" && CableLamp2_OutdoorStore_Lamp.state != "unprepared";
            }));
            // Same expression as key 336.
            _FlowConditions.Add(344, new ContentConditionScript(() => {
               return LampInstallation.TightenedCables >= 5 && CableCeiling1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles) && CableCeiling2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles) && CableLamp1_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles) && CableLamp2_OutdoorStore_Lamp.IsAttachedTo(TerminalStripHoles);
            }));
            // Reads the state of the terminal hole tied to the current event, not of a fixed hole.
            _FlowConditions.Add(345, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(TerminalStripHoles).state == "tight";
            }));
            _FlowConditions.Add(346, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(CableLamps_OutdoorStore_Lamp).state == "prepared";
            }));
            _FlowConditions.Add(347, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.state != "unprepared" && CableLamp2_OutdoorStore_Lamp.state != "unprepared" && CableCeiling2_OutdoorStore_Lamp.state != "unprepared" && CableCeiling3_OutdoorStore_Lamp.state != "unprepared";
            }));
            // Keys 348, 350 and 352 need two ceiling cables to be exactly "prepared": 2 and 3, 1
            // and 3, then 1 and 2. The state "fixed" does not count here, unlike in the "!=
            // unprepared" keys.
            _FlowConditions.Add(348, new ContentConditionScript(() => {
               return CableCeiling2_OutdoorStore_Lamp.state == "prepared" && CableCeiling3_OutdoorStore_Lamp.state == "prepared";
            }));
            _FlowConditions.Add(349, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.state != "unprepared" && CableLamp2_OutdoorStore_Lamp.state != "unprepared" && CableCeiling1_OutdoorStore_Lamp.state != "unprepared" && CableCeiling3_OutdoorStore_Lamp.state != "unprepared";
            }));
            _FlowConditions.Add(350, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.state == "prepared" && CableCeiling3_OutdoorStore_Lamp.state == "prepared";
            }));
            _FlowConditions.Add(351, new ContentConditionScript(() => {
               return CableLamp1_OutdoorStore_Lamp.state != "unprepared" && CableLamp2_OutdoorStore_Lamp.state != "unprepared" && CableCeiling1_OutdoorStore_Lamp.state != "unprepared" && CableCeiling2_OutdoorStore_Lamp.state != "unprepared";
            }));
            _FlowConditions.Add(352, new ContentConditionScript(() => {
               return CableCeiling1_OutdoorStore_Lamp.state == "prepared" && CableCeiling2_OutdoorStore_Lamp.state == "prepared";
            }));
            // The fusebox switch has three separate readings: IsOn (67), IsSwitchedOn here and
            // IsPowered (354).
            _FlowConditions.Add(353, new ContentConditionScript(() => {
               return Switch1_GirlRoom_Fusebox.IsSwitchedOn;
            }));
            _FlowConditions.Add(354, new ContentConditionScript(() => {
               return Switch1_GirlRoom_Fusebox.IsPowered;
            }));
            // Keys 355 to 361 continue the IsDefaultActionAllowed checks of keys 0 to 2 for the
            // repair café, music store, pet shop and girl room objects.
            _FlowConditions.Add(355, new ContentConditionScript(() => {
               return WorkBench_RepairCafe.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(356, new ContentConditionScript(() => {
               return VentilationBox_MusicStore.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(357, new ContentConditionScript(() => {
               return WaterpumpDesk_PetShop.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(358, new ContentConditionScript(() => {
               return TerrariumChameleon_PetShop.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(359, new ContentConditionScript(() => {
               return AquariumSeawater_PetShop.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(360, new ContentConditionScript(() => {
               return AquariumFreshwater_PetShop.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(361, new ContentConditionScript(() => {
               return LampMirror_GirlRoom.IsDefaultActionAllowed;
            }));
            _FlowConditions.Add(362, new ContentConditionScript(() => {
               return NPCs.EnableBlingBling;
            }));
            // True while the fountain is "improved" and the plant is still "dry". Keys 203 and 204
            // test "normal" and "dry" separately.
            _FlowConditions.Add(363, new ContentConditionScript(() => {
               return Fountain_OutdoorStore.state == "improved" && Plant_OutdoorStore.state == "dry";
            }));
            _FlowConditions.Add(364, new ContentConditionScript(() => {
               return Inventory.Contains(Connector);
            }));
            _FlowConditions.Add(365, new ContentConditionScript(() => {
               return Inventory.Contains(Filler);
            }));
            // Keys 366 and 367 test ECar.ChargeStatus for exactly 3 and 2.
            _FlowConditions.Add(366, new ContentConditionScript(() => {
               return ECar.ChargeStatus == 3;
            }));
            _FlowConditions.Add(367, new ContentConditionScript(() => {
               return ECar.ChargeStatus == 2;
            }));
            // ChargeProgress has to be greater than four times ChargeStatus, and the status must
            // not exceed 4. Example: status 2 with progress 9 gives 9 > 8, so true. Status 5 gives
            // false whatever the progress.
            _FlowConditions.Add(368, new ContentConditionScript(() => {
               return ECar.ChargeProgress > ECar.ChargeStatus * 4 && !(ECar.ChargeStatus > 4);
            }));
            // The filler has to be filling and enabled while the connector is anything but "tidy".
            // Key 517 replaces the connector test with the station lamp not being "off".
            _FlowConditions.Add(369, new ContentConditionScript(() => {
               return StationFiller_MallEntrance.state == "filling" && StationFiller_MallEntrance.IsEnabled && StationConnector_MallEntrance.state != "tidy";
            }));
            _FlowConditions.Add(370, new ContentConditionScript(() => {
               return CurrentQuest != MeetJolie;
            }));
            // None of the four items may be held and Giuseppe must not have coffee. Key 462 is
            // true when any of IceCream, Banana, Monkey or MonkeyFree is held.
            _FlowConditions.Add(371, new ContentConditionScript(() => {
               return !Inventory.Contains(CoffeeBeans) && !Inventory.Contains(IceCream) && !Inventory.Contains(Banana) && !Inventory.Contains(Monkey) && !NPCs.GiuseppeHasCoffee;
            }));
            // Red on the left check cell and black on the right. Key 451 is the reversed wiring,
            // so the two are never true together.
            _FlowConditions.Add(372, new ContentConditionScript(() => {
               return CableRedMultimeter_RepairCafe_WorkBench.IsAttachedTo(CheckCellLeft_RepairCafe_WorkBench) && CableBlackMultimeter_RepairCafe_WorkBench.IsAttachedTo(CheckCellRight_RepairCafe_WorkBench);
            }));
            // Counts of 5 or 9. Key 453 is the same expression. Key 449 also matches 5 and key 447
            // also matches 9, so those counts make two keys true at once.
            _FlowConditions.Add(373, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 5 || SolarChargerProgress.CheckedCells == 9;
            }));
            // True when at least one multimeter cable is detached. Key 406 needs both detached, so
            // one cable detached satisfies 374 but not 406.
            _FlowConditions.Add(374, new ContentConditionScript(() => {
               return CableBlackMultimeter_RepairCafe_WorkBench.IsNotAttached || CableRedMultimeter_RepairCafe_WorkBench.IsNotAttached;
            }));
            // Black on cell 1 and red on cell 10. Key 379 tests the same two attachments in the
            // other order and gives the same result. Key 389 is the reversed polarity.
            _FlowConditions.Add(375, new ContentConditionScript(() => {
               return CableBlackMultimeter_RepairCafe_WorkBench.IsAttachedTo(CompleteCell1_RepairCafe_WorkBench) && CableRedMultimeter_RepairCafe_WorkBench.IsAttachedTo(CompleteCell10_RepairCafe_WorkBench);
            }));
            // Keys 376, 377 and 378 split the workbench multimeter into "Ampere", "Ohm" and every
            // other mode, like keys 126, 139 and 142 do for the shed meter.
            _FlowConditions.Add(376, new ContentConditionScript(() => {
               return Multimeter_RepairCafe_WorkBench.state == "Ampere";
            }));
            _FlowConditions.Add(377, new ContentConditionScript(() => {
               return Multimeter_RepairCafe_WorkBench.state == "Ohm";
            }));
            _FlowConditions.Add(378, new ContentConditionScript(() => {
               return Multimeter_RepairCafe_WorkBench.state != "Ohm" && Multimeter_RepairCafe_WorkBench.state != "Ampere";
            }));
            _FlowConditions.Add(379, new ContentConditionScript(() => {
               return CableRedMultimeter_RepairCafe_WorkBench.IsAttachedTo(CompleteCell10_RepairCafe_WorkBench) && CableBlackMultimeter_RepairCafe_WorkBench.IsAttachedTo(CompleteCell1_RepairCafe_WorkBench);
            }));
            // True when the charger is held or its cable on the workbench is enabled. Key 381
            // checks only the cable and key 405 checks only the inventory.
            _FlowConditions.Add(380, new ContentConditionScript(() => {
               return Inventory.Contains(MobileCharger) || CableCharger_RepairCafe_WorkBench.IsEnabled;
            }));
            _FlowConditions.Add(381, new ContentConditionScript(() => {
               return CableCharger_RepairCafe_WorkBench.IsEnabled;
            }));
            // Keys 382 and 383 read whether solder 1 and solder 2 have been placed.
            _FlowConditions.Add(382, new ContentConditionScript(() => {
               return SolarChargerProgress.SolderCharger1Placed;
            }));
            _FlowConditions.Add(383, new ContentConditionScript(() => {
               return SolarChargerProgress.SolderCharger2Placed;
            }));
            _FlowConditions.Add(384, new ContentConditionScript(() => {
               return CableBlackCharger_RepairCafe_WorkBench.IsAttachedTo(CompleteCell1_RepairCafe_WorkBench);
            }));
            _FlowConditions.Add(385, new ContentConditionScript(() => {
               return CableRedCharger_RepairCafe_WorkBench.IsAttachedTo(CompleteCell10_RepairCafe_WorkBench);
            }));
            // The red charger cable must be on cell 10 while solder 2 is not "moltenThree". Key
            // 387 is the same for the black cable, cell 1 and solder 1. Keys 384 and 385 skip the
            // solder test.
            _FlowConditions.Add(386, new ContentConditionScript(() => {
               return CableRedCharger_RepairCafe_WorkBench.IsAttachedTo(CompleteCell10_RepairCafe_WorkBench) && SolderCharger2_RepairCafe_WorkBench.state != "moltenThree";
            }));
            _FlowConditions.Add(387, new ContentConditionScript(() => {
               return CableBlackCharger_RepairCafe_WorkBench.IsAttachedTo(CompleteCell1_RepairCafe_WorkBench) && SolderCharger1_RepairCafe_WorkBench.state != "moltenThree";
            }));
            // Same expression as key 401. Key 402 tests cell 10 for "endBack".
            _FlowConditions.Add(388, new ContentConditionScript(() => {
               return CompleteCell1_RepairCafe_WorkBench.state == "startFront";
            }));
            _FlowConditions.Add(389, new ContentConditionScript(() => {
               return CableBlackMultimeter_RepairCafe_WorkBench.IsAttachedTo(CompleteCell10_RepairCafe_WorkBench) && CableRedMultimeter_RepairCafe_WorkBench.IsAttachedTo(CompleteCell1_RepairCafe_WorkBench);
            }));
            // Reads the solder tied to the current event for "moltenFour". Keys 395 and 397 check
            // solder 2 and solder 1 directly.
            _FlowConditions.Add(390, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(SolderChargers_RepairCafe_WorkBench).state == "moltenFour";
            }));
            // Keys 391 and 392 ask whether the solder cable is attached to the black or the red
            // charger cable.
            _FlowConditions.Add(391, new ContentConditionScript(() => {
               return SolderCable_RepairCafe_WorkBench.IsAttachedTo(CableBlackCharger_RepairCafe_WorkBench);
            }));
            _FlowConditions.Add(392, new ContentConditionScript(() => {
               return SolderCable_RepairCafe_WorkBench.IsAttachedTo(CableRedCharger_RepairCafe_WorkBench);
            }));
            _FlowConditions.Add(393, new ContentConditionScript(() => {
               return SolderCharger1_RepairCafe_WorkBench.IsEnabled;
            }));
            _FlowConditions.Add(394, new ContentConditionScript(() => {
               return SolderCharger2_RepairCafe_WorkBench.IsEnabled;
            }));
            // Keys 395 to 398 give each of the two charger solders the states "moltenFour" and
            // "moltenThree".
            _FlowConditions.Add(395, new ContentConditionScript(() => {
               return SolderCharger2_RepairCafe_WorkBench.state == "moltenFour";
            }));
            _FlowConditions.Add(396, new ContentConditionScript(() => {
               return SolderCharger2_RepairCafe_WorkBench.state == "moltenThree";
            }));
            _FlowConditions.Add(397, new ContentConditionScript(() => {
               return SolderCharger1_RepairCafe_WorkBench.state == "moltenFour";
            }));
            _FlowConditions.Add(398, new ContentConditionScript(() => {
               return SolderCharger1_RepairCafe_WorkBench.state == "moltenThree";
            }));
            // Keys 399 and 400 accept every charger cable state except "unprepared".
            _FlowConditions.Add(399, new ContentConditionScript(() => {
               return CableBlackCharger_RepairCafe_WorkBench.state != "unprepared";
            }));
            _FlowConditions.Add(400, new ContentConditionScript(() => {
               return CableRedCharger_RepairCafe_WorkBench.state != "unprepared";
            }));
            _FlowConditions.Add(401, new ContentConditionScript(() => {
               return CompleteCell1_RepairCafe_WorkBench.state == "startFront";
            }));
            _FlowConditions.Add(402, new ContentConditionScript(() => {
               return CompleteCell10_RepairCafe_WorkBench.state == "endBack";
            }));
            _FlowConditions.Add(403, new ContentConditionScript(() => {
               return Knife.IsEnabled;
            }));
            // Either cutting tool in the inventory is enough. Keys 592 and 593 check each tool on
            // its own, and key 403 reads whether the knife is enabled.
            _FlowConditions.Add(404, new ContentConditionScript(() => {
               return Inventory.Contains(Scissors) || Inventory.Contains(Knife);
            }));
            _FlowConditions.Add(405, new ContentConditionScript(() => {
               return Inventory.Contains(MobileCharger);
            }));
            _FlowConditions.Add(406, new ContentConditionScript(() => {
               return CableBlackMultimeter_RepairCafe_WorkBench.IsNotAttached && CableRedMultimeter_RepairCafe_WorkBench.IsNotAttached;
            }));
            // The involved crafted solder must be "moltenFour" and enabled. InvolvedObjectOfType
            // is called twice, once for each test.
            _FlowConditions.Add(407, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(CraftedSolders_RepairCafe_WorkBench).state == "moltenFour" && ThisEvent.InvolvedObjectOfType(CraftedSolders_RepairCafe_WorkBench).IsEnabled;
            }));
            _FlowConditions.Add(408, new ContentConditionScript(() => {
               return CompleteCell9_RepairCafe_WorkBench.IsEnabled;
            }));
            // True when the crafted cell faces "front". Key 410 uses the same state.
            _FlowConditions.Add(409, new ContentConditionScript(() => {
               return CraftedCell_RepairCafe_WorkBench.state == "front";
            }));
            // True when the cell is "front" and solder 1 is not enabled, or when it is "back" and
            // solder 2 is not enabled. Key 428 is the negation of the front half, and key 427 of
            // the back half.
            _FlowConditions.Add(410, new ContentConditionScript(() => {
               return CraftedCell_RepairCafe_WorkBench.state == "front" && !CraftedSolder1_RepairCafe_WorkBench.IsEnabled || CraftedCell_RepairCafe_WorkBench.state == "back" && !CraftedSolder2_RepairCafe_WorkBench.IsEnabled;
            }));
            _FlowConditions.Add(411, new ContentConditionScript(() => {
               return SolderCable_RepairCafe_WorkBench.IsAttachedTo(CraftedMetal_RepairCafe_WorkBench);
            }));
            // CompletedCells is matched exactly against 1 to 10 in keys 412 to 421. A count of 0
            // matches none of them.
            _FlowConditions.Add(412, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 9;
            }));
            _FlowConditions.Add(413, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 10;
            }));
            _FlowConditions.Add(414, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 7;
            }));
            _FlowConditions.Add(415, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 6;
            }));
            _FlowConditions.Add(416, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 5;
            }));
            _FlowConditions.Add(417, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 8;
            }));
            _FlowConditions.Add(418, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 3;
            }));
            _FlowConditions.Add(419, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 4;
            }));
            _FlowConditions.Add(420, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 2;
            }));
            _FlowConditions.Add(421, new ContentConditionScript(() => {
               return SolarChargerProgress.CompletedCells == 1;
            }));
            // Keys 422 and 423 read the two crafted solders directly. Keys 424 to 426 read the
            // solder tied to the current event.
            _FlowConditions.Add(422, new ContentConditionScript(() => {
               return CraftedSolder2_RepairCafe_WorkBench.state == "moltenThree";
            }));
            _FlowConditions.Add(423, new ContentConditionScript(() => {
               return CraftedSolder1_RepairCafe_WorkBench.state == "moltenThree";
            }));
            // The involved solder is matched against "moltenThree", "moltenTwo" and "moltenOne" in
            // keys 424 to 426. Key 407 adds "moltenFour".
            _FlowConditions.Add(424, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(CraftedSolders_RepairCafe_WorkBench).state == "moltenThree";
            }));
            _FlowConditions.Add(425, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(CraftedSolders_RepairCafe_WorkBench).state == "moltenTwo";
            }));
            _FlowConditions.Add(426, new ContentConditionScript(() => {
               return ThisEvent.InvolvedObjectOfType(CraftedSolders_RepairCafe_WorkBench).state == "moltenOne";
            }));
            // False only when the cell is "back" while crafted solder 2 is not enabled.
            _FlowConditions.Add(427, new ContentConditionScript(() => {
               return CraftedSolder2_RepairCafe_WorkBench.IsEnabled || CraftedCell_RepairCafe_WorkBench.state != "back";
            }));
            // False only when the cell is "front" while crafted solder 1 is not enabled.
            _FlowConditions.Add(428, new ContentConditionScript(() => {
               return CraftedSolder1_RepairCafe_WorkBench.IsEnabled || CraftedCell_RepairCafe_WorkBench.state != "front";
            }));
            // Keys 429 to 431 match the crafted metal and the crafted cell against "front" and
            // "empty".
            _FlowConditions.Add(429, new ContentConditionScript(() => {
               return CraftedMetal_RepairCafe_WorkBench.state == "front";
            }));
            _FlowConditions.Add(430, new ContentConditionScript(() => {
               return CraftedMetal_RepairCafe_WorkBench.state == "empty";
            }));
            _FlowConditions.Add(431, new ContentConditionScript(() => {
               return CraftedCell_RepairCafe_WorkBench.state == "empty";
            }));
            _FlowConditions.Add(432, new ContentConditionScript(() => {
               return FollowUpQuestions.BuildSolarCharger1 == 0;
            }));
            _FlowConditions.Add(433, new ContentConditionScript(() => {
               return FollowUpQuestions.BuildSolarCharger2 == 0;
            }));
            _FlowConditions.Add(434, new ContentConditionScript(() => {
               return FollowUpQuestions.BuildSolarCharger3 == 0;
            }));
            _FlowConditions.Add(435, new ContentConditionScript(() => {
               return FollowUpQuestions.BuildSolarCharger4 == 0;
            }));
            _FlowConditions.Add(436, new ContentConditionScript(() => {
               return FollowUpQuestions.BuildSolarCharger5 == 0;
            }));
            // Keys 437 to 440 each compare CurrentQuest with one BuildSolarCharger stage.
            _FlowConditions.Add(437, new ContentConditionScript(() => {
               return CurrentQuest == BuildSolarCharger_3;
            }));
            _FlowConditions.Add(438, new ContentConditionScript(() => {
               return CurrentQuest == BuildSolarCharger_4;
            }));
            _FlowConditions.Add(439, new ContentConditionScript(() => {
               return CurrentQuest == BuildSolarCharger_2;
            }));
            _FlowConditions.Add(440, new ContentConditionScript(() => {
               return CurrentQuest == BuildSolarCharger_1;
            }));
            _FlowConditions.Add(441, new ContentConditionScript(() => {
               return FirstTimes.EnterWorkBench;
            }));
            // CheckedCells ladder: 0 (442), 1 (443), 2 (445), 3 (444), 4 or 5 (449), 6 (446), 7
            // (448), 8 or 9 (447), 10 (450), 11 (454), 12 and above (452).
            _FlowConditions.Add(442, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 0;
            }));
            _FlowConditions.Add(443, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 1;
            }));
            _FlowConditions.Add(444, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 3;
            }));
            _FlowConditions.Add(445, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 2;
            }));
            _FlowConditions.Add(446, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 6;
            }));
            // Accepts 8 or 9. A count of 9 also satisfies keys 373 and 453.
            _FlowConditions.Add(447, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 8 || SolarChargerProgress.CheckedCells == 9;
            }));
            _FlowConditions.Add(448, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 7;
            }));
            // Accepts 4 or 5. A count of 5 also satisfies keys 373 and 453.
            _FlowConditions.Add(449, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 4 || SolarChargerProgress.CheckedCells == 5;
            }));
            _FlowConditions.Add(450, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 10;
            }));
            _FlowConditions.Add(451, new ContentConditionScript(() => {
               return CableRedMultimeter_RepairCafe_WorkBench.IsAttachedTo(CheckCellRight_RepairCafe_WorkBench) && CableBlackMultimeter_RepairCafe_WorkBench.IsAttachedTo(CheckCellLeft_RepairCafe_WorkBench);
            }));
            // Open-ended from 12, so any count above 11 stays true.
            _FlowConditions.Add(452, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells >= 12;
            }));
            _FlowConditions.Add(453, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 5 || SolarChargerProgress.CheckedCells == 9;
            }));
            _FlowConditions.Add(454, new ContentConditionScript(() => {
               return SolarChargerProgress.CheckedCells == 11;
            }));
            _FlowConditions.Add(455, new ContentConditionScript(() => {
               return CheckCell_RepairCafe_WorkBench.IsEnabled;
            }));
            // Key 456 checks the filler for "tidy". Key 508 also accepts a filler that is not
            // enabled.
            _FlowConditions.Add(456, new ContentConditionScript(() => {
               return StationFiller_MallEntrance.state == "tidy";
            }));
            _FlowConditions.Add(457, new ContentConditionScript(() => {
               return CarIce_MallOutside.state == "closed";
            }));
            _FlowConditions.Add(458, new ContentConditionScript(() => {
               return NPCs.GiuseppeHasCoffee;
            }));
            _FlowConditions.Add(459, new ContentConditionScript(() => {
               return Inventory.Contains(CoffeeBeans);
            }));
            // Either necklace variant counts. Key 547 needs the plain necklace and key 590 the
            // shell one.
            _FlowConditions.Add(460, new ContentConditionScript(() => {
               return Inventory.Contains(Necklace) || Inventory.Contains(NecklaceShell);
            }));
            _FlowConditions.Add(461, new ContentConditionScript(() => {
               return NPCs.GiuseppeWantsNecklace;
            }));
            // Any one of the four items is enough. Key 371 needs none of the first three items and
            // no Monkey.
            _FlowConditions.Add(462, new ContentConditionScript(() => {
               return Inventory.Contains(IceCream) || Inventory.Contains(Banana) || Inventory.Contains(Monkey) || Inventory.Contains(MonkeyFree);
            }));
            // The joker has to be gained and not yet used. Key 465 checks only the gained flag.
            _FlowConditions.Add(463, new ContentConditionScript(() => {
               return NPCs.JokerGained && !NPCs.JokerUsed;
            }));
            // NPCs.LastQuizQuestion is compared exactly with 0 to 7 in keys 464 and 467 to 473. A
            // value outside that range matches none of them.
            _FlowConditions.Add(464, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 3;
            }));
            _FlowConditions.Add(465, new ContentConditionScript(() => {
               return NPCs.JokerGained;
            }));
            // True while the battery sign reads "zero". Key 520 reads whether the sign is powered.
            _FlowConditions.Add(466, new ContentConditionScript(() => {
               return SignBattery_MallEntrance.state == "zero";
            }));
            _FlowConditions.Add(467, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 0;
            }));
            _FlowConditions.Add(468, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 7;
            }));
            _FlowConditions.Add(469, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 6;
            }));
            _FlowConditions.Add(470, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 5;
            }));
            _FlowConditions.Add(471, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 4;
            }));
            _FlowConditions.Add(472, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 2;
            }));
            _FlowConditions.Add(473, new ContentConditionScript(() => {
               return NPCs.LastQuizQuestion == 1;
            }));
            // Key 474 reads whether the e-bike battery is enabled. Key 475 reads whether it is in
            // the inventory.
            _FlowConditions.Add(474, new ContentConditionScript(() => {
               return BatteryEBike.IsEnabled;
            }));
            _FlowConditions.Add(475, new ContentConditionScript(() => {
               return Inventory.Contains(BatteryEBike);
            }));
            // EBikeBattery.ChargeStatus is matched exactly against 1, 3, 2, 4, 0 and 5 in keys 476
            // to 479, 486 and 491. Keys 482, 483, 487 and 490 test ranges.
            _FlowConditions.Add(476, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus == 1;
            }));
            _FlowConditions.Add(477, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus == 3;
            }));
            _FlowConditions.Add(478, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus == 2;
            }));
            _FlowConditions.Add(479, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus == 4;
            }));
            // True once ChargeStep reaches 1. The constant is written on the left, so this reads
            // the same as ChargeStep >= 1.
            _FlowConditions.Add(480, new ContentConditionScript(() => {
               return 1 <= EBikeBattery.ChargeStep;
            }));
            // Example: status 2 with step 3 gives 3 <= 3, which is true. The same status with step
            // 2 gives false.
            _FlowConditions.Add(481, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus + 1 <= EBikeBattery.ChargeStep;
            }));
            // Below 5 here and below 3 in key 483. A status of 4 satisfies this key and key 487
            // (above 4) is false.
            _FlowConditions.Add(482, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus < 5;
            }));
            _FlowConditions.Add(483, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus < 3;
            }));
            _FlowConditions.Add(484, new ContentConditionScript(() => {
               return BatteryCharger2_MallEntrance.state == "empty";
            }));
            _FlowConditions.Add(485, new ContentConditionScript(() => {
               return BatteryCharger1_MallEntrance.state == "empty";
            }));
            _FlowConditions.Add(486, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus == 0;
            }));
            _FlowConditions.Add(487, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus > 4;
            }));
            // Above 4. Key 491 needs exactly 5.
            _FlowConditions.Add(488, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID > 0;
            }));
            _FlowConditions.Add(489, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID < 2;
            }));
            _FlowConditions.Add(490, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus > 0;
            }));
            _FlowConditions.Add(491, new ContentConditionScript(() => {
               return EBikeBattery.ChargeStatus == 5;
            }));
            // The battery must not be held and LeftWithoutBattery must not be set.
            _FlowConditions.Add(492, new ContentConditionScript(() => {
               return !Inventory.Contains(BatteryEBike) && !FirstTimes.LeftWithoutBattery;
            }));
            _FlowConditions.Add(493, new ContentConditionScript(() => {
               return NPCs.TalkedToMyra;
            }));
            _FlowConditions.Add(494, new ContentConditionScript(() => {
               return Vacation.Started;
            }));
            // Status below 4 and the parrot held. Key 500 checks the parrot alone.
            _FlowConditions.Add(495, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID < 4 && Inventory.Contains(Parrot);
            }));
            _FlowConditions.Add(496, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID < 5;
            }));
            // TonyImpressed below 3 and the outdoor store door allowing its default action. Key
            // 151 reads the door alone.
            _FlowConditions.Add(497, new ContentConditionScript(() => {
               return NPCs.TonyImpressed < 3 && DoorToOutdoorStore_MallLeft.IsDefaultActionAllowed;
            }));
            // Keys 498 and 499 split KlaraBehaviour on the values 1 and 0.
            _FlowConditions.Add(498, new ContentConditionScript(() => {
               return NPCs.KlaraBehaviour == 1;
            }));
            _FlowConditions.Add(499, new ContentConditionScript(() => {
               return NPCs.KlaraBehaviour == 0;
            }));
            _FlowConditions.Add(500, new ContentConditionScript(() => {
               return Inventory.Contains(Parrot);
            }));
            _FlowConditions.Add(501, new ContentConditionScript(() => {
               return NPCs.TalkedToLutzOutside;
            }));
            _FlowConditions.Add(502, new ContentConditionScript(() => {
               return Inventory.Contains(Monkey) || Inventory.Contains(MonkeyFree);
            }));
            _FlowConditions.Add(503, new ContentConditionScript(() => {
               return Inventory.Contains(PackageCigarettes);
            }));
            _FlowConditions.Add(504, new ContentConditionScript(() => {
               return FirstTimes.TalkedToLutz;
            }));
            // Reads whether the ID card is enabled. Keys 66 and 159 check whether it is in the
            // inventory.
            _FlowConditions.Add(505, new ContentConditionScript(() => {
               return IDCard.IsEnabled;
            }));
            _FlowConditions.Add(506, new ContentConditionScript(() => {
               return Inventory.Contains(FolderCV);
            }));
            _FlowConditions.Add(507, new ContentConditionScript(() => {
               return NPCs.ToldAboutBulb;
            }));
            // True when the filler is "tidy" or not enabled. Key 369 needs the filler to be
            // enabled and "filling".
            _FlowConditions.Add(508, new ContentConditionScript(() => {
               return StationFiller_MallEntrance.state == "tidy" || !StationFiller_MallEntrance.IsEnabled;
            }));
            // Asks the filler whether it is attached to the car charge box. Key 510 reads the box
            // state "open".
            _FlowConditions.Add(509, new ContentConditionScript(() => {
               return StationFiller_MallEntrance.IsAttachedTo(CarChargeBox_MallEntrance);
            }));
            _FlowConditions.Add(510, new ContentConditionScript(() => {
               return CarChargeBox_MallEntrance.state == "open";
            }));
            _FlowConditions.Add(511, new ContentConditionScript(() => {
               return SignBusStop_MallEntrance.state == "front";
            }));
            _FlowConditions.Add(512, new ContentConditionScript(() => {
               return CarHood_MallEntrance.state == "open";
            }));
            _FlowConditions.Add(513, new ContentConditionScript(() => {
               return Inventory.Contains(WireStripper);
            }));
            _FlowConditions.Add(514, new ContentConditionScript(() => {
               return CurrentQuest == FixFusebox_2;
            }));
            // Keys 515, 537 and 538 read IsOn, IsSwitchedOn and IsPowered from the same mirror
            // lamp switch.
            _FlowConditions.Add(515, new ContentConditionScript(() => {
               return SwitchLampMirror_GirlRoom.IsOn;
            }));
            // The lamp-side bulb must be enabled and not "Broken". Key 546 checks only for
            // "Broken" and key 534 only for enabled.
            _FlowConditions.Add(516, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom_Lamp.IsEnabled && !(BulbLampMirror_GirlRoom_Lamp.state == "Broken");
            }));
            // The station lamp must not be "off" while the filler is "filling" and enabled.
            _FlowConditions.Add(517, new ContentConditionScript(() => {
               return StationLamp_MallEntrance.state != "off" && StationFiller_MallEntrance.state == "filling" && StationFiller_MallEntrance.IsEnabled;
            }));
            _FlowConditions.Add(518, new ContentConditionScript(() => {
               return StationConnector_MallEntrance.state == "good";
            }));
            _FlowConditions.Add(519, new ContentConditionScript(() => {
               return StationConnector_MallEntrance.state == "tidy";
            }));
            _FlowConditions.Add(520, new ContentConditionScript(() => {
               return SignBattery_MallEntrance.IsPowered;
            }));
            // Salad and raw onions present, no roasted onions, and at most one pickle in total.
            // Example: 1 spice and 0 vinegar pickles passes. 1 of each sums to 2 and fails.
            _FlowConditions.Add(521, new ContentConditionScript(() => {
               return HotDog.Salad > 0 && HotDog.OnionsPure > 0 && HotDog.OnionsRoasted == 0 && !(HotDog.PicklesSpices + HotDog.PicklesVinegar > 1);
            }));
            // Ketchup, mustard, roasted onions and spiced pickles must be present, and chilli,
            // mayonnaise, raw onions and vinegar pickles must be absent. Salad is not tested.
            _FlowConditions.Add(522, new ContentConditionScript(() => {
               return HotDog.Ketchup > 0 && HotDog.Mustard > 0 && HotDog.OnionsRoasted > 0 && HotDog.PicklesSpices > 0 && HotDog.Chilli == 0 && HotDog.Mayonnaise == 0 && HotDog.OnionsPure == 0 && HotDog.PicklesVinegar == 0;
            }));
            // All nine toppings have to be above 0.
            _FlowConditions.Add(523, new ContentConditionScript(() => {
               return HotDog.Ketchup > 0 && HotDog.Chilli > 0 && HotDog.Mayonnaise > 0 && HotDog.Mustard > 0 && HotDog.OnionsPure > 0 && HotDog.OnionsRoasted > 0 && HotDog.PicklesSpices > 0 && HotDog.PicklesVinegar > 0 && HotDog.Salad > 0;
            }));
            // True when the nine topping counters add up to 0, as they do before anything is
            // added.
            _FlowConditions.Add(524, new ContentConditionScript(() => {
               return HotDog.Ketchup + HotDog.Chilli + HotDog.Mayonnaise + HotDog.Mustard + HotDog.OnionsPure + HotDog.OnionsRoasted + HotDog.PicklesSpices + HotDog.PicklesVinegar + HotDog.Salad == 0;
            }));
            // Example: 2 ketchup, 2 mustard and 1 mayonnaise add up to 5, so the key is true. 2, 2
            // and 0 add up to 4, so it is false.
            _FlowConditions.Add(525, new ContentConditionScript(() => {
               return HotDog.Ketchup + HotDog.Mustard + HotDog.Mayonnaise >= 5;
            }));
            // Money.Owned of at least 100. Exactly 100 counts.
            _FlowConditions.Add(526, new ContentConditionScript(() => {
               return Money.Owned >= 100;
            }));
            _FlowConditions.Add(527, new ContentConditionScript(() => {
               return FirstTimes.BoughtHotDog;
            }));
            _FlowConditions.Add(528, new ContentConditionScript(() => {
               return FirstTimes.SteppedAwayFromClothesRail;
            }));
            // Trousers and shirt together, or a dress. Unlike key 148, the worker slot is not an
            // alternative to trousers.
            _FlowConditions.Add(529, new ContentConditionScript(() => {
               return !Serena.IsClothSet("Trousers", "Empty") && !Serena.IsClothSet("Shirt", "Empty") || !Serena.IsClothSet("Dress", "Empty");
            }));
            _FlowConditions.Add(530, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom.IsOn;
            }));
            // Keys 531 and 532 are the lower steps of the TonyImpressed ladder of keys 16 and 109.
            _FlowConditions.Add(531, new ContentConditionScript(() => {
               return NPCs.TonyImpressed >= 2;
            }));
            _FlowConditions.Add(532, new ContentConditionScript(() => {
               return NPCs.TonyImpressed >= 1;
            }));
            // The package must be held yet not enabled, the monkey status must be 0, and
            // LutzSteger must be enabled.
            _FlowConditions.Add(533, new ContentConditionScript(() => {
               // _b is always true, so comparing IsEnabled with it gives the same result as
               // reading IsEnabled directly.
               var _b = true;
               return Inventory.Contains(PackageCigarettes) && !PackageCigarettes.IsEnabled && MonkeyStatus.StatusID == 0 && LutzSteger.IsEnabled == _b;
            }));
            _FlowConditions.Add(534, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom_Lamp.IsEnabled;
            }));
            _FlowConditions.Add(535, new ContentConditionScript(() => {
               return SwitchLamp_GirlRoom.IsOn;
            }));
            _FlowConditions.Add(536, new ContentConditionScript(() => {
               return CurrentQuest == FixBulb_1;
            }));
            _FlowConditions.Add(537, new ContentConditionScript(() => {
               return SwitchLampMirror_GirlRoom.IsSwitchedOn;
            }));
            _FlowConditions.Add(538, new ContentConditionScript(() => {
               return SwitchLampMirror_GirlRoom.IsPowered;
            }));
            // Keys 539 and 549 match the mirror bulb states "Bulb810" and "Bulb600". Key 578
            // checks "Bulb810" on the lamp-side object instead.
            _FlowConditions.Add(539, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom.state == "Bulb810";
            }));
            // The switch must be on and the bulb enabled. Key 541 checks only the bulb.
            _FlowConditions.Add(540, new ContentConditionScript(() => {
               return SwitchLampMirror_GirlRoom.IsOn && BulbLampMirror_GirlRoom.IsEnabled;
            }));
            _FlowConditions.Add(541, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom.IsEnabled;
            }));
            // Applies while no bulb is enabled in the lamp, and needs at least one of the three
            // spare bulbs in the inventory. Key 544 is the inventory half on its own.
            _FlowConditions.Add(542, new ContentConditionScript(() => {
               return !BulbLampMirror_GirlRoom_Lamp.IsEnabled && (Inventory.Contains(Bulb330Lumen) || Inventory.Contains(Bulb810Lumen) || Inventory.Contains(Bulb600Lumen));
            }));
            // The lamp bulb must be "Broken" and still enabled while a sock or a handkerchief is
            // held, the pair from key 149.
            _FlowConditions.Add(543, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom_Lamp.state == "Broken" && BulbLampMirror_GirlRoom_Lamp.IsEnabled && (Inventory.Contains(Sock) || Inventory.Contains(Handkerchief));
            }));
            // Same three bulbs as key 542, in a different order. The result does not depend on
            // that order.
            _FlowConditions.Add(544, new ContentConditionScript(() => {
               return Inventory.Contains(Bulb330Lumen) || Inventory.Contains(Bulb600Lumen) || Inventory.Contains(Bulb810Lumen);
            }));
            _FlowConditions.Add(545, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom.IsPowered;
            }));
            _FlowConditions.Add(546, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom_Lamp.state == "Broken";
            }));
            _FlowConditions.Add(547, new ContentConditionScript(() => {
               return Inventory.Contains(Necklace);
            }));
            // Needs the ShowPlansToScissors quest, the DreamPencil and the GotScissorsQuest flag.
            // Key 577 is the same with DreamPostCard, and key 554 needs both items.
            _FlowConditions.Add(548, new ContentConditionScript(() => {
               return CurrentQuest == ShowPlansToScissors && Inventory.Contains(DreamPencil) && NPCs.GotScissorsQuest;
            }));
            _FlowConditions.Add(549, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom.state == "Bulb600";
            }));
            _FlowConditions.Add(550, new ContentConditionScript(() => {
               return CurrentQuest == CompleteFolder;
            }));
            // True when the mirror bulb is broken, not enabled, or its switch is unpowered. Any
            // one of the three is enough.
            _FlowConditions.Add(551, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom.state == "Broken" || !BulbLampMirror_GirlRoom.IsEnabled || !SwitchLampMirror_GirlRoom.IsPowered;
            }));
            // Either of the two quests counts. Key 550 accepts only CompleteFolder.
            _FlowConditions.Add(552, new ContentConditionScript(() => {
               return CurrentQuest == CompleteFolder || CurrentQuest == GetPhone;
            }));
            _FlowConditions.Add(553, new ContentConditionScript(() => {
               return NPCs.GotScissorsQuest;
            }));
            _FlowConditions.Add(554, new ContentConditionScript(() => {
               return Inventory.Contains(DreamPencil) && Inventory.Contains(DreamPostCard);
            }));
            // Keys 555, 556 and 562 read whether the three CV papers are enabled. Keys 557, 558
            // and 563 check the inventory.
            _FlowConditions.Add(555, new ContentConditionScript(() => {
               return PaperApplicationCV.IsEnabled;
            }));
            _FlowConditions.Add(556, new ContentConditionScript(() => {
               return PaperCV.IsEnabled;
            }));
            _FlowConditions.Add(557, new ContentConditionScript(() => {
               return Inventory.Contains(PaperApplicationCV);
            }));
            _FlowConditions.Add(558, new ContentConditionScript(() => {
               return Inventory.Contains(PaperCV);
            }));
            // FolderItems thresholds of at least 1, 2 and 3 in keys 559, 560 and 573. Key 570
            // needs exactly 0.
            _FlowConditions.Add(559, new ContentConditionScript(() => {
               return CombineCounters.FolderItems >= 1;
            }));
            _FlowConditions.Add(560, new ContentConditionScript(() => {
               return CombineCounters.FolderItems >= 2;
            }));
            // Keys 561, 564 and 565 need two of the three CV items held together. Keys 574 to 576
            // accept either one of a pair.
            _FlowConditions.Add(561, new ContentConditionScript(() => {
               return Inventory.Contains(PaperCV) && Inventory.Contains(PaperApplicationCV);
            }));
            _FlowConditions.Add(562, new ContentConditionScript(() => {
               return PhotoCV.IsEnabled;
            }));
            _FlowConditions.Add(563, new ContentConditionScript(() => {
               return Inventory.Contains(PhotoCV);
            }));
            _FlowConditions.Add(564, new ContentConditionScript(() => {
               return Inventory.Contains(PhotoCV) && Inventory.Contains(PaperApplicationCV);
            }));
            _FlowConditions.Add(565, new ContentConditionScript(() => {
               return Inventory.Contains(PhotoCV) && Inventory.Contains(PaperCV);
            }));
            // Keys 566 to 569 are true for an item that is enabled but not in the inventory.
            _FlowConditions.Add(566, new ContentConditionScript(() => {
               return PaperApplicationCV.IsEnabled && !Inventory.Contains(PaperApplicationCV);
            }));
            _FlowConditions.Add(567, new ContentConditionScript(() => {
               return PhotoCV.IsEnabled && !Inventory.Contains(PhotoCV);
            }));
            _FlowConditions.Add(568, new ContentConditionScript(() => {
               return PaperCV.IsEnabled && !Inventory.Contains(PaperCV);
            }));
            _FlowConditions.Add(569, new ContentConditionScript(() => {
               return FolderCV.IsEnabled && !Inventory.Contains(FolderCV);
            }));
            // No items combined yet, and the folder plus all three CV papers in the inventory.
            _FlowConditions.Add(570, new ContentConditionScript(() => {
               return CombineCounters.FolderItems == 0 && Inventory.Contains(FolderCV) && Inventory.Contains(PaperCV) && Inventory.Contains(PhotoCV) && Inventory.Contains(PaperApplicationCV);
            }));
            // False only while the quest is CompleteFolder and the application paper is neither
            // held nor enabled.
            _FlowConditions.Add(571, new ContentConditionScript(() => {
               return Inventory.Contains(PaperApplicationCV) || PaperApplicationCV.IsEnabled || CurrentQuest != CompleteFolder;
            }));
            // Adds up all five skills. Example: 2+1+1+1+1 = 6, which is greater than 5. A total of
            // exactly 5 gives false.
            _FlowConditions.Add(572, new ContentConditionScript(() => {
               return SkillSet.BuildAndRepair + SkillSet.ExcitedAboutTechnology + SkillSet.FunWithTechStuff + SkillSet.GoodExplainer + SkillSet.TechnicalKnowledge > 5;
            }));
            _FlowConditions.Add(573, new ContentConditionScript(() => {
               return CombineCounters.FolderItems >= 3;
            }));
            // Either paper of the pair is enough. The next two keys cover the other pairs.
            _FlowConditions.Add(574, new ContentConditionScript(() => {
               return Inventory.Contains(PaperCV) || Inventory.Contains(PaperApplicationCV);
            }));
            _FlowConditions.Add(575, new ContentConditionScript(() => {
               return Inventory.Contains(PaperApplicationCV) || Inventory.Contains(PhotoCV);
            }));
            _FlowConditions.Add(576, new ContentConditionScript(() => {
               return Inventory.Contains(PaperCV) || Inventory.Contains(PhotoCV);
            }));
            // Same shape as key 548, with the postcard in place of the pencil.
            _FlowConditions.Add(577, new ContentConditionScript(() => {
               return CurrentQuest == ShowPlansToScissors && Inventory.Contains(DreamPostCard) && NPCs.GotScissorsQuest;
            }));
            // Reads the lamp-side object. Key 539 reads the bulb object for the same state.
            _FlowConditions.Add(578, new ContentConditionScript(() => {
               return BulbLampMirror_GirlRoom_Lamp.state == "Bulb810";
            }));
            // Placed and held are separate tests: keys 579 and 581 read IsPlaced, keys 580 and 582
            // read the inventory. Key 712 adds IsEnabled for the spoon.
            _FlowConditions.Add(579, new ContentConditionScript(() => {
               return SpoonPetFood.IsPlaced;
            }));
            _FlowConditions.Add(580, new ContentConditionScript(() => {
               return Inventory.Contains(SpoonPetFood);
            }));
            _FlowConditions.Add(581, new ContentConditionScript(() => {
               return Pencil.IsPlaced;
            }));
            _FlowConditions.Add(582, new ContentConditionScript(() => {
               return Inventory.Contains(Pencil);
            }));
            // True when the inventory holds any of seven animal and shell items.
            _FlowConditions.Add(583, new ContentConditionScript(() => {
               return Inventory.Contains(Parrot) || Inventory.Contains(CatToy) || Inventory.Contains(MonkeyFree) || Inventory.Contains(Monkey) || Inventory.Contains(Shell) || Inventory.Contains(Necklace) || Inventory.Contains(NecklaceShell);
            }));
            // Any of six tool items held is enough.
            _FlowConditions.Add(584, new ContentConditionScript(() => {
               return Inventory.Contains(RingSpannerTen) || Inventory.Contains(Knife) || Inventory.Contains(Scissors) || Inventory.Contains(PipePlastic) || Inventory.Contains(LeashRed) || Inventory.Contains(SuperGlue);
            }));
            // Any of seven food and trade items held is enough.
            _FlowConditions.Add(585, new ContentConditionScript(() => {
               return Inventory.Contains(BirdFake) || Inventory.Contains(Banana) || Inventory.Contains(BroomCleaning) || Inventory.Contains(ChickenRubber) || Inventory.Contains(IceCream) || Inventory.Contains(PackageCigarettes) || Inventory.Contains(CoffeeBeans);
            }));
            // Keys 586 to 600 test single items from the three groups above, one key per item.
            _FlowConditions.Add(586, new ContentConditionScript(() => {
               return Inventory.Contains(LeashRed);
            }));
            _FlowConditions.Add(587, new ContentConditionScript(() => {
               return Inventory.Contains(SuperGlue);
            }));
            _FlowConditions.Add(588, new ContentConditionScript(() => {
               return Inventory.Contains(Monkey);
            }));
            _FlowConditions.Add(589, new ContentConditionScript(() => {
               return Inventory.Contains(IceCream);
            }));
            _FlowConditions.Add(590, new ContentConditionScript(() => {
               return Inventory.Contains(NecklaceShell);
            }));
            _FlowConditions.Add(591, new ContentConditionScript(() => {
               return Inventory.Contains(Shell);
            }));
            _FlowConditions.Add(592, new ContentConditionScript(() => {
               return Inventory.Contains(Scissors);
            }));
            _FlowConditions.Add(593, new ContentConditionScript(() => {
               return Inventory.Contains(Knife);
            }));
            _FlowConditions.Add(594, new ContentConditionScript(() => {
               return Inventory.Contains(PipePlastic);
            }));
            _FlowConditions.Add(595, new ContentConditionScript(() => {
               return Inventory.Contains(Banana);
            }));
            _FlowConditions.Add(596, new ContentConditionScript(() => {
               return Inventory.Contains(RingSpannerTen);
            }));
            _FlowConditions.Add(597, new ContentConditionScript(() => {
               return Inventory.Contains(CatToy);
            }));
            _FlowConditions.Add(598, new ContentConditionScript(() => {
               return Inventory.Contains(BirdFake);
            }));
            _FlowConditions.Add(599, new ContentConditionScript(() => {
               return Inventory.Contains(ChickenRubber);
            }));
            _FlowConditions.Add(600, new ContentConditionScript(() => {
               return Inventory.Contains(BroomCleaning);
            }));
            _FlowConditions.Add(601, new ContentConditionScript(() => {
               return NPCs.AcceptedAntonsHelp;
            }));
            // Keys 602 and 603 split TalkedToAntonLarsson at 4: below 4 and from 4 upward. Exactly
            // one of them is true for any value.
            _FlowConditions.Add(602, new ContentConditionScript(() => {
               return NPCs.TalkedToAntonLarsson < 4;
            }));
            _FlowConditions.Add(603, new ContentConditionScript(() => {
               return NPCs.TalkedToAntonLarsson >= 4;
            }));
            _FlowConditions.Add(604, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID >= 1;
            }));
            _FlowConditions.Add(605, new ContentConditionScript(() => {
               return FirstTimes.EnteredFreshwater;
            }));
            // Keys 606 to 609 read the freshwater light bar: powered, "Broken", enabled, and the
            // warm white state.
            _FlowConditions.Add(606, new ContentConditionScript(() => {
               return LightBarT5_PetShop_Freshwater.IsPowered;
            }));
            // Key 611 combines this "Broken" test with key 608's enabled test.
            _FlowConditions.Add(607, new ContentConditionScript(() => {
               return LightBarT5_PetShop_Freshwater.state == "Broken";
            }));
            _FlowConditions.Add(608, new ContentConditionScript(() => {
               return LightBarT5_PetShop_Freshwater.IsEnabled;
            }));
            // Keys 609 and 618 split the working light bar into the warm white and cold white
            // states.
            _FlowConditions.Add(609, new ContentConditionScript(() => {
               return LightBarT5_PetShop_Freshwater.state == "LightBarT5_WarmWhite";
            }));
            _FlowConditions.Add(610, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbHalogenMetal70Watt1);
            }));
            _FlowConditions.Add(611, new ContentConditionScript(() => {
               return LightBarT5_PetShop_Freshwater.state == "Broken" && LightBarT5_PetShop_Freshwater.IsEnabled;
            }));
            _FlowConditions.Add(612, new ContentConditionScript(() => {
               return Socket_PetShop_Freshwater.IsPowered;
            }));
            // FollowUpQuestions counters for the freshwater task, still at 0.
            _FlowConditions.Add(613, new ContentConditionScript(() => {
               return FollowUpQuestions.MSGFreshwater2 == 0;
            }));
            _FlowConditions.Add(614, new ContentConditionScript(() => {
               return FollowUpQuestions.MSGFreshwater1 == 0;
            }));
            // Keys 610 and 615 to 617 check single numbered bulbs in the inventory.
            _FlowConditions.Add(615, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulb100Watt1);
            }));
            _FlowConditions.Add(616, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbHalogen77Watt1);
            }));
            _FlowConditions.Add(617, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbLED18Watt1);
            }));
            _FlowConditions.Add(618, new ContentConditionScript(() => {
               return LightBarT5_PetShop_Freshwater.state == "LightBarT5_ColdWhite";
            }));
            // Same expression as key 11.
            _FlowConditions.Add(619, new ContentConditionScript(() => {
               return CurrentQuest.counter == 0;
            }));
            _FlowConditions.Add(620, new ContentConditionScript(() => {
               return FirstTimes.EnteredSeawater;
            }));
            _FlowConditions.Add(621, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.IsPowered;
            }));
            // True when either seawater bulb is not enabled. It is the negation of key 634, which
            // needs both.
            _FlowConditions.Add(622, new ContentConditionScript(() => {
               return !LightBulb1_PetShop_Seawater.IsEnabled || !LightBulb2_PetShop_Seawater.IsEnabled;
            }));
            // One of the two bulbs has to be enabled and "Broken" at the same time.
            _FlowConditions.Add(623, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.IsEnabled && LightBulb1_PetShop_Seawater.state == "Broken" || LightBulb2_PetShop_Seawater.IsEnabled && LightBulb2_PetShop_Seawater.state == "Broken";
            }));
            // The second seawater bulb is matched against named bulb states in keys 624, 629, 637,
            // 639 and 642. The first bulb is matched in keys 630 and 647 to 649.
            _FlowConditions.Add(624, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.state == "LightBulbHalogenMetal70Watt";
            }));
            _FlowConditions.Add(625, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.state == "Broken";
            }));
            _FlowConditions.Add(626, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.state == "Broken";
            }));
            // Keys 627 and 633 are the same expression, and so are keys 628 and 631.
            _FlowConditions.Add(627, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.IsEnabled;
            }));
            _FlowConditions.Add(628, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.IsEnabled;
            }));
            // Same expression as key 639.
            _FlowConditions.Add(629, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.state == "LightBulbLED18Watt";
            }));
            _FlowConditions.Add(630, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.state == "LightBulbLED18Watt";
            }));
            _FlowConditions.Add(631, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.IsEnabled;
            }));
            _FlowConditions.Add(632, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.IsPowered;
            }));
            _FlowConditions.Add(633, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.IsEnabled;
            }));
            _FlowConditions.Add(634, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.IsEnabled && LightBulb2_PetShop_Seawater.IsEnabled;
            }));
            // A flag read directly, not compared with 0 like the other FollowUpQuestions values.
            _FlowConditions.Add(635, new ContentConditionScript(() => {
               return FollowUpQuestions.TechnicalHelpSeawater;
            }));
            // The result reduces to "held or enabled". The IsPlaced && IsEnabled term can only be
            // true when IsEnabled on its own already is. Keys 638, 640, 641 and 643 to 646 repeat
            // this shape for other bulbs.
            _FlowConditions.Add(636, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbHalogen77Watt2) || LightBulbHalogen77Watt2.IsPlaced && LightBulbHalogen77Watt2.IsEnabled || LightBulbHalogen77Watt2.IsEnabled;
            }));
            _FlowConditions.Add(637, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.state == "LightBulbHalogen77Watt";
            }));
            _FlowConditions.Add(638, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbHalogenMetal70Watt1) || LightBulbHalogenMetal70Watt1.IsPlaced && LightBulbHalogenMetal70Watt1.IsEnabled || LightBulbHalogenMetal70Watt1.IsEnabled;
            }));
            _FlowConditions.Add(639, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.state == "LightBulbLED18Watt";
            }));
            _FlowConditions.Add(640, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulb100Watt1) || LightBulb100Watt1.IsPlaced && LightBulb100Watt1.IsEnabled || LightBulb100Watt1.IsEnabled;
            }));
            _FlowConditions.Add(641, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulb100Watt2) || LightBulb100Watt2.IsPlaced && LightBulb100Watt2.IsEnabled || LightBulb100Watt2.IsEnabled;
            }));
            _FlowConditions.Add(642, new ContentConditionScript(() => {
               return LightBulb2_PetShop_Seawater.state == "LightBulb100Watt";
            }));
            _FlowConditions.Add(643, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbHalogen77Watt1) || LightBulbHalogen77Watt1.IsPlaced && LightBulbHalogen77Watt1.IsEnabled || LightBulbHalogen77Watt1.IsEnabled;
            }));
            _FlowConditions.Add(644, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbLED18Watt1) || LightBulbLED18Watt1.IsPlaced && LightBulbLED18Watt1.IsEnabled || LightBulbLED18Watt1.IsEnabled;
            }));
            _FlowConditions.Add(645, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbHalogenMetal70Watt2) || LightBulbHalogenMetal70Watt2.IsPlaced && LightBulbHalogenMetal70Watt2.IsEnabled || LightBulbHalogenMetal70Watt2.IsEnabled;
            }));
            _FlowConditions.Add(646, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulbLED18Watt2) || LightBulbLED18Watt2.IsPlaced && LightBulbLED18Watt2.IsEnabled || LightBulbLED18Watt2.IsEnabled;
            }));
            // Keys 647 to 649 match the first seawater bulb against the LED, 100 watt and halogen
            // states.
            _FlowConditions.Add(647, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.state == "LightBulbLED18Watt";
            }));
            _FlowConditions.Add(648, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.state == "LightBulb100Watt";
            }));
            _FlowConditions.Add(649, new ContentConditionScript(() => {
               return LightBulb1_PetShop_Seawater.state == "LightBulbHalogen77Watt";
            }));
            // Keys 650 and 651 are FollowUpQuestions counters checked for 0.
            _FlowConditions.Add(650, new ContentConditionScript(() => {
               return FollowUpQuestions.MeetAntonLarsson2 == 0;
            }));
            _FlowConditions.Add(651, new ContentConditionScript(() => {
               return FollowUpQuestions.MeetAntonLarsson1 == 0;
            }));
            _FlowConditions.Add(652, new ContentConditionScript(() => {
               return FirstTimes.LeftForBreak;
            }));
            // True once the monkey status is above 0, or while a banana is held.
            _FlowConditions.Add(653, new ContentConditionScript(() => {
               return MonkeyStatus.StatusID > 0 || Inventory.Contains(Banana);
            }));
            _FlowConditions.Add(654, new ContentConditionScript(() => {
               return FirstTimes.EnteredTerrarium;
            }));
            // Asks lamp cable 2 whether it is attached to lamp cable 1. Key 663 wires both cables
            // to the EVG ports instead.
            _FlowConditions.Add(655, new ContentConditionScript(() => {
               return LampCable2_PetShop_Terrarium.IsAttachedTo(LampCable1_PetShop_Terrarium);
            }));
            _FlowConditions.Add(656, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.IsPowered;
            }));
            _FlowConditions.Add(657, new ContentConditionScript(() => {
               return Plug_PetShop_Terrarium.IsPowered;
            }));
            _FlowConditions.Add(658, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.IsEnabled;
            }));
            // Keys 659 and 660 are opposites, and so are keys 658 and 661.
            _FlowConditions.Add(659, new ContentConditionScript(() => {
               return EVG_PetShop_Terrarium.IsEnabled;
            }));
            _FlowConditions.Add(660, new ContentConditionScript(() => {
               return !EVG_PetShop_Terrarium.IsEnabled;
            }));
            _FlowConditions.Add(661, new ContentConditionScript(() => {
               return !LightBulb_PetShop_Terrarium.IsEnabled;
            }));
            // Same test as key 665 with the operands swapped, so both give the same result.
            _FlowConditions.Add(662, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.IsEnabled && LightBulb_PetShop_Terrarium.state == "LightBulb300Watt";
            }));
            // Cable 1 must be on the EVG output and cable 2 on the input. Swapping them gives
            // false.
            _FlowConditions.Add(663, new ContentConditionScript(() => {
               return LampCable1_PetShop_Terrarium.IsAttachedTo(EVGOutput_PetShop_Terrarium) && LampCable2_PetShop_Terrarium.IsAttachedTo(EVGInput_PetShop_Terrarium);
            }));
            _FlowConditions.Add(664, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.state == "LightBulbHalogenMetal70Watt";
            }));
            _FlowConditions.Add(665, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.state == "LightBulb300Watt" && LightBulb_PetShop_Terrarium.IsEnabled;
            }));
            _FlowConditions.Add(666, new ContentConditionScript(() => {
               return FirstTimes.SeenMonkey;
            }));
            _FlowConditions.Add(667, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.state == "LightBulbHalogen77Watt";
            }));
            _FlowConditions.Add(668, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.state == "LightBulb100Watt";
            }));
            // Reduces to "bulb held or bulb enabled", as in key 636. The middle term reads the
            // terrarium's IsPlaced, not the bulb's. Key 670 is the same for the second 100 watt
            // bulb.
            _FlowConditions.Add(669, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulb100Watt1) || LightBulb_PetShop_Terrarium.IsPlaced && LightBulb100Watt1.IsEnabled || LightBulb100Watt1.IsEnabled;
            }));
            _FlowConditions.Add(670, new ContentConditionScript(() => {
               return Inventory.Contains(LightBulb100Watt2) || LightBulb_PetShop_Terrarium.IsPlaced && LightBulb100Watt2.IsEnabled || LightBulb100Watt2.IsEnabled;
            }));
            _FlowConditions.Add(671, new ContentConditionScript(() => {
               return LightBulb_PetShop_Terrarium.state == "LightBulb300Watt";
            }));
            // Keys 672 and 673 split FixTerrarium1 on the values 1 and 0.
            _FlowConditions.Add(672, new ContentConditionScript(() => {
               return FollowUpQuestions.FixTerrarium1 == 1;
            }));
            _FlowConditions.Add(673, new ContentConditionScript(() => {
               return FollowUpQuestions.FixTerrarium1 == 0;
            }));
            // Keys 674 to 678 and 683 to 685 compare CurrentQuest with waterpump stages. Key 677
            // accepts stages 2, 3 and 4 together.
            _FlowConditions.Add(674, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_8;
            }));
            _FlowConditions.Add(675, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_6;
            }));
            _FlowConditions.Add(676, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_5;
            }));
            // A quest in stage 3, for example, satisfies this key and key 684.
            _FlowConditions.Add(677, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_2 || CurrentQuest == FixWaterpump_3 || CurrentQuest == FixWaterpump_4;
            }));
            _FlowConditions.Add(678, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_1;
            }));
            // Keys 679 to 682 check the four waterpump follow-up counters for 0.
            _FlowConditions.Add(679, new ContentConditionScript(() => {
               return FollowUpQuestions.FixWaterpump4 == 0;
            }));
            _FlowConditions.Add(680, new ContentConditionScript(() => {
               return FollowUpQuestions.FixWaterpump3 == 0;
            }));
            _FlowConditions.Add(681, new ContentConditionScript(() => {
               return FollowUpQuestions.FixWaterpump2 == 0;
            }));
            _FlowConditions.Add(682, new ContentConditionScript(() => {
               return FollowUpQuestions.FixWaterpump1 == 0;
            }));
            _FlowConditions.Add(683, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_4;
            }));
            _FlowConditions.Add(684, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_3;
            }));
            _FlowConditions.Add(685, new ContentConditionScript(() => {
               return CurrentQuest == FixWaterpump_2;
            }));
            // Keys 686 to 708 grade the four pet shop tasks with the same bands and comparisons as
            // the earlier skill keys.
            _FlowConditions.Add(686, new ContentConditionScript(() => {
               return FeedbackDialogues.PetShopSkillsChanged;
            }));
            _FlowConditions.Add(687, new ContentConditionScript(() => {
               return FixTerrarium.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(688, new ContentConditionScript(() => {
               return FixWaterpump.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(689, new ContentConditionScript(() => {
               return FixSeawater.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(690, new ContentConditionScript(() => {
               return FixFreshwater.ExcitedAboutTechnology > 10;
            }));
            _FlowConditions.Add(691, new ContentConditionScript(() => {
               return FixWaterpump.GoodExplainer <= SkillSet.GoodExplainer;
            }));
            _FlowConditions.Add(692, new ContentConditionScript(() => {
               return FixWaterpump.GoodExplainer > 5;
            }));
            // Averages four task scores. Example: 4, 6, 8 and 6 add up to 24 and average to 6, so
            // the key is true when the overall skill is 6 or more.
            _FlowConditions.Add(693, new ContentConditionScript(() => {
               return (FixFreshwater.ExcitedAboutTechnology + FixSeawater.ExcitedAboutTechnology + FixTerrarium.ExcitedAboutTechnology + FixWaterpump.ExcitedAboutTechnology) / 4 <= SkillSet.ExcitedAboutTechnology;
            }));
            _FlowConditions.Add(694, new ContentConditionScript(() => {
               return (FixFreshwater.ExcitedAboutTechnology + FixSeawater.ExcitedAboutTechnology + FixTerrarium.ExcitedAboutTechnology + FixWaterpump.ExcitedAboutTechnology) / 4 > 5;
            }));
            _FlowConditions.Add(695, new ContentConditionScript(() => {
               return (FixFreshwater.FunWithTechStuff + FixSeawater.FunWithTechStuff + FixTerrarium.FunWithTechStuff + FixWaterpump.FunWithTechStuff) / 4 <= SkillSet.FunWithTechStuff;
            }));
            _FlowConditions.Add(696, new ContentConditionScript(() => {
               return (FixFreshwater.FunWithTechStuff + FixSeawater.FunWithTechStuff + FixTerrarium.FunWithTechStuff + FixWaterpump.FunWithTechStuff) / 4 > 5;
            }));
            _FlowConditions.Add(697, new ContentConditionScript(() => {
               return FixTerrarium.TechnicalKnowledge < 4;
            }));
            // Averages only the seawater and terrarium TechnicalKnowledge scores.
            _FlowConditions.Add(698, new ContentConditionScript(() => {
               return (FixSeawater.TechnicalKnowledge + FixTerrarium.TechnicalKnowledge) / 2 <= SkillSet.TechnicalKnowledge;
            }));
            _FlowConditions.Add(699, new ContentConditionScript(() => {
               return FixTerrarium.TechnicalKnowledge > 7;
            }));
            _FlowConditions.Add(700, new ContentConditionScript(() => {
               return FixSeawater.TechnicalKnowledge < 4;
            }));
            _FlowConditions.Add(701, new ContentConditionScript(() => {
               return FixSeawater.TechnicalKnowledge > 7;
            }));
            _FlowConditions.Add(702, new ContentConditionScript(() => {
               return (FixSeawater.TechnicalKnowledge + FixTerrarium.TechnicalKnowledge) / 2 > 5;
            }));
            // Averages the freshwater and waterpump BuildAndRepair scores.
            _FlowConditions.Add(703, new ContentConditionScript(() => {
               return (FixFreshwater.BuildAndRepair + FixWaterpump.BuildAndRepair) / 2 <= SkillSet.BuildAndRepair;
            }));
            _FlowConditions.Add(704, new ContentConditionScript(() => {
               return FixFreshwater.BuildAndRepair < 4;
            }));
            _FlowConditions.Add(705, new ContentConditionScript(() => {
               return FixWaterpump.BuildAndRepair < 4;
            }));
            _FlowConditions.Add(706, new ContentConditionScript(() => {
               return (FixFreshwater.BuildAndRepair + FixWaterpump.BuildAndRepair) / 2 > 5;
            }));
            _FlowConditions.Add(707, new ContentConditionScript(() => {
               return FixWaterpump.BuildAndRepair > 7;
            }));
            _FlowConditions.Add(708, new ContentConditionScript(() => {
               return FixFreshwater.BuildAndRepair > 7;
            }));
            _FlowConditions.Add(709, new ContentConditionScript(() => {
               return Inventory.Contains(Waterpump);
            }));
            _FlowConditions.Add(710, new ContentConditionScript(() => {
               return Rotor_PetShop_Waterpump.IsPowered;
            }));
            _FlowConditions.Add(711, new ContentConditionScript(() => {
               return Plug_PetShop_Waterpump.IsPowered;
            }));
            // The spoon has to be both placed and enabled.
            _FlowConditions.Add(712, new ContentConditionScript(() => {
               return SpoonPetFood.IsPlaced && SpoonPetFood.IsEnabled;
            }));
            _FlowConditions.Add(713, new ContentConditionScript(() => {
               return Shell.state == "lifted";
            }));
            _FlowConditions.Add(714, new ContentConditionScript(() => {
               return FirstTimes.UnscrewWaterpump;
            }));
            // Keys 715 and 716 need every waterpump screw to be "loose" or every screw to be
            // "fix". While they are mixed, both are false.
            _FlowConditions.Add(715, new ContentConditionScript(() => {
               return Screws_PetShop_Waterpump.AreAllInState("loose");
            }));
            _FlowConditions.Add(716, new ContentConditionScript(() => {
               return Screws_PetShop_Waterpump.AreAllInState("fix");
            }));
            _FlowConditions.Add(717, new ContentConditionScript(() => {
               return FirstTimes.ScrewWaterpump;
            }));
            // QuestCounter is a separate member from CurrentQuest.counter. Keys 718 and 720 test
            // it for 1 and 0, and key 719 adds the photo to the check for 1.
            _FlowConditions.Add(718, new ContentConditionScript(() => {
               return QuestCounter == 1;
            }));
            _FlowConditions.Add(719, new ContentConditionScript(() => {
               return QuestCounter == 1 && Inventory.Contains(PhotoCV);
            }));
            _FlowConditions.Add(720, new ContentConditionScript(() => {
               return QuestCounter == 0;
            }));
            // Negation of key 180.
            _FlowConditions.Add(721, new ContentConditionScript(() => {
               return !NPCs.FoundSolarBoiler;
            }));
            // Negation of key 362.
            _FlowConditions.Add(722, new ContentConditionScript(() => {
               return !NPCs.EnableBlingBling;
            }));
        }

        /// <summary>
        /// The twin of _RegisterFlowConditions for FlowInstructions keys. The scripts hold no
        /// numbered instruction, so _FlowInstructions stays empty and such keys do nothing.
        /// </summary>
        void _RegisterFlowInstructions() {
        }
    }
}
