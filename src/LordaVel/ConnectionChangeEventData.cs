/*
 * Describes one link made or broken: its kind, the connection set's name, and the source and
 * target.
 */
namespace LordaVel
{
    public class ConnectionChangeEventData
    {
        public enum EventType
        {
            Connect,
            Disconnect
        }

        public EventType eventType;
        public string connectionType;
        public string source;
        public string target;
    }
    
}
