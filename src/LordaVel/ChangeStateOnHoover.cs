/*
 * Counts the time a dragged object with a matching drag type spends moving over this drop area.
 * Each configured change fires once when that time crosses its threshold, either by setting the
 * state directly or through a "use" game event. The time is kept as text in a parasite record on
 * the entity's content entity, keyed by description. OnEnable reads it back, and OnDisable or
 * OnDestroy writes it. Update drives all of this every frame. When hovering ends it clears the
 * position baseline, can reset the time and stops the audio.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


namespace LordaVel
{

[RequireComponent(typeof(DropArea))]
public class ChangeStateOnHoover : MonoBehaviour, IEntityBehaviour
{

	// ---------------------- IEntityBehaviour interface -------------------------

	// our drag area must have an entity as reference
	private Entity _entity;
	public MonoBehaviour component { get {return this;} }
	public Entity entity 
	{ 
		get 
		{ 			
			// If neither component is found the field stays null, so the lookup runs again on each
			// access.
			if (_entity == null)
			{
				_entity = GetComponent<Entity>();
				if (_entity == null)
				{
					EntityState state = GetComponent<EntityState>();
					if (state != null)
					{
						_entity = state.entity;
					}
				}
			}
			return _entity;
		}
	}

	private DropArea _dropArea;
	public DropArea dropArea
	{
		get
		{
			if (_dropArea == null)
			{
				_dropArea = GetComponent<DropArea>();
			}
			return _dropArea;
		}
	}
	// ----------------------------------------------------------------------


	public enum MovementType {NoMovement, YAxis, XAxis, AnyAxis, Circular}
	/// <summary>
	/// The threshold is per second, because it is compared with Time.deltaTime times this value.
	/// For example, 1.0 at 60 frames per second needs about 0.0167 units (degrees for Circular) of
	/// motion since the last baseline.
	/// </summary>
	public float movementThreshold = 1.0f;
	
	public MovementType movementType = MovementType.NoMovement;
	Vector3 lastHooverPosition;
	bool hasLastHooverPosition;

	public bool ResetOnHooverLeave = false;
	public bool ResetOnDisable = false;


	[SerializeField]
	public List<string> TriggeredByDragTypes = new List<string>();
	/// <summary>
	/// This text is also the parasite key, so a change to TriggeredByDragTypes switches to another
	/// record, e.g. "change on hoover by coin".
	/// </summary>
	public string description
	{
		get
		{
			string descriptionText = "change on hoover";
			if (TriggeredByDragTypes.Count > 0)
			{
				descriptionText += " by ";
				descriptionText += String.Join(", ", TriggeredByDragTypes.ToArray());
			}
			return descriptionText;
		}
	}


	float HooveredTime;
	void OnEnable()
	{
		Parasite parasite = entity.contentEntity.GetOrAddParasite(description);
		// A value that does not parse starts the time at zero.
		if (!float.TryParse(parasite.Value, out HooveredTime))
		{
			HooveredTime = 0.0f;
		}
	}
	void OnDisable()
	{
		if (ResetOnDisable)
		{
			HooveredTime = 0.0f;
		}
		// The time is kept in the record, from which OnEnable reads it back; teardown without
		// entity or record skips it, as in OnDestroy.
		if (entity != null && entity.contentEntity != null)
		{
			Parasite parasite = entity.contentEntity.GetOrAddParasite(description);
			parasite.Value = HooveredTime.ToString();
		}
	}
	void OnDestroy()
	{
		if (entity == null || entity.contentEntity == null) return;

		// Only an enabled component persists its time here; a disabled one already wrote it in
		// OnDisable.
		if (enabled && entity != null && entity.contentEntity != null)
		{
			Parasite parasite = entity.contentEntity.GetOrAddParasite(description);
			parasite.Value = HooveredTime.ToString();
		}
	}
	
	[SerializeField] public List<ChangeStateOnHooverSettings> Changes = new List<ChangeStateOnHooverSettings>();
	
	public bool DontChangeWhileInteractionBlocked = true;
	
	[Header("Audio Feedback")]
	public bool UseAudioFeedback = false;
	[SerializeField] AudioSource _audioSource;
	AudioSource audioSource {get{ if (_audioSource == null) {	_audioSource = GetComponent<AudioSource>();}	return _audioSource;}}
	
	void Update()
	{
		
		// only react when no trigger is set or the dragged object matches it
		if (dropArea == DropArea.currentlyHoovered && Dragable.currentlyDragged != null
			&& (TriggeredByDragTypes.Count == 0 || MatchUtil.AnyMatching(TriggeredByDragTypes, Dragable.currentlyDragged.DragTypes)))
		{
			// The first frame of each hover only records the baseline, because nothing can be
			// measured yet.
			if (!hasLastHooverPosition) 
			{
				lastHooverPosition = Dragable.currentlyDragged.transform.position;
				hasLastHooverPosition = true;
				return;
			}

			// This flag is set before the movement test, so a hover without enough motion still
			// marks the interaction. Dragable's Detect then skips the forced drop on release.
			Dragable.CurrentInteractionHadDragEvent = true;
			// NoMovement leaves this true, so time accrues on every hovered frame.
			bool hasMovement = true;
			if (movementType == MovementType.AnyAxis) 
			{
				hasMovement = Vector3.Distance (lastHooverPosition, Dragable.currentlyDragged.transform.position) > Time.deltaTime * movementThreshold;
			} 
			else if (movementType == MovementType.XAxis) 
			{
				hasMovement = Mathf.Abs (lastHooverPosition.x - Dragable.currentlyDragged.transform.position.x) > Time.deltaTime * movementThreshold;
			} 
			else if (movementType == MovementType.YAxis) 
			{
				hasMovement = Mathf.Abs (lastHooverPosition.y - Dragable.currentlyDragged.transform.position.y) > Time.deltaTime * movementThreshold;
			} 
			else if (movementType == MovementType.Circular) 
			{
				// Angles are measured from world up around this object's position.
				float lastDegreeFromCenter = Vector3.Angle (Vector3.up, lastHooverPosition - transform.position);
				float currentDegreeFromCenter = Vector3.Angle (Vector3.up, Dragable.currentlyDragged.transform.position - transform.position);

				hasMovement = Mathf.Abs (Mathf.DeltaAngle( lastDegreeFromCenter, currentDegreeFromCenter)) > Time.deltaTime * movementThreshold;
			}

			// Returning here keeps the old baseline, so slow motion adds up over frames until it
			// exceeds the bound of a single frame.
			if (!hasMovement) return;


			if (UseAudioFeedback && ! audioSource.isPlaying)
			{
				audioSource.time = 0;
				audioSource.Play();
			}

			// no state changes while interaction is blocked
			if (!(DontChangeWhileInteractionBlocked && Content.InteractionLock == true))
			{
				float newTime = Time.deltaTime + HooveredTime;
				
				Debug.Log(name + " is hoovered for " + newTime + " s.");

				foreach(ChangeStateOnHooverSettings s in Changes)
				{

					// A change fires only on the step that crosses its threshold. For example,
					// 0.98 plus 0.03 gives 1.01 and crosses 1.0. A threshold already passed fires
					// again only after the time goes back below it.
					if (newTime >= s.Threshold && HooveredTime < s.Threshold)
					{
						if (s.TriggerEvent)
						{
							// With an event, the state switch waits for the event's callback.
							new GameEvent("use", entity.contentEntity, Dragable.currentlyDragged.entity.contentEntity).Trigger( ()=>{ 
								if (s.SwitchToState != null) entity.currentEntityState = s.SwitchToState; 
							});
						}
						else
						{
							if (s.SwitchToState != null) entity.currentEntityState = s.SwitchToState;
						}
					}
				}
	
				// If the component was disabled during the changes, the time is not advanced.
				if (enabled)
				{
					HooveredTime = newTime;
				}
			}
			
			// The baseline moves on even while interaction is locked, so no time is credited for
			// that motion later.
			lastHooverPosition = Dragable.currentlyDragged.transform.position;
		} 
		else 
		{
			hasLastHooverPosition = false;

			// Without this reset, the time keeps building over separate hovers.
			if (ResetOnHooverLeave && HooveredTime > 0)	//stop the action on hoover leave.
			{
				HooveredTime = 0.0f;
			}
			if (UseAudioFeedback && audioSource.isPlaying)
			{
				audioSource.Stop();
			}
		}
	}
}
}
