/*
 * Serialized settings for a named entity's animator bool: Set writes valueToSet and UnSet writes
 * its opposite, and both do nothing when the name is missing from Entity.ByName or the entity or
 * animator is null.
 */
using System;
using UnityEngine;

namespace LordaVel
{
	[Serializable]
	public class OverwriteAnimatorBool
	{
		[SerializeField]
		public string entityName;
		[SerializeField]
		public string animatorBool;
		[SerializeField]
		public bool valueToSet = true;

		public void Set()
		{
			if (Entity.ByName.ContainsKey(entityName))
			{
				Entity e = Entity.ByName[entityName];
				if (e != null && e.mechanimAnimator != null)
				{
					e.mechanimAnimator.SetBool(animatorBool, valueToSet);
				}
			}
		}
		public void UnSet()
		{
			if (Entity.ByName.ContainsKey(entityName))
			{
				Entity e = Entity.ByName[entityName];
				if (e != null && e.mechanimAnimator != null)
				{
					e.mechanimAnimator.SetBool(animatorBool, !valueToSet);
				}
			}
		}
	}
}
