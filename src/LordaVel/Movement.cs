/*
 * Moves a character on point-and-click input: AreaClick picks walk or run from a double-click
 * window and calls MoveTo, which stores the target and callback and starts MoveOrderCoroutine.
 * That coroutine gets a list of PathStep entries from the current navigation area, or a straight
 * line, and walks or teleports along them while switching animator bools and looping footsteps.
 * The handle currentMoveTo is the shared state that IsWalking, speed, StopMovement, pausing and
 * room changes read. Each frame z is derived from y and room depth is reapplied, and Grab and Give
 * run animation sequences with optional locks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity.Modules;

namespace LordaVel
{
    /// <summary>
    /// This class controls all movement related tasks for a character
    /// </summary>
    public class Movement : MonoBehaviour
    {
        #region fields
        private Entity _entity;
        private Renderer _bodyRenderer;
        private Renderer _shadowRenderer;
        private INavigationSupplier _currentArea;
        private Transform _target;
        private bool _originalScaleSet = false;
        private Vector3 _originalScale;
        [Tooltip("The sound to play when the character is walking.")] public AudioClip footstepSound;


        [SerializeField]
        [Tooltip("Should the character follow the depth sorting? (e.g. change depth depending on the position on the navmesh), this value is overwritten by the entity settings if the movement is linked to an entity.")]
        private bool _followDepthSorting = true;

        /// <summary>
        /// The character's walking speed
        /// </summary>
        [Tooltip("The character's walking speed")]
        public float WalkSpeed = 1;

        /// <summary>
        /// The character's running speed to be used on double click, setting it equal to the walking speed deactivates the running function.
        /// </summary>
        [Tooltip("The character's running speed to be used on double click, setting it equal to the walking speed deactivates the running function.")]
        public float RunSpeed = 2;

        /// <summary>
        /// The time threshold for a double click, the lower the number, the faster the double click needs to be.
        /// </summary>
        [Tooltip("The time threshold for a double click, the lower the number, the faster the double click needs to be.")]
        public float doubleClickThreshold = 0.5f;

        enum State
        {
            Idle,
            Moving
        }

        /// <summary>
        /// Last path produced by MoveOrderCoroutine. It is kept after the move ends so OnDrawGizmos
        /// can still draw it, and it becomes null when the navigation area returns no path.
        /// </summary>
        private List<PathStep> path = new List<PathStep>();
        /// <summary>
        /// Mesh renderers of the skeleton's separated parts, gathered once in Start. The
        /// sortingOrder setter copies the body's order onto each of them.
        /// </summary>
        private List<Renderer> separatorRenderers = new List<Renderer>();
        #endregion

        #region public_properties
        
        public bool keepClose;
        public bool flipDialogueBoxArrow;
        /// <summary>
        /// Backing value of IsRunning. AreaClick sets it on a double click, and a move that
        /// finishes normally resets it to false.
        /// </summary>
        private bool _fast = false;
        public static bool agentMoving = false;
        private float dragCooldown;
        /// <summary>
        /// Handle of the running MoveOrderCoroutine, or null when idle. IsWalking, speed,
        /// StopMovement, ResumeMovement and FinalizeOnRoomChange all key off it.
        /// </summary>
        private IEnumerator currentMoveTo;

        /// <summary>
        /// Entity associated with this component
        /// </summary>
        public Entity entity
        {
            get
            {
                if (_entity == null) {
                    _entity = GetComponent<Entity>();
                }
                return _entity;
            }
        }

        private Renderer bodyRenderer
        {
            get
            {
                if (_bodyRenderer == null) {
                    // Looks only at a direct child called Body. If there is none, the getter keeps
                    // returning null and repeats the search on every call.
                    var bodyObj = transform.Find("Body");
                    if (bodyObj != null) {
                        _bodyRenderer = bodyObj.GetComponent<Renderer>();
                    }
                }
                return _bodyRenderer;
            }
        }

        private Renderer shadowRenderer
        {
            get
            {
                // The shadow renderer is looked up only once entity.shadow exists. Until then it
                // stays null, and the sortingOrder setter leaves the shadow alone.
                if (_shadowRenderer == null && entity.shadow != null) {
                    _shadowRenderer = entity.shadow.GetComponent<Renderer>();
                }
                return _shadowRenderer;
            }
        }

        private INavigationSupplier currentArea
        {
            get
            {
                // Equals(null) catches an implementation whose reference is still set but reports
                // equality with null, as a destroyed Unity object does. In either case the area
                // falls back to the current room's movement area.
                if (_currentArea == null || _currentArea.Equals(null)) {
                    if (Content.Instance.CurrentRoom != null) {
                        _currentArea = Content.Instance.CurrentRoom.roomMovementArea;
                    }
                }
                return _currentArea;
            }
            set
            {
                _currentArea = value;
            }
        }

        public Transform target
        {
            get
            {
                return _target;
            }
            set
            {
                _target = value;
            }
        }

        public bool followDepthSorting {
            get {
                // When the component belongs to an entity with content data, that data owns the
                // flag, and the serialized _followDepthSorting is ignored for both reading and
                // writing.
                if (entity != null && entity.contentEntity != null) {
                    return entity.contentEntity.FollowDepthSorting;
                }
                return _followDepthSorting;
            }
            set {
                if (entity != null && entity.contentEntity != null) {
                    entity.contentEntity.FollowDepthSorting = value;
                }
                else {
                    _followDepthSorting = value;
                }
            }
        }

        public Vector3 originalScale
        {
            get
            {
                // The lazy capture only matters if something reads originalScale before Awake,
                // because Awake records the scale itself.
                if (!_originalScaleSet)
                {
                    _originalScale = transform.localScale;
                    _originalScaleSet = true;
                }
                return _originalScale;
            }
        }
        #endregion

        #region MonoBehaviour_interface

        void Awake()
        {
            _originalScale = transform.localScale;
            _originalScaleSet = true;

            // Registry keyed by GameObject name. A later Movement with the same name replaces the
            // earlier entry, and removing it first keeps Dictionary.Add from throwing on the
            // duplicate key.
            if (ByName.ContainsKey(name))
            {
                ByName.Remove(name);
            }
            ByName.Add(name, this);
        }

        /// <summary>
        /// Shared across all instances. This class only replaces entries in Awake and never removes
        /// them, so the loops below must tolerate components that compare equal to null.
        /// </summary>
        public static Dictionary<string, Movement> ByName = new Dictionary<string, Movement>();

        public static void PauseAllMovements() {
            foreach(var move in ByName.Values) {
                // Skips registered components that compare equal to null, such as destroyed ones.
                if (move != null) {
                    move.PauseMovement();
                }
            }
        }

        public static void ResumeAllMovements() {
            foreach(var move in ByName.Values) {
                if (move != null) {
                    move.ResumeMovement();
                }
            }
        }

        /// <summary>
        /// Units per second for the walking loop. It is 0 whenever no move coroutine is registered,
        /// RunSpeed while IsRunning, and WalkSpeed otherwise, so with RunSpeed equal to WalkSpeed a
        /// double click changes nothing.
        /// </summary>
        float speed
        {
            get
            {
                if (!IsWalking)
                    return 0;
                if (!IsRunning)
                    return WalkSpeed;
                return RunSpeed;
            }
        }

        public bool IsRunning
        {
            get { return _fast; }
            set { _fast = value; }
        }

        public int sortingOrder
        {
            get
            {
                if (bodyRenderer != null)
                {
                    return bodyRenderer.sortingOrder;
                }

                // Without a Body renderer the order reads as 0.
                return 0;
            }
            set
            {
                // The body, the separated skeleton parts and the entity's sprite renderer all get
                // the same order, but only when a Body renderer exists.
                if (bodyRenderer != null)
                {
                    bodyRenderer.sortingOrder = value;

                    if(separatorRenderers.Count > 0) {
                        foreach(var r in separatorRenderers) {
                            r.sortingOrder = value;
                        }
                    }

                    if (entity.spriteRenderer != null)
                    {
                        entity.spriteRenderer.sortingOrder = value;
                    }
                }

                if (shadowRenderer != null)
                {
                    // The shadow is always one lower, so setting 10 gives the shadow 9 and it
                    // draws beneath the character.
                    shadowRenderer.sortingOrder = value - 1;
                }
            }
        }

        /// <summary>
        /// Should the character follow the player's clicks?
        /// </summary>
        [Tooltip("Should the character follow the player's clicks?")] public bool FollowClick;

        private bool doubleClick;

        private Coroutine doubleClickCoroutine;

        /// <summary>
        /// Set by PauseMovement. The walking loop idles while it is true, and ResumeMovement clears
        /// it.
        /// </summary>
        private bool MovementPaused = false;
        /// <summary>
        /// Backing field of currentlyActiveAnimationParameter: the animator bool that movement
        /// currently has switched on, or null.
        /// </summary>
        private string _currentlyActiveAnimationParameter = null;
        /// <summary>
        /// Created on the first StartFootsteps call and reused afterwards.
        /// </summary>
        private AudioSource footstepsAudiosource;

        /// <summary>
        /// True exactly while currentMoveTo holds a coroutine handle, so it also decides whether
        /// speed is 0.
        /// </summary>
        public bool IsWalking
        {
            get
            {
                return currentMoveTo != null;
            }
        }

        private SystemCamera _camera;

        SystemCamera camera
        {
            get
            {
                if (_camera == null)
                {
                    _camera = Camera.main.GetComponent<SystemCamera>();
                }
                return _camera;
            }
        }


        void OnEnable()
        {
            // Removing before adding keeps repeated enable cycles from subscribing the handlers
            // twice.
            Content.AfterFadeOutOnRoomChange -= FinalizeOnRoomChange;
            Content.AfterFadeOutOnRoomChange += FinalizeOnRoomChange;
            MovementArea.AnyAreaClick -= AreaClick;
            MovementArea.AnyAreaClick += AreaClick;
            // Applies the room's depth as soon as the character is enabled, instead of waiting for
            // LateUpdate.
            if (Content.Instance.CurrentRoom != null) {
                Content.Instance.CurrentRoom.ApplyDepth(this);
            }

        }
        void OnDisable()
        {
            Content.AfterFadeOutOnRoomChange -= FinalizeOnRoomChange;
            MovementArea.AnyAreaClick -= AreaClick;
        }

        public void FinalizeOnRoomChange(ChangeRoomEventData data)
        {
            //this kills any move to action when changing rooms to avoid leftover wrong actions
            //do not kill movement if the room is a closeup cause of something weird with the bathroom punch
            if(!data.RoomEnteredIsCloseup && !data.RoomLeftIsCloseup && currentMoveTo != null) {
                // The destination is read before StopMovement, then the character is placed there
                // directly. An interrupted walk therefore ends at its target, with the target's z,
                // instead of mid-path.
                var destination = currentMoveTargetPosition;
                StopMovement();
                transform.position = destination;
            }   
        }

        void Start()
        {
            // Collects the MeshRenderer of every part of a SkeletonRenderSeparator on the body, so
            // depth sorting covers the split parts as well as the Body renderer.
            if(entity.body) {
                var myRenderer = entity.body.GetComponent<SkeletonRenderSeparator>();
                if(myRenderer && myRenderer.partsRenderers.Count > 0) {
                    foreach(var partsRenderer in myRenderer.partsRenderers) {
                        separatorRenderers.Add(partsRenderer.MeshRenderer);
                    }
                }
            }
        }

        void Update () {
            // Derives z from y every frame, for example y = 3 gives z = 0.3. It writes the
            // entity's transform while reading y from this transform.
            entity.transform.position = new Vector3(entity.transform.position.x, entity.transform.position.y, transform.position.y / 10f);
        }
        void LateUpdate()
        {
            // Depth is reapplied after each frame's movement unless the room is a close-up, and
            // only when the content singleton and a current room both exist.
            if (Content.Instance != null && Content.Instance.CurrentRoom != null && !Content.Instance.CurrentRoom.IsCloseUp)
            {
                Content.Instance.CurrentRoom.ApplyDepth(this);
            }
        }

        #endregion

        #region MovementAreaCallback

        public void AreaClick (AreaClickEventData data)
        {
            // A click moves the character only when interactions are not locked, the character
            // follows clicks and the room allows free movement. The clicked area then becomes the
            // navigation area for the path.
            if (!Content.InteractionLock && FollowClick && Content.Instance.CurrentRoom.CharacterCanMoveFreely)
            {
                currentArea = data.mesh;
                target = null;
                // This branch runs for a second click inside the window opened by the previous
                // click. Any other click walks and opens a new window. With a 0.5 s threshold,
                // clicks at 0.0 s and 0.3 s give a walk and then a run.
                if (doubleClick)
                {
                    doubleClick = false;
                    IsRunning = true;
                }
                else
                {
                    IsRunning = false;
                    StartDoubleClick();
                }
                MoveTo(data.position);
            }
        }


        /// <summary>
        /// Keeps doubleClick true for doubleClickThreshold seconds of scaled time, then closes the
        /// window.
        /// </summary>
        IEnumerator DoubleClickCooldown()
        {
            doubleClick = true;
            yield return new WaitForSeconds(doubleClickThreshold);
            doubleClick = false;
            StopDoubleClick();
        }

        void StartDoubleClick()
        {
            // Stopping first restarts the window from this click rather than running two timers.
            StopDoubleClick();
            doubleClickCoroutine = StartCoroutine(DoubleClickCooldown());
        }

        void StopDoubleClick()
        {
            if (doubleClickCoroutine != null)
            {
                StopCoroutine(doubleClickCoroutine);
            }
            doubleClick = false;
            doubleClickCoroutine = null;
        }

        #endregion

        #region movement_interface

        /// <summary>
        /// Distance below which a target counts as reached. MoveTo measures it with full 3D
        /// distance and the walking loop with 2D distance.
        /// </summary>
        public float MovementTolerance = 0.25f;

        /// <summary>
        /// Move the character to the designated position.
        /// </summary>
        /// <param name="pos">Position.</param>
        public void MoveTo(Vector3 pos, bool ignorePathfinding = false, System.Action doAfter = null)
        {


            // Already at the target: any running move is cancelled and doAfter is called at once,
            // synchronously.
            if(Vector3.Distance(pos,transform.position) < this.MovementTolerance) {
               
                StopMovement();
                if(doAfter != null) {
                    doAfter.Invoke();
                }
                return;
            }

            // Skip mode teleports straight to pos, z included, and calls doAfter without any
            // animation.
            if (Content.Instance.InSkipMode)
            {
                StopMovement();
                entity.transform.position = pos;
                if(doAfter != null) {
                    doAfter.Invoke();
                }
                return;
            }

            ActionList.Clear();
           
            // Cancels the previous move. Its doAfter is dropped, not invoked.
            StopMovement();
            
            // A pending stopMovement flag rejects this one order and is then cleared. doAfter is
            // not called in that case.
            if(ExclusiveVisibility.stopMovement) {
                Debug.LogError("Got MovementOrder while the exclusive Visibility prevents it.");
                ExclusiveVisibility.stopMovement = false;
                return;
            }

            bool doPathfinding = !ignorePathfinding;

            // Without a navigation area the move goes in a straight line.
            if(currentArea == null)
            doPathfinding = false;

            // The order is stored so RecalculatePathfindingOfCurrentMoveTo can rebuild it later.
            currentMoveTargetPosition = pos;
            currentMoveIgnoresPathfinding = !doPathfinding;
            currentActionDoAfter = doAfter;
            // The handle is assigned before StartCoroutine because the coroutine's first step runs
            // inside that call, and speed already reads IsWalking there.
            currentMoveTo = MoveOrderCoroutine(pos, !doPathfinding, doAfter);
            StartCoroutine(currentMoveTo);
        }

        Vector3 currentMoveTargetPosition;
        bool currentMoveIgnoresPathfinding = false;
        System.Action currentActionDoAfter = null;

        /// <summary>
        /// Restarts the running order from the current position with the stored target, mode and
        /// callback, and does nothing when idle. The animation bool is not cleared here, since the
        /// new coroutine sets its own.
        /// </summary>
        public void RecalculatePathfindingOfCurrentMoveTo() {
            if(currentMoveTo == null) return;
            StopCoroutine(currentMoveTo);
            StopFootsteps();
		    currentMoveTo = MoveOrderCoroutine(currentMoveTargetPosition, currentMoveIgnoresPathfinding, currentActionDoAfter);
            StartCoroutine(currentMoveTo);
        }

        /// <summary>
        /// Aborts the current action.
        /// </summary>
        public void StopMovement()
        {
            // Acts only on an active move. The stored doAfter is not called, and IsRunning and the
            // double-click window are left as they are.
            if (currentMoveTo != null)
            {
                StopCoroutine(currentMoveTo);
                StopFootsteps();
                currentlyActiveAnimationParameter = null;
                currentMoveTo = null;
            }
        }

        public void PauseMovement() {
            Debug.Log("Pause movement called");
            // Turns the walk bool off without forgetting it, so ResumeMovement can turn the same
            // bool back on.
            if (entity.mechanimAnimator != null && !string.IsNullOrEmpty(currentlyActiveAnimationParameter)) {
                entity.mechanimAnimator.SetBool(currentlyActiveAnimationParameter, false);
            }
            MovementPaused = true;
        }

        public void ResumeMovement() {
            // Ignored unless PauseMovement ran first. The bool is restored only if a move is still
            // registered.
            if (!MovementPaused) return;
            Debug.Log("Continue Movement called");
            if (currentMoveTo != null) {
                if (entity.mechanimAnimator != null && !string.IsNullOrEmpty(currentlyActiveAnimationParameter)) {
                    entity.mechanimAnimator.SetBool(currentlyActiveAnimationParameter, true);
                }
            }
            MovementPaused = false;
        }

      

        string currentlyActiveAnimationParameter {
            get { return _currentlyActiveAnimationParameter; }
            set {
                // Keeps at most one movement bool switched on: the previous one is cleared before
                // the new one is set, and null or empty means none. The value is stored even when
                // there is no animator.
                if (_currentlyActiveAnimationParameter != value && entity.mechanimAnimator != null) {
                    if (!string.IsNullOrEmpty(_currentlyActiveAnimationParameter)) {
                        entity.mechanimAnimator.SetBool(_currentlyActiveAnimationParameter, false);
                    }
                    if (!string.IsNullOrEmpty(value)) {
                        entity.mechanimAnimator.SetBool(value, true);
                    }
                }              
                _currentlyActiveAnimationParameter = value;
            }
        }

        private void StartFootsteps() {
            // The source is built once: it loops, does not play on awake, and is routed to the
            // first mixer group matching SFX when a main mixer exists. Its clip is taken from
            // footstepSound only at creation.
            if(footstepsAudiosource == null) {
                footstepsAudiosource = gameObject.AddComponent<AudioSource>();
                footstepsAudiosource.playOnAwake = false;
                footstepsAudiosource.loop = true;
                footstepsAudiosource.clip = footstepSound;
                if(Content.Instance.MainMixer != null) {
                    var groups = Content.Instance.MainMixer.FindMatchingGroups("SFX");
                    if(groups != null && groups.Length > 0) {
                        footstepsAudiosource.outputAudioMixerGroup = groups[0];
                    }
                }
            }
            // Without a clip the source exists but stays silent.
            if(footstepSound != null) {
                footstepsAudiosource.Play();
            }
        }

        private void StopFootsteps() {
            if(footstepsAudiosource != null) {
                footstepsAudiosource.Stop();
            }
        }

        public bool SetOrientationOnWalking = true;
        List<System.Action> ActionList = new List<System.Action>();

        public string WalkAnimation = "Walk";

        /// <summary>
        /// Walks the character through a list of PathStep entries one frame at a time, then ends by
        /// clearing the handle and calling cb.
        /// </summary>
        IEnumerator MoveOrderCoroutine(Vector3 pos, bool ignorePathfinding = false, System.Action cb = null)
        {
            if (currentArea == null && !ignorePathfinding)
            {
                yield break;
            }
            List<PathStep> movementPath = new List<PathStep>();

            // Direct move: a step at the current position, which is reached immediately, and then
            // a step at pos, both using WalkAnimation.
            if(ignorePathfinding) {
                movementPath.Add(new PathStep(this.transform.position, false, PathStep.FacingOption.MoveDirection, WalkAnimation));
                movementPath.Add(new PathStep(pos, false, PathStep.FacingOption.MoveDirection, WalkAnimation));
            }
            else {
                // Pathfinding works in 2D on x and y. If the area returns null, nothing moves, but
                // cleanup still runs and cb is still called.
                movementPath = currentArea.Path(new Vector2(transform.position.x, transform.position.y), new Vector2(pos.x, pos.y));
            }
            path = movementPath;
            if (path != null)
            {
                StartFootsteps();

                for (int i = 0; i != path.Count; i++)
                {
                    Vector2 nextTarget = path[i].position;
                    // Steps without their own animation parameter fall back to WalkAnimation.
                    currentlyActiveAnimationParameter = string.IsNullOrEmpty(path[i].animationParameter) ? WalkAnimation : path[i].animationParameter;

                    if (path[i].isTeleport)
                    {
                        // Teleport step: it waits for the end of the frame and jumps to the step
                        // keeping the current z. It then faces by the step's option, toward the
                        // following step for MoveDirection, while DontSet or a last step leaves
                        // facing unchanged.
                        yield return new WaitForEndOfFrame();
                        transform.position = new Vector3(nextTarget.x, nextTarget.y, transform.position.z);
                        if (SetOrientationOnWalking && i + 1 < path.Count)
                        {
                            switch(path[i].facing) {
                                case PathStep.FacingOption.MoveDirection: entity.LookAtPoint(path[i+1].position); break;
                                case PathStep.FacingOption.Left : entity.LookLeft(); break;
                                case PathStep.FacingOption.Right: entity.LookRight(); break;
                            }

                        }
                        if (Content.Instance != null && Content.Instance.CurrentRoom != null && !Content.Instance.CurrentRoom.IsCloseUp)
                        {
                            Debug.Log("Applying Depth after Teleport");
                            // Depth is applied right after the jump so sorting matches the new
                            // position.
                            Content.Instance.CurrentRoom.ApplyDepth(this);
                        }
                        yield return null;
                    }
                    else
                    {

                        if (SetOrientationOnWalking)
                        {
                            entity.LookAtPoint(nextTarget);
                        }


                        // Advances until the character is within MovementTolerance in 2D, ignoring
                        // z.
                        while (GeometryUtil.dist2D(transform.position, nextTarget) > MovementTolerance)
                        {

                            // While paused, the loop yields each frame without moving.
                            if (MovementPaused) { yield return null; continue; }
                            // A game pause freezes the animator by setting its speed to 0 and
                            // restores the previous speed once the pause ends. Movement waits
                            // meanwhile.
                            if (Content.Instance.gamePaused) {
                                float backupSpeed = 1f;
                                if (entity.mechanimAnimator != null) {
                                    backupSpeed = entity.mechanimAnimator.speed;
                                    entity.mechanimAnimator.speed = 0;
                                }
                                while (Content.Instance.gamePaused) { yield return null; }
                                if (entity.mechanimAnimator != null) {
                                    entity.mechanimAnimator.speed = backupSpeed;
                                }
                            }
                            // Skip mode during a walk jumps to the final pos, keeping z, clears
                            // InSkipMode and calls cb right away. IsRunning and the double-click
                            // window are not reset on this path.
                            if (Content.Instance.InSkipMode)
                            {
                                StopFootsteps();
                                currentMoveTo = null;
                                transform.position = new Vector3(pos.x, pos.y, transform.position.z);
                                Content.Instance.InSkipMode = false;
                                currentlyActiveAnimationParameter = null;

                                if (cb != null) cb();

                                yield break;
                            }



                            // Moves at most speed × deltaTime per frame without overshooting, for
                            // example RunSpeed 2 at 0.02 s per frame gives 0.04 units.
                            Vector2 nextPos = Vector2.MoveTowards(new Vector2(transform.position.x, transform.position.y), nextTarget, speed * Time.deltaTime);

                            // Only x and y change here, and z stays as Update set it.
                            transform.position = new Vector3(nextPos.x, nextPos.y, transform.position.z);
                            yield return null;
                        }
                    }

                }
                StopFootsteps();
            }

            // Normal finish: clears the animation bool, the running state and the double-click
            // window. The handle is cleared before cb, so a MoveTo started inside cb keeps its own
            // handle.
            currentlyActiveAnimationParameter = null;
            IsRunning = false;

            StopDoubleClick();
            currentMoveTo = null;
            if (cb != null)
                cb();
        }
        #endregion

        [Header("Grabbing")]
        [Tooltip("Animation Played at start of the grabbing process.")]
        public string GrabStartAnimation = "GrabStart";
        [Tooltip("Animation played at the end of the grabbing process. There should be an automatic transition to From GrabStart To GrabEnd in the Animator. Leave empty if the is no corresponding animation.")]
        public string GrabEndAnimation = "GrabEnd";
        [Tooltip("The float parameter in the Animator to set to determine the height of the grab. This parameter will be set to the worldspace height difference between the character and the Object grabed, divided by the MaximumGrabHeight. The parameter should be setup in a way that it will play the animations correctly when this parameter is set.")]
        public string GrabHeightParameter = "GrabHeight";
        [Tooltip("Is the GrabEndAnimation automatically called by the Animator (i.e. there is a transition going out of the Grab Start Animation to the Grab End Animation). Otherwise the Grab End Animation will be explicitally triggered.")]
        public bool GrabEndIsLinked = true;
        [Tooltip("Value that is used to calculate the GrabHeightParameter. The worldspace height difference between grabed object and character is divided by this value. I.e. if the parameter is setup to use a value inbetween 0 and 1 the height of the character in worldspace would be a good value.")]
        public float _MaximumGrabHeight = 1f;

        [Tooltip("Animation Played at start of the giving process.")]
        public string GiveStartAnimation = "GrabStart";
        [Tooltip("Animation played at the end of the giving process. There should be an automatic transition to From GiveStart To GiveEnd in the Animator. Leave empty if the is no corresponding animation.")]
        public string GiveEndAnimation = "GiveEnd";
        [Tooltip("The float parameter in the Animator to set to determine the height of the give. This parameter will be set to the worldspace height of the give. ")]
        public string GiveHeightParameter = "GrabHeight";
        [Tooltip("Is the GiveEndAnimation automatically called by the Animator (i.e. there is a transition going out of the Grab Start Animation to the Give End Animation). Otherwise the Give End Animation will be explicitally triggered.")]
        public bool GiveEndIsLinked = true;
        public float GiveHeight = 0.5f;

        float MaximumGrabHeight
        {
            get
            {
                // Scales the inspector value by the world y scale, for example 1 with lossyScale.y
                // 2 gives 2.
                return _MaximumGrabHeight * transform.lossyScale.y;
            }
        }

        /// <summary>
        /// Faces the target and plays GrabStartAnimation. When its callback fires, onPeak runs and
        /// then the end phase, and onEnd plus any unlock follow when that phase ends. Skip mode, an
        /// empty start animation or a null target call onPeak and then onEnd immediately.
        /// </summary>
        public void Grab(Entity target, bool blocking = false, System.Action onPeak = null, System.Action onEnd = null) {
            if (Content.Instance.InSkipMode || string.IsNullOrEmpty(GrabStartAnimation) || target == null) { if (onPeak != null) onPeak(); if (onEnd != null) onEnd(); return; }
            entity.LookAtPoint(target.transform.position);
            if (!string.IsNullOrEmpty(GrabHeightParameter)) {
                // The height parameter is the absolute y gap divided by MaximumGrabHeight, so a
                // gap of 1 with MaximumGrabHeight 2 gives 0.5.
                float height = Mathf.Abs(target.transform.position.y - entity.transform.position.y);
                entity.mechanimAnimator.SetFloat(GrabHeightParameter, height / MaximumGrabHeight);
            }
            // Blocking holds both InteractionLock and FlowLock under this component until callEnd
            // runs after onEnd.
            if (blocking) { Content.InteractionLock.Block(this); Content.FlowLock.Block(this); }
            entity.PlayAnimation(GrabStartAnimation, () => {
                if (onPeak != null) onPeak();
                System.Action callEnd = () => { if (onEnd != null) onEnd();
                    if (blocking) { Content.InteractionLock.Unblock(this); Content.FlowLock.Unblock(this); }
                };
                if (!string.IsNullOrEmpty(GrabEndAnimation)) {
                    // Linked end: callEnd is registered for when the animator exits
                    // GrabEndAnimation. Otherwise GrabEndAnimation is started explicitly with
                    // callEnd, and an empty end name finishes at once.
                    if (GrabEndIsLinked) {
                        AnimationCallback.AddOnExit(entity.mechanimAnimator, GrabEndAnimation, callEnd);
                    }
                    else {
                        entity.PlayAnimation(GrabEndAnimation, callEnd);
                    }
                }
                else {
                    callEnd();
                }
            });
        }

        /// <summary>
        /// Follows the same sequence as Grab but sets no height parameter. It bails out early on
        /// animations only when both the give and the grab start animations are empty.
        /// </summary>
        public void Give(Entity target, bool blocking = false, System.Action onPeak = null, System.Action onEnd = null) {
            if (Content.Instance.InSkipMode || (string.IsNullOrEmpty(GiveStartAnimation) && string.IsNullOrEmpty(GrabStartAnimation)) || target == null) { if (onPeak != null) onPeak(); if (onEnd != null) onEnd(); return; }
            entity.LookAtPoint(target.transform.position);
            if (blocking) { Content.InteractionLock.Block(this); Content.FlowLock.Block(this); }
            string giveStart = GiveStartAnimation, giveEnd = GiveEndAnimation;
            bool animationIsLinked = GiveEndIsLinked;
            // An empty GiveStartAnimation switches to the complete grab set, including the end
            // animation and linked flag, not just the start.
            if (string.IsNullOrEmpty(giveStart)) { giveStart = GrabStartAnimation; giveEnd = GrabEndAnimation; animationIsLinked = GrabEndIsLinked; }
            entity.PlayAnimation(giveStart, () => {
                if (onPeak != null) onPeak();
                System.Action callEnd = () => { if (onEnd != null) onEnd();
                    if (blocking) { Content.InteractionLock.Unblock(this); Content.FlowLock.Unblock(this); }
                };
                if (!string.IsNullOrEmpty(giveEnd)) {
                    if (animationIsLinked) {
                        AnimationCallback.AddOnExit(entity.mechanimAnimator, giveEnd, callEnd);
                    }
                    else {
                        entity.PlayAnimation(giveEnd, callEnd);
                    }
                }
                else {
                    callEnd();
                }
            });
        }


        #region  debug
        /// <summary>
        /// Draws the last path in the editor as green line segments between consecutive steps.
        /// </summary>
        void OnDrawGizmos() {
            if (path != null) {
                Gizmos.color = Color.green;
                for (int i = 1; i < path.Count; i++) {
                    Gizmos.DrawLine(path[i-1].position,path[i].position);
                }
             }
        }
        #endregion
    }
}
