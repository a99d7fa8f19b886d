/*
 * Exposes four persisted integer values as properties. Each read and write passes through
 * SavedVariable.ByName under a name with the "ReassembleVentilation_" prefix, so nothing is stored
 * locally.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
	[System.Serializable]
	public class ReassembleVentilation_Content
	{
		/// <summary>
		/// The key must match the registered name exactly. Similar names under another prefix, such
		/// as in SkillSet_Content, are separate variables.
		/// </summary>
		public int FunWithTechStuff
		{
			get{ return SavedVariable.ByName["ReassembleVentilation_FunWithTechStuff"].Integer; }
			set{ SavedVariable.ByName["ReassembleVentilation_FunWithTechStuff"].Integer = value; }
		}
		public int ExcitedAboutTechnology
		{
			get{ return SavedVariable.ByName["ReassembleVentilation_ExcitedAboutTechnology"].Integer; }
			set{ SavedVariable.ByName["ReassembleVentilation_ExcitedAboutTechnology"].Integer = value; }
		}
		public int BuildAndRepair
		{
			get{ return SavedVariable.ByName["ReassembleVentilation_BuildAndRepair"].Integer; }
			set{ SavedVariable.ByName["ReassembleVentilation_BuildAndRepair"].Integer = value; }
		}
		public int TechnicalKnowledge
		{
			get{ return SavedVariable.ByName["ReassembleVentilation_TechnicalKnowledge"].Integer; }
			set{ SavedVariable.ByName["ReassembleVentilation_TechnicalKnowledge"].Integer = value; }
		}

	}
}
