/*
 * Three integer pass-throughs to "FixTerrarium_" entries of the static SavedVariable.ByName store.
 * They use the same names as the seawater group but distinct keys, so a value written here changes
 * nothing there. Each access repeats the lookup, and no field caches it.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class FixTerrarium_Content
	{
		// SavedVariables
		
		public int TechnicalKnowledge
		{
			get { return SavedVariable.ByName["FixTerrarium_TechnicalKnowledge"].Integer; }
			set { SavedVariable.ByName["FixTerrarium_TechnicalKnowledge"].Integer = value; }
		}
		
		public int FunWithTechStuff
		{
			get { return SavedVariable.ByName["FixTerrarium_FunWithTechStuff"].Integer; }
			set { SavedVariable.ByName["FixTerrarium_FunWithTechStuff"].Integer = value; }
		}
		
		public int ExcitedAboutTechnology
		{
			get { return SavedVariable.ByName["FixTerrarium_ExcitedAboutTechnology"].Integer; }
			set { SavedVariable.ByName["FixTerrarium_ExcitedAboutTechnology"].Integer = value; }
		}
		
	} // class FixTerrarium

} // namespace LordaVel
