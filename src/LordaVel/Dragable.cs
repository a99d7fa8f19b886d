using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using LordaVel;

#if DRAGABLE_DELEGATE_REPEAT // declared in Converters.cs, inside namespace LordaVel
public delegate void DragEvent (Dragable drag, Vector3 position);
#endif

namespace LordaVel
{

public class Dragable : MonoBehaviour, IGestureDetector, IEntityBehaviour
{
	
	private Entity _entity;
	public MonoBehaviour component { get {return this;} }
	public string description { get { return "draggable";}}
	
	public Entity entity 
	{ 
		get 
		{ 			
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
	
	
	// some very global accessors about current drag state.
	private static Dragable _currentlyDragged = null;
	public static Dragable currentlyDragged
	{
		get
		{
			return _currentlyDragged;
		}
	}

	public static bool inDrag {
		get {
			return currentlyDragged != null;
		}
	}

	public bool isDragged
	{
		get
		{
			return currentlyDragged == this;
		}
	}

	private Vector3 _DragOffset;
	private Rigidbody2D _attachedRigidbody;
	
	private Collider2D _attachedCollider;
	




	// controlling behaviour in this gesture.
	[Tooltip("If checked to disable dragging.")]
	public bool isDragable = true;
	[Tooltip("Whether the object should keep the original offset of the click or move the objects pivot to the point of the click.")]
	public bool UseDragOffset = true;
	[Tooltip("The minimum number of pixels that a pointer needs to move in order to cause the interaction to be interpreted as an drag.")]
	public float DragThreshold = 4.0f;

	public void SetDragged(bool value = true)
	{
		if ( !value && isDragged )
		{
			_currentlyDragged = null;
			// Ending a drag reports the current pointer position converted to world space.
			OnDragEnd(Content.Instance.Camera.cam.ScreenToWorldPoint( EvilInput.pointerPosition ) );
		}
		else if (value)
		{
			if (isDragged) return;
			if (inDrag)
			{
				// Only one object is dragged at a time, so starting one ends the previous.
				currentlyDragged.SetDragged (false);
			}
			// Carries on a drag begun elsewhere (an inventory entry): the pivot follows the pointer
			// through Detect until the pointer is released.
			CurrentInteractionHadDragEvent = false;
			_DragOffset = Vector3.zero;
			_currentState = GestureDectectionState.DecidedTrue;
			_currentlyDragged = this;
			OnDragStart(transform.position);
			StartCoroutine(FollowPointer());
		}
	}

	IEnumerator FollowPointer()
	{
		while (isDragged && _currentState == GestureDectectionState.DecidedTrue)
		{
			Detect(new PointerEventData(EventSystem.current) { position = EvilInput.pointerPosition });
			yield return null;
		}
	}
	
	
	// Event triggering

	[Tooltip("Indicates if a OnDrop GameEvent should be triggerd by the corresponding DropArea.")]        
	public bool TriggerDrop = true;
	[Tooltip("Indicates if the OnHooverEnter and OnHooverLeave GameEvents should be triggered by the corresponding DropArea.")]        
	public bool TriggerHoover = true;

	
	public static event DragEvent AnyDragStart;
	private bool pausedDrag;
	public event DragEvent DragStart;
	protected virtual void OnDragStart (Vector3 position)
	{
		DragEvent handler = DragStart;
		if (handler != null)
		{
			handler(this, position);
		}
		handler = AnyDragStart;
		if (handler != null)
		{
			handler(this, position);
		}
	}
	
	public static event DragEvent AnyDragEnd;
	public event DragEvent DragEnd;
	protected virtual void OnDragEnd (Vector3 position)
	{
		DragEvent handler = DragEnd;
		if (handler != null)
		{
			handler(this, position);
		}
		handler= AnyDragEnd;
		if (handler != null)
		{
			handler(this, position);
		}
	}

	[SerializeField]
	[Tooltip("Types of DropAreas that can be targeted. The decision will be made according to the Accepted Drag Types of the DropArea.")]
	public List<string> DragTypes = new List<string>();
	
	[Tooltip("The final proportional enlargement when dragging. I.e. a value of 1.1 would enlarge the object by 10 percent when EnlargeOnDrag is enabled.")]
	public float DragEnlarge = 1.1f;
	[Tooltip("The Time it takes the object to enlarge into dragging size.")]
	public float EnlargeTime = 0.1f;
	[Tooltip("The Time it takes to object to shrink back into its resting time after drag enlargement.")]
	public float ShrinkTime = 0.1f;
	


	void Start ()
	{
		DragEnd += StartClampAnimation;
		if (attachedRigidbody != null)
		{
			// Kinematic bodies and trigger colliders let dragged objects pass through others
			// without physics pushing them.
			attachedRigidbody.isKinematic = true;
		}

		if (attachedCollider != null)
		{
			attachedCollider.isTrigger = true;
		}
		
		if (_constraint == null)
		{
			_constraint = GetComponent<IConstrainPosition>();
		}
	}
	
	public bool GestureEnabled {
		get { return isActiveAndEnabled && isDragable; }
		set { isDragable = value; }
	}
	
	public Rigidbody2D attachedRigidbody { 
		get {
			return entity.attachedRigidbody2D;
		}
	}
	
	public Collider2D attachedCollider { 
		get {
			return entity.attachedCollider2D;
		}
	}
	
	
	// You can use a IConstrainPosition interface component to limit the dragging. E.g. keep the dragged object in parts of the screen.
	[Tooltip("The constraint applied to the dragging. (The GO needs an IConstraint component for this to work).")]
	public GameObject dragConstraint;
	private IConstrainPosition _constraint;
	private IConstrainPosition constraint
	{
		get
		{
			if (_constraint == null && dragConstraint != null)
			{
				_constraint = dragConstraint.GetComponent<IConstrainPosition>();
			}
			// Without a constraint the current room limits the drag.
			if (_constraint == null)
			{
				_constraint = Content.Instance.CurrentRoom;
			}
			return _constraint;
		}
	}
	

	
	[Tooltip("If checked the global blocking will be ignored.")]
	public bool ignoreBlocking = false;
	
	[Tooltip("If checked the object snapped to this will also be dragable.")]
	[SerializeField]
	private bool _ExposeToSnapped;
	public bool ExposeToSnapped{ get { return _ExposeToSnapped ;} }
	
	public bool resetStartPositiononDrop = false;
	Vector3 startPosition;
	
	
	[Tooltip("State to set when dragging ended.")]
	public EntityState RestState;
	[Tooltip("State to set while dragging.")]
	public EntityState DragState;
	
	[Tooltip("Whether or not the object should enlarge on drag.")]
	public bool EnlargeOnDrag = false;

	public void Awake ()
	{
		startPosition = transform.position;
	}


	public static bool CurrentInteractionHadDragEvent = false;



	private Vector3 PointerDownPos;
	public void PauseDrag()
	{ 
		pausedDrag = true;
	}
	public void ResumeDrag()
	{ 
		pausedDrag = false;
	}
	public void StartDetection (PointerEventData evtData)
	{
		if (UseDragOffset)
		{
			var worldPosition = evtData.pointerCurrentRaycast.worldPosition;
			// Offset keeps the object's z so dragging never changes depth.
			_DragOffset = entity.transform.position - new Vector3(worldPosition.x, worldPosition.y, transform.position.z);
		}
		else
		{
			_DragOffset = Vector3.zero;
		}

		PointerDownPos = Content.Instance.MainCamera.cam.ScreenToViewportPoint(evtData.position);
		_currentState = GestureDectectionState.Undediced;
	}

	private GestureDectectionState _currentState = GestureDectectionState.NotInitalized;
	
	// Process incoming input event events.
	public GestureDectectionState Detect (PointerEventData evtData)
	{
		if (_currentState == GestureDectectionState.Undediced) {
			Vector3 pointerPos = Content.Instance.MainCamera.cam.ScreenToViewportPoint(evtData.position);;
			
			// Distance is in viewport units, so the threshold is independent of screen resolution.
			if (Vector3.Distance (PointerDownPos, pointerPos) > Content.Instance.DragDetectionThreshold) {
				// Reset at drag start; a hovering behaviour sets it to suppress the drop on
				// release.
				CurrentInteractionHadDragEvent = false;
				if (EnlargeOnDrag)
					entity.Enlarge(DragEnlarge, EnlargeTime);
				entity.AbortClick();
				_currentState = GestureDectectionState.DecidedTrue;
				_currentlyDragged = this;
				if (DragState != null)
				{
					entity.currentEntityState = DragState;
				}
				OnDragStart(transform.position);
			}
		} else if (_currentState == GestureDectectionState.DecidedTrue && !pausedDrag) {
			var worldPosition = ScreenUtil.WorldPositionFromPointerEvent(evtData);
			
			// Calculate the new position of the object from the local position and the relative drag offset from the touch position
			var newPos = _DragOffset + new Vector3(worldPosition.x, worldPosition.y, entity.transform.position.z);
			
			if (constraint != null)
			{
				newPos = constraint.Constrain(newPos);
			}
			
			//setting the new position.
			entity.transform.position = newPos;
			
			// Pointer released during detection: ends the drag here, since StopDetection then only
			// sees Finished.
			if (!EvilInput.pointerPresent) {
				_currentlyDragged = null;
				if (EnlargeOnDrag)
					entity.Enlarge(1.0f, ShrinkTime);
				if (RestState != null)
				{
					entity.currentEntityState = RestState;
				}
				OnDragEnd(transform.position);
				if (!CurrentInteractionHadDragEvent && TriggerDrop) {
					if (DropArea.somethingHoovered) {
						DropArea.currentlyHoovered.ForceDrop(this);
					}
				}

				_currentState = GestureDectectionState.Finished;

				DropArea.ResetHoover();
			}
		}
		
		return _currentState;
	}
	
	//Stops the gesture detection.
	public void StopDetection (PointerEventData evtData)
	{
		if (_currentState == GestureDectectionState.DecidedTrue) {
			_currentlyDragged = null;
			if (RestState != null)
			{
				entity.currentEntityState = RestState;
			}
			if (resetStartPositiononDrop)
				transform.position = startPosition;
			if (EnlargeOnDrag)
				entity.Enlarge(1.0f, ShrinkTime);
			OnDragEnd(transform.position);
			if (TriggerDrop && DropArea.somethingHoovered) {
				DropArea.currentlyHoovered.ForceDrop(this);
			}
			_currentState = GestureDectectionState.Finished;
			DropArea.ResetHoover();
		}
		// Always returns to NotInitalized so the next StartDetection begins clean.
		_currentState = GestureDectectionState.NotInitalized;

		pausedDrag = false;
	}
	
	public GestureDectectionState CurrentState {
		get { return _currentState; }
	}









	// --------------------- Clamp back on screen animation ----------------

	public float clampBorder = 0.1f;
	public float clampAnimationSpeed = 1.0f;

	private Coroutine clampAnimationCoroutine;


	/// <summary>
	/// Subscribed to this object's DragEnd; restarts any running clamp so two never fight.
	/// </summary>
	void StartClampAnimation (Dragable drag, Vector3 position)
	{
		if (clampAnimationCoroutine != null)
		{
			StopCoroutine(clampAnimationCoroutine);
		}
		clampAnimationCoroutine = StartCoroutine(AnimateBackOnScreen());
	}

	IEnumerator AnimateBackOnScreen()
	{
		// Screen bounds inset by clampBorder in viewport units, e.g. 0.1 keeps the object inside
		// the middle 80 percent.
		Vector2 topRight = Content.Instance.MainCamera.cam.ViewportToWorldPoint(new Vector3( 1.0f - clampBorder, 1.0f - clampBorder, 0));
		Vector2 bottomLeft = Content.Instance.MainCamera.cam.ViewportToWorldPoint(new Vector3(clampBorder, clampBorder, 0));

		// Moves clampAnimationSpeed world units per frame per axis, so speed depends on frame
		// rate; target points keep the object's own z.
		while(entity.transform.position.x > topRight.x || 
			  entity.transform.position.y > topRight.y ||
			  entity.transform.position.x < bottomLeft.x ||
			  entity.transform.position.y < bottomLeft.y)
		{
			if (entity.transform.position.x > topRight.x)
			{
				entity.transform.position = Vector3.MoveTowards(entity.transform.position, new Vector3(topRight.x, entity.transform.position.y, entity.transform.position.z), clampAnimationSpeed);
			}
			if (entity.transform.position.y > topRight.y)
			{
				entity.transform.position = Vector3.MoveTowards(entity.transform.position, new Vector3(entity.transform.position.x, topRight.y, entity.transform.position.z), clampAnimationSpeed);
			}
			if (entity.transform.position.x < bottomLeft.x)
			{
				entity.transform.position = Vector3.MoveTowards(entity.transform.position, new Vector3(bottomLeft.x, entity.transform.position.y, entity.transform.position.z), clampAnimationSpeed);
			}
			if (entity.transform.position.y < bottomLeft.y)
			{
				entity.transform.position = Vector3.MoveTowards(entity.transform.position, new Vector3(entity.transform.position.x, bottomLeft.y, entity.transform.position.z), clampAnimationSpeed);
			}

			yield return null;
		}


	}
}
}
