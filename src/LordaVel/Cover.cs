using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel
{
public class CoverClickedData
{
	public string targetName;
}

#if COVER_DELEGATE_REPEAT // declared in CoverClicked.cs
public delegate void CoverClicked(CoverClickedData data);
#endif

/// <summary>
/// Clickable cover sending its target name to containers; it hides or shows itself as the container
/// opens or closes.
/// </summary>
public class Cover : MonoBehaviour, IPointerClickHandler
{

	public static event CoverClicked RecivedClick;
	
	[Tooltip("Name of the target element of this cover. If Left empty the cover will matched corresponding to its name.")]
	public string Target;
	public string targetName
	{
		get
		{
			// An empty Target means the cover must share its container's name.
			if (string.IsNullOrEmpty(Target)) return name;
			return Target;
		}
	}
	
	protected virtual void OnRecivedClick()
	{
		var handler = RecivedClick;
		if (handler != null)
		{
			CoverClickedData evtData = new CoverClickedData();
			evtData.targetName = targetName;
			handler(evtData);
		}
	}


	private SpriteRenderer _sprite;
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
	
	private Collider2D _clickArea;
	private Collider2D clickArea
	{
		get
		{
			if (_clickArea == null)
			{
				_clickArea = GetComponent<Collider2D>();
			}
			return _clickArea;
		}
	}
	
	public bool VisibleWhenOpen = true;
	public bool VisibleWhenClosed = false;
	

	
	public void ContainerStateChange(ContainerStateChangeEventData data)
	{
		// Ignores notifications for other containers since the event is static.
		if (data.target == targetName)
		{
			if (data.open)
			{
				sprite.enabled = VisibleWhenOpen;
				// The collider follows visibility so a hidden cover cannot catch clicks.
				clickArea.enabled = VisibleWhenOpen;
			}
			else
			{
				sprite.enabled = VisibleWhenClosed;
				clickArea.enabled = VisibleWhenClosed;
			}
		}
	}
	
	public void Awake ()
	{
		Container.StateChange += this.ContainerStateChange;
	}
	
	public void OnDestroy ()
	{
		Container.StateChange -= this.ContainerStateChange;
	}

	public void OnPointerClick (PointerEventData eventData)
	{
		// A hidden cover sends no click.
		if (sprite.enabled)
		{
			OnRecivedClick();
		}
	}
}
}
