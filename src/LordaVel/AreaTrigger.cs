/*
 * Turns a 2D collider into a zone that raises 'enter' and 'exit' GameEvents when the player entity
 * crosses it. Awake forces the collider into trigger mode. The physics callbacks ignore any
 * collider that is not the player and anything during a room change. When an Entity sits on the
 * same object, they also ignore crossings while its content entity is disabled or disallows its
 * default action. Each event carries that content entity's name, or the GameObject's name if there
 * is no Entity.
 */
using UnityEngine;


namespace LordaVel {
    /// <summary>
    /// Only works in XY-Plane. If the player walks into it, the GameEvent enter
    /// will be triggered
    /// </summary>
    [RequireComponent(typeof(Collider2D))]
	public class AreaTrigger : MonoBehaviour
	{
		#region triggers
		void Awake()
		{
            entity = GetComponent<Entity>();
			collider = GetComponent<Collider2D>();
			// A trigger collider makes Unity call the OnTrigger callbacks instead of physically
			// blocking the player.
			if( !collider.isTrigger)
				collider.isTrigger = true;
        }
        private string usedName
        {
            get
            {
                if( entity != null)
                {
                    return entity.contentEntity.name;
                }
                return name;
            }
        }
        [Tooltip("If checked the trigger will emit 'enter' GameEvents")]
        public bool triggerGameEventOnEnter;
		void OnTriggerEnter2D(Collider2D other)
		{
            if (Content.inRoomChange)
                return;
            var e = other.gameObject.GetComponent<Entity>();
            // A collider without an Entity yields null and is skipped like any other non-player
            // object.
            if( e != Content.Instance.PlayerEntity)
                return;
            if( entity == null || (entity.contentEntity.IsEnabled && entity.contentEntity.IsDefaultActionAllowed))
            {
                Debug.Log("triggering on " + e);
                if (triggerGameEventOnEnter)
                    new GameEvent("enter", usedName).Trigger();
            }
        }
        [Tooltip("If checked the trigger will emit 'exit' GameEvents")]
        public bool triggerGameEventOnExit;
        void OnTriggerExit2D(Collider2D other)
		{
            if (Content.inRoomChange)
                return;
            var e = other.gameObject.GetComponent<Entity>();
            if (e != Content.Instance.PlayerEntity)
                return;
            if (entity == null || (entity.contentEntity.IsEnabled && entity.contentEntity.IsDefaultActionAllowed))
            {
                if (triggerGameEventOnExit)
                    new GameEvent("exit", usedName).Trigger();
            }
        }
        #endregion


        Collider2D collider;
        Entity entity;
    }
}
