/*
 * Drives an orthographic 2D camera inside a room. Each frame it eases toward a target, which comes
 * from a followed entity, from dragging the scene, from edge scrolling while an object is dragged,
 * or from timed focus tweens. Every position assigned through the position property is clamped to
 * room bounds that are derived from the current view size. Drag detection and pinch zoom run as
 * coroutines; OnEnable, OnDisable and the draggingEnabled and zoomEnabled setters start and stop
 * them. A static set of instances lets one camera enable itself and disable the others. An
 * optional pass renders an outline layer and fades it out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace LordaVel
{
	/// <summary>
	/// Unity adds the raycaster with this component. Start, OnEnable and OnDisable switch it along
	/// with this component's enabled state, so pointer raycasts only go through an enabled camera.
	/// </summary>
	[RequireComponent( typeof( Physics2DRaycaster ) )]
	public class SystemCamera : MonoBehaviour
	{
		/// <summary>
		/// When set, Update returns at once, so no following, drag movement or force-back happens.
		/// SetFollowTarget clears it.
		/// </summary>
		[Tooltip( "Check if the camera should always stay in its inital position." )]
		public bool IsStatic;
		
		/// <summary>
		/// Awake adds each instance and OnDestroy removes it. SetActiveCamera walks this set to
		/// leave exactly one camera enabled.
		/// </summary>
		public static HashSet< SystemCamera > Cameras = new HashSet<SystemCamera>();
		
		/// <summary>
		/// Used only through AdjustedDragSpeed, which sets the step size of edge scrolling while an
		/// object is dragged.
		/// </summary>
		[Tooltip( "The Speed the Camera uses to follow the drag." )]
		[SerializeField] public float DragSpeed = 3f;
		
		/// <summary>
		/// Units per second that Update moves the camera toward target. For example, 3 at 60 frames
		/// per second gives a step of 0.05 units per frame.
		/// </summary>
		[Tooltip( "The speed the of the camera when following the character." )]
		[SerializeField] public float speed = 3f;
	
		[Tooltip( "Curve used to smooth the movement behaviour of Focus actions, should start at value 0.0 at time 0.0 and go to 1.0 at time 1.0" )]
		public AnimationCurve TransitionPositionAdjustment = AnimationCurve.EaseInOut(0, 0, 1, 1);
	
		[Tooltip( "Curve used to smooth the zoom behaviour of Focus actions, should start at value 0.0 at time 0.0 and go to 1.0 at time 1.0" )]
		public AnimationCurve TransitionZoomAdjustment = AnimationCurve.Linear(0, 0, 1, 1);
		
		/// <summary>
		/// When non-null, ConstraintTarget clamps to its MinX..MaxX and MinY..MaxY after the room
		/// edges have been applied.
		/// </summary>
		private CameraRestriction _ActiveRestriction;
		public CameraRestriction ActiveRestriction
		{
			get{ return _ActiveRestriction; }
			set{ _ActiveRestriction = value; Debug.Log("Set Camera Restriction"); }
		}
	
		/// <summary>
		/// The x value is the minimum and y the maximum, as offsets from the room's position.
		/// CalculateRestictions turns them into edges for the camera centre. For example, with the
		/// room at x 0, horizontal (-10, 10) and a half view width of 4, the centre may range from
		/// -6 to 6.
		/// </summary>
		[Tooltip( "The horiontal constraints for visible area of the camera." )]
		public Vector2 horizontal;

		[Tooltip( "The vertical constraints for the visibile area of the camera." )]
		public Vector2 vertical;
	
		[Tooltip( "Follows the cursor if no PlayerEntity is specified." )]
		public bool follow = true;
	
		[Tooltip( "If checked the PlayerEntity will be focused when this camera is loaded." )]
		public bool AtCharacterAtStart = true;
	
		[Tooltip( "Vertical border region ( in viewspace ) of the screen used to determine if to scroll the screen when an object is dragged here. I.e. if set to 0.2 the screen sceen will scroll up / down if an object is pulled in the upper / lower fifth of the screen." )]
		public float verticalScrollTolerance = 0.2f;
	
		[Tooltip( "Horizontal border region ( in viewspace ) of the screen used to determine if to scroll the screen when an object is dragged here. I.e. if set to 0.2 the screen sceen will scroll left / right if an object is pulled in the leftmost / rightmost fifth of the screen." )]
		public float horizontalScrollTolerance = 0.2f;
	
		/// <summary>
		/// Half the view width and height in world units, recomputed from the camera's pixel rect
		/// whenever the edges are recalculated.
		/// </summary>
		private float screenHorizontal;
		private float screenVertical;
		/// <summary>
		/// The allowed range for the camera centre, so that the view edges stay inside horizontal
		/// and vertical.
		/// </summary>
		private float rightEdge;
		private float leftEdge;
		private float topEdge;
		private float bottomEdge;
	
		/// <summary>
		/// The same kind of range, derived from DragHorizontal and DragVertical. The drag clamp and
		/// the force-back in Update use it.
		/// </summary>
		private float rightDragEdge;
		private float leftDragEdge;
		private float topDragEdge;
		private float bottomDragEdge;
		
		/// <summary>
		/// The point Update moves toward. Following, scene drag detection, object drag edge
		/// scrolling, ResetInteraction and OnEnable all write it.
		/// </summary>
		public Vector3 target;
	
		/// <summary>
		/// Compared against dragTime in DragSceneDetection. A press held for less than this never
		/// moves the camera.
		/// </summary>
		[Tooltip( "Minimum time in seconds until a drag is detected " )]
		public float DragDurationThreshold = 0.2f;
	
		/// <summary>
		/// Multiplied by Screen.width to get one pixel tolerance, which is used for both axes. For
		/// example, 0.01 on a screen 1920 wide gives 19.2 pixels.
		/// </summary>
		[Tooltip( "The minimum Spatial Distance to register a drag in ViewSpace. I.e. a value of 0.01 means that the pointer needs to travel 1% of the screen before the drag starts." )]
		public float DragSpatialThreshold = 0.01f;
	
		/// <summary>
		/// The base speed of the pull back into the drag area. It is scaled by
		/// DragForceBackInAdjustment evaluated at ConstrainedTime.
		/// </summary>
		[Tooltip( "The Speed the camera is dragged back into the area defined in DragVertical and DragHorizontal." )]
		public float DragForceBackInSpeed = 1f;
	
		/// <summary>
		/// With the default curve the pull starts at zero when the camera leaves the drag area and
		/// reaches full speed after one second outside it.
		/// </summary>
		[Tooltip( "Adjustment to the DragForceBackInSpeed by time." )]
		public AnimationCurve DragForceBackInAdjustment = AnimationCurve.EaseInOut(0, 0, 1, 1);
	
		/// <summary>
		/// The default curve starts at 2 and eases to 1 at 0.3 seconds. Past its last key it stays
		/// at 1, so early drag movement is amplified up to double.
		/// </summary>
		[Tooltip( "Adjustment to the DragSpeed by time." )]
		public AnimationCurve DragTimedAdjustment = AnimationCurve.EaseInOut(0, 2, 0.3f, 1);
		Room _room;
	
		/// <summary>
		/// The z of the transform is captured the first time originalZ is read. Every clamp writes
		/// it back, so movement stays in one plane.
		/// </summary>
		bool _gotOriginalZ;
		float _originalZ;
	
		Camera _cam;
	
		/// <summary>
		/// Non-null while a focus tween runs. FocusOn uses it to stop a running tween before
		/// starting a new one.
		/// </summary>
		IEnumerator currentFocusOperation;
		bool draggingWasEnabled;
	
		/// <summary>
		/// Seconds the highlight outline takes to fade to transparent.
		/// </summary>
		private float fadeDuration = 2f;
	
		Physics2DRaycaster _raycaster;
		/// <summary>
		/// Multiplies the per-frame change in touch distance, measured in pixels, to get the change
		/// in orthographic size.
		/// </summary>
		[Tooltip( "Speed for changing the camera size on zooming in/out" )]
		public float orthoZoomSpeed = .5f;

		/// <summary>
		/// Lower bound of the clamp PinchToZoom applies after each change.
		/// </summary>
		[Tooltip( "The minimal orthographic size for zooming." )]
		public float orthoMin;

		/// <summary>
		/// Upper bound of the same clamp.
		/// </summary>
		[Tooltip( "The maximal orthographic size for zooming." )]
		public float orthoMax;
		
		#region properties
	
		/// <summary>
		/// Assigning this clamps through ConstraintTarget, which applies the room edges, any
		/// ActiveRestriction and originalZ.
		/// </summary>
		public Vector3 position { get{ return transform.position; } set{ transform.position = ConstraintTarget( value ); } }
	
		
		/// <summary>
		/// The edges depend on the view's half extents, so any size change must recompute them
		/// before the next clamp.
		/// </summary>
		public float size { get{ return cam.orthographicSize; }
		set{
			cam.orthographicSize = value;
			CalculateRestictions();
			}
		}
	
		/// <summary>
		/// A plain-field snapshot of position, size and any active restriction.
		/// </summary>
		public _CameraState state
		{
			get{
				_CameraState state = new _CameraState(); 
				state.positionX = position.x;
				state.positionY = position.y;		
				state.positionZ = position.z;
				state.size = cam.orthographicSize;
			
				if(_ActiveRestriction != null)
				{
					state.hasRestriction = true;
					state.restrictionCenterX = _ActiveRestriction.center.x;
					state.restrictionCenterY = _ActiveRestriction.center.y; 
					state.restrictionVertical = _ActiveRestriction.vertical; 
					state.restrictionHorizontal = _ActiveRestriction.horizontal; 
				}
				else
				{
					state.hasRestriction = false;
				}
			
				return state;
			}//get
			set{
			
				// Size is applied first, so the edges are recomputed before the position below is
				// clamped against them. The saved positionZ is ignored in favour of originalZ.
				size = value.size;
				position = new Vector3( value.positionX, value.positionY, originalZ );
			
				if( value.hasRestriction )
				{
					CameraRestriction restriction = new CameraRestriction();
					restriction.center = new Vector3( value.restrictionCenterX, value.restrictionCenterY );
					restriction.vertical = value.restrictionVertical;
					restriction.horizontal = value.restrictionHorizontal;
				
					_ActiveRestriction = restriction;
				}
				else
				{
					_ActiveRestriction = null;
					CalculateRestictions();
				}
			
			}//set
		}//state
	
		#endregion
		
	
		/// <summary>
		/// Places the camera at once, clamped. Clearing follow stops Update from chasing the
		/// followed entity afterwards.
		/// </summary>
		public void JumpToGameObject( string gameObjectName )
		{
			GameObject goTarget = GameObject.Find( gameObjectName );
		
			if( goTarget == null )
			{
				Debug.LogError( "JumpToGameObject could not find a GameObject name '" + gameObjectName + "'." );
				return;
			}
		
			follow = false;
		
			Vector3 targetPos = goTarget.transform.position;
			targetPos.z = originalZ;
		
			position = targetPos;
		
		}
	
		/// <summary>
		/// Tweens to the object's position over transitionTime and keeps the current size. It logs
		/// an error and does nothing if no object has that name.
		/// </summary>
		public void MoveToGameObject( string gameObjectName, float transitionTime, System.Action doAfter = null )
		{
			GameObject goTarget = GameObject.Find( gameObjectName );
		
			if( goTarget == null )
			{
				Debug.LogError( "MoveToGameObject could not find a GameObject name '" + gameObjectName + "'." );
				return;
			}
		
			follow = false;
		
			FocusOn( goTarget.transform.position , size, transitionTime, doAfter );
		}
	
		public void MoveToGameObject( GameObject obj, float transitionTime, System.Action doAfter = null )
		{
			follow = false;
		
			FocusOn( obj.transform.position , size, transitionTime, doAfter );
		}
	
		/// <summary>
		/// For example, with DragSpeed 3 this gives 6 at dragTime 0 and 3 from 0.3 seconds on.
		/// </summary>
		float AdjustedDragSpeed{ get{ return DragTimedAdjustment.Evaluate( dragTime ) * DragSpeed; } }

		/// <summary>
		/// False when the room bounds are narrower or shorter than the view, because the edges then
		/// cross.
		/// </summary>
		public bool RestrictionValid{ get{ return leftEdge <= rightEdge && bottomEdge <= topEdge; } }
	
		public Rect CameraRestriction{ get{ return Rect.MinMaxRect( leftEdge, topEdge, rightEdge, bottomEdge ); } }
	
		public Rect CameraDragRestriction{ get{ return Rect.MinMaxRect( leftDragEdge, topDragEdge, rightDragEdge, bottomDragEdge ); } }
	
		/// <summary>
		/// Looked up in the parents on first use and cached. CalculateRestictions needs it to
		/// offset every edge.
		/// </summary>
		Room room
		{
			get{ if( _room == null ) _room = GetComponentInParent< Room >(); return _room; }
		}
	
		public Camera cam
		{
			get{ if( _cam == null ) _cam = GetComponent< Camera >(); return _cam; }
		}
	
		/// <summary>
		/// When a Content instance exists, the camera starts disabled and stays inactive until
		/// something enables it, such as SetActiveCamera. Removing the handler before adding it
		/// keeps a single subscription per instance.
		/// </summary>
		void Awake()
		{
			if( Content.Instance != null )
			{
				enabled = false;
			}

			Cameras.Add( this );
			
			Content.AnyRoomChangeEvent -= HandleRoomChange;
			Content.AnyRoomChangeEvent += HandleRoomChange;
		}

		/// <summary>
		/// Clearing both flags ends any scene drag that began in the previous room. Update then
		/// stops moving toward the drag target and the force-back resumes.
		/// </summary>
		public void HandleRoomChange( ChangeRoomEventData data )
		{
			_inSceneDrag = false;
			inSceneDragDetection = false;
		}

		/// <summary>
		/// Enabling this camera runs OnEnable, which turns on the Camera and raycaster. Each
		/// disabled camera runs OnDisable, which turns them off.
		/// </summary>
		public void SetActiveCamera()
		{
			foreach( SystemCamera otherCamera in Cameras )
				otherCamera.enabled = otherCamera == this;
		}
	
		/// <summary>
		/// Renders one frame into the texture with a temporary culling mask. It then restores the
		/// target texture and the mask so normal rendering continues.
		/// </summary>
		public void TakeScreenShot( RenderTexture texture, LayerMask mask )
		{
			cam.targetTexture = texture;
			int cullingMaskBefore = cam.cullingMask;
			
			cam.cullingMask = mask;
			cam.Render();
			cam.targetTexture = null;
			
			cam.cullingMask = cullingMaskBefore;
		}
	
		public void TakeScreenShot( RenderTexture texture )
		{
			cam.targetTexture = texture;
			int cullingMaskBefore = cam.cullingMask;
			
			cam.Render();
			cam.targetTexture = null;
			
			cam.cullingMask = cullingMaskBefore;
		}

		/// <summary>
		/// The dragging state is saved only when no tween is running. A running tween has already
		/// set draggingEnabled to false, so saving then would record false and leave dragging off
		/// after the tweens end.
		/// </summary>
		public void FocusOn( Vector3 pos, float zoom, float time = 1f, System.Action doAfter = null )
		{
			if( currentFocusOperation != null )
				StopCoroutine( currentFocusOperation );
			else
				draggingWasEnabled = draggingEnabled;
			
			currentFocusOperation = FocusOnCoroutine( pos, zoom, time, doAfter );
			StartCoroutine( currentFocusOperation );
		}

		/// <summary>
		/// Writes through the position and size setters every frame, so each step is clamped and
		/// the edges follow the changing size. Dragging is restored before doAfter runs.
		/// </summary>
		IEnumerator FocusOnCoroutine( Vector3 pos, float zoom, float time = 1f, System.Action doAfter = null )
		{
			//disable autofollow
			follow = false;
		
			//disable drag
			// Dragging stays off for the whole tween and is restored afterwards to the value saved
			// when no tween was running.
			draggingEnabled = false;
	
			Vector3 startPos = position;
			float startZoom = size;
			float passedTime = 0f;
		
			// Clamps the destination to the drag area, so the tween ends where the force-back in
			// Update will not move it again.
			if( ConstrainDrag )
				pos = ConstraintDragTarget( pos );
		
			while( passedTime <= time )
			{
				// For example, with time 2 at passedTime 1, the default ease-in-out curve gives
				// 0.5, so the camera is halfway. The z from the Lerp is replaced by originalZ in
				// the setter.
				position = Vector3.Lerp( startPos, pos, TransitionPositionAdjustment.Evaluate( passedTime / time ) );
				size = Mathf.Lerp( startZoom, zoom, TransitionZoomAdjustment.Evaluate( passedTime / time ) );
				yield return null;
				passedTime += Time.deltaTime;
			}
		
			// The loop exits once passedTime exceeds time, and the last curve value it used may be
			// below 1. This snaps to the exact destination.
			position = pos;
			size = zoom;
		
			currentFocusOperation = null;
		
			draggingEnabled = draggingWasEnabled;
		
			if( doAfter != null )
				doAfter();
		}

		/// <summary>
		/// Projects the pixel rect's corners into world space to get the half view size. That size
		/// is then subtracted from both ends of the room and drag ranges, which are offset by the
		/// room's position.
		/// </summary>
		void CalculateRestictions()
		{
			Vector3 p2 = cam.ScreenToWorldPoint( new Vector3( cam.pixelRect.xMax, cam.pixelRect.yMax, 0 ) );
			Vector3 p1 = cam.ScreenToWorldPoint( new Vector3( cam.pixelRect.xMin, cam.pixelRect.yMin, 0 ) );

			screenHorizontal = ( ( p2.x - p1.x ) / 2);
			screenVertical = ( ( p2.y - p1.y ) / 2);

			rightEdge = room.transform.position.x + horizontal.y - screenHorizontal;
			leftEdge = room.transform.position.x + horizontal.x + screenHorizontal;
			topEdge = room.transform.position.y + vertical.y - screenVertical;
			bottomEdge = room.transform.position.y + vertical.x + screenVertical;
		
			rightDragEdge = room.transform.position.x + DragHorizontal.y - screenHorizontal;
			leftDragEdge = room.transform.position.x + DragHorizontal.x + screenHorizontal;
			topDragEdge = room.transform.position.y + DragVertical.y - screenVertical;
			bottomDragEdge = room.transform.position.y + DragVertical.x + screenVertical;
		}
	
		/// <summary>
		/// Reads the transform z only once, so later position writes cannot change the plane the
		/// camera stays on.
		/// </summary>
		float originalZ
		{
			get
			{
				if( !_gotOriginalZ )
					_originalZ = transform.position.z;
			
				_gotOriginalZ = true;
			
				return _originalZ;
			}
		}

		/// <summary>
		/// The edges must exist before the first clamp. The raycaster mirrors enabled, which Awake
		/// may already have cleared.
		/// </summary>
		void Start()
		{
			CalculateRestictions();
			transform.position = ConstraintTarget( transform.position );
		
			Dragable.AnyDragEnd += ResetInteraction;
		
			raycaster.enabled = enabled;
		}
	
		/// <summary>
		/// Unsubscribes from both static events, so they do not keep calling a destroyed camera.
		/// </summary>
		void OnDestroy()
		{
			Cameras.Remove( this );
		
			Dragable.AnyDragEnd -= ResetInteraction;
		
			Content.AnyRoomChangeEvent -= HandleRoomChange;
		}
	
		Physics2DRaycaster raycaster
		{
			get{ if( _raycaster == null ) _raycaster = GetComponent< Physics2DRaycaster >(); return _raycaster; }
		}
	
		/// <summary>
		/// Stops both coroutines explicitly and nulls their fields, so the setters and OnEnable see
		/// none running and start fresh ones.
		/// </summary>
		void OnDisable()
		{
			raycaster.enabled = false;
			cam.enabled = false;

			if( DragSceneDetectionCoroutine != null )
				StopCoroutine( DragSceneDetectionCoroutine );
			if( PinchToZoomCoroutine != null )
				StopCoroutine( PinchToZoomCoroutine );
			DragSceneDetectionCoroutine = null;
			PinchToZoomCoroutine = null;
		}
	
		/// <summary>
		/// Recomputes the edges and snaps to the player's camera target when following. Without a
		/// Content instance it returns early, so neither the drag nor the zoom coroutine starts.
		/// </summary>
		void OnEnable()
		{
			cam.enabled = true;
				
			raycaster.enabled = true;
			CalculateRestictions();

			if (Content.Instance == null)
			{
				return;
			}

			if( follow && Content.Instance.PlayerEntity != null && Content.Instance.PlayerEntity.entity != null )
			{
				if(Content.Instance.PlayerEntity.entity.cameraTarget != null)
				{
					target = Content.Instance.PlayerEntity.entity.cameraTarget.position;
				}
				else
				{
					target = Content.Instance.PlayerEntity.position;
				}
				position = target;
			}
		
			if( _draggingEnabled )
			{
				DragSceneDetectionCoroutine = DragSceneDetection();
				StartCoroutine( DragSceneDetectionCoroutine );
			}
		
			if( zoomEnabled )
			{
				PinchToZoomCoroutine = PinchToZoom();
				StartCoroutine( PinchToZoomCoroutine );
			}
		}
	
		IEnumerator DragSceneDetectionCoroutine;
	
		[Tooltip( "If checked the scene can be moved by dragging." )]
		public bool _draggingEnabled;

		[Tooltip( "If checked the direction of the drag will be inverted." )]
		public bool invertDragging;
		
		/// <summary>
		/// Turning dragging on starts detection only if none is running. Both on and off clear the
		/// drag flags, so a stale drag does not carry over.
		/// </summary>
		public bool draggingEnabled
		{
			get{ return _draggingEnabled; }
			set{
				_draggingEnabled = value;
			
				if( value )
				{
					if( DragSceneDetectionCoroutine == null )
					{
						inSceneDragDetection = false;
						_inSceneDrag = false;
						DragSceneDetectionCoroutine = DragSceneDetection();
						StartCoroutine( DragSceneDetectionCoroutine );
					}
				}
				else
				{
					if( DragSceneDetectionCoroutine != null )
					{
						StopCoroutine( DragSceneDetectionCoroutine );
						inSceneDragDetection = false;
					 	_inSceneDrag = false;
						DragSceneDetectionCoroutine = null;
					}
				}
			}
		}
	
		/// <summary>
		/// interactionStart is true from a pointer press until its release. dragTime is shared by
		/// scene drags and object drag edge scrolling, and ResetInteraction zeroes it.
		/// </summary>
		private bool interactionStart;
		private float dragTime;
	
		/// <summary>
		/// Runs when any Dragable drag ends. Pinning target to the current position stops the
		/// camera where it is.
		/// </summary>
		void ResetInteraction( Dragable drag, Vector3 pos )
		{
			target = position;
			dragTime = 0f;
		
			inObjectDrag = false;
		}
	
		/// <summary>
		/// inSceneDragDetection spans press to release and suspends the force-back in Update.
		/// _inSceneDrag becomes true once the press outlasts DragDurationThreshold, which lets
		/// Update move toward target even when not following.
		/// </summary>
		private bool inSceneDragDetection;
		private bool _inSceneDrag;
		public bool inSceneDrag{ get{ return _inSceneDrag; } }
	
		public bool cameraMoving
		{
			// Compares only x and y, because the Vector2 conversion drops z.
			get { Debug.Log(Vector2.Distance (target, position)); return Vector2.Distance (target, position) > float.Epsilon; }
		}
	
		/// <summary>
		/// Runs each frame as a small state machine: idle until a press that is not an object drag,
		/// then tracking the press, then resetting on release. It moves target by pointer deltas
		/// converted to world space.
		/// </summary>
		IEnumerator DragSceneDetection()
		{  
			// Computed once when the coroutine starts, so a later screen resize keeps the old
			// tolerance until detection restarts.
			float tolerance = Screen.width * DragSpatialThreshold;
			bool xStarted = false;
			bool yStarted = false;
		
			float lastMouseX = 0f;
			float lastMouseY = 0f;
		
			while( true )
			{
				if( !Content.InteractionLock )
				{
					if (!interactionStart) 
					{
						if( EvilInput.pointerPresent && !Dragable.inDrag )
						{
							inSceneDragDetection = true;
							interactionStart = true;
							dragTime = Time.deltaTime;
							lastMouseX = EvilInput.pointerPosition.x; 
							lastMouseY = EvilInput.pointerPosition.y;
						
							dragTime = 0f;
						}
						else
						{
							if( _inSceneDrag )
								_inSceneDrag = false;
						}
					} else {
						// Once the pointer is released or an object is dragged, the drag state is
						// reset and target is eased a quarter of the way toward position.
						if( !EvilInput.pointerPresent || Dragable.inDrag  )
						{
							// For example, with position 0 and target 8, target becomes 2. The
							// continue skips the yield, so in the same frame the idle branch runs
							// and clears _inSceneDrag.
							target = Vector3.Lerp( position, target, 0.25f );
							interactionStart = false;
							xStarted = false;
							yStarted = false;
							inSceneDragDetection = false;
							continue;
						}
						else
						{
							dragTime += Time.deltaTime;
						
							// Before the threshold, the press only accumulates time and target is
							// left alone.
							if( dragTime > DragDurationThreshold )
							{
								_inSceneDrag = true;
							
								//following horizontal dragging
								if( xStarted || Mathf.Abs( EvilInput.pointerPosition.x - lastMouseX ) > tolerance )
								{
									// The previous x is paired with the current y, so only
									// horizontal pointer motion contributes. Once xStarted is set,
									// every later frame counts without the tolerance test. A
									// rightward pointer move gives a positive delta unless
									// invertDragging flips it.
									Vector3 delta = cam.ScreenToWorldPoint( EvilInput.pointerPosition ) - cam.ScreenToWorldPoint( new Vector3( lastMouseX, EvilInput.pointerPosition.y ) );
								
									if( invertDragging )
										delta = -delta;
								
									// dragTime is already above DragDurationThreshold here. With
									// the default curve the factor falls toward 1 by 0.3 seconds
									// and stays at 1 after.
									target += DragTimedAdjustment.Evaluate( dragTime ) * delta;
									lastMouseX = EvilInput.pointerPosition.x;
								
									xStarted = true;
								}
						
								//following vertical dragging
								if( yStarted || Mathf.Abs( EvilInput.pointerPosition.y - lastMouseY ) > tolerance  )
								{
									// Mirrors the horizontal case, using the previous y with the
									// current x so only vertical motion counts.
									Vector3 delta = cam.ScreenToWorldPoint( EvilInput.pointerPosition ) - cam.ScreenToWorldPoint( new Vector3( EvilInput.pointerPosition.x, lastMouseY) );
								
									if( invertDragging )
										delta = -delta;
								
									target += DragTimedAdjustment.Evaluate( dragTime ) * delta;
									lastMouseY = EvilInput.pointerPosition.y;
								
									yStarted = true;
								}
							}
						}
					}
				}//Content.InteractionLock
			
				yield return null;
			}
		}
	
		/// <summary>
		/// Enables three things: the drag area clamp for followed targets, the clamp on focus
		/// destinations, and the timed force-back in Update.
		/// </summary>
		[Tooltip( "If checked the Drag will be forced back into the area defined by DragVertical and DragHorizontal." )]
		public bool ConstrainDrag;
	
		[Tooltip( "The veritical limits the Camera can rest in / is forced back into." )]
		public Vector2 DragVertical;
		
		[Tooltip( "The horizontal limits the Camera can rest in / is forced back into." )]
		public Vector2 DragHorizontal;
	
		/// <summary>
		/// Cleared by default, in which case EntityToFollow falls back to the player entity.
		/// </summary>
		[SerializeField] Entity _EntityToFollow;
		/// <summary>
		/// Also clears IsStatic, because Update would otherwise return before following.
		/// </summary>
		public void SetFollowTarget( Entity e )
		{
			_EntityToFollow = e;
			follow = true;
			IsStatic = false;
		}

		public Entity EntityToFollow
		{
			get
			{
				// When no entity is set, falls back to the player entity, if there is one.
				if( _EntityToFollow == null )
				{
					if( Content.Instance != null && Content.Instance.PlayerEntity != null && Content.Instance.PlayerEntity.entity != null )
						return Content.Instance.PlayerEntity.entity;
					else
						return null;
				}
				else
					return _EntityToFollow;
			}
		}

		/// <summary>
		/// inObjectDrag makes edge scrolling reset dragTime only once per object drag.
		/// ConstrainedTime counts the seconds spent outside the drag area and drives the force-back
		/// curve.
		/// </summary>
		private bool inObjectDrag;
		private float ConstrainedTime;

		/// <summary>
		/// The entity is followed only while dragging is disabled. With dragging enabled, target
		/// comes from DragSceneDetection instead. Movement is then applied, followed by the
		/// force-back.
		/// </summary>
		void Update()
		{
			if (IsStatic)
			{
				return;
			}
		
			// The default step. Edge scrolling during an object drag replaces it with the
			// time-adjusted drag speed.
			float s = speed * Time.deltaTime;
		
			if( follow )
			{
				//following current player - not dragging
				if( !draggingEnabled && EntityToFollow != null )
				{
					if(EntityToFollow.cameraTarget != null)
					{
						target = EntityToFollow.cameraTarget.position;
					}
					else
						target = EntityToFollow.transform.position;

					target = ConstraintTarget( target );
				}
				else if( Dragable.inDrag )
				{
					// horizontalScrolled holds the x fraction and is tested against
					// horizontalScrollTolerance. With 0.2, the left and right fifths scroll.
					float horizontalScrolled = EvilInput.pointerPosition.x / Screen.width;
					// For example, a pointer at y 100 on a screen 1080 high gives about 0.09. That
					// is below 0.2, so the view scrolls vertically.
					float verticalScrolled = EvilInput.pointerPosition.y / Screen.height;
					// Starting from the current position keeps any axis outside the edge bands
					// still.
					target = position;
				
					// The world point under the pointer. On each scrolling axis the camera heads
					// for that coordinate.
					Vector3 dragPosition = cam.ScreenToWorldPoint( EvilInput.pointerPosition );
				
					dragTime += Time.deltaTime;
				
					//forcing in target direction
					if( horizontalScrolled < horizontalScrollTolerance || 1f - horizontalScrolled < horizontalScrollTolerance )
					{
						target.x = dragPosition.x;
					
						if( !inObjectDrag )
						{
							inObjectDrag = true;
							dragTime = 0f;
						}
					}
				
					if( verticalScrolled < verticalScrollTolerance || 1f - verticalScrolled < verticalScrollTolerance )
					{
						target.y = dragPosition.y;
					
						if( !inObjectDrag )
						{
							inObjectDrag = true;
							dragTime = 0f;
						}
					}
				
					s = AdjustedDragSpeed * Time.deltaTime;
				
					target = ConstraintTarget( target );
				}
			}//follow
		
			// The position setter clamps each step to the room edges as well.
			if( follow && ConstrainDrag )
				position = Vector3.MoveTowards( position, ConstraintDragTarget( target ), s );
			else if( follow || inSceneDrag )
				position = Vector3.MoveTowards( position, target, s );
		
		
			// The force-back runs only when no press is being tracked, so a drag can push past the
			// drag area and is pulled back after release. Because ConstrainedTime keeps growing
			// while the press is held, the curve is already advanced when the pull begins.
			if( ConstrainDrag )
			{
				if( !inSceneDragDetection )
				{
					if( NeedToConstraintDragTarget( position ) )
					{
						// target is moved too, so following toward an outside target does not
						// fight the pull back.
						target = ConstraintDragTarget( position );
				
						ConstrainedTime += Time.deltaTime;
						position = Vector3.MoveTowards( position, target, DragForceBackInSpeed * DragForceBackInAdjustment.Evaluate( ConstrainedTime ) * Time.deltaTime );
					}
					else
						ConstrainedTime = 0f;
				}
				else
					ConstrainedTime += Time.deltaTime;
			}
		
		}
	
		/// <summary>
		/// Applies the room edges, then any ActiveRestriction, then originalZ. If the edges cross,
		/// the lower bound wins because it is checked second. For example, with leftEdge 2 and
		/// rightEdge -2, a point at 0 ends at 2.
		/// </summary>
		Vector3 ConstraintTarget( Vector3 point )
		{
			if( point.x > rightEdge )
				point.x = rightEdge;
			if( point.x < leftEdge )
				point.x = leftEdge;
			if( point.y > topEdge )
				point.y = topEdge;
			if( point.y < bottomEdge )
				point.y = bottomEdge;

			if (ActiveRestriction != null)
			{
				point.x = Mathf.Clamp (point.x, ActiveRestriction.MinX, ActiveRestriction.MaxX);
				point.y = Mathf.Clamp (point.y, ActiveRestriction.MinY, ActiveRestriction.MaxY);
			}
		
			point.z = originalZ;
		
			return point;
		}
	
		/// <summary>
		/// Clamps only to the drag area. A result assigned through position is then also clamped by
		/// ConstraintTarget.
		/// </summary>
		Vector3 ConstraintDragTarget( Vector3 point )
		{
			if( point.x > rightDragEdge )
				point.x = rightDragEdge;
			if( point.x < leftDragEdge )
				point.x = leftDragEdge;
			if( point.y > topDragEdge )
				point.y = topDragEdge;
			if( point.y < bottomDragEdge )
				point.y = bottomDragEdge;
		
			point.z = originalZ;
		
			return point;
		}
	
		/// <summary>
		/// Uses the same four tests as ConstraintDragTarget and returns true as soon as any one
		/// fails.
		/// </summary>
		bool NeedToConstraintDragTarget( Vector3 point )
		{
			if( point.x > rightDragEdge )
				return true;
			if( point.x < leftDragEdge )
				return true;
			if( point.y > topDragEdge )
				return true;
			if( point.y < bottomDragEdge )
				return true;
		
			return false;
		}
	
		#region Outline
	
		/// <summary>
		/// Setting it to false destroys the outline camera, texture and material, and the lazy
		/// getters recreate them on next use. Setting it to true creates nothing until the next
		/// OnRenderImage.
		/// </summary>
		bool _highlight;
		bool highlight
		{
			get{ return _highlight; }
			set
			{
				if( value != _highlight )
				{
					_highlight = value;
				
					if( !_highlight )
					{
						// Releasing first frees the texture's GPU memory before the object itself
						// is destroyed.
						temporaryRenderTexture.Release();
						Destroy( outlineCamera.gameObject );
						Destroy( temporaryRenderTexture );
						Destroy( outlineMaterial );
					}
				}
			}
		}
	
		Camera _outlineCamera;
		/// <summary>
		/// Created on first use as a disabled child copy of this camera. It renders only when
		/// called, clears to black, culls to the Outline layer and draws into the temporary
		/// texture.
		/// </summary>
		Camera outlineCamera
		{
			get
			{
				if( _outlineCamera == null )
				{
					GameObject go = new GameObject();
					go.transform.parent = cam.transform;
					go.transform.localPosition = Vector3.zero;
					_outlineCamera = go.AddComponent< Camera >();
					_outlineCamera.enabled = false;
					_outlineCamera.CopyFrom( cam );
					_outlineCamera.clearFlags = CameraClearFlags.SolidColor;
					_outlineCamera.backgroundColor = Color.black;
					_outlineCamera.cullingMask = 1 << LayerMask.NameToLayer( "Outline" );
					_outlineCamera.targetTexture = temporaryRenderTexture;
				}
			
				return _outlineCamera;
			}	
		}
	
		Shader _outlineShader;
		Shader outlineShader
		{
			get
			{
				if( _outlineShader == null )
					_outlineShader = Shader.Find("Outline/SpriteOutline");
			
				return _outlineShader;
			}
		}
	
		Shader _baseShader;
		Shader baseShader 
		{
			get
			{
				if( _baseShader == null )
					_baseShader = Shader.Find("Outline/PlainWhiteCutout");
			
				return _baseShader;
			}
		}
	
		Material _outlineMaterial;
		/// <summary>
		/// Takes its colour and thickness from Content.Instance when it is created. Highlight then
		/// animates the colour.
		/// </summary>
		Material outlineMaterial
		{
			get
			{
				if( _outlineMaterial == null )
				{
					_outlineMaterial = new Material( outlineShader );
					_outlineMaterial.color = Content.Instance.outlineColor;
					_outlineMaterial.SetInt( "_Outline", Content.Instance.outlineThickness );
				}
			
				return _outlineMaterial;
			}
		}
	
		RenderTexture _temporaryRenderTexture;
		/// <summary>
		/// Sized to the screen when first created and has no depth buffer.
		/// </summary>
		RenderTexture temporaryRenderTexture
		{
			get
			{
				if( _temporaryRenderTexture == null )
					_temporaryRenderTexture = new RenderTexture( Screen.width, Screen.height, 0, RenderTextureFormat.Default );
			
				return _temporaryRenderTexture;
			}
		}
	
		/// <summary>
		/// Restarts the fade from full colour. Stopping the old coroutine leaves highlight true, so
		/// the outline resources stay alive.
		/// </summary>
		public void StartHighlight()
		{
			if( highlightCoroutine != null )
			{
				StopCoroutine( highlightCoroutine );
				highlightCoroutine = null;
			}
		
			highlightCoroutine = StartCoroutine( Highlight() );
		}
	
		Coroutine highlightCoroutine;
		/// <summary>
		/// Fades the alpha of the outline colour down to 0. Setting highlight to false at the end
		/// destroys the outline resources.
		/// </summary>
		IEnumerator Highlight()
		{
			Debug.Log("Started Highlight Coroutine");
			highlight = true;
		
			float t = 0;
			Color startColor = Content.Instance.outlineColor;
			Color endColor = new Color( startColor.r, startColor.g, startColor.b, 0f );
		
			while( t < 1 )
			{
				// With fadeDuration 2 the fade takes about 2 seconds.
				t += ( Time.deltaTime / fadeDuration );
				outlineMaterial.color = Color.Lerp( startColor, endColor, t );
				yield return null;
			}
		
			outlineMaterial.color = endColor;
			highlight = false;
			Debug.Log("Finished Highlight Coroutine");

		}
	
		/// <summary>
		/// Copies the frame unchanged. While highlighting, it renders the outline layer with the
		/// plain white replacement shader into the temporary texture, then blits the source again
		/// through the outline material, which reads that texture as _OutlineTex.
		/// </summary>
		void OnRenderImage( RenderTexture source, RenderTexture destination )
		{
			Graphics.Blit( source, destination );
		
			if( highlight )
			{
				temporaryRenderTexture.DiscardContents();
				outlineCamera.RenderWithShader( baseShader, string.Empty );
			
				outlineMaterial.SetTexture( "_OutlineTex", temporaryRenderTexture );
				Graphics.Blit( source, destination, outlineMaterial );
			}
		}//render
	
		#endregion

		/// <summary>
		/// Places the camera at once, clamped, on the player's camera target if it has one,
		/// otherwise on the player's position.
		/// </summary>
		public void FocusPlayer()
		{
			if(Content.Instance.PlayerEntity.entity.cameraTarget != null)
			{
				position = Content.Instance.PlayerEntity.entity.cameraTarget.position;
			}
			else
			{
				position = Content.Instance.PlayerEntity.position;
			}
		}

		/// <summary>
		/// Read by OnEnable to decide whether pinch zoom starts.
		/// </summary>
		[SerializeField]
		private bool _zoomEnabled;

		/// <summary>
		/// Starts pinch zoom only if none is running, and stops it when turned off.
		/// </summary>
		public bool zoomEnabled
		{
			get{ return _zoomEnabled; }
			set{
				_zoomEnabled = value;
			
				if( value )
				{
					if( PinchToZoomCoroutine == null )
					{
						PinchToZoomCoroutine = PinchToZoom();
						StartCoroutine( PinchToZoomCoroutine );
					}
				}
				else
				{
					if( PinchToZoomCoroutine != null )
					{
						StopCoroutine( PinchToZoomCoroutine );
						PinchToZoomCoroutine = null;
					}
				}
			}
		}//enabled

		IEnumerator PinchToZoomCoroutine;

		/// <summary>
		/// Bringing the touches closer increases the size, which zooms out. For example, touches
		/// that were 300 pixels apart and are now 200 give +100, which becomes +50 with a speed of
		/// 0.5. The clamp then goes through the size setter, so the edges are recomputed.
		/// </summary>
		IEnumerator PinchToZoom()
		{
			while( true )
			{
				// Runs only with exactly two touches.
				if( Input.touchCount == 2 && !Content.InteractionLock )
				{
					// Store both touches.
					Touch touchZero = Input.GetTouch( 0 );
					Touch touchOne = Input.GetTouch( 1 );

					// Find the position in the previous frame of each touch.
					Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
					Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

					// Find the magnitude of the vector (the distance) between the touches in each frame.
					float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
					float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

					// Find the difference in the distances between each frame.
					float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

					// ... change the orthographic size based on the change in distance between the touches.
					cam.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
			
					//Clamping between min an max pinchzoom
					size = Mathf.Clamp( cam.orthographicSize, orthoMin, orthoMax );
				}

				yield return null;
			}
		}//Coroutine
	}
}
