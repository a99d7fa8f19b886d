/*
 * Delegate type whose handlers receive a LoadedGameEventData.
 */
namespace LordaVel
{
	public delegate void LoadedGameEvent(LoadedGameEventData evtData);
}
