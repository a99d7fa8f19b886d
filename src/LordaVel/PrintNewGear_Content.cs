/*
 * Three integer pass-throughs to "PrintNewGear_" entries of the shared SavedVariable store, with
 * the same names as the seawater and terrarium groups but separate keys. No value is cached or
 * checked; each get and set looks the entry up again.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class PrintNewGear_Content
	{
		// SavedVariables
		
		public int TechnicalKnowledge
		{
			get { return SavedVariable.ByName["PrintNewGear_TechnicalKnowledge"].Integer; }
			set { SavedVariable.ByName["PrintNewGear_TechnicalKnowledge"].Integer = value; }
		}
		
		public int FunWithTechStuff
		{
			get { return SavedVariable.ByName["PrintNewGear_FunWithTechStuff"].Integer; }
			set { SavedVariable.ByName["PrintNewGear_FunWithTechStuff"].Integer = value; }
		}
		
		public int ExcitedAboutTechnology
		{
			get { return SavedVariable.ByName["PrintNewGear_ExcitedAboutTechnology"].Integer; }
			set { SavedVariable.ByName["PrintNewGear_ExcitedAboutTechnology"].Integer = value; }
		}
		
	} // class PrintNewGear

} // namespace LordaVel
