/*
 * Maps twenty-five entries of the shared SavedVariable store onto properties, each keyed
 * "FirstTimes_" plus the property name. Twenty-four go through the entry's Boolean and one,
 * PutBackToInventory, goes through its Integer. Nothing is cached: each get or set looks the key
 * up again in the static SavedVariable.ByName, so a write made through any instance, or directly
 * on the store, is seen at once by every reader. The class only stores and returns values; nothing
 * here sets a flag on its own or clears one once set, so whatever marks an event as done must
 * write it.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class FirstTimes_Content
	{
		// SavedVariables
		
		public bool ScrewWaterpump
		{
			// The getter only returns what the store holds for this key and does not set the flag.
			// Code that reads it to decide on a one-time action must follow with a separate set to
			// true.
			get { return SavedVariable.ByName["FirstTimes_ScrewWaterpump"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_ScrewWaterpump"].Boolean = value; }
		}
		
		/// <summary>
		/// This is a separate entry from the one above, so setting one does not change the other
		/// and both can be true at once.
		/// </summary>
		public bool UnscrewWaterpump
		{
			get { return SavedVariable.ByName["FirstTimes_UnscrewWaterpump"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_UnscrewWaterpump"].Boolean = value; }
		}
		
		public bool ScrewGear
		{
			// The getter and setter each repeat the same literal key. If one string is edited
			// without the other, reads and writes will reach different entries.
			get { return SavedVariable.ByName["FirstTimes_ScrewGear"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_ScrewGear"].Boolean = value; }
		}
		
		public bool EnterWorkBench
		{
			get { return SavedVariable.ByName["FirstTimes_EnterWorkBench"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnterWorkBench"].Boolean = value; }
		}
		
		public bool BoughtHotDog
		{
			get { return SavedVariable.ByName["FirstTimes_BoughtHotDog"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_BoughtHotDog"].Boolean = value; }
		}
		
		public bool EnteredFreshwater
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredFreshwater"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredFreshwater"].Boolean = value; }
		}
		
		public bool EnteredSeawater
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredSeawater"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredSeawater"].Boolean = value; }
		}
		
		public bool EnteredTerrarium
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredTerrarium"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredTerrarium"].Boolean = value; }
		}
		
		public bool LeftForBreak
		{
			get { return SavedVariable.ByName["FirstTimes_LeftForBreak"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_LeftForBreak"].Boolean = value; }
		}
		
		public bool LeftWithoutBattery
		{
			get { return SavedVariable.ByName["FirstTimes_LeftWithoutBattery"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_LeftWithoutBattery"].Boolean = value; }
		}
		
		public bool SteppedAwayFromClothesRail
		{
			get { return SavedVariable.ByName["FirstTimes_SteppedAwayFromClothesRail"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_SteppedAwayFromClothesRail"].Boolean = value; }
		}
		
		public bool TalkedToLutz
		{
			get { return SavedVariable.ByName["FirstTimes_TalkedToLutz"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_TalkedToLutz"].Boolean = value; }
		}
		
		public bool SeenHouse
		{
			get { return SavedVariable.ByName["FirstTimes_SeenHouse"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_SeenHouse"].Boolean = value; }
		}
		
		public bool EnteredHouse
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredHouse"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredHouse"].Boolean = value; }
		}
		
		public bool ValveOpened
		{
			get { return SavedVariable.ByName["FirstTimes_ValveOpened"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_ValveOpened"].Boolean = value; }
		}
		
		public bool EnteredGondola
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredGondola"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredGondola"].Boolean = value; }
		}
		
		public bool LookedAtWEAMachine
		{
			get { return SavedVariable.ByName["FirstTimes_LookedAtWEAMachine"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_LookedAtWEAMachine"].Boolean = value; }
		}
		
		public bool ShowedMyraInstructionsWEA
		{
			get { return SavedVariable.ByName["FirstTimes_ShowedMyraInstructionsWEA"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_ShowedMyraInstructionsWEA"].Boolean = value; }
		}
		
		public bool ReadGlueInstructions
		{
			get { return SavedVariable.ByName["FirstTimes_ReadGlueInstructions"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_ReadGlueInstructions"].Boolean = value; }
		}
		
		public bool SeenMonkey
		{
			get { return SavedVariable.ByName["FirstTimes_SeenMonkey"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_SeenMonkey"].Boolean = value; }
		}
		
		/// <summary>
		/// Unlike its neighbours, this entry is read through Integer, so callers get an int and
		/// must compare it to a number rather than test it as a flag. A compound update such as +=
		/// 1 runs the getter and then the setter, making two separate lookups.
		/// </summary>
		public int PutBackToInventory
		{
			get { return SavedVariable.ByName["FirstTimes_PutBackToInventory"].Integer; }
			set { SavedVariable.ByName["FirstTimes_PutBackToInventory"].Integer = value; }
		}
		
		public bool EnteredShed
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredShed"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredShed"].Boolean = value; }
		}
		
		public bool EnteredWEAMachine
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredWEAMachine"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredWEAMachine"].Boolean = value; }
		}
		
		public bool TurnedOnWEA
		{
			get { return SavedVariable.ByName["FirstTimes_TurnedOnWEA"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_TurnedOnWEA"].Boolean = value; }
		}
		
		public bool EnteredDamage
		{
			get { return SavedVariable.ByName["FirstTimes_EnteredDamage"].Boolean; }
			set { SavedVariable.ByName["FirstTimes_EnteredDamage"].Boolean = value; }
		}
		
	} // class FirstTimes

} // namespace LordaVel
