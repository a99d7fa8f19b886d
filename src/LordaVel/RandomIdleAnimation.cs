using System.Collections.Generic;
using UnityEngine;

namespace LordaVel {
	public class RandomIdleAnimation : MonoBehaviour {
		private Entity _entity;
		private Entity entity {
			get {
				if(_entity == null) {
					_entity = GetComponent<Entity>();
				}
				return _entity;
			}
		}
		public float minIdleTime = 5f;
		public float maxIdleTime = 10f;
		public List<string> IdleAnimations = new List<string>();
		public string AvoidWhenInDialogueUI = "ConversationsUI";
		public List<string> AvoidWhenBools = new List<string>();
		float t = 0f;
		float timer = 0f;

		void Start() {
			timer = Random.Range(minIdleTime, maxIdleTime);
			_movement = GetComponentInChildren<Movement>();
		}

		private Movement _movement;

		void Update() {
			if(_movement != null) {
				if(_movement.IsWalking || _movement.IsRunning) return;
			}
			if(t < timer) {
				t += Time.deltaTime;
				if(t >= timer) {
					t = 0f;
					PlayRandom();
				}
			}
		}

		void PlayRandom() {
			if(entity != null && entity.contentEntity != null) {

				if(!string.IsNullOrEmpty(AvoidWhenInDialogueUI) && Content.Instance.AnyDialoguePlaying()) {
					var ui = Content.Instance.GetDialogueUI(AvoidWhenInDialogueUI).gameObject.GetComponent<DialogueUI>();
					if(ui.currentSpeakers.Contains(entity.contentEntity)) return;
				}

				foreach(string boolName in AvoidWhenBools) {
					if(entity.mechanimAnimator.GetBool(boolName)) return;
				}

				entity.mechanimAnimator.CrossFade(IdleAnimations[Random.Range(0, IdleAnimations.Count)], 0.25f);
			}
		}
	}
}
