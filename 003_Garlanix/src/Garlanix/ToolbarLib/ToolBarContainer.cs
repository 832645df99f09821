/*
 * Hosts docked ToolBar controls and arranges them into rows by each bar's DockLine, with
 * horizontal position taken from its DockOffset. It also lets bars be moved, hidden, restored and
 * saved. ToolBars join the shared collection through OnControlAdded and leave it through
 * OnControlRemoved. OnLoad puts off DoLayoutComplete until the owning form's Load event when there
 * is a form. That call sets the flags that DoLayout, LoadLayout and CalcLayout check. CalcLayout
 * renumbers the used dock lines into consecutive rows, places each row left to right, then pulls
 * and shrinks bars to fit the width and sets the container height. The MoveToolBar methods and
 * LoadLayout change line, offset or visibility, then rerun CalcLayout and store the result as each
 * bar's preferred line.
 */
namespace Garlanix.ToolbarLib
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Xml;
  
	/// <summary>
	/// Summary description for ToolBarContainer.
	/// </summary>
	[Designer(typeof(ToolBarContainer_Designer))]
	internal partial class ToolBarContainer : System.Windows.Forms.UserControl
  {
    #region "Events, Add, Remove, FireEvent"
    /// <summary>
    /// Raised once at the end of OnLoad, through FIRE_RETURN_FOCUS, before the base Load handlers
    /// run.
    /// </summary>
    public event ReturnFocusEventHandler ReturnFocus;
    internal void FIRE_RETURN_FOCUS()
    {
      // With no subscriber nothing is raised.
      if (ReturnFocus != null)
      {
        ReturnFocus(this, new EventArgs());
      }
    }

    /// <summary>
    /// Raised only through FIRE_LayoutChanged, which stays silent before the load completes and
    /// while StopUpdate is set.
    /// </summary>
    public event LayoutChangedEventHandler LayoutChanged; 
    #endregion

    #region "Private Variables"
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The form found in OnLoad; its Load event triggers DoLayoutComplete.
    /// </summary>
    private Form m_mainForm = null;
    private DropDownHandler m_DropDownHandler = null;
    private bool m_AllowFloating = false;
    private ToolTip m_ToolTip = new ToolTip();

    /// <summary>
    /// When true, mouse downs go to ButtonClickDesignTime instead of opening the toolbar context
    /// menu.
    /// </summary>
    private bool m_ParentDesignMode = false;
    /// <summary>
    /// While true, DoLayout does nothing and LayoutChanged is not raised.
    /// </summary>
    private bool m_StopUpdate = false;
    /// <summary>
    /// Set by DoLayoutComplete. Until then LoadLayout throws, DoLayout does nothing and CalcLayout
    /// does not restore preferred dock lines.
    /// </summary>
    private bool m_Application_Initialized = false;
    /// <summary>
    /// True while a MoveToolBar method runs, so that CalcLayout keeps the DockLine just assigned
    /// instead of reverting it to Prefered_DockLine.
    /// </summary>
    private bool m_Move_ToolBar = false;

    /// <summary>
    /// Chosen in OnLoad: the nearest "MathMLControl" ancestor, otherwise the top-level control or
    /// the root of the parent chain.
    /// </summary>
    private Control m_MainControl = null;

    private ToolBarRenderer m_Renderer = new ToolBarRenderer();
    private ToolBarCollection m_ToolBarCollection = new ToolBarCollection();
    /// <summary>
    /// Cleared during CalcLayout and LoadLayout and set again when they finish, so DoLayout and
    /// FIRE_LayoutChanged stay quiet while a layout pass is running.
    /// </summary>
    private bool m_LoadComplete = false;

    #endregion

    #region "Constructors, Create, Dispose"

    /// <summary>
    /// Common constructor
    /// </summary>
    public ToolBarContainer()
    {
      InitializeComponent();

      // Tooltips stay off until DoLayoutComplete has registered each button's text.
      ToolTipProvider.Active = false;
      
      // The control paints itself double buffered, so the gradient background is not drawn in a
      // separate erase pass.
      SetStyle(
        ControlStyles.UserPaint |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.DoubleBuffer, true);

    }

    /// <summary>
    /// Constructor with color parameters
    /// </summary>
    /// <param name="backColor"></param>
    /// <param name="highlightColor"></param>
    public ToolBarContainer(Color backColor, Color highlightColor)
    {
      // Resets every field to the same start state as the field initializers, then replaces the
      // renderer with one built from the given colors.
      m_mainForm = null;
      m_DropDownHandler = null;
      m_AllowFloating = false;
      m_ToolTip = new ToolTip();
      m_ParentDesignMode = false;
      m_StopUpdate = false;
      m_Application_Initialized = false;
      m_Move_ToolBar = false;
      m_MainControl = null;
      m_Renderer = new ToolBarRenderer();
      m_ToolBarCollection = new ToolBarCollection();
      m_LoadComplete = false;

      InitializeComponent();

      ToolTipProvider.Active = false;

      try
      {
        // Any exception here is ignored, and the control keeps its previous back color.
        this.BackColor = backColor;
      }
      catch
      {
        // His is just a fallback, if some new Framework-Version
        // throws an exception on this
      }
      // This renderer's BackColor is later copied onto each added toolbar and its buttons in
      // OnControlAdded.
      m_Renderer = new ToolBarRenderer(backColor, highlightColor);

      ToolTipProvider.Active = false;
      
      SetStyle(
        ControlStyles.UserPaint |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.DoubleBuffer, true);
      
      // Applies the style bits set above right away.
      UpdateStyles();
    }

    public void _Create()
    {
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ToolBarContainer));
      this.Name = "ToolBarContainer";
      this.Size = new System.Drawing.Size(472, 288);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only when disposing is true are the managed components released; the base class disposes
      // in both cases.
      if( disposing )
      {
        if(components != null)
          components.Dispose();
      }
      base.Dispose( disposing );
    }
    #endregion

    #region "OnLoad, DoLayoutComplete"
    protected override void OnLoad(EventArgs e)
    {
      Control mainControl = this;
      try
      {
        // Walks up the parent chain and stops at the root or at a control whose runtime type name
        // is "MathMLControl". An exception ends the walk at the last control reached.
        while (mainControl.Parent != null && mainControl.GetType().Name != "MathMLControl")
        {
          mainControl = mainControl.Parent;
        }
      }
      catch
      {
      }

      // With no top-level control the walk's result is used. Otherwise the top-level control wins
      // unless the walk stopped at a "MathMLControl".
      if (TopLevelControl == null)
      {
        m_MainControl = mainControl;
      }
      else
      {
        if (mainControl.GetType().Name == "MathMLControl")
        {
          m_MainControl = mainControl;
        }
        else
        {
          m_MainControl = TopLevelControl;
        }
      }

      try
      {
        // Any error from the guid check is ignored so loading can go on.
        ToolBars.CheckGuids();
      }
      catch
      {
      }

      // When hosted on a form, the final layout waits for the form's Load event, after its
      // toolbars have been added. Without a form it happens at once.
      m_mainForm = this.FindForm();
      if (m_mainForm != null)
      {
        m_mainForm.Load += new System.EventHandler(this.MainForm_OnLoad);
      }
      else
      {
        DoLayoutComplete();
      }

      // Subscribers to ReturnFocus run before this control's own Load handlers, which base.OnLoad
      // raises.
      FIRE_RETURN_FOCUS();

      base.OnLoad (e);
    }

    private void MainForm_OnLoad(object sender, System.EventArgs e)
    {
      DoLayoutComplete();
    }

    /// <summary>
    /// Runs the same final layout as MainForm_OnLoad.
    /// </summary>
    private void ToolBarContainer_Load(object sender, System.EventArgs e)
    {
      DoLayoutComplete();
    }

    /// <summary>
    /// Registers tooltips, marks the container as initialized, resizes every button to its minimum
    /// size, lays out each toolbar and then the container. It can run more than once; each call
    /// rebuilds the tooltips from scratch.
    /// </summary>
    public void DoLayoutComplete()
    {
      ToolTipProvider.Active = false;

      // Clears old tips first, so a repeated call leaves no stale text behind.
      ToolTipProvider.RemoveAll();
      for (int i = 0; i < ToolBars.Count; i++)
      {
        // Records the current line as the preferred one, so CalcLayout's restore step starts from
        // the designed arrangement.
        ToolBars[i].Prefered_DockLine = ToolBars[i].DockLine;
        for (int j = 0; j < ToolBars[i].Buttons.Count; j++)
        {
          // DropDownButtons and buttons with empty tooltip text get no tip.
          if (ToolBars[i].Buttons[j].GetType() != typeof(DropDownButton) &&
            ToolBars[i].Buttons[j].ToolTipText.Length > 0)
          {
            ToolTipProvider.SetToolTip(ToolBars[i].Buttons[j], ToolBars[i].Buttons[j].ToolTipText);

            // A ComboBoxItem also gets the tip on its first child control, so the tip shows while
            // the pointer is over that inner control.
            if (ToolBars[i].Buttons[j].GetType() == typeof(ComboBoxItem) &&
              ToolBars[i].Buttons[j].Controls.Count > 0)
            {
              ToolTipProvider.SetToolTip(ToolBars[i].Buttons[j].Controls[0], ToolBars[i].Buttons[j].ToolTipText);
            }
          }
        }
      }

      ToolTipProvider.Active = true;
      // Both flags must be set before the layout calls below, because DoLayout does nothing until
      // they are true.
      m_LoadComplete = true;
      m_Application_Initialized = true;

      m_Renderer.Init();

      for (int i = 0; i < ToolBars.Count; i++)
      {
        for (int j = 0; j < ToolBars[i].Buttons.Count; j++)
        {
          // Buttons go back to their minimum size before each toolbar runs its own layout.
          ToolBars[i].Buttons[j].Size = ToolBars[i].Buttons[j].GetMinSize();
        }
        ToolBars[i].DoLayout();
      }
      // This DoLayout now passes its checks and runs CalcLayout for the whole container.
      DoLayout();
    }
    #endregion

    #region "Events, Eventfire, Eventfunctions"
    public event AddRemoveButtonsDesignTimeEventHandler AddRemoveButtonsDesignTime;
    public event ButtonClickDesignTimeEventHandler ButtonClickDesignTime;

    protected internal void FIRE_AddRemoveButtonsDesignTime(ToolBar toolbar)
    {
      if (AddRemoveButtonsDesignTime != null)
      {
        // The toolbar, not the container, is passed as the sender.
        AddRemoveButtonsDesignTime(toolbar, new EventArgs());
      }
    }

    protected internal void FIRE_LayoutChanged()
    {
      // Needs a subscriber, a finished load and StopUpdate off.
      if (LayoutChanged != null && m_LoadComplete && !m_StopUpdate)
      {
        LayoutChanged(this, new EventArgs());
      }
    }
    #endregion

    #region "ToolBar finding"
    // Finds all ToolBars in DropDownButtons
    public ToolBarCollection GetDropDownToolBars()
    {
      // Gathers the drop-down bars of every toolbar in collection order. An exception stops the
      // gathering and returns what was collected so far.
      ToolBarCollection tbc = new ToolBarCollection();
  
      try
      {

        for (int i = 0; i < ToolBars.Count; i++)
        {
          ToolBarCollection tbc2 = ToolBars[i].GetDropDownToolBars();

          for (int j = 0; j < tbc2.Count; j++)
          {
            tbc.Add(tbc2[j]);
          }
        }
      }
      catch
      {
      }

      return tbc;
    }
    #endregion

    public void RefreshTooltips()
    {
      // Rebuilds the tips like DoLayoutComplete does, but sets no tip on ComboBoxItem child
      // controls and runs no layout.
      ToolTipProvider.Active = false;

      ToolTipProvider.RemoveAll();
      for (int i = 0; i < ToolBars.Count; i++)
      {
        // Also resets each bar's preferred line to its current line.
        ToolBars[i].Prefered_DockLine = ToolBars[i].DockLine;
        for (int j = 0; j < ToolBars[i].Buttons.Count; j++)
        {
          if (ToolBars[i].Buttons[j].GetType() != typeof(DropDownButton) &&
            ToolBars[i].Buttons[j].ToolTipText.Length > 0)
          {
            ToolTipProvider.SetToolTip(ToolBars[i].Buttons[j], ToolBars[i].Buttons[j].ToolTipText);
          }
        }
      }

      ToolTipProvider.Active = true;
    }

    /// <summary>
    /// Finds a ToolBar by its name
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public ToolBar FindToolbar(string name)
    {
      // Looks among the top-level toolbars first, then among the drop-down bars. Any lookup error
      // returns null.
      ToolBar tb = null;
      try
      {
        tb = ToolBars[name];
        if (tb == null)
        {
          tb = this.GetDropDownToolBars()[name];
        }
      }
      catch
      {
      }
      return (tb);
    }

    /// <summary>
    /// Expects a root element whose Toolbar children carry name, vis, offset and line attributes,
    /// with Button children carrying idx and vis, as SaveLayout writes them. Toolbars are matched
    /// by Name, and elements with an unknown name are skipped.
    /// </summary>
    public void LoadLayout(string sXml)
    {
      // The layout can only be applied after DoLayoutComplete has run.
      if (!m_Application_Initialized)
      {
        throw new Exception("This method cam only be called after the \"Load\" event was fired.");
      }

      this.m_LoadComplete = false;
      try
      {
        Hashtable toolbars = new Hashtable();
        int i;
        for (i = 0; i < ToolBars.Count; i++)
        {
          // A duplicate toolbar name makes Hashtable.Add throw. The outer catch then skips the
          // whole load, and m_LoadComplete is still set at the end.
          toolbars.Add(ToolBars[i].Name, ToolBars[i]);
        }

        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
        // With no resolver, external DTDs and entities referenced by the string are not fetched.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(sXml);

        XmlNode xmlroot = xmlDoc.DocumentElement;
                
        for (i = 0; i < xmlroot.ChildNodes.Count; i++)
        {
          XmlNode node = xmlroot.ChildNodes[i];
          if (node.NodeType == XmlNodeType.Element)
          {
            if (node.Name == "Toolbar")
            {
              // Each Toolbar element has its own try. A bad value skips the rest of that element
              // only, and the other toolbars are still applied.
              try
              {
                XmlNode xn = null;
                ToolBar tb = null;
                xn = null;
                xn = node.Attributes.GetNamedItem("name", "");
                string name = "";
                if (xn != null)
                {
                  name = xn.Value;
                  
                  if (name.Length > 0)
                  {
                    tb = (ToolBar)toolbars[name];
                  }
                }
                if (tb != null)
                {
                  bool bLayoutBar = false;
                  // Every button is shown first because only hidden buttons are listed. A button
                  // missing from the element ends up visible.
                  for (int j = 0; j < tb.Buttons.Count; j++)
                  {
                    if (tb.Buttons[j].Visible == false)
                    {
                      tb.Buttons[j].Visible = true;
                      bLayoutBar = true;
                    }
                  }

                  xn = null;
                  xn = node.Attributes.GetNamedItem("vis", "");
                  if (xn != null)
                  {
                    // Accepts "True" or "False" in any letter case; other text throws and skips
                    // the rest of this element.
                    bool visible = Convert.ToBoolean(xn.Value);
                    if (visible != tb.Visible)
                    {
                      tb.Visible = visible;
                    }
                  }

                  xn = null;
                  xn = node.Attributes.GetNamedItem("guid", "");
                  xn = node.Attributes.GetNamedItem("offset", "");
                  if (xn != null)
                  {
                    // Offset and line values must be whole numbers, or the rest of this element is
                    // skipped.
                    tb.DockOffset = Convert.ToInt32(xn.Value);
                  }
                  xn = null;
                  xn = node.Attributes.GetNamedItem("line", "");
                  if (xn != null)
                  {
                    // Setting the preferred line too keeps the next CalcLayout from reverting the
                    // loaded line.
                    tb.DockLine = Convert.ToInt32(xn.Value);
                    tb.Prefered_DockLine = Convert.ToInt32(xn.Value);
                  }
   
                  int ix = 0;
                  for (int j = 0; j < node.ChildNodes.Count; j++)
                  {
                    XmlNode xcn = node.ChildNodes[j];
                    try
                    {
                      if (xcn.NodeType == XmlNodeType.Element && xcn.Name == "Button")
                      {
                        
                        xn = null;
                        xn = xcn.Attributes.GetNamedItem("idx", "");

                        if (xn != null)
                        {
                          ix = Convert.ToInt32(xn.Value);
                          // An idx outside 0 to Count-1 is ignored; for example idx 5 on a
                          // three-button bar.
                          if (ix >= 0 && ix < tb.Buttons.Count)
                          {
                            xn = null;
                            xn = xcn.Attributes.GetNamedItem("vis", "");

                            if (xn != null)
                            {
                              try
                              {
                                bool visible = System.Convert.ToBoolean(xn.Value);

                                if (tb.Buttons[ix].Visible != visible)
                                {                              
                                  tb.Buttons[ix].Visible = visible;
                                  bLayoutBar = true;
                                }
                              }
                              catch
                              {
                              }
                            }
                          }
                        }
                      }
                    }
                    catch
                    {
                    }
                  }

                  // The toolbar is laid out again only if some button changed visibility, whether
                  // here or in the reset above.
                  if (bLayoutBar)
                  {
                    tb.DoLayout();
                  }
                }
              }
              catch
              {
              }
            }
          }
        }
      
        // Calls CalcLayout directly because DoLayout would skip it. The loaded lines are then
        // renumbered, and visible bars take the new numbers as their preferred lines.
        CalcLayout();
        for (int j = 0; j < ToolBars.Count; j++)
        {
          if (IsDesignMode || ToolBars[j].Visible)
          {
            ToolBars[j].Prefered_DockLine = ToolBars[j].DockLine;
          }
        }
      }
      catch
      {
        // Just a try/catch so a runtime error wont crash the app
      }
      // Set again even when the load failed, so layout updates resume.
      m_LoadComplete = true;
    }

    public void DoLayout()
    {
      // Does nothing until DoLayoutComplete has run, while StopUpdate is set, or while another
      // layout pass is running.
      if (!StopUpdate && m_LoadComplete && m_Application_Initialized)
      {
        CalcLayout();
        Invalidate();
      }
    }

    #region "Private or hidden properties"
    internal Control MainControl
    {
      get
      {
        return m_MainControl;
      }
    }

    protected internal ToolTip ToolTipProvider
    {
      get
      {
        return m_ToolTip;
      }
    }

    [Category("Appearance")]
    private Color Toolbar_BackColor 
    {
      get 
      {
        return(m_Renderer.BackColor);
      }
      set
      {
        // Changes both the control's back color and the renderer's.
        BackColor = value;
        m_Renderer.BackColor = value;
      }
    }

    [Browsable(false)]
    public bool ParentDesignMode
    {
      get
      {
        return m_ParentDesignMode;
      }
      set
      {
        m_ParentDesignMode = value;
      }
    }

    [Browsable(false)]
    public bool StopUpdate
    {
      get
      {
        return m_StopUpdate;
      }
      set
      {
        m_StopUpdate = value;
      }
    }

    [Browsable(false)]
    public ToolBarCollection ToolBars
    {
      get
      {
        return m_ToolBarCollection;
      }
    }

    /// <summary>
    /// These overrides only forward to the base class; their Browsable(false) attributes hide them
    /// from the designer property grid.
    /// </summary>
    [Browsable(false)]
    public override Color BackColor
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

    [Browsable(false)]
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

    [Browsable(false)]
    [Category("Layout")]
    public Size AutoScrollMargin
    {
      get
      {
        return base.AutoScrollMargin;
      }
      set
      {
        base.AutoScrollMargin = value;
      }
    }

    [Category("Layout")]
    [Browsable(false)]
    public Size AutoScrollMinSize
    {
      get
      {
        return base.AutoScrollMinSize;
      }
      set
      {
        base.AutoScrollMinSize = value;
      }
    }

    [Browsable(false)]
    [Category("Layout")]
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

    [Browsable(false)]
    public ImeMode ImeMode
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
    
    [Browsable(false)]
    public override Cursor Cursor
    {
      get
      {
        return(base.Cursor);
      }
      set
      {
        base.Cursor = value;
      }
    }
    
    [Browsable(false)]
    public override Color ForeColor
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
    
    [Browsable(false)]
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

    [Browsable(false)]
    public override System.Windows.Forms.RightToLeft RightToLeft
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

    internal Form MainForm
    {
      get
      {
        return m_mainForm;
      }
      set
      {
        m_mainForm = value;
      }
    }

    internal DropDownHandler DropDownHandler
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

    internal bool AllowFloating
    {
      get
      {
        return m_AllowFloating;
      }
    }

    private bool IsDesignMode
    {
      get
      {
        // Reports true only when the control is sited in a designer. An exception counts as false.
        // In design mode hidden toolbars are still laid out.
        try
        {
          if (this.Site != null && this.Site.DesignMode)
          {
            return (true);
          }
        }
        catch
        {
        }
        return (false);
      }
    }

    internal ToolBarRenderer Renderer
    {
      get
      {
        return (m_Renderer);
      }
    }

    protected internal bool LoadComplete
    {
      get
      {
        return(m_LoadComplete);
      }
    }

    #endregion


    #region "ToolBars calcLayout utility function"
    /// <summary>
    /// Returns the insertion index that keeps the list ordered by ascending DockOffset, placing
    /// equal offsets after existing ones. With offsets 0, 50, 120 and offset 50 it returns 2.
    /// </summary>
    private int GetListIndex(ArrayList list, int offset)
    {
      int i = list.Count;
      while (i > 0 && ( ( ToolBar ) list[ i - 1 ] ).DockOffset > offset )
        i--;
      return ( i );
    }

    /// <summary>
    /// Same ordered insertion for plain integers; CalcLayout uses it to sort the distinct dock
    /// lines.
    /// </summary>
    private int GetListIndex2(ArrayList list, int val)
    {
      int i = list.Count;
      while (i > 0 && ( Int32 ) list[ i - 1 ] > val)
        i--;
      return ( i );
    }

    private void DoubleDockLines()
    {
      for (int i = 0; i < ToolBars.Count; i++)
      {
        ToolBars[ i ].DockLine *= 2;
      }
    }

    /// <summary>
    /// Counts the toolbars whose DockLine equals the given row, hidden ones included.
    /// </summary>
    private int ToolbarsInRow(int row)
    {
      int count = 0;
      for (int i = 0; i < ToolBars.Count; i++)
      {
        if (row == ToolBars[ i ].DockLine)
        {
          count++;
        }
      }
      return ( count );
    }
    #endregion


    #region "SaveLayout"
    /// <summary>
    /// Only hidden buttons are written, and LoadLayout relies on this by showing every button
    /// first. Double quotes are swapped for single quotes, and apostrophes in attribute values
    /// are written as entities, so the result stays parseable and titles keep their text.
    /// </summary>
    private string SaveLayout()
    {
      string result = "";
      System.Xml.XmlDocument document = new System.Xml.XmlDocument();
      System.Xml.XmlNode rootnode = document.CreateNode(System.Xml.XmlNodeType.Element, "ToolbarConfig", "");

      document.AppendChild(rootnode);

      for (int i = 0; i < ToolBars.Count; i++)
      {
        System.Xml.XmlNode tNode = document.CreateNode(System.Xml.XmlNodeType.Element, "Toolbar", "");

        // Writes every toolbar, with its visibility, guid, offset, title, line and name.
        SetAttribute(document, tNode, "vis", ToolBars[ i ].Visible.ToString());
        SetAttribute(document, tNode, "guid", ToolBars[ i ].Guid.ToString());
        SetAttribute(document, tNode, "offset", ToolBars[ i ].DockOffset.ToString());
        SetAttribute(document, tNode, "title", ToolBars[ i ].Title);
        SetAttribute(document, tNode, "line", ToolBars[ i ].DockLine.ToString());
        SetAttribute(document, tNode, "name", ToolBars[i].Name);
        for (int j = 0; j < ToolBars[ i ].Buttons.Count; j++)
        {
          // Each hidden button is written with its index, which LoadLayout uses to find it again.
          if (!ToolBars[ i ].Buttons[ j ].Visible)
          {
            System.Xml.XmlNode bNode = document.CreateNode(System.Xml.XmlNodeType.Element, "Button", "");
            SetAttribute(document, bNode, "vis", ToolBars[ i ].Buttons[ j ].Visible.ToString());
            SetAttribute(document, bNode, "idx", j.ToString());
            tNode.AppendChild(bNode);
          }
        }
        rootnode.AppendChild(tNode);
      }

      result = document.OuterXml;
      // Apostrophes are escaped before the double quotes are turned into single quotes. In the
      // other order the new single-quote delimiters would be escaped too.
      result = result.Replace("'", "&apos;").Replace("\"", "'");

      return ( result );
    }

    private void SetAttribute(System.Xml.XmlDocument xmlDoc, XmlNode node, string name, string val)
    {
      // The attribute has no prefix and no namespace, matching the empty-namespace lookups in
      // LoadLayout.
      System.Xml.XmlAttribute attr = xmlDoc.CreateAttribute("", name, "");
      attr.Value = val;
      node.Attributes.Append(attr);
    }
    #endregion

    #region "CalcLayout"
    private void CalcLayout()
    {
      bool bWasLayoutChanged = false;
      Hashtable toolBarRowHashTable = null;

      // Layout notifications stay off during the pass; the finally block turns them back on.
      this.m_LoadComplete = false;
      try
      {
        #region "Cleaning up and recalculating DockLines"
        try
        {
          ToolBarCollection ToolBars2 = new ToolBarCollection();

          for (int i = 0; i < this.ToolBars.Count; i++)
          {
            // A toolbar added without a container reference is adopted here.
            if (ToolBars[i].ToolBarContainer == null)
            {
              ToolBars[i].ToolBarContainer = this;
            }
            // Outside a move, a visible bar returns to its preferred line, where -1 means it has
            // none.
            if (!m_Move_ToolBar && this.m_Application_Initialized &&
                          ToolBars[ i ].Prefered_DockLine != -1 &&
                           ToolBars[ i ].InnerVisible && ToolBars[ i ].Prefered_DockLine != ToolBars[ i ].DockLine)
            {
              ToolBars[ i ].DockLine = ToolBars[ i ].Prefered_DockLine;
            }
            // Only visible bars take part, or all bars in design mode. Hidden bars keep their
            // DockLine unchanged.
            if (IsDesignMode || ToolBars[ i ].InnerVisible)
            {
              ToolBars2.Add(ToolBars[ i ]);
            }
          }

          int x = 0, y = 0, maxy = 0;
          ToolBar L;
          toolBarRowHashTable = new Hashtable();
          for (int i = 0; i < ToolBars2.Count; i++)
          {
            // Collects the distinct dock lines in use; maxy keeps the largest original line
            // number.
            if (!toolBarRowHashTable.ContainsKey(ToolBars2[i].DockLine))
            {
              toolBarRowHashTable.Add(ToolBars2[i].DockLine, 1);
            }
            if (ToolBars2[ i ].DockLine > maxy)
              maxy = ToolBars2[ i ].DockLine;
          }

          ArrayList foundrows = new ArrayList();

          foreach ( DictionaryEntry dictEntry in toolBarRowHashTable)
          {
            foundrows.Insert(GetListIndex2(foundrows, int.Parse(dictEntry.Key.ToString())), dictEntry.Key);
          }

          toolBarRowHashTable = new Hashtable();

          for (int i = 0; i < foundrows.Count; i++)
          {
            toolBarRowHashTable.Add(foundrows[i], i);
          }

          for (int i = 0; i < ToolBars2.Count; i++)
          {
            int newLine = 0;
            // Gives each bar its consecutive row number, so empty lines and gaps disappear.
            newLine = (int)toolBarRowHashTable[ToolBars2[i].DockLine];
            ToolBars2[ i ].DockLine = newLine;
          }
          #endregion

          // Runs maxy+1 times using the original numbering. Rows past the renumbered ones find no
          // bars and add no height.
          for (int i = 0; i < maxy + 1; i++)
          {
            int maxheight = 0;
            ToolBarCollection list = new ToolBarCollection();
            for (int j = 0; j < ToolBars2.Count; j++)
            {
              if (ToolBars2[ j ].DockLine == i)
              {
                // Each row's bars are kept sorted by DockOffset; maxheight is the tallest bar in
                // the row.
                list.Insert(list.GetListIndex_ByOffset(ToolBars2[ j ].DockOffset), ToolBars2[ j ]);
                if (ToolBars2[ j ].Height > maxheight)
                  maxheight = ToolBars2[ j ].Height;
              }
            }
            #region "Layout ToolBars"

            if (list.Count > 0)
            {
              for (int j = 0; j < list.Count; j++)
              {
                L = (ToolBar)list[ j ];
                if (L != null)
                {
                  // Bars are placed at their offset, clamped to at least 0, and never start before
                  // the end of the previous bar. For example, bar A at offset 10 and width 100
                  // ends at 110, so bar B with offset 50 is placed at 110.
                  if (j == 0)
                    L.NewLocation = new Point(x + Math.Max(0, L.DockOffset), y);
                  else
                    L.NewLocation = new Point(Math.Max(x, Math.Max(0, L.DockOffset)), y);
                  // -1 means no fixed width, so the bar keeps its full MaxWidth unless shrinking
                  // below sets one.
                  L.NewFixedWidth = -1;
                  x = L.NewLocation.X + L.MaxWidth;
                }
              }

              int lastIdx = list.Count - 1;
              int overTheEdge = 0;
              // The number of pixels by which the row's last bar reaches past the container's
              // right edge.
              overTheEdge = list[ list.Count - 1 ].NewLocation.X + list[ list.Count - 1 ].MaxWidth - Width;

              // Working from the right, each bar and all bars after it move left by the smaller of
              // the gap before it and the remaining overflow. For example, with width 300 and bars
              // of width 100 at 0, 150 and 260, the overflow is 60. The last bar's gap of 10 moves
              // it to 250, and the middle gap of 50 moves both of those bars by 50, which ends the
              // overflow.
              while (lastIdx >= 0 && overTheEdge > 0)
              {
                L = (ToolBar)list[ lastIdx ];
                int spaceLeft = 0;
                if (lastIdx > 0)
                {
                  spaceLeft = list[ lastIdx ].NewLocation.X -
                    (list[ lastIdx - 1 ].NewLocation.X + list[ lastIdx - 1 ].MaxWidth);
                }
                else
                {
                  spaceLeft = list[ lastIdx ].NewLocation.X;
                }
                if (spaceLeft > 0)
                {
                  for (int L1 = lastIdx; L1 < list.Count; L1++)
                  {
                    int L2 = list[ L1 ].NewLocation.X - Math.Min(spaceLeft, overTheEdge);
                    list[ L1 ].NewLocation = new Point(L2, list[ L1 ].NewLocation.Y);
                  }
                }
                overTheEdge = list[ list.Count - 1 ].NewLocation.X + list[ list.Count - 1 ].MaxWidth - this.Width;
                lastIdx--;
              }

              overTheEdge = 0;
              overTheEdge = list[ list.Count - 1 ].NewLocation.X + list[ list.Count - 1 ].MaxWidth - this.Width;
              // If gaps were not enough, bars are shrunk. Each bar can give up MaxWidth minus
              // MinWidth, and CalcWidthDelta splits the overflow among them. Its result is used
              // only when it has one entry per bar.
              if (overTheEdge > 0)
              {
                int count = list.Count;
                int[] freeWidth = new int[ count ];
                for (int i1 = 0; i1 < list.Count; i1++)
                {
                  freeWidth[ i1 ] = list[ i1 ].MaxWidth - list[ i1 ].MinWidth;
                }

                int[] sliceWidth = this.CalcWidthDelta(freeWidth, overTheEdge);
                if (sliceWidth != null && sliceWidth.Length == list.Count)
                {
                  for (int i1 = 0; i1 < list.Count; i1++)
                  {
                    if (sliceWidth[ i1 ] > 0)
                    {
                      // A bar cut by s pixels gets the fixed width MaxWidth minus s, and every bar
                      // to its right moves left by s.
                      list[ i1 ].NewFixedWidth = list[ i1 ].MaxWidth - sliceWidth[ i1 ];
                      for (int j1 = i1 + 1; j1 < list.Count; j1++)
                      {
                        int newX = list[ j1 ].NewLocation.X - sliceWidth[ i1 ];
                        list[ j1 ].NewLocation = new Point(newX, list[ j1 ].NewLocation.Y);
                      }
                    }
                  }
                }
              }

              for (int i1 = 0; i1 < list.Count; i1++)
              {
                L = (ToolBar)list[ i1 ];
                if (L != null)
                {
                  // Only changed positions are applied, and a bar is laid out again only when its
                  // fixed width changed.
                  if (L.NewLocation.X != L.Location.X || L.NewLocation.Y != L.Location.Y)
                  {
                    L.Location = new Point(L.NewLocation.X, L.NewLocation.Y);
                  }
                  if (L.NewFixedWidth != L.FixedWidth)
                  {
                    L.FixedWidth = L.NewFixedWidth;
                    L.DoLayout();
                  }
                }
              }

              list.Clear();
              list = null;
            }
            #endregion

            // The next row starts at the left edge, just below the tallest bar of this row.
            x = 0;
            y += maxheight;
          }

          // The height is the sum of the row heights, but never less than 25 pixels.
          if (Size.Height != Math.Max(y, 25))
          {
            this.Size = new Size(this.Width, Math.Max(y, 25));
          }
        }
        catch (Exception E)
        {
          string sText = "";
          sText += E.Message;
          sText += "";
        }
      }
      finally
      {
        this.m_LoadComplete = true;
        try
        {
          // The table is still null if the pass failed before creating it; the try covers that
          // case.
          toolBarRowHashTable.Clear();
          toolBarRowHashTable = null;
        }
        catch
        {
        }
      }

      if (bWasLayoutChanged)
      {
        FIRE_LayoutChanged();
      }
    }
    #endregion

    #region "MoveToolBar"
    /// <summary>
    /// The toolbar gets DockOffset x, and y picks its row relative to the bar's current top and
    /// bottom. A floated toolbar is left alone.
    /// </summary>
    protected internal void MoveToolBar(ToolBar toolbar, int x, int y)
    {
      if (toolbar.Floated)
      {
        return;
      }


      m_Move_ToolBar = true;

      this.SuspendLayout();

      try
      {
        #region "Floating"
        // With floating allowed, a drop more than 10 pixels below the container moves the bar into
        // a borderless 300 by 500 owned form.
        if (this.AllowFloating && y > Height + 10)
        {
          // Removing the control runs OnControlRemoved, which takes the bar out of ToolBars and
          // lays out the rest.
          this.Controls.Remove(toolbar);
          toolbar.BringToFront();
          toolbar.Floated = true;
          System.Windows.Forms.Form form = new System.Windows.Forms.Form();

          form.TopLevel = true;
          form.FormBorderStyle = FormBorderStyle.None;

          System.Windows.Forms.Button b = new Button();
          b.Text = "b";

          form.Size = new System.Drawing.Size(300, 500);
          form.Controls.Add(toolbar);
          toolbar.Location = new Point(0, 0);

          form.Owner = this.FindForm();
          form.Show();
        }
        #endregion

        #region "Docked Toolbars"
        else
        {
          toolbar.DockOffset = x;

          if (y <= toolbar.Location.Y)
          {
            if (toolbar.Location.Y - y < 3)
            {
              if (toolbar.DockLine > 0)
              {
                DoubleDockLines();
                toolbar.DockLine--;
              }
            }
            else if (toolbar.Location.Y - y >= 3)
            {
              if (toolbar.DockLine > 0)
                toolbar.DockLine--;
            }
          }
          else
          {
            // Moving down past its bottom works the same way: within 3 pixels it gets a new row,
            // farther down it joins the next line. A y within the bar's own height changes only
            // the offset.
            if (y > (toolbar.Location.Y + toolbar.Height))
            {
              if (y - (toolbar.Location.Y + toolbar.Height) < 3)
              {
                DoubleDockLines();
                toolbar.DockLine++;
              }
              else if (y - (toolbar.Location.Y + toolbar.Height) >= 3)
              {
                toolbar.DockLine++;
              }
            }
          }

        }
        #endregion
      }
      catch
      {
      }
      try
      {
        CalcLayout();
      }
      catch
      {
      }

      // Cleared only after CalcLayout, so the new line was not replaced by the old preferred one.
      m_Move_ToolBar = false;

      this.ResumeLayout();
      // The resulting rows become the preferred lines of the visible bars, or of all bars in
      // design mode.
      for (int i = 0; i < ToolBars.Count; i++)
      {
        if (IsDesignMode || ToolBars[ i ].InnerVisible)
        {
          ToolBars[ i ].Prefered_DockLine = ToolBars[ i ].DockLine;
        }
      }
      // Repaints the invalidated areas at once.
      Update();
    }
    #endregion

    protected internal void MoveToolBar_Up(ToolBar toolbar)
    {
      // A bar on the top line does not move. Otherwise it joins the row above, since the lines are
      // not doubled here.
      if (toolbar.DockLine > 0)
      {
        m_Move_ToolBar = true;
        this.SuspendLayout();
        try
        {
          toolbar.DockLine--;
          CalcLayout();
        }
        catch
        {
        }

        m_Move_ToolBar = false;
        for (int i = 0; i < ToolBars.Count; i++)
        {
          if (IsDesignMode || ToolBars[ i ].InnerVisible)
          {
            ToolBars[ i ].Prefered_DockLine = ToolBars[ i ].DockLine;
          }
        }
        this.ResumeLayout();
        this.Update();
      }
    }

    protected internal void MoveToolBar_Down(ToolBar toolbar)
    {
      m_Move_ToolBar = true;
      this.SuspendLayout();
      try
      {
        // There is no upper limit. A line past the last row becomes a new bottom row when
        // CalcLayout renumbers.
        toolbar.DockLine++;
        CalcLayout();
      }
      catch
      {
      }
      m_Move_ToolBar = false;
      for (int i = 0; i < ToolBars.Count; i++)
      {
        if (IsDesignMode || ToolBars[ i ].InnerVisible)
        {
          ToolBars[ i ].Prefered_DockLine = ToolBars[ i ].DockLine;
        }
      }
      this.ResumeLayout();
      this.Update();
    }

    protected internal void AddToolBar_Designer(ToolBar toolbar)
    {
      int i = 0;
      try
      {
        if (ToolBars != null)
        {
          i = ToolBars.Count;
        }
      }
      catch
      {
      }

      // A line equal to the current count puts the new bar on its own row at the bottom.
      // Controls.Add then registers it through OnControlAdded.
      toolbar.DockLine = i;
      this.Controls.Add(toolbar);
      CalcLayout();
      this.Invalidate();
    }

    #region "Paint Event"
    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      if (Renderer != null)
      {
        base.OnPaintBackground(pevent);

        this.SuspendLayout();
        
        // The gradient runs horizontally across one primary-screen width, so the shading matches
        // the screen width rather than the control's width. Only the invalidated clip area is
        // filled.
        Rectangle rc = new Rectangle(0, 0, Screen.PrimaryScreen.Bounds.Width, 10);
        Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rc,
          Renderer.ColorTable.ToolStripPanelGradientBegin,
          Renderer.ColorTable.ToolStripPanelGradientEnd,
          (float)(0.0),
          false);

        pevent.Graphics.FillRectangle(b, pevent.ClipRectangle);

        this.ResumeLayout();
      }
    }    
    #endregion

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
      base.OnPaint (e);
    }

    protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs e)
    {
      ToolBar tb = null;

      // Only controls whose type is exactly ToolBar are registered; subclasses are not.
      if ( e.Control.GetType() == typeof(ToolBar) )
      {
        try
        {
          tb = (ToolBar)e.Control;
          if (tb != null)
          {
            tb.ToolBarContainer = this;
            if (Renderer != null)
            {
              // New bars and their buttons take the renderer's back color.
              tb.BackColor = Renderer.BackColor;
              for (int i = 0; i < tb.Buttons.Count; i++)
              {
                tb.Buttons[i].BackColor = Renderer.BackColor;
              }
            }
            m_ToolBarCollection.Add(tb);
          }
        }
        catch
        {
        }
      }

      base.OnControlAdded (e);
    }

    protected override void OnControlRemoved(System.Windows.Forms.ControlEventArgs e)
    {
      ToolBar tb = null;

      if ( e.Control.GetType() == typeof(ToolBar) )
      {
        try
        {
          tb = (ToolBar)e.Control;
          if (tb != null)
          {
            // The bar is taken out of the collection and the remaining bars are laid out again to
            // close the gap.
            m_ToolBarCollection.Remove(tb);
            CalcLayout();
          }
        }
        catch
        {
        }
      }

      base.OnControlRemoved (e);
    }

    protected override void OnResize(EventArgs e)
    {
      try
      {
        // Layout errors during resizing are ignored so the resize still completes.
        DoLayout();
      }
      catch
      {
      }
      Update();
      base.OnResize (e);
    }

    /// <summary>
    /// Returns false only for a non-right click outside parent design mode, which makes OnMouseDown
    /// skip the base handler. Any exception returns true.
    /// </summary>
    internal bool _MouseDown(System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        if (m_ParentDesignMode)
        {
          try
          {
            ButtonClickDesignTime(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
          }
          catch
          {
          }
        }
        else
        {
          if (e.Button == MouseButtons.Right)
          {
            RichContextMenu c = new RichContextMenu();
            // A SortedList keyed by title keeps the menu in alphabetical order. Duplicate titles
            // get a counter suffix; two bars titled "Edit" are keyed "Edit" and "Edit2".
            SortedList list = new SortedList();
            for (int i = 0; i < ToolBars.Count; i++)
            {
              // Only toolbars with DesignTimeVisible set appear in the menu.
              if (ToolBars[ i ].DesignTimeVisible)
              {
                string s = ToolBars[ i ].Title;
                string s2 = s;
                int nr = 2;
                while (list.ContainsKey(s2))
                {
                  s2 = s + nr.ToString();
                  nr++;
                }
                try
                {
                  list.Add(s2, ToolBars[ i ]);
                }
                catch
                {
                }
              }
            }

            System.Collections.IDictionaryEnumerator idEnum = list.GetEnumerator();

            while (idEnum.MoveNext())
            {
              ToolBar toolbar = null;

              toolbar = (ToolBar)idEnum.Value;
              if (toolbar != null)
              {
                RichMenuItem item = new RichMenuItem(m_Renderer);
                // The item shows the real title, not the suffixed sort key, and its check mark
                // shows whether the bar is visible now.
                item.Text = toolbar.Title;
                item.Checked = toolbar.Visible;
                item.Tag = toolbar;
                item.Click += new System.EventHandler(this.ContextMenuItem_Click);
                c.MenuItems.Add(item);
              }
            }
            Point p = new Point(e.X, e.Y);
            c.Show(this, p);
          }
          else
          {
            return (false);
          }
        }
      }
      catch
      {
      }
      return (true);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      // The base handler, and so the MouseDown event, runs only when _MouseDown returns true.
      if ( _MouseDown(e) == true )
      {
        base.OnMouseDown(e);
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      // Moving the pointer over the container closes any open drop-down.
      if (this.DropDownHandler != null && this.DropDownHandler.IsActive )
      {
        this.DropDownHandler.Clear();
      }

      base.OnMouseMove (e);
    }

    private void ContextMenuItem_Click(object sender, System.EventArgs e)
    {
      try
      {
        RichMenuItem reMenuItem = null;
        reMenuItem = (RichMenuItem)sender;

        if (reMenuItem != null)
        {
          ToolBar toolbar = null;
          toolbar = (ToolBar)reMenuItem.Tag;
          if (toolbar != null)
          {
            bool bChecked = true;

            // The check mark shows the current state, so a click inverts it: a checked item hides
            // its bar and an unchecked one shows it.
            if (reMenuItem.Checked)
            {
              bChecked = false;
            }
            else
            {
              bChecked = true;
            }
            if (toolbar.Visible != bChecked)
            {
              toolbar.Visible = bChecked;
              // Lays out again through the toolbar's own container, so the freed or needed space
              // is taken up.
              toolbar.ToolBarContainer.DoLayout();
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Recursively adds one submenu item for each visible DropDownButton that has a drop-down bar,
    /// sorted by bar title with the same duplicate suffixes as the main menu. Each item toggles its
    /// bar like the main menu items do.
    /// </summary>
    private void BuildContextMenuSubItems(RichMenuItem item, ToolBar toolbar)
    {
      SortedList list = new SortedList();
      bool bSubMenu = false;
      for (int i = 0; i < toolbar.Buttons.Count; i++)
      {
        if (toolbar.Buttons[ i ].DesignTimeVisible && toolbar.Buttons[ i ].GetType() == typeof(DropDownButton)
          && ((DropDownButton)toolbar.Buttons[ i ]).DropDownBar != null)
        {
          bSubMenu = true;
          string s = ((DropDownButton)toolbar.Buttons[ i ]).DropDownBar.Title;
          string s2 = s;
          int nr = 2;
          while (list.ContainsKey(s2))
          {
            s2 = s + nr.ToString();
            nr++;
          }
          try
          {
            list.Add(s2, ((DropDownButton)toolbar.Buttons[ i ]).DropDownBar);
          }
          catch
          {
          }
        }
      }
      if (bSubMenu)
      {
        System.Collections.IDictionaryEnumerator idEnum = list.GetEnumerator();

        while (idEnum.MoveNext())
        {
          ToolBar toolbar2 = null;

          toolbar2 = (ToolBar)idEnum.Value;
          if (toolbar2 != null)
          {
            RichMenuItem item2 = new RichMenuItem(m_Renderer);
            item2.Text = toolbar2.Title;
            item2.Checked = toolbar2.Visible;
            item2.Tag = toolbar2;
            item2.Click += new System.EventHandler(this.ContextMenuItem_Click);
            item.MenuItems.Add(item2);
            // Recurses so that drop-down bars nested inside drop-down bars get their own submenu
            // levels.
            BuildContextMenuSubItems(item2, toolbar2);
          }
        }
      }
    }
  }
}
