/*
 * Exposes persisted progress values of mixed types as properties, using the Integer view for
 * counts and the Boolean view for flags. Each access goes straight to SavedVariable.ByName under a
 * name with the "SolarChargerProgress_" prefix, so nothing is cached here.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
	[System.Serializable]
	public class SolarChargerProgress_Content
	{
		public int CompletedCells
		{
			get{ return SavedVariable.ByName["SolarChargerProgress_CompletedCells"].Integer; }
			set{ SavedVariable.ByName["SolarChargerProgress_CompletedCells"].Integer = value; }
		}
		/// <summary>
		/// This property reads and writes the Boolean view of its saved variable rather than the
		/// Integer one, so it uses the view that matches how the value is meant to be stored.
		/// </summary>
		public bool FrontPerspective
		{
			get{ return SavedVariable.ByName["SolarChargerProgress_FrontPerspective"].Boolean; }
			set{ SavedVariable.ByName["SolarChargerProgress_FrontPerspective"].Boolean = value; }
		}
		public int CheckedCells
		{
			get{ return SavedVariable.ByName["SolarChargerProgress_CheckedCells"].Integer; }
			set{ SavedVariable.ByName["SolarChargerProgress_CheckedCells"].Integer = value; }
		}
		public bool SolderCharger1Placed
		{
			get{ return SavedVariable.ByName["SolarChargerProgress_SolderCharger1Placed"].Boolean; }
			set{ SavedVariable.ByName["SolarChargerProgress_SolderCharger1Placed"].Boolean = value; }
		}
		public bool SolderCharger2Placed
		{
			get{ return SavedVariable.ByName["SolarChargerProgress_SolderCharger2Placed"].Boolean; }
			set{ SavedVariable.ByName["SolarChargerProgress_SolderCharger2Placed"].Boolean = value; }
		}

	}
}
