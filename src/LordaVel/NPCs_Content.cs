/*
 * Maps eighteen entries of the shared SavedVariable store to properties, each keyed "NPCs_" plus
 * the property name: four ints and fourteen bools, mixed in no particular order. Each property
 * resolves its key in the static SavedVariable.ByName on every get and set and keeps nothing
 * locally. Any instance, or code writing the store directly, therefore sees the same values. Each
 * property's type follows the accessor it uses: the ints go through Integer and the flags through
 * Boolean.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class NPCs_Content
	{
		// SavedVariables
		
		public bool GiuseppeHasCoffee
		{
			get { return SavedVariable.ByName["NPCs_GiuseppeHasCoffee"].Boolean; }
			set { SavedVariable.ByName["NPCs_GiuseppeHasCoffee"].Boolean = value; }
		}
		
		/// <summary>
		/// This entry is stored as an int rather than a flag, and nothing here bounds it. Code that
		/// uses it as an index must check the range itself.
		/// </summary>
		public int LastQuizQuestion
		{
			get { return SavedVariable.ByName["NPCs_LastQuizQuestion"].Integer; }
			set { SavedVariable.ByName["NPCs_LastQuizQuestion"].Integer = value; }
		}
		
		public int KlaraBehaviour
		{
			get { return SavedVariable.ByName["NPCs_KlaraBehaviour"].Integer; }
			set { SavedVariable.ByName["NPCs_KlaraBehaviour"].Integer = value; }
		}
		
		public int TonyImpressed
		{
			get { return SavedVariable.ByName["NPCs_TonyImpressed"].Integer; }
			set { SavedVariable.ByName["NPCs_TonyImpressed"].Integer = value; }
		}
		
		public bool EnableBlingBling
		{
			get { return SavedVariable.ByName["NPCs_EnableBlingBling"].Boolean; }
			set { SavedVariable.ByName["NPCs_EnableBlingBling"].Boolean = value; }
		}
		
		public bool KlaraExplainIntroPlayed
		{
			get { return SavedVariable.ByName["NPCs_KlaraExplainIntroPlayed"].Boolean; }
			set { SavedVariable.ByName["NPCs_KlaraExplainIntroPlayed"].Boolean = value; }
		}
		
		public bool JoliesPrintDataCorrect
		{
			get { return SavedVariable.ByName["NPCs_JoliesPrintDataCorrect"].Boolean; }
			set { SavedVariable.ByName["NPCs_JoliesPrintDataCorrect"].Boolean = value; }
		}
		
		public bool GotScissorsQuest
		{
			get { return SavedVariable.ByName["NPCs_GotScissorsQuest"].Boolean; }
			set { SavedVariable.ByName["NPCs_GotScissorsQuest"].Boolean = value; }
		}
		
		public bool FoundSolarBoiler
		{
			get { return SavedVariable.ByName["NPCs_FoundSolarBoiler"].Boolean; }
			set { SavedVariable.ByName["NPCs_FoundSolarBoiler"].Boolean = value; }
		}
		
		public bool GiuseppeOfferedIce
		{
			get { return SavedVariable.ByName["NPCs_GiuseppeOfferedIce"].Boolean; }
			set { SavedVariable.ByName["NPCs_GiuseppeOfferedIce"].Boolean = value; }
		}
		
		/// <summary>
		/// This flag and the next are separate: setting the second does not clear the first. Code
		/// that needs "gained and not yet used" must test both.
		/// </summary>
		public bool JokerGained
		{
			get { return SavedVariable.ByName["NPCs_JokerGained"].Boolean; }
			set { SavedVariable.ByName["NPCs_JokerGained"].Boolean = value; }
		}
		
		public bool JokerUsed
		{
			get { return SavedVariable.ByName["NPCs_JokerUsed"].Boolean; }
			set { SavedVariable.ByName["NPCs_JokerUsed"].Boolean = value; }
		}
		
		/// <summary>
		/// This entry is an int, unlike most of those around it. The following flag is a separate
		/// key and is not derived from this value.
		/// </summary>
		public int TalkedToAntonLarsson
		{
			get { return SavedVariable.ByName["NPCs_TalkedToAntonLarsson"].Integer; }
			set { SavedVariable.ByName["NPCs_TalkedToAntonLarsson"].Integer = value; }
		}
		
		public bool AcceptedAntonsHelp
		{
			get { return SavedVariable.ByName["NPCs_AcceptedAntonsHelp"].Boolean; }
			set { SavedVariable.ByName["NPCs_AcceptedAntonsHelp"].Boolean = value; }
		}
		
		public bool GiuseppeWantsNecklace
		{
			get { return SavedVariable.ByName["NPCs_GiuseppeWantsNecklace"].Boolean; }
			set { SavedVariable.ByName["NPCs_GiuseppeWantsNecklace"].Boolean = value; }
		}
		
		public bool TalkedToLutzOutside
		{
			get { return SavedVariable.ByName["NPCs_TalkedToLutzOutside"].Boolean; }
			set { SavedVariable.ByName["NPCs_TalkedToLutzOutside"].Boolean = value; }
		}
		
		public bool TalkedToMyra
		{
			get { return SavedVariable.ByName["NPCs_TalkedToMyra"].Boolean; }
			set { SavedVariable.ByName["NPCs_TalkedToMyra"].Boolean = value; }
		}
		
		public bool ToldAboutBulb
		{
			get { return SavedVariable.ByName["NPCs_ToldAboutBulb"].Boolean; }
			set { SavedVariable.ByName["NPCs_ToldAboutBulb"].Boolean = value; }
		}
		
	} // class NPCs

} // namespace LordaVel
