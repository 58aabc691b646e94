/*
 * Checks the flags a PluginWindow takes from its type: Document turns off collapsing, every dock
 * side and the options button, while Left turns them on and is closeable, shown at startup and
 * listed, without drag and drop.
 */
using GarleTra.Interfaces;
using Xunit;

namespace GarleTra.Library.Tests
{
	public class PluginWindowTests
	{
		[Fact]
		public void DocumentWindowIsNeitherCollapsibleNorDockable()
		{
			PluginWindow doc = new PluginWindow(null, "Map", PluginWindow.WindowType.Document, null);
			Assert.False(doc.Collapsible || doc.CanDockLeft || doc.CanDockRight || doc.CanDockBottom || doc.CanDockTop || doc.OptionsButton);

			PluginWindow left = new PluginWindow(null, "Tags", PluginWindow.WindowType.Left, null);
			Assert.True(left.Collapsible && left.CanDockLeft && left.CanDockRight && left.CanDockBottom && left.CanDockTop && left.OptionsButton);
			Assert.True(left.Closeable && left.ShowOnStartup && left.AddToWindowList && !left.SupportDragDrop);
		}
	}
}
