/*
 * Carries a path string as data for a game-saving event.
 */
namespace LordaVel {
    public class SavingGameEventData {
        public string path;
    }
}
