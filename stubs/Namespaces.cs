// Stand-in for the MaterialUI and EasyTouchBundle plug-ins: the game imports their namespaces and uses nothing from them.

namespace MaterialUI
{
	// A namespace exists only with a type in it.
	internal class Placeholder { }
}

namespace EasyTouchBundle
{
	// A namespace exists only with a type in it.
	internal class Placeholder { }
}
