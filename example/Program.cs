// The library's example: one form that does the host's part for one plugin window of tags.
using System;
using System.Windows.Forms;
using GarleTra.HEKPlus.HaloMapIO;
using GarleTra.Interfaces;
using GarleTra.Interfaces.ClassExports;
using GarleTra.SharedControls;

namespace GarleTra.Example
{
	//the plugin's window: a list of one map's folder and tags, and a button
	public class TagsControl : UserControl
	{
		public ListView List = new ListView();
		public FlatButton OpenButton = new FlatButton();
		/// <summary>
		/// Raised by a list double-click and by the Open button alike, carrying the current
		/// selection, which may be empty.
		/// </summary>
		public event IconEventHandler SelectionDoubleClicked;
		/// <summary>
		/// Every drag icon this control makes refers to this one Map object.
		/// </summary>
		Map map = new Map();

		public TagsControl()
		{
			List.Dock = DockStyle.Fill;
			List.View = View.List;
			ListViewItemEx folder = new ListViewItemEx("weapons");
			folder.Type = ListViewItemExType.Folder;
			folder.Path = "weapons";
			folder.IsTagGroup = true;
			List.Items.Add(folder);
			for (uint id = 1; id <= 3; id++)
			{
				ListViewItemEx tag = new ListViewItemEx("tag " + id);
				tag.Type = ListViewItemExType.Tag;
				tag.TagID = id;
				List.Items.Add(tag);
			}
			List.DoubleClick += new EventHandler(RaiseSelection);
			List.ItemDrag += new ItemDragEventHandler(ListItemDrag);
			OpenButton.Text = "Open";
			OpenButton.Dock = DockStyle.Bottom;
			OpenButton.Click += new EventHandler(RaiseSelection);
			// OpenButton is added after List, so it is docked first at the bottom and the filled
			// list takes the space above it.
			Controls.Add(List);
			Controls.Add(OpenButton);
		}

		void RaiseSelection(object sender, EventArgs e)
		{
			// With no subscriber the event is null, and raising it would throw.
			if (SelectionDoubleClicked != null)
				SelectionDoubleClicked(this, new IconClickArgs(List.SelectedItems));
		}

		void ListItemDrag(object sender, ItemDragEventArgs e)
		{
			DragDropIconCollection icons = new DragDropIconCollection();
			// Tags carry their ID; any other item goes as a folder with its path and group flag.
			foreach (ListViewItemEx item in List.SelectedItems)
			{
				if (item.Type == ListViewItemExType.Tag)
					icons.Add(new TagDragDropIcon(map, item.TagID));
				else
					icons.Add(new FolderDragDropIcon(map, item.Path, item.IsTagGroup));
			}
			List.DoDragDrop(icons, DragDropEffects.Copy);
		}
	}

	public class HostForm : Form
	{
		public HostForm()
		{
			TagsControl tags = new TagsControl();
			tags.SelectionDoubleClicked += new IconEventHandler(IconsClicked);
			PluginWindow window = new PluginWindow(tags, "Tags", PluginWindow.WindowType.Left, null);
			// Other window types are parsed by name into DockStyle, e.g. WindowType.Left becomes
			// "Left" and so DockStyle.Left; Document is mapped to Fill instead.
			window.WindowClient.Dock = (window.DefaultWindowDock == PluginWindow.WindowType.Document) ? DockStyle.Fill :
				(DockStyle)Enum.Parse(typeof(DockStyle), window.DefaultWindowDock.ToString());
			Text = window.Name;

			Label dropTarget = new Label();
			dropTarget.Text = "Drop here";
			dropTarget.Dock = DockStyle.Fill;
			dropTarget.AllowDrop = true;
			dropTarget.DragEnter += new DragEventHandler(IconsDragEnter);
			dropTarget.DragDrop += new DragEventHandler(IconsDropped);
			Controls.Add(dropTarget);
			// Added after the filled label, the window client is docked first and takes its strip
			// on the left, and the label fills the rest.
			Controls.Add(window.WindowClient);
		}

		void IconsClicked(object sender, IconClickArgs e)
		{
			foreach (ListViewItemEx item in e.Items)
				Console.WriteLine("clicked " + item.Type + " " + ((item.Type == ListViewItemExType.Tag) ? item.TagID.ToString() : item.Path));
		}

		void IconsDragEnter(object sender, DragEventArgs e)
		{
			// Only a DragDropIconCollection is offered Copy; with None the drop never reaches
			// IconsDropped.
			e.Effect = e.Data.GetDataPresent(typeof(DragDropIconCollection)) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		void IconsDropped(object sender, DragEventArgs e)
		{
			foreach (DragDropIconBase icon in (DragDropIconCollection)e.Data.GetData(typeof(DragDropIconCollection)))
			{
				// Non-tag icons are read as folder icons, the only other kind ListItemDrag
				// creates.
				if (icon is TagDragDropIcon)
					Console.WriteLine("dropped Tag " + ((TagDragDropIcon)icon).TagCollectionIndex);
				else
					Console.WriteLine("dropped Folder " + ((FolderDragDropIcon)icon).Path);
			}
		}

		/// <summary>
		/// Windows Forms and OLE drag and drop need the main thread in a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new HostForm());
		}
	}
}
