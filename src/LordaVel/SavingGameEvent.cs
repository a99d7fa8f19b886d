/*
 * Declares a delegate type for handlers that take one SavingGameEventData argument.
 */
namespace LordaVel
{
	public delegate void SavingGameEvent(SavingGameEventData evtData);
}
