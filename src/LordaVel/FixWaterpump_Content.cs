/*
 * Four integer properties, each forwarding its get and set to one "FixWaterpump_" entry of the
 * shared SavedVariable store. The class holds no state, and every instance sees the same values.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class FixWaterpump_Content
	{
		// SavedVariables
		
		public int BuildAndRepair
		{
			get { return SavedVariable.ByName["FixWaterpump_BuildAndRepair"].Integer; }
			set { SavedVariable.ByName["FixWaterpump_BuildAndRepair"].Integer = value; }
		}
		
		public int FunWithTechStuff
		{
			get { return SavedVariable.ByName["FixWaterpump_FunWithTechStuff"].Integer; }
			set { SavedVariable.ByName["FixWaterpump_FunWithTechStuff"].Integer = value; }
		}
		
		public int ExcitedAboutTechnology
		{
			get { return SavedVariable.ByName["FixWaterpump_ExcitedAboutTechnology"].Integer; }
			set { SavedVariable.ByName["FixWaterpump_ExcitedAboutTechnology"].Integer = value; }
		}
		
		/// <summary>
		/// GoodExplainer appears only in this group and the "OriginalEstimation_" group. The two
		/// are separate entries, and nothing here copies one into the other.
		/// </summary>
		public int GoodExplainer
		{
			get { return SavedVariable.ByName["FixWaterpump_GoodExplainer"].Integer; }
			set { SavedVariable.ByName["FixWaterpump_GoodExplainer"].Integer = value; }
		}
		
	} // class FixWaterpump

} // namespace LordaVel
