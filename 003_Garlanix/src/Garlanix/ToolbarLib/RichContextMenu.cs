using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// Context menu of the toolbar container and of a toolbar's overflow strip.
	/// </summary>
	internal class RichContextMenu : ContextMenu
	{
	}

	/// <summary>
	/// A menu entry that may carry an icon; the text "-" makes a separator.
	/// </summary>
	internal class RichMenuItem : MenuItem
	{
		private ToolBarRenderer m_Renderer;
		private Image m_Icon = null;

		public RichMenuItem(ToolBarRenderer renderer)
		{
			m_Renderer = renderer;
		}

		public RichMenuItem(ToolBarRenderer renderer, string text) : base(text)
		{
			m_Renderer = renderer;
		}

		public Image Icon
		{
			get { return m_Icon; }
			set { m_Icon = value; }
		}
	}
}
