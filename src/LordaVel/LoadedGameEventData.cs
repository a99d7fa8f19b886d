/*
 * Carries the path string of a loaded game as event data.
 */
namespace LordaVel {
    public class LoadedGameEventData {
        public string path;
    }
}
