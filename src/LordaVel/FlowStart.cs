/*
 * Starts a flow when a "start" GameEvent arrives. On Awake the component becomes the static
 * Instance and registers with Content as an event listener. When Listen receives a matching event,
 * it plays the FlowElement on the same object, or else any IPlayable there, and passes on the
 * completion callback.
 */
using System;
using UnityEngine;

namespace LordaVel
{
    public class FlowStart : MonoBehaviour, IEventListener
    {
        private FlowElement _flowElement;

        public FlowElement flowElement
        {
            get
            {
                if (_flowElement == null)
                {
                    _flowElement = GetComponent<FlowElement>();
                }
                return _flowElement;
            }
        }
        
        private IPlayable _playable;

        /// <summary>
        /// Used only when there is no FlowElement, since a FlowElement would also be found here as
        /// an IPlayable.
        /// </summary>
        public IPlayable playable
        {
            get
            {
                if (_playable == null)
                {
                    _playable = GetComponent<IPlayable>();
                }
                return _playable;
            }
        }

        private GameEvent _Event;

        public GameEvent Event
        {
            get
            {
                // Created on first read as a "start" event; the setter only logs an error and
                // keeps the current value.
                if (_Event == null)  
                    _Event = new GameEvent("start");
                return _Event;
            }
            set
            {
                Debug.LogError("Tried to set start GameEvent to " + value.ToString());
            }
        }
        
        private void Awake()
        {
            // Instance holds the most recent FlowStart to wake, so each later one replaces it.
            Instance = this;
            Content.RegisterEventListener(this);
        }

        [SerializeField] private bool _isActive = true;
        
        public static FlowStart Instance;

        public bool isActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }
        public int priority
        {
            get
            {
                return 9999;
            }
        }

        public bool Matches(GameEvent evt)
        {
            return Event.Match(evt);
        }

        /// <summary>
        /// The result depends only on the match: it is true even when neither component exists to
        /// play.
        /// </summary>
        public bool Listen(GameEvent evt, Action _doAfter = null)
        {
            if (Matches(evt))
            {
                if (flowElement != null)
                    flowElement.Play(_doAfter);
                else if (playable != null)
                {
                    playable.Play(_doAfter);
                }
                return true;
            }
            return false;
        }

        public void Enable()
        {
            isActive = true;
        }

        public void Disable()
        {
            isActive = false;
        }

        public bool listenerRelevant
        {
            get
            {
                return false;
            }
        }
        
        string IEventListener.name
        {
            get { return name; }
        }

        GameObject IEventListener.gameObject
        {
            get { return gameObject; }
        }
    }
}
