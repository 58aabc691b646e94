// Stand-in for Skybound.VisualStyles, which no registry serves: it hands on to
// Windows Forms' own visual styles (under Mono, MONO_VISUAL_STYLES=gtkplus draws them).
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Skybound.VisualStyles
{
	public class ThemeInformation
	{
		public static bool VisualStylesEnabled
		{
			get { return Application.RenderWithVisualStyles; }
		}
	}

	public class ThemeClasses
	{
		public const string Toolbar = "TOOLBAR";
	}

	public class ThemePaint
	{
		public static void Draw(Graphics graphics, Control control, string themeClass, int part, int state, Rectangle bounds, Rectangle clip)
		{
			new VisualStyleRenderer(themeClass, part, state).DrawBackground(graphics, bounds, clip);
		}
	}
}
