/*
 * Replaces the standard input module's Process step so that one static pointer state (present,
 * position, down, up) is updated each frame, and other components read it through the static
 * getters. Outside a test run, the state comes from mouse button 0 or the first touch, and then
 * the normal module processing runs. During a test run, a simulated pointer event is pulled from
 * EvilTestRunner.current instead. That event is then fed through raycasting, press and release,
 * move and drag handling directly.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using LordaVel;

public class EvilInput : StandaloneInputModule
{
    static bool _pointerPresent = false;
    static Vector2 _pointerPosition;
    static bool _pointerDown = false;
    static bool _pointerUp = false;

    public static bool pointerPresent
    {
        get { return _pointerPresent; }
    }

    public static Vector2 pointerPosition
    {
        get { return _pointerPosition; }
    }

    public static bool pointerDown
    {
        get { return _pointerDown; }
    }

    public static bool pointerUp
    {
        get { return _pointerUp; }
    }

    static void SetNoPointer()
    {
        _pointerUp = false;
        _pointerDown = false;
        _pointerPresent = false;
    }

    static void UpdatePointer(Vector2 pos, bool down, bool up)
    {
        _pointerUp = up;
        _pointerDown = down;
        _pointerPresent = true;
        _pointerPosition = pos;
    }


    public override void Process()
    {
        if (EvilTestRunner.current == null || !EvilTestRunner.current.testRunning)
        {
            // Checking GetMouseButtonUp as well keeps the release frame reporting the pointer as
            // present, with up set.
            if (Input.mousePresent && (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)))
            {
                _pointerPresent = true;
                _pointerPosition = Input.mousePosition;
                _pointerDown = Input.GetMouseButtonDown(0);
                _pointerUp = Input.GetMouseButtonUp(0);
            }
            else if (Input.touchCount > 0)
            {
                // Down is true only on the first touch frame. On frame one, present is still
                // false, so down is true; on frame two, present is already true, so down is false.
                _pointerDown = !_pointerPresent;
                _pointerUp = false;
                _pointerPresent = true;
                _pointerPosition = Input.touches[0].position;
            }
            else
            {
                // Up is reported for exactly one frame after the pointer vanishes. On the first
                // empty frame, present is true and up is false, giving up true; on the next frame,
                // present is already false, giving up false.
                _pointerUp = _pointerPresent && !_pointerUp;
                _pointerDown = false;
                _pointerPresent = false;
            }
            base.Process();
        }
        else
        {
            // Without Content.Instance the simulated path is skipped, so the pointer state keeps
            // its last values.
            if (Content.Instance == null) {
                base.Process();
                return;
            }
            EvilTestRunner.current.UpdateSimulatedPointer();
            if (EvilTestRunner.current.currentPointerEvent != null)
            {
                UpdatePointer(EvilTestRunner.current.currentPointerEvent.position, EvilTestRunner.current.currentPointerEventIsDown, EvilTestRunner.current.currentPointerEventIsUp);
                // The following code mimics the normal behaviour of the pointer inputs.
                eventSystem.RaycastAll(EvilTestRunner.current.currentPointerEvent, m_RaycastResultCache);
                // Only the first raycast hit is kept, and the shared cache is emptied for the next
                // raycast.
                EvilTestRunner.current.currentPointerEvent.pointerCurrentRaycast = FindFirstRaycast(m_RaycastResultCache);
                m_RaycastResultCache.Clear();

                // Process Presses / Releases
                ProcessTouchPress(EvilTestRunner.current.currentPointerEvent, EvilTestRunner.current.currentPointerEventIsDown, 
                    EvilTestRunner.current.currentPointerEventIsUp);

                // If pressed and not released we send OnDrag and OnMove Events
                if (!EvilTestRunner.current.currentPointerEventIsUp)
                {
                    ProcessMove(EvilTestRunner.current.currentPointerEvent);
                    ProcessDrag(EvilTestRunner.current.currentPointerEvent);
                }
            }
            else {
                SetNoPointer();
            }
        }
    }
}
