using System;
using System.Drawing;
using System.Windows.Forms;
using MathMLControl;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// Designer dialog that shows or hides toolbars, or the buttons of one toolbar when a toolbar
	/// is given. It edits the CTBC it was opened with.
	/// </summary>
	internal class CDlgToolbarConfig : Form
	{
		private CTBC m_TBConfig;
		private bool m_OK = false;
		private CheckedListBox m_List = new CheckedListBox();

		public CDlgToolbarConfig(CTBC tbConfig, ToolBar toolbar)
		{
			m_TBConfig = tbConfig;
			Text = "Configure Toolbars";
			ClientSize = new Size(320, 360);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;

			m_List.SetBounds(8, 8, 304, 310);
			m_List.CheckOnClick = true;
			CTBC_Toolbar tb = (toolbar != null) ? m_TBConfig.Toolbars[toolbar.Name] : null;
			if(tb != null)
			{
				for(int i = 0; i < tb.Buttons.Count; i++)
					m_List.Items.Add(new Entry(tb.Buttons[i].ToolTipText, tb.Buttons[i]), tb.Buttons[i].Visible);
			}
			else
			{
				for(int i = 0; i < m_TBConfig.Toolbars.Count; i++)
					m_List.Items.Add(new Entry(m_TBConfig.Toolbars[i].Text, m_TBConfig.Toolbars[i]), m_TBConfig.Toolbars[i].Visible);
			}
			Controls.Add(m_List);

			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(156, 326, 75, 26);
			ok.Click += new EventHandler(OK_Click);
			Controls.Add(ok);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.SetBounds(237, 326, 75, 26);
			cancel.DialogResult = DialogResult.Cancel;
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public bool OK
		{
			get { return m_OK; }
		}

		public CTBC TBConfig
		{
			get { return m_TBConfig; }
		}

		private void OK_Click(object sender, EventArgs e)
		{
			for(int i = 0; i < m_List.Items.Count; i++)
			{
				object item = ((Entry)m_List.Items[i]).Item;
				if(item is CTBC_Toolbar)
					((CTBC_Toolbar)item).Visible = m_List.GetItemChecked(i);
				else
					((CTBC_Button)item).Visible = m_List.GetItemChecked(i);
			}
			m_OK = true;
			Close();
		}

		private class Entry
		{
			private string m_Text;
			private object m_Item;

			public Entry(string text, object item)
			{
				m_Text = text;
				m_Item = item;
			}

			public object Item
			{
				get { return m_Item; }
			}

			public override string ToString()
			{
				return m_Text;
			}
		}
	}
}
