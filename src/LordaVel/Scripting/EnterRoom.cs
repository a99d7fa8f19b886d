/*
 * Scripting task that loads a room, or the parent of the current close-up, through
 * Content.Instance.LoadScene. It can wait for the fade-out or for the completed room change.
 * DoAction subscribes HandleSceneLoad to the room-change event that matches waitFor before
 * starting the load. HandleSceneLoad clears currentlyWaiting and unsubscribes, and WaitForFinish
 * polls that flag each frame.
 */
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting {

	[System.Serializable]
	public class EnterRoom : Task 
	{
		public enum WaitingType 
		{
			DontWait,
			WaitForFadeOut,
			Done
		}

		[RoomName]
		[Tooltip ("The room that should be entered.")]
		public string RoomToLoad;
		[Tooltip ("If checked the task will ignore the room to load step and instead try to go back to the parent room if the current room is a CloseUp.")]
		public bool isLeaveCloseUp = false;
		[Tooltip ("If checked the screen will be faded in and out.")]
		public bool fadeScreen = true;
		[Tooltip ("If checked the entities will be placed at their Makers when entering the room.")]
		public bool placeEntities = true;
		[Tooltip ("If checked an 'enter' event will be triggered when entering the new room.")]
		public bool triggerEnterEvent = true;
		[Tooltip ("Determines until when the Task waits when entering the room.")]
		public WaitingType waitFor = WaitingType.Done;

		private bool currentlyWaiting = false;

		/// <summary>
		/// Preset for leaving a close-up: the room name is taken from the parent room, and entities
		/// are not placed.
		/// </summary>
		new public static EnterRoom Parent
		{
			get {
				EnterRoom room = ScriptableObject.CreateInstance<EnterRoom>();
				room.isLeaveCloseUp = true;
				room.placeEntities = false;
				
				return room;
			}
		}

		/// <summary>
		/// Chainable setters that change one option and return this.
		/// </summary>
		new public EnterRoom noFading 
		{
			get 
			{
				fadeScreen = false;
				return this;
			}
		}

		new public EnterRoom noPlacing 
		{
			get 
			{
				placeEntities = false;
				return this;
			}
		}

		new public EnterRoom noEvent 
		{
			get 
			{
				triggerEnterEvent = false;
				return this;
			}
		}

		new public EnterRoom dontWait 
		{
			get 
			{
				waitFor = WaitingType.DontWait;
				return this;
			}
		}

		new public EnterRoom awaitFadeOut 
		{
			get 
			{
				waitFor = WaitingType.WaitForFadeOut;
				return this;
			}
		}

		public override bool needsWaiting { get { return waitFor != WaitingType.DontWait; } }

		public override TaskDurationType timingType { get { return waitFor==WaitingType.DontWait ? TaskDurationType.Instant : TaskDurationType.ProcessTime; } }

		public override float duration { 
			get 
			{
				if (waitFor == WaitingType.DontWait) 
				{
					return 0f;
				}
				
				// Falls back to one second when no Content instance exists.
				float fadeTime = 1f;
				
				if(Content.Instance != null) 
				{
					fadeTime = Content.Instance.SceneTransitionFadeTime;
				}
				
				// Done waits for a fade out and a fade in, so it takes twice the fade time; for
				// example, a fade time of 0.5 gives 1.0 here and 0.5 for WaitForFadeOut.
				if (waitFor == WaitingType.Done) 
				{
					return fadeTime * 2f;
				}

				return fadeTime;
			}
		}

		public override string description {
			get {
				if(isLeaveCloseUp) {
					return "Leave Closeup";
				} else {
					return "Enter " + RoomToLoad;
				}
			}
		}

		public override void DoAction() 
		{
			string roomToTransitionTo = RoomToLoad;
			
			if(isLeaveCloseUp) 
			{
				roomToTransitionTo = (string) Content.Instance.ParentRoom;
			}

			// A null or unknown room name starts no load and ends waiting at once, so
			// WaitForFinish reports done immediately.
			if(roomToTransitionTo != null && RoomContent.ByName.ContainsKey(roomToTransitionTo)) 
			{
				if(waitFor == WaitingType.WaitForFadeOut) 
				{
					currentlyWaiting = true;

					// Removing before adding keeps a single subscription even if the task runs
					// again before the previous event fired.
					Content.AfterFadeOutOnRoomChange -= HandleSceneLoad;
					Content.AfterFadeOutOnRoomChange += HandleSceneLoad;
				} 
				else if(waitFor == WaitingType.Done) 
				{
					currentlyWaiting = true;
					
					Content.AfterRoomChange -= HandleSceneLoad;
					Content.AfterRoomChange += HandleSceneLoad;
				}
				
				// Called after subscribing, so an event raised during the load is still caught.
				Content.Instance.LoadScene(roomToTransitionTo, fadeScreen, placeEntities, triggerEnterEvent, null);
			} 
			else 
			{
				currentlyWaiting = false;
			}
		}

		
		public override IEnumerator WaitForFinish(MonoBehaviour context, TaskDoneCallback done) 
		{
			while (currentlyWaiting) 
			{
				yield return null;
			}
			
			if (done != null) 
			{
				done(true, this);
			}
		}

		public void HandleSceneLoad(ChangeRoomEventData evtData) 
		{
			currentlyWaiting = false;
			
			// Removes itself from both events, since only one of them was subscribed and removing
			// an absent handler does nothing.
			Content.AfterRoomChange -= HandleSceneLoad;
			Content.AfterFadeOutOnRoomChange -= HandleSceneLoad;
		}
	}
}
