/*
 * Exposes each named quest as a property that fetches it from the shared Quest.ByName dictionary,
 * and moves each quest's state into and out of a ContentGameState. Every read of a property does a
 * fresh TryGetValue with its own name as the key, so this class holds no Quest reference of its
 * own. _SaveQuestData reads the state of each of the 84 quests through those properties and writes
 * it to the ContentGameState member of the same name. _LoadQuestData walks the same list in the
 * other direction. Both methods need Quest.ByName to already hold every one of these names when
 * they are called.
 */
using UnityEngine;

namespace LordaVel {
	public partial class Content : MonoBehaviour, IParasiteHolder {
		/// <summary>
		/// The key must equal the property name exactly. TryGetValue leaves q at null when the key
		/// is absent, so a missing quest reads as null rather than throwing here. For example, if
		/// ByName has no "ExploreNewRoom" entry, this returns null, and the first line of
		/// _SaveQuestData then throws when it reads .state.
		/// </summary>
		public Quest ExploreNewRoom { get { Quest q = null; Quest.ByName.TryGetValue("ExploreNewRoom", out q); return q; } }
		/// <summary>
		/// Every property down to Quest_Flow_Template repeats this pattern, each keyed by the text
		/// of its own name. A key that differs from the registered name makes that property return
		/// null on every read, even while the quest exists under its correct name.
		/// </summary>
		public Quest MakeGlue { get { Quest q = null; Quest.ByName.TryGetValue("MakeGlue", out q); return q; } }
		public Quest FixGondola { get { Quest q = null; Quest.ByName.TryGetValue("FixGondola", out q); return q; } }
		public Quest FixRotor { get { Quest q = null; Quest.ByName.TryGetValue("FixRotor", out q); return q; } }
		public Quest FindHole { get { Quest q = null; Quest.ByName.TryGetValue("FindHole", out q); return q; } }
		public Quest MeetUp { get { Quest q = null; Quest.ByName.TryGetValue("MeetUp", out q); return q; } }
		public Quest OpenFloodGate { get { Quest q = null; Quest.ByName.TryGetValue("OpenFloodGate", out q); return q; } }
		public Quest HappyEnd { get { Quest q = null; Quest.ByName.TryGetValue("HappyEnd", out q); return q; } }
		public Quest ExperimentUsage { get { Quest q = null; Quest.ByName.TryGetValue("ExperimentUsage", out q); return q; } }
		public Quest EvaluateHouse { get { Quest q = null; Quest.ByName.TryGetValue("EvaluateHouse", out q); return q; } }
		public Quest Fight { get { Quest q = null; Quest.ByName.TryGetValue("Fight", out q); return q; } }
		public Quest MakePlan { get { Quest q = null; Quest.ByName.TryGetValue("MakePlan", out q); return q; } }
		public Quest ArriveAtIsland { get { Quest q = null; Quest.ByName.TryGetValue("ArriveAtIsland", out q); return q; } }
		/// <summary>
		/// Numbered series such as FixSolarRoof are declared out of numeric order (4, 5, 3, 2, 1).
		/// Nothing in this file depends on that order, because each lookup goes by its own key.
		/// </summary>
		public Quest FixSolarRoof_4 { get { Quest q = null; Quest.ByName.TryGetValue("FixSolarRoof_4", out q); return q; } }
		public Quest FixSolarRoof_5 { get { Quest q = null; Quest.ByName.TryGetValue("FixSolarRoof_5", out q); return q; } }
		public Quest FixSolarRoof_3 { get { Quest q = null; Quest.ByName.TryGetValue("FixSolarRoof_3", out q); return q; } }
		public Quest FixSolarRoof_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixSolarRoof_2", out q); return q; } }
		public Quest FixSolarRoof_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixSolarRoof_1", out q); return q; } }
		public Quest TryMoveBoat { get { Quest q = null; Quest.ByName.TryGetValue("TryMoveBoat", out q); return q; } }
		public Quest LookAtFloodGate { get { Quest q = null; Quest.ByName.TryGetValue("LookAtFloodGate", out q); return q; } }
		public Quest RopeDownMinigame { get { Quest q = null; Quest.ByName.TryGetValue("RopeDownMinigame", out q); return q; } }
		public Quest FinalTalk { get { Quest q = null; Quest.ByName.TryGetValue("FinalTalk", out q); return q; } }
		public Quest EquipClimbgear { get { Quest q = null; Quest.ByName.TryGetValue("EquipClimbgear", out q); return q; } }
		public Quest MeetTony { get { Quest q = null; Quest.ByName.TryGetValue("MeetTony", out q); return q; } }
		/// <summary>
		/// The ventilation quests form two separate three-step series, each with its own keys and
		/// its own ContentGameState members. Adding a step means adding a property here and a
		/// matching line in both copy methods below.
		/// </summary>
		public Quest FixAndReassembleVentilation_3 { get { Quest q = null; Quest.ByName.TryGetValue("FixAndReassembleVentilation_3", out q); return q; } }
		public Quest FixAndReassembleVentilation_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixAndReassembleVentilation_2", out q); return q; } }
		public Quest FixAndReassembleVentilation_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixAndReassembleVentilation_1", out q); return q; } }
		public Quest DisassembleVentilation_3 { get { Quest q = null; Quest.ByName.TryGetValue("DisassembleVentilation_3", out q); return q; } }
		public Quest DisassembleVentilation_2 { get { Quest q = null; Quest.ByName.TryGetValue("DisassembleVentilation_2", out q); return q; } }
		public Quest DisassembleVentilation_1 { get { Quest q = null; Quest.ByName.TryGetValue("DisassembleVentilation_1", out q); return q; } }
		public Quest MeetKlara { get { Quest q = null; Quest.ByName.TryGetValue("MeetKlara", out q); return q; } }
		public Quest ExplainProblem { get { Quest q = null; Quest.ByName.TryGetValue("ExplainProblem", out q); return q; } }
		public Quest IdentifyProblem { get { Quest q = null; Quest.ByName.TryGetValue("IdentifyProblem", out q); return q; } }
		public Quest GetPrintData { get { Quest q = null; Quest.ByName.TryGetValue("GetPrintData", out q); return q; } }
		public Quest ReportToMyra { get { Quest q = null; Quest.ByName.TryGetValue("ReportToMyra", out q); return q; } }
		public Quest GetNewGear { get { Quest q = null; Quest.ByName.TryGetValue("GetNewGear", out q); return q; } }
		public Quest FeedbackTalk { get { Quest q = null; Quest.ByName.TryGetValue("FeedbackTalk", out q); return q; } }
		/// <summary>
		/// The lookup is repeated on each read, so a different Quest stored in ByName under the
		/// same name is returned on the next access without any change to this class.
		/// </summary>
		public Quest InstallLamp_2 { get { Quest q = null; Quest.ByName.TryGetValue("InstallLamp_2", out q); return q; } }
		public Quest InstallLamp_1 { get { Quest q = null; Quest.ByName.TryGetValue("InstallLamp_1", out q); return q; } }
		public Quest AskForHelp { get { Quest q = null; Quest.ByName.TryGetValue("AskForHelp", out q); return q; } }
		public Quest TalkToMyra { get { Quest q = null; Quest.ByName.TryGetValue("TalkToMyra", out q); return q; } }
		public Quest BuildSolarCharger_5 { get { Quest q = null; Quest.ByName.TryGetValue("BuildSolarCharger_5", out q); return q; } }
		public Quest BuildSolarCharger_4 { get { Quest q = null; Quest.ByName.TryGetValue("BuildSolarCharger_4", out q); return q; } }
		public Quest BuildSolarCharger_3 { get { Quest q = null; Quest.ByName.TryGetValue("BuildSolarCharger_3", out q); return q; } }
		public Quest BuildSolarCharger_2 { get { Quest q = null; Quest.ByName.TryGetValue("BuildSolarCharger_2", out q); return q; } }
		public Quest BuildSolarCharger_1 { get { Quest q = null; Quest.ByName.TryGetValue("BuildSolarCharger_1", out q); return q; } }
		public Quest MeetOnur { get { Quest q = null; Quest.ByName.TryGetValue("MeetOnur", out q); return q; } }
		public Quest MeetJolie { get { Quest q = null; Quest.ByName.TryGetValue("MeetJolie", out q); return q; } }
		public Quest TalkToKiki { get { Quest q = null; Quest.ByName.TryGetValue("TalkToKiki", out q); return q; } }
		public Quest DoQuiz { get { Quest q = null; Quest.ByName.TryGetValue("DoQuiz", out q); return q; } }
		public Quest ChargeEBikeBattery { get { Quest q = null; Quest.ByName.TryGetValue("ChargeEBikeBattery", out q); return q; } }
		public Quest MeetMyra { get { Quest q = null; Quest.ByName.TryGetValue("MeetMyra", out q); return q; } }
		public Quest ReceiveEBikeBattery { get { Quest q = null; Quest.ByName.TryGetValue("ReceiveEBikeBattery", out q); return q; } }
		public Quest GetID { get { Quest q = null; Quest.ByName.TryGetValue("GetID", out q); return q; } }
		public Quest MeetKiki { get { Quest q = null; Quest.ByName.TryGetValue("MeetKiki", out q); return q; } }
		/// <summary>
		/// ByName is reached through the Quest type rather than through this instance, so every
		/// Content object reads from the same dictionary and gets the same Quest objects for a
		/// given name.
		/// </summary>
		public Quest FixFusebox_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixFusebox_1", out q); return q; } }
		public Quest FixFusebox_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixFusebox_2", out q); return q; } }
		public Quest GetDressed { get { Quest q = null; Quest.ByName.TryGetValue("GetDressed", out q); return q; } }
		public Quest TalkToMonkey { get { Quest q = null; Quest.ByName.TryGetValue("TalkToMonkey", out q); return q; } }
		public Quest FixBulb_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixBulb_1", out q); return q; } }
		public Quest FixBulb_3 { get { Quest q = null; Quest.ByName.TryGetValue("FixBulb_3", out q); return q; } }
		public Quest FixBulb_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixBulb_2", out q); return q; } }
		public Quest ShowPlansToScissors { get { Quest q = null; Quest.ByName.TryGetValue("ShowPlansToScissors", out q); return q; } }
		public Quest CompleteFolder { get { Quest q = null; Quest.ByName.TryGetValue("CompleteFolder", out q); return q; } }
		public Quest GetPhone { get { Quest q = null; Quest.ByName.TryGetValue("GetPhone", out q); return q; } }
		public Quest ReleaseScissors { get { Quest q = null; Quest.ByName.TryGetValue("ReleaseScissors", out q); return q; } }
		public Quest FollowAlice { get { Quest q = null; Quest.ByName.TryGetValue("FollowAlice", out q); return q; } }
		public Quest MeetAlice { get { Quest q = null; Quest.ByName.TryGetValue("MeetAlice", out q); return q; } }
		public Quest FixFreshwater_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixFreshwater_1", out q); return q; } }
		public Quest FixFreshwater_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixFreshwater_2", out q); return q; } }
		public Quest FixSeawater_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixSeawater_1", out q); return q; } }
		public Quest FixSeawater_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixSeawater_2", out q); return q; } }
		public Quest MeetAntonLarsson { get { Quest q = null; Quest.ByName.TryGetValue("MeetAntonLarsson", out q); return q; } }
		public Quest FixTerrarium_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixTerrarium_1", out q); return q; } }
		public Quest FixTerrarium_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixTerrarium_2", out q); return q; } }
		/// <summary>
		/// The eight water pump steps are also declared out of order (8, 7, 6, 2, 3, 1, 4, 5), and
		/// both copy methods repeat this same order.
		/// </summary>
		public Quest FixWaterpump_8 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_8", out q); return q; } }
		public Quest FixWaterpump_7 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_7", out q); return q; } }
		public Quest FixWaterpump_6 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_6", out q); return q; } }
		public Quest FixWaterpump_2 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_2", out q); return q; } }
		public Quest FixWaterpump_3 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_3", out q); return q; } }
		public Quest FixWaterpump_1 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_1", out q); return q; } }
		public Quest FixWaterpump_4 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_4", out q); return q; } }
		public Quest FixWaterpump_5 { get { Quest q = null; Quest.ByName.TryGetValue("FixWaterpump_5", out q); return q; } }
		/// <summary>
		/// This entry is looked up and copied like any other quest, so its state is saved and
		/// restored along with the rest.
		/// </summary>
		public Quest Quest_Flow_Template { get { Quest q = null; Quest.ByName.TryGetValue("Quest_Flow_Template", out q); return q; } }
		/// <summary>
		/// Copies the state of each quest, read through the properties above, into the same-named
		/// member of the given ContentGameState, at one dictionary lookup per line. A null state
		/// argument, or a name absent from ByName, raises NullReferenceException at the line
		/// concerned. Members written before that line keep their new values, and the remaining
		/// members keep whatever they held before the call.
		/// </summary>
		void _SaveQuestData(ContentGameState state) {
			// Writing starts with ExploreNewRoom. If this first lookup fails, the exception comes
			// while reading .state, before the assignment, so the passed state is left untouched
			// by this call.
			state.ExploreNewRoom = ExploreNewRoom.state;
			state.MakeGlue = MakeGlue.state;
			state.FixGondola = FixGondola.state;
			state.FixRotor = FixRotor.state;
			state.FindHole = FindHole.state;
			state.MeetUp = MeetUp.state;
			state.OpenFloodGate = OpenFloodGate.state;
			state.HappyEnd = HappyEnd.state;
			state.ExperimentUsage = ExperimentUsage.state;
			state.EvaluateHouse = EvaluateHouse.state;
			state.Fight = Fight.state;
			state.MakePlan = MakePlan.state;
			state.ArriveAtIsland = ArriveAtIsland.state;
			// Target members share the property names exactly. Renaming a quest therefore means
			// changing, together, the lookup key, the property, the ContentGameState member and
			// the lines in both copy methods.
			state.FixSolarRoof_4 = FixSolarRoof_4.state;
			state.FixSolarRoof_5 = FixSolarRoof_5.state;
			state.FixSolarRoof_3 = FixSolarRoof_3.state;
			state.FixSolarRoof_2 = FixSolarRoof_2.state;
			state.FixSolarRoof_1 = FixSolarRoof_1.state;
			state.TryMoveBoat = TryMoveBoat.state;
			state.LookAtFloodGate = LookAtFloodGate.state;
			state.RopeDownMinigame = RopeDownMinigame.state;
			state.FinalTalk = FinalTalk.state;
			state.EquipClimbgear = EquipClimbgear.state;
			state.MeetTony = MeetTony.state;
			state.FixAndReassembleVentilation_3 = FixAndReassembleVentilation_3.state;
			state.FixAndReassembleVentilation_2 = FixAndReassembleVentilation_2.state;
			state.FixAndReassembleVentilation_1 = FixAndReassembleVentilation_1.state;
			state.DisassembleVentilation_3 = DisassembleVentilation_3.state;
			state.DisassembleVentilation_2 = DisassembleVentilation_2.state;
			state.DisassembleVentilation_1 = DisassembleVentilation_1.state;
			state.MeetKlara = MeetKlara.state;
			state.ExplainProblem = ExplainProblem.state;
			state.IdentifyProblem = IdentifyProblem.state;
			state.GetPrintData = GetPrintData.state;
			state.ReportToMyra = ReportToMyra.state;
			state.GetNewGear = GetNewGear.state;
			state.FeedbackTalk = FeedbackTalk.state;
			state.InstallLamp_2 = InstallLamp_2.state;
			state.InstallLamp_1 = InstallLamp_1.state;
			state.AskForHelp = AskForHelp.state;
			state.TalkToMyra = TalkToMyra.state;
			state.BuildSolarCharger_5 = BuildSolarCharger_5.state;
			state.BuildSolarCharger_4 = BuildSolarCharger_4.state;
			state.BuildSolarCharger_3 = BuildSolarCharger_3.state;
			state.BuildSolarCharger_2 = BuildSolarCharger_2.state;
			state.BuildSolarCharger_1 = BuildSolarCharger_1.state;
			state.MeetOnur = MeetOnur.state;
			state.MeetJolie = MeetJolie.state;
			state.TalkToKiki = TalkToKiki.state;
			state.DoQuiz = DoQuiz.state;
			state.ChargeEBikeBattery = ChargeEBikeBattery.state;
			state.MeetMyra = MeetMyra.state;
			state.ReceiveEBikeBattery = ReceiveEBikeBattery.state;
			state.GetID = GetID.state;
			state.MeetKiki = MeetKiki.state;
			state.FixFusebox_1 = FixFusebox_1.state;
			state.FixFusebox_2 = FixFusebox_2.state;
			state.GetDressed = GetDressed.state;
			state.TalkToMonkey = TalkToMonkey.state;
			state.FixBulb_1 = FixBulb_1.state;
			state.FixBulb_3 = FixBulb_3.state;
			state.FixBulb_2 = FixBulb_2.state;
			state.ShowPlansToScissors = ShowPlansToScissors.state;
			state.CompleteFolder = CompleteFolder.state;
			state.GetPhone = GetPhone.state;
			state.ReleaseScissors = ReleaseScissors.state;
			state.FollowAlice = FollowAlice.state;
			state.MeetAlice = MeetAlice.state;
			state.FixFreshwater_1 = FixFreshwater_1.state;
			state.FixFreshwater_2 = FixFreshwater_2.state;
			state.FixSeawater_1 = FixSeawater_1.state;
			state.FixSeawater_2 = FixSeawater_2.state;
			state.MeetAntonLarsson = MeetAntonLarsson.state;
			state.FixTerrarium_1 = FixTerrarium_1.state;
			state.FixTerrarium_2 = FixTerrarium_2.state;
			// Pump steps are copied in declaration order, not step order. Each assignment touches
			// only its own member, so the order only decides which members are already written if
			// a later line throws.
			state.FixWaterpump_8 = FixWaterpump_8.state;
			state.FixWaterpump_7 = FixWaterpump_7.state;
			state.FixWaterpump_6 = FixWaterpump_6.state;
			state.FixWaterpump_2 = FixWaterpump_2.state;
			state.FixWaterpump_3 = FixWaterpump_3.state;
			state.FixWaterpump_1 = FixWaterpump_1.state;
			state.FixWaterpump_4 = FixWaterpump_4.state;
			state.FixWaterpump_5 = FixWaterpump_5.state;
			// This is the last assignment of the save. Reaching it means every lookup succeeded
			// and all 84 members now hold the current quest states.
			state.Quest_Flow_Template = Quest_Flow_Template.state;
		}
		/// <summary>
		/// Does the reverse of _SaveQuestData: sets the state of each quest found through the
		/// matching property to the same-named member of the given ContentGameState, in the same
		/// order as the save. The ContentGameState must be non-null and every name must be
		/// registered. Otherwise a NullReferenceException stops the load partway, leaving earlier
		/// quests restored and later ones with their previous state.
		/// </summary>
		void _LoadQuestData(ContentGameState state) {
			// This is the first quest assigned. If its name is missing from ByName, the null
			// property makes this line throw before any quest state has been changed.
			ExploreNewRoom.state = state.ExploreNewRoom;
			MakeGlue.state = state.MakeGlue;
			FixGondola.state = state.FixGondola;
			FixRotor.state = state.FixRotor;
			FindHole.state = state.FindHole;
			MeetUp.state = state.MeetUp;
			OpenFloodGate.state = state.OpenFloodGate;
			HappyEnd.state = state.HappyEnd;
			ExperimentUsage.state = state.ExperimentUsage;
			EvaluateHouse.state = state.EvaluateHouse;
			Fight.state = state.Fight;
			MakePlan.state = state.MakePlan;
			ArriveAtIsland.state = state.ArriveAtIsland;
			// Each stored value is passed on as it is. This method does no range or consistency
			// check on the loaded values, so whatever the ContentGameState holds becomes the
			// quest's state.
			FixSolarRoof_4.state = state.FixSolarRoof_4;
			FixSolarRoof_5.state = state.FixSolarRoof_5;
			FixSolarRoof_3.state = state.FixSolarRoof_3;
			FixSolarRoof_2.state = state.FixSolarRoof_2;
			FixSolarRoof_1.state = state.FixSolarRoof_1;
			TryMoveBoat.state = state.TryMoveBoat;
			LookAtFloodGate.state = state.LookAtFloodGate;
			RopeDownMinigame.state = state.RopeDownMinigame;
			FinalTalk.state = state.FinalTalk;
			EquipClimbgear.state = state.EquipClimbgear;
			MeetTony.state = state.MeetTony;
			// Each quest is paired with the member of identical name. Pointing one line at another
			// step's member would restore that step's saved state onto the wrong quest, with no
			// error.
			FixAndReassembleVentilation_3.state = state.FixAndReassembleVentilation_3;
			FixAndReassembleVentilation_2.state = state.FixAndReassembleVentilation_2;
			FixAndReassembleVentilation_1.state = state.FixAndReassembleVentilation_1;
			DisassembleVentilation_3.state = state.DisassembleVentilation_3;
			DisassembleVentilation_2.state = state.DisassembleVentilation_2;
			DisassembleVentilation_1.state = state.DisassembleVentilation_1;
			MeetKlara.state = state.MeetKlara;
			ExplainProblem.state = state.ExplainProblem;
			IdentifyProblem.state = state.IdentifyProblem;
			GetPrintData.state = state.GetPrintData;
			ReportToMyra.state = state.ReportToMyra;
			GetNewGear.state = state.GetNewGear;
			FeedbackTalk.state = state.FeedbackTalk;
			InstallLamp_2.state = state.InstallLamp_2;
			InstallLamp_1.state = state.InstallLamp_1;
			AskForHelp.state = state.AskForHelp;
			TalkToMyra.state = state.TalkToMyra;
			BuildSolarCharger_5.state = state.BuildSolarCharger_5;
			BuildSolarCharger_4.state = state.BuildSolarCharger_4;
			BuildSolarCharger_3.state = state.BuildSolarCharger_3;
			BuildSolarCharger_2.state = state.BuildSolarCharger_2;
			BuildSolarCharger_1.state = state.BuildSolarCharger_1;
			MeetOnur.state = state.MeetOnur;
			MeetJolie.state = state.MeetJolie;
			TalkToKiki.state = state.TalkToKiki;
			DoQuiz.state = state.DoQuiz;
			ChargeEBikeBattery.state = state.ChargeEBikeBattery;
			MeetMyra.state = state.MeetMyra;
			ReceiveEBikeBattery.state = state.ReceiveEBikeBattery;
			GetID.state = state.GetID;
			MeetKiki.state = state.MeetKiki;
			FixFusebox_1.state = state.FixFusebox_1;
			FixFusebox_2.state = state.FixFusebox_2;
			GetDressed.state = state.GetDressed;
			TalkToMonkey.state = state.TalkToMonkey;
			FixBulb_1.state = state.FixBulb_1;
			FixBulb_3.state = state.FixBulb_3;
			FixBulb_2.state = state.FixBulb_2;
			ShowPlansToScissors.state = state.ShowPlansToScissors;
			CompleteFolder.state = state.CompleteFolder;
			GetPhone.state = state.GetPhone;
			ReleaseScissors.state = state.ReleaseScissors;
			FollowAlice.state = state.FollowAlice;
			MeetAlice.state = state.MeetAlice;
			FixFreshwater_1.state = state.FixFreshwater_1;
			FixFreshwater_2.state = state.FixFreshwater_2;
			FixSeawater_1.state = state.FixSeawater_1;
			FixSeawater_2.state = state.FixSeawater_2;
			MeetAntonLarsson.state = state.MeetAntonLarsson;
			FixTerrarium_1.state = state.FixTerrarium_1;
			FixTerrarium_2.state = state.FixTerrarium_2;
			// Pairing goes by name on each line, not by position. The save and load lists only
			// need to cover the same quests, and keeping them in the same order makes them easy to
			// compare line by line.
			FixWaterpump_8.state = state.FixWaterpump_8;
			FixWaterpump_7.state = state.FixWaterpump_7;
			FixWaterpump_6.state = state.FixWaterpump_6;
			FixWaterpump_2.state = state.FixWaterpump_2;
			FixWaterpump_3.state = state.FixWaterpump_3;
			FixWaterpump_1.state = state.FixWaterpump_1;
			FixWaterpump_4.state = state.FixWaterpump_4;
			FixWaterpump_5.state = state.FixWaterpump_5;
			// This is the final assignment. After it, each quest listed above holds the value
			// stored in the given state, and the ContentGameState itself is only read, never
			// written, by this method.
			Quest_Flow_Template.state = state.Quest_Flow_Template;
		}
	}
}
