/*
 * Three integer properties over "FixSeawater_" entries of the shared SavedVariable store, each
 * looked up on every access. TechnicalKnowledge stands where the freshwater group has
 * BuildAndRepair, and the keys differ, so the two never share a value.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class FixSeawater_Content
	{
		// SavedVariables
		
		public int TechnicalKnowledge
		{
			get { return SavedVariable.ByName["FixSeawater_TechnicalKnowledge"].Integer; }
			set { SavedVariable.ByName["FixSeawater_TechnicalKnowledge"].Integer = value; }
		}
		
		public int FunWithTechStuff
		{
			get { return SavedVariable.ByName["FixSeawater_FunWithTechStuff"].Integer; }
			set { SavedVariable.ByName["FixSeawater_FunWithTechStuff"].Integer = value; }
		}
		
		public int ExcitedAboutTechnology
		{
			get { return SavedVariable.ByName["FixSeawater_ExcitedAboutTechnology"].Integer; }
			set { SavedVariable.ByName["FixSeawater_ExcitedAboutTechnology"].Integer = value; }
		}
		
	} // class FixSeawater

} // namespace LordaVel
