// Stand-in for Unity's Animator: parameters are kept, states are entered and left on time; nothing moves.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
		// What the controller asset would hold: the behaviours on its states, and per state the
		// state it moves on to when done (none: the animator rests with no state).
		public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		public Dictionary<string, string> exitTransitions = new Dictionary<string, string>();
	}

	public class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public struct AnimatorStateInfo
	{
		internal AnimatorStateInfo(int hash) { shortNameHash = hash; }

		public int shortNameHash { get; }
	}

	public class Animator : Behaviour
	{
		// Every state lasts this long at speed 1.
		const float StateLength = 1;

		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly HashSet<string> triggers = new HashSet<string>();
		string state, requested;
		float stateTime;

		public float speed = 1;
		public RuntimeAnimatorController runtimeAnimatorController;

		public bool isInitialized { get { return runtimeAnimatorController != null && isActiveAndEnabled; } }

		public static int StringToHash(string name) { return (int)Crc32.Of(Encoding.UTF8.GetBytes(name)); }

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; bools.TryGetValue(name, out v); return v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; floats.TryGetValue(name, out v); return v; }
		// No transitions consume triggers: a set trigger stays set.
		public void SetTrigger(string name) { triggers.Add(name); }

		// The state is entered at the next animator update, as in Unity.
		public void CrossFade(string stateName, float normalizedTransitionDuration) { requested = stateName; }

		// The animator's update, sent each frame like a script's Update while it is on: a requested
		// state is entered (the same state restarts without leaving it); a state ends after
		// StateLength and goes on along the controller's exit transition.
		void Update()
		{
			if (requested != null)
			{
				string next = requested;
				requested = null;
				if (next == state)
					stateTime = 0;
				else
					Enter(next);
				return;
			}
			if (state == null)
				return;
			stateTime += Time.deltaTime * speed;
			if (stateTime >= StateLength)
			{
				string next = null;
				if (runtimeAnimatorController != null)
					runtimeAnimatorController.exitTransitions.TryGetValue(state, out next);
				Enter(next);
			}
		}

		void Enter(string next)
		{
			List<StateMachineBehaviour> sent = runtimeAnimatorController != null ? new List<StateMachineBehaviour>(runtimeAnimatorController.behaviours) : new List<StateMachineBehaviour>();
			if (state != null)
				foreach (StateMachineBehaviour b in sent)
					b.OnStateExit(this, new AnimatorStateInfo(StringToHash(state)), 0);
			state = next;
			stateTime = 0;
			if (state != null)
				foreach (StateMachineBehaviour b in sent)
					b.OnStateEnter(this, new AnimatorStateInfo(StringToHash(state)), 0);
		}
	}
}
