using System;
using System.Windows.Forms;

namespace CYLEBEX.Core.UI.Controls
{
	/// <summary>
	/// Summary description for FlickerFreeListView.
	/// </summary>
	public class FlickerFreeListView : ListView
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Repaint on resize and paint everything in WM_PAINT into an off-screen buffer.
		/// EnableNotifyMessage is what routes messages through OnNotifyMessage below.
		/// </summary>
		public FlickerFreeListView() : base()
		{
			InitializeComponent();
			
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.CacheText | ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.EnableNotifyMessage, true);
		}

		protected override void OnNotifyMessage(Message m)
		{
			//Filter out the WM_ERASEBKGND message
			if(m.Msg != 0x14)
			{
				base.OnNotifyMessage(m);
			}
		}

		private bool useLimit;
		public bool LimitBuffer
		{
			get
			{
				return useLimit;
			}

			set
			{
				useLimit = value;
			}
		}

		private int maxItems;
		public int MaxItems
		{
			get
			{
				return maxItems;
			}

			set
			{
				maxItems = value;
			}
		}

		/// <summary>
		/// Adds the item inside one BeginUpdate/EndUpdate pair so the trim and the add repaint
		/// once.
		/// </summary>
		public ListViewItem AddItem(ListViewItem lvi)
		{
			this.BeginUpdate();

			// Trims only when the count already exceeds maxItems, oldest items first, and adds the
			// new item afterwards. With maxItems 100 and 103 items, the 3 oldest go and the list
			// ends at 101.
			if(useLimit && this.Items.Count > maxItems)
			{
				int itemCount = this.Items.Count;
				for(int lv = 0; lv < (itemCount - maxItems); lv++)
				{
					this.Items.RemoveAt(0);
				}
			}
			
			this.Items.Add(lvi);
			this.EndUpdate();

			return lvi;
		}

		public ListViewItem AddItemAndFocus(ListViewItem lvi)
		{
			// Uses the index the item received on adding so the list scrolls to it, including
			// after a trim.
			this.EnsureVisible(this.AddItem(lvi).Index);
			return lvi;
		}

		/// <summary>
		/// Overrides the background calling function.
		/// </summary>
		/// <param name="pea"></param>
		protected override void OnPaintBackground(PaintEventArgs pea)
		{
			//Do nothing.
		}

		/// <summary>
		/// Overrides the painting section to the use of Double Buffering.
		/// </summary>
		/// <param name="pea"></param>
		protected override void OnPaint(PaintEventArgs pea)
		{
			//We're overriding this event to be double buffered.
			base.OnPaint(pea);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(null != components)
					components.Dispose();
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			// 
			// FlickerFreeListView
			// 
			components = new System.ComponentModel.Container();
		}
	}
}
