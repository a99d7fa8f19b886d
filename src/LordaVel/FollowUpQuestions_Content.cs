/*
 * Maps seventeen entries of the shared SavedVariable store to properties, each keyed
 * "FollowUpQuestions_" plus the property name: sixteen integers read through Integer and a final
 * Boolean. Numbered properties, such as the four waterpump entries or the five solar-charger
 * entries, are separate keys rather than slots of an array. Code that walks them must name each
 * one, and adding another number means a new property and a new stored entry. No range is
 * enforced: any int passes through the setter unchanged, and each access makes a fresh lookup in
 * the static SavedVariable.ByName.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class FollowUpQuestions_Content
	{
		// SavedVariables
		
		public int FixTerrarium1
		{
			get { return SavedVariable.ByName["FollowUpQuestions_FixTerrarium1"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_FixTerrarium1"].Integer = value; }
		}
		
		public int FixWaterpump1
		{
			get { return SavedVariable.ByName["FollowUpQuestions_FixWaterpump1"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_FixWaterpump1"].Integer = value; }
		}
		
		public int FixWaterpump2
		{
			get { return SavedVariable.ByName["FollowUpQuestions_FixWaterpump2"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_FixWaterpump2"].Integer = value; }
		}
		
		public int FixWaterpump3
		{
			get { return SavedVariable.ByName["FollowUpQuestions_FixWaterpump3"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_FixWaterpump3"].Integer = value; }
		}
		
		/// <summary>
		/// This is the last of the waterpump series. Nothing here checks that the series is filled
		/// in order, so a later number can be set without the earlier ones being touched.
		/// </summary>
		public int FixWaterpump4
		{
			get { return SavedVariable.ByName["FollowUpQuestions_FixWaterpump4"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_FixWaterpump4"].Integer = value; }
		}
		
		public int BuildSolarCharger1
		{
			get { return SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger1"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger1"].Integer = value; }
		}
		
		public int BuildSolarCharger2
		{
			get { return SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger2"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger2"].Integer = value; }
		}
		
		public int BuildSolarCharger3
		{
			get { return SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger3"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger3"].Integer = value; }
		}
		
		public int BuildSolarCharger4
		{
			get { return SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger4"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger4"].Integer = value; }
		}
		
		public int BuildSolarCharger5
		{
			get { return SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger5"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_BuildSolarCharger5"].Integer = value; }
		}
		
		/// <summary>
		/// Only one numbered entry exists for this name and the next, so the trailing 1 has no
		/// second key beside it here.
		/// </summary>
		public int ExplainProblem1
		{
			get { return SavedVariable.ByName["FollowUpQuestions_ExplainProblem1"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_ExplainProblem1"].Integer = value; }
		}
		
		public int DisassembleVentilation1
		{
			get { return SavedVariable.ByName["FollowUpQuestions_DisassembleVentilation1"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_DisassembleVentilation1"].Integer = value; }
		}
		
		public int MeetAntonLarsson1
		{
			get { return SavedVariable.ByName["FollowUpQuestions_MeetAntonLarsson1"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_MeetAntonLarsson1"].Integer = value; }
		}
		
		public int MeetAntonLarsson2
		{
			get { return SavedVariable.ByName["FollowUpQuestions_MeetAntonLarsson2"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_MeetAntonLarsson2"].Integer = value; }
		}
		
		public int MSGFreshwater1
		{
			get { return SavedVariable.ByName["FollowUpQuestions_MSGFreshwater1"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_MSGFreshwater1"].Integer = value; }
		}
		
		public int MSGFreshwater2
		{
			get { return SavedVariable.ByName["FollowUpQuestions_MSGFreshwater2"].Integer; }
			set { SavedVariable.ByName["FollowUpQuestions_MSGFreshwater2"].Integer = value; }
		}
		
		/// <summary>
		/// Unlike the sixteen entries above, this one goes through Boolean, so it yields true or
		/// false rather than a number and carries no numeric suffix.
		/// </summary>
		public bool TechnicalHelpSeawater
		{
			get { return SavedVariable.ByName["FollowUpQuestions_TechnicalHelpSeawater"].Boolean; }
			set { SavedVariable.ByName["FollowUpQuestions_TechnicalHelpSeawater"].Boolean = value; }
		}
		
	} // class FollowUpQuestions

} // namespace LordaVel
