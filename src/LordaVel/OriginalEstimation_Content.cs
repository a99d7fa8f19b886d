/*
 * Five integer entries of the shared SavedVariable store under "OriginalEstimation_", covering the
 * full set of names that the fix, lamp and gear groups use in subsets of three or four. Each is
 * its own key, so writing to one of those groups never alters these values, and any comparison
 * between them must read both sides. Every access goes straight to the static
 * SavedVariable.ByName.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class OriginalEstimation_Content
	{
		// SavedVariables
		
		public int BuildAndRepair
		{
			get { return SavedVariable.ByName["OriginalEstimation_BuildAndRepair"].Integer; }
			set { SavedVariable.ByName["OriginalEstimation_BuildAndRepair"].Integer = value; }
		}
		
		public int GoodExplainer
		{
			get { return SavedVariable.ByName["OriginalEstimation_GoodExplainer"].Integer; }
			set { SavedVariable.ByName["OriginalEstimation_GoodExplainer"].Integer = value; }
		}
		
		public int FunWithTechStuff
		{
			get { return SavedVariable.ByName["OriginalEstimation_FunWithTechStuff"].Integer; }
			set { SavedVariable.ByName["OriginalEstimation_FunWithTechStuff"].Integer = value; }
		}
		
		public int ExcitedAboutTechnology
		{
			get { return SavedVariable.ByName["OriginalEstimation_ExcitedAboutTechnology"].Integer; }
			set { SavedVariable.ByName["OriginalEstimation_ExcitedAboutTechnology"].Integer = value; }
		}
		
		public int TechnicalKnowledge
		{
			get { return SavedVariable.ByName["OriginalEstimation_TechnicalKnowledge"].Integer; }
			set { SavedVariable.ByName["OriginalEstimation_TechnicalKnowledge"].Integer = value; }
		}
		
	} // class OriginalEstimation

} // namespace LordaVel
