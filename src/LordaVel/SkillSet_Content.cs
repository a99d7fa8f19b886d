/*
 * Exposes five persisted integer values as properties. Each get and set goes straight to
 * SavedVariable.ByName under a name with the "SkillSet_" prefix, so this object holds no state of
 * its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
	[System.Serializable]
	public class SkillSet_Content
	{
		/// <summary>
		/// This key is distinct from "ReassembleVentilation_BuildAndRepair", so the two properties
		/// read and write separate saved variables.
		/// </summary>
		public int BuildAndRepair
		{
			get{ return SavedVariable.ByName["SkillSet_BuildAndRepair"].Integer; }
			set{ SavedVariable.ByName["SkillSet_BuildAndRepair"].Integer = value; }
		}
		public int TechnicalKnowledge
		{
			get{ return SavedVariable.ByName["SkillSet_TechnicalKnowledge"].Integer; }
			set{ SavedVariable.ByName["SkillSet_TechnicalKnowledge"].Integer = value; }
		}
		public int GoodExplainer
		{
			get{ return SavedVariable.ByName["SkillSet_GoodExplainer"].Integer; }
			set{ SavedVariable.ByName["SkillSet_GoodExplainer"].Integer = value; }
		}
		public int FunWithTechStuff
		{
			get{ return SavedVariable.ByName["SkillSet_FunWithTechStuff"].Integer; }
			set{ SavedVariable.ByName["SkillSet_FunWithTechStuff"].Integer = value; }
		}
		public int ExcitedAboutTechnology
		{
			get{ return SavedVariable.ByName["SkillSet_ExcitedAboutTechnology"].Integer; }
			set{ SavedVariable.ByName["SkillSet_ExcitedAboutTechnology"].Integer = value; }
		}

	}
}
