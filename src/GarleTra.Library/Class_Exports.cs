using System;
using System.Windows.Forms;
using System.Collections;
using GarleTra.HEKPlus.HaloMapIO;

namespace GarleTra.Interfaces.ClassExports
{
	//used by plugins so they can handle drag and drop icons
	public class DragDropIconCollection : ArrayList
	{
		public DragDropIconCollection() : base() {}
	}
	public abstract class DragDropIconBase
	{
		//Stores the map that it is from
		public Map Map;

		public DragDropIconBase(){}
	}
	/// <summary>
	/// Identifies the dragged tag by its index in the map's tag collection, paired with the map it
	/// came from.
	/// </summary>
	public class TagDragDropIcon : DragDropIconBase
	{
		//tag collection index
		public uint TagCollectionIndex;

		public TagDragDropIcon(Map m, uint tci) : base()
		{
			Map = m;
			TagCollectionIndex = tci;
		}
	}
	public class FolderDragDropIcon : DragDropIconBase
	{
		public string Path;

		//whether the folder stands for a tag group
		public bool IsTagGroup;

		public FolderDragDropIcon(Map m, string p, bool istg) : base()
		{
			Map = m;
			Path = p;
			IsTagGroup = istg;
		}
	}

	/// <summary>
	/// Folder must stay 0, because ListViewItemEx never sets Type and so every new item starts out
	/// as a folder.
	/// </summary>
	public enum ListViewItemExType
	{
		Folder = 0,
		Tag = 1
	}

	public class ListViewItemEx : ListViewItem
	{
		public ListViewItemExType Type;
		//folder path in map
		public string Path;
		//people DO delete tags, so we need to have this just in case
		public uint TagID;
		public bool IsTagGroup;

		/// <summary>
		/// Path starts as an empty string, not null, and TagID starts at 0, so readers can compare
		/// them without a null check.
		/// </summary>
		public ListViewItemEx(string text) : base()
		{
			base.Text = text;
			Path = "";
			TagID = 0;
			IsTagGroup = false;
		}

		//ListViewItem oveloads
		public ListViewItemEx(string text, int imageIndex) : base()
		{
			base.Text = text;
			base.ImageIndex = imageIndex;
			Path = "";
			TagID = 0;
			IsTagGroup = false;
		}
	}
}
