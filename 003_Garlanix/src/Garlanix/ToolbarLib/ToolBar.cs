/*
 * A Windows Forms user control that arranges its button-like child controls in one or more rows
 * and paints its own grip, background, add/remove area and optional caption. It also lets the user
 * drag it or reach hidden buttons from a menu. Children added through Controls are registered in
 * Buttons by OnControlAdded, and each add or remove reruns CalcLayout. CalcLayout positions and
 * sizes the buttons and the control, and sets MinWidth, MaxWidth, m_VisibleRows and
 * m_HasHiddenButtons, which OnPaint and OnMouseDown then read. The owning ToolBarContainer
 * supplies the Renderer colours and performs docking layout, and the property setters call back
 * into it only once its LoadComplete is true. CalcLayout does nothing until OnLoad sets
 * m_LoadComplete, unless a caller passes bBeforeLoaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Garlanix.Menu;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// A toolbar contains buttons, comboboxes and color pickers.
	/// </summary>
	[Designer(typeof(ToolBar_Designer))]
	[DefaultEvent("ButtonClick")]
	internal class ToolBar : System.Windows.Forms.UserControl
	{ 

		/// <summary>
		/// Raised with the item as argument when a child button fires Activate, or when an entry
		/// for a hidden button is picked from the overflow menu.
		/// </summary>
		internal event ButtonClickEventHandler ButtonClick;
		/// <summary>
		/// Raised through FIRE_RETURN_FOCUS on every mouse-up and when the customize menu
		/// deactivates.
		/// </summary>
		internal event ReturnFocusEventHandler ReturnFocus;

		/// <summary>
		/// A reference to the "Parent Dropdownbutton" if the toolbar is shown as a dropdownbar.
		/// </summary>
		private DropDownButton m_ParentDropDownButton;

		/// <summary>
		/// Preserved for internal use.
		/// </summary>
		 private int    m_ImageIndex;

		/// <summary>
		/// Preserved for internal use.
		/// </summary>
		private int		m_ImageIndex2;
		/// <summary>
		/// Selects between dockable and drop-down behaviour. Group separators, moving and the
		/// add/remove menu apply only to DockableToolBar, and column padding applies only to
		/// DropDownBar.
		/// </summary>
		private ToolbarDisplayStyle m_ToolbarDisplayStyle;
		private ToolTip m_ToolTip;
		/// <summary>
		/// When true, CalcLayout pushes the first row down by m_CaptionHeight + m_Padding and
		/// OnPaint draws the title strip.
		/// </summary>
		private bool  m_ShowCaption;
		private int   m_CaptionHeight;
		private bool  m_Floated;
		/// <summary>
		/// Number of rows requested. CalcLayout spreads the buttons over this many rows.
		/// </summary>
		private int   m_ButtonRows;
		private bool  m_AllowAddRemoveButtons;
		private bool  m_ShowAnchor;
		private bool  m_DrawGradient;
		private string m_DisplayName;
		 private bool m_LayoutChanged;
		
		/// <summary>
		/// Preserved for internal use.
		/// </summary>
		 private bool m_DesignTimeVisible;
		 
		/// <summary>
		///	Preserved for internal use.
		/// </summary>
		 private int	m_Prefered_DockLine;
		
		/// <summary>
		///	Stores the visibility of the toolbar, regardless of DesignTimeVisblity.
		/// </summary>
		private bool	m_OuterVisible;
		/// <summary>
		/// Set in OnLoad. CalcLayout is a no-op while it is false unless bBeforeLoaded is passed.
		/// </summary>
		private bool	m_LoadComplete;
		/// <summary>
		/// Count of rows whose tallest visible button has non-zero height, as computed by
		/// CalcLayout. Above 1, the second layout pass wraps rows and OnPaint paints a gradient
		/// only behind the grip.
		/// </summary>
		private int		m_VisibleRows;
		private string	m_Text;
		/// <summary>
		/// Set by CalcLayout when a fixed width forced any button out. OnPaint then draws the
		/// double chevron in the add area.
		/// </summary>
		private bool	m_HasHiddenButtons;
		
		/// <summary>
		/// If fixed width is not -1, buttons that do not fit are hidden 
		/// and the toolbar gets the fixed width.
		/// </summary>
		private int		m_FixedWidth;
		/// <summary>
		/// Computed by CalcLayout: the grip (or padding) plus the right-hand add area (or padding),
		/// with no buttons.
		/// </summary>
		private int		m_MinWidth;
		/// <summary>
		/// Computed by CalcLayout: the widest row counting every visible button, including ones
		/// hidden by a fixed width, plus the right-hand reserve. It is the width that would show
		/// everything.
		/// </summary>
		private int		m_MaxWidth;
		// Preserved for internal use.
		protected internal int		m_BeginGroupWidth;

		private ToolBarContainer m_ToolBarContainer;
		private Guid	m_Guid;
		private bool	m_AddButtonsActive;
		/// <summary>
		/// True only for the duration of the overflow menu's Show call, so that paints in that
		/// window use the highlight gradient in the add area.
		/// </summary>
		private bool	m_ContextMenu;
		private bool	m_MoveActive;
		/// <summary>
		/// Width of the grip strip at the left edge. The mouse over it shows the move cursor, and a
		/// left press there starts a move.
		/// </summary>
		private int		m_AnkerWidth;
		/// <summary>
		/// Width of the add/remove strip at the right edge. It is used for hit testing, painting
		/// and the fixed-width cutoff.
		/// </summary>
		private int		m_AddButtonsWidth;
		private ImageList m_ImageList;
		/// <summary>
		/// Gap used at the edges when the grip or add area is off, between wrapped rows, and
		/// between columns of a drop-down bar.
		/// </summary>
		private int		m_Padding;
		private int		m_DockOffset;
		private int		m_DockLine;
		private ButtonItemCollection	m_ButtonItemCollection;
		private Point	m_NewLocation;
		private int		m_NewFixedWidth;
		
		public bool DoLayout_Enabled = true;

		/// <summary>
		/// Defaults: FixedWidth -1 means no fixed width, and both visibility flags start true. User
		/// painting with double buffering is enabled because OnPaint draws the whole surface
		/// itself.
		/// </summary>
		public ToolBar()
		{
			m_ButtonItemCollection = new ButtonItemCollection();
			m_OuterVisible = true;
			m_DesignTimeVisible = true;
			m_FixedWidth = -1;
			m_Prefered_DockLine = -1;
			m_ToolTip = new ToolTip();
			m_Text = "";
			m_ShowAnchor = true;
			m_AllowAddRemoveButtons = true;
			m_DrawGradient = true;
			m_ButtonRows = 1;
			m_AnkerWidth = 8;
			m_AddButtonsWidth = 12;
			m_Padding = 2;
			m_BeginGroupWidth = 6;
			m_CaptionHeight = 15;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// The flag must be set before any later layout call can take effect. _Resize only rebuilds
		/// the window region here. It does not lay out the buttons.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			m_LoadComplete = true;
			_Resize();
			base.OnLoad (e);
		}
		public void DoLayout()
		{
			DoLayout(true);
		}
		/// <summary>
		/// Layout runs only if loading has completed (see CalcLayout). Pass false to skip the
		/// repaint.
		/// </summary>
		public void DoLayout(bool bInvalidate)
		{
			CalcLayout();
			if(bInvalidate)
				Invalidate();
		}
		#region Properties
		/// <summary>
		/// This is the title of the toolbar, that will be displayed in the "Customize" dialog window at 
		/// runtime.
		/// </summary>
      	[Category("Appearance"), Description("This is the title of the toolbar, that will be displayed in the \"Customize\" dialog window at runtime."), Browsable(true)]		
		public string Title
		{
			get	{	return m_Text;		}
			set { m_Text = value; }
		}		
      [Category("Appearance")]
		public System.Windows.Forms.ImageList ImageList
		{
			get	{	return m_ImageList; }
			set { m_ImageList = value; }
		}		
      [Category("Docking")]
		public int DockOffset
		{
			get{return m_DockOffset;}
			// At design time the container is relaid out immediately so the new offset shows. At
			// run time the value is only stored.
			set
			{
				m_DockOffset = value;
				if(IsDesignMode)
					if(ToolBarContainer != null)
						if(ToolBarContainer.LoadComplete)
							ToolBarContainer.DoLayout();
			}
		}
      [Category("Docking")]
		public int DockLine
		{
			get{return m_DockLine;}
			// At design time the value also becomes Prefered_DockLine and the container is relaid
			// out, except while the container's StopUpdate is set.
			set
			{
				m_DockLine = value;
				if(IsDesignMode)
					if(ToolBarContainer != null)
						if(ToolBarContainer.LoadComplete)
							if(!this.ToolBarContainer.StopUpdate)
							{
								Prefered_DockLine = value;
								ToolBarContainer.DoLayout();
							}
			}
		}
		[DefaultValue(""), Browsable(false)]		
		public Guid Guid
		{
			get			{ return m_Guid; }
			set 		{ m_Guid = value; }
		}		
		/// <summary>
		/// Hides Control.Visible. The real window visibility is the AND of this requested flag and
		/// DesignTimeVisible. For example, Visible = true with DesignTimeVisible = false leaves
		/// base.Visible false. The container is relaid out only when the effective visibility
		/// actually flips, and any exception from that relayout is discarded.
		/// </summary>
		public new bool Visible
		{
			get{ return m_OuterVisible; }
			set
			{
				if(m_OuterVisible != value)
				{
					m_OuterVisible = value;
					bool bOld = base.Visible;
					if(m_DesignTimeVisible && m_OuterVisible)
						base.Visible = true;
					else
						base.Visible = false;
					if(base.Visible != bOld)
					{
						try
						{
							if(ToolBarContainer != null)
								if(ToolBarContainer.LoadComplete == true)
									ToolBarContainer.DoLayout();
						}
						catch{}
					}
				}
			}
		}
		/// <summary>
		/// Same combination rule as Visible, seen from the other flag. Either flag being false
		/// hides the window.
		/// </summary>
		[Browsable(false)]
		public bool DesignTimeVisible
		{
			get {return m_DesignTimeVisible;}
			set
			{
				if(m_DesignTimeVisible != value)
				{
					m_DesignTimeVisible = value;
					bool bOld = base.Visible;
					if(m_DesignTimeVisible && m_OuterVisible)
						base.Visible = true;
					else
						base.Visible = false;
					if(base.Visible != bOld)
					{
						try
						{
							if(ToolBarContainer != null)
								if(ToolBarContainer.LoadComplete == true)
									ToolBarContainer.DoLayout();
						}
						catch{}
					}
				}
			}
		}
		[Browsable(false)]
		public int Prefered_DockLine
		{
			get{return m_Prefered_DockLine;}
			set{m_Prefered_DockLine = value;}
		}
		[Browsable(false)]
		public bool LayoutChanged
		{
			get{return m_LayoutChanged;}
			set{m_LayoutChanged = value;}
		}
		/// <summary>
		/// Serialized as content so the designer writes out the items themselves. There is no
		/// setter, so the collection instance never changes.
		/// </summary>
		[Browsable(false)]			
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonItemCollection Buttons
		{
			get	{	return m_ButtonItemCollection;		}
		}
		
		[Browsable(false)]			
		public bool AllowAddRemoveButtons
		{
			get {return m_AllowAddRemoveButtons;}
			set {m_AllowAddRemoveButtons = value;}
		}
		[Browsable(false)]			
		public bool ShowAnchor
		{
			get {return m_ShowAnchor;}
			set {m_ShowAnchor = value;}
		}
		[Browsable(false)]			
		public int ButtonRows
		{
			get {return m_ButtonRows;}
			set {m_ButtonRows = value;}
		}
		[Browsable(false)]			
		public bool DrawGradient
		{
			get {return m_DrawGradient;}
			set {m_DrawGradient = value;}
		}
		/// <summary>
		/// This and the following overrides only forward to the base control. They exist to hide
		/// the inherited properties from the property grid.
		/// </summary>
		[Browsable(false)]			
		public override Color BackColor
		{
			get {return base.BackColor;}
			set {base.BackColor = value;}
		}			
		[Browsable(false)]			
		public override Image BackgroundImage
		{
			get {return base.BackgroundImage;}
			set {base.BackgroundImage = value;}
		}		

		[Browsable(false), Category("Layout")]
		public override DockStyle Dock
		{
			get {return base.Dock;}
			set {base.Dock = value;}
		}
		[Category("Layout"), Browsable(false)]
		public new DockPaddingEdges DockPadding
		{
			get {return base.DockPadding;}
		}
		[Browsable(false), Category("Layout")]
		public new Size AutoScrollMargin
		{
			get {return base.AutoScrollMargin;}
			set {base.AutoScrollMargin = value;}
		}
		[Browsable(false), Category("Layout")]
		public new Size AutoScrollMinSize
		{
			get {return base.AutoScrollMinSize;}
			set {base.AutoScrollMinSize = value;}
		}
		[Category("Layout"), Browsable(false)]
		public override bool AutoScroll
		{
			get {return base.AutoScroll;}
			set {base.AutoScroll = value;}
		}
		[Browsable(false)]			
		public new ImeMode ImeMode
		{
			get {return base.ImeMode;}
			set {base.ImeMode = value;}
		}
		[Browsable(false)]			
		public new int TabIndex
		{
			get {return base.TabIndex;}
			set {base.TabIndex = value;}
		}
		[Browsable(false)]			
		public override AnchorStyles Anchor
		{
			get {return base.Anchor;}
			set {base.Anchor = value;}
		}
		[Browsable(false)]			
		public new bool TabStop
		{
			get {return base.TabStop;}
			set {base.TabStop = value;}
		}
		[Browsable(false)]			
		public new Point Location
		{
			get {return base.Location;}
			set {base.Location = value;}
		}
		[Browsable(false)]			
		public new Size Size
		{
			get {return base.Size;}
			set {base.Size = value;}
		}
		[Browsable(false)]			
		public new bool CausesValidation
		{
			get {return base.CausesValidation;}
			set {base.CausesValidation = value;}
		}
		[Browsable(false)]			
		public override Cursor Cursor
		{
			get {return base.Cursor;}
			set {base.Cursor = value;}
		}
		[Browsable(false)]				
		public override Font Font
		{
			get {return base.Font;}
			set {base.Font = value;}
		}
		[Browsable(false)]				
		public override Color ForeColor
		{
			get {return base.ForeColor;}
			set {base.ForeColor = value;}
		}
		[Browsable(false)]				
		public override RightToLeft RightToLeft
		{
			get {return base.RightToLeft;}
			set {base.RightToLeft = value;}
		}
		[Browsable(false)]				
		public override bool AllowDrop
		{
			get {return base.AllowDrop;}
			set {base.AllowDrop = value;}
		}
		[Browsable(false)]				
		public override ContextMenu ContextMenu
		{
			get {return base.ContextMenu;}
			set {base.ContextMenu = value;}
		}
		[Browsable(false)]				
		public new string AccessibleDescription
		{
			get {return base.AccessibleDescription;}
			set {base.AccessibleDescription = value;}
		}
		[Browsable(false)]					
		public new string AccessibleName
		{
			get {return base.AccessibleName;}
			set {base.AccessibleName = value;}
		}
		[Browsable(false)]					
		public new AccessibleRole AccessibleRole
		{
			get {return base.AccessibleRole;}
			set {base.AccessibleRole = value;}
		}
		#endregion		
		/// <summary>
		/// Collects the DropDownBar of every item whose exact type is DropDownButton, so subclasses
		/// are skipped. A bar whose Guid is already in the result is skipped as well. Any exception
		/// ends the scan, and the bars found so far are returned.
		/// </summary>
		public ToolBarCollection GetDropDownToolBars()
		{
			ToolBarCollection bars = new ToolBarCollection();
			try
			{
				for(int i = 0; i < Buttons.Count; i++)
				{
					if(Buttons[i].GetType() == typeof(DropDownButton)	&& 
						((DropDownButton)Buttons[i]).DropDownBar != null	&&
						bars[((DropDownButton)Buttons[i]).DropDownBar.Guid] == null)
						bars.Add(((DropDownButton)Buttons[i]).DropDownBar);	
				}
			}
			catch{}
			return bars;
		}

		#region Internal Properties
	
		internal DropDownButton ParentDropDownButton
		{
			get{return m_ParentDropDownButton;}
			set{m_ParentDropDownButton = value;}
		}
		internal int ImageIndex
		{
			get{return m_ImageIndex;}
			set{m_ImageIndex = value;}
		}
		internal int ImageIndex2
		{
			get{return m_ImageIndex2;}
			set{m_ImageIndex2 = value;}
		}
		protected internal ToolTip ToolTipProvider
		{
			get{return m_ToolTip;						}
			set{m_ToolTip = value;						}
		}
		internal ToolbarDisplayStyle ToolbarDisplayStyle
		{
			get{return m_ToolbarDisplayStyle;}
			set{m_ToolbarDisplayStyle = value;}
		}
		internal bool ShowCaption
		{
			get{return m_ShowCaption;}
			set{m_ShowCaption = value;}
		}
		internal bool Floated
		{
			get{	return m_Floated;}
			set{m_Floated = value;	}
		}
		/// <summary>
		/// The effective window visibility, which differs from Visible (the requested flag) when
		/// DesignTimeVisible is false.
		/// </summary>
		protected internal bool InnerVisible
		{
			get{ return base.Visible;}
		}
		/// <summary>
		/// True only when the control is sited in a designer. Exceptions while querying the site
		/// count as false.
		/// </summary>
		private bool IsDesignMode
		{
			get
			{
				try
				{
					if(Site != null && Site.DesignMode)
						return true;
				}
				catch{}
				return false;
			}
		}
		protected internal int FixedWidth
		{
			get{return m_FixedWidth;}
			set{m_FixedWidth = value;}
		}
		protected internal int MinWidth
		{
			get{return m_MinWidth;}
			set{m_MinWidth = value;}
		}
		protected internal int MaxWidth
		{
			get{return m_MaxWidth;}
			set{m_MaxWidth = value;}
		}
		/// <summary>
		/// On assignment the control takes the renderer's background colour, when the new container
		/// has a renderer.
		/// </summary>
		internal ToolBarContainer ToolBarContainer
		{
			get{ return m_ToolBarContainer;}
			set
			{
				m_ToolBarContainer = value;
				if(Renderer != null)
					base.BackColor = Renderer.BackColor;
			}
		}
		/// <summary>
		/// Null until a container is assigned. Every painting branch and the menus depend on it.
		/// </summary>
		internal ToolBarRenderer Renderer
		{
			get
			{ 
				if(m_ToolBarContainer != null)
					return m_ToolBarContainer.Renderer;
				return null;
			}
		}
		/// <summary>
		/// Invalidates only on an actual change, so the repeated mouse moves that set the same
		/// value do not cause repaints.
		/// </summary>
		protected internal bool AddButtonsActive
		{
			get{ return m_AddButtonsActive;}
			set
			{
				bool bChanged = false;
				if(m_AddButtonsActive != value)
					bChanged = true;
				m_AddButtonsActive = value;
				if(bChanged)
					Invalidate();
			}
		}
		protected internal Point NewLocation
		{
			get {return m_NewLocation;}
			set{m_NewLocation = value;}
		}
		protected internal int NewFixedWidth
		{
			get{return m_NewFixedWidth;}
			set{m_NewFixedWidth = value;}
		}
		#endregion

		#region Protected and Internal Methods

		protected internal void AddButton_Designer(ButtonItem button)
		{
			this.Controls.Add(button);
		}
		/// <summary>
		/// bBeforeLoaded forces the layout to run even before OnLoad has set m_LoadComplete.
		/// </summary>
		protected internal void DoLayout(bool bInvalidate, bool bBeforeLoaded )
		{
			CalcLayout(bBeforeLoaded);
			if(bInvalidate)
				Invalidate();
		}
		private void CalcLayout()
		{
			CalcLayout(false);
		}
		/// <summary>
		/// Two passes over Buttons. The first finds each row's height, and the second sizes and
		/// positions each button, hides those that overflow a fixed width, and tracks current and
		/// maximum row widths. The control's own Size is set last. All exceptions are swallowed.
		/// </summary>
		private void CalcLayout(bool bBeforeLoaded )
		{
			// m_ButtonRows is a row count. Buttons per row is the ceiling of Count / rows. For
			// example, 7 buttons in 3 rows gives 7/3 = 2, and since 2*3 = 6 < 7 the result is 3
			// per row. With one row or at most one button, all buttons share a single row.
			int iRequested_Buttons_Per_Row = m_ButtonRows;
			int iButtons_Per_Row = 1;
			// Tallest button height per row, indexed by row number.
			int[] iPreRowMaxHeight = new Int32[100];
			if(iRequested_Buttons_Per_Row > 1 && Buttons.Count > 1)
			{
				iButtons_Per_Row = Buttons.Count/iRequested_Buttons_Per_Row;
				if((iButtons_Per_Row*iRequested_Buttons_Per_Row) < Buttons.Count)
					iButtons_Per_Row++;
			}
			else
				iButtons_Per_Row = Buttons.Count;
			try
			{
				// The container's StopUpdate suspends all layout.
				bool morph = false;
				if(this.ToolBarContainer != null)
					morph = this.ToolBarContainer.StopUpdate;
				if(!morph)
				{
					if(m_LoadComplete == true || bBeforeLoaded)
					{
						#region Start Locals
						m_HasHiddenButtons = false;
						int iMaxX = 0;
						m_MaxWidth = 0;
						m_MinWidth = 0;
						// Both width measures start at the left reserve: the grip when shown,
						// otherwise the padding.
						if(m_ShowAnchor)
						{
							m_MinWidth = m_AnkerWidth;
							m_MaxWidth = m_AnkerWidth;
						}
						else
						{
							m_MinWidth = m_Padding;
							m_MaxWidth = m_Padding;
						}
						int iLoc_X = 0;
						int iLoc_Y = 0;
						int iHeight = 0;
						int iRow = 0;
						int iColumn = 0;
						if(m_ShowCaption)
						{
							iLoc_Y = m_CaptionHeight + m_Padding;
							iHeight = m_CaptionHeight + m_Padding;
						}
						#endregion
						#region Row height calculation
						// Only visible buttons count toward a row. A row closes once it holds
						// iButtons_Per_Row of them, and its height is added.
						for(int i=0; i<Buttons.Count; i++)
						{
							if(Buttons[i].DesignTimeVisible && Buttons[i].OuterVisible)
							{
								if(Buttons[i].GetMinSize().Height > iPreRowMaxHeight[iRow])
									iPreRowMaxHeight[iRow] =  Buttons[i].GetMinSize().Height;
								iColumn++;
							}
							if(iColumn == iButtons_Per_Row)
							{
								iHeight += iPreRowMaxHeight[iRow];
								iColumn = 0;
								iRow++;
							}
						}
						m_VisibleRows = 0;
						for(int i=0; i<iRequested_Buttons_Per_Row; i++)
						{
							if(iPreRowMaxHeight[i] > 0)
								m_VisibleRows++;
						}
						// Adds the last, unfinished row and enforces a 16-pixel minimum. For one
						// row of 22-pixel buttons, all visible: the loop closes row 0 (adding 22),
						// and row 1 adds 0, giving a height of 22.
						iHeight += iPreRowMaxHeight[iRow];
						if(iHeight < 16)
							iHeight = 16;
						#endregion
						#region Calculate Buttons Location

						bool bFixedWidth = false;
						if(FixedWidth != -1)
						{
							bFixedWidth = true;
						}
						bool bFirstButton = true;
						bool bFirstButtonOfRow = true;
						iRow = 0;
						iColumn = 0;
						int iMaxX_row = 0;
						if(m_ShowAnchor)
						{
							iLoc_X = m_AnkerWidth;
							iMaxX_row = m_AnkerWidth;
						}
						else
						{
							iLoc_X = m_Padding;
							iMaxX_row = m_Padding;
						}
						int j;
						// The virtual group flags are rederived from scratch on every layout.
						for(j=0; j<Buttons.Count; j++)
							Buttons[j].BeginGroup_Virtual = false;
						int width;
						for(int i=0; i<Buttons.Count; i++)
						{
							width = Buttons[i].Width;
							// In dockable style, a button that starts a group needs room for the
							// separator gap too.
							if(ToolbarDisplayStyle == Garlanix.ToolbarLib.ToolbarDisplayStyle.DockableToolBar)
							{
								if(Buttons[i].BeginGroup || Buttons[i].BeginGroup_Virtual)
									width += m_BeginGroupWidth;
							}
							// A button is hidden when it would cross FixedWidth minus the add
							// area. For example, FixedWidth 100, iLoc_X 70 and width 23 give 93 >
							// 88, so it is hidden. A hidden group start passes its separator to
							// the next button. Hidden buttons do not advance iLoc_X, so a later
							// narrower button can still fit.
							if(bFixedWidth && iLoc_X + width > (FixedWidth - m_AddButtonsWidth))
							{
								m_HasHiddenButtons = true;
								Buttons[i].Displayed = false;
								if(ToolbarDisplayStyle == Garlanix.ToolbarLib.ToolbarDisplayStyle.DockableToolBar)
								{
									if(Buttons[i].BeginGroup || Buttons[i].BeginGroup_Virtual)
									{
										if(i+1 < Buttons.Count)
											Buttons[i+1].BeginGroup_Virtual = true;
										Buttons[i].BeginGroup_Virtual = false;
									}
								}								
							}
							else
								Buttons[i].Displayed = true;				
							// Drop-down bars put padding between columns. iLoc_X counts only
							// displayed buttons, while iMaxX_row counts every visible one.
							if(ToolbarDisplayStyle == ToolbarDisplayStyle.DropDownBar)
							{
								if(IsDesignMode || (Buttons[i].DesignTimeVisible && Buttons[i].OuterVisible && Buttons[i].Displayed==true))
									if(iColumn > 0)
										iLoc_X += m_Padding;
								if(IsDesignMode || (Buttons[i].DesignTimeVisible && Buttons[i].OuterVisible ))
								{
									if(iColumn > 0)
										iMaxX_row += m_Padding;
								}
							}
							// Each button is forced to its minimum width and its row's height, and
							// is touched only when either differs.
							if(Buttons[i].DesignTimeVisible )
							{
								
								if(Buttons[i].Height != iPreRowMaxHeight[iRow] ||
									Buttons[i].Width != Buttons[i].GetMinSize().Width)
									Buttons[i].Size = new Size(Buttons[i].GetMinSize().Width, iPreRowMaxHeight[iRow]);
							}
							// Group starts are shifted right by the separator gap, except the
							// first button placed. Positions are written only when they change.
							if(Buttons[i].DesignTimeVisible)
							{
								if(!bFirstButton)
								{
									if(ToolbarDisplayStyle == ToolbarDisplayStyle.DockableToolBar)
									{
										if(Buttons[i].BeginGroup || Buttons[i].BeginGroup_Virtual)
										{
											if(Buttons[i].Location.X != iLoc_X + m_BeginGroupWidth	|| Buttons[i].Location.Y != iLoc_Y)
												Buttons[i].Location = new Point(iLoc_X + m_BeginGroupWidth, iLoc_Y);
										}
										else
										{
											if(Buttons[i].Location.X != iLoc_X || Buttons[i].Location.Y != iLoc_Y)
												Buttons[i].Location = new Point(iLoc_X, iLoc_Y);
										}
									}
									else
									{
										if(Buttons[i].Location.X != iLoc_X || Buttons[i].Location.Y != iLoc_Y)
											Buttons[i].Location = new Point(iLoc_X, iLoc_Y);
									}
								}
								else
								{
									if(Buttons[i].Location.X != iLoc_X || Buttons[i].Location.Y != iLoc_Y)
										Buttons[i].Location = new Point(iLoc_X, iLoc_Y);
								}
							}
							// iMaxX_row grows for every visible button, including hidden ones,
							// which is what lets MaxWidth report the full width. iLoc_X and
							// iColumn advance only for displayed buttons.
							if(IsDesignMode || Buttons[i].DesignTimeVisible && Buttons[i].OuterVisible )
							{
								iMaxX_row += Buttons[i].Width;
								if(!bFirstButtonOfRow)
								{
									if(ToolbarDisplayStyle == ToolbarDisplayStyle.DockableToolBar)
									{
										if(Buttons[i].BeginGroup)
											iMaxX_row += m_BeginGroupWidth;
									}
								}
								bFirstButtonOfRow = false;
								if(Buttons[i].Displayed)
								{
									iLoc_X += Buttons[i].Width;
									if(!bFirstButton)
									{
										if(ToolbarDisplayStyle == ToolbarDisplayStyle.DockableToolBar)
										{
											if(Buttons[i].BeginGroup || Buttons[i].BeginGroup_Virtual)
												iLoc_X += m_BeginGroupWidth;
										}
									}
									bFirstButton = false;
									iColumn++;
								}
							}
							// Multi-row wrap: after a full row of displayed buttons, the row
							// widths are recorded, x returns to the left reserve, and y moves down
							// by the row height plus padding.
							if(m_VisibleRows > 1)
							{
								if(iColumn == iButtons_Per_Row)
								{
									if(iLoc_X > iMaxX)
										iMaxX = iLoc_X;
									if(iMaxX_row > m_MaxWidth)
										m_MaxWidth = iMaxX_row;
									if(m_ShowAnchor)
									{
										iLoc_X = m_AnkerWidth;
										iMaxX_row = m_AnkerWidth;
									}
									else
									{
										iLoc_X = m_Padding;
										iMaxX_row = m_Padding;
									}
									iColumn = 0;
									iLoc_Y += iPreRowMaxHeight[iRow];
									if(m_VisibleRows > 1)
										iLoc_Y += m_Padding;
									iRow++;
								}
							}
						}
						// Accounts for the final row, which no wrap closed.
						if(iLoc_X > iMaxX)
							iMaxX = iLoc_X;
						if(iMaxX_row > m_MaxWidth)
							m_MaxWidth = iMaxX_row;
						// Adds the right-hand reserve. For example, with the grip shown, the add
						// area allowed and two 23-pixel buttons: width = 8+23+23+12 = 66, MinWidth
						// = 8+12 = 20, MaxWidth = 66.
						if(m_AllowAddRemoveButtons)
						{
							iMaxX += m_AddButtonsWidth;
							m_MinWidth += m_AddButtonsWidth;
							m_MaxWidth += m_AddButtonsWidth;
						}
						else
						{
							iMaxX += m_Padding;
							m_MinWidth += m_Padding;
							m_MaxWidth += m_Padding;
						}
						if(bFixedWidth)
							iMaxX = m_FixedWidth;
						// Adds one padding gap between each pair of visible rows.
						if(m_VisibleRows>1)
							iHeight += (m_VisibleRows-1)*m_Padding ;
						#endregion
						#region Size the toolbar
						// Size is assigned only when it changes, since each assignment triggers
						// OnResize and a region rebuild.
						if(Size.Width != iMaxX || Size.Height != iHeight)
							Size = new Size(iMaxX, iHeight);
						#endregion
					}
				}
			}
			catch{}
		}
		/// <summary>
		/// In the designer every button counts as visible. At run time a button must also be
		/// displayed, meaning not cut off by a fixed width.
		/// </summary>
		private bool IsButtonVisible(ButtonItem button)
		{
			bool visible = false;
			if(IsDesignMode || (button.DesignTimeVisible && button.OuterVisible && button.Displayed==true))
				visible = true;
			return visible;
		}
		/// <summary>
		/// x and y are in parent coordinates. A floated bar moves itself and comes to the front. A
		/// docked bar leaves placement to the container.
		/// </summary>
		private void MoveTo(int x, int y)
		{
			if(Floated)
			{
				Point newLoc = new System.Drawing.Point(x, y);
				Point pt = PointToScreen(newLoc);
				this.ToolBarContainer.MainControl.PointToClient(pt);
				Location = new Point(x, y);
				BringToFront();

			}
			else
			{
				if(this.ToolBarContainer != null)
					this.ToolBarContainer.MoveToolBar(this, x, y);
			}
		}
		#endregion
		#region Event Overrides
		/// <summary>
		/// Clears the add-area highlight when the pointer leaves the control.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			AddButtonsActive = false;
			base.OnMouseLeave (e);
		}
		/// <summary>
		/// While moving with the left button held, each move shifts the bar by the pointer's client
		/// offset. For example, Location (100,10) with the pointer at (3,5) calls MoveTo(103,15).
		/// Releasing the button mid-move ends the move. Otherwise the pointer's position selects
		/// the grip cursor or the add-area highlight.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if(ToolbarDisplayStyle == ToolbarDisplayStyle.DockableToolBar)
			{
				if(MoveActive)
				{
					if(e.Button == System.Windows.Forms.MouseButtons.Left)
						MoveTo(Location.X+e.X, Location.Y+e.Y);
					else
						MoveActive = false;
				}
				else
				{
					if(e.X < m_AnkerWidth)
					{
						AddButtonsActive = false;
						this.Cursor = Cursors.SizeAll;
					}
					else if(e.X < Width && e.X > Width- m_AddButtonsWidth)
					{
						AddButtonsActive = true;
						base.Cursor = Cursors.Default;
					}
					else
					{
						AddButtonsActive = false;
						base.Cursor = Cursors.Default;
					}
				}
			}
			base.OnMouseMove (e);
		}
		/// <summary>
		/// Handles presses only in dockable style and when not already moving. A left press on the
		/// highlighted add area goes to the container at design time. At run time it opens a menu
		/// built from the buttons that are visible but not displayed, followed by a separator and
		/// the customize entry.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(ToolbarDisplayStyle == ToolbarDisplayStyle.DockableToolBar && MoveActive == false)
			{
				if(e.Button == MouseButtons.Left && AddButtonsActive && m_ToolBarContainer != null)
				{
					if(ToolBarContainer != null)
						if(ToolBarContainer.ParentDesignMode)
						{
							try
							{
								ToolBarContainer.FIRE_AddRemoveButtonsDesignTime(this);
							}
							catch{}
						}
						else
						{
					
							RichContextMenu cm = new RichContextMenu();
							RichMenuItem menuItem;
							int iVisibleButtons = 0;
							for(int i=0; i<Buttons.Count; i++)
							{
								if(Buttons[i].DesignTimeVisible && Buttons[i].OuterVisible && !Buttons[i].Displayed)
								{
									menuItem = new RichMenuItem(Renderer, Buttons[i].ToolTipText);
									// The icon is set only for an index above 0 that lies within
									// the image list.
									if( m_ImageList != null && Buttons[i].ImageIndex > 0 && Buttons[i].ImageIndex < m_ImageList.Images.Count)
										menuItem.Icon = m_ImageList.Images[Buttons[i].ImageIndex];
									menuItem.Checked = false;
									menuItem.Tag = Buttons[i];
									menuItem.Click += new EventHandler(Menu_ButtonItem_Click);
									cm.MenuItems.Add(menuItem);
									iVisibleButtons++;
								}
							}
							if(iVisibleButtons > 0)
							{
								menuItem = new RichMenuItem(Renderer, "-");
								menuItem.Checked = false;
								cm.MenuItems.Add(menuItem);
							}
							menuItem = new RichMenuItem(Renderer, "Add or Remove Buttons");
							menuItem.Checked = false;
							menuItem.Click += new EventHandler(Add_Remove_Buttons_Click);
							cm.MenuItems.Add(menuItem);
							// The flag brackets Show so that paints in between draw the pressed
							// look, and the final Invalidate restores the normal look.
							m_ContextMenu = true;
							cm.Show(this, new Point(Width - m_AddButtonsWidth, Height));
							m_ContextMenu = false;
							Invalidate();
						}
				}
				else if(ShowAnchor && e.Button == MouseButtons.Left && e.X < m_AnkerWidth)
					MoveActive = true;
				else if(m_ToolBarContainer != null)
					if(m_ToolBarContainer.DropDownHandler != null)
						if(m_ToolBarContainer.DropDownHandler.IsActive)
							m_ToolBarContainer.DropDownHandler.Clear();
			}				
			base.OnMouseDown (e);
		}
		/// <summary>
		/// OldLocation is captured only on the false-to-true transition, so OnMouseUp can tell
		/// whether the drag moved the bar.
		/// </summary>
		protected internal bool MoveActive
		{
			get{ return m_MoveActive;}
			set
			{
				if(m_MoveActive == false)
					if(value == true)
						OldLocation = new Point(Location.X, Location.Y);
				m_MoveActive = value;
			}
		}
		private Point OldLocation
		{
			get{ return m_OldLocation;}
			set{ m_OldLocation = value;}
		}
		
		private Point m_OldLocation;
		/// <summary>
		/// The container hears of a layout change only if the position actually changed.
		/// ReturnFocus is raised on every release, and the move always ends.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			try
			{
				if(MoveActive == true)
					if(OldLocation.X != Location.X || OldLocation.Y != Location.Y)
						this.ToolBarContainer.FIRE_LayoutChanged();
			}
			catch{}
			FIRE_RETURN_FOCUS();
			MoveActive = false;
			
			base.OnMouseUp (e);
		}
		/// <summary>
		/// Nothing but the caption is drawn without a renderer, and any drawing exception is
		/// swallowed.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{			
			SuspendLayout();
			int y = 5;
			try
			{
				if(Renderer != null)
				{
					#region Background and Gradient
					if(m_DrawGradient)
					{
						// With several rows only the grip strip gets the gradient. With one row
						// the whole clip area does. Without a gradient, a solid drop-down
						// background is used.
						if(m_VisibleRows > 1)
						{
							int iAnker = 0;
							if(m_ShowAnchor)
							{
								iAnker = m_AnkerWidth;
								Rectangle rcGrip = new Rectangle(ClientRectangle.Left, ClientRectangle.Top, iAnker, ClientRectangle.Height);
								Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rcGrip, Renderer.ColorTable.ToolStripGradientBegin, Renderer.ColorTable.ToolStripGradientEnd, 90F, false);
								e.Graphics.FillRectangle(b, rcGrip);
							}
						}
						else
						{
							if(Renderer != null)
							{
								Brush b1 = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, Renderer.ColorTable.ToolStripGradientBegin, Renderer.ColorTable.ToolStripGradientEnd, 90F, false);
								e.Graphics.FillRectangle(b1, e.ClipRectangle);
							}
						}
					}
					else
					{
						if(Renderer !=null)
						{
							Brush b =  new SolidBrush(Renderer.ColorTable.ToolStripDropDownBackground);
							e.Graphics.FillRectangle(b, e.ClipRectangle);
						}
					}

				#endregion
				#region Display Toolbar Anker
					try
					{
						if(m_ShowAnchor)
						{
							if(Renderer != null)
							{
								// Grip dots are placed every 4 pixels from y = 5 while y < Height
								// - 6. For Height 25 that gives dots at 5, 9, 13 and 17.
								for(; y < Height-6; y+=4)
								{
									e.Graphics.FillRectangle(new SolidBrush(Renderer.ColorTable.GripDark),
										3, y, 2, 2);
									e.Graphics.DrawLine(new Pen(Renderer.ColorTable.GripLight),
										5, y+1, 5, y+2);
									e.Graphics.DrawLine(new Pen(Renderer.ColorTable.GripLight),
										4, y+2, 5, y+2);
								}
							}
						}
					}
					catch {}
				#endregion
				#region Display AddRemoveButton
				// The add area's gradient depends on state: hovered, menu open, or normal renderer
				// colours. It is clipped to a path with rounded right corners, and the glyph is
				// drawn near the bottom.
				if(m_AllowAddRemoveButtons)
				{
					Brush bkgAreaBrush = null;
					if(m_AddButtonsActive)
					{
						Rectangle rcGrip = new Rectangle(0, -20, 30, Math.Max(100, 20+Height));
						bkgAreaBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rcGrip, SystemColors.ControlLightLight, SystemColors.Highlight, 90F, false);
					}
					else
						if(m_ContextMenu)
					{
						Rectangle rcGrip = new Rectangle(0, -30, 30, Math.Max(100, 30+Height));
						bkgAreaBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rcGrip, SystemColors.ControlLightLight, SystemColors.Highlight, 90F, false);
					}
					else
					{
						if(Renderer != null)
						{
							Rectangle rcGrip = new Rectangle(0, -60, 30, Math.Max(100, 60+Height));
							bkgAreaBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rcGrip, Renderer.ColorTable.OverflowButtonGradientBegin, Renderer.ColorTable.OverflowButtonGradientEnd, 90F, false);
						}
					}
					System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
					int w = Width;
					int h = Height;
					gp.AddLines(new Point[] 
									{ 
										new Point(Width-m_AddButtonsWidth, 0),
										new Point(w-2, 0),
										new Point(w-1, 1),
										new Point(w, 2),
										new Point(w, h-2),
										new Point(w-1, h-1),
										new Point(w-2, h),
										new Point(Width-m_AddButtonsWidth, h),
										new Point(Width-m_AddButtonsWidth+1, h-1),
										new Point(Width-m_AddButtonsWidth+2, h-2),
										new Point(Width-m_AddButtonsWidth+2, 2),
										new Point(Width-m_AddButtonsWidth+1, 1),
										new Point(Width-m_AddButtonsWidth, 0)
									}
									);
					e.Graphics.SetClip(gp);
					e.Graphics.FillRectangle(bkgAreaBrush, Width-m_AddButtonsWidth, 0, m_AddButtonsWidth, Height);
					e.Graphics.ResetClip();

					int x = 12;
					e.Graphics.DrawLine(System.Drawing.Pens.Black, Width-8, Height-x+2, Width-4, Height-x+2);
					e.Graphics.DrawLine(System.Drawing.Pens.White, Width-7, Height-x+3, Width-3, Height-x+3);
					e.Graphics.FillPolygon(System.Drawing.Brushes.Black,
						new Point[]{new Point(Width-8, Height-x+5), new Point(Width-4, Height-x+5), new Point(Width-6, Height-x+7)});
					e.Graphics.DrawLine(System.Drawing.Pens.White, Width-5, Height-x+7, Width-4, Height-x+6);
					e.Graphics.DrawLine(System.Drawing.Pens.White, Width-5, Height-x+8, Width-3, Height-x+6);
			
					// The double chevron at the top signals that a fixed width has hidden some
					// buttons.
					if(m_HasHiddenButtons)
					{
						e.Graphics.FillPolygon(System.Drawing.Brushes.Black,
							new Point[] { new Point(Width-5, 4),  new Point(Width-3, 6),  new Point(Width-5, 8) } );
						e.Graphics.DrawLine(System.Drawing.Pens.White, Width-4, 8, Width-3, 6);
						e.Graphics.DrawLine(System.Drawing.Pens.White, Width-4, 7, Width-3, 6);
				
						e.Graphics.FillPolygon(System.Drawing.Brushes.Black,
							new Point[] { new Point(Width-9, 4),  new Point(Width-7, 6),  new Point(Width-9, 8) } );
						e.Graphics.DrawLine(System.Drawing.Pens.White, Width-8, 8, Width-7, 6);
						e.Graphics.DrawLine(System.Drawing.Pens.White, Width-8, 7, Width-7, 6);
					}
				}
				#endregion
				#region Display ButtonSeparators
				// Two-tone separators are drawn 3 and 2 pixels left of each visible group start.
				// Buttons within 2 pixels of the grip get none.
				for(int i=0; i<Buttons.Count; i++)
				{
					if(Buttons[i].Location.X > m_AnkerWidth+2)
						if(Buttons[i].BeginGroup || Buttons[i].BeginGroup_Virtual)
							if(IsButtonVisible(Buttons[i]))
							{
								if(Renderer != null)
								{
									e.Graphics.DrawLine(new Pen(Renderer.ColorTable.SeparatorDark), 
										Buttons[i].Left-3, Buttons[i].Top+2+Buttons[i].InnerPadding.Top, 
										Buttons[i].Left-3, Buttons[i].Top+Buttons[i].Height-2-Buttons[i].InnerPadding.Bottom);
									e.Graphics.DrawLine(new Pen(Renderer.ColorTable.SeparatorLight), 
										Buttons[i].Left-2, Buttons[i].Top+2+Buttons[i].InnerPadding.Top, 
										Buttons[i].Left-2, Buttons[i].Top+Buttons[i].Height-2-Buttons[i].InnerPadding.Bottom);
								}
							}
				}
				#endregion
				}
				#region Display Caption
				if(m_ShowCaption)
				{
					if(Renderer != null)
						e.Graphics.FillRectangle(new SolidBrush(Renderer.ColorTable.ButtonSelectedGradientMiddle), 0, 0, Width, m_CaptionHeight);
					// The parent drop-down button's tooltip replaces Title when this bar is that
					// button's drop-down bar and the tooltip is non-empty.
					string sHeader = Title;
					if(ParentDropDownButton != null)
						if(ParentDropDownButton.DropDownBar == this)
							if(ParentDropDownButton.ToolTipText.Length > 0)
								sHeader = ParentDropDownButton.ToolTipText; 
					if(sHeader.Length > 0)
					{
						string sFont="Microsoft Sans Serif";
						float fSize = 8.25f;
	
						Rectangle r = new Rectangle(1, 1, Width-2, m_CaptionHeight-2);
						Font font = new Font(sFont, fSize);
						int chars=0;
						SizeF sizefMax = new SizeF(Width, m_CaptionHeight);
						int iNbTimes = 0;
						SizeF sizef = new SizeF(0,0);
						// The font shrinks one point at a time until at least one character fits
						// and the height fits the caption, stopping at size 2.
						while((iNbTimes == 0 || chars==0 || sizef.Height >m_CaptionHeight-2) && fSize > 2)
						{
							int linesReq = 0;
							sizef= e.Graphics.MeasureString(sHeader, font, sizefMax, new StringFormat(StringFormatFlags.LineLimit), out chars, out linesReq);
							if(chars==0 || sizef.Height > m_CaptionHeight-2)
							{
								fSize--;
								font = new Font(sFont, fSize);
							}
							iNbTimes++;
						}
						string s = sHeader;
						// Text that does not fit is cut to the characters that fit, with the last
						// 3 replaced by an ellipsis. For example, 20 fitting characters of 30 give
						// 17 characters plus "...". The text is re-measured so it can be centred.
						if(chars < s.Length)
						{
							s = s.Substring(0, chars);
							if(s.Length > 3)
							{
								s = s.Substring(0, s.Length-3);
								s += "...";
							}					
							int linesReq = 0;
							sizef = e.Graphics.MeasureString(s, font, sizefMax, new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.LineLimit), out chars, out linesReq);
						}
						PointF point = new PointF((Width - sizef.Width)/2, (m_CaptionHeight-sizef.Height)/2);

						SolidBrush brush = new SolidBrush(SystemColors.ControlDarkDark);
						e.Graphics.DrawString(s, font, brush, point);
					}
				}
				#endregion
			}
			catch{}
			base.OnPaint (e);
			this.ResumeLayout();
		}
		protected override void OnResize(EventArgs e)
		{
			_Resize();
			base.OnResize (e);
		}

		/// <summary>
		/// Sets the window Region so the control's shape matches the drawing. The left corners are
		/// cut diagonally by 2 pixels when the grip is shown, and the right corners when the add
		/// area is allowed.
		/// </summary>
		private void _Resize()
		{
			#region Set Form Region		
			try
			{
				System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
				int w = Width;
				int h = Height;
				Point[] pts;
				if(m_AllowAddRemoveButtons && ShowAnchor)
				{
					pts = new Point[] {						
										  new Point(2, 0),
										  new Point(w-2, 0),
										  new Point(w-1, 1),
										  new Point(w, 2),
										  new Point(w, h-2),
										  new Point(w-1, h-1),
										  new Point(w-2, h),
										  new Point(2, h),
										  new Point(1, h-1),
										  new Point(0, h-2),
										  new Point(0, 2),
										  new Point(1, 1),
										  new Point(2, 0)
									  };
				}
				else
					if(m_AllowAddRemoveButtons && !ShowAnchor)
				{
					pts = new Point[] {						
										  new Point(0, 0),
										  new Point(w-2, 0),
										  new Point(w-1, 1),
										  new Point(w, 2),
										  new Point(w, h-2),
										  new Point(w-1, h-1),
										  new Point(w-2, h),
										  new Point(0, h),
										  new Point(0, 0)
									  };
				}
				else
					if(!m_AllowAddRemoveButtons && ShowAnchor)
				{
					pts = new Point[] {						
										  new Point(2, 0),
										  new Point(w, 0),
										  new Point(w, h),
										  new Point(2, h),
										  new Point(1, h-1),
										  new Point(0, h-2),
										  new Point(0, 2),
										  new Point(1, 1),
										  new Point(2, 0)
									  };
				}
				else
					pts = new Point[] {						
										  new Point(0, 0),
										  new Point(w, 0),
										  new Point(w, h),
										  new Point(0, h),
										  new Point(0, 0)
									  };
				gp.AddLines(pts);
				Region = new System.Drawing.Region(gp);
			}
			catch{}
			#endregion
		}

		/// <summary>
		/// Only these exact types are registered. For each, the back-reference and Activate handler
		/// are set, the renderer colour is applied, and the item is added to Buttons unless already
		/// present. Layout reruns for any added control.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			ButtonItem b = null;
			if(e.Control.GetType() == typeof(ButtonItem)
				|| e.Control.GetType() == typeof(ComboBoxItem)
				|| e.Control.GetType() == typeof(ColorPickerButton)
				|| e.Control.GetType() == typeof(DropDownButton))
			{
				b = (ButtonItem)e.Control;
				if(b != null)
				{
					b.ToolBar = this;
					b.Activate += new EventHandler(button_Activate);
					if(Renderer != null)
						b.BackColor = Renderer.BackColor;
					if(!Buttons.Contains(b))
						Buttons.Add(b);
				}
			}
			CalcLayout();
			base.OnControlAdded (e);
		}
		/// <summary>
		/// Removes a registered item from Buttons, then reruns layout for any removed control.
		/// </summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			ButtonItem b = null;
			if(e.Control.GetType() == typeof(ButtonItem)
				|| e.Control.GetType() == typeof(ComboBoxItem)
				|| e.Control.GetType() == typeof(ColorPickerButton)
				|| e.Control.GetType() == typeof(DropDownButton))
			{
				b = (ButtonItem)e.Control;
				if(b != null)
					if(Buttons.Contains(b))
						Buttons.Remove(b);
			}
			CalcLayout();			
			base.OnControlRemoved (e);
		}

		#endregion
		#region Events fire

		/// <summary>
		/// Any exception from the invocation, including when no handler is attached, is swallowed,
		/// so callers never see one.
		/// </summary>
		internal void FIRE_RETURN_FOCUS()
		{
			try
			{
				ReturnFocus(this, new EventArgs());
			}
			catch{}
		}
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged (e);
		}
		#endregion
		#region Event Routers
		/// <summary>
		/// Forwards a child's Activate as ButtonClick with the sending item. Exceptions are caught
		/// and go no further.
		/// </summary>
		private void button_Activate(object sender, EventArgs e)
		{
			try
			{
				if(ButtonClick != null)
					ButtonClick(this, new ToolBarItemEventArgs((ButtonItem)sender));
			}
			catch(Exception ex)
			{
				string exText = "";
				exText += ex.Message;
				exText +="";
			}
		}
		#endregion

		#region ContextMenu Handlers
		/// <summary>
		/// Opens the customize menu, which lists every DesignTimeVisible button checked by its
		/// Visible state and is shown below the add area in screen coordinates. Checking an entry
		/// toggles the button through CM_CheckedChanged, and closing it raises ReturnFocus.
		/// </summary>
		private void Add_Remove_Buttons_Click(object sender, EventArgs e)
		{
			try
			{
				ContextMenuS menu = new ContextMenuS(Renderer, this.m_ImageList);
				for(int i=0; i<Buttons.Count; i++)
				{
					ButtonItem item = null;
					item = Buttons[i];
					if(item != null)
						if(item.DesignTimeVisible)
						{
							menu.AddMenuItem(item.ToolTipText, item.ImageIndex, item.Visible, item);
						}
				}
				menu.CheckedChanged +=new Event_ItemCeckedChanged_EventHandler(CM_CheckedChanged);
				Point pt = new Point(Width - m_AddButtonsWidth, Height);
				pt = this.PointToScreen(pt);
				menu.Show(pt);
				menu.Deactivate +=new System.EventHandler(CM_Deactivate);
			}
			catch{}
		}
		/// <summary>
		/// An overflow menu entry carries its button in Tag, and picking it raises ButtonClick as
		/// if that button were clicked.
		/// </summary>
		private void Menu_ButtonItem_Click(object sender, EventArgs e)
		{
			try
			{
				ButtonItem button = null;
				RichMenuItem menu = null;				
				menu = (RichMenuItem)sender;
				if(menu != null)
				{
					button = (ButtonItem)menu.Tag;
					if(button != null)
					{
						ButtonClick(this, new ToolBarItemEventArgs(button));
					}
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Mirrors the entry's check state onto the tagged button's Visible.
		/// </summary>
		private void CM_CheckedChanged(object sender, Event_ItemCheckedChanged_EventArgs e)
		{
			try
			{
				if(e.MenuItem != null && e.MenuItem.Tag != null)
				{
					ButtonItem button = null;
					button = (ButtonItem)e.MenuItem.Tag;
					if(button != null)
					{
						if(e.Checked == true)
							button.Visible = true;
						else
							button.Visible = false;
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Returns focus once the customize menu loses activation.
		/// </summary>
		private void CM_Deactivate(object sender, EventArgs e)
		{
			FIRE_RETURN_FOCUS();
		}
		#endregion
	}
}
