using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garlanix.ToolbarLib.ColorPicker
{
	/// <summary>
	/// The palette of a colour picker button: an "Automatic" row above a grid of colour swatches.
	/// Picking either raises OnColorSelected with DialogResult.OK.
	/// </summary>
	internal class ColorPicker : UserControl
	{
		private const int Columns = 8;
		private const int SwatchSize = 18;
		private const int Gap = 2;

		private static readonly int[] m_Colors = new int[]
		{
			0x000000, 0x993300, 0x333300, 0x003300, 0x003366, 0x000080, 0x333399, 0x333333,
			0x800000, 0xFF6600, 0x808000, 0x008000, 0x008080, 0x0000FF, 0x666699, 0x808080,
			0xFF0000, 0xFF9900, 0x99CC00, 0x339966, 0x33CCCC, 0x3366FF, 0x800080, 0x969696,
			0xFF00FF, 0xFFCC00, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x00CCFF, 0x993366, 0xC0C0C0,
			0xFF99CC, 0xFFCC99, 0xFFFF99, 0xCCFFCC, 0xCCFFFF, 0x99CCFF, 0xCC99FF, 0xFFFFFF
		};

		private Color m_AutoColor;

		public event Event_ColorSelected OnColorSelected;

		public ColorPicker(ColorTable colorTable, Color autoColor, string autoColorText, Color selectedColor)
		{
			m_AutoColor = autoColor;
			BackColor = colorTable.BackgroundColor;

			int width = Gap + Columns * (SwatchSize + Gap);

			LabelButton autoButton = new LabelButton();
			autoButton.ColorTable = colorTable;
			autoButton.Text = autoColorText;
			autoButton.SetBounds(Gap, Gap, width - 2 * Gap, 22);
			autoButton.Checked = autoColor.ToArgb() == selectedColor.ToArgb();
			autoButton.Click += new EventHandler(AutoButton_Click);
			Controls.Add(autoButton);

			int top = autoButton.Bottom + Gap;
			for(int i = 0; i < m_Colors.Length; i++)
			{
				PanelButton swatch = new PanelButton();
				swatch.ColorTable = colorTable;
				swatch.IconColor = Color.FromArgb(unchecked((int)0xFF000000) | m_Colors[i]);
				swatch.Checked = swatch.IconColor.ToArgb() == selectedColor.ToArgb();
				swatch.SetBounds(Gap + (i % Columns) * (SwatchSize + Gap), top + (i / Columns) * (SwatchSize + Gap), SwatchSize, SwatchSize);
				swatch.Click += new EventHandler(Swatch_Click);
				Controls.Add(swatch);
			}
			Size = new Size(width, top + (m_Colors.Length / Columns) * (SwatchSize + Gap));
		}

		private void AutoButton_Click(object sender, EventArgs e)
		{
			FIRE_ColorSelected(m_AutoColor);
		}

		private void Swatch_Click(object sender, EventArgs e)
		{
			FIRE_ColorSelected(((PanelButton)sender).IconColor);
		}

		private void FIRE_ColorSelected(Color color)
		{
			if(OnColorSelected != null)
				OnColorSelected(this, new Event_ColorSelected_EventArgs(DialogResult.OK, color));
		}
	}
}
