// Namespaces that files import but that hold no types.
namespace LordaVel.Translation { }
namespace LordaVel.Utilities { }
namespace LordaVel.Util { }
namespace LordaVel.Scripting.ConditionalCommands { }
