using System;
using System.Drawing;
using System.Windows.Forms;
using Garlanix.ToolbarLib;

namespace Garlanix.Menu
{
	/// <summary>
	/// A borderless pop-up list of check items (MenuItemS), stacked from the top. It closes when it
	/// loses activation.
	/// </summary>
	internal class ContextMenuS : Form
	{
		private const int ItemHeight = 22;
		private const int MenuWidth = 220;

		private ToolBarRenderer m_Renderer;
		private ImageList m_ImageList;
		private MenuItemS m_SelectedItem = null;
		private int m_IconWidth = 20;

		public event Event_ItemCeckedChanged_EventHandler CheckedChanged;

		public ContextMenuS(ToolBarRenderer renderer, ImageList imageList)
		{
			m_Renderer = renderer;
			m_ImageList = imageList;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(MenuWidth, 0);
			// Close on a form shown with Show also disposes it. The menu goes away as soon as
			// another window is activated, and each instance can be shown only once.
			Deactivate += new EventHandler(ContextMenuS_Deactivate);
		}

		public void AddMenuItem(string text, int imageIndex, bool bChecked, object tag)
		{
			MenuItemS item = new MenuItemS(ItemHeight, this, text, imageIndex, bChecked, tag);
			// Each item goes at the current bottom, and the menu then grows by ItemHeight. For
			// example, the third item sits at y 44 and the menu becomes 66 pixels high.
			item.SetBounds(0, ClientSize.Height, MenuWidth, ItemHeight);
			item.CheckedChanged += new Event_CeckedChanged_EventHandler(Item_CheckedChanged);
			Controls.Add(item);
			ClientSize = new Size(MenuWidth, ClientSize.Height + ItemHeight);
		}

		public void Show(Point screenPoint)
		{
			// screenPoint is the top-left corner in screen coordinates. StartPosition Manual lets
			// this Location apply.
			Location = screenPoint;
			Show();
		}

		public ToolBarRenderer Renderer
		{
			get { return m_Renderer; }
		}

		public ImageList ImageList
		{
			get { return m_ImageList; }
		}

		public int IconWidth
		{
			get { return m_IconWidth; }
		}

		/// <summary>
		/// Selecting an item deselects the one selected before.
		/// </summary>
		internal MenuItemS SelectedItem
		{
			get { return m_SelectedItem; }
			set
			{
				if(m_SelectedItem != null && m_SelectedItem != value)
					m_SelectedItem.Selected = false;
				m_SelectedItem = value;
			}
		}

		private void Item_CheckedChanged(object sender, Event_CheckedChanged_EventArgs e)
		{
			// The item's own event is passed on with the item as MenuItem and the menu as sender.
			if(CheckedChanged != null)
				CheckedChanged(this, new Event_ItemCheckedChanged_EventArgs((MenuItemS)sender, e.Checked));
		}

		private void ContextMenuS_Deactivate(object sender, EventArgs e)
		{
			Close();
		}
	}

	internal class Event_ItemCheckedChanged_EventArgs : EventArgs
	{
		private MenuItemS m_MenuItem;
		private bool m_Checked;

		public Event_ItemCheckedChanged_EventArgs(MenuItemS menuItem, bool bChecked)
		{
			m_MenuItem = menuItem;
			m_Checked = bChecked;
		}

		public MenuItemS MenuItem
		{
			get { return m_MenuItem; }
		}

		public bool Checked
		{
			get { return m_Checked; }
		}
	}
}
