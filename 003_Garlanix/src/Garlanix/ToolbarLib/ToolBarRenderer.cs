using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// Colours and brushes shared by the toolbar container, its toolbars, buttons and menus. The
	/// gradients come from the framework's professional colour table; the menu brushes are derived
	/// from the back and highlight colours by Init.
	/// </summary>
	internal class ToolBarRenderer : ToolStripProfessionalRenderer
	{
		private Color m_BackColor = SystemColors.Control;
		private Color m_HighlightColor = SystemColors.Highlight;

		private Color m_BackColor_Light;
		private Color m_BackColor_LightLight;
		private Brush m_Button_BackBrush_Hover;
		private Brush m_Button_BackBrush_MouseDown;
		private Brush m_Button_BackBrush_Checked;
		private Pen m_Button_BorderPen;

		public ToolBarRenderer()
		{
			Init();
		}

		public ToolBarRenderer(Color backColor, Color highlightColor)
		{
			m_BackColor = backColor;
			m_HighlightColor = highlightColor;
			Init();
		}

		/// <summary>
		/// Builds the derived colours and brushes from BackColor and the highlight colour.
		/// </summary>
		public void Init()
		{
			m_BackColor_Light = Blend(m_BackColor, Color.White, 0.5f);
			m_BackColor_LightLight = Blend(m_BackColor, Color.White, 0.8f);
			m_Button_BackBrush_Hover = new SolidBrush(Blend(m_HighlightColor, Color.White, 0.7f));
			m_Button_BackBrush_MouseDown = new SolidBrush(Blend(m_HighlightColor, Color.White, 0.4f));
			m_Button_BackBrush_Checked = new SolidBrush(Blend(m_HighlightColor, Color.White, 0.55f));
			m_Button_BorderPen = new Pen(m_HighlightColor);
		}

		private static Color Blend(Color c, Color to, float part)
		{
			return Color.FromArgb((int)(c.R + (to.R - c.R) * part), (int)(c.G + (to.G - c.G) * part), (int)(c.B + (to.B - c.B) * part));
		}

		public Color BackColor
		{
			get{ return m_BackColor; }
			set{ m_BackColor = value; }
		}

		public Color BackColor_Light
		{
			get{ return m_BackColor_Light; }
		}

		public Color BackColor_LightLight
		{
			get{ return m_BackColor_LightLight; }
		}

		public Brush Button_BackBrush_Hover
		{
			get{ return m_Button_BackBrush_Hover; }
		}

		public Brush Button_BackBrush_MouseDown
		{
			get{ return m_Button_BackBrush_MouseDown; }
		}

		public Brush Button_BackBrush_Checked
		{
			get{ return m_Button_BackBrush_Checked; }
		}

		public Pen Button_BorderPen
		{
			get{ return m_Button_BorderPen; }
		}
	}
}
