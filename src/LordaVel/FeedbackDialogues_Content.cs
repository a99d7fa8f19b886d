/*
 * Wraps four boolean entries of the shared SavedVariable store under the "FeedbackDialogues_" key
 * prefix. Each property reads or writes its entry's Boolean on every access, and the class holds
 * no state of its own.
 */
using ValvaFen;
using System;
using UnityEngine;


namespace LordaVel
{
	[Serializable]
	public class FeedbackDialogues_Content
	{
		// SavedVariables
		
		public bool PetShopSkillsChanged
		{
			get { return SavedVariable.ByName["FeedbackDialogues_PetShopSkillsChanged"].Boolean; }
			set { SavedVariable.ByName["FeedbackDialogues_PetShopSkillsChanged"].Boolean = value; }
		}
		
		public bool OutdoorStoreSkillsChanged
		{
			get { return SavedVariable.ByName["FeedbackDialogues_OutdoorStoreSkillsChanged"].Boolean; }
			set { SavedVariable.ByName["FeedbackDialogues_OutdoorStoreSkillsChanged"].Boolean = value; }
		}
		
		/// <summary>
		/// Keys are matched as exact strings, so this entry and the next use "SkillChanged" while
		/// the two above use "SkillsChanged".
		/// </summary>
		public bool MusicStoreSkillChanged
		{
			get { return SavedVariable.ByName["FeedbackDialogues_MusicStoreSkillChanged"].Boolean; }
			set { SavedVariable.ByName["FeedbackDialogues_MusicStoreSkillChanged"].Boolean = value; }
		}
		
		public bool RepairCafeSkillChanged
		{
			get { return SavedVariable.ByName["FeedbackDialogues_RepairCafeSkillChanged"].Boolean; }
			set { SavedVariable.ByName["FeedbackDialogues_RepairCafeSkillChanged"].Boolean = value; }
		}
		
	} // class FeedbackDialogues

} // namespace LordaVel
