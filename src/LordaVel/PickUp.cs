using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LordaVel.Scripting;

namespace LordaVel {
	public class PickUp : MonoBehaviour, IDefaultAction {
		public bool _Active = true;
		public bool actionActive { get  { return _Active; } }
		private Parasite _parasite;
		private Parasite parasite {
			get {
				if(_parasite == null) {
					_parasite = entity.contentEntity.GetOrAddParasite("pickUp");
				}
				return _parasite;
			}
		}
		public bool SuppressGrabAnimation = false;

		private Entity _entity;
		public MonoBehaviour component { get { return this; } }
		public string description { get { return "Pick up"; } }

		private Entity entity {
			get {
				if(_entity == null) {
					_entity = GetComponent<Entity>();
				}
				return _entity;
			}
		}

		[SerializeField]
		public List<string> Stack = new List<string>();
		public bool IsStack = false;
		public int StackCount = 1;
		public bool Refill = false;
		public bool ActionBeforeDialogue = true;

		private int StackIndex {
			get {
				if(string.IsNullOrEmpty(parasite.Value)) return 0;
				int index = 0;
				int.TryParse(parasite.Value, out index);
				return index;
			}
			set {
				parasite.Value = value.ToString();
			}
		}

		public bool SomethingInStack { get { return (Refill || (Stack.Count > 0 && StackIndex < Stack.Count) || StackIndex < StackCount) && (StackIndex >= Stack.Count || !Content.Instance.AnyInventoryContains(Stack[StackIndex])); } }

		public void MoveToInventory() {
			Content.Instance.AddToInventory(entity.contentEntity);
			Content.Instance.GetInterfaceElement("InventoryToggle").Highlight();
		}

		[Triggering("pickup")]
		public void DefaultAction() {
			if(!Content.Instance.CurrentRoom.IsCloseUp) {
				Content.Instance.PlayerEntity.LookAt(entity.contentEntity);
			}

			ContentEntity currentPickup = entity.contentEntity;
			if(IsStack) {
				if(!SomethingInStack) {
					new GameEvent("click", entity.contentEntity != null? entity.contentEntity.name : name).Trigger();
					return;
				}
				if(Stack.Count > 0) {
					currentPickup = ContentEntity.ByName[Stack[StackIndex]];
				}
			}

			System.Action cb = () => {
				Content.Instance.AddToInventory(currentPickup);
				if(IsStack) {
					StackIndex ++;
					if(Refill) StackIndex %= Stack.Count;
				}
				else {
					entity.contentEntity.Disable();
				}
				Content.Instance.GetInterfaceElement("InventoryToggle").Highlight();
			};
			if(ActionBeforeDialogue) {
				if(Content.Instance.CurrentRoom.IsCloseUp || SuppressGrabAnimation) {
					cb();
					new GameEvent("pickup", currentPickup.name).Trigger();
				}
				else {
					Content.Instance.PlayerEntity.Grab(entity, cb, ()=>{
						new GameEvent("pickup", currentPickup.name).Trigger();
					});
				}
			}
			else {
				new GameEvent("pickup", currentPickup.name).Trigger(()=>{
					if(Content.Instance.CurrentRoom.IsCloseUp || SuppressGrabAnimation) {
						cb();
					}
					else {
						Content.Instance.PlayerEntity.Grab(entity, cb);
					}
				});
			}

		}
	}
}
