using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

namespace LordaVel
{
	/// <summary>
	/// A swipe gesture for scripted interactions.
	/// </summary>
	public class SwipeGesture : MonoBehaviour, IGestureDetector, IEntityBehaviour {

		/// <summary>
		/// Cached on first read of entity, and stays null if neither an Entity nor an EntityState
		/// is found on this object.
		/// </summary>
		private Entity _entity;
		
        /// <summary>
        /// A reference to the containing Entity.
        /// </summary>
        /// <value>The entity.</value>
		public Entity entity
		{
			get
			{
				// Looks for an Entity on this object first, then falls back to the entity held by
				// an EntityState.
				if(_entity == null)
				{
					_entity = this.GetComponent<Entity>();
					if (_entity == null)
					{
						var entityState = this.GetComponent<EntityState>();
						if (entityState != null)
						{
							_entity = entityState.entity;
						}
					}
				}
				return _entity;
			}
		}

		private AudioSource _audio;

		private AudioSource audioSource
		{
			get
			{
                if (_audio == null)
                {
                    _audio = this.GetComponent<AudioSource>();
                }
                return _audio;
			}
		}

		public MonoBehaviour component
		{
			get
			{
				return this;
			}
		}

		[Header("Swipe Behavior")]
		/// <summary>
		/// Can the swipe be detected in both directions?
		/// </summary>
		[Tooltip("Can the swipe be detected in both directions?")]
		public bool CanMoveBackwards;
		/// <summary>
		/// Should the sprite being moved when the swipe is performed?
		/// </summary>
		[Tooltip("Should the sprite being moved when the swipe is performed?")]
		public bool MoveSprite = true;
		/// <summary>
		/// Should it move in a direction that is different from the swipe?
		/// </summary>
		[Tooltip("Should it move in a direction that is different from the swipe?")]
		public bool UseSpecialAxisOnMove;
		/// <summary>
		/// The special axis to be used in the above cases.
		/// </summary>
		[Tooltip("The special axis to be used in the above cases.")]
		public Vector3 SpecialAxis;

		[Header("Audio Settings")]
		/// <summary>
		/// Play a sound on swipe?
		/// </summary>
		[Tooltip("Play a sound on swipe?")]
		public bool PlaySound;
		/// <summary>
		/// The time to wait between an audio call and the next.
		/// </summary>
		[Tooltip("The time to wait between an audio call and the next.")]
		public float AudioCoolDown = 0.1f;

		/// <summary>
		/// Counts down only while the swipe is not moving forward; reset to AudioCoolDown on every
		/// forward step.
		/// </summary>
		private float currentAudioCoolDown;

		/// <summary>
		/// A text to describe the gesture to the user.
		/// </summary>
		/// <value>The description.</value>
        public string description
		{
			get
			{
				return "swipe " + SwipeVector.ToString ();
			}
		}

		/// <summary>
		/// The gesture is enabled by any attached tool. If the gesture should only be enabled by specific attached tool use EnableByAttachedTool.
		/// </summary>
		[Tooltip("The gesture is enabled by any attached tool. If the gesture should only be enabled by specific attached tool use EnableByAttachedTool.")]
		public bool EnabledByAttachment;

		[HideInInspector]
		public bool CanSwipe = true;
		
		[Header("Snapped Tool Behavior")]
		/// <summary>
		/// If checked the object snapped to this will also be spinable.
		/// </summary>
		[Tooltip("If checked the object snapped to this will also be spinable.")]
        [SerializeField]
		private bool _ExposeToSnapped;

		public bool ExposeToSnapped
		{
			get
			{
                return _ExposeToSnapped;
			}
		}

		/// <summary>
		/// The gesture is enabled when the entity is active. Can be used to enable the gesture with commands in the Dialog Editor.
		/// </summary>
		public bool GestureEnabled
		{
			get
			{
				// False unless CanSwipe is set, the component is active, and either any attachment
				// is snapped here (with EnabledByAttachment), the snapped object has a type
				// listed in EnabledByAttachedTools, or no tool is required at all.
				return CanSwipe && this.isActiveAndEnabled && 
                    ((!EnabledByAttachment && (EnabledByAttachedTools == null || EnabledByAttachedTools.Count == 0))
                     || (EnabledByAttachment && entity.IsSomethingSnappedHere)
                     || EnabledByAttachedTools != null && EnabledByAttachedTools.Count > 0 &&
                    entity.SnappedHere != null && MatchUtil.AnyMatching(EnabledByAttachedTools, entity.SnappedHere.SnapTypes));
			}
			// The setter only writes CanSwipe, so the other conditions still apply when this is
			// set to true.
			set
			{
				CanSwipe = value;
			}
		}


		/// <summary>
		/// The possible types of tools (corresponding specified in the SnapTypes list on the snapable component) that are needed be attached to enabled this interaction. If the field is empty there is no need to attach a tool to performe the spin gesture on this.
		/// </summary>
		[Tooltip("The possible types of tools (corresponding specified in the SnapTypes list on the snapable component) that are needed be attached to enabled this interaction. If the field is empty there is no need to attach a tool to performe the spin gesture on this.")]
		[SerializeField]
		public List<string> EnabledByAttachedTools = new List<string>();

		/// <summary>
		/// Snap back the snapped object whan this one is disabled.
		/// </summary>
		[Tooltip("Snap back the snapped object whan this one is disabled.")]
		public bool SnapBackOnDisable = true;

        void OnDisable()
        {
            if (SnapBackOnDisable)
            {
                transform.position = StartPosition;
            }
		}

        /// <summary>
        /// StartPosition must be taken here, before Start moves the object to its saved path
        /// position, or the saved offset would be applied twice.
        /// </summary>
        void Awake()
        {
            StartPosition = transform.position;
        }

        /// <summary>
        /// Will be executed when the tool to which this interaction is snapped to chnages.
        /// </summary>
        /// <param name="evtData">Evt data.</param>
		public void _HandleSnapChange(SnapEventData evtData)
		{
			if (evtData.type == SnapEventData.Type.Connect)
			{
				// A snap exposes the gesture when the tool list is empty or one of the snapped
				// types matches; any other snap event clears it.
				if(EnabledByAttachedTools == null || EnabledByAttachedTools.Count == 0 || MatchUtil.AnyMatching(EnabledByAttachedTools, evtData.snapable.SnapTypes))
				_ExposeToSnapped = true;
			}
			else
			{
				_ExposeToSnapped = false;
			}
		}
		
		void Start()
		{
			// Subscribes under the same flag that OnDestroy checks, so subscribe and unsubscribe
			// stay paired.
			if(EnabledByAttachment)
			entity.snapTarget.Change += _HandleSnapChange;
			
			// Progress is stored under the description text, which includes SwipeVector, so
			// changing SwipeVector leaves earlier saved progress unread.
			var par = entity.contentEntity.GetOrAddParasite(this.description);
			if (!string.IsNullOrEmpty(par.Value))
			{
                // On a parse failure LastPathPos becomes 0, which places the object back at its
                // start.
                float.TryParse(par.Value, out LastPathPos);
				
                if (MoveSprite)
				{
					if (UseSpecialAxisOnMove)
					{
						// Example: StartPosition (0,0,0), LastPathPos 0.5 and SpecialAxis (0,2,0)
						// give (0,1,0).
						this.transform.position = StartPosition + LastPathPos * SpecialAxis;
						
					}
					else
					{
						this.transform.position = StartPosition + LastPathPos * SwipeVector;
                    }
				}
			}
		}

        private void SaveData()
        {
            var par = entity.contentEntity.GetOrAddParasite(this.description);
			// Written with the current culture, matching the culture-dependent parse in Start.
			par.Value = LastPathPos.ToString();
        }
        
		void OnDestroy()
		{
			if(EnabledByAttachment)
			{
			    entity.snapTarget.Change -= _HandleSnapChange;
            }
		}

		/// <summary>
		/// The current state of the detection. 
		/// </summary>
		/// <value>The current state.</value>
		public GestureDectectionState CurrentState
		{
			get
			{
                return _CurrentState;
			}
		}

		/// <summary>
		/// The swipe vector that defines the direction to use for the swipe gesture
		/// </summary>
		[Tooltip("The direction of the swipe.")]
		public Vector3 SwipeVector;

		/// <summary>
		/// The tolerance angle for the swipe to be detected.
		/// </summary>
		[Tooltip("The tolerance angle for the swipe to be detected.")]
		public float AngleTolerance;

		/// <summary>
		/// Unsnap the snapped object when the swipe gesture is detected.
		/// </summary>
		[Tooltip("Unsnap the snapped object when the swipe gesture is detected.")]
		public bool UnSnapOnSuccess;

		/// <summary>
		/// Snap back the snapped object if the swipe gesture failed.
		/// </summary>
		[Tooltip("Snap the snapped object back if the swipe gesture failed.")]
		public bool SnapBackOnFail;

		[Header("System Behavior")]
		/// <summary>
		/// Whether or not this should trigger a use event when done.
		/// </summary>
		[Tooltip("Wheater or not this should trigger a use event when done.")]
		public bool TiggerGameEvent = true;

		private Vector3 StartPosition;

		private GestureDectectionState _CurrentState;

		private Vector3 StartMouseWorldPosition;
		private Vector3 StartMousePosition;
		private Vector3 LastMouseWorldPosition;
		private Vector3 StartMouseViewPortPosition;

		private float LastPathPos;

        /// <summary>
        /// Start the gesture detection.
        /// </summary>
        /// <param name="evtData">Evt data.</param>
		public void StartDetection(PointerEventData evtData)
		{
            Debug.Log("Starting detection ");
			// Each press starts undecided; the swipe is only accepted or rejected by later Detect
			// calls.
			_CurrentState = GestureDectectionState.Undediced;
			StartMousePosition = (Vector3)evtData.position;
			StartMouseWorldPosition = evtData.pointerCurrentRaycast.worldPosition;
			if (!evtData.pointerCurrentRaycast.isValid)
			{
				StartMouseWorldPosition = Content.Instance.MainCamera.cam.ScreenToWorldPoint(evtData.position);
			}
          
			// Kept in viewport units so the drag threshold does not depend on screen resolution.
			StartMouseViewPortPosition = Content.Instance.MainCamera.cam.ScreenToViewportPoint((Vector3)evtData.position);
			LastMouseWorldPosition = StartMouseWorldPosition;
		}

        /// <summary>
        /// Perfom the detection.
        /// </summary>
        /// <param name="evtData">Evt data.</param>
        /// <triggers>
        /// <trigger value="use"/>
        /// <trigger value="fail" />
        /// </triggers>
		[Triggering("use", "fail")]
		public GestureDectectionState Detect(PointerEventData evtData)
		{
            // Terminal and uninitialised states return at once until StartDetection is called
            // again.
            if (_CurrentState == GestureDectectionState.DecidedFalse
	            || _CurrentState == GestureDectectionState.Finished
                || _CurrentState == GestureDectectionState.NotInitalized)
			{
                return _CurrentState;
			}
			var worldPosition = evtData.pointerCurrentRaycast.worldPosition;
			if (!evtData.pointerCurrentRaycast.isValid)
			{
				worldPosition = Content.Instance.MainCamera.cam.ScreenToWorldPoint(evtData.position);
			}
			if(_CurrentState == GestureDectectionState.Undediced)
			{
				var diff = worldPosition - StartMouseWorldPosition;
				var viewPortDiff = Vector3.Distance(Content.Instance.MainCamera.cam.ScreenToViewportPoint((Vector3)evtData.position), StartMouseViewPortPosition);
                float angle = Mathf.Abs(Vector3.Angle(SwipeVector, diff));
                if (CanMoveBackwards)
                {
                    // With CanMoveBackwards the smaller angle to either direction decides, so a
                    // reversed swipe is also accepted.
                    angle = Mathf.Min(angle, Vector3.Angle(-SwipeVector, diff));
                }
                
                // The angle check only rejects once the pointer has moved more than 5 pixels, so
                // small jitter at the press does not rule the swipe out.
                if (Vector3.Distance(StartMousePosition, (Vector3)evtData.position) > 5f && angle > AngleTolerance)
                {
                    _CurrentState = GestureDectectionState.DecidedFalse;
					return _CurrentState;
				}
				// Accepts the swipe at 80% of the drag threshold; AbortClick stops the same press
				// from also counting as a click.
				if(viewPortDiff > 0.8f * Content.Instance.DragDetectionThreshold)
				{
					entity.AbortClick();
					_CurrentState = GestureDectectionState.DecidedTrue;

				}
				
			}
			
			// Reached in the same call that accepted the swipe, so the first accepted frame
			// already moves the object.
			if (_CurrentState == GestureDectectionState.DecidedTrue)
			{
				var diff = worldPosition - LastMouseWorldPosition;
				float delta = 0;

                float angle = Mathf.Abs(Vector3.Angle(SwipeVector, diff));
                // Movement outside the tolerance adds nothing, so off-axis drags leave the object
                // still.
                if (angle < AngleTolerance)
                {
                    // Path position is measured in lengths of SwipeVector, so 0 to 1 spans one
                    // full SwipeVector. Example: a drag of length 1 along a SwipeVector of length
                    // 2 adds 0.5.
                    delta = diff.magnitude / SwipeVector.magnitude;
                }
                else if(CanMoveBackwards)
                {
                    angle = Mathf.Min(angle, Vector3.Angle(-SwipeVector, diff));
                    if (angle < AngleTolerance)
                    {
                        delta = -diff.magnitude / SwipeVector.magnitude;
                    }
                }
                float newPath = LastPathPos + delta;
                Debug.Log("Delta is " + delta + " new Path pos is " + newPath);

                if (MoveSprite)
                {
                    if (UseSpecialAxisOnMove)
                    {
                        this.transform.position = StartPosition + newPath * SpecialAxis;
                    }
                    else
                    {
                        this.transform.position = StartPosition + newPath * SwipeVector;

                    }
                }
				// Reaching the end clamps to 1 and saves before the use event fires.
				if(newPath >= 1f)
				{
				    LastPathPos = 1f;
                    SaveData();
					_CurrentState = GestureDectectionState.Finished;
					if(PlaySound)
					{
					    audioSource.Stop();
					}
					if(TiggerGameEvent)
					{
                        if (entity.SnappedHere == null)
						{
						    new GameEvent("use", new string[]{entity.contentEntity.name}).Trigger(null, null);	
                        }
                        else
						{
						    new GameEvent("use", new string[]{entity.contentEntity.name, (string)entity.SnappedHere}).Trigger(null, null);
						    // Unsnapping happens after the event is built, so the event still
						    // carries the snapped object's name.
						    if (UnSnapOnSuccess && entity != null && entity.SnappedHere != null)
						    {
						        entity.SnappedHere.entity.contentEntity.ForceUnsnap();
						    }
                        }


					    return _CurrentState;
					}
					
				}		
                else if (newPath < 0f)
				{

                    LastPathPos = 0f;
                    SaveData();
                    _CurrentState = GestureDectectionState.Finished;
					if(PlaySound)
					{
					    audioSource.Stop();
					}
					if(TiggerGameEvent)
					{
                        if (entity.SnappedHere == null)
						{
						    new GameEvent("fail", new string[]{entity.contentEntity.name}).Trigger(null, null);	
                        }
                        else
						{
						    new GameEvent("fail", new string[]{entity.contentEntity.name, (string)entity.SnappedHere}).Trigger(null, null);
						}
					    return _CurrentState;
					}
				}
				if(PlaySound)
				{
					// Audio plays only on forward motion and pauses once AudioCoolDown seconds
					// pass without any.
					if(delta > 0)
					{
					    Debug.Log("Playing Audio");
						if(!audioSource.isPlaying)
						{
						    audioSource.Play();
						}
						currentAudioCoolDown = AudioCoolDown;
					}
					else
					{
						if(audioSource.isPlaying)
						{
							currentAudioCoolDown -= Time.deltaTime;
							if(currentAudioCoolDown < 0)
							{
                                audioSource.Pause();
							}
						}
					}		
				}
				// Only the movement since the last frame is measured, so the last pointer position
				// is updated every frame.
				LastPathPos = newPath;
				LastMouseWorldPosition = worldPosition;
			}
			return _CurrentState;
		}

		/// <summary>
		/// Stop the gesture detection
		/// </summary>
		/// <param name="evtData">Evt data.</param>
        public void StopDetection(PointerEventData evtData)
		{
            Debug.Log("Stop Detection");
            // Sets a state in which Detect does nothing until the next StartDetection.
            var succeeded = _CurrentState == GestureDectectionState.Finished && LastPathPos >= 1f;
            _CurrentState = GestureDectectionState.NotInitalized;	
            if (SnapBackOnFail && !succeeded)
            {
                transform.position = StartPosition;
                LastPathPos = 0f;
            }
		    // Saved even without SnapBackOnFail, so a partly finished swipe is kept for the next
		    // load.
		    SaveData();
			if(PlaySound)
			{
                audioSource.Pause();
			}
		}

        /// <summary>
        /// On Draw Gizmos draws lines along the direction of the swipe that is required and the direction the sprite will be moved.
        /// </summary>
		public void OnDrawGizmos()
		{
			Gizmos.color = Color.red;
			Gizmos.DrawLine(transform.position, transform.position + SwipeVector);
			if(UseSpecialAxisOnMove)
			{
                Gizmos.color = Color.green;
				Gizmos.DrawLine(transform.position, transform.position + SpecialAxis);
			}
		}
}
}
