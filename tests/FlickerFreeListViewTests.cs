/*
 * Tests FlickerFreeListView's buffer limit and its add-and-scroll helper. AddSix appends items "0"
 * to "5" with AddItem and returns every text now in the list.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CYLEBEX.Core.UI.Controls.Tests
{
	public class FlickerFreeListViewTests
	{
		private static string[] AddSix(FlickerFreeListView list)
		{
			for (int i = 0; i < 6; i++)
			{
				list.AddItem(new ListViewItem(i.ToString()));
			}
			return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}

		[Fact]
		public void LimitBufferTrimsTheOldestOnlyOnceTheCountExceedsMaxItems()
		{
			FlickerFreeListView list = new FlickerFreeListView();
			list.LimitBuffer = true;
			list.MaxItems = 3;

			// Trimming drops from the front and only starts once the count passes MaxItems, so six
			// adds with MaxItems 3 keep four items.
			Assert.Equal(new[] { "2", "3", "4", "5" }, AddSix(list));

			list.LimitBuffer = false;
			list.MaxItems = 1;
			// With the limit off nothing is removed, even at MaxItems 1: the four kept items plus
			// six more make ten.
			Assert.Equal(10, AddSix(list).Length);
		}

		[Fact]
		public void AddItemAndFocusScrollsToTheItemNowLast()
		{
			FlickerFreeListView list = new FlickerFreeListView();
			list.View = View.Details;
			list.Columns.Add("Item");
			list.Size = new System.Drawing.Size(100, 60);
			list.CreateControl();
			list.LimitBuffer = true;
			list.MaxItems = 8;
			AddSix(list);
			AddSix(list);
			ListViewItem item = new ListViewItem("new");

			Assert.Same(item, list.AddItemAndFocus(item));
			Assert.Same(item, list.Items[list.Items.Count - 1]);
			// Twelve adds with MaxItems 8 leave nine items, and the new item pushes out one more
			// of the oldest to stay at nine.
			Assert.Equal(9, list.Items.Count);
			// The new last row's bounds lying inside the client area shows it was scrolled into
			// view; the bounds are printed if the assert fails.
			Assert.True(list.ClientRectangle.Contains(item.Bounds), item.Bounds.ToString());
		}
	}
}
