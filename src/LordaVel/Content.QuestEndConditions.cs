/*
 * Fills the quest step table: each entry pairs a member of this class with a lambda that forces
 * the world into the state that step leaves behind. Those lambdas change inventory items, the
 * rooms Kiki, Myra and others may enter, object states, Serena's clothing slots, looping sounds,
 * character positions, money and skill values. The table is emptied and then refilled in one pass.
 * No lambda body runs during registration; the delegates are only stored. Many entries undo or
 * repeat what another entry sets, so the final state depends on which actions run and in what
 * order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Linq;

namespace LordaVel {
	public partial class Content : MonoBehaviour, IParasiteHolder {
		/// <summary>
		/// This is where Quest.SkipFunctions is filled. The keys are members of this class, and the
		/// values are parameterless lambdas that capture this Content instance.
		/// </summary>
		private void _SetQuestEndConditions() {
			// Emptying the table first means a repeated call rebuilds it from scratch instead of
			// layering new entries onto earlier ones.
			Quest.SkipFunctions.Clear();
			// Swaps Kiki's allowed room from WEAGondola to ToolRoom. The next entry, MakeGlue,
			// does the reverse: it removes ToolRoom and adds WEAGondola and WEAOutside.
			Quest.SkipFunctions.Add( ExploreNewRoom, () => { DoorToToolRoom_HouseIndoors.AllowDefault(); Kiki.RemoveAllowedRoom( WEAGondola ); Kiki.AddAllowedRoom( ToolRoom ); Lock_HouseIndoors.Disable(); } );
			// Each tool is disabled and then added to the inventory, the pairing this table uses
			// for carried items. Both chargers become empty and the glue bucket prepared. Serena
			// gets the helmet in the Hat slot and all four climbing slots, which FixRotor later
			// resets to Cloth.Name.Empty.
			Quest.SkipFunctions.Add( MakeGlue, () => { Kiki.RemoveAllowedRoom( ToolRoom ); Kiki.AddAllowedRoom( WEAGondola ); Kiki.AddAllowedRoom( WEAOutside ); Brush.Disable(); RollerPaint.Disable(); CanPaint.Disable(); ToolGrinder.Disable(); Fiberglass.Disable(); Inventory.Add( Brush ); Inventory.Add( RollerPaint ); Inventory.Add( CanPaint ); Inventory.Add( ToolGrinder ); Inventory.Add( Fiberglass ); ChargerGrinder_ToolRoom.state = PowerTools.State.empty; ChargerDrill_ToolRoom.state = PowerTools.State.empty; Mixer.Disable(); InstructionsWEA.Disable(); BoardSeat.Disappear(); Helmet.Disappear(); Serena.SetCloth( Cloth.Name.Hat, Cloth.Name.Helmet ); BucketGlue_ToolRoom.state = PowerTools.State.prepared; ClimbingGear.Disappear(); Serena.SetCloth( Cloth.Name.Climbing_Harness, Cloth.Name.Harness ); Serena.SetCloth( Cloth.Name.Climbing_Rope, Cloth.Name.Rope ); Serena.SetCloth( Cloth.Name.Climbing_Lever, Cloth.Name.ClimbingLever01 ); Serena.SetCloth( Cloth.Name.Climbing_Descender, Cloth.Name.Descender ); } );
			// The glove flag and the ClimbingGlove in the Gloves slot are set together. FixRotor
			// later clears the slot but leaves WearsGloves as it is. The gear box cover is forced
			// closed while both it and the gear box are denied their default action.
			Quest.SkipFunctions.Add( FixGondola, () => { Puller.Disable(); Burner.Disable(); Kiki.AddAllowedRoom( E.room.WEAGondola ); Kiki.RemoveAllowedRoom( E.room.HouseIndoors ); WEA_Landscape.AllowDefault(); BoxGears_WEAGondola.DenyDefault(); CoverGearBox_WEAGondola.DenyDefault(); CoverGearBox_WEAGondola.state = CoverGearBoxWEA_WEAGondola.State.closed; Serena.SetCloth( Cloth.Name.Gloves, Cloth.Name.ClimbingGlove ); Vacation.WearsGloves = true; Gloves.Disappear(); StartPlan_WEAGondola.Enable(); StartTower_WEAGondola.Disable(); } );
			// Puts the rotor hole and rotor damage into fixed_ and returns Myra to default_.
			// Removes every tool MakeGlue adds plus the Rag from MakePlan, and resets all six
			// slots set earlier to Cloth.Name.Empty.
			Quest.SkipFunctions.Add( FixRotor, () => { RotorHole_WEATower_Rotor.state = RotorHoleMedium_WEATower_Rotor.State.fixed_; RotorDamage_WEATower.state = RotorDamageWEA_WEATower.State.fixed_; Myra.state = Entity.State.default_; SwitchHydro_HydroDam_Motor.AllowDefault(); Inventory.Remove( RollerPaint ); Inventory.Remove( CanPaint ); Inventory.Remove( ToolGrinder ); Inventory.Remove( Fiberglass ); Inventory.Remove( Rag ); Inventory.Remove( Brush ); Serena.SetCloth( Cloth.Name.Hat, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Gloves, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Climbing_Harness, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Climbing_Rope, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Climbing_Lever, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Climbing_Descender, Cloth.Name.Empty ); } );
			// Only disables the binoculars; no inventory or room change goes with it.
			Quest.SkipFunctions.Add( FindHole, () => { Binoculars.Disable(); } );
			// Switches the hydro motor off while forcing its light on. Myra's floor start is
			// enabled, her bed start disabled and her shadow shown, the exact opposite of what
			// LookAtFloodGate writes.
			Quest.SkipFunctions.Add( MeetUp, () => { Vacation.WEAruns = true; SwitchHydro_HydroDam_Motor.SwitchOff(); LightHydro_HydroDam_Motor.state = LightHydroMotor_HydroDam_Motor.State.on; Myra.AddAllowedRoom( HydroDam ); Kiki.AddAllowedRoom( HydroDam ); Myra.RemoveAllowedRoom( HouseIndoors ); Kiki.RemoveAllowedRoom( WEAGondola ); StartMyraFloor_HouseIndoors.Enable(); StartMyraBed_HouseIndoors.Disable(); StartOcean_HydroDam.Enable(); StartJungle_HydroDam.Disable(); Myra.shadowVisible = true; } );
			Quest.SkipFunctions.Add( OpenFloodGate, () => {
				// Kiki and Myra trade HouseIndoors for HouseOutdoors. All three characters get the
				// sitFire animation after the start markers have switched from the initial set to
				// the fire set.
				StartKikiInitial_HouseOutdoors.Disable(); StartMyraInitial_HouseOutdoors.Disable(); StartKikiFire_HouseOutdoors.Enable(); StartMyraFire_HouseOutdoors.Enable(); StartSerenaFire_HouseOutdoors.Enable(); CampFire_HouseOutdoors.state = CampfireFinale_HouseOutdoors.State.on; SignPost_HouseOutdoors.Disable(); Kiki.RemoveAllowedRoom( HouseIndoors ); Kiki.AddAllowedRoom( HouseOutdoors ); Myra.RemoveAllowedRoom( HouseIndoors ); Myra.AddAllowedRoom( HouseOutdoors ); Kiki.Animation( E.animation.sitFire ); Serena.Animation( E.animation.sitFire ); Myra.Animation( E.animation.sitFire );
			} );
			// Registered with an empty body, so the key exists but applying it changes nothing;
			// EvaluateHouse, RopeDownMinigame, BuildSolarCharger_3 and Quest_Flow_Template are
			// registered the same way.
			Quest.SkipFunctions.Add( HappyEnd, () => { } );
			// Restores the lived-in house: radio on channelOne with its loop started, fan and
			// lights on, bulbs new_, boiler unpacked, tank valve on, and boiler and tank denied
			// their default action. Kiki moves from the roof to HouseIndoors, and Serena goes to
			// Kiki and looks at her.
			Quest.SkipFunctions.Add( ExperimentUsage, () => { Kiki.RemoveAllowedRoom( HouseRoof ); KikiStartBeach_Landscape.Disable(); KikiStartWEA_Landscape.Enable(); Kiki.AddAllowedRoom( E.room.HouseIndoors ); Myra.MoveTo( StartMyraBed_HouseIndoors ); Myra.LookAt( DoorToToolRoom_HouseIndoors ); Cup.Disable(); Pot.Disable(); Radio_HouseIndoors.state = LordaVel.RadioHouse_HouseIndoors.State.channelOne; LoopSound( E.sound.channelOne ); FanCeiling_HouseIndoors.SwitchOn(); LampHouses_HouseIndoors.state = LightBulb_HouseIndoors.State.new_; SwitchLights_HouseIndoors.SwitchOn(); SolarBoilerHouse_HouseOutdoors.state = SolarBoiler_HouseOutdoors.State.unpacked; ValveTank_HouseIndoors.SwitchOn(); Gloves.Disable(); Inventory.Add( Gloves ); Serena.MoveTo( Kiki ); Serena.LookAt( Kiki ); BoilerWater_HouseIndoors.DenyDefault(); BoilerWater_HouseIndoors.DenyDefault(); TankWater_HouseIndoors.DenyDefault(); } );
			Quest.SkipFunctions.Add( EvaluateHouse, () => { } );
			// Moves both Kiki and Myra from HouseIndoors to HydroDam and allows the hydro dam
			// entry on the landscape.
			Quest.SkipFunctions.Add( Fight, () => { Kiki.AddAllowedRoom( HydroDam ); Kiki.RemoveAllowedRoom( HouseIndoors ); Myra.AddAllowedRoom( HydroDam ); Myra.RemoveAllowedRoom( HouseIndoors ); HydroDam_Landscape.AllowDefault(); } );
			// Myra is placed on the bed start facing the tool room door, the same placement
			// ExperimentUsage and FixSolarRoof_5 apply. The roof edge start replaces the ladder
			// start, and the Rag is disabled and carried.
			Quest.SkipFunctions.Add( MakePlan, () => { Kiki.RemoveAllowedRoom( HouseIndoors ); Kiki.AddAllowedRoom( HouseRoof ); Myra.MoveTo( StartMyraBed_HouseIndoors ); Myra.LookAt( DoorToToolRoom_HouseIndoors ); LadderHouse_HouseOutdoors.Enable(); LadderIsland.Disable(); Rag.Disable(); Inventory.Add( Rag ); StartEdge_HouseRoof.Enable(); StartLadder_HouseRoof.Disable(); } );
			// Kiki and Myra trade Landscape for HouseIndoors. The kitchen start replaces the
			// fusebox start, a swap FixSolarRoof_5 writes again.
			Quest.SkipFunctions.Add( ArriveAtIsland, () => { Kiki.AddAllowedRoom( HouseIndoors ); Kiki.RemoveAllowedRoom( Landscape ); Myra.AddAllowedRoom( HouseIndoors ); Myra.RemoveAllowedRoom( Landscape ); TravelBoat_Landscape.Disable(); StartKitchen_HouseIndoors.Enable(); StartFusebox_HouseIndoors.Disable(); } );
			// The solar roof steps are registered 4, 5, 3, 2, 1; registration stores lambdas
			// without running them. Step 4 adds the StoneWeights that step 5 removes.
			Quest.SkipFunctions.Add( FixSolarRoof_4, () => { Inventory.Add( StoneWeights ); } );
			// The electricity values are assigned, not added: Production 12500 and ToolRoom 1200
			// stay the same however often this runs. The fusebox is switched on and the first map
			// bulb lit.
			Quest.SkipFunctions.Add( FixSolarRoof_5, () => { PanelSolars_HouseRoof.state = PanelSolar_HouseRoof.State.fixed_; Inventory.Remove( StoneWeights ); FuseboxHouse_HouseIndoors.SwitchOn(); ElectricityUsage.Production = 12500; ElectricityUsage.ToolRoom = 1200; TinyBulb1_HouseIndoors_Map.state = TinyBulb_HouseIndoors_Map.State.on; StartKitchen_HouseIndoors.Enable(); StartFusebox_HouseIndoors.Disable(); Myra.MoveTo( StartMyraBed_HouseIndoors ); Myra.LookAt( DoorToToolRoom_HouseIndoors ); } );
			// Sets the controller cables to connected; step 2 is the entry that allows them.
			Quest.SkipFunctions.Add( FixSolarRoof_3, () => { ControllerCables_HouseRoof.state = ControllerCable_HouseRoof.State.connected; } );
			// Takes back the IntactPanel that FixSolarRoof_1 adds, sets panel five to noSun, then
			// allows the controller cables.
			Quest.SkipFunctions.Add( FixSolarRoof_2, () => { Inventory.Remove( IntactPanel ); PanelSolar5_HouseRoof.state = PanelSolar_HouseRoof.State.noSun; ControllerCables_HouseRoof.AllowDefault(); } );
			// Disables the good panel in the shed and puts IntactPanel into the inventory.
			Quest.SkipFunctions.Add( FixSolarRoof_1, () => { Inventory.Add( IntactPanel ); PanelSolarGood_HouseRoof_Shed.Disable(); } );
			// Removes HydroDam from both Kiki and Myra, sets PushedBoat, and lays Myra down
			// through her entity state.
			Quest.SkipFunctions.Add( TryMoveBoat, () => { Kiki.RemoveAllowedRoom( HydroDam ); Myra.RemoveAllowedRoom( HydroDam ); Vacation.PushedBoat = true; Myra.state = Entity.State.lying; } );
			// Sets the animator bool named Lying directly, hides Myra's shadow and moves her start
			// from floor to bed. It also sets three Seen flags at once and swaps the landscape
			// backpacks for the indoor ones.
			Quest.SkipFunctions.Add( LookAtFloodGate,  () => { Kiki.AddAllowedRoom( HouseIndoors ); Myra.AddAllowedRoom( HouseIndoors ); Myra.entity.mechanimAnimator.SetBool( "Lying", true ); Myra.shadowVisible = false; StartMyraFloor_HouseIndoors.Disable(); StartMyraBed_HouseIndoors.Enable(); Vacation.SeenBillboard = true; Vacation.SeenLockedWEA = true; Vacation.SeenMotor = true; BackpackWall_HouseIndoors.Enable(); BackpacksFriends_HouseIndoors.Enable(); Backpacks_Landscape.Disable(); FloorBackpacks_HouseIndoors.Enable(); } );
			Quest.SkipFunctions.Add( RopeDownMinigame, () => { } );
			// Money.Owned is assigned 0 here, while other entries add 50, so this resets the
			// balance whatever came before. All three characters are moved to the island poster,
			// Kiki and Myra trade MallRight for Landscape, and RingSpannerEight is exchanged for
			// RingSpannerTen.
			Quest.SkipFunctions.Add( FinalTalk, () => { Money.Owned = 0; Monkey.AddAllowedRoom( E.room.HouseOutdoors ); Monkey.Disable(); Serena.MoveTo( PosterIsland_MallRight ); Kiki.MoveTo( PosterIsland_MallRight ); Myra.MoveTo( PosterIsland_MallRight ); Kiki.AddAllowedRoom( E.room.Landscape ); Kiki.RemoveAllowedRoom( E.room.MallRight ); Inventory.Remove( RingSpannerEight ); Inventory.Add( RingSpannerTen ); Vacation.Started = true; Execute( "RemoveJackets" ); Inventory.Remove( IDCard ); Inventory.Remove( Knife ); Inventory.Remove( RingSpannerEight ); Inventory.Remove( Scissors ); Inventory.Remove( Shell ); Inventory.Remove( ScrewDriver_Cross ); Inventory.Remove( ScrewDriver_Slit ); Myra.AddAllowedRoom( E.room.Landscape ); Myra.RemoveAllowedRoom( E.room.MallRight ); } );
			// LampLoose is disabled and carried, and TerminalStrip is added. The four climbing
			// slots set below match those MakeGlue sets; InstallLamp_2 clears them and puts
			// ClimbingGear into the inventory instead.
			Quest.SkipFunctions.Add( EquipClimbgear, () => { Carabiner.Disable(); Descender.Disable(); ClimbingGear.Disable(); LampLoose.Disable(); Inventory.Add( LampLoose ); Inventory.Add( TerminalStrip ); Rope_OutdoorStore.AllowDefault(); Serena.SetCloth( Cloth.Name.Climbing_Harness,  Cloth.Name.Harness );
				Serena.SetCloth( Cloth.Name.Climbing_Rope,  Cloth.Name.Rope );
				Serena.SetCloth( Cloth.Name.Climbing_Lever,  Cloth.Name.ClimbingLever01 );
				Serena.SetCloth( Cloth.Name.Climbing_Descender,  Cloth.Name.Descender ); } );
			// Serena is moved to Tony and then turned toward him.
			Quest.SkipFunctions.Add( MeetTony, () => { Serena.MoveTo( TonyBerger ); Serena.LookAt( TonyBerger ); } );
			// Skills are assigned, not increased, so each milestone pins all five to one level: 1
			// in CompleteFolder, 4 in FixWaterpump_8, 6 in InstallLamp_2, 8 here and 10 in
			// FeedbackTalk. Money grows by 50 per call, so running all four paying entries from 0
			// gives 200. The gear and its holder are now powered by SwitchRun.
			Quest.SkipFunctions.Add( FixAndReassembleVentilation_3, () => { Serena.MoveTo( KlaraLeandros ); Money.Owned += 50; HolderGear_MusicStore_Ventilation.poweredBy = SwitchRun_MusicStore_Ventilation; Gear_MusicStore_Ventilation.poweredBy = SwitchRun_MusicStore_Ventilation; SkillSet.BuildAndRepair = 8; SkillSet.ExcitedAboutTechnology = 8; SkillSet.FunWithTechStuff = 8; SkillSet.GoodExplainer = 8; SkillSet.TechnicalKnowledge = 8; } );
			// Both cross screws are set to fix, and events are suppressed on the ScrewCrosss group
			// as a whole.
			Quest.SkipFunctions.Add( FixAndReassembleVentilation_2, () => { ScrewCross1_MusicStore_Ventilation.state = ClickCVScrewCross_MusicStore_Ventilation.State.fix; ScrewCross2_MusicStore_Ventilation.state = ClickCVScrewCross_MusicStore_Ventilation.State.fix; ScrewCrosss_MusicStore_Ventilation.SuppressEventsOnAll = true; } );
			Quest.SkipFunctions.Add( FixAndReassembleVentilation_1, () => { ClampDevice_MusicStore_Ventilation.state = ClickCVClampDevice_MusicStore_Ventilation.State.fix; } );
			// All four hex screws go loose. The gear and spanner leave the scene, and GearBroken
			// and RingSpannerEight go into the inventory; FinalTalk later removes
			// RingSpannerEight.
			Quest.SkipFunctions.Add( DisassembleVentilation_3, () => { ScrewHexagon1_MusicStore_Ventilation.state = ClickCVScrewHexagon_MusicStore_Ventilation.State.loose; ScrewHexagon2_MusicStore_Ventilation.state = ClickCVScrewHexagon_MusicStore_Ventilation.State.loose; ScrewHexagon3_MusicStore_Ventilation.state = ClickCVScrewHexagon_MusicStore_Ventilation.State.loose; ScrewHexagon4_MusicStore_Ventilation.state = ClickCVScrewHexagon_MusicStore_Ventilation.State.loose; Gear_MusicStore_Ventilation.Disable(); RingSpanner_MusicStore_Ventilation.Disable(); Inventory.Add( GearBroken ); Inventory.Add( RingSpannerEight ); } );
			// Uses ForceUnsnap on the clamp device instead of assigning a state to it.
			Quest.SkipFunctions.Add( DisassembleVentilation_2, () => { ClampDevice_MusicStore_Ventilation.ForceUnsnap(); } );
			// Loosens both cross screws and the clamp, then switches the run switch off before
			// denying its default action.
			Quest.SkipFunctions.Add( DisassembleVentilation_1, () => { ScrewCross1_MusicStore_Ventilation.state = ClickCVScrewCross_MusicStore_Ventilation.State.loose; ScrewCross2_MusicStore_Ventilation.state = ClickCVScrewCross_MusicStore_Ventilation.State.loose; ClampDevice_MusicStore_Ventilation.state = ClickCVClampDevice_MusicStore_Ventilation.State.loose; SwitchRun_MusicStore_Ventilation.SwitchOff(); SwitchRun_MusicStore_Ventilation.DenyDefault(); } );
			// PlugAllowed is set while the plug is left disconnected. The run switch gets both its
			// state written as off and a SwitchOff call.
			Quest.SkipFunctions.Add( MeetKlara, () => { Serena.MoveTo( KlaraLeandros ); VentilationAssembly.PlugAllowed = true; Plug_MusicStore.state = PowerPort_MusicStore.State.disconnected; SwitchRun_MusicStore_Ventilation.state = FlipSwitch_MusicStore_Ventilation.State.off; SwitchRun_MusicStore_Ventilation.SwitchOff(); } );
			Quest.SkipFunctions.Add( ExplainProblem, () => { Serena.MoveTo( KlaraLeandros ); } );
			// Only the first stance position is marked LadderSafe while the second is emptied.
			// Stance positions are then denied and the ventilation box allowed.
			Quest.SkipFunctions.Add( IdentifyProblem, () => { Serena.MoveTo( VentilationBox_MusicStore ); StancePosition1_MusicStore.state = FloorMark_MusicStore.State.LadderSafe; StancePosition2_MusicStore.state = FloorMark_MusicStore.State.empty; StancePositions_MusicStore.DenyDefault(); VentilationBox_MusicStore.AllowDefault(); } );
			Quest.SkipFunctions.Add( GetPrintData, () => { Inventory.Add( FlashDrive ); } );
			Quest.SkipFunctions.Add( ReportToMyra, () => { Serena.MoveTo( Myra ); } );
			// Consumes the FlashDrive from GetPrintData and the GearBroken from
			// DisassembleVentilation_3, and re-enables the gear as ASA. The gear and holder are
			// routed to SwitchTest, and all four material stacks are denied.
			Quest.SkipFunctions.Add( GetNewGear, () => { Inventory.Remove( FlashDrive ); Inventory.Remove( GearBroken ); Gear_MusicStore_Ventilation.state = ClickCVVentilation_MusicStore_Ventilation.State.ASA; Gear_MusicStore_Ventilation.Enable(); StackASA_RepairCafe.DenyDefault(); StackPLA_RepairCafe.DenyDefault(); HolderGear_MusicStore_Ventilation.poweredBy = SwitchTest_MusicStore_Ventilation; Gear_MusicStore_Ventilation.poweredBy = SwitchTest_MusicStore_Ventilation; SwitchTest_MusicStore_Ventilation.AllowDefault(); StackTPC_RepairCafe.DenyDefault(); StackWOOD_RepairCafe.DenyDefault(); } );
			// Calls UnStackCloths on Serena, pays 50 and sets every skill to 10, the highest value
			// this table assigns. Myra trades MusicStore for MallRight.
			Quest.SkipFunctions.Add( FeedbackTalk, () => { Serena.MoveTo( JolieSchmidt ); Myra.RemoveAllowedRoom( E.room.MusicStore ); Myra.AddAllowedRoom( E.room.MallRight ); Serena.UnStackCloths(); Money.Owned += 50; SkillSet.BuildAndRepair = 10; SkillSet.ExcitedAboutTechnology = 10; SkillSet.FunWithTechStuff = 10; SkillSet.GoodExplainer = 10; SkillSet.TechnicalKnowledge = 10; PosterIsland_MallRight.Enable(); } );
			// Starts the Rumble loop, clears the four climbing slots and adds ClimbingGear to the
			// inventory, then pays 50 and sets the skills to 6.
			Quest.SkipFunctions.Add( InstallLamp_2, () => { PhaseMeter.Disappear(); LoopSound( E.sound.Rumble ); Serena.MoveTo( TonyBerger ); Serena.SetCloth( Cloth.Name.Climbing_Harness, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Climbing_Rope, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Climbing_Lever, Cloth.Name.Empty ); Serena.SetCloth( Cloth.Name.Climbing_Descender, Cloth.Name.Empty ); Inventory.Add( ClimbingGear ); Money.Owned += 50; SkillSet.BuildAndRepair = 6; SkillSet.ExcitedAboutTechnology = 6; SkillSet.FunWithTechStuff = 6; SkillSet.GoodExplainer = 6; SkillSet.TechnicalKnowledge = 6; } );
			// Removes PhaseMeter, LampLoose and TerminalStrip, the items TalkToMyra and
			// EquipClimbgear add.
			Quest.SkipFunctions.Add( InstallLamp_1, () => { Inventory.Remove( PhaseMeter ); Inventory.Remove( LampLoose ); Inventory.Remove( TerminalStrip ); } );
			Quest.SkipFunctions.Add( AskForHelp, () => { Serena.MoveTo( JolieSchmidt ); SuperGlue.Disappear(); } );
			Quest.SkipFunctions.Add( TalkToMyra, () => { DoorToOutdoorStore_MallLeft.AllowDefault(); ScrewDriver_Slit.Disable(); Inventory.Add( ScrewDriver_Slit ); PhaseMeter.Disable(); Inventory.Add( PhaseMeter ); } );
			// Disables the cable and solder parts BuildSolarCharger_4 enables, plus the complete
			// cells from step 2, and removes SolarCharger from the inventory.
			Quest.SkipFunctions.Add( BuildSolarCharger_5, () => { CableCharger_RepairCafe_WorkBench.Disable(); Inventory.Remove( SolarCharger ); CompleteCells_RepairCafe_WorkBench.Disable(); CableStump_RepairCafe_WorkBench.Disable(); CableRedCharger_RepairCafe_WorkBench.Disable(); CableBlackCharger_RepairCafe_WorkBench.Disable(); CableBlackString_RepairCafe_WorkBench.Disable(); CableRedString_RepairCafe_WorkBench.Disable(); SolderChargers_RepairCafe_WorkBench.Disable(); } );
			// Consumes MobileCharger; the solder is set to moltenThree before it is enabled.
			Quest.SkipFunctions.Add( BuildSolarCharger_4, () => { Inventory.Remove( MobileCharger ); CableStump_RepairCafe_WorkBench.Enable(); CableRedCharger_RepairCafe_WorkBench.Enable(); CableBlackCharger_RepairCafe_WorkBench.Enable(); SolderChargers_RepairCafe_WorkBench.state = RepairSet_RepairCafe_WorkBench.State.moltenThree; SolderChargers_RepairCafe_WorkBench.Enable(); } );
			Quest.SkipFunctions.Add( BuildSolarCharger_3, () => { } );
			// Enables the cell group, sets the group to front and the first cell to startFront,
			// then denies the breakage stack that step 1 allows.
			Quest.SkipFunctions.Add( BuildSolarCharger_2, () => { CompleteCells_RepairCafe_WorkBench.Enable(); CompleteCells_RepairCafe_WorkBench.state = CompleteCell_RepairCafe_WorkBench.State.front; CompleteCell1_RepairCafe_WorkBench.state = CompleteCell_RepairCafe_WorkBench.State.startFront; StackSolarBreakageCells_RepairCafe_WorkBench.DenyDefault(); } );
			Quest.SkipFunctions.Add( BuildSolarCharger_1, () => { StackSolarBreakageCells_RepairCafe_WorkBench.AllowDefault(); } );
			Quest.SkipFunctions.Add( MeetOnur, () => { Serena.MoveTo( OnurKaya ); WorkBench_RepairCafe.AllowDefault(); OnursCup_RepairCafe.Enable(); } );
			Quest.SkipFunctions.Add( MeetJolie, () => { Serena.MoveTo( JolieSchmidt ); Execute( "WearWorker" ); } );
			Quest.SkipFunctions.Add( TalkToKiki, () => { DoorToRepairCafe_MallLeft.AllowDefault(); OnurKaya.AddAllowedRoom( E.room.RepairCafe ); OnurKaya.Enable(); } );
			Quest.SkipFunctions.Add( DoQuiz, () => { Serena.MoveTo( WaltherMueller ); Inventory.Add( WireStripper ); MobileCharger.Disable(); Inventory.Add( MobileCharger ); Scissors.Disable(); Inventory.Add( Scissors ); Knife.Disable(); Inventory.Add( Knife ); } );
			// KlaraBehaviour is incremented here and in ReceiveEBikeBattery rather than assigned:
			// running both from 0 leaves it at 2, and running either twice counts twice.
			Quest.SkipFunctions.Add( ChargeEBikeBattery, () => { WaltherMueller.Enable(); BatteryEBike.Disappear(); VinylBroken_MusicStore.Disable(); NPCs.KlaraBehaviour++; WaltherMueller.SetCloth( Cloth.Name.RightHand, Cloth.Name.Card, true ); } );
			Quest.SkipFunctions.Add( MeetMyra, () => { VinylRecord.Disappear(); Serena.MoveTo( Myra ); AntonLarsson.AddAllowedRoom( E.room.MallLeft ); AntonLarsson.RemoveAllowedRoom( E.room.PetShop ); } );
			Quest.SkipFunctions.Add( ReceiveEBikeBattery, () => { NPCs.KlaraBehaviour++; Inventory.Add( BatteryEBike ); } );
			// Exchanges FolderCV for IDCard, which FinalTalk later removes, and enables the money
			// app through Execute.
			Quest.SkipFunctions.Add( GetID, () => { Inventory.Remove( FolderCV ); Inventory.Add( IDCard ); DoorToPetShop_MallRight.AllowDefault(); Execute( "EnableMoneyApp" ); } );
			Quest.SkipFunctions.Add( MeetKiki, () => { Serena.MoveTo( Kiki ); } );
			// Stops the FuseboxBuzzing loop that GetDressed starts. Switch1 is switched off here
			// and back on in FixFusebox_2.
			Quest.SkipFunctions.Add( FixFusebox_1, () => { Switch1_GirlRoom_Fusebox.SwitchOff(); Serena.MoveTo( Door_GirlRoom ); Myra.AddAllowedRoom( E.room.MusicStore ); Kiki.AddAllowedRoom( E.room.MallRight ); StopLoopSound( E.sound.FuseboxBuzzing ); } );
			// Stops the WashingMachine loop from GetDressed and the VacuumCleaner loop from
			// GetPhone, switches both fusebox switches on, and adds the Sock that FixTerrarium_2
			// later makes disappear.
			Quest.SkipFunctions.Add( FixFusebox_2, () => { Door_GirlRoom.AllowDefault(); StopLoopSound( E.sound.WashingMachine ); StopLoopSound( E.sound.VacuumCleaner ); Switch1_GirlRoom_Fusebox.SwitchOn(); MainSwitch_GirlRoom_Fusebox.SwitchOn(); Inventory.Add( Sock ); DispenserHandkerchiefs_PetShop.Disable(); Bulb330Lumen.Disappear(); MainSwitch_GirlRoom_Fusebox.AllowDefault(); Bulb600Lumen.Disappear(); Bulb810Lumen.Disappear(); } );
			// Dressing and outfit assignment go through Execute with string names. The two loops
			// started here are stopped by the fusebox entries.
			Quest.SkipFunctions.Add( GetDressed, () => { Execute( "DressSerena" ); Execute( "AssignRandomClothesKikiMyra" ); LoopSound( E.sound.FuseboxBuzzing ); LoopSound( E.sound.WashingMachine ); } );
			Quest.SkipFunctions.Add( TalkToMonkey, () => { Monkey.Disable(); Execute( "SkipCharacterSelection" ); } );
			// The mirror lamp switch is allowed and switched on before Execute breaks the bulb;
			// the lamp itself is allowed last.
			Quest.SkipFunctions.Add( FixBulb_1, () => { SwitchLampMirror_GirlRoom.AllowDefault(); SwitchLampMirror_GirlRoom.SwitchOn(); Execute( "BreakBulbGirlsRoom" ); LampMirror_GirlRoom.AllowDefault(); } );
			Quest.SkipFunctions.Add( FixBulb_3, () => { BulbLampMirror_GirlRoom.SwitchOn(); ClothesRail_GirlRoom.AllowDefault(); } );
			// The same Bulb810 value is written to both the mirror bulb and its lamp part, keeping
			// the two states matched.
			Quest.SkipFunctions.Add( FixBulb_2, () => { Bulb810Lumen.Disappear(); Handkerchief.Disappear(); BulbLampMirror_GirlRoom.Enable(); BulbLampMirror_GirlRoom.state = Bulb_GirlRoom_LampMirror.State.Bulb810; BulbLampMirror_GirlRoom_Lamp.state = Bulb_GirlRoom_Lamp.State.Bulb810; BulbLampMirror_GirlRoom.AllowDefault(); } );
			Quest.SkipFunctions.Add( ShowPlansToScissors, () => { DreamPencil.Disappear(); DreamPostCard.Disappear(); DreamPostCardComplete.Disappear(); } );
			// OriginalEstimation and SkillSet both get 1 for every skill. No other entry here
			// writes OriginalEstimation, while later milestones raise SkillSet.
			Quest.SkipFunctions.Add( CompleteFolder, () => { PaperApplicationCV.Disappear(); PaperCV.Disappear(); PhotoCV.Disappear(); FolderCV.Disable(); Inventory.Add( FolderCV ); Laptop_GirlRoom.DenyDefault(); OriginalEstimation.BuildAndRepair = 1; OriginalEstimation.ExcitedAboutTechnology = 1; OriginalEstimation.FunWithTechStuff = 1; OriginalEstimation.GoodExplainer = 1; OriginalEstimation.TechnicalKnowledge = 1; SkillSet.BuildAndRepair = 1; SkillSet.ExcitedAboutTechnology = 1; SkillSet.FunWithTechStuff = 1; SkillSet.GoodExplainer = 1; SkillSet.TechnicalKnowledge = 1; } );
			// Enables the phone and its toggle, starts the VacuumCleaner loop and allows the
			// fusebox.
			Quest.SkipFunctions.Add( GetPhone, () => { Mobile.IsEnabled = true; MobileToggle.visible = true; LoopSound( E.sound.VacuumCleaner ); Fusebox_GirlRoom.AllowDefault(); } );
			Quest.SkipFunctions.Add( ReleaseScissors, () => { Switch_DreamWorld.SwitchOn(); DreamScissors.Enable(); Monkey.SetCloth( Cloth.Name.Necklace, Cloth.Name.Leash ); } );
			// Alice is moved to the freshwater aquarium before Serena is sent to her and turned
			// toward her, an order repeated in FixFreshwater_2 and the terrarium entries.
			Quest.SkipFunctions.Add( FollowAlice, () => { AliceFalke.MoveTo( AquariumFreshwater_PetShop ); Serena.MoveTo( AliceFalke ); Serena.LookAt( AliceFalke ); AquariumFreshwater_PetShop.AllowDefault(); } );
			Quest.SkipFunctions.Add( MeetAlice, () => { Serena.MoveTo( AliceFalke ); } );
			Quest.SkipFunctions.Add( FixFreshwater_1, () => { LightBarT5_WarmWhite.Disappear(); SwitchPowerStrip_PetShop_Freshwater.SwitchOn(); LightBarT5_PetShop_Freshwater.state = LightBarT5_Freshwater.State.LightBarT5_WarmWhite; } );
			Quest.SkipFunctions.Add( FixFreshwater_2, () => { AliceFalke.MoveTo( AquariumSeawater_PetShop ); Serena.MoveTo( AliceFalke ); Serena.LookAt( AliceFalke ); AquariumSeawater_PetShop.AllowDefault(); } );
			// Both seawater sockets get the LED 18 watt state, the two loose bulbs disappear, and
			// their stack is denied.
			Quest.SkipFunctions.Add( FixSeawater_1, () => { LightBulb1_PetShop_Seawater.state = LightBulb_Seawater.State.LightBulbLED18Watt; LightBulb2_PetShop_Seawater.state = LightBulb_Seawater.State.LightBulbLED18Watt; SwitchPowerStrip_PetShop_Seawater.SwitchOn(); LightBulbLED18Watt1.Disappear(); LightBulbLED18Watt2.Disappear(); StackLightBulbLED18Watt_PetShop.DenyDefault(); } );
			// Enables Lutz, Giuseppe and the monkey; the monkey is set sad and chained, with its
			// layer adjusted through Execute. ReleaseScissors later replaces the Chain in the
			// Necklace slot with a Leash.
			Quest.SkipFunctions.Add( FixSeawater_2, () => { AliceFalke.MoveTo( CashRegister_PetShop ); Serena.MoveTo( AliceFalke ); LutzSteger.Enable(); LutzSteger.AddAllowedRoom( E.room.MallLeft ); CarIce_MallOutside.state = Car_Ice_MallOutside.State.open; GiuseppeRusso.Enable(); Monkey.Enable(); Monkey.state = Entity.State.sad; Execute( "AdjustMonkeyLayer" ); Monkey.AddAllowedRoom( E.room.MallLeft ); Monkey.SetCloth( Cloth.Name.Necklace, Cloth.Name.Chain ); Ball_MallLeft.Enable(); SignCircus_MallLeft.Enable(); ChainMonkey_MallLeft.Enable(); } );
			// The cross screwdriver is disabled and carried, and FinalTalk removes it. The pump
			// desk is enabled and allowed.
			Quest.SkipFunctions.Add( MeetAntonLarsson, () => { AntonLarsson.Enable(); ScrewDriver_Cross.Disable(); Inventory.Add( ScrewDriver_Cross ); AliceFalke.MoveTo( CashRegister_PetShop ); Serena.MoveTo( AntonLarsson ); WaterpumpDesk_PetShop.Enable(); WaterpumpDesk_PetShop.AllowDefault(); } );
			Quest.SkipFunctions.Add( FixTerrarium_1, () => { AliceFalke.MoveTo( TerrariumChameleon_PetShop ); Serena.MoveTo( AliceFalke ); Serena.LookAt( AliceFalke ); AntonLarsson.AddAllowedRoom( E.room.PetShop ); } );
			// Both lamp cables are attached to EVG, and the second also to its holder. The three
			// bulb stacks are denied once the halogen 77 watt state is set.
			Quest.SkipFunctions.Add( FixTerrarium_2, () => { Execute( "ChameleonHappy" ); TerrariumChameleon_PetShop.AllowDefault(); AliceFalke.MoveTo( TerrariumChameleon_PetShop ); Serena.MoveTo( AliceFalke ); Serena.LookAt( AliceFalke ); Sock.Disappear(); LampCable1_PetShop_Terrarium.IsAttachedTo( EVG ); LampCable2_PetShop_Terrarium.IsAttachedTo( EVG ); LampCable2_PetShop_Terrarium.IsAttachedTo( HolderEVG_PetShop_Terrarium ); LightBulb_PetShop_Terrarium.state = LightBulbs_Terrarium.State.LightBulbHalogen77Watt; SwitchPowerStrip_PetShop_Terrarium.SwitchOn(); StackLightBulb100Watt_PetShop.DenyDefault(); StackLightBulbHalogen77Watt_PetShop.DenyDefault(); StackLightBulbHalogenMetal70Watt_PetShop.DenyDefault(); } );
			// Pays 50, pins skills at 4 and allows the music store door.
			Quest.SkipFunctions.Add( FixWaterpump_8, () => { Serena.MoveTo( AliceFalke ); DoorToMusicStore_MallRight.AllowDefault(); Money.Owned += 50; SkillSet.BuildAndRepair = 4; SkillSet.ExcitedAboutTechnology = 4; SkillSet.FunWithTechStuff = 4; SkillSet.GoodExplainer = 4; SkillSet.TechnicalKnowledge = 4; } );
			Quest.SkipFunctions.Add( FixWaterpump_7, () => { Serena.MoveTo( AntonLarsson ); Waterpump.Disappear(); WaterpumpDesk_PetShop.Disable(); AntonStart_PetShop.Disable(); AntonAquarium_PetShop.Enable(); } );
			Quest.SkipFunctions.Add( FixWaterpump_6, () => { SwitchPowerStrip_PetShop_Waterpump.SwitchOn(); } );
			// The pump entries are registered 8, 7, 6, 2, 3, 1, 4, 5. By their effects, step 2
			// switches the pump's strip off and denies it, step 5 allows it again and step 6
			// switches it on.
			Quest.SkipFunctions.Add( FixWaterpump_2, () => { Lid_PetShop_Waterpump.ForceUnsnap(); SwitchPowerStrip_PetShop_Waterpump.SwitchOff(); SwitchPowerStrip_PetShop_Waterpump.DenyDefault(); } );
			Quest.SkipFunctions.Add( FixWaterpump_3, () => { Inventory.Add( Shell ); Pencil.Disappear(); } );
			// The screws are set to fix and then force-unsnapped; step 4 sets them loose and step
			// 5 sets them to fix again.
			Quest.SkipFunctions.Add( FixWaterpump_1, () => { Lid_PetShop_Waterpump.AllowDefault(); Screws_PetShop_Waterpump.state = Screws_Waterpump.State.fix; Screws_PetShop_Waterpump.ForceUnsnap(); } );
			// The lid is attached to the rotor and set to fix in the same step that loosens the
			// screws.
			Quest.SkipFunctions.Add( FixWaterpump_4, () => { Lid_PetShop_Waterpump.IsAttachedTo( Rotor_PetShop_Waterpump ); Lid_PetShop_Waterpump.state = Lid_Waterpump.State.fix; Screws_PetShop_Waterpump.state = Screws_Waterpump.State.loose; } );
			Quest.SkipFunctions.Add( FixWaterpump_5, () => { Screws_PetShop_Waterpump.state = Screws_Waterpump.State.fix; SwitchPowerStrip_PetShop_Waterpump.AllowDefault(); } );
			// Like the other empty entries, this one only reserves a key and changes nothing when
			// applied.
			Quest.SkipFunctions.Add( Quest_Flow_Template, () => { } );
		}
	}
}
