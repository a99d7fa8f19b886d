/*
 * Scripting task that raises a stacked block on the interaction lock, the flow lock or both, as
 * chosen by target; each static property creates a fresh instance preset to one target.
 */
using UnityEngine;

namespace LordaVel.Scripting {
	[System.Serializable]
	public class Block : Task
	{
		public enum Target 
		{
			Interaction,
			Flow,
			All
		}

		new public static Block All 
		{
			get 
			{
				Block b = ScriptableObject.CreateInstance<Block> ();
				b.target = Block.Target.All;

				return b;
			}
		}

		new public static Block Interaction 
		{
			get 
			{
				Block b = ScriptableObject.CreateInstance<Block> ();
				b.target = Block.Target.Interaction;
				
				return b;
			}
		}

		new public static Block Flow
		{
			get 
			{
				Block b = ScriptableObject.CreateInstance<Block> ();
				b.target = Block.Target.Flow;
				
				return b;
			}
		}

		public Target target = Target.All;

		public override string description { get { 
			if (target == Target.Flow) 
			{
				return "Block Flow";
			} 
			else if (target == Target.Interaction) 
			{
				return "Block Interaction";
			}

			return "Block All";
		}}
		
		public override void DoAction() 
		{
			// All passes both checks and blocks interaction and flow, Interaction skips the flow
			// lock, and Flow skips the interaction lock.
			if (target != Target.Flow) 
			{
				Content.InteractionLock.StackedBlock();
			}
			
			if (target != Target.Interaction) 
			{
				Content.FlowLock.StackedBlock();
			}
		}
	}
}
