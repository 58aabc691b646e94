using System;
using System.Windows.Forms;
using System.Drawing;

namespace GarleTra.Interfaces
{
	public class PluginWindow
	{
		public string Name;
		public UserControl WindowClient;
		public WindowType DefaultWindowDock;
		public bool SupportDragDrop;
		//An array of types that are supported (so the drag and drop handler knows what is for what,
		//and is able to optimize)
		//(if unset but SupportDragDrop is enabled, then all types will be assumed)
		public Type[] SupportedDragDropTypes;
		
		public Image TabbedIcon;
		public bool Closeable;
		public bool Collapsible;
		public bool CanDockLeft;
		public bool CanDockRight;
		public bool CanDockBottom;
		public bool CanDockTop;
		//whether or not to show a menu in the top right corner of the docking window
		public bool OptionsButton;

		public bool ShowOnStartup;
		public bool AddToWindowList;

		public PluginWindow(UserControl c, string windowName, WindowType dwd, Image ti)
		{
			Name = windowName;
			WindowClient = c;
			DefaultWindowDock = dwd;
			SupportDragDrop = false;
			// An empty array counts as unset, so turning on SupportDragDrop alone accepts every
			// type.
			SupportedDragDropTypes = new Type[0];
			Closeable = true;
			// Only Document windows start with collapsing, side docking and the options button
			// off; every other dock type starts with all of them on.
			Collapsible = dwd != WindowType.Document;
			CanDockLeft = dwd != WindowType.Document;
			CanDockRight = dwd != WindowType.Document;
			CanDockBottom = dwd != WindowType.Document;
			CanDockTop = dwd != WindowType.Document;
			OptionsButton = dwd != WindowType.Document;
			TabbedIcon = ti;
			ShowOnStartup = true;
			AddToWindowList = true;
		}

		public enum WindowType
		{
			Left,
			Right,
			Top,
			Bottom,
			Document
		}
	}
}
