/*
 * Registers itself as an event listener at Start. When a game event matches its template and the
 * spoken line id is known, it plays that line through DialogueUI. After the line it can prevent
 * the default and then runs the caller's callback.
 */
using UnityEngine;
using LordaVel;

namespace LordaVel
{
// Used in DialogueUI as default dialogue line.
public class DefaultLine : MonoBehaviour, IEventListener {

	public string spokenLineId;
	public bool PreventDefault = false;

	private bool _isPlaying = false;
	/// <summary>
	/// The priority is negative and drops with the abstraction level, e.g. level 3 gives -203.
	/// </summary>
	public int priority { get { return -(200 + Event.abstractionLevel); } }
	public bool isPlaying { get { return _isPlaying;} }
	public bool listenerRelevant { get { return false; } }
	
	public GameEvent _Event;
	public GameEvent Event
	{
		get { return _Event;}
		set { _Event = value;}
	}


	[SerializeField]
	private bool _isActive = true;
	public bool isActive
	{
	 	get { return _isActive; }
	 	set { _isActive = value; }
	}

	public void Enable () { isActive = true; }

	public void Disable () { isActive = false; }

	void Start () {
		Content.RegisterEventListener (this);
	}
	
	public bool Matches(GameEvent evt)
	{
		return _Event.Match(evt);
	}
	
	/// <summary>
	/// Returns true as soon as playback starts. isPlaying stays true until the line's callback
	/// runs.
	/// </summary>
	public bool Listen (GameEvent evt, System.Action afterCB = null)
	{
		if ( Matches(evt) && SpokenLine.ById.ContainsKey(spokenLineId) )
		{
			_isPlaying = true;
			Debug.Log("Default Dialogue " + name + " triggered by event " + evt.ToString());
			DialogueUI.Instance.PlayLine( SpokenLine.ById[spokenLineId], ()=> {
				if (PreventDefault)
				{
					Content.Instance.PreventDefault();
				}
				if (afterCB != null) { afterCB (); }

				_isPlaying = false;
			} ) ;
			return true;
		}

		return false;
	}
	
	string IEventListener.name {get {return name ;} }
	
	GameObject IEventListener.gameObject { get { return gameObject; } }
}
}
