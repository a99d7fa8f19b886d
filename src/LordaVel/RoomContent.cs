using System.Collections.Generic;
using LordaVel.Scripting;
using UnityEngine;

namespace LordaVel
{
	/// <summary>
	/// A room of the game, known by its scene name. A room named "Room_Part" is a close-up of
	/// the room "Room".
	/// </summary>
	[System.Serializable]
	public class RoomContent
	{
		public static Dictionary<string, RoomContent> ByName = new Dictionary<string, RoomContent>();

		public string name;

		public RoomContent()
		{
		}

		public RoomContent(string name)
		{
			this.name = name;
			ByName[name] = this;
		}

		/// <summary>
		/// The known room this close-up belongs to, or null for a room that is no close-up.
		/// </summary>
		public RoomContent CloseUpOf
		{
			get
			{
				int split = name.IndexOf('_');
				if (split <= 0)
					return null;
				return name.Substring(0, split);
			}
		}

		public bool IsCloseUp { get { return CloseUpOf != null; } }

		/// <summary>
		/// Names of the known close-ups of this room.
		/// </summary>
		public IEnumerable<string> CloseUps
		{
			get
			{
				foreach (RoomContent room in ByName.Values)
				{
					if (room.CloseUpOf == this)
						yield return room.name;
				}
			}
		}

		/// <summary>
		/// True while the room's scene is loaded, i.e. its Room has registered.
		/// </summary>
		public bool loaded { get { return Room.ByName.ContainsKey(name); } }

		/// <summary>
		/// A new task that enters this room, e.g. Landscape.Enter.noEvent.dontWait.
		/// </summary>
		public EnterRoom Enter
		{
			get
			{
				EnterRoom task = ScriptableObject.CreateInstance<EnterRoom>();
				task.RoomToLoad = name;
				return task;
			}
		}

		public static implicit operator RoomContent(string name)
		{
			if (string.IsNullOrEmpty(name) || !ByName.ContainsKey(name))
				return null;
			return ByName[name];
		}

		public static implicit operator string(RoomContent room)
		{
			if (room == null)
				return null;
			return room.name;
		}
	}
}
