/*
 * Passes the content entity that changed to event handlers.
 */
namespace LordaVel
{
    public class ContentEntityChangedEventData
    {
        public ContentEntity entity;
    }

}
