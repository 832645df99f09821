/*
 * A split toolbar button: a click on its left part raises its command, and a click on the narrow
 * selector strip on the right opens a floating color picker below the button. The chosen color is
 * painted into the bottom of the button's image-list entry and sent with the command as a named
 * "Color" parameter in "A;R;G;B" form. A non-null m_DropDownContainer marks the drop-down as open.
 * ShowDropDown creates it, HideDropDown clears it, and the paint and mouse overrides change
 * behaviour while it is set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Garlanix.Shared.UI;
using Garlanix.ToolbarLib.ColorPicker;

namespace Garlanix.ToolbarLib
{
	[DefaultEvent("Activate")]
	[Designer(typeof(ButtonItem_Designer))]
	internal class ColorPickerButton:ButtonItem 
	{
		#region Variables

		/// <summary>
		/// Created fresh by each ShowDropDown and disposed after its selection event; the reference
		/// is not cleared, so GetMinSize still sees it as non-null.
		/// </summary>
		private ColorPicker.ColorPicker m_ColorPicker;
		private Timer m_Timer = null;
		private Color m_AutoColor = Color.Black;
		private string m_AutoColorText = "Automatic";
		private Color m_SelectedColor = Color.Black; 
		/// <summary>
		/// Pixel width of the arrow strip; used for the click hit test, the divider line, the arrow
		/// position and the extra minimum width.
		/// </summary>
		private int m_SelectorWidth=13;
		/// <summary>
		/// Non-null while a drop-down is open; ShowDropDown refuses to build a second one until
		/// HideDropDown resets it.
		/// </summary>
		private DropDownContainer m_DropDownContainer=null;
		#endregion

		#region Constructor

		public ColorPickerButton()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			// Reassigning through the property re-tints the image once ToolBar and its ImageList
			// can be reached.
			this.SelectedColor = m_SelectedColor;
			base.OnLoad (e);
		}

		#endregion

		#region Properties
		internal System.Drawing.Color AutoColor 
		{
			get {return m_AutoColor;}
			set {m_AutoColor = value;}
		}

		internal string AutoColorText 
		{
			get {return m_AutoColorText;}
			set {m_AutoColorText = value;}
		}

		internal System.Drawing.Color SelectedColor
		{
			get {return m_SelectedColor;}
			set 
			{
				m_SelectedColor = value;
				
				// Clones the image at ImageIndex and fills a 16x16 square from y=12 down, so on a
				// 16px icon only rows 12 to 15 get the color. The result is written back to the
				// image list and cached in m_Image. Any exception is swallowed, so the color is
				// still stored even when tinting fails.
				try
				{
					if(this.ToolBar != null && this.ToolBar.ImageList!=null && this.ToolBar.ImageList.Images.Count > this.ImageIndex)
					{
						Image image = (Image)this.ToolBar.ImageList.Images[this.ImageIndex].Clone();  

						Graphics g=Graphics.FromImage(image);
						g.FillRectangle(new SolidBrush(m_SelectedColor),0,12,16,16);
						
                        this.ToolBar.ImageList.Images[this.ImageIndex]=(Image)image.Clone();
						this.m_Image = this.ToolBar.ImageList.Images[this.ImageIndex];
						this.Invalidate();
					}
				}
				catch{}
			}
		}
		#endregion
		#region Methods
		internal virtual void ShowDropDown()
		{
			try
			{
				// Runs only when no drop-down is open and the renderer, container and main control
				// exist; otherwise the call does nothing.
				if(this.Renderer!=null && m_DropDownContainer == null && ToolBar!=null && ToolBar.ToolBarContainer!=null && ToolBar.ToolBarContainer.MainControl!=null)
				{
					ColorTable colorTable = new ColorTable();
					
					colorTable.BackgroundColor = this.Renderer.ColorTable.ToolStripDropDownBackground;
					colorTable.BackgroundColorChecked  = SystemColors.ControlLight;
					colorTable.BackgroundColorHighlighted = this.Renderer.ColorTable.ButtonSelectedGradientMiddle;
					colorTable.BackgroundColorPressed = this.Renderer.ColorTable.ButtonPressedGradientMiddle;
					colorTable.BorderColor = this.Renderer.ColorTable.ButtonSelectedBorder;
					colorTable.BorderColorHighlighted = this.Renderer.ColorTable.ButtonSelectedBorder;
					colorTable.TextColor = Color.Black;
					colorTable.TextColorHighlighted = Color.White;
					
					m_ColorPicker = new ColorPicker.ColorPicker(colorTable,m_AutoColor,m_AutoColorText,m_SelectedColor);
					m_ColorPicker.OnColorSelected+=new Event_ColorSelected(m_ColorPicker_OnColorSelected);
					if(this.ToolBar.ToolBarContainer.DropDownHandler !=null)
						this.ToolBar.ToolBarContainer.DropDownHandler.Clear();

                    this.ToolBar.ToolBarContainer.ToolTipProvider.Active = false;
					
					m_Highlighted=true;
					this.Invalidate();
					
					m_DropDownContainer = new DropDownContainer();
					m_DropDownContainer.SuspendLayout();
					m_DropDownContainer.Size = new Size(0,0);
					m_DropDownContainer.Visible = false;

					m_DropDownContainer.BackColor = this.ToolBar.ToolBarContainer.Renderer.ColorTable.ToolStripDropDownBackground;
					Padding menuPadding = new Padding(1,1,1,3);
					
					// The drop-down's top-left corner is the bottom-left of the button's inner
					// area, in screen coordinates.
					Point leftButtom = new Point(this.InnerPadding.Left, this.Height - this.InnerPadding.Bottom);
					Point menuPos = this.PointToScreen(leftButtom);

					Point mainFormEdgePos = menuPos;
					
					// Right edge of the main control's client area in screen coordinates, used as
					// the overflow limit.
					Point rightTop = new Point(this.ToolBar.ToolBarContainer.MainControl.ClientRectangle.Width-1, 1);
					Point mainControlEdgePos = this.ToolBar.ToolBarContainer.MainControl.PointToScreen(rightTop);
					
					m_DropDownContainer.BorderColor = this.ToolBar.ToolBarContainer.Renderer.ColorTable.MenuBorder;
					this.ToolBar.ToolBarContainer.DropDownHandler = new DropDownHandler(this.ToolBar,this,m_DropDownContainer);
					
					// If a left-aligned picker would pass that edge, it is right-aligned under the
					// button instead, provided it then stays right of the control's left edge.
					// Example: X=900, Width=40, inner padding 2+2, picker width 150, menu padding
					// 1+1 gives 900+36-150-2 = 784.
					if(mainFormEdgePos.X + m_ColorPicker.Width > mainControlEdgePos.X)
					{
						if(mainFormEdgePos.X + (this.Width - this.InnerPadding.Left - this.InnerPadding.Right) - m_ColorPicker.Width -  menuPadding.Left - menuPadding.Right> mainControlEdgePos.X - this.ToolBar.ToolBarContainer.MainControl.ClientRectangle.Width)
						{
							mainFormEdgePos.X = mainFormEdgePos.X + (this.Width - this.InnerPadding.Left - this.InnerPadding.Right) - m_ColorPicker.Width -  menuPadding.Left - menuPadding.Right;

							// Bounds are the picker size plus the menu padding: 2 px wider and 4
							// px taller. Only this right-aligned branch passes true and omits the
							// -1 from the width argument.
							m_DropDownContainer.SetBounds(mainFormEdgePos.X,mainFormEdgePos.Y,m_ColorPicker.Width + menuPadding.Left + menuPadding.Right,m_ColorPicker.Height + menuPadding.Top  + menuPadding.Bottom);
							m_DropDownContainer.AttachHostedControl(m_ColorPicker,menuPadding,this.Width - this.InnerPadding.Left - this.InnerPadding.Right,true);
						}
						else
						{
							m_DropDownContainer.SetBounds(mainFormEdgePos.X,mainFormEdgePos.Y,m_ColorPicker.Width + menuPadding.Left + menuPadding.Right,m_ColorPicker.Height + menuPadding.Top  + menuPadding.Bottom);
							m_DropDownContainer.AttachHostedControl(m_ColorPicker,menuPadding,this.Width -1 - this.InnerPadding.Left - this.InnerPadding.Right ,false);
						}
					}
					else
					{
						m_DropDownContainer.SetBounds(mainFormEdgePos.X,mainFormEdgePos.Y,m_ColorPicker.Width + menuPadding.Left + menuPadding.Right,m_ColorPicker.Height + menuPadding.Top  + menuPadding.Bottom);
						m_DropDownContainer.AttachHostedControl(m_ColorPicker,menuPadding,this.Width -1 - this.InnerPadding.Left - this.InnerPadding.Right ,false);
					}
					
					m_DropDownContainer.ResumeLayout();
					m_DropDownContainer.ShowFloating();
				}				
			}
			catch(Exception ex)
			{
				// Any exception ends the method here without being rethrown.
				string s="";
				s = ex.Message;
				s = s + "";
			}
		}

		/// <summary>
		/// Clears the open-drop-down state so the next click can open it again, then repaints to
		/// restore the normal border.
		/// </summary>
		internal virtual void HideDropDown()
		{
			m_DropDownContainer = null;
			m_Highlighted = false;
			this.Invalidate();
			this.ToolBar.Update();
		}

		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			StopTimer();
			ShowDropDown();
		}
		/// <summary>
		/// Each call creates a new timer. The tick handler stops it before ShowDropDown, so one
		/// start opens the drop-down once, after about 100 ms.
		/// </summary>
		private void StartTimer()
		{
			m_Timer = new Timer();
			m_Timer.Interval = 100;
			m_Timer.Tick += new EventHandler(this.m_Timer_Tick);
			m_Timer.Start();
		}
		private void StopTimer()
		{
			if(m_Timer!=null)
			{
				m_Timer.Stop();
				m_Timer = null;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			StopTimer();
			// In the designer a click selects this button as the current component.
			if (this.IsDesignMode) 
			{
				ISelectionService s = (ISelectionService) this.GetService(typeof(ISelectionService));
				System.Collections.ArrayList components = new ArrayList();
				components.Add(this);
				s.SetSelectedComponents(components);
			}
			if(e.Button == MouseButtons.Left)
			{
				// A click acts only in design mode or when the main control holds focus. With no
				// drop-down open, the click position picks the action. Example: Width 45, selector
				// 13, Padding.Right 2, InnerPadding.Right 2 gives a threshold of 28, so X=30 opens
				// the picker and X=20 fires the command.
				if(this.IsDesignMode ||
					this.ToolBar.ToolBarContainer.ParentDesignMode ||
					(this.ToolBar.ToolBarContainer.MainControl != null && this.ToolBar.ToolBarContainer.MainControl.ContainsFocus))
				{
					if(m_DropDownContainer == null)
					{
						if(e.X > this.Width - this.m_SelectorWidth - this.Padding.Right - this.InnerPadding.Right)
						{
							ShowDropDown();
							return;
						}
						else
						{
							this.FIRE_Command();
							return;
						}
					}
				}
				// A click while the drop-down is open closes it through the handler and fires the
				// command with the current color.
				if(m_DropDownContainer != null)
				{
					if(this.ToolBar.ToolBarContainer.DropDownHandler!=null && this.ToolBar.ToolBarContainer.DropDownHandler.IsActive)
						this.ToolBar.ToolBarContainer.DropDownHandler.Clear();
					
					this.FIRE_Command();
				}
			}
			else
				base.OnMouseDown (e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{		
			base.OnMouseEnter (e);
		}

		/// <summary>
		/// With no drop-down open, the base handling runs. With one open, leaving more than 5 px to
		/// either side or more than 2 px above closes it. The bottom is not tested, so moving down
		/// into the drop-down keeps the button highlighted.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			StopTimer();
			if(m_DropDownContainer != null)
			{
				Point mouse = this.PointToClient(Cursor.Position);
				if(mouse.X < -5 || mouse.X > this.Width + 5 || mouse.Y < -2)
				{
					if(this.ToolBar.ToolBarContainer.DropDownHandler!=null && this.ToolBar.ToolBarContainer.DropDownHandler.IsActive)
						this.ToolBar.ToolBarContainer.DropDownHandler.Clear();
					
					base.OnMouseLeave (e);
					return;
				}
			}
			else
			{
				base.OnMouseLeave (e);
				return;
			}
			
			m_Highlighted = true;
			this.Invalidate();
		}

		/// <summary>
		/// Highlight and checked backgrounds are suppressed while the drop-down is visible, so the
		/// border painter alone draws the joined look.
		/// </summary>
		internal override void OnPaintHighlighted(PaintEventArgs e)
		{
			if(m_DropDownContainer!=null && m_DropDownContainer.Visible)
				return;

			base.OnPaintHighlighted (e);
		}

		internal override void OnPaintChecked(PaintEventArgs e)
		{
			if(m_DropDownContainer!=null && m_DropDownContainer.Visible)
				return;

			base.OnPaintChecked (e);
		}

		internal override void OnPaintBorder(PaintEventArgs e)
		{
			if(this.Renderer!=null)
			{
				if(m_DropDownContainer!=null && m_DropDownContainer.Visible)
				{
					// Fills the button with the drop-down background and draws only its top, right
					// and left edges. The missing bottom edge makes the button look joined to the
					// drop-down below it.
					Rectangle backRect = new Rectangle(this.InnerPadding.Left, this.InnerPadding.Top, this.Width - this.InnerPadding.Left - this.InnerPadding.Right, this.Height - this.InnerPadding.Bottom);
					e.Graphics.FillRectangle(new SolidBrush(this.Renderer.ColorTable.ToolStripDropDownBackground), backRect);

					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.MenuBorder), this.InnerPadding.Left,this.InnerPadding.Top,this.Width - 1 - this.InnerPadding.Right ,this.InnerPadding.Top);
					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.MenuBorder), this.Width - 1 - this.InnerPadding.Right ,this.InnerPadding.Top,this.Width - 1 - this.InnerPadding.Right ,this.Height - 1);
					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.MenuBorder), this.InnerPadding.Left,this.InnerPadding.Top,this.InnerPadding.Left ,this.Height - 1);
				}
				else if(m_Highlighted)
				{
					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.ButtonSelectedBorder), this.InnerPadding.Left,this.InnerPadding.Top,this.Width - 1 - this.InnerPadding.Right ,this.InnerPadding.Top);
					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.ButtonSelectedBorder), this.Width - 1 - this.InnerPadding.Right ,this.InnerPadding.Top,this.Width - 1 - this.InnerPadding.Right ,this.Height - 1 - this.InnerPadding.Bottom);
					// Vertical divider at the selector's left edge. With Width 45, selector 13 and
					// Padding.Right 2 it falls at x=29.
					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.ButtonSelectedBorder), this.Width - 1 - m_SelectorWidth - this.Padding.Right ,this.InnerPadding.Top,this.Width - 1 - m_SelectorWidth - this.Padding.Right ,this.Height - 1 - this.InnerPadding.Bottom);
					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.ButtonSelectedBorder), this.InnerPadding.Left,this.InnerPadding.Top,this.InnerPadding.Left ,this.Height - 1 - this.InnerPadding.Bottom);
					e.Graphics.DrawLine(new Pen(this.Renderer.ColorTable.ButtonSelectedBorder), this.InnerPadding.Left,this.Height - 1 - this.InnerPadding.Bottom,this.Width - 1 - this.InnerPadding.Right ,this.Height - 1 - this.InnerPadding.Bottom);
				}
				else
					base.OnPaintBorder (e);
			}
		}

		/// <summary>
		/// The image-based size applies only after a picker has been created; before that the base
		/// minimum is used. Example: a 16x16 image with inner padding 2 and padding 1 on each side
		/// gives 22x22. The selector width is added in every path, giving 35x22 here, or 45x16 if
		/// the try block fails.
		/// </summary>
		internal override Size GetMinSize()
		{
			Size minSize = new Size(32, 16);
			if(m_ColorPicker!=null && this.ToolBar.ImageList!=null && this.ImageIndex < this.ToolBar.ImageList.Images.Count)
			{
				try
				{
					int width = 16;
					int height = 16;
					
					if(m_Image == null)
						m_Image = this.ToolBar.ImageList.Images[this.ImageIndex];

					if(m_Image!=null)
					{
						width = m_Image.Width;
						height = m_Image.Height;
					}
					
					width = width + this.InnerPadding.Left + this.InnerPadding.Right + this.Padding.Left + this.Padding.Right;
					height = height + this.InnerPadding.Top + this.InnerPadding.Bottom + this.Padding.Top + this.Padding.Bottom;

					minSize = new Size(width, height);
				}
				catch{}
			}
			else
				minSize = base.GetMinSize ();

			minSize.Width += m_SelectorWidth;
			return(minSize);
		}
		internal override void OnPaintImage(PaintEventArgs e)
		{
			try
			{
					// The image is drawn at the top-left, offset by both paddings; drawing errors
					// are swallowed.
					if(this.m_Image!=null)
					{
						Point maxImagePoint;
						
						maxImagePoint = new System.Drawing.Point();
						maxImagePoint.X = this.InnerPadding.Left + this.Padding.Left;
						maxImagePoint.Y = this.InnerPadding.Top + this.Padding.Top;
							
						this.DrawImage(e.Graphics,this.m_Image, maxImagePoint, this.Enabled,false);
					}
			}
			catch
			{
			}
		}
		
		internal override void OnPaintDropDownSelector(PaintEventArgs e)
			{
				// Centres a down-pointing triangle, 6 px wide, in the selector strip. Example:
				// Width 45, selector 13, InnerPadding.Right 2 gives 45-13+5-1 = 36 (11/2 rounds
				// down to 5). With Height 22 the points are (33,10), (39,10) and (36,13).
				int x = this.Width - m_SelectorWidth + (m_SelectorWidth - this.InnerPadding.Right)/2 - 1;
				
				Graphics g = e.Graphics;
				Brush b = SystemBrushes.ControlDarkDark;
				
				Point[] PA = new Point[3]
				{
					new Point(x-3,this.Height/2 - 1),
					new Point(x+3,this.Height/2 - 1),
						new Point(x,this.Height/2 + 2)
				};
				
				g.FillPolygon(b,PA);
			}

		#endregion

		#region Events

		private void m_ColorPicker_OnColorSelected(object sender, Event_ColorSelected_EventArgs e)
		{
			bool fire_command = false;
			// Only an OK result applies the color and fires the command; any result disposes the
			// picker. SelectedColor is set before FIRE_Command, so the parameter carries the new
			// color.
			if(e.DialogResult == DialogResult.OK)
			{
				fire_command = true;
				this.SelectedColor = e.SelectedColor;
				if(this.ToolBar.ToolBarContainer.DropDownHandler !=null && this.ToolBar.ToolBarContainer.DropDownHandler.IsActive)
					this.ToolBar.ToolBarContainer.DropDownHandler.Clear();
			}
			if(m_ColorPicker!=null)
				m_ColorPicker.Dispose();
			
			if(fire_command)
				this.FIRE_Command();
		}

		private void FIRE_Command()
		{
			// Each channel is written in decimal, separated by semicolons, so opaque red becomes
			// "255;255;0;0". The parameter is set before the Activate event is raised.
			this.Command.Params.SetNamedParam("Color",this.SelectedColor.A.ToString() + ";" + this.SelectedColor.R.ToString() + ";" + this.SelectedColor.G.ToString() + ";" + this.SelectedColor.B.ToString() + "");
			this.FIRE_Activate();
		}
		#endregion
	}
}
