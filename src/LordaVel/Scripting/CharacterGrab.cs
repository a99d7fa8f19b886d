/*
 * Scripting task that has one entity reach for another and applies the consequences when the
 * animation peaks. DoAction turns the character toward the target unless told not to, then starts
 * Grab or Give with HandlePeak and HandleEnd as callbacks. HandlePeak sets the target's state and
 * switch, then edits inventory and enabled entities. WaitForFinish polls isWaiting each frame
 * until the callback selected by waitType clears it. The chainable properties and methods only
 * fill these fields and lists and return this.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LordaVel.Scripting {

	[System.Serializable]
	public class CharacterGrab : Task 
	{
		public enum SwitchType 
		{
			DontSet,
			On,
			Off,
			Toggle
		}
		
		public enum WaitType 
		{
			DontWait,
			Peak,
			End
		}

		/// <summary>
		/// Swap pair applied at peak only when both names resolve to entities and the original is
		/// in the inventory.
		/// </summary>
		[ System.Serializable ]
		public class ReplaceItem 
		{
			[EntityName]
			public string originalItem;
			[EntityName]
			public string replacementItem;

			public ReplaceItem (string original, string replacement) 
			{
				originalItem = original;
				replacementItem = replacement;
			}
		}

		[EntityName]
		public string character;
		[EntityName]
		public string target;

		/// <summary>
		/// Applied at peak only when not null or empty; otherwise the target's state is left alone.
		/// </summary>
		public string newTargetStateOnPeak;
		/// <summary>
		/// True calls Grab on the character, false calls Give.
		/// </summary>
		public bool aim = true;
		public bool preventLookAt = false;

		public SwitchType switchType = SwitchType.DontSet;
		/// <summary>
		/// Peak by default, so the task finishes at the peak callback unless changed.
		/// </summary>
		public WaitType waitType = WaitType.Peak;

		/// <summary>
		/// Set from needsWaiting when the action starts and cleared by the peak or end callback
		/// matching waitType; WaitForFinish spins on it.
		/// </summary>
		private bool isWaiting = false;

		[SerializeField][EntityOrCategoryName]
		public List<string> addEntitiesToInventory = new List<string>();
		[SerializeField][EntityOrCategoryName]
		public List<string> EntitiesToTake = new List<string>(); 
		[SerializeField][EntityOrCategoryName]
		public List<string> removeEntitiesFromInventory = new List<string>();
		[SerializeField]
		public List<ReplaceItem> ItemsToReplace = new List<ReplaceItem>();

		[SerializeField][EntityOrCategoryName]
		public List<string> disableEntities = new List<string>();
		[SerializeField][EntityOrCategoryName]
		public List<string> enableEntities = new List<string>();

		public CharacterGrab setTarget (string state) 
		{
			newTargetStateOnPeak = state;
			return this;
		}

		public CharacterGrab dontAim 
		{
			get 
			{
				aim = false;
				return this;
			}
		}

		public CharacterGrab dontLookAt 
		{
			get 
			{
				preventLookAt = true;
				return this;
			}
		}

		public CharacterGrab awaitPeak 
		{
			get 
			{
				waitType = WaitType.Peak;
				return this;
			}
		}

		public CharacterGrab awaitEnd
		{
			get 
			{
				waitType = WaitType.End;
				return this;
			}
		}

		public CharacterGrab dontWait 
		{
			get 
			{
				waitType = WaitType.DontWait;
				return this;
			}
		}

		public CharacterGrab addToInventory (params string[] inventoryTargets) 
		{
			addEntitiesToInventory.AddRange(inventoryTargets);
			return this;
		}

		/// <summary>
		/// Appends target as it is at this moment, so target has to be set before this call, and a
		/// later change of target does not update the list; the same holds for takeIt, enableIt and
		/// disableIt.
		/// </summary>
		public CharacterGrab addItToInventory 
		{
			get 
			{
				addEntitiesToInventory.Add (target);
				return this;
			}
		}

		public CharacterGrab take (params string[] inventoryTargets) 
		{
			EntitiesToTake.AddRange(inventoryTargets);
			return this;
		}

		public CharacterGrab takeIt 
		{
			get 
			{
				EntitiesToTake.Add (target);
				return this;
			}
		}

		public CharacterGrab give (params string[] giveaways) 
		{
			removeEntitiesFromInventory.AddRange(giveaways);
			return this;
		}

		public CharacterGrab replace (string item, string replacement) 
		{
			ItemsToReplace.Add(new ReplaceItem(item, replacement));
			return this;
		}

		public CharacterGrab enable (params string[] toEnable) 
		{
			enableEntities.AddRange(toEnable);
			return this;
		}
		
		public CharacterGrab enableIt
		{
			get 
			{
				enableEntities.Add(target);
				return this;
			}
		}

		public CharacterGrab disable (params string[] toDisable) 
		{
			disableEntities.AddRange(toDisable);
			return this;
		}
		
		public CharacterGrab disableIt
		{
			get 
			{
				disableEntities.Add(target);
				return this;
			}
		}

		public CharacterGrab switchOn 
		{
			get 
			{
				switchType = SwitchType.On;
				return this;
			}
		}

		public CharacterGrab switchOff
		{
			get 
			{
				switchType = SwitchType.Off;
				return this;
			}
		}

		public CharacterGrab toggleSwitch
		{
			get 
			{
				switchType = SwitchType.Toggle;
				return this;
			}
		}

		public override string description {
			get 
			{ 
				return character + " grab " + target; 
			}
		}

		/// <summary>
		/// needsWaiting and timingType both follow waitType: DontWait means Instant and no waiting,
		/// and any other mode means Undefined timing.
		/// </summary>
		public override TaskDurationType timingType { 
			get 
			{ 
				return waitType == WaitType.DontWait ? TaskDurationType.Instant : TaskDurationType.Undefined; 
			}
		}

		public override bool needsWaiting { 
			get 
			{
				return waitType != WaitType.DontWait; 
			} 
		}
		
		public void HandlePeak() 
		{
			ContentEntity targetEntity = (ContentEntity) target;

			if (targetEntity != null) 
			{
				if (!string.IsNullOrEmpty (newTargetStateOnPeak)) 
				{
					targetEntity.state = newTargetStateOnPeak;
				}

				if (switchType == SwitchType.On) 
				{
					targetEntity.IsSwitchedOn = true;
				} 
				else if (switchType == SwitchType.Off) 
				{
					targetEntity.IsSwitchedOn = false;
				} 
				else if (switchType == SwitchType.Toggle) 
				{
					// Toggle flips the current switch value, and DontSet leaves it untouched.
					targetEntity.IsSwitchedOn = !targetEntity.IsSwitchedOn;
				}
			}


			// At peak the lists run in the order remove, add, take, replace, enable, disable, so a
			// name in both the remove and add lists has its removal run before its addition.
			foreach (string entityName in removeEntitiesFromInventory) {
				
				ContentEntity entity = (ContentEntity) entityName;
				
				if (entity != null) 
				{
					entity.RemoveFromInventory();
				}
				else
				{
	                EntityCategory category = (EntityCategory) entityName;

	                if (category != null) 
	                {
	                    category.RemoveFromInventory();
	                }
				}
			}
			
			foreach (string entityName in addEntitiesToInventory) {

				ContentEntity entity = (ContentEntity) entityName;
				
				if (entity != null) 
				{
					entity.AddToInventory ();
				}
				else 
				{
					EntityCategory category = (EntityCategory) entityName;
					
					if (category != null) 
					{
						category.AddToInventory ();
					}
				}

			}

			foreach (string entityName in EntitiesToTake) {
				
				ContentEntity entity = (ContentEntity) entityName;
				
				if (entity != null) 
				{
					entity.Take ();
				}
				else 
				{
					EntityCategory category = (EntityCategory) entityName;
					
					if (category != null) 
					{
						category.Take ();
					}
				}
			}

			foreach (ReplaceItem replace in ItemsToReplace) 
			{
				ContentEntity original = (ContentEntity) replace.originalItem;
				ContentEntity replacement = (ContentEntity) replace.replacementItem;

				if (original != null && replacement != null && original.InInventory) 
				{
					original.RemoveFromInventory();
					replacement.AddToInventory();
				}
			}

			foreach (string entityName in enableEntities) 
			{
				ContentEntity entity = (ContentEntity) entityName;
				
				if (entity != null) 
				{
					entity.Enable();
				}
				else 
				{
					EntityCategory category = (EntityCategory) entityName;

					if (category != null) 
					{
						category.Enable();
					}
				}
			}

			foreach (string entityName in disableEntities) 
			{
				ContentEntity entity = (ContentEntity) entityName;
				
				if (entity != null) 
				{
					entity.Disable();
				}
				else 
				{
					EntityCategory category = (EntityCategory) entityName;
					
					if (category != null) 
					{
						category.Disable();
					}
				}
			}

			// Only the Peak mode is released here; with End the task keeps waiting for HandleEnd,
			// and with DontWait isWaiting is already false.
			if (waitType == WaitType.Peak) 
			{
				isWaiting = false;
			}
		}

		public void HandleEnd() 
		{
			if (waitType == WaitType.End) 
			{
				isWaiting = false;
			}
		}
		
		public override void DoAction() 
		{
			ContentEntity characterEntity = (ContentEntity) character;
			ContentEntity targetEntity = (ContentEntity) target;

			// If either name fails to resolve, nothing is started and isWaiting is not touched.
			if (characterEntity != null && targetEntity != null) 
			{
                if (!preventLookAt) 
                {
                    characterEntity.LookAt(targetEntity);
                }
				
				// Set before Grab or Give starts, so a callback fired during that call is not
				// overwritten afterwards.
				isWaiting = needsWaiting;
				
				if (aim) 
				{
					characterEntity.Grab (targetEntity, HandlePeak, HandleEnd);
				} 
				else 
				{
					characterEntity.Give (targetEntity, HandlePeak, HandleEnd);
				}
			}
		}

		
		public override IEnumerator WaitForFinish(MonoBehaviour context, TaskDoneCallback done) 
		{
			// Checks once per frame; if the matching callback never fires, this coroutine never
			// ends.
			while(isWaiting) 
			{
				yield return null;
			}
			
			if (done != null) 
			{
				done(true, this);
			}
		}
	}
}
