using System;
using System.Windows.Forms;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// The combo box inside a ComboBoxItem. It knows its item and whether the pointer is over it.
	/// </summary>
	internal class FlatComboBox : ComboBox
	{
		private bool m_Highlighted = false;
		private ComboBoxItem m_ComboBoxItem = null;

		public bool Highlighted
		{
			get { return m_Highlighted; }
			set
			{
				if(m_Highlighted != value)
				{
					m_Highlighted = value;
					Invalidate();
				}
			}
		}

		public ComboBoxItem ComboBoxItem
		{
			get { return m_ComboBoxItem; }
			set { m_ComboBoxItem = value; }
		}
	}
}
