// Stand-in for TD.SandBar, the editor's menu and toolbar library, which no registry serves.
// The plugin contract uses these only as types, so they have no members.
namespace TD.SandBar
{
	public class MenuBar {}
	public class MenuBarItem {}
	public class ContextMenuBarItem {}
	public interface IToolBarRenderer {}
}
