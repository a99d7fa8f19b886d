/*
 * Describes a room change: the room left, the room entered, and which stage of the change the
 * event reports.
 */
namespace LordaVel {
    public class ChangeRoomEventData {
        public RoomContent RoomLeft;
        public RoomContent RoomEntered;
        /// <summary>
        /// The constructor leaves this at the enum's zero value, so FadedIn stays false until it is
        /// assigned.
        /// </summary>
        public ChangeRoomEventType type;

        public ChangeRoomEventData(RoomContent left, RoomContent entered) {
            RoomLeft = left;
            RoomEntered = entered;
        }

        /// <summary>
        /// Returns false instead of throwing when no room was left.
        /// </summary>
        public bool RoomLeftIsCloseup {
            get {
                if (RoomLeft == null) { return false; }
                return RoomLeft.IsCloseUp;
            }
        }

        public bool RoomEnteredIsCloseup {
            get {
                if (RoomEntered == null) { return false; }
                return RoomEntered.IsCloseUp;
            }
        }

        public bool FadedIn {
            get {
                return type == ChangeRoomEventType.AfterFadeIn;
            }
        }
    }
}
