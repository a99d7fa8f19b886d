/*
 * Records an event together with the play time at which it was logged and the object that consumed
 * it.
 */
using UnityEngine;

namespace LordaVel {
    public struct LoggedGameEvent {
        public GameEvent evt;
        public string time;
        public System.TimeSpan timeSpan;
        public GameObject wasConsumedBy;

        public LoggedGameEvent(GameEvent e, GameObject consumed) {
            evt = e;
            timeSpan = System.TimeSpan.FromSeconds(Content.Instance.timePlayed);
            // 3725 seconds played become 01:02:05.
            time = string.Format("{0:D2}:{1:D2}:{2:D2}",
                timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);

            wasConsumedBy = consumed;
        }
    }
}
