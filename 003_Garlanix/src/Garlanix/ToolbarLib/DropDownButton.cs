/*
 * Implements a drop-down toolbar button that opens a second ToolBar in a floating
 * DropDownContainer below itself, plus a keyed collection of toolbars. DropDownBar must be set
 * before the button can open anything. ShowDropDown is reached from a left click, a 100 ms hover
 * timer, or at once when the pointer moves along a toolbar while another drop-down's handler is
 * inactive. It then registers a new DropDownHandler on the shared ToolBarContainer and sizes and
 * places the bar within the main control. The paint overrides draw the button joined to the open
 * drop-down. ToolBarCollection keeps an ordered list plus lookups by Guid string and by Name.
 */
using System;
using System.Windows.Forms; 
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;

namespace Garlanix.ToolbarLib
{
	[Designer(typeof(ButtonItem_Designer))]
	[DefaultEvent("Activate")]
	internal class DropDownButton : ButtonItem
	{
	 
		/// <summary>
		/// Created anew by StartTimer on each hover; null when no hover delay is pending.
		/// </summary>
		private System.Windows.Forms.Timer m_Timer;
		/// <summary>
		/// Slot 0 holds the main image and slot 1 the overlay drawn at the bottom right, both from
		/// DropDownBar's ImageList; GetImages fills them only while slot 0 is still null, so they
		/// are not refreshed afterwards.
		/// </summary>
		private Image[] m_Images;
		private ToolBar m_DropDownToolbar = null;
		/// <summary>
		/// Pixel width of the arrow area at the right edge; it is added to the minimum width and
		/// places the triangle and the divider line.
		/// </summary>
		private int m_SelectorWidth = 13;
		/// <summary>
		/// Non-null while this button's drop-down is current; ShowDropDown builds a new one only
		/// when this is null, and HideDropDown resets it.
		/// </summary>
		private DropDownContainer m_DropDownContainer = null;

		#region Constructors and Init
		public DropDownButton(): base()
		{
			m_Images = new System.Drawing.Image[2];
			m_Images[0] = null;
			m_Images[1] = null;
		}
		#endregion

		#region Properties


		/// <summary>
		/// The setter dereferences the value to set the back-link, so it requires a non-null
		/// toolbar.
		/// </summary>
		public ToolBar DropDownBar
		{
			get { return m_DropDownToolbar; }
			set 
			{ 
				m_DropDownToolbar = value;
				m_DropDownToolbar.ParentDropDownButton = this;
			}
		}
	
		public String ToolTipText
		{
			get { return m_ToolTipText ; }
			// Before the container has finished loading, the text is only stored; the drop-down's
			// own tooltips are assigned later by ShowDropDown, and any exception here is
			// swallowed.
			set 
			{ 		
				m_ToolTipText = value; 
				try
				{
					if (ToolBar != null && ToolBar.ToolBarContainer != null && ToolBar.ToolBarContainer.LoadComplete && ToolBar.ToolTipProvider != null)
					{
						String ttip = ""; 
						ttip = value ;
						if (ToolBar.ToolTipProvider.GetToolTip(this) != ttip)
						{
							ToolBar.ToolTipProvider.SetToolTip(this, ttip);
						}
					}
				}
				catch{}
			}
		}

		#endregion
      
		/// <summary>
		/// Copies each image whose index lies within the ImageList, leaving out-of-range slots
		/// null; callers check ImageList for null before calling.
		/// </summary>
		private void GetImages()
		{
			if (DropDownBar != null)
			{
				if (DropDownBar.ImageIndex >= 0 && DropDownBar.ImageIndex < DropDownBar.ImageList.Images.Count)
				{
					m_Images[0] = DropDownBar.ImageList.Images[DropDownBar.ImageIndex];
				}
				if (DropDownBar.ImageIndex2 >= 0 && DropDownBar.ImageIndex2 < DropDownBar.ImageList.Images.Count)
				{
					m_Images[1] = DropDownBar.ImageList.Images[DropDownBar.ImageIndex2];
				}
			}
		}

		#region DropDown
		internal virtual void ShowDropDown()
		{			
			// Exceptions are swallowed, so a failure midway can leave m_DropDownContainer set and
			// the button highlighted.
			try
			{
				if (m_DropDownToolbar != null && m_DropDownContainer == null && ToolBar != null && ToolBar.ToolBarContainer != null && ToolBar.ToolBarContainer.MainControl != null)
				{
					// The existing handler is cleared before a new one replaces it.
					if (ToolBar.ToolBarContainer.DropDownHandler != null)
					{
						ToolBar.ToolBarContainer.DropDownHandler.Clear();
					}

					// Tooltips of the main container are switched off while the drop-down is open.
					ToolBar.ToolBarContainer.ToolTipProvider.Active = false;
					
					// Keep button in clicked state
					m_Highlighted = true;
					Invalidate();

					
					m_DropDownContainer = new DropDownContainer();
					// Layout stays suspended until ResumeLayout, after sizing and placement are
					// done.
					m_DropDownContainer.SuspendLayout();

					m_DropDownContainer.Size = new Size(0,0);
					m_DropDownToolbar.ToolbarDisplayStyle = ToolbarDisplayStyle.DropDownBar;
					m_DropDownContainer.Visible = false;
					m_DropDownContainer.BackColor = this.ToolBar.ToolBarContainer.Renderer.ColorTable.ToolStripDropDownBackground; 

					Padding dropDownpadding = new Padding(1, 1, 1, 3);
					
					m_DropDownToolbar.ToolBarContainer = this.ToolBar.ToolBarContainer;
					m_DropDownToolbar.AllowAddRemoveButtons = false;
					m_DropDownToolbar.ShowAnchor = false;
					m_DropDownToolbar.DrawGradient = false;
					m_DropDownToolbar.ShowCaption = true;
					// Rows start near the square root of the button count, e.g. 10 buttons give
					// sqrt 3.16, rounded to 3 rows; 0 buttons give 0, raised to 1.
					m_DropDownToolbar.ButtonRows = Math.Max((int)Math.Round(Math.Sqrt(m_DropDownToolbar.Buttons.Count)),1);

					// Anchor is the button's bottom-left corner inside InnerPadding, converted to
					// screen coordinates.
					Point dropDownToolBarPoint = new Point(InnerPadding.Left, this.Height - InnerPadding.Bottom);
					Point screenpoint = this.PointToScreen(dropDownToolBarPoint);
					Point currscreenpoint = screenpoint; 
					// Screen point of the main control's top-right client pixel (x = width - 1, y
					// = 1); it provides the right edge and top used in the fit tests below.
					Point MainScreenPoint = ToolBar.ToolBarContainer.MainControl.PointToScreen(new Point(ToolBar.ToolBarContainer.MainControl.ClientRectangle.Width-1,1));
					
					m_DropDownToolbar.DoLayout(false,true);

					// Rows are reduced until the bar's bottom fits inside the main control or one
					// row remains, e.g. top 500 plus height 300 = 800 exceeds 100 + 600 = 700, so
					// another row is removed.
					while (m_DropDownToolbar.ButtonRows > 1 && currscreenpoint.Y + m_DropDownToolbar.Height > MainScreenPoint.Y + ToolBar.ToolBarContainer.MainControl.ClientRectangle.Height)
					{
						m_DropDownToolbar.ButtonRows -= 1;
						m_DropDownToolbar.DoLayout(false, true);
					}

					m_DropDownContainer.BorderColor = this.ToolBar.ToolBarContainer.Renderer.ColorTable.MenuBorder;
					this.ToolBar.ToolBarContainer.DropDownHandler = new DropDownHandler(this.ToolBar, this, m_DropDownContainer);
					// When the bar would cross the main control's right edge and the flipped
					// position still starts right of its left edge, the container is aligned to
					// the button's inner right edge: inner width 40, bar width 100 and padding 2
					// shift X by 40 - 100 - 2 = -62.
					if (currscreenpoint.X + m_DropDownToolbar.Width > MainScreenPoint.X && currscreenpoint.X + (base.Width - InnerPadding.Left - InnerPadding.Right) - m_DropDownToolbar.Width - dropDownpadding.Left - dropDownpadding.Right > MainScreenPoint.X - ToolBar.ToolBarContainer.MainControl.ClientRectangle.Width)
					{
						currscreenpoint.X = currscreenpoint.X + (base.Width - InnerPadding.Left - InnerPadding.Right) - m_DropDownToolbar.Width - dropDownpadding.Left - dropDownpadding.Right;
						m_DropDownContainer.SetBounds(currscreenpoint.X, currscreenpoint.Y , m_DropDownToolbar.Width + dropDownpadding.Left + dropDownpadding.Right, m_DropDownToolbar.Height + dropDownpadding.Top + dropDownpadding.Bottom);
						m_DropDownContainer.AttachHostedControl(m_DropDownToolbar, dropDownpadding, (base.Width - InnerPadding.Left - InnerPadding.Right), true);
					}
					else
					{
						m_DropDownContainer.SetBounds(currscreenpoint.X, currscreenpoint.Y , m_DropDownToolbar.Width + dropDownpadding.Left + dropDownpadding.Right, m_DropDownToolbar.Height + dropDownpadding.Top + dropDownpadding.Bottom);
						// The unflipped case passes an inner width one pixel smaller and false as
						// the last flag.
						m_DropDownContainer.AttachHostedControl(m_DropDownToolbar, dropDownpadding, (base.Width - 1 - InnerPadding.Left - InnerPadding.Right), false);
					}

					// The old provider is switched off before showing, then replaced with a new
					// ToolTip filled from each drop-down button's text.
					DropDownBar.ToolTipProvider.Active = false;

					m_DropDownContainer.ResumeLayout();
					m_DropDownContainer.ShowFloating();

					DropDownBar.ToolTipProvider = new ToolTip();
					DropDownBar.ToolTipProvider.ShowAlways = true;
					DropDownBar.ToolTipProvider.Active = false;

					for(int i=0; i<DropDownBar.Buttons.Count; i++)
					{
						DropDownBar.ToolTipProvider.SetToolTip(DropDownBar.Buttons[i], DropDownBar.Buttons[i].ToolTipText);
					}

					DropDownBar.ToolTipProvider.ShowAlways = true;
					DropDownBar.ToolTipProvider.Active = true;				
				}
			}
			catch {}
		}
 
		/// <summary>
		/// Does not close the container itself; it drops the reference, clears the highlight and
		/// repaints the button and then the toolbar synchronously, so ToolBar must be non-null.
		/// </summary>
		internal virtual void HideDropDown()
		{
			m_DropDownContainer = null;
			m_Highlighted = false;
			base.Invalidate();
			ToolBar.Update();
		}
		#endregion


		#region Events
		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			// Stopping first makes the timer one-shot.
			StopTimer();
			ShowDropDown();
		}

		private void StartTimer()
		{
			// Each call makes a new timer; the 100 ms interval is the hover delay before
			// ShowDropDown.
			m_Timer = new System.Windows.Forms.Timer() ;
			m_Timer.Interval = 100; //msec
			m_Timer.Tick += new System.EventHandler(m_Timer_Tick);
			m_Timer.Start();
		}

		private void StopTimer()
		{
			if (m_Timer != null)
			{
				m_Timer.Stop() ;
				m_Timer = null;
			}
		}

		/// <summary>
		/// Cancels any pending hover. Left clicks open the drop-down when none is open and never
		/// reach the base handler; other buttons go to the base.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			StopTimer();
			if (IsDesignMode)
			{
				// Select this control in the designer
				ISelectionService selectionService = (ISelectionService)GetService(typeof(ISelectionService));
				ArrayList selectedControls = new ArrayList();
				selectedControls.Add(this);
				selectionService.SetSelectedComponents(selectedControls);
			}

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (m_DropDownContainer == null)
				{
					if (this.IsDesignMode || this.ToolBar.ToolBarContainer.ParentDesignMode == true)
					{
						// ShowDropDown still needs MainControl, so in design mode nothing opens
						// without it.
						ShowDropDown(); 
					}
					else if (this.ToolBar.ToolBarContainer.MainControl != null)
					{
						if (ToolBar.ToolBarContainer.MainControl.ContainsFocus == false)
						{
							// At runtime the main control takes focus first, which OnMouseEnter
							// later requires for hover opening.
							ToolBar.ToolBarContainer.MainControl.Focus();
						}
						ShowDropDown(); 
					}
				}
			}
			else
			{
				base.OnMouseDown(e);
			}
		} 
		/// <summary>
		/// Reacts only when designing or when the main control holds focus.
		/// </summary>
		protected override void OnMouseEnter(System.EventArgs e)
		{
			base.OnMouseEnter(e);

			if (this.IsDesignMode == true || this.ToolBar.ToolBarContainer.ParentDesignMode == true || (this.ToolBar.ToolBarContainer.MainControl != null && this.ToolBar.ToolBarContainer.MainControl.ContainsFocus == true))
			{
				if (ToolBar.ToolBarContainer.DropDownHandler != null && ToolBar.ToolBarContainer.DropDownHandler.IsActive == true && ToolBar.ToolBarContainer.DropDownHandler.DropDownButton == this)
				{
					return;//we have alredy showing us    
				}
				// Opens at once when the handler's drop-down is inactive, belongs to another
				// button and its previous button sits on this toolbar; otherwise the 100 ms timer
				// starts.
				if (ToolBar.ToolBarContainer.DropDownHandler != null && ToolBar.ToolBarContainer.DropDownHandler.IsActive == false && ToolBar.ToolBarContainer.DropDownHandler.DropDownButton != this && ToolBar.ToolBarContainer.DropDownHandler.PreviousDropDownButton != null && ToolBar.ToolBarContainer.DropDownHandler.PreviousDropDownButton.ToolBar == this.ToolBar)
				{
					ShowDropDown();
				}
				else
				{
					StartTimer();
				}
			}
		} 
		/// <summary>
		/// With a drop-down open, leaving by more than 5 px left or right, or more than 2 px
		/// upward, clears an active handler. Moving down into the drop-down, e.g. X = 43 on a 40 px
		/// button, keeps the highlight and skips the base call.
		/// </summary>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			StopTimer();
			if (m_DropDownContainer != null)
			{
				Point mouseLoc = PointToClient(System.Windows.Forms.Cursor.Position);
				if (mouseLoc.X < -5 || mouseLoc.X > this.Width +5|| mouseLoc.Y < -2) 
				{
					if (ToolBar.ToolBarContainer.DropDownHandler != null && ToolBar.ToolBarContainer.DropDownHandler.IsActive == true) 
					{
						ToolBar.ToolBarContainer.DropDownHandler.Clear();
					} 
					base.OnMouseLeave(e);
					return;
				}
			}
			else 
			{
				base.OnMouseLeave(e);
				return ;
			}
			//keep it highlighted 
			m_Highlighted = true;
			Invalidate(); 
		}

		#endregion

		#region Renderers
		/// <summary>
		/// While the drop-down is visible, the highlight and checked fills are skipped so the
		/// button merges with it.
		/// </summary>
		internal override void OnPaintHighlighted(PaintEventArgs e)
		{
			if (m_DropDownContainer != null && m_DropDownContainer.Visible == true)
			{
				return; 
			}
			base.OnPaintHighlighted (e);
		}

		internal override void OnPaintChecked(PaintEventArgs e)
		{
			if (m_DropDownContainer != null && m_DropDownContainer.Visible == true)
			{
				return; 
			}
			base.OnPaintChecked (e);
		}
		
		/// <summary>
		/// When open, the button is filled with the drop-down background and gets top, right and
		/// left lines but no bottom, so its outline continues into the container. When highlighted,
		/// a full rectangle plus a divider left of the arrow area is drawn.
		/// </summary>
		internal override void OnPaintBorder(PaintEventArgs e)
		{
			if (m_DropDownContainer != null && m_DropDownContainer.Visible == true)
			{
				// No selector
				Rectangle rect = new Rectangle(InnerPadding.Left, InnerPadding.Top, this.Width - InnerPadding.Left - InnerPadding.Right, this.Height - InnerPadding.Bottom);
				e.Graphics.FillRectangle(new SolidBrush(this.Renderer.ColorTable.ToolStripDropDownBackground), rect);

				// Border
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.MenuBorder), InnerPadding.Left, InnerPadding.Top, this.Width - 1 - InnerPadding.Right, InnerPadding.Top);
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.MenuBorder), this.Width - 1 - InnerPadding.Right, InnerPadding.Top, this.Width - 1 - InnerPadding.Right, this.Height - 1);
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.MenuBorder), InnerPadding.Left, InnerPadding.Top, InnerPadding.Left, this.Height - 1);
			}
			else if (m_Highlighted == true)
			{
				// Selector
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.ButtonSelectedBorder), InnerPadding.Left, InnerPadding.Top, this.Width - 1 - InnerPadding.Right, InnerPadding.Top);
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.ButtonSelectedBorder), this.Width - 1 - InnerPadding.Right, InnerPadding.Top, this.Width - 1 - InnerPadding.Right, this.Height - 1 - InnerPadding.Bottom);
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.ButtonSelectedBorder), this.Width -1 - m_SelectorWidth - this.Padding.Right, InnerPadding.Top, this.Width - 1 - m_SelectorWidth - this.Padding.Right, this.Height -1 - InnerPadding.Bottom);
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.ButtonSelectedBorder), InnerPadding.Left, InnerPadding.Top, InnerPadding.Left, this.Height - 1 - InnerPadding.Bottom);
				e.Graphics.DrawLine(new Pen(Renderer.ColorTable.ButtonSelectedBorder), InnerPadding.Left, this.Height - 1 - InnerPadding.Bottom, this.Width - 1 - InnerPadding.Right, this.Height - 1 - InnerPadding.Bottom);
			}
			else
			{
				base.OnPaintBorder (e);
			}
		}
		
		/// <summary>
		/// Two cached images sit side by side at the larger height, one image keeps its own size,
		/// and none gives 16x16. Paddings are added, then the selector width: two 16x16 images with
		/// InnerPadding 2 per side and Padding 0 give 36 + 13 = 49 by 20. The 32x16 start survives
		/// only if an exception occurs before it is reassigned.
		/// </summary>
		internal override Size GetMinSize()
		{
			Size returnSize = new Size(32, 16);
			if (DropDownBar != null && DropDownBar.ImageList != null && DropDownBar.ImageList.Images.Count > 1)
			{
				try
				{
					int width = 16;
					int height = 16;

					if (m_Images[0] == null)
					{
						GetImages(); 
					}
					if (m_Images[0] != null && m_Images[1] != null)
					{
						width = m_Images[0].Size.Width + m_Images[1].Size.Width;
						height = Math.Max(m_Images[0].Size.Height, m_Images[1].Size.Height);
					}
					else if (m_Images[0] != null)
					{
						width = m_Images[0].Size.Width; 
						height = m_Images[0].Size.Height; 
					}

					width += InnerPadding.Left + InnerPadding.Right + this.Padding.Left + this.Padding.Right;
					height += InnerPadding.Top + InnerPadding.Bottom + this.Padding.Top + this.Padding.Bottom;
					returnSize = new Size(width, height);
				}
				catch {}
			} 
			else 
			{ 
				returnSize = base.GetMinSize();
			}

			returnSize.Width += m_SelectorWidth;
 
			return returnSize; 
		}

		internal override void OnPaintImage(PaintEventArgs e)
		{
			if (DropDownBar != null && DropDownBar.ImageList != null && DropDownBar.ImageList.Images.Count > 1)
			{
				try
				{
					if (m_Images[0] == null) 
					{
						GetImages(); 
					}
					if (m_Images[0] != null && m_Images[1] != null)
					{
						Point imagePoint = new Point();
						Point onTopImagePoint = new Point();
						
						imagePoint.X = InnerPadding.Left + this.Padding.Left;
						imagePoint.Y = InnerPadding.Top + this.Padding.Top;

						// The overlay is placed at the bottom right, just left of the arrow area;
						// it is drawn with false where the main image receives this.Enabled.
						onTopImagePoint.X = this.Width - m_SelectorWidth - m_Images[0].Width - InnerPadding.Right - this.Padding.Right;
						onTopImagePoint.Y = this.Height - m_Images[1].Height - InnerPadding.Bottom - this.Padding.Bottom;

						DrawImage(e.Graphics, m_Images[0], imagePoint, this.Enabled, false) ;
						DrawImage(e.Graphics, m_Images[1], onTopImagePoint, false, false) ;
					}
					else if (m_Images[0] != null)
					{
						Point imagePoint = new Point();
						
						imagePoint.X = InnerPadding.Left + this.Padding.Left;
						imagePoint.Y = InnerPadding.Top + this.Padding.Top;
						
						DrawImage(e.Graphics, m_Images[0], imagePoint, this.Enabled, false);
					}
				}
				catch {}
			} 
			else 
			{ 
				base.OnPaintImage(e); 
			}
		} 

		/// <summary>
		/// With Width 49 and InnerPadding.Right 2, tx = 49 - 13 + 11/2 - 1 = 40, and Height 20
		/// gives points (37,9), (43,9) and (40,12).
		/// </summary>
		internal override void OnPaintDropDownSelector(PaintEventArgs e)
		{
			// create the drop-down selector triangle:
			int tx;
			tx = this.Width - m_SelectorWidth + (m_SelectorWidth - InnerPadding.Right)/2 - 1; 
			e.Graphics.FillPolygon(
				System.Drawing.SystemBrushes.ControlDarkDark,
				new System.Drawing.Point[3] { new System.Drawing.Point(tx - 3, this.Height/2 - 1),
					new System.Drawing.Point(tx + 3, this.Height/2 - 1),
					new System.Drawing.Point(tx, this.Height/2 + 2) } ); 
		}
		#endregion
	}	// end of class DropDownButton 

	/// <summary>
	/// Collection class for ToolBar objects.
	/// (Internal for ToolBarContainers only.)
	/// </summary>
	internal class ToolBarCollection
	{
		/// <summary>
		/// The list keeps order, m_Hash keys toolbars by Guid string and m_HashName by Name.
		/// </summary>
		private System.Collections.ArrayList m_List = new System.Collections.ArrayList();
		private System.Collections.Hashtable m_Hash = new System.Collections.Hashtable();
		private System.Collections.Hashtable m_HashName = new System.Collections.Hashtable();

		#region Constructors and Init
		internal ToolBarCollection()
		{
		}
		#endregion

		#region Collection Methods
		/// <summary>
		/// The list always receives the toolbar; Hashtable.Add throws on a duplicate or null key
		/// and that is swallowed, so the first toolbar with a key keeps the lookup while both stay
		/// in the list.
		/// </summary>
		internal void Add(ToolBar toolbar) 
		{
			m_List.Add(toolbar);
			try
			{
				m_Hash.Add(toolbar.Guid.ToString(), toolbar);
			}
			catch {}
			try
			{
				m_HashName.Add(toolbar.Name, toolbar);
			}
			catch {}
		}
		/// <summary>
		/// Hashtable.Remove works by key alone, so another toolbar sharing the name loses its name
		/// lookup too.
		/// </summary>
		internal void Remove(ToolBar toolbar) 
		{
			m_List.Remove(toolbar);
			try
			{
				m_Hash.Remove(toolbar.Guid.ToString());
			}
			catch {}
			try
			{
				m_HashName.Remove(toolbar.Name);
			}
			catch {}
		}

		/// <summary>
		/// A missing key yields null from the Hashtable, and any exception also gives null.
		/// </summary>
		public ToolBar this[System.Guid guid] 
		{
			get 
			{ 
				ToolBar tb = null;
				try
				{
					tb = (ToolBar)m_Hash[guid.ToString()]; 
				}
				catch 
				{
					tb = null;
				}
				return tb;
			}
		}
		public ToolBar this[string name] 
		{
			get 
			{ 
				ToolBar tb = null;
				try
				{
					tb = (ToolBar)m_HashName[name]; 
				}
				catch 
				{
					tb = null;
				}
				return tb;
			}
		}
		/// <summary>
		/// An index at or past Count gives null; a negative index throws inside the try and also
		/// gives null.
		/// </summary>
		public ToolBar this[int index] 
		{
			get 
			{ 
				ToolBar tb = null;
				try
				{
					if (index < m_List.Count)
					{
						tb = (ToolBar)m_List[index]; 
					}
				}
				catch {}
				return tb;
			}
		}
		public int Count
		{
			get 
			{ 
				return m_List.Count;
			}
		}

		#endregion

		/// <summary>
		/// Scans backward while DockOffset exceeds offset, returning the slot after the last
		/// smaller-or-equal entry: offsets [0, 50, 120] with 60 return 2, a position Insert can use
		/// to keep the list ordered.
		/// </summary>
		protected internal int GetListIndex_ByOffset(int offset)
		{
			int i = m_List.Count;
			while (i > 0 && ((ToolBar)m_List[(i-1)]).DockOffset > offset)
			{
				i--;
			}
			return i;  
		}
		protected internal int IndexOf(ToolBar toolbar)
		{
			int i = -1;
			try
			{
				i = m_List.IndexOf(toolbar);
			}
			catch {}
			return i;  
		}

		/// <summary>
		/// Same backward scan by MaxWidth, e.g. widths [80, 200] with 100 return 1.
		/// </summary>
		protected internal int GetListIndex_ByMaxWidth(int maxWidth)
		{
			int i = m_List.Count;
			while (i > 0 && ((ToolBar)m_List[(i-1)]).MaxWidth > maxWidth)
			{
				i--;
			}
			return i;  
		}

		protected internal void Clear()
		{
			m_List.Clear();
			m_Hash.Clear();
			m_HashName.Clear();
		}

		/// <summary>
		/// Adds keys missing from either table, such as those skipped in Add, without re-pointing
		/// keys that already exist.
		/// </summary>
		protected internal void CheckGuids() 
		{
			for (int i = 0; i < this.Count; i++)
			{
				try
				{
					if (!m_Hash.ContainsKey(this[i].Guid.ToString()))
					{ m_Hash.Add(this[i].Guid.ToString(), this[i]); }
				}
				catch {}
				try
				{
					if (!m_HashName.ContainsKey(this[i].Name))
					{ m_HashName.Add(this[i].Name, this[i]); }
				}
				catch {}
			}
		}

		/// <summary>
		/// An out-of-range index is swallowed, yet both tables still receive the toolbar, so it can
		/// be found by key without being in the list.
		/// </summary>
		protected internal void Insert(int index, ToolBar toolbar)
		{
			try
			{
				m_List.Insert(index, toolbar);	
			}
			catch {}
			try
			{
				m_Hash.Add(toolbar.Guid.ToString(), toolbar);
			}
			catch {}
			try
			{
				m_HashName.Add(toolbar.Name, toolbar);
			}
			catch {}
		}
	}
}
