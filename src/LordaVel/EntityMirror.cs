/*
 * Mirrors the content entity named by entityToMirror onto this object. The object is shown only
 * while that entity is enabled, the child state object named after the entity's state is the one
 * left active, and child light sources follow the entity's on flag. The mirror is applied in
 * Awake, and again after each room-change fade-out whose entered room has the same name as the
 * enclosing Room.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel{
public class EntityMirror : MonoBehaviour 
{
	#region Public Fields
	public string entityToMirror;

	#endregion
	
	#region Private Fields

	private ContentEntity _contentEntity;
	private LightSource[] _lights;
	private Room _room;	

	#endregion

	#region Dictionaries

	private Dictionary<string, EntityMirrorState> states = new Dictionary<string, EntityMirrorState>();

	#endregion
	
	#region Properties

	ContentEntity contentEntity {
		get {
			if (_contentEntity == null) {				
				_contentEntity = (ContentEntity)entityToMirror;
			}
			return _contentEntity;
		}
	}

	LightSource[] lights {
		get {
			if (_lights == null || _lights.Length == 0) {				
				_lights = GetComponentsInChildren<LightSource>(true);
			}
			return _lights;
		}
	}

	Room room {
		get {
			if (_room == null) {				
				_room = GetComponentInParent<Room>();
			}
			return _room;
		}
	}

	#endregion
	
	#region MonoMethods

	void Awake () 
	{
		foreach(EntityMirrorState state in GetComponentsInChildren<EntityMirrorState>(true)) {
			// Child states are keyed by GameObject name, so two children with the same name make
			// Add throw.
			states.Add(state.name, state);
		}
		TryToMirrorState();
		Content.AfterFadeOutOnRoomChange += MirrorCallback;
	}

	void OnDestroy () {
		Content.AfterFadeOutOnRoomChange -= MirrorCallback;
	}

	#endregion

	#region Methods

	void TryToMirrorState() {
		gameObject.SetActive(contentEntity.IsEnabled);
		if (!contentEntity.IsEnabled) {
			return;
		}
		string activeState = contentEntity.state;
		if (states != null && activeState != null) {
			// An unknown state name leaves the current children as they are rather than hiding
			// them all.
			if (states.ContainsKey(activeState)) {
				foreach(EntityMirrorState state in states.Values) {
					state.gameObject.SetActive(false);
				}
				if (!string.IsNullOrEmpty(activeState)) {
					states[activeState].gameObject.SetActive(true);
				}
			}
		}
		if (lights.Length > 0) {
			foreach (LightSource source in lights) {
				source.SetStatus(contentEntity.IsOn);
			}
		}
	}

	void MirrorCallback (ChangeRoomEventData data) {
		if (data.RoomEntered.name == room.name) {
			TryToMirrorState();
		}
	}

	#endregion
}
}
