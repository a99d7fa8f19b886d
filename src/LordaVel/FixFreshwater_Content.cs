/*
 * Holds three integer values for the "FixFreshwater_" group in the shared SavedVariable store,
 * each read or written directly, so the class stores nothing and all instances share the values.
 * The same names recur under other prefixes as separate entries.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class FixFreshwater_Content
	{
		// SavedVariables
		
		public int BuildAndRepair
		{
			get { return SavedVariable.ByName["FixFreshwater_BuildAndRepair"].Integer; }
			set { SavedVariable.ByName["FixFreshwater_BuildAndRepair"].Integer = value; }
		}
		
		public int FunWithTechStuff
		{
			get { return SavedVariable.ByName["FixFreshwater_FunWithTechStuff"].Integer; }
			set { SavedVariable.ByName["FixFreshwater_FunWithTechStuff"].Integer = value; }
		}
		
		public int ExcitedAboutTechnology
		{
			get { return SavedVariable.ByName["FixFreshwater_ExcitedAboutTechnology"].Integer; }
			set { SavedVariable.ByName["FixFreshwater_ExcitedAboutTechnology"].Integer = value; }
		}
		
	} // class FixFreshwater

} // namespace LordaVel
