using System;
using System.Drawing;
using System.Windows.Forms;

namespace MathMLControl
{
	/// <summary>
	/// Status line under the editor: the type of the element at the caret on the left, the file
	/// name on the right.
	/// </summary>
	internal class CInfoBox : System.Windows.Forms.UserControl
	{
		private Label m_Label1 = new Label();
		private Label m_Label2 = new Label();

		public CInfoBox()
		{
			this.Height = 20;
			m_Label1.Dock = DockStyle.Fill;
			m_Label1.TextAlign = ContentAlignment.MiddleLeft;
			m_Label2.Dock = DockStyle.Right;
			m_Label2.Width = 300;
			m_Label2.TextAlign = ContentAlignment.MiddleRight;
			this.Controls.Add(m_Label1);
			this.Controls.Add(m_Label2);
		}

		public string InfoText1
		{
			get{ return m_Label1.Text; }
			set{ m_Label1.Text = value; }
		}

		public string InfoText2
		{
			get{ return m_Label2.Text; }
			set{ m_Label2.Text = value; }
		}
	}
}
