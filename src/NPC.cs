using UnityEngine;
using LordaVel;

/// <summary>
/// Performs talkTo - GameEvent on Pointer click.
/// NPC characters should have this component.
/// As any other pointer event, clicks on the NPC may override on-going delayed events.
/// </summary>
public class NPC : MonoBehaviour, IDefaultAction
{
    private Entity _entity;
    private Entity entity
    {
        get
        {
            if (_entity == null)
                _entity = GetComponent<Entity>();
            return _entity;
        }
    }

    void Start()
    {
        // This overrides whatever the Entity has set, on every NPC.
        entity.EnlargeOnClick = false;
    }

    public bool _Active = true;
    public bool actionActive { get { return _Active; } }
    public MonoBehaviour component { get { return this; } }

    public string description
    {
        get { return "talk To NPC"; }
    }

    [Triggering("talkTo")]
    public void DefaultAction()
    {
        //Not when walking
        if (entity.movement != null && entity.movement.IsWalking)
            return;

        //Turn to player
        if (entity.currentEntityState == null || entity.currentEntityState.LookAtPlayerOnTalkTo)
            entity.contentEntity.LookAt(Content.Instance.PlayerEntity.position);

        //Turn player
        Content.Instance.PlayerEntity.LookAt(transform.position);

        //Do a "talk to" Event.
        float startTime = Content.Instance.timePlayed;
        new GameEvent("talkTo", name).Trigger(() =>
        {
            //Track talkTo
            var data = TrackingUtil.GetDefaultData();
            data.Add("npc", entity.contentEntity.name);
            data.Add("duration", (Content.Instance.timePlayed - startTime));
            TrackingUtil.Track("talkTo", data);
        });
    }
}
