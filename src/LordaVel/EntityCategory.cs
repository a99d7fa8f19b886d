/*
 * A named set of content entities that fans each query or command out to its members. Each
 * instance is registered in a static name table when constructed. Getters ask whether any member
 * or whether all members satisfy a condition, and setters write to every member. Strings convert
 * implicitly to and from categories through the table, so a name can stand in for an instance.
 */
using System.Collections.Generic;

namespace LordaVel
{
	public class EntityCategory
	{
		public static Dictionary<string, EntityCategory> ByName = new Dictionary<string, EntityCategory>();

		private string _name;
		public string name { get { return _name; }}

		public EntityCategory(string name, params ContentEntity[] entities)
		{
			_name = name;
			// Assigning by index replaces any earlier category with the same name instead of
			// throwing.
			ByName[name] = this;

			_entities = new HashSet<ContentEntity>();
			foreach (ContentEntity entity in entities)
			{
				_entities.Add(entity);
			}
		}

		/// <summary>
		/// An empty or unknown name gives null rather than throwing, so code that passes a string
		/// must handle a null category.
		/// </summary>
		public static implicit operator EntityCategory(string name)
		{
			if (string.IsNullOrEmpty(name) || !ByName.ContainsKey(name))
				return null;

			
			return ByName[name];
		}
		
		public static implicit operator string(EntityCategory c)
		{
			if (c == null)
				return null;
			
			return c.name;
		}

		/// <summary>
		/// Both names must be registered: an unknown category or an unknown entity gives false.
		/// </summary>
		public static bool DoesCategoryIncludeEntity (string category, string entity)
		{
			if (!ByName.ContainsKey(category))
				return false;

			if (!ContentEntity.ByName.ContainsKey(entity))
				return false;

			return ByName[category].Contains(entity);
		}

		/// <summary>
		/// Returns true as soon as any given name is a member. An empty entities array gives false.
		/// </summary>
		public static bool DoesCategoryIncludeAnyGivenEntity (string category, params string[] entities)
		{
			if (!ByName.ContainsKey(category))
				return false;

			EntityCategory cat = ByName[category];

			for (int i = 0; i < entities.Length; ++i)
			{
				if (cat.Contains(entities[i]))
					return true;
			}

			return false;
		}


		private HashSet<ContentEntity> _entities;

		public void Each (System.Action<ContentEntity> handle)
		{
			foreach (ContentEntity e in _entities)
			{
				handle(e);
			}
		}

		/// <summary>
		/// On an empty category All returns true and Any returns false, so every AreAll getter is
		/// true when there are no members.
		/// </summary>
		public bool All (System.Predicate<ContentEntity> handle)
		{
			foreach (ContentEntity e in _entities)
			{
				if (!handle(e))
					return false;
			}
			return true;
		}

		public bool Any (System.Predicate<ContentEntity> handle)
		{
			foreach (ContentEntity e in _entities)
			{
				if (handle(e))
					return true;
			}
			return false;
		}

		public bool Contains (ContentEntity entitiy)
		{
			return _entities.Contains(entitiy);
		}

		/// <summary>
		/// Membership is tested through the entity's contentEntity, not the Entity object itself.
		/// </summary>
		public bool Contains (Entity entity)
		{
			return _entities.Contains(entity.contentEntity);
		}

		public bool Contains (string entity)
		{
			if (!ContentEntity.ByName.ContainsKey(entity))
				return false;

			return Contains(ContentEntity.ByName[entity]);
		}

		
		#region general
		
		/// <summary>
		/// Reading uses any and writing sets all. After setting false, a read gives false. After
		/// setting true, a read gives true only if the category has at least one member.
		/// </summary>
		public bool IsEnabled
		{
			get { return AnyEnabled; }
			set { AllEnabled = value; }
		}
		
		public bool AllEnabled
		{
			get { return All(e => e.IsEnabled); }
			set { Each(e => e.IsEnabled = value); }
		}
		
		public bool AnyEnabled
		{
			get { return Any(e => e.IsEnabled); }
		}
		
		public void Enable ()
		{
			Each (e => e.Enable());
		}
		
		public void Disable ()
		{
			Each (e => e.Disable());
		}
		
		public void Disappear ()
		{
			Each (e => e.Disappear());
		}
		
		#endregion
		#region inventory


		public bool InInventory { get { return IsAnyInInventory; } }

		public bool IsAnyInInventory { get { return Any(e => e.InInventory); } }

		public bool AreAllInInventory { get { return All(e => e.InInventory); }}

		
		public void AddToInventory (IInventoryUI inventory)
		{
			Each (e => e.AddToInventory(inventory));
		}

		public void AddToInventory ()
		{
			Each (e => e.AddToInventory());
		}
		
		public void Take()
		{
			Each (e => e.Take());
		}
		
		public void RemoveFromInventory ()
		{
			Each (e => e.RemoveFromInventory());
		}

		#endregion
		#region default action

		/// <summary>
		/// Follows the same pattern: read as any, write to all.
		/// </summary>
		public bool IsDefaultActionAllowed { get { return IsDefaultActionAllowedOnAny;} set { IsDefaultActionAllowedOnAll = value; } }
		
		public bool IsDefaultActionAllowedOnAny { get { return Any(o => o.IsDefaultActionAllowed); } }
		
		public bool IsDefaultActionAllowedOnAll
		{
			get { return All(o => o.IsDefaultActionAllowed); }
			set { Each(o => o.IsDefaultActionAllowed = value); }
		}
		
		public void AllowDefault()
		{
			Each(o => o.AllowDefault());
		}

		public void DenyDefault()
		{
			Each(o => o.DenyDefault());
		}

		public bool SuppressEventsOnAll { set { Each(o => o.SuppressEvents = value); } }

		#endregion
		#region open / close

		/// <summary>
		/// Reading is true if any member is open, and writing opens or closes every member.
		/// </summary>
		public bool IsOpen { get { return IsAnyOpen; } set { AreAllOpen = value; } }
		
		public bool AreAllOpen
		{
			get { return All(e => e.IsOpen); }
			set { Each(e => e.IsOpen = value); }
		}
		
		public bool IsAnyOpen
		{
			get { return Any(e => e.IsOpen); }
		}

		public void Open ()
		{
			Each(e => e.Open());
		}

		public void Close ()
		{
			Each(e => e.Close());
		}

		#endregion
		#region on / off

		/// <summary>
		/// Reading is true if any member is switched on, and writing sets every member.
		/// </summary>
		public bool IsSwitchedOn { get { return IsAnySwitchedOn; } set { AreAllSwitchedOn = value; } }
		
		public bool IsAnySwitchedOn
		{
			get { return Any(e => e.IsSwitchedOn); }
		}
		
		public bool AreAllSwitchedOn
		{
			get { return All(e => e.IsSwitchedOn); }
			set { Each(e => e.IsSwitchedOn = value); }
		}

		public bool AreAllPowered
		{
			get { return All(e => e.IsPowered); }
		}

		public bool IsAnyPowered
		{
			get { return Any(e => e.IsPowered); }
		}

		public bool IsAnyOn
		{
			get { return Any(e => e.IsOn); }
		}

		public bool AreAllOn
		{
			get { return All(e => e.IsOn); }
		}

		#endregion
		#region state

		/// <summary>
		/// Write-only, because the members have no single shared state; use IsAnyInState or
		/// AreAllInState to query it.
		/// </summary>
		public string state
		{
			set { Each (s => s.state = value); }
		}

		public bool IsAnyInState (string state)
		{
			return Any(e => e.state == state);
		}

		public bool AreAllInState (string state)
		{
			return All(e => e.state == state);
		}

		/// <summary>
		/// Each member's state must appear in the list. With "open" and "closed" given, one member
		/// in "locked" makes this false.
		/// </summary>
		public bool AreAllInStates (params string[] states)
		{
			List<string> stateList = new List<string>(states);
			return All(e => stateList.Contains(e.state));
		}

		public bool IsAnyInStates (params string[] states)
		{
			List<string> stateList = new List<string>(states);
			return Any(e => stateList.Contains(e.state));
		}
		
		#endregion
		#region snap

		public void ForceUnsnap()
		{
			Each(e => e.ForceUnsnap());
		}

		#endregion

		/// <summary>
		/// Each read creates a new ModifyEntity ScriptableObject that targets this category by
		/// name.
		/// </summary>
		public LordaVel.Scripting.ModifyEntity Do
		{
			get
			{
				LordaVel.Scripting.ModifyEntity m = UnityEngine.ScriptableObject.CreateInstance<LordaVel.Scripting.ModifyEntity>();
				m.target = name;
				return m;
			}
		}
	}
}
