/*
 * Abstract task base that holds an ordered, serialized list of child tasks.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel.Scripting {
	
	[System.Serializable]
	public abstract class CompositeTask : Task 
	{
		[SerializeField]
		public List<Task> tasks = new List<Task>();
	}
}
