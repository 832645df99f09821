/*
 * Shows a borderless panel that holds one hosted control inside padding, sizes itself to that
 * control and draws a border with a gap in the top edge. AttachHostedControl sets the content and
 * size first, and ShowFloating then shows the panel. On Windows NT it becomes a top-level window
 * through user32; elsewhere it becomes a child of the drop-down button's form. The panel closes
 * itself through its DropDownHandler in three cases: a mouse move or mouse leave outside its
 * bounds, or a one-second timer, started on load, that finds the cursor more than 20 pixels away.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// Borderless drop-down panel that hosts a control.
	/// </summary>
	internal class DropDownContainer : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Created by StartTimer and dropped by StopTimer; it is null while no polling runs.
		/// </summary>
		System.Windows.Forms.Timer m_Timer;
		DropDownHandler m_DropDownHandler;
		System.Windows.Forms.ToolTip m_Tooltip = new ToolTip();

		/// <summary>
		/// Width in pixels of the part of the top edge that OnPaint leaves undrawn.
		/// </summary>
		int m_TopBorderGap = 0;

		System.Drawing.Color m_BorderColor = System.Drawing.SystemColors.ControlDarkDark;


		Control m_HostedControl = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Sets which end of the top edge holds the gap: true puts it at the right end, false at
		/// the left end.
		/// </summary>
		bool m_LeftSide = false;

		public DropDownContainer()
		{
			MouseLeave += new EventHandler(CDlgDropDown_MouseLeave);
		}

		public void ShowFloating()
		{
			// Without user32 (Mono off Windows) the panel is shown as a child of the form, at the
			// screen position it was given. Mono clips away all the own painting of a control hosted
			// here that has a window region, so the hosted control is shown without one.
			if(Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				// DropDownHandler and its DropDownButton must be set before this call. Location
				// holds screen coordinates and is turned into client coordinates of the button's
				// form.
				Form form = DropDownHandler.DropDownButton.FindForm();
				Location = form.PointToClient(Location);
				form.Controls.Add(this);
				BringToFront();
				Visible = true;
				m_HostedControl.Region = null;
				return;
			}
			// Forces the handle to exist so that SetParent below has a window to act on.
			if (Handle == IntPtr.Zero) CreateControl();

			Garlanix.Shared.Win32.User32.SetParent(Handle, IntPtr.Zero);
			Garlanix.Shared.Win32.User32.ShowWindow(Handle, 1);		
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// On Windows NT the window is created with no parent and an extra extended style
				// bit; on other platforms the default parameters stand.
				CreateParams cp = base.CreateParams;
				if(Environment.OSVersion.Platform != PlatformID.Win32NT)
					return cp;
				cp.ExStyle |= 0x00000080;
				cp.Parent = IntPtr.Zero;
				return cp;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// Polling starts only once the panel loads, so it runs only while the panel is shown.
			StartTimer();
			base.OnLoad (e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				StopTimer();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void AttachHostedControl(Control control, Padding padding, int topBorderGap, bool leftSide)
		{
			// Any exception is swallowed, and fields assigned before it keep their new values.
			try
			{
				m_TopBorderGap = topBorderGap;

				m_HostedControl = control;
				// The padding is the space between the hosted control and the border. For example,
				// the default (1,3,1,3) around a 100x50 control gives a 102x56 panel.
				m_ControlPadding = padding;

				m_LeftSide = leftSide;

				m_HostedControl.Location = new System.Drawing.Point(m_ControlPadding.Left, m_ControlPadding.Top);
				Controls.Add(m_HostedControl);

				Size = new System.Drawing.Size(m_HostedControl.Width + m_ControlPadding.Left + m_ControlPadding.Right, m_HostedControl.Height + m_ControlPadding.Top + m_ControlPadding.Bottom);

			}
			catch
			{

			}

		}

		public void DetachHostedControl()
		{
			try
			{
				Controls.Remove(m_HostedControl);
				m_HostedControl = null;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Stops only the polling timer; the hosted control stays attached.
		/// </summary>
		public void Clear()
		{
			StopTimer();
		}

		public DropDownHandler DropDownHandler
		{
			get
			{
				return m_DropDownHandler;
			}
			set
			{
				m_DropDownHandler = value;
			}
		}

		public int TopBorderGap
		{
			get
			{
				return m_TopBorderGap;
			}
			set
			{
				m_TopBorderGap = value;
			}
		}

		public Control HostedControl
		{
			get
			{
				return m_HostedControl;
			}
			set
			{
				m_HostedControl = value;
			}
		}

		Padding m_ControlPadding = new Padding(1, 3, 1, 3);

		public System.Drawing.Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
			}
		}

		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			System.Drawing.Point clientPoint = PointToClient(Cursor.Position);
			// The bounds allow 2 pixels above the top edge. The > tests also treat x equal to
			// Width and y equal to Height as inside.
			if (clientPoint.X < 0 || clientPoint.X > Width - 0 ||
				clientPoint.Y < 0 - 2 || clientPoint.Y > Height - 0)
			{
				Close();
			}
			base.OnMouseMove (e);
		}

		/// <summary>
		/// Uses the same bounds test as OnMouseMove, so moving onto the hosted child control keeps
		/// the panel open.
		/// </summary>
		void CDlgDropDown_MouseLeave(object sender, System.EventArgs e)
		{
			System.Drawing.Point clientPoint = PointToClient(Cursor.Position);
			if (clientPoint.X < 0 || clientPoint.X > Width - 0 ||
				clientPoint.Y < 0 - 2 || clientPoint.Y > Height - 0)
			{
				Close();
			}
		}
		

		/// <summary>
		/// Closing is left to the handler; if no handler is set, nothing happens.
		/// </summary>
		void Close()
		{
			if (DropDownHandler != null)
				DropDownHandler.Clear();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_HostedControl != null)
			{
				// Resizes the panel to match the hosted control if that control changed size after
				// it was attached.
				if (Width != m_HostedControl.Width + m_ControlPadding.Left + m_ControlPadding.Right || Height != m_HostedControl.Height + m_ControlPadding.Top + m_ControlPadding.Bottom)
				{
					Size = new System.Drawing.Size(m_HostedControl.Width + m_ControlPadding.Left + m_ControlPadding.Right, m_HostedControl.Height + m_ControlPadding.Top + m_ControlPadding.Bottom);
					Invalidate();
				}
			}
			System.Drawing.Brush bgBrush = new System.Drawing.SolidBrush(BackColor);
			e.Graphics.FillRectangle(bgBrush, e.ClipRectangle);


			// The bottom, right and left edges are drawn in full. The top edge is drawn only on
			// the side away from the gap.
			e.Graphics.DrawLine(new System.Drawing.Pen(BorderColor), 0, Height - 1, Width - 1, Height - 1);          //bottom
			e.Graphics.DrawLine(new System.Drawing.Pen(BorderColor), Width - 1, 0, Width - 1, Height - 1);           // right
			e.Graphics.DrawLine(new System.Drawing.Pen(BorderColor), 0, 0, 0, Height - 1);                           // left

			if (m_LeftSide)
				e.Graphics.DrawLine(new System.Drawing.Pen(BorderColor), 0, 0, Width - TopBorderGap, 0);        // top left
			else
				e.Graphics.DrawLine(new System.Drawing.Pen(BorderColor), TopBorderGap, 0, Width - 1, 0);          // top right

			base.OnPaint (e);
		}

		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			int mX = Cursor.Position.X;
			int mY = Cursor.Position.Y;  

			System.Drawing.Point clientPoint = this.PointToClient(Cursor.Position);
			System.Drawing.Rectangle boundRect = this.ClientRectangle;
			// Grows the client rectangle by 20 pixels on every side. For example, for a 100x50
			// panel the cursor counts as inside for x from -20 to 119 and y from -20 to 69.
			boundRect.X -= 20;
			boundRect.Width += 20+20;
			boundRect.Y -= 20;
			boundRect.Height += 20+20; 
			if (!boundRect.Contains(clientPoint))
			{
				StopTimer();
				Close();
			}
		}

		void StartTimer()
		{
			// Stopping any running timer first means a repeated call never leaves two timers
			// ticking.
			StopTimer();
			m_Timer = new System.Windows.Forms.Timer();
			// A one-second interval closes the panel even when the cursor leaves without raising
			// mouse events on it.
			m_Timer.Interval = 1000;
			m_Timer.Tick += new System.EventHandler(m_Timer_Tick);
			m_Timer.Start();
		}

		void StopTimer()
		{
			if (m_Timer != null)
			{
				m_Timer.Stop();
				m_Timer = null;
			}
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}

}
