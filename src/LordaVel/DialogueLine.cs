/*
 * One line of a dialogue graph. It reaches the following lines through its flow element, runs its
 * instructions before speaking, and keeps key/value string pairs in a serialized list. Playing
 * runs every FlowInstructions component on the object and may leave the parent flow through an
 * exit connector. It then plays the spoken line found by id, or calls the callback directly when
 * there is no line.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
	public class DialogueLine : MonoBehaviour, IParasiteHolder
	{
		private FlowElement _flowElement;

		public int sortOrder;

		public string SpokenLineId;

		[SerializeField] public List<Parasite> _Parasites = new List<Parasite>();

		private FlowElement flowElement
		{
			get
			{
				if (_flowElement == null)
					_flowElement = GetComponent<FlowElement>();

				return _flowElement;
			}
		}

		public DialogueLine[] NextLines()
		{
			return flowElement.GetConnected<DialogueLine>(null, true);
		}

		public ContentEntity speakerEntity
		{
			get { return line.speakerEntity; }
		}

		/// <summary>
		/// The parent is left only when this element has a parent and is wired to an exit. In both
		/// cases doAfter runs afterwards, synchronously, in the same call.
		/// </summary>
		public void RunInstructions(System.Action doAfter = null)
		{
			FlowInstructions[] instructions = GetComponents<FlowInstructions>();
			for (int i = 0; i < instructions.Length; i++)
			{
				instructions[i].Run();
			}
			FlowConnector outConnector;
			if (flowElement.parent != null && flowElement.ConnectedToExit(out outConnector))
				flowElement.parent.Leave(outConnector);

			if (doAfter != null)
				doAfter();
		}

		/// <summary>
		/// Gives null for an empty id or for an id missing from SpokenLine.ById, and Play then goes
		/// straight to the callback.
		/// </summary>
		public SpokenLine line
		{
			get
			{
				if (string.IsNullOrEmpty(SpokenLineId))
					return null;
				
				SpokenLine l = null;
				SpokenLine.ById.TryGetValue(SpokenLineId, out l);
				return l;
			}
		}
		
		/// <summary>
		/// The spoken line is looked up only after the instructions have run; a functional line
		/// with an empty SpokenLineId has none and calls after at once.
		/// </summary>
		public bool Play(System.Action after = null)
		{
			RunInstructions(delegate () {
				SpokenLine l = line;
				if (l != null)
					l.Play(after);
				else if (after != null)
					after();
			});
			return true;
		}

		public bool isFunctional { get { return string.IsNullOrEmpty(SpokenLineId); }}

		#region IParasiteHolder implementation

		/// <summary>
		/// Searches by key in list order. A missing key appends a new entry, which is why the
		/// getters check HasParasite first, so that a read does not add an entry.
		/// </summary>
		public Parasite GetOrAddParasite(string key)
		{
			foreach (Parasite par in _Parasites)
			{
				if (par.Key == key)
					return par;
			}
			Parasite p = new Parasite();
			p.Key = key;
			_Parasites.Add(p);
			return p;
		}

		public bool HasParasite (string key)
		{
			foreach (Parasite par in _Parasites)
			{
				if (par.Key == key)
					return true;
			}
			return false;
		}

		public void SetString(string key, string value)
		{
			Parasite p = GetOrAddParasite(key);
			p.Value = value;
		}

		public void SetFloat(string key, float value)
		{
			Parasite p = GetOrAddParasite(key);
			p.Value = value.ToString();
		}

		public string GetString(string key)
		{
			if (!HasParasite(key))
				return string.Empty;

			return GetOrAddParasite(key).Value;
		}

		/// <summary>
		/// A missing key and a value that does not parse as a float both give 0, so a stored "0"
		/// looks the same as an absent key.
		/// </summary>
		public float GetFloat(string key)
		{
			if (!HasParasite(key))
				return 0;

			Parasite p = GetOrAddParasite(key);
			float result = 0;
			if (!float.TryParse(p.Value, out result))
				return 0;

			return result;
		}

		#endregion
	}
}
