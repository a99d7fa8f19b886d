/*
 * A game event stored with its timestamp under short XML element names, for comparing events
 * against a recording.
 */
using System.Xml.Serialization;

namespace LordaVel
{
	public class RecordedGameEvent
	{
		[XmlElement("t")] public float time;
		[XmlElement("act")][UnityEngine.SerializeField] public string action;
		[XmlArray("objs"), XmlArrayItem("o")]
		[UnityEngine.SerializeField] public string[] objects;
		
		public RecordedGameEvent()
		{}
		
		public RecordedGameEvent (GameEvent evt, float time)
		{
			action = evt.Action;
			objects = evt.Objects.ToArray();
			this.time = time;
		}

		public float RelativeTime(float t)
		{
			return t - this.time;
		}

		/// <summary>
		/// An exact comparison: the verb and objects must be equal and in the same order. Unlike
		/// GameEvent.Match, there is no wildcard or category handling.
		/// </summary>
		public bool Matches(GameEvent evt)
		{
			if (evt.Action != action)
				return false;
			if (evt.Objects.Count != objects.Length)
				return false;
			for (int i = 0; i != objects.Length; i++)
			{
				if (evt.Objects[i] != objects[i])
					return false;
			}
			return true;
		}
		
		public override string ToString ()
		{
			return action + " " + string.Join(", ", objects);
		}
	}
}
