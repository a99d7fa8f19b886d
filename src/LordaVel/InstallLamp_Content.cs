/*
 * Four integer properties over "InstallLamp_" entries of the shared SavedVariable store. They
 * reuse names from the estimation group under a different prefix, so each is a distinct stored
 * value. Their order here has no effect, since each property finds its entry by key string alone.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class InstallLamp_Content
	{
		// SavedVariables
		
		public int ExcitedAboutTechnology
		{
			get { return SavedVariable.ByName["InstallLamp_ExcitedAboutTechnology"].Integer; }
			set { SavedVariable.ByName["InstallLamp_ExcitedAboutTechnology"].Integer = value; }
		}
		
		public int FunWithTechStuff
		{
			get { return SavedVariable.ByName["InstallLamp_FunWithTechStuff"].Integer; }
			set { SavedVariable.ByName["InstallLamp_FunWithTechStuff"].Integer = value; }
		}
		
		public int BuildAndRepair
		{
			get { return SavedVariable.ByName["InstallLamp_BuildAndRepair"].Integer; }
			set { SavedVariable.ByName["InstallLamp_BuildAndRepair"].Integer = value; }
		}
		
		public int TechnicalKnowledge
		{
			get { return SavedVariable.ByName["InstallLamp_TechnicalKnowledge"].Integer; }
			set { SavedVariable.ByName["InstallLamp_TechnicalKnowledge"].Integer = value; }
		}
		
	} // class InstallLamp

} // namespace LordaVel
