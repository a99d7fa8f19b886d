/*
 * Exposes nine integer entries of the shared SavedVariable store under the "HotDog_" prefix, one
 * per property, each read and written through the entry's Integer on every access. The class keeps
 * no fields, so two instances never disagree and replacing an instance loses nothing.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class HotDog_Content
	{
		// SavedVariables
		
		public int Ketchup
		{
			get { return SavedVariable.ByName["HotDog_Ketchup"].Integer; }
			set { SavedVariable.ByName["HotDog_Ketchup"].Integer = value; }
		}
		
		public int Mustard
		{
			get { return SavedVariable.ByName["HotDog_Mustard"].Integer; }
			set { SavedVariable.ByName["HotDog_Mustard"].Integer = value; }
		}
		
		public int Mayonnaise
		{
			get { return SavedVariable.ByName["HotDog_Mayonnaise"].Integer; }
			set { SavedVariable.ByName["HotDog_Mayonnaise"].Integer = value; }
		}
		
		/// <summary>
		/// The two pickle entries are separate keys, as are the two onion entries below. Each holds
		/// its own int, and nothing here keeps them consistent or limits their values.
		/// </summary>
		public int PicklesVinegar
		{
			get { return SavedVariable.ByName["HotDog_PicklesVinegar"].Integer; }
			set { SavedVariable.ByName["HotDog_PicklesVinegar"].Integer = value; }
		}
		
		public int PicklesSpices
		{
			get { return SavedVariable.ByName["HotDog_PicklesSpices"].Integer; }
			set { SavedVariable.ByName["HotDog_PicklesSpices"].Integer = value; }
		}
		
		public int Chilli
		{
			get { return SavedVariable.ByName["HotDog_Chilli"].Integer; }
			set { SavedVariable.ByName["HotDog_Chilli"].Integer = value; }
		}
		
		public int OnionsPure
		{
			get { return SavedVariable.ByName["HotDog_OnionsPure"].Integer; }
			set { SavedVariable.ByName["HotDog_OnionsPure"].Integer = value; }
		}
		
		public int OnionsRoasted
		{
			get { return SavedVariable.ByName["HotDog_OnionsRoasted"].Integer; }
			set { SavedVariable.ByName["HotDog_OnionsRoasted"].Integer = value; }
		}
		
		public int Salad
		{
			get { return SavedVariable.ByName["HotDog_Salad"].Integer; }
			set { SavedVariable.ByName["HotDog_Salad"].Integer = value; }
		}
		
	} // class HotDog

} // namespace LordaVel
