/*
 * Exposes persisted story flags and one counter as properties. Each getter and setter reads or
 * writes SavedVariable.ByName directly under a name with the "Vacation_" prefix, so the values
 * live in that shared registry and are never copied into this object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
	[System.Serializable]
	public class Vacation_Content
	{
		/// <summary>
		/// The registry is read again on every access, so two reads can differ if other code
		/// changes the variable in between.
		/// </summary>
		public bool SeenPoster
		{
			get{ return SavedVariable.ByName["Vacation_SeenPoster"].Boolean; }
			// The assignment writes into the saved variable at once, and there is no local copy to
			// keep in sync.
			set{ SavedVariable.ByName["Vacation_SeenPoster"].Boolean = value; }
		}
		public bool PushedBoat
		{
			get{ return SavedVariable.ByName["Vacation_PushedBoat"].Boolean; }
			set{ SavedVariable.ByName["Vacation_PushedBoat"].Boolean = value; }
		}
		public bool SeenBillboard
		{
			get{ return SavedVariable.ByName["Vacation_SeenBillboard"].Boolean; }
			set{ SavedVariable.ByName["Vacation_SeenBillboard"].Boolean = value; }
		}
		public bool SeenMotor
		{
			get{ return SavedVariable.ByName["Vacation_SeenMotor"].Boolean; }
			set{ SavedVariable.ByName["Vacation_SeenMotor"].Boolean = value; }
		}
		public bool SeenLockedWEA
		{
			get{ return SavedVariable.ByName["Vacation_SeenLockedWEA"].Boolean; }
			set{ SavedVariable.ByName["Vacation_SeenLockedWEA"].Boolean = value; }
		}
		public bool MadePlan
		{
			get{ return SavedVariable.ByName["Vacation_MadePlan"].Boolean; }
			set{ SavedVariable.ByName["Vacation_MadePlan"].Boolean = value; }
		}
		public bool CheckedElectricity
		{
			get{ return SavedVariable.ByName["Vacation_CheckedElectricity"].Boolean; }
			set{ SavedVariable.ByName["Vacation_CheckedElectricity"].Boolean = value; }
		}
		public bool InformedMyra
		{
			get{ return SavedVariable.ByName["Vacation_InformedMyra"].Boolean; }
			set{ SavedVariable.ByName["Vacation_InformedMyra"].Boolean = value; }
		}
		public bool WearsGloves
		{
			get{ return SavedVariable.ByName["Vacation_WearsGloves"].Boolean; }
			set{ SavedVariable.ByName["Vacation_WearsGloves"].Boolean = value; }
		}
		public bool TroubleToFitGear
		{
			get{ return SavedVariable.ByName["Vacation_TroubleToFitGear"].Boolean; }
			set{ SavedVariable.ByName["Vacation_TroubleToFitGear"].Boolean = value; }
		}
		public bool CheckedTemperature
		{
			get{ return SavedVariable.ByName["Vacation_CheckedTemperature"].Boolean; }
			set{ SavedVariable.ByName["Vacation_CheckedTemperature"].Boolean = value; }
		}
		public bool CompleteRepairGear
		{
			get{ return SavedVariable.ByName["Vacation_CompleteRepairGear"].Boolean; }
			set{ SavedVariable.ByName["Vacation_CompleteRepairGear"].Boolean = value; }
		}
		/// <summary>
		/// Unlike the flags around it, this value is read and written through the Integer view.
		/// </summary>
		public int WearsClimbGear
		{
			get{ return SavedVariable.ByName["Vacation_WearsClimbGear"].Integer; }
			set{ SavedVariable.ByName["Vacation_WearsClimbGear"].Integer = value; }
		}
		public bool WEAruns
		{
			get{ return SavedVariable.ByName["Vacation_WEAruns"].Boolean; }
			set{ SavedVariable.ByName["Vacation_WEAruns"].Boolean = value; }
		}
		public bool Started
		{
			get{ return SavedVariable.ByName["Vacation_Started"].Boolean; }
			set{ SavedVariable.ByName["Vacation_Started"].Boolean = value; }
		}
		public bool MyraWantsTea
		{
			get{ return SavedVariable.ByName["Vacation_MyraWantsTea"].Boolean; }
			set{ SavedVariable.ByName["Vacation_MyraWantsTea"].Boolean = value; }
		}

	}
}
