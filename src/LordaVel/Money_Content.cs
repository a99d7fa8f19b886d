/*
 * Forwards its single int property to the "Money_Owned" entry of the shared SavedVariable store
 * and holds no state itself.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class Money_Content
	{
		// SavedVariables
		
		public int Owned
		{
			get { return SavedVariable.ByName["Money_Owned"].Integer; }
			set { SavedVariable.ByName["Money_Owned"].Integer = value; }
		}
		
	} // class Money

} // namespace LordaVel
