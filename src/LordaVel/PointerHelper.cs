using LordaVel.Scripting;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace LordaVel
{
    /// <summary>
    /// Represents the mouse pointer to be controlled by scripting.
    /// </summary>
    public class PointerHelper : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so the last PointerHelper to wake wins; other scripts should not read it
        /// before Awake has run.
        /// </summary>
        public static PointerHelper Instance;

        [Tooltip("The visual element that represents the pointer. This schould be a canvas object and have an animator." +
            " The animator of the Visual Element should have the AnimationCallback script attached.")]
        public GameObject VisualElement;
        private RectTransform _visualElementRectTransform;

        [Tooltip("Possible override of the animator. If no value is assinged will take the Animator attached to the visual element. " +
            "The animator should have the AnimationCallback script attached.")]
        [SerializeField] private Animator _animator;

        /// <summary> Name of the Animation for PointerDown in the animator of the visual element </summary>
        [Tooltip("Name of the Animation for PointerDown in the animator of the visual element ")]
        public string PointerDownAnimation = "PointerDownAnimation";
        public string PointerUpAnimation = "PointerUpAnimation";

        [Tooltip("Speed in pixels the Pointer will move on the MoveTo Command.")]
        public float MovementSpeed = 100;
        [Tooltip("Speed in degree the Pointer will spin around the target when doing the RotateAround Command.")]
        public float TurningSpeed = 100;

        [SerializeField] private Canvas _canvas;
        private RectTransform _canvasRectTransform;

        /// <summary>
        /// The one movement coroutine that may run at a time. MoveTo, RotateAround and the
        /// PointerDown/Up-on-position calls stop it before starting their own.
        /// </summary>
        private IEnumerator currentMovementCoroutine;

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Returns the RectTransform of the visual element.
        /// </summary>
        private RectTransform visualElementRectTransform
        {
            get
            {
                if (_visualElementRectTransform == null)
                {
                    _visualElementRectTransform = VisualElement.GetComponent<RectTransform>();
                }
                return _visualElementRectTransform;
            }
        }
        /// <summary>
        /// Returns the animator that is being used for the visual element.
        /// </summary>
        private Animator animator
        {
            get
            {
                if (_animator == null)
                {
                    _animator = VisualElement.GetComponent<Animator>();
                }
                return _animator;
            }
        }
        private Canvas canvas
        {
            get
            {
                // Falls back to a Canvas on this same GameObject when none is serialized.
                if (_canvas == null)
                {
                    _canvas = GetComponent<Canvas>();
                }
                return _canvas;
            }
        }
        private RectTransform canvasRectTransform
        {
            get
            {
                if (_canvasRectTransform == null)
                {
                    _canvasRectTransform = canvas.GetComponent<RectTransform>();
                }
                return _canvasRectTransform;
            }
        }

        /// <summary>
        /// Responsible for enabling and disabling the pointer. Also handels the termination of movement coroutines when pointer gets disabled.
        /// </summary>
        public bool visible
        {
            get
            {
                return VisualElement.activeInHierarchy;
            }
            set
            {
                // Hiding the pointer also stops any running move or rotation, so its doAfter
                // callback never fires. The field still holds the stopped coroutine until a new
                // command replaces it.
                if (value == false)
                {
                    if (currentMovementCoroutine != null)
                    {
                        StopCoroutine(currentMovementCoroutine);
                    }
                }
                VisualElement.SetActive(value);
            }
        }

        /// <summary>
        /// Sets current position of the Pointer using scripting commands.
        /// </summary>
        public Vector3 screenPosition
        {
            get
            {
                // The getter returns screen coordinates, pixel-snapped for an overlay canvas. The
                // setter maps a screen point through the canvas camera into canvas space and then
                // into world space.
                if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
                {
                    return RectTransformUtility.PixelAdjustPoint(VisualElement.transform.position, VisualElement.transform, canvas);
                }
                return RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, VisualElement.transform.position);
            }
            set
            {
                Vector2 pointerPositionInCanvas = Vector2.zero;
                // worldCamera is used for the conversion, which for an overlay canvas is normally
                // null and treated as screen space.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRectTransform, GeometryUtil.to2D(value), canvas.worldCamera, out pointerPositionInCanvas);
                visualElementRectTransform.position = canvas.transform.TransformPoint(pointerPositionInCanvas);
            }
        }

        /// <summary>
        /// Fallback for names that are neither a ContentEntity nor a scene object. Handlers fill
        /// the data through SetResult.
        /// </summary>
        public static event PositionRequestEvent PositionRequest;

        /// <summary>
        /// Gets the screen coordinates of a ui element.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static Vector3 GetScreenCoordinates(RectTransform rect)
        {
            var result = Vector3.zero;
            var canvas = rect.GetComponentInParent<Canvas>();
            if (canvas != null)
            {
                // Overlay canvases already have positions in screen pixels. Other render modes
                // project the rect centre through the canvas camera.
                if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
                {
                    Vector2 resultVec2 = RectTransformUtility.PixelAdjustPoint(rect.position, rect.transform, canvas);
                    result = new Vector3(resultVec2.x, resultVec2.y);
                }
                else
                {
                    result = canvas.worldCamera.WorldToScreenPoint(rect.TransformPoint(rect.rect.center));
                }
            }
            // Returns zero when the rect has no parent canvas.
            return result;
        }
        /// <summary>
        /// Finds a position for ar named object depending on the naming scheme of the object.
        /// </summary>
        /// <param name="target">Name of the Object to search for.</param>
        /// <returns></returns>
        public static Vector3 LocateTargetScreenPosition(string target)
        {
            // Lookup order is ContentEntity, then GameObject.Find, then the PositionRequest event.
            // A target that fails every step yields Vector3.zero.
            Vector3 location = Vector3.zero;
            // screen or world position?
            ContentEntity entity = target;
            if (entity != null) { location = Content.Instance.Camera.cam.WorldToScreenPoint(entity.position); }
            // RectTransform
            else
            {
                GameObject go = GameObject.Find(target);
                if (go != null){
                    RectTransform rect = go.GetComponent<RectTransform>();
                    if (rect != null){
                        location = GetScreenCoordinates(rect);
                    }
                    else{
                        location = Content.Instance.Camera.cam.WorldToScreenPoint(go.transform.position);
                    }
                }
                else if (PositionRequest != null){
                    var data = new PositionRequestEventData(target);
                    PositionRequest(data);
                    if (data.gotResult) {
                        if(data.space == SpaceType.World) {
                            location = Content.Instance.Camera.cam.WorldToScreenPoint(data.result);
                        } else if (data.space == SpaceType.Screen) {
                            location = data.result;
                        } else {
                            Debug.LogError("Could not interpet Position Request result as could not handle used Space");
                        }
                    } else{
                        Debug.LogError("PointerHelper could not locate target " + target);
                    }
                }
            }
            return location;
        }

        /// <summary>
        /// Places pointer at target.
        /// </summary>
        /// <param name="target">Name of the target.</param>
        public void PositionAt(string target)
        {
            screenPosition = LocateTargetScreenPosition(target);
        }

        /// <summary>
        /// Points pointer at target.
        /// </summary>
        /// <param name="target">Name of the target.</param>
        /// <param name="doAfter">Action after pointer went down.</param>
        public void PointerDownOn(string target, Action doAfter = null)
        {
            PointerDownOnScreenPosition(LocateTargetScreenPosition(target), doAfter);
        }

        /// <summary>
        /// Points Pointer at screen position.
        /// </summary>
        /// <param name="screenPos">Screen position to be pointed at.</param>
        /// <param name="doAfter">Action after pointer went down.</param>
        public void PointerDownOnScreenPosition(Vector3 screenPos, Action doAfter = null)
        {
            if (currentMovementCoroutine != null)
            {
                Debug.LogWarning("Requested PointerHandle to go down on a specific location while action is still running on it.");
                StopCoroutine(currentMovementCoroutine);
                currentMovementCoroutine = null;
            }
            screenPosition = screenPos;
            PointerDown(doAfter);
        }

        /// <summary>
        /// Moves pointer down. This is used in sequence with the other pointer commands to mimic an "tap" of the pointer somewhere.
        /// </summary>
        /// <param name="doAfter">Action after pointer went down.</param>
        public void PointerDown(Action doAfter = null)
        {
            visible = true;
            // The 0.1 s crossfade blends out of the current state. doAfter runs when the
            // PointerDown state is exited, not when it is entered.
            animator.CrossFade(PointerDownAnimation, 0.1f);
            if(doAfter != null)
            {
                AnimationCallback.AddOnExit(animator, PointerDownAnimation, doAfter);
            }
        }

        /// <summary>
        /// Points pointer up on target.
        /// </summary>
        /// <param name="target">Name of the target.</param>
        /// <param name="doAfter">Action after pointer went up.</param>
        public void PointerUpOn(string target, Action doAfter = null)
        {
            PointerUpOnScreenPosition(LocateTargetScreenPosition(target), doAfter);
        }

        /// <summary>
        /// Points pointer up on screen position
        /// </summary>
        /// <param name="screenPos">Screen Position to move up.</param>
        /// <param name="doAfter">Action after pointer went up.</param>
        public void PointerUpOnScreenPosition(Vector3 screenPos, Action doAfter = null)
        {
            if (currentMovementCoroutine != null)
            {
                Debug.LogWarning("Requested PointerHandle to go up on a specific location while action is still running on it.");
                StopCoroutine(currentMovementCoroutine);
                currentMovementCoroutine = null;
            }
            screenPosition = screenPos;
            PointerUp(doAfter);
        }

        /// <summary>
        /// Moves pointer up. This is used in sequence with the other pointer commands to mimic pointer lift-off to complete a "tap".
        /// </summary>
        /// <param name="doAfter">Action after pointer went up.</param>
        public void PointerUp(Action doAfter = null)
        {
            visible = true;
            animator.CrossFade(PointerUpAnimation, 0.1f);
            if (doAfter != null)
            {
                AnimationCallback.AddOnExit(animator, PointerUpAnimation, doAfter);
            }
        }

        /// <summary>
        /// Moves Pointer on a straight line to target.
        /// </summary>
        /// <param name="target">Name of the target.</param>
        /// <param name="doAfter">Action after pointer is at target position.</param>
        public void MoveTo(string target, Action doAfter = null)
        {
            MoveToScreenPosition(LocateTargetScreenPosition(target), doAfter);
        }

        /// <summary>
        /// Moves Pointer the given pixels in screen space.
        /// </summary>
        /// <param name="offset">Offset in pixels to move by.</param>
        /// <param name="doAfter">Action after pointer is at newly assigned screen position.</param>
        public void MovePixels(Vector3 offset, Action doAfter = null)
        {
            // The offset is added to the current snapped position, so a move still running is
            // replaced and the offset counts from wherever the pointer is now.
            MoveToScreenPosition(screenPosition + offset, doAfter);
        }

        /// <summary>
        /// Moves Pointer on a straight line to screen position.
        /// </summary>
        /// <param name="screenPosition">Screen position to move to.</param>
        /// <param name="doAfter">Action after pointer is at its new screen position.</param>
        public void MoveToScreenPosition(Vector3 screenPosition, Action doAfter = null)
        {
            visible = true;
            if (currentMovementCoroutine != null)
            {
                Debug.LogWarning("Requested Movement on PointerHandle while action is still running on it.");
                StopCoroutine(currentMovementCoroutine);
            }
            currentMovementCoroutine = MovePointerCoroutine(screenPosition, doAfter);
            StartCoroutine(currentMovementCoroutine);
        }

        /// <summary>
        /// Moves pointer to target position.
        /// </summary>
        /// <param name="screenPositionTarget"></param>
        /// <param name="doAfter"></param>
        /// <returns></returns>
        private IEnumerator MovePointerCoroutine(Vector3 screenPositionTarget, Action doAfter = null)
        {
            // Movement is capped at MovementSpeed * deltaTime pixels per frame. At 100 px/s and 60
            // fps that is about 1.67 px per frame, so a 500 px move takes about 5 s.
            var targetPosition = GeometryUtil.to2D(screenPositionTarget);
            var currentScreenPosition = screenPosition;
            // Stops within 0.1 pixels of the target. The check uses the tracked screen position,
            // so it holds for every canvas render mode.
            while (Vector2.Distance(currentScreenPosition, targetPosition) > 0.1f)
            {
                currentScreenPosition = Vector2.MoveTowards(currentScreenPosition, targetPosition, MovementSpeed * Time.deltaTime);
                screenPosition = currentScreenPosition;
                yield return null;
            }
            // Cleared before doAfter runs, so a callback that starts a new command does not
            // trigger the "still running" warning.
            currentMovementCoroutine = null;
            if (doAfter != null)
            {
                doAfter();
            }
            yield break;
        }

        /// <summary>
        /// Rotates Pointer around a target position.
        /// </summary>
        /// <param name="rotationCenter">Name of the target.</param>
        /// <param name="angleDegree">Angle of the turn.</param>
        /// <param name="doAfter">Action after turn is complete.</param>
        public void RotateAround(string rotationCenter, double angleDegree = 360f, Action doAfter = null)
        {
            visible = true;
            if (currentMovementCoroutine != null)
            {
                Debug.LogWarning("Requested Rotation Movement on PointerHandle while action is still running on it.");
                StopCoroutine(currentMovementCoroutine);
            }
            Vector3 rotationCenterScreen = LocateTargetScreenPosition(rotationCenter);
            // The sign of the angle sets the direction: positive turns counter-clockwise in screen
            // space, where y points up.
            currentMovementCoroutine = RotateAroundCoroutine(rotationCenterScreen, (float)(Mathf.Deg2Rad * angleDegree), doAfter);
            StartCoroutine(currentMovementCoroutine);
        }

        private IEnumerator RotateAroundCoroutine(Vector3 screenPositionCenter, float angleRad, Action doAfter = null)
        {
            float passedAngle = 0f;
            Vector3 initialScreenPosition = screenPosition;
            // Radius and start angle are taken once at the start, so the pointer keeps a fixed
            // orbit while passedAngle runs from 0 to angleRad.
            float initialAngle = Mathf.Atan2(initialScreenPosition.y - screenPositionCenter.y, initialScreenPosition.x - screenPositionCenter.x);
            float initialDistance = Vector2.Distance(screenPositionCenter, initialScreenPosition);
            // An angle of 0 skips the loop and runs doAfter at once. At the default TurningSpeed
            // of 100°/s, a full 360° turn takes 3.6 s.
            while (Mathf.Abs(passedAngle) < Mathf.Abs(angleRad))
            {
                passedAngle = Mathf.MoveTowards(passedAngle, angleRad, Time.deltaTime * Mathf.Deg2Rad * TurningSpeed);
                screenPosition = screenPositionCenter
                    + new Vector3(initialDistance * Mathf.Cos(initialAngle + passedAngle), initialDistance * Mathf.Sin(initialAngle + passedAngle));
                yield return null;
            }
            currentMovementCoroutine = null;
            if (doAfter != null)
            {
                doAfter();
            }
            yield break;
        }

        public PointerHelp Do
        {
            get
            {
                // Creates a new ScriptableObject on every read, and nothing here destroys it.
                return ScriptableObject.CreateInstance<PointerHelp>();
            }
        }
    }
}
