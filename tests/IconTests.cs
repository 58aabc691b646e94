/*
 * Checks that the data plugins hand to the host keeps its values: selected ListViewItemEx items
 * passed in IconClickArgs, and drag icons carried through a DataObject.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GarleTra.HEKPlus.HaloMapIO;
using GarleTra.Interfaces;
using GarleTra.Interfaces.ClassExports;
using Xunit;

namespace GarleTra.Library.Tests
{
	public class IconTests
	{
		[Fact]
		public void SelectedItemsReachIconEventHandler()
		{
			ListViewItemEx folder = new ListViewItemEx("rifle", 0);
			folder.Type = ListViewItemExType.Folder;
			folder.Path = "weapons\\rifle";
			folder.IsTagGroup = true;
			ListViewItemEx tag = new ListViewItemEx("rifle.weapon");
			tag.Type = ListViewItemExType.Tag;
			tag.TagID = 42;
			ListView list = new ListView();
			// The unselected "other" item in between must not reach the handler, and the two
			// selected ones arrive in list order.
			list.Items.AddRange(new ListViewItem[] { folder, new ListViewItemEx("other"), tag });
			list.CreateControl();
			folder.Selected = true;
			tag.Selected = true;

			List<ListViewItemEx> got = new List<ListViewItemEx>();
			IconEventHandler handler = delegate(object sender, IconClickArgs e)
			{
				foreach (ListViewItemEx item in e.Items)
					got.Add(item);
			};
			// The handler is called directly, so this checks IconClickArgs and the items, not
			// event wiring.
			handler(list, new IconClickArgs(list.SelectedItems));

			Assert.Equal(2, got.Count);
			Assert.Equal(ListViewItemExType.Folder, got[0].Type);
			Assert.Equal("weapons\\rifle", got[0].Path);
			Assert.True(got[0].IsTagGroup);
			Assert.Equal(ListViewItemExType.Tag, got[1].Type);
			Assert.Equal(42u, got[1].TagID);
			// A tag item with no Path set reads back as an empty string and is not a tag group.
			Assert.Equal("", got[1].Path);
			Assert.False(got[1].IsTagGroup);
		}

		[Fact]
		public void DragDropIconsTravelInDataObject()
		{
			Map map = new Map();
			DragDropIconCollection icons = new DragDropIconCollection();
			icons.Add(new TagDragDropIcon(map, 7));
			icons.Add(new FolderDragDropIcon(map, "weapons", true));

			// Assert.Same below shows the icons come back holding the very Map object they were
			// given, not a copy.
			DragDropIconCollection back = (DragDropIconCollection)new DataObject(icons).GetData(typeof(DragDropIconCollection));

			TagDragDropIcon tag = (TagDragDropIcon)back[0];
			FolderDragDropIcon folder = (FolderDragDropIcon)back[1];
			Assert.Same(map, tag.Map);
			Assert.Equal(7u, tag.TagCollectionIndex);
			Assert.Same(map, folder.Map);
			Assert.Equal("weapons", folder.Path);
			Assert.True(folder.IsTagGroup);
		}
	}
}
