// Stand-in for TD.SandDock, the editor's docking window library, which no registry serves.
// The plugin contract uses these only as types, so they have no members.
namespace TD.SandDock
{
	public class DockingHints {}
	public class DockingManager {}
}

namespace TD.SandDock.Rendering
{
	public class RendererBase {}
}
