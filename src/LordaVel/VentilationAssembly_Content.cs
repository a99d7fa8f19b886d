/*
 * Exposes two integer screw counts and two flags as properties. Each get and set goes directly to
 * SavedVariable.ByName under a name with the "VentilationAssembly_" prefix.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
	[System.Serializable]
	public class VentilationAssembly_Content
	{
		public int ScrewsCrossLoose
		{
			get{ return SavedVariable.ByName["VentilationAssembly_ScrewsCrossLoose"].Integer; }
			set{ SavedVariable.ByName["VentilationAssembly_ScrewsCrossLoose"].Integer = value; }
		}
		public int ScrewsHexagonLoose
		{
			get{ return SavedVariable.ByName["VentilationAssembly_ScrewsHexagonLoose"].Integer; }
			set{ SavedVariable.ByName["VentilationAssembly_ScrewsHexagonLoose"].Integer = value; }
		}
		/// <summary>
		/// From here on the properties switch to the Boolean view of their saved variables.
		/// </summary>
		public bool GearBroke
		{
			get{ return SavedVariable.ByName["VentilationAssembly_GearBroke"].Boolean; }
			set{ SavedVariable.ByName["VentilationAssembly_GearBroke"].Boolean = value; }
		}
		public bool PlugAllowed
		{
			get{ return SavedVariable.ByName["VentilationAssembly_PlugAllowed"].Boolean; }
			set{ SavedVariable.ByName["VentilationAssembly_PlugAllowed"].Boolean = value; }
		}

	}
}
