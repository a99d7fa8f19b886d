/*
 * Exposes eight per-question fail counters of a quiz as integer properties. Each get and set goes
 * straight to the SavedVariable registry under a name with the "Quiz_" prefix, so the values live
 * in that registry and not in this object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
	/// <summary>
	/// The class is marked serializable even though it has no fields of its own; all of its state
	/// is held in SavedVariable.
	/// </summary>
	[System.Serializable]
	public class Quiz_Content
	{
		/// <summary>
		/// Every property below follows this pattern. The key string must match the saved
		/// variable's registered name exactly, character for character.
		/// </summary>
		public int Fails1stQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails1stQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails1stQuestion"].Integer = value; }
		}
		public int Fails2ndQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails2ndQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails2ndQuestion"].Integer = value; }
		}
		public int Fails3rdQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails3rdQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails3rdQuestion"].Integer = value; }
		}
		public int Fails4thQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails4thQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails4thQuestion"].Integer = value; }
		}
		public int Fails5thQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails5thQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails5thQuestion"].Integer = value; }
		}
		public int Fails6thQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails6thQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails6thQuestion"].Integer = value; }
		}
		public int Fails7thQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails7thQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails7thQuestion"].Integer = value; }
		}
		public int Fails8thQuestion
		{
			get{ return SavedVariable.ByName["Quiz_Fails8thQuestion"].Integer; }
			set{ SavedVariable.ByName["Quiz_Fails8thQuestion"].Integer = value; }
		}

	}
}
