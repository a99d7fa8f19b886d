/*
 * An event made of a verb and a list of involved object names. "something" is a wildcard, and a
 * category name matches its members. Events are triggered through the content singleton. A pattern
 * event is tested against a concrete one with Match, and abstractionLevel ranks how general a
 * pattern is.
 */
using System.Collections.Generic;

namespace LordaVel
{
	[System.Serializable]
	public class GameEvent
	{
		[UnityEngine.Tooltip("The verb associated with this event. The keyword something is used as a placeholder for any action.")]
		[UnityEngine.SerializeField] public string Action;

		[UnityEngine.Tooltip("The entities or categories associated with this event. The keyword something is used as a placeholder for any entity.")]
		[UnityEngine.SerializeField] public List<string> Objects;

		/// <summary>
		/// Empty names are dropped, and an empty list becomes the single wildcard. For example, new
		/// GameEvent("use") has Objects ["something"].
		/// </summary>
		public GameEvent (string verb, params string[] involvedObjects)
		{
			Action = verb;
			Objects = new List<string>(involvedObjects);
			Objects.RemoveAll(s => string.IsNullOrEmpty(s));
			if (Objects.Count == 0)
				Objects.Add("something");
		}

		public bool Trigger(System.Action doAfter = null, System.Action onFail = null)
		{
			return Content.Instance.TriggerEvent(this, doAfter, onFail);
		}
		
		private int _abstractionLevel = -1;

		private bool calculatedAbstraction = false;

		/// <summary>
		/// Computed once and cached. A wildcard verb adds 3, each wildcard object adds 2, and each
		/// category name adds 1. A "something" verb with objects "something" and a category gives
		/// 3+2+1 = 6. Later changes to Action or Objects do not change the cached value.
		/// </summary>
		public int abstractionLevel {
			get {
				if (!calculatedAbstraction)
				{
					_abstractionLevel = 0;
					if (Action == "something")
						_abstractionLevel = 3;

					foreach (string o in Objects)
					{
						if (o == "something")
							_abstractionLevel += 2;
						else if (EntityCategory.ByName.ContainsKey(o))
							_abstractionLevel++;
					}
					calculatedAbstraction = true;
				}
				return _abstractionLevel;
			}
		}

		// convenience methods

		public static void TriggerEvent (string verb, params string[] involvedObjects)
		{
			(new GameEvent(verb, involvedObjects)).Trigger();
		}

		/// <summary>
		/// Yields once per frame until doAfter fires. If Trigger returns false, the coroutine ends
		/// at once.
		/// </summary>
		public static System.Collections.IEnumerator TriggeredCoroutine (string verb, params string[] involvedObjects)
		{
			bool finished = false;
			bool gotReciver = (new GameEvent(verb, involvedObjects)).Trigger(delegate() {
				finished = true;
			});

			while (gotReciver && !finished)
			{
				yield return null;
			}
		}

		// other

		public override string ToString ()
		{
			string r = Action + " ";

			r += string.Join(", ", Objects.ToArray());

			return r;
		}

		public ContentEntity InvolvedObjectOfType (EntityCategory category)
		{
			foreach (string o in Objects)
			{
				if (ContentEntity.ByName.ContainsKey(o) && ContentEntity.ByName[o].Is(category))
					return o;
			}
			return null;
		}

		/// <summary>
		/// The object counts must be equal, but order is ignored. Each pattern object only needs to
		/// appear in evt, or be a category containing one of evt's objects.
		/// </summary>
		public bool Match (GameEvent evt)
		{
			if (Action != "something" && Action != evt.Action)
				return false;
			
			if (evt.Objects.Count != Objects.Count)
				return false;
			
			for (int i = 0; i != Objects.Count; i++)
			{
				if (Objects[i] != "something" && !evt.Objects.Contains(Objects[i])
					&& !EntityCategory.DoesCategoryIncludeAnyGivenEntity(Objects[i], evt.Objects.ToArray()))
					return false;
			}
			return true;
		}
	}
}
