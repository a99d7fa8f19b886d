/*
 * Ties a GameEvent to a flow element or playable. Each listener registers itself with Content in
 * Awake. Matches tests the event and the use limit, and Listen checks the attached conditions,
 * counts the use and plays the flow element, falling back to an IPlayable.
 */
using UnityEngine;
using System;
using LordaVel.Scripting;

namespace LordaVel
{
	[AddComponentMenu("System/EventListener")]
	public class EventListener : MonoBehaviour, IEventListener
	{
		public int priorityModifier;
		private FlowElement _flowElement;

		public FlowElement flowElement
		{
			get
			{
				if (_flowElement == null && !checkedForFlowElement)
				{
					_flowElement = GetComponent<FlowElement>();
					checkedForFlowElement = true;
				}
				return _flowElement;
			}
		}

		/// <summary>
		/// Lets a missing FlowElement be looked up once instead of on every access.
		/// </summary>
		private bool checkedForFlowElement = false;

		public bool listenerRelevant
		{
			get
			{
				if (flowElement == null) { return false; }
				return flowElement.parent != null && Event.Action != "idle";
			}
		}

		public int priority
		{
			get
			{
				int n = 0;

				if (flowElement != null)
				{
					n = flowElement.nestedness;
				}

				// Deeper nesting dominates: nestedness 2, abstraction level 3 and modifier 0 give
				// 200 - 3 + 0 = 197.
				return 100 * n - Event.abstractionLevel + priorityModifier;
			}
		}

		private IPlayable _playable;

		public IPlayable playable
		{
			get
			{
				if (_playable == null)
				{
					_playable = GetComponent<IPlayable>();
				}

				return _playable;
			}
		}

		[Tooltip("The event that should trigger this listener.")]
		[SerializeField]
		private GameEvent _Event;

		public bool isLimited = false;
		public int times = 1;

		[SerializeField]
		private int timesCalled = 0;

		public GameEvent Event
		{
			get
			{
				return _Event;
			}
			set
			{
				_Event = value;
			}
		}

		private ICondition[] _conditions;

		void Awake()
		{
			_conditions = GetComponents<ICondition>();
			Content.RegisterEventListener(this);
		}

		private void Start()
		{
			// Top-level or standalone listeners start active; nested ones keep their serialized
			// state.
			if (flowElement == null || flowElement.nestedness == 0)
			{
				isActive = true;
			}
		}

		public bool Matches(GameEvent evt)
		{
			// With isLimited and times 1, the first match sees timesCalled 0 and passes; once
			// Listen counts it, later events fail.
			return (!isLimited || (isLimited && timesCalled < times))
				&& Event.Match(evt);
		}

		public bool Listen(GameEvent evt, Action _doAfter = null)
		{
			if (Matches(evt))
			{
				Debug.Log("Listener " + HierarchyUtil.FullHierarchyPath(gameObject) + " Triggered by event " + evt.ToString());

				if (_conditions != null)
				{
					foreach (ICondition cond in _conditions)
					{
						if (cond != null && !cond.check)
						{ return false; }
					}
				}

				// Counted only after every condition has passed, so a rejected event does not use
				// up a limited listener.
				timesCalled++;

				if (flowElement != null)
				{
					flowElement.Play(_doAfter);
				}
				else if (playable != null)
				{
					playable.Play(_doAfter);
				}

				// Returns true even when neither a flow element nor a playable exists.
				return true;
			}
			else
			{ return false; }
		}

		[SerializeField]
		private bool _isActive;

		public bool isActive
		{
			get
			{
				return _isActive;
			}
			set
			{
				_isActive = value;
			}
		}

		public void Enable()
		{
			isActive = true;
		}

		public void Disable()
		{
			isActive = false;
		}

		string IEventListener.name
		{
			get
			{
				return name;
			}
		}

		GameObject IEventListener.gameObject
		{
			get
			{
				return gameObject;
			}
		}
	}
}
