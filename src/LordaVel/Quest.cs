using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using LordaVel.Scripting;
using Object = UnityEngine.Object;

namespace LordaVel {

	public delegate void ChangeQuestEvent(ChangeQuestEventData evtData);

	public class ChangeQuestEventData {
		public Quest lastQuest;
		public Quest newQuest;
	}

	public class Quest : MonoBehaviour, IParasiteHolder {
		[SerializeField]
		public List<Parasite> parasites = new List<Parasite>();
		public float startTime = 0f;
		public float finishedTime = 0f;
		public bool started = false;
		public bool finished = false;
		public int relevantClicks = 0;
		public string Location;
		[TextArea]
		public string SkipInstructions;
		[SerializeField]
		public List<string> allowInteraction = new List<string>();
		public List<string> denyInteraction = new List<string>();

		public static Quest ActiveQuest;


		public float timePlayed {
			get {
				if(!started) return 0f;
				if(!finished) return Content.Instance.timePlayed - startTime;
				return finishedTime - startTime;
			}
		}

		public Parasite GetOrAddParasite(string key) {
			foreach(Parasite parasite in parasites) {
				if(parasite.Key == key) {
					return parasite;
				}
			}

			Parasite newParasite = new Parasite();
			newParasite.Key = key;
			parasites.Add(newParasite);
			return newParasite;
		}

		public bool HasParasite(string key) {
			foreach(Parasite parasite in parasites) {
				if(parasite.Key == key) return true;
			}

			return false;
		}

		public void SetString(string key, string value) {
			Parasite parasite = GetOrAddParasite(key);
			parasite.Value = value;
		}
		public void SetFloat(string key, float value) {
			Parasite parasite = GetOrAddParasite(key);
			parasite.Value = value.ToString();
		}
		public string GetString(string key) {
			if(!HasParasite(key)) return string.Empty;

			Parasite parasite = GetOrAddParasite(key);
			return parasite.Value;
		}
		public float GetFloat(string key) {
			if(!HasParasite(key)) return 0f;

			Parasite parasite = GetOrAddParasite(key);
			float result = 0f;
			if(!float.TryParse(parasite.Value, out result)) return 0f;
			return result;
		}

		public static Dictionary<Quest, Action> SkipFunctions = new Dictionary<Quest, Action>();
		public static bool SkipTill(Predicate<Quest> condition, Action doAfter = null) {
			if(condition(ActiveQuest)) {
				if(doAfter != null) doAfter();
				return true;
			}

			float volumeBackup = UnityEngine.AudioListener.volume;
			UnityEngine.AudioListener.volume = 0f;

			Content.Instance.GameStartedWithSkip = true;
			Content.Instance.AutoStartGame = false;
			Content.Instance.InSkipMode = true;

			FlowElement flow = null;
			if(null == ActiveQuest) {
				if(FlowStart.Instance == null) return false;
				flow = FlowStart.Instance.flowElement;
			}
			else {
				flow = ActiveQuest.flowElement;
				if(SkipFunctions.ContainsKey(ActiveQuest)) SkipFunctions[ActiveQuest]();
				ActiveQuest.Deactivate();
			}

			Quest previousQuest = null;
			Quest nextQuest = null;

			while(flow != null) {
				Quest[] nextQuests = flow.GetNext<Quest>();
				nextQuest = null;
				if(nextQuests.Length == 0) {
					Content.Instance.InSkipMode = false;
					Debug.LogError("Reached end of flow and quest was not found.");
					if(doAfter != null) doAfter();
					UnityEngine.AudioListener.volume = volumeBackup;
					return false;
				}
				if(nextQuests.Length > 1) {
					string[] names = new string[nextQuests.Length];
					for(int i = 0; i != nextQuests.Length; i ++) {
						names[i] = nextQuests[i].name;
						if(nextQuest == null || nextQuests[i].flowElement.nestedness > nextQuest.flowElement.nestedness) {
							nextQuest = nextQuests[i];
						}
					}

					Debug.LogWarning("More than one possible way to contiue. " + string.Join(", ", names) + " Story is not linear. Choosed " + nextQuest.name + " to contiune with.");
				}
				else {
					nextQuest = nextQuests[0];
				}
				Debug.Log("Skipping Quest " + nextQuest.name);


				if(condition(nextQuest)) {
					Content.Instance.InSkipMode = true;
					if(!string.IsNullOrEmpty(nextQuest.Location) && (string)Content.Instance.CurrentRoom != nextQuest.Location && (string)Content.Instance.ParentRoom != nextQuest.Location) {
						Content.Instance.SuppressEvents = true;
						ScreenFader.Black();
						Content.Instance.LoadScene(nextQuest.Location, fade:false, moveToStartPoint:true, triggerEvent:false, cb:()=>{
							if(previousQuest != null && SkipFunctions.ContainsKey(previousQuest)) {
								SkipFunctions[previousQuest]();
							}
							Content.Instance.SuppressEvents = false;
							foreach(ContentEntity entity in ContentEntity.ByName.Values) {
								if(entity != null) entity._CheckMultiroomSettings();
							}
							Content.Instance.MainCamera.FocusPlayer();
							if(doAfter != null) doAfter();
							Content.Instance.InSkipMode = false;
							ScreenFader.FadeIn(()=>{
								nextQuest.flowElement.Play();
								UnityEngine.AudioListener.volume = volumeBackup;
							});
						});
					}
					else {
						if(doAfter != null) {
							Content.Instance.InSkipMode = false;
							UnityEngine.AudioListener.volume = volumeBackup;
							doAfter();
						}
						else {
							Content.Instance.InSkipMode = false;
							UnityEngine.AudioListener.volume = volumeBackup;
						}
					}
					return true;
				}
				else {
					if(previousQuest != null && SkipFunctions.ContainsKey(previousQuest)) {
						SkipFunctions[previousQuest]();
					}
				}
				flow = nextQuest.flowElement;
				previousQuest = nextQuest;
			}
			if(doAfter != null) doAfter();
			Content.Instance.InSkipMode = false;
			UnityEngine.AudioListener.volume = volumeBackup;
			return false;
		}

		public _QuestState state {
			get {
				return new _QuestState() {
					counter = counter,
					active = active,
					parasites = parasites.ToArray(),
					started = started,
					startTime = startTime,
					finished = finished,
					finishedTime = finishedTime,
					relevantClicks = relevantClicks
				};
			}
			set {
				counter = value.counter;
				active = value.active;
				parasites.Clear();
				parasites.AddRange(value.parasites);
				started = value.started;
				startTime = value.startTime;
				finished = value.finished;
				finishedTime = value.finishedTime;
				relevantClicks = value.relevantClicks;
			}
		}

		private FlowElement _flowElement;
		public FlowElement flowElement {
			get {
				if(_flowElement == null) {
					_flowElement = GetComponent<FlowElement>();
				}
				return _flowElement;
			}
		}

		public bool active {
			get {
				return ActiveQuest == this;
			}
			set {
				if(value == true && active == false) {
					Activate(false);
				}
				else if(value == false && active == true) {
					ActiveQuest = null;
				}
			}
		}

		public static event ChangeQuestEvent ChangeQuest;

		public static void ClearEventListeners() {
			if(ChangeQuest != null) {
				var invokationList = ChangeQuest.GetInvocationList();
				if(invokationList != null) {
					foreach(ChangeQuestEvent ev in invokationList) {
						ChangeQuest -= ev;
					}
				}
			}
		}

		public void Activate(bool startPlaying = true) {
			if(ActiveQuest == this) return;

			started = true;
			startTime = Content.Instance.timePlayed;

			ChangeQuestEventData evtData = new ChangeQuestEventData();
			if(ActiveQuest != null) {
				evtData.lastQuest = ActiveQuest;
				ActiveQuest.Deactivate();
			}
			ActiveQuest = this;

			foreach(EventListener l in listeners) {
				l.Enable();
			}

			evtData.newQuest = ActiveQuest;
			if(ChangeQuest != null) ChangeQuest(evtData);

			if(startPlaying && !flowElement.isPlaying) flowElement.Play();
		}

		public void Deactivate() {
			finished = true;
			finishedTime = Content.Instance.timePlayed;
			if(active) {
				TrackingUtil.TrackString("FinQ", "v", string.Format("{0:0.0} {1}", timePlayed, relevantClicks));
			}

			foreach(EventListener l in listeners) {
				l.Disable();
			}
			ActiveQuest = null;
		}

		public static Dictionary<string, Quest> ByName = new Dictionary<string, Quest>();


		void Awake() {
			if(ByName.ContainsKey(name)) ByName.Remove(name);
			ByName[name] = this;
		}

		public bool isRunning {
			get {
				return ActiveQuest == this;
			}

		}

		private List<EventListener> _listeners;
		private List<EventListener> listeners {
			get {
				if(_listeners == null) {
					_listeners = new List<EventListener>();
					foreach(Transform child in transform) {
						EventListener listener = child.GetComponent<EventListener>();
						if(listener != null) _listeners.Add(listener);
					}
					if(flowElement.parent != null) {
						var parentListeners = flowElement.parent.GetComponentsInChildren<EventListener>();
						foreach(EventListener l in parentListeners) {
							if(l.flowElement.nestedness <= flowElement.nestedness) _listeners.Add(l);
						}
					}
				}

				return _listeners;
			}
		}

		public int counter = 0;
		public int Points;

		public ModifyQuest Do {
			get {
				ModifyQuest result = ScriptableObject.CreateInstance<ModifyQuest>();
				result.targetQuest = name;
				return result;
			}
		}
	}
}
