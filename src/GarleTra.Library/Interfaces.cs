/*
 * Event arguments wrapping a list view's selected item collection, and the matching handler
 * delegate signature for icon click events.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using TD.SandBar;
using TD.SandDock;
using GarleTra.HEKPlus.HaloMapIO;

namespace GarleTra.Interfaces
{
	public class IconClickArgs : System.EventArgs
	{
		public ListView.SelectedListViewItemCollection Items;

		public IconClickArgs(ListView.SelectedListViewItemCollection icons)
		{
			Items = icons;
		}
	}

	public delegate void IconEventHandler(object sender, IconClickArgs e);
}
