/*
 * Scripting task that changes the inventory from lists of names. Chainable methods append names,
 * and DoAction resolves each name and runs the add, take, remove and replace steps in that order.
 * A name is tried first as a ContentEntity and then as an EntityCategory; names that resolve to
 * neither are skipped without any message.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel.Scripting {

	[System.Serializable]
	public class ChangeInvetory : Task 
	{
		/// <summary>
		/// One swap pair, applied only if both names resolve to entities and the original is in the
		/// inventory.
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

		[SerializeField][EntityOrCategoryName]
		public List<string> ItemsToAdd = new List<string>();
		[SerializeField][EntityOrCategoryName]
		public List<string> ItemsToTake = new List<string>(); 
		[SerializeField][EntityOrCategoryName]
		public List<string> ItemsToRemove = new List<string>();
		[SerializeField]
		public List<ReplaceItem> ItemsToReplace = new List<ReplaceItem>();

		/// <summary>
		/// Each builder method returns this so calls can be chained, for example add followed by
		/// remove.
		/// </summary>
		public ChangeInvetory add (params string[] items) 
		{
			ItemsToAdd.AddRange(items);
			return this;
		}

		public ChangeInvetory take (params string[] items) 
		{
			ItemsToTake.AddRange(items);
			return this;
		}

		public ChangeInvetory remove (params string[] items) 
		{
			ItemsToRemove.AddRange(items);
			return this;
		}

		public ChangeInvetory replace (string item, string replacement) 
		{
			ItemsToReplace.Add(new ReplaceItem(item, replacement));
			return this;
		}

		public override string description { get { return "Change inventory contents";} }
		
		public override void DoAction() 
		{
			foreach (string entityName in ItemsToAdd) 
			{
				// When this conversion gives null, the same name is retried as a category.
				ContentEntity entity = (ContentEntity) entityName;

				if (entity != null) 
				{
					entity.AddToInventory ();
				} 
				else 
				{
					EntityCategory category = (EntityCategory)entityName;

					if (category != null)
					{
						category.AddToInventory();
					}
				}
			}

			foreach (string entityName in ItemsToTake) 
			{
				ContentEntity entity = (ContentEntity) entityName;
				
				if (entity != null) 
				{
					entity.Take ();
				} 
				else 
				{
					EntityCategory category = (EntityCategory)entityName;
					
					if (category != null)
					{
						category.Take();
					}
				}
			}

			foreach (string entityName in ItemsToRemove) 
			{
				ContentEntity entity = (ContentEntity) entityName;
				
				if (entity != null) 
				{
					entity.RemoveFromInventory ();
				} 
				else 
				{
					EntityCategory category = (EntityCategory)entityName;
					
					if (category != null)
					{
						category.RemoveFromInventory();
					}
				}
			}

			// Replacement runs last, so the InInventory check sees the inventory after this task's
			// add, take and remove steps.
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
		}	
	}
}
