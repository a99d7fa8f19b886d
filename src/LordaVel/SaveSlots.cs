/*
 * Declares a serializable record holding a reminder text, the time played, the active quest and
 * the current room of a saved game. It also declares four empty PropertyAttribute markers for
 * tagging fields as entity, entity-or-category, room or saved-variable names.
 */
using UnityEngine;
namespace LordaVel {
    [System.Serializable]
    public class SaveGameMetaInformation {
        [SerializeField]
        public string MobileReminder;
        [SerializeField]
        public float timePlayed;
        [SerializeField]
        public string activeQuest;
        [SerializeField]
        public string currentRoom;
    }
    public class EntityName : PropertyAttribute {

    }
    public class EntityOrCategoryName : PropertyAttribute {

    }
    public class RoomName : PropertyAttribute {

    }
    public class SavedVariableName : PropertyAttribute {

    }
}
