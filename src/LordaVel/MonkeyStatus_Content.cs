/*
 * Forwards one int property to the "MonkeyStatus_StatusID" entry of the shared SavedVariable
 * store, accepting any int and storing it as given.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class MonkeyStatus_Content
	{
		// SavedVariables
		
		public int StatusID
		{
			get { return SavedVariable.ByName["MonkeyStatus_StatusID"].Integer; }
			set { SavedVariable.ByName["MonkeyStatus_StatusID"].Integer = value; }
		}
		
	} // class MonkeyStatus

} // namespace LordaVel
