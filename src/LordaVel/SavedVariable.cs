using System;
using System.Collections.Generic;
using LordaVel.Scripting;
using UnityEngine;

namespace ValvaFen { } // imported by 16 files and holds no types; declaring it keeps those imports valid

namespace LordaVel
{
	/// <summary>
	/// A named value kept with the save game. Integer and Boolean are separate members; read a
	/// variable through the one matching its kind. Changed fires when a write changes the value.
	/// </summary>
	public abstract class SavedVariable
	{
		public static Dictionary<string, SavedVariable> ByName = new Dictionary<string, SavedVariable>();

		public event Action<SavedVariable> Changed;

		protected readonly string name;
		private int _Integer;
		private bool _Boolean;

		protected SavedVariable(string name)
		{
			this.name = name;
			// A later Content instance replaces the variables of an earlier one.
			ByName[name] = this;
		}

		public int Integer
		{
			get { return _Integer; }
			set
			{
				if (_Integer == value)
					return;
				_Integer = value;
				if (Changed != null)
					Changed(this);
			}
		}

		public bool Boolean
		{
			get { return _Boolean; }
			set
			{
				if (_Boolean == value)
					return;
				_Boolean = value;
				if (Changed != null)
					Changed(this);
			}
		}
	}

	public class SavedInteger : SavedVariable
	{
		public SavedInteger(string name) : base(name)
		{
		}
	}

	public class SavedBoolean : SavedVariable
	{
		public SavedBoolean(string name) : base(name)
		{
		}

		/// <summary>
		/// A new task that sets this variable, e.g. Vacation_Started.Do.setTrue.
		/// </summary>
		public SetSavedBoolean Do
		{
			get
			{
				SetSavedBoolean task = ScriptableObject.CreateInstance<SetSavedBoolean>();
				task.variable = name;
				return task;
			}
		}
	}
}
