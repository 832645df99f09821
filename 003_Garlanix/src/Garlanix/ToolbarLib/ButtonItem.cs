/*
 * Draws and drives items hosted on a toolbar. ButtonItem is a user-painted control that shows an
 * image from its toolbar's image list, tracks hover, press and checked state, and raises Activate
 * when a left press is released over it. ComboBoxItem reuses that painting and sizing, hosts a
 * drop-down list, and writes the committed selection into its Command's parameters before raising
 * Activate. The control is shown only when three visibility flags are all true. When that result
 * flips, or a layout property changes in the designer, the owning ToolBar and its container are
 * laid out again, but only once the container has finished loading. Many calls into the toolbar
 * sit in try blocks that ignore failures, so an item with no ToolBar assigned falls back to
 * defaults in those places.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Timers;
using Stream = System.IO.Stream;

using Garlanix.ToolbarLib;
using Garlanix.Shared.UI;
using Garlanix.Shared;

namespace Garlanix.ToolbarLib
{
	#region ButtonItem class

	/// <summary>
	/// Provides basic support for a button on the toolbar
	/// </summary>
	[
	System.ComponentModel.DefaultEvent("Activate"),
	Designer(typeof(ButtonItem_Designer))
	]
	internal class ButtonItem : UserControl
	{
		#region Private fields

		/// <summary>
		/// Space between the Padding margin and the drawn area. Highlight, border and checked
		/// rectangles are inset by this value alone, while size and image position add both
		/// paddings.
		/// </summary>
		private Padding m_InnerPadding = new Padding(2, 2, 2, 2);

		/// <summary>
		/// Cached copy of the image-list entry at ImageIndex. GetMinSize or OnPaintImage fill it
		/// lazily, and a change of ImageIndex clears it.
		/// </summary>
		internal System.Drawing.Image m_Image = null;
		/// <summary>
		/// Displayed, OuterVisible and DesignTimeVisible decide base.Visible together: the control
		/// is shown only while all three are true.
		/// </summary>
		private bool m_Displayed = true;
		private bool m_Checked = false;
		internal string m_ToolTipText = "";
		private bool m_BeginGroup = false;

		private ToolBar m_ToolBar = null;

		private Padding m_Padding = new Padding();

		/// <summary>
		/// Hover and left-press state, read by OnPaint and OnPaintHighlighted to pick the fill
		/// color.
		/// </summary>
		internal bool m_Highlighted = false;
		internal bool m_MouseDown = false;

		/// <summary>
		/// -1 means no image, and GetMinSize then falls back to a 16 by 16 content area.
		/// </summary>
		private int m_ImageIndex = -1;

		private bool m_BeginGroup_Virtual = false;

		private bool m_OuterVisible = true;
		private bool m_DesignTimeVisible = true;

		Command m_Command;
		System.Timers.Timer m_Timer;

		#endregion

		#region Constructor

		public ButtonItem()
		{
			// 20 by 20 equals GetMinSize for a 16 pixel image with the default 2 pixel inner
			// padding and zero outer padding (16 + 2 + 2).
			this.Size = new Size(20, 20);
			// With user painting, double buffering and painting only in WM_PAINT, OnPaint draws
			// every layer itself without a separate background erase.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.UpdateStyles();
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Get or sets the Checked property
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(false),
		]
		public bool Checked
		{
			get
			{
				return m_Checked;
			}
			set
			{
				// Invalidate only queues a repaint, so calling it before the assignment still
				// paints the new state. An unchanged value causes no repaint.
				if (m_Checked != value) this.Invalidate();
				m_Checked = value;
			}
		}

		/// <summary>
		/// Get or sets the BeginGroup property
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(false)
		]
		public bool BeginGroup
		{
			get
			{
				return m_BeginGroup;
			}
			set
			{
				m_BeginGroup = value;
				try
				{
					// Layout is recomputed here only in the designer, and only after the container
					// reports LoadComplete. At run time a BeginGroup change is followed just by a
					// repaint.
					if ((this.IsDesignMode) && (this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null) && (this.ToolBar.ToolBarContainer.LoadComplete == true))
					{
						this.ToolBar.DoLayout();
						this.ToolBar.ToolBarContainer.DoLayout();
					}
				}
				catch
				{
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Get or sets the ToolTipText property. The tooltip text will also be displayed in the "Customize" dialog window at runtime.
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(""),
		Description("The tooltip text will also be displayed in the \"Customize\" dialog window at runtime.")
		]
		public string ToolTipText
		{
			get
			{
				return m_ToolTipText;
			}
			set
			{
				m_ToolTipText = value;
			}
		}

		/// <summary>
		/// Get or sets the Visible property
		/// </summary>
		public new bool Visible
		{
			get
			{
				// Returns the requested visibility, not whether the control is actually shown.
				// InnerVisible exposes the effective base.Visible.
				return m_OuterVisible;
			}
			set
			{
				if (m_OuterVisible != value)
				{
					m_OuterVisible = value;
					bool beforeVis = base.Visible;
					// For example, setting Visible to true while Displayed is false leaves
					// base.Visible false. No relayout follows, because the effective state did not
					// change.
					if ((m_DesignTimeVisible == true) && (m_OuterVisible == true) && (m_Displayed == true))
					{
						base.Visible = true;
					}
					else
					{
						base.Visible = false;
					}
					// The toolbar and container are laid out again only when the effective
					// visibility actually changed, and only once the container has finished
					// loading.
					if (base.Visible != beforeVis)
					{
						try
						{
							if ((this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null) && (this.ToolBar.ToolBarContainer.LoadComplete == true))
							{
								this.ToolBar.DoLayout();
								this.ToolBar.ToolBarContainer.DoLayout();
							}
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Get or sets the ImageIndex property
		/// </summary>
		[
		Category("Image"),
		DefaultValue(-1),
		TypeConverter(typeof(ButtonItem_ImageIndexConverter)),
		Editor(typeof(ButtonItem_ImageIndexEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public int ImageIndex
		{
			get
			{
				return m_ImageIndex;
			}
			set
			{
				if (m_ImageIndex != value)
				{
					// Dropping the cached image makes the next GetMinSize or paint fetch the new
					// entry from the image list.
					m_Image = null;
					this.Invalidate();
				}
				m_ImageIndex = value;
				try
				{
					if ((this.IsDesignMode) && (this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null) && (this.ToolBar.ToolBarContainer.LoadComplete == true))
					{
						this.Invalidate();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Get or sets the Padding property
		/// </summary>
		[
		TypeConverter(typeof(PaddingTypeConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Layout")
		]
		public new Padding Padding
		{
			get
			{
				return m_Padding;
			}
			set
			{
				m_Padding = value;
				try
				{
					// Changing Padding lays out the toolbar and container again only in the
					// designer after loading. At run time the value is just stored, and the next
					// size calculation or paint uses it.
					if ((this.IsDesignMode) && (this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null) && (this.ToolBar.ToolBarContainer.LoadComplete == true))
					{
						this.ToolBar.DoLayout();
						this.ToolBar.ToolBarContainer.DoLayout();
						// Update makes the toolbar repaint its invalidated area right away instead
						// of waiting for the message queue.
						this.ToolBar.Update();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Get or sets the DesignTimeVisible property
		/// </summary>
		[
		Browsable(false)
		]
		public bool DesignTimeVisible
		{
			get
			{
				return m_DesignTimeVisible;
			}
			set
			{
				if (m_DesignTimeVisible != value)
				{
					m_DesignTimeVisible = value;
					// Same rule as Visible: the control is shown only when all three flags are
					// true, and layout is redone only on an actual change.
					bool b4 = base.Visible;
					if ((m_DesignTimeVisible == true) && (m_OuterVisible == true) && (m_Displayed == true))
					{
						base.Visible = true;
					}
					else
					{
						base.Visible = false;
					}
					if (base.Visible != b4)
					{
						try
						{
							if ((this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null) && (this.ToolBar.ToolBarContainer.LoadComplete == true))
							{
								this.ToolBar.DoLayout();
								this.ToolBar.ToolBarContainer.DoLayout();
							}
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// This and the inherited properties below pass straight through to the base control. They
		/// are only hidden from the property grid with Browsable(false).
		/// </summary>
		[
		Browsable(false),
		DefaultValue(typeof(System.Drawing.Color), "Control"),
		]
		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[
		Browsable(false)
		]
		public override AnchorStyles Anchor
		{
			get
			{
				return base.Anchor;
			}
			set
			{
				base.Anchor = value;
			}
		}

		[
		Browsable(false)
		]
		public override System.Drawing.Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		[
		Browsable(false)
		]
		public override System.Windows.Forms.Cursor Cursor
		{
			get
			{
				return base.Cursor;
			}
			set
			{
				base.Cursor = value;
			}
		}

		[
		Browsable(false)
		]
		public override System.Drawing.Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		[
		Browsable(false)
		]
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		[
		Browsable(false)
		]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		[
		Browsable(false)
		]
		public override bool AllowDrop
		{
			get
			{
				return base.AllowDrop;
			}
			set
			{
				base.AllowDrop = value;
			}
		}

		[
		Browsable(false)
		]
		public override System.Windows.Forms.ContextMenu ContextMenu
		{
			get
			{
				return base.ContextMenu;
			}
			set
			{
				base.ContextMenu = value;
			}
		}

		[
		Browsable(false)
		]
		public string AccessibleDescription
		{
			get
			{
				return base.AccessibleDescription;
			}
			set
			{
				base.AccessibleDescription = value;
			}
		}

		[
		Browsable(false)
		]
		public string AccessibleName
		{
			get
			{
				return base.AccessibleName;
			}
			set
			{
				base.AccessibleName = value;
			}
		}

		[
		Browsable(false)
		]
		public AccessibleRole AccessibleRole
		{
			get
			{
				return base.AccessibleRole;
			}
			set
			{
				base.AccessibleRole = value;
			}
		}

		[
		Browsable(false),
		Category("Layout")
		]
		public override System.Windows.Forms.DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				base.Dock = value;
			}
		}

		[
		Browsable(false),
		Category("Layout")
		]
		public System.Windows.Forms.ScrollableControl.DockPaddingEdges DockPadding
		{
			get
			{
				return base.DockPadding;
			}
		}

		[
		Browsable(false),
		Category("Layout")
		]
		public override bool AutoScroll
		{
			get
			{
				return base.AutoScroll;
			}
			set
			{
				base.AutoScroll = value;
			}
		}

		[
		Browsable(false)
		]
		public System.Windows.Forms.ImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}

		/// <summary>
		/// TabIndex, Location and Size are also excluded from designer serialization, so the
		/// designer does not write them out for an item.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public int TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}

		[
		Browsable(false)
		]
		public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public System.Drawing.Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}

		[
		Browsable(false)
		]
		public bool CausesValidation
		{
			get
			{
				return base.CausesValidation;
			}
			set
			{
				base.CausesValidation = value;
			}
		}

		#endregion

		#region Public events

		/// <summary>
		/// Occurs when the button has benn chosen.
		/// </summary>
		public event System.EventHandler Activate;

		#endregion

		#region Protected and internal properties

		/// <summary>
		/// Get or sets the ToolBar property
		/// </summary>
		protected internal ToolBar ToolBar
		{
			get
			{
				return m_ToolBar;
			}
			set
			{
				m_ToolBar = value;
			}
		}

		/// <summary>
		/// Effective visibility as computed from Displayed, Visible and DesignTimeVisible, as
		/// opposed to the requested Visible.
		/// </summary>
		protected internal bool InnerVisible
		{
			get
			{
				return base.Visible;
			}
		}

		internal Padding InnerPadding
		{
			get
			{
				return m_InnerPadding;
			}
			set
			{
				m_InnerPadding = value;
			}

		}

		/// <summary>
		/// ComboBoxItem writes its selection into this command's parameters, so it must be set
		/// before a selection is committed there.
		/// </summary>
		internal Command Command
		{
			get
			{
				return m_Command;
			}
			set
			{
				m_Command = value;
			}
		}

		/// <summary>
		/// Get or sets the BeginGroup_Virtual property
		/// </summary>
		protected internal bool BeginGroup_Virtual
		{
			get
			{
				return m_BeginGroup_Virtual;
			}
			set
			{
				m_BeginGroup_Virtual = value;
			}
		}

		/// <summary>
		/// Get or sets the Displayed property
		/// </summary>
		protected internal bool Displayed
		{
			get
			{
				return m_Displayed;
			}
			// Unlike Visible and DesignTimeVisible, this setter recomputes even when the value is
			// unchanged. Layout is still redone only on an effective change.
			set
			{
				m_Displayed = value;
				bool b4 = base.Visible;
				if ((m_DesignTimeVisible == true) && (m_OuterVisible == true) && (m_Displayed == true))
				{
					base.Visible = true;
				}
				else
				{
					base.Visible = false;
				}
				if (base.Visible != b4)
				{
					try
					{
						if ((this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null) && (this.ToolBar.ToolBarContainer.LoadComplete == true))
						{
							this.ToolBar.DoLayout();
							this.ToolBar.ToolBarContainer.DoLayout();
						}
					}
					catch
					{
					}
				}
			}
		}

		protected internal bool OuterVisible
		{
			get
			{
				return m_OuterVisible;
			}
			// Stores the flag without recomputing base.Visible, unlike the Visible setter, which
			// writes the same field.
			set
			{
				m_OuterVisible = value;
			}
		}
		#endregion

		#region Protected and internal methods

		/// <summary>
		/// Moves the button one position to the left in the button arrangement.
		/// </summary>
		/// <returns>True if the button was successfully moved, otherwise false</returns>
		protected internal bool MoveLeft()
		{
			try
			{
				// Move shifts this button by the given offset (-1 here) in the toolbar's Buttons
				// collection and reports whether it moved. A missing toolbar throws, which is
				// caught and turned into false.
				if (this.ToolBar.Buttons.Move(this, -1))
				{
					this.ToolBar.DoLayout();
					this.ToolBar.Invalidate();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Moves the button one position to the right in the button arrangement.
		/// </summary>
		/// <returns>True if the button was successfully moved, otherwise false</returns>
		protected internal bool MoveRight()
		{
			try
			{
				// Same as MoveLeft with offset +1. Relayout and repaint follow only a successful
				// move.
				if (this.ToolBar.Buttons.Move(this, 1))
				{
					this.ToolBar.DoLayout();
					this.ToolBar.Invalidate();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		#endregion

		#region Private properties

		internal bool IsDesignMode
		{
			get
			{
				try
				{
					// True only when the item is sited in a designer that reports DesignMode. An
					// unsited control at run time is never in design mode.
					if ((this.Site != null) && (this.Site.DesignMode == true))
					{
						return true;
					}
				}
				catch
				{
				}
				return false;
			}
		}

		internal ToolBarRenderer Renderer
		{
			get
			{
				ToolBarRenderer renderer = null;
				try
				{
					// With no ToolBar assigned this throws and null is returned. Every paint
					// helper then skips drawing.
					renderer = this.ToolBar.Renderer;
				}
				catch
				{
				}
				return renderer;
			}
		}

		#endregion

		#region Private methods

		protected override void OnMouseEnter(EventArgs e)
		{
			// Entering a button on a drop-down bar while another button's drop-down is open closes
			// that drop-down first. Hovering the button that owns the open drop-down leaves it
			// open.
			if ((this.ToolBar.ToolbarDisplayStyle == ToolbarDisplayStyle.DropDownBar) && (this.ToolBar.ToolBarContainer.DropDownHandler != null) && (this.ToolBar.ToolBarContainer.DropDownHandler.IsActive) && (this.ToolBar.ToolBarContainer.DropDownHandler.DropDownButton != this))
			{
				this.ToolBar.ToolBarContainer.DropDownHandler.Clear();
			}
			this.Cursor = Cursors.Default;
			// The hover flag plus the repaint make OnPaint draw the selected fill and border.
			this.m_Highlighted = true;
			this.Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			this.m_Highlighted = false;
			this.Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			if (this.IsDesignMode)
			{
				// In the designer, a click selects this item on the design surface and replaces
				// the previous selection.
				System.ComponentModel.Design.ISelectionService selectionService = (ISelectionService)this.GetService(typeof(System.ComponentModel.Design.ISelectionService));
				ArrayList selectedObjects = new ArrayList();
				selectedObjects.Add(this);
				selectionService.SetSelectedComponents(selectedObjects);
			}
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// A left press only records the pressed state and repaints. It returns before
				// base.OnMouseDown, so the MouseDown event is not raised for left clicks, and
				// activation waits for OnMouseUp.
				m_MouseDown = true;
				this.Invalidate();
				return;
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				try
				{
					if ((this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null))
					{
						// Right clicks are forwarded to the container with the point shifted by
						// the item's and the toolbar's positions. For example, e.X 5 on an item at
						// Left 40 in a toolbar at Left 10 becomes 55.
						MouseEventArgs new_e = new MouseEventArgs(e.Button, e.Clicks, e.X + this.Left + this.ToolBar.Left, e.Y + this.Top + this.ToolBar.Top, e.Delta);
						this.ToolBar.ToolBarContainer._MouseDown(new_e);
					}
				}
				catch
				{
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// Only a release that follows a left press on this item counts. Other releases just
			// reach the base handler.
			if (m_MouseDown == true)
			{
				// The bounds test is inclusive, so a release at X equal to Width still activates.
				// Dragging off the button before releasing cancels the click.
				if ((e.X >= 0) && (e.X <= this.Width) && (e.Y >= 0) && (e.Y <= this.Height))
				{
					// An open drop-down is closed before Activate is raised.
					if (this.ToolBar.ToolbarDisplayStyle == ToolbarDisplayStyle.DropDownBar && this.ToolBar.ToolBarContainer.DropDownHandler != null && this.ToolBar.ToolBarContainer.DropDownHandler.IsActive)
					{
						((Garlanix.ToolbarLib.ToolBarContainer)this.ToolBar.ToolBarContainer).DropDownHandler.Clear();
					}

					FIRE_Activate();
				}
				else
				{
                    try
                    {
                        // A cancelled click hands focus back through the toolbar. Failures such as
                        // a missing toolbar are ignored.
                        this.m_ToolBar.FIRE_RETURN_FOCUS();
                    }
                    catch
                    {
                    }
				}
				// The pressed state is cleared in both cases, so the next paint drops the pressed
				// fill.
				m_MouseDown = false;
				this.Invalidate();
			}
			base.OnMouseUp(e);
		}

		#endregion

		#region Protected and internal methods

		internal void FIRE_Activate()
		{
			// Raised only when a handler is attached, with empty event args.
			if (Activate != null) Activate(this, new System.EventArgs());
		}

		/// <summary>
		/// Gets the smallest possible size for the control.
		/// </summary>
		/// <returns>The minimum size of the button</returns>
		internal virtual Size GetMinSize()
		{
			// Starts at 16 by 16, which is also what comes back if anything below throws.
			Size minSize = new Size(16, 16);
			try
			{
				int width = 16;
				int height = 16;

				// The image size replaces the 16 by 16 default only when ImageIndex falls inside
				// the toolbar's image list. An out-of-range index keeps the default.
				if ((this.ToolBar != null) && (this.ToolBar.ImageList != null) && ((this.ImageIndex >= 0) && (m_ImageIndex < this.ToolBar.ImageList.Images.Count)))
				{
					// The image is taken from the list once and cached. A change of ImageIndex
					// clears the cache; later changes to the image list do not replace an image
					// that is already cached.
					if (m_Image == null)
					{
						m_Image = this.ToolBar.ImageList.Images[this.ImageIndex];
					}
					if (m_Image != null)
					{
						width = m_Image.Width;
						height = m_Image.Height;
					}
				}
				// Both paddings are added on each side. For a 24 by 24 image with Padding 1 all
				// round and the default InnerPadding 2, the result is 24 + 1 + 2 + 2 + 1 = 30 by
				// 30.
				width += this.Padding.Left + this.InnerPadding.Left + this.InnerPadding.Right + this.Padding.Right;
				height += this.InnerPadding.Top + this.Padding.Top + this.InnerPadding.Bottom + this.Padding.Bottom;
				minSize = new Size(width, height);
			}
			catch
			{
			}
			return minSize;
		}

		internal virtual Point OnPaintGetImagePosition(Size imageSize)
		{
			// This fallback uses InnerPadding only and is returned if the calculation throws.
			Point position = new Point(InnerPadding.Left, InnerPadding.Top);
			try
			{
				// Leftover width after the image and both paddings is split evenly. For Width 30,
				// a 16 pixel image, zero Padding and InnerPadding 2, remain_x is 30 - 16 - 4 = 10
				// and X is 2 + 5 = 7. With no leftover, the image is pinned to the left padding
				// edge and can run past the right side.
				int remain_x = this.Width - imageSize.Width - this.Padding.Left - this.Padding.Right - this.InnerPadding.Left - this.InnerPadding.Right;
				if (remain_x > 0)
				{
					position.X = this.Padding.Left + this.InnerPadding.Left + remain_x / 2;
				}
				else
				{
					position.X = this.Padding.Left + this.InnerPadding.Left;
				}
				// Vertical placement follows the same rule. Integer division leaves an odd extra
				// pixel below the image.
				int remain_y = this.Height - imageSize.Height - this.Padding.Top - this.Padding.Bottom - this.InnerPadding.Top - this.InnerPadding.Bottom;
				if (remain_y > 0)
				{
					position.Y = this.Padding.Top + this.InnerPadding.Top + remain_y / 2;
				}
				else
				{
					position.Y = this.Padding.Top + this.InnerPadding.Top;
				}
			}
			catch
			{
			}
			return position;
		}

		internal virtual void OnPaintChecked(PaintEventArgs e)
		{
			if (this.Renderer != null)
			{
				Rectangle rect = new Rectangle(InnerPadding.Left, InnerPadding.Top, this.Width - InnerPadding.Left - InnerPadding.Right - 1, this.Height - InnerPadding.Top - InnerPadding.Bottom - 1);
				e.Graphics.FillRectangle(new SolidBrush(this.Renderer.ColorTable.ButtonCheckedGradientMiddle), rect);
			}
		}

		internal virtual void OnPaintBorder(PaintEventArgs e)
		{
			if (this.Renderer != null)
			{
				// DrawRectangle with a 1 pixel pen covers width + 1 columns. With InnerPadding 2
				// on a 20 pixel button, the border therefore runs from column 2 to column 18.
				Rectangle rect = new Rectangle(InnerPadding.Left, InnerPadding.Top, this.Width - InnerPadding.Left - InnerPadding.Right, this.Height - InnerPadding.Top - InnerPadding.Bottom);
				e.Graphics.DrawRectangle(new Pen(this.Renderer.ColorTable.ButtonSelectedBorder, 1), rect);
			}
		}

		/// <summary>
		/// Empty in the base class. OnPaint calls it after the highlight and before the image, so a
		/// subclass can draw its selector in that layer.
		/// </summary>
		internal virtual void OnPaintDropDownSelector(PaintEventArgs e)
		{
		}

		internal virtual void OnPaintHighlighted(PaintEventArgs e)
		{
			if (this.Renderer != null)
			{
				Rectangle rect = new Rectangle(InnerPadding.Left, InnerPadding.Top, this.Width - InnerPadding.Left - InnerPadding.Right, this.Height - InnerPadding.Top - InnerPadding.Bottom);
				// A pressed button gets the pressed fill; hover alone gets the selected fill.
				if (m_MouseDown == true)
				{
					e.Graphics.FillRectangle(new SolidBrush(this.Renderer.ColorTable.ButtonPressedGradientMiddle), rect);
				}
				else
				{
					e.Graphics.FillRectangle(new SolidBrush(this.Renderer.ColorTable.ButtonSelectedGradientMiddle), rect);
				}
			}
		}

		internal virtual void OnPaintImage(PaintEventArgs e)
		{
			// Same range check as GetMinSize. With no valid image, nothing is drawn.
			if ((this.m_ToolBar != null) && (this.m_ToolBar.ImageList != null) && ((this.m_ImageIndex >= 0) && (m_ImageIndex < this.m_ToolBar.ImageList.Images.Count)))
			{
				try
				{
                    if (m_Image == null)
                    {
                        m_Image = this.ToolBar.ImageList.Images[this.ImageIndex];
                    }
					Point point = this.OnPaintGetImagePosition(this.m_Image.Size);
					// A disabled control gets a gray image. The last argument is false, so the
					// half-opacity branch of DrawImage is not used here.
					DrawImage(e.Graphics, m_Image, point, Enabled, false);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Draws the image at its natural size at imagePosition. When week is true it is drawn gray
		/// at half opacity regardless of enabled. Otherwise a disabled image is drawn gray at full
		/// opacity and an enabled one unchanged.
		/// </summary>
		internal void DrawImage(Graphics g, System.Drawing.Image image, Point imagePosition, bool enabled, bool week)
		{
			if (week)
			{
				// Each of the first three columns takes the same weighted sum of red, green and
				// blue, so all three output channels are equal and the image becomes gray. The
				// fourth row scales alpha by 0.5.
				float[][] matixItems ={ 
                    new float[] {0.299f, 0.299f, 0.299f, 0, 0},
                    new float[] {0.587f, 0.587f, 0.587f, 0, 0},
                    new float[] {0.114f, 0.114f, 0.114f, 0, 0},
                    new float[] {0, 0, 0, 0.5f, 0},
                    new float[] {0, 0, 0, 0, 0.5f}};
				ColorMatrix colorMatrix = new ColorMatrix(matixItems);
				ImageAttributes attributes = new ImageAttributes();
				attributes.SetColorMatrix(colorMatrix);

				Rectangle rect = new Rectangle(imagePosition.X, imagePosition.Y, image.Width, image.Height);
				g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			else
			{
				if (!enabled)
				{
					float[][] matixItems ={ 
                        new float[] {0.299f, 0.299f, 0.299f, 0, 0},
                        new float[] {0.587f, 0.587f, 0.587f, 0, 0},
                        new float[] {0.114f, 0.114f, 0.114f, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}};
					ColorMatrix colorMatrix = new ColorMatrix(matixItems);
					ImageAttributes attributes = new ImageAttributes();
					attributes.SetColorMatrix(colorMatrix);

					Rectangle rect = new Rectangle(imagePosition.X, imagePosition.Y, image.Width, image.Height);
					g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
				else
				{
					g.DrawImage(image, imagePosition.X, imagePosition.Y);
				}
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			#region Paint method

			base.SuspendLayout();
			// Layers are painted in order: background gradient, highlight fill and border,
			// drop-down selector, then image, each drawing over the earlier ones. With no
			// renderer, none of the item's own layers are drawn.
			if (this.Renderer != null)
			{
				// Only draw the button if we are in design mode or it's visible
				if ((this.IsDesignMode) || this.Visible)
				{
					try
					{
						if (this.Renderer != null)
						{
							try
							{
								// The vertical gradient spans the whole client area, but only the
								// clip rectangle is filled, so a partial repaint still matches the
								// rest of the background.
								Brush backgroundBrush = new LinearGradientBrush(ClientRectangle, Renderer.ColorTable.ToolStripGradientBegin, Renderer.ColorTable.ToolStripGradientEnd, LinearGradientMode.Vertical);
								e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);
							}
							catch
							{
							}
						}
						// Draw hightlighted effect
						if (m_Highlighted == true || m_Checked == true)
						{
							// Checked without hover also uses OnPaintHighlighted. A checked button
							// therefore shows the selected fill, or the pressed fill while the
							// mouse is down, and the border follows in both cases.
							if (m_Highlighted == true)
							{
								this.OnPaintHighlighted(e);
							}
							else if (m_Checked == true)
							{
								this.OnPaintHighlighted(e);
							}
							this.OnPaintBorder(e);
						}

						// Draw the drop-down selector (Delegated)
						this.OnPaintDropDownSelector(e);

						// Draw the image (Delegated)
						this.OnPaintImage(e);

					}
					catch
					{
					}
				}
			}
			base.OnPaint(e);
			base.ResumeLayout();

			#endregion
		}

		#endregion
	}

	#endregion

	#region ComboBoxItem class

	/// <summary>
	/// Provides basic support for a combo box on the toolbar
	/// </summary>
	[
	System.ComponentModel.DefaultEvent("Activate"),
	Designer(typeof(ButtonItem_Designer))
	]
	internal class ComboBoxItem : ButtonItem
	{
		#region Private fields

		/// <summary>
		/// The hosted combo box is a child of the item. The item paints the toolbar background
		/// around it and OnResize centers it.
		/// </summary>
		private FlatComboBox m_ComboBox = new FlatComboBox();

		#endregion

		#region Constructor

		public ComboBoxItem()
			: base()
		{
			// Zero vertical inner padding lets the combo's own height set the item height.
			this.InnerPadding = new Padding(2, 0, 2, 0);
			this.Controls.Add(m_ComboBox);
			m_ComboBox.MaxDropDownItems = 100;
			m_ComboBox.TabStop = false;
			m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_ComboBox.BackColor = Color.White;
			m_ComboBox.SelectionChangeCommitted += new EventHandler(m_ComboBox_SelectionChangeCommitted);
			m_ComboBox.ComboBoxItem = this;
		}

		#endregion

		#region Protected and internal methods
		/// <summary>
		/// Gets the smallest possible size for the control.
		/// </summary>
		/// <returns>The minimum size of the button</returns>
		internal override Size GetMinSize()
		{
			// Enforces a 30 pixel minimum width by resizing the hosted combo itself, so computing
			// the size changes the child.
			if (m_ComboBox.Width < 30)
			{
				m_ComboBox.Size = new Size(30, m_ComboBox.Height);
			}
			int w = m_ComboBox.Width;
			int h = m_ComboBox.Height;
			// No image is involved here: the result is the combo size plus both paddings on each
			// side. A 100 by 21 combo with zero Padding gives 104 by 21.
			return new Size(this.Padding.Left + this.Padding.Right + this.InnerPadding.Left + this.InnerPadding.Right + w, this.Padding.Top + this.Padding.Bottom + this.InnerPadding.Top + this.InnerPadding.Bottom + h);
		}

		#endregion

		#region Public properties

		internal string SelectedValue
		{
			get
			{
				// Text of the combo, which with the DropDownList style is the selected item's
				// text.
				return m_ComboBox.Text;
			}
			set
			{
				m_ComboBox.Text = value;
			}
		}

		internal string[] ListValues
		{
			get
			{
				string[] listValue = new string[0];
				try
				{
					listValue = new string[m_ComboBox.Items.Count];
					for (int i = 0; i < m_ComboBox.Items.Count; i++)
					{
						// Each item is cast back to string; the setter below adds only strings.
						listValue[i] = (string)m_ComboBox.Items[i];
					}
				}
				catch
				{
				}
				return listValue;
			}
			set
			{
				// A null array clears the list and leaves it empty.
				string[] listValue = value as string[];
				m_ComboBox.Items.Clear();
				if (listValue != null)
				{
					for (int i = 0; i < listValue.Length; i++)
					{
						m_ComboBox.Items.Add(listValue[i]);
					}
				}
			}
		}

		#endregion

		#region Private methods

		protected override void OnMouseEnter(EventArgs e)
		{
			// The combo's highlight follows the item's hover state.
			this.m_ComboBox.Highlighted = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			this.m_ComboBox.Highlighted = false;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			Point p = this.PointToClient(Cursor.Position);
			// Uses the current cursor position rather than e. Column or row 0, or any point at or
			// beyond Width or Height, counts as outside and removes the combo highlight.
			if (p.X <= 0 || p.X > Width - 1 || p.Y <= 0 || p.Y > Height - 1)
			{
				m_ComboBox.Highlighted = false;
			}
			base.OnMouseMove(e);
		}

		private void m_ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
            // A selection committed before the container finishes loading does not raise Activate.
            if ((this.ToolBar != null) && (this.ToolBar.ToolBarContainer != null) && (this.ToolBar.ToolBarContainer.LoadComplete == true))
            {
                FIRE_Command();
            }
		}

		private void FIRE_Command()
		{
			// The selected text is stored as the named parameter SelectedValue on the Command
			// before Activate, so handlers read it from the command. Command must be set at this
			// point.
			this.Command.Params.SetNamedParam("SelectedValue", m_ComboBox.Text);
			FIRE_Activate();
		}

		protected override void OnResize(EventArgs e)
		{
			int x = 0, y = 0;
			// Centers the combo the same way as the image. For Width 104, combo width 100 and
			// InnerPadding 2 on both sides, the leftover is 0, so x falls back to the left inner
			// padding, 2.
			int remain = this.Width - m_ComboBox.Width - this.Padding.Left - this.Padding.Right - this.InnerPadding.Left - this.InnerPadding.Right;
			if (remain > 0)
			{
				x = this.Padding.Left + this.InnerPadding.Left + remain / 2;
			}
			else
			{
				x = this.Padding.Left + this.InnerPadding.Left;
			}
			remain = this.Height - m_ComboBox.Height - this.Padding.Top - this.Padding.Bottom - this.InnerPadding.Top - this.InnerPadding.Bottom;
			if (remain > 0)
			{
				// One extra pixel is added vertically when there is room. For Height 24, a 21
				// pixel combo and zero vertical paddings, remain is 3 and y is 1 + 1 = 2.
				y = this.Padding.Top + this.InnerPadding.Top + remain / 2 + 1;
			}
			else
			{
				y = this.Padding.Top + this.InnerPadding.Top;
			}
			// Only the position changes; the combo keeps its own width and height.
			m_ComboBox.SetBounds(x, y, m_ComboBox.Width, m_ComboBox.Height);
			base.OnResize(e);
		}

		#endregion
	}
	#endregion
}
