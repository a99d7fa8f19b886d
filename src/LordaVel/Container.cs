using UnityEngine;
using System;
using LordaVel;

namespace LordaVel
{
public class ContainerStateChangeEventData
{
	public string target;
	public bool open;
}

#if CONTAINER_DELEGATE_REPEAT // declared in ContainerStateChangeEvent.cs
public delegate void ContainerStateChangeEvent(ContainerStateChangeEventData data);
#endif

public class Container : MonoBehaviour, IDefaultAction, IOpenable
{
	private Entity _entity;
	private SpriteRenderer _sprite;

	private bool _IsOpen = false;

	public bool VisibleWhenOpen = true;
	public bool VisibleWhenClosed = true;

	/// <summary>
	/// Static, so every Cover hears every container and filters by name.
	/// </summary>
	public static event ContainerStateChangeEvent StateChange;

	public bool _Active = true;
	public bool actionActive { get { return _Active;} }
	public string description { get { return "open/close";}}
	public MonoBehaviour component { get {return this;}}
	
	private SpriteRenderer sprite
	{
		get
		{
			if (_sprite == null)
			{
				_sprite = GetComponent<SpriteRenderer>();
			}
			return _sprite;
		}
	}
	
	public Entity entity
	{
		get
		{
			if (_entity == null)
			{
				_entity = GetComponent<Entity>();
			}
			return _entity;
		}
	}
	
	
	/// <summary>
	/// Setting the current value does nothing; Open and Close only run on a real change.
	/// </summary>
	public bool IsOpen
	{
		get
		{
			return _IsOpen;
		}
		set
		{
			if (value != _IsOpen)
			{
				if (value) Open();
				else Close();
			}
		}
	}



	protected virtual void OnStateChange(bool open)
	{
		var handler = StateChange;
		if (handler != null)
		{
			ContainerStateChangeEventData evtData = new ContainerStateChangeEventData();
			evtData.target = name;
			evtData.open = open;
			handler(evtData);
		}
	}

	public void CoverClicked (CoverClickedData data)
	{
		Debug.Log("recived Cover click");
		// Covers address containers by GameObject name, so names must be unique among containers.
		if (data.targetName == name)
		{
			if (entity != null)
			{
				//Delegate to Entity.ReciveClick. Which will decide based on current EntityState
				entity.ReciveClick();
			}
			else
			{
				//fallback to default action.
				DefaultAction();
			}
		}
	}


	void Awake()
	{
		Cover.RecivedClick += this.CoverClicked;
	}


	void OnDestroy ()
	{
		Cover.RecivedClick -= this.CoverClicked;
	}

	[Triggering("open")]
	public void Open(bool triggering = false)
	{
		// With triggering, the state change is deferred to the game event's callback, which calls
		// the plain version.
		if (triggering)
		{
			new GameEvent("open", entity.contentEntity.name).Trigger(()=>{Open();});
			return;
		}

		_IsOpen = true;
		if (entity != null) entity.IsOpen = true;
		sprite.enabled = VisibleWhenOpen;
		
		OnStateChange(true);
	}
	
	[Triggering("close")]
	public void Close(bool trigggering = false)
	{
		if (trigggering)
		{
			new GameEvent("close", entity.contentEntity.name).Trigger(()=>{Close();});
			return;
		}
		_IsOpen = false;
		if (entity != null) entity.IsOpen = false;
		sprite.enabled = VisibleWhenClosed;

		OnStateChange(false);
	}
	
	/// <summary>
	/// Applies the initial visibility and notifies covers even though no change occurred.
	/// </summary>
	private void Start()
	{
		if (IsOpen)
		{
			Open();
		}
		else
		{
			Close();
		}
	}
	
	public void DefaultAction()
	{
		Debug.Log("Conatiner Default action");
		// Goes through game events when an Entity is present, so listeners can react to or prevent the open or close.
		if (IsOpen) {
			Close(entity != null);
		} else {
			Open(entity != null);
		}
	}
}
}
