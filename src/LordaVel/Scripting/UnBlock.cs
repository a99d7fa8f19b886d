/*
 * A task that releases one stacked block on the interaction lock, the flow lock, or both.
 */
using UnityEngine;

namespace LordaVel.Scripting {
		[System.Serializable]
		public class UnBlock:Task {
				public enum Target {
						Interaction,
						Flow,
						All
				}

				public Target target = Target.All;


				public override string description {
						get {
								if (target == Target.Flow) {
										return "Unblock Flow";
								} else if (target == Target.Interaction) {
										return "Unblock Interaction";
								} else {
										return "Unblock All";
								}

						}
				}

				public override void DoAction ()
				{
						// All passes both checks, so it releases each lock once. Flow releases
						// only the flow lock, and Interaction releases only the interaction lock.
						if (target != Target.Flow) {
								Content.InteractionLock.StackedUnblock ();
						}
						if (target != Target.Interaction) {
								Content.FlowLock.StackedUnblock ();
						}
				}

				/// <summary>
				/// Each read of one of these properties creates a new, separately configured
				/// instance.
				/// </summary>
				public static UnBlock All {
						get {  UnBlock b=ScriptableObject.CreateInstance <UnBlock> (); b.target=Target.All; return b;}
				}

				public static UnBlock Interaction {
						get {  UnBlock b=ScriptableObject.CreateInstance <UnBlock> (); b.target=Target.Interaction; return b;}
				}

				public static UnBlock Flow {
						get {  UnBlock b=ScriptableObject.CreateInstance <UnBlock> (); b.target=Target.Flow; return b;}
				}
		}

}
