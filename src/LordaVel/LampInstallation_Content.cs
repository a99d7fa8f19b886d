/*
 * Three entries of the shared SavedVariable store under "LampInstallation_": two read through
 * Integer and one read through Boolean.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class LampInstallation_Content
	{
		// SavedVariables
		
		public int SnappedCables
		{
			get { return SavedVariable.ByName["LampInstallation_SnappedCables"].Integer; }
			set { SavedVariable.ByName["LampInstallation_SnappedCables"].Integer = value; }
		}
		
		public int TightenedCables
		{
			get { return SavedVariable.ByName["LampInstallation_TightenedCables"].Integer; }
			set { SavedVariable.ByName["LampInstallation_TightenedCables"].Integer = value; }
		}
		
		/// <summary>
		/// This entry goes through Boolean rather than Integer like the two above, so it is set or
		/// cleared as a whole rather than incremented.
		/// </summary>
		public bool ReadyToClimb
		{
			get { return SavedVariable.ByName["LampInstallation_ReadyToClimb"].Boolean; }
			set { SavedVariable.ByName["LampInstallation_ReadyToClimb"].Boolean = value; }
		}
		
	} // class LampInstallation

} // namespace LordaVel
