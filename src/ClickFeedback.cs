using UnityEngine;
using LordaVel;
using UnityEngine.EventSystems;

/// <summary>
/// Use on objects that react on player clicks in poit and click mode.
/// </summary>
public class ClickFeedback : MonoBehaviour, IPointerClickHandler {
    public delegate void ClickFeedbackEvent(AreaClickEventData data);
    public static event ClickFeedbackEvent AnyFeedbackClick;

    /// <summary>
    /// Every subscriber is removed, including ones that belong to other objects.
    /// </summary>
    public static void ClearEventListeners()
    {
        System.Delegate[] subscribers = AnyFeedbackClick != null ? AnyFeedbackClick.GetInvocationList() : null;
        if (subscribers != null)
        {
            //Unregister every subscriber:
            foreach (System.Delegate subscriber in subscribers)
                AnyFeedbackClick -= (subscriber as ClickFeedbackEvent);
        }
    }
    

    public GameObject targetPrefab;

    /// <summary>
    /// Implementation of IPointerClickHandler.
    /// </summary>
    /// <param name="eventData">Event data.</param>
    public void OnPointerClick(PointerEventData eventData)
    {
        // While interaction is locked, the click has no effect: no feedback, no movement and no
        // event.
        if (Content.InteractionLock)
            return;
        
        Vector3 targetPos =  ScreenUtil.WorldPositionFromPointerEvent(eventData);
        SpawnFeedback(targetPos);

        // In close-up rooms the feedback and the event still happen, but the player does not walk.
        if (!Content.Instance.CurrentRoom.IsCloseUp)
        {
            Content.Instance.PlayerEntity.movement.MoveTo(targetPos, false);
        }

        AreaClickEventData data = new AreaClickEventData();
        data.position = targetPos;
        if (AnyFeedbackClick != null)
            AnyFeedbackClick(data);
    }

    /// <summary>
    /// Spawns the feedback for a click on the object.
    /// </summary>
    /// <param name="position">Position of click-target</param>
    public void SpawnFeedback(Vector3 position)
    {
        if (!Content.InteractionLock)
        {
            Content.Instance.ResetIdleTime();

            GameObject feedback = GameObject.Instantiate(targetPrefab);
            // z is fixed at -1 whatever the input depth.
            feedback.transform.position = new Vector3(position.x, position.y, -1);
            Content.Instance.PlayNavMeshClickSound();
        }
    }
}
