/*
 * Carries an entity and the switch state it changed to.
 */
namespace LordaVel
{
    public class SwitchChangeEventData
    {
        public ContentEntity entity;
        public bool newState;
    }
}
