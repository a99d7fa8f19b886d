/*
 * Declares the void handler type that takes a ContentEntityChangedEventData argument.
 */
namespace LordaVel {
	public delegate void ContentEntityChangedEvent (ContentEntityChangedEventData evtData);
}
