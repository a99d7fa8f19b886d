/*
 * Gives typed access to nine integer entries of the shared SavedVariable store, one per property,
 * whose keys all begin with "ElectricityUsage_". The class keeps no fields: each getter and setter
 * looks its key up in the static SavedVariable.ByName on every call. Every instance therefore
 * reads and writes the same stored values, and a serialized instance carries none of them.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class ElectricityUsage_Content
	{
		// SavedVariables
		
		public int TotalUsage
		{
			// TotalUsage has its own stored entry and is not summed from the other eight
			// properties here. It matches them only if the code that writes those values keeps it
			// in step.
			get { return SavedVariable.ByName["ElectricityUsage_TotalUsage"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_TotalUsage"].Integer = value; }
		}
		
		public int Lamps
		{
			get { return SavedVariable.ByName["ElectricityUsage_Lamps"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_Lamps"].Integer = value; }
		}
		
		public int Production
		{
			get { return SavedVariable.ByName["ElectricityUsage_Production"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_Production"].Integer = value; }
		}
		
		public int CeilingFan
		{
			get { return SavedVariable.ByName["ElectricityUsage_CeilingFan"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_CeilingFan"].Integer = value; }
		}
		
		public int ToolRoom
		{
			get { return SavedVariable.ByName["ElectricityUsage_ToolRoom"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_ToolRoom"].Integer = value; }
		}
		
		public int Radio
		{
			get { return SavedVariable.ByName["ElectricityUsage_Radio"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_Radio"].Integer = value; }
		}
		
		public int Boiler
		{
			get { return SavedVariable.ByName["ElectricityUsage_Boiler"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_Boiler"].Integer = value; }
		}
		
		public int Heater
		{
			get { return SavedVariable.ByName["ElectricityUsage_Heater"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_Heater"].Integer = value; }
		}
		
		public int Pump
		{
			get { return SavedVariable.ByName["ElectricityUsage_Pump"].Integer; }
			set { SavedVariable.ByName["ElectricityUsage_Pump"].Integer = value; }
		}
		
	} // class ElectricityUsage

} // namespace LordaVel
