/*
 * Declares the data and event types that a MathML editing control and its design-time support
 * exchange, plus a small checkable menu item control. CContent, CSelection and CSelectionNode form
 * a read-only snapshot of an XmlDocument with a start and an end caret. The MC_* classes and
 * ButtonClick_EventArgs carry values to event handlers. CTBC turns a list of CTBC_Toolbar objects,
 * each holding CTBC_Button entries, to and from a compact XML string, and CTBC_Toolbar_List
 * indexes those toolbars by position, guid and name. AS loads an assembly embedded as a resource
 * once and hands it out through Get, while MenuItemS paints a check stripe, an icon stripe and
 * text, toggles its check on left mouse-up and reports hover selection to its owning ContextMenuS.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Collections;
using Garlanix.Shared.UI;
using Garlanix.ToolbarLib;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace MathMLControl
{
	public class CContent	
	{
		/// <summary>
		/// Holds the same XmlDocument instance that was passed in, with nothing cloned, so edits
		/// made through the XmlDocument property change the caller's document.
		/// </summary>
		private XmlDocument m_XmlDoc = null;
		/// <summary>
		/// An empty selection with null nodes and zero carets; it is kept if the constructor's
		/// assignment throws.
		/// </summary>
		private CSelection m_Selection = new CSelection(enum_SelectionState.None, null, 0, 0, null, 0, 0);

		/// <summary>
		/// The caret pairs go to CSelection unchanged, with no check that a caret lies within its
		/// maximum.
		/// </summary>
		internal CContent(XmlDocument xmlDoc, enum_SelectionState selectionState, XmlNode startNode, int startCaret, int startCaret_Max, XmlNode endNode, int endCaret, int endCaret_Max)
		{
			try
			{
				m_XmlDoc = xmlDoc;
				m_Selection = new CSelection(selectionState, startNode, startCaret, startCaret_Max, endNode, endCaret, endCaret_Max);
			}
			catch
			{
			}	
		}
		
		public XmlDocument XmlDocument
		{
			get
			{
				return m_XmlDoc;
			}
		}
		
		public CSelection Selection
		{
			get
			{
				return m_Selection;
			}
		}
	}

	public class CSelection	
	{
		/// <summary>
		/// Placeholders with a null node and zero carets; the constructor replaces both.
		/// </summary>
		private CSelectionNode m_Start = new CSelectionNode(null, 0, 0);
		private CSelectionNode m_End = new CSelectionNode(null, 0, 0);
		private enum_SelectionState m_SelectionState = enum_SelectionState.None;

		/// <summary>
		/// Start and End each pair a node with a caret position and its upper bound; the state is
		/// stored as given, not derived from the nodes.
		/// </summary>
		internal CSelection(enum_SelectionState selectionState, XmlNode startNode, int startCaret, int startCaret_Max, XmlNode endNode, int endCaret, int endCaret_Max)
		{
			try
			{
				m_SelectionState = selectionState;
				
				m_Start = new CSelectionNode(startNode, startCaret, startCaret_Max);
				m_End = new CSelectionNode(endNode, endCaret, endCaret_Max);
			}
			catch
			{
			}	
		}
		
		public enum_SelectionState SelectionState
		{
			get
			{
				return m_SelectionState;
			}		
		}
		
		public CSelectionNode Start
		{
			get
			{
				return m_Start;
			}
		}
		
		public CSelectionNode End
		{
			get
			{
				return m_End;
			}
		}
	}

	public class CSelectionNode	
	{
		private XmlNode m_Node = null;
		private int m_Caret = 0;
		private int m_Caret_Max = 0;

		internal CSelectionNode(XmlNode node, int caret, int caret_Max)
		{
			try
			{
				m_Node = node;
				m_Caret = caret;
				m_Caret_Max = caret_Max;
			}
			catch
			{
			}
		}
		
		public XmlNode Node
		{
			get
			{
				return m_Node;
			}
		}
		
		
		public int CaretPos
		{
			get
			{
				return m_Caret;
			}
		}
		
		public int MaxCaretPos
		{
			get
			{
				return m_Caret_Max;
			}	
		}		
	}
	
	//--------------------
	//--- CCaret
	//--------------------
	
	public class CCaret
	{
		/// <summary>
		/// Width and height default to 1, matching the placeholder CCaret(0,0,1,1) in
		/// MC_CaretChangedEventArgs.
		/// </summary>
		private int m_X = 0;
		private int m_Y = 0;
		private int m_W = 1;
		private int m_H = 1;

		public CCaret(int x, int y, int w, int h)
		{
			m_X = x;
			m_Y = y;
			m_W = w;
			m_H = h;
		}

		public int X 
		{
			get{ return(m_X); }
		}
		
		public int Y 
		{
			get{ return(m_Y); }
		}

		public int Width 
		{
			get{ return(m_W); }
		}
		
		public int Height 
		{
			get{ return(m_H); }
		}
	}


	//----------------------------------------
	//--- MyControlDesigner
	//----------------------------------------

	internal class MyControlDesigner : ControlDesigner 
	{
		/// <summary>
		/// Set only in Initialize; GetHitTest and OnConfigureToolbars rely on it, so Initialize
		/// must have run first.
		/// </summary>
		MathMLControl MyControl; 

		public override void Initialize(IComponent component) 
		{
			base.Initialize(component);
			MyControl = (MathMLControl) component; 
			
			ISelectionService selectionService = (ISelectionService) GetService(typeof(ISelectionService)); 
			IComponentChangeService changeSvs = (IComponentChangeService) GetService(typeof(IComponentChangeService)); 
  		} 
  		
		protected override void Dispose(bool disposing)
		{
			ISelectionService selectionService = (ISelectionService) GetService(typeof(ISelectionService));
			IComponentChangeService changeSvs = (IComponentChangeService) GetService(typeof(IComponentChangeService));
		
			base.Dispose(disposing);
		}  				

		protected override bool GetHitTest(Point point)
		{
			// The point arrives in screen coordinates and is converted, because child Bounds are
			// in the control's client space.
			point = MyControl.PointToClient(point);

			// Only direct children are checked, and a hit on any other child type lets the loop
			// continue, so the result is true only when a ToolBarContainer child contains the
			// point.
			foreach(Control c in MyControl.Controls)
			{					
				Rectangle r = c.Bounds;
				if(r.Contains(point))
				{
					if(c.GetType() == typeof(ToolBarContainer))
					{
						// We are over the toolbarcontainer, make it invisible to designer   
						return(true); 
					}
				}	
			}
			
			return(false);
		}		
		
		//--- Custom Verbs in Design mode
		public override  DesignerVerbCollection Verbs 
		{ 
			get 
			{ 
				// Builds a new collection on every read, holding one verb that opens the control's
				// toolbar configurator.
				DesignerVerbCollection dvs = new DesignerVerbCollection();
			
				dvs.Add(new DesignerVerb("Configure Toolbars", new EventHandler(OnConfigureToolbars)));

				return dvs; 
			} 
		} 

		private void OnConfigureToolbars(object sender, EventArgs e)
		{
			MyControl.Show_ToolbarsConfigurator();	
		}
	}

	//----------------------------------------
	//--- CTBC
	//----------------------------------------

	internal class CTBC
	{
		public string Xml 
		{ 
			get 
			{ 
				string val = "";
				
				XmlDocument xmlDoc = new XmlDocument();
				// The root ToolbarConfig holds one TB element per toolbar, in list order, with
				// vis, guid, offset, text, line and name attributes.
				XmlNode tbcNode = xmlDoc.CreateNode(XmlNodeType.Element, "ToolbarConfig", "");
				xmlDoc.AppendChild(tbcNode);

				for(int i=0;i<this.Toolbars.Count;i++)
				{
					XmlNode tbNode = xmlDoc.CreateNode(XmlNodeType.Element, "TB", "");

					XmlAttribute atVis = xmlDoc.CreateAttribute("","vis","");
					atVis.Value = this.Toolbars[i].Visible.ToString();
					tbNode.Attributes.Append(atVis);

					XmlAttribute atGuid = xmlDoc.CreateAttribute("","guid","");
					atGuid.Value = this.Toolbars[i].Guid.ToString();
					tbNode.Attributes.Append(atGuid);

					XmlAttribute atOffset = xmlDoc.CreateAttribute("","offset","");
					atOffset.Value = this.Toolbars[i].DockOffset.ToString();
					tbNode.Attributes.Append(atOffset);

					XmlAttribute atText = xmlDoc.CreateAttribute("","text","");
					atText.Value = this.Toolbars[i].Text;
					tbNode.Attributes.Append(atText);

					XmlAttribute atLine = xmlDoc.CreateAttribute("","line","");
					atLine.Value = this.Toolbars[i].DockLine.ToString();
					tbNode.Attributes.Append(atLine);

					XmlAttribute atName = xmlDoc.CreateAttribute("","name","");
					atName.Value = this.Toolbars[i].Name;
					tbNode.Attributes.Append(atName);
	
					for(int j=0;j<this.Toolbars[i].Buttons.Count;j++)
					{
						// The condition reduces to !Visible || ToolTipText.Length > 0. A visible
						// button with an empty tooltip is omitted, so after a round trip through
						// the setter it is missing from Buttons.
						if(this.Toolbars[i].Buttons[j].Visible == false || (this.Toolbars[i].Buttons[j].Visible == true && this.Toolbars[i].Buttons[j].ToolTipText.Length > 0))
						{
							XmlNode bNode = xmlDoc.CreateNode(XmlNodeType.Element, "B", "");

							XmlAttribute atIdx = xmlDoc.CreateAttribute("","idx","");
							atIdx.Value = this.Toolbars[i].Buttons[j].Index.ToString();
							bNode.Attributes.Append(atIdx);

							// vis is written only when false, because a CTBC_Button read back by
							// the setter already defaults to visible.
							if(this.Toolbars[i].Buttons[j].Visible == false)
							{
								XmlAttribute atItm = xmlDoc.CreateAttribute("","vis","");
								atItm.Value = this.Toolbars[i].Buttons[j].Visible.ToString();
								bNode.Attributes.Append(atItm);
							}

							if(this.Toolbars[i].Buttons[j].ToolTipText.Length > 0)
							{
								XmlAttribute atTT = xmlDoc.CreateAttribute("","tt","");
								atTT.Value = this.Toolbars[i].Buttons[j].ToolTipText;
								bNode.Attributes.Append(atTT);
							}
			
							tbNode.AppendChild(bNode);	
						}
					}
					
					tbcNode.AppendChild(tbNode);
				}

				val = xmlDoc.OuterXml;
				// Order matters: apostrophes become &apos; first, then every double quote becomes
				// an apostrophe. For example, text="a'b" becomes text='a&apos;b', which is still
				// well-formed XML that LoadXml reads back as a'b.
				val = val.Replace("'", "&apos;");
				val = val.Replace("\"", @"'");

				return(val); 
			} 

			set 
			{
				string val = "";
				val = value;
				
				XmlDocument xmlDoc = new XmlDocument();
				// Malformed XML throws here, before Clear, so the current toolbars stay intact. A
				// bad guid, number or boolean later throws from the middle of the loop, leaving
				// only the toolbars read so far.
				xmlDoc.LoadXml(val);
				
				// The XML replaces the whole list rather than merging into it.
				this.Toolbars.Clear();
				
				XmlNode tbcNode = xmlDoc.DocumentElement;
				for(int i=0;i<tbcNode.ChildNodes.Count;i++)
				{
					XmlNode tbNode = tbcNode.ChildNodes[i];
					// Whitespace, comments and elements with other names are skipped; the same
					// filter applies to B children.
					if(tbNode.NodeType == XmlNodeType.Element && tbNode.Name == "TB")
					{
						CTBC_Toolbar tb = new CTBC_Toolbar();
						XmlNode atNode = null;
					
						atNode = tbNode.Attributes.GetNamedItem("vis","");
						if(atNode != null)
						{
							tb.Visible = Convert.ToBoolean(atNode.Value);
						}

						atNode = null;
						atNode = tbNode.Attributes.GetNamedItem("guid","");
						if(atNode != null)
						{
							tb.Guid = new Guid(atNode.Value);
						}
						
						atNode = null;
						atNode = tbNode.Attributes.GetNamedItem("text","");
						if(atNode != null)
						{
							tb.Text = atNode.Value;
						}
						
						atNode = null;
						atNode = tbNode.Attributes.GetNamedItem("offset","");
						if(atNode != null)
						{
							tb.DockOffset = Convert.ToInt32(atNode.Value);
						}
						
						atNode = null;
						atNode = tbNode.Attributes.GetNamedItem("line","");
						if(atNode != null)
						{
							tb.DockLine = Convert.ToInt32(atNode.Value);
						}
						
						atNode = null;
						atNode = tbNode.Attributes.GetNamedItem("name","");
						if(atNode != null)
						{
							tb.Name = atNode.Value;
						}
							
						for(int j=0;j<tbNode.ChildNodes.Count;j++)
						{
							XmlNode bNode = tbNode.ChildNodes[j];
							if(bNode.NodeType == XmlNodeType.Element && bNode.Name == "B")
							{
								CTBC_Button b = new CTBC_Button();

								atNode = null;
								atNode = bNode.Attributes.GetNamedItem("vis","");
								if(atNode != null)
								{
									b.Visible = Convert.ToBoolean(atNode.Value);
								}
							
								atNode = null;
								atNode = bNode.Attributes.GetNamedItem("idx","");
								if(atNode != null)
								{
									b.Index = Convert.ToInt32(atNode.Value);
								}
								
								atNode = null;
								atNode = bNode.Attributes.GetNamedItem("tt","");
								if(atNode != null)
								{
									b.ToolTipText = atNode.Value;
								}								
								
								tb.Buttons.Add(b);
							}
						}
					
						// Add also indexes the toolbar by guid and by name, so a toolbar with an
						// empty guid and name can be reached only by position.
						this.Toolbars.Add(tb);
					}
				}
			}
		}

		//--------------------
		//--- Toolbars
		//--------------------
		
		public CTBC_Toolbar_List Toolbars
		{
			get
			{
				return m_Toolbars;
			}
			set
			{
				m_Toolbars = value;
			}
		}

		private CTBC_Toolbar_List m_Toolbars = new CTBC_Toolbar_List();
	}
	
	//----------------------------------------
	//--- CTBC_Toolbar_List
	//----------------------------------------

	internal class CTBC_Toolbar_List
	{
		/// <summary>
		/// m_Hash maps Guid to toolbar, m_Hash2 maps name to toolbar, and m_List keeps insertion
		/// order; Add fills all three and Clear empties them together.
		/// </summary>
		private Hashtable m_Hash;
		private Hashtable m_Hash2;
		private ArrayList   m_List;

		public CTBC_Toolbar_List() 
		{
			m_List = new ArrayList();
			m_Hash = new Hashtable();
			m_Hash2 = new Hashtable();
		}

		public CTBC_Toolbar this[int Index]
		{
			get
			{
				// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the
				// ArrayList.
				return (CTBC_Toolbar)m_List[Index];
			}
		}

		public int Count 
		{
			get 
			{
				return m_List.Count;
			}
		}
		
	    // by guid
	    public CTBC_Toolbar this[Guid guid]
	    {
	        get 
	        {
				CTBC_Toolbar ret = null;
	            
	            try
	            {
	                // Hashtable returns null for an unknown key, so a missing guid yields null
	                // without reaching the catch.
	                ret = (CTBC_Toolbar)m_Hash[guid];
				}
				catch
				{
	                ret = null;
	            }
		
				return ret;
			}
	    }

		// by name
	    public CTBC_Toolbar this[string name]
	    {
	        get 
	        {
				CTBC_Toolbar ret = null;
	            
	            try
	            {
	                ret = (CTBC_Toolbar)m_Hash2[name];
				}
				catch
				{
	                ret = null;
	            }
		
				return ret;
			}
	    }
	    		
		public void Add(CTBC_Toolbar Toolbar)
		{
			try
			{
				// Hashtable.Add throws on a duplicate key and the exception is swallowed. The
				// first toolbar with a given guid stays the lookup result, and later ones are
				// reachable only by index. Guid.Empty is never indexed.
				if(Toolbar.Guid !=Guid.Empty)
				{
					m_Hash.Add(Toolbar.Guid, Toolbar);
				}
			}
			catch
			{
			}				

			try
			{
				// Names behave the same way. A null Name throws on Length, is swallowed, and the
				// toolbar still reaches the list below.
				if(Toolbar.Name.Length > 0)
				{
					m_Hash2.Add(Toolbar.Name, Toolbar);
				}
			}
			catch
			{
			}				

                        // Appended in every case, so Count and positional access include toolbars
                        // whose guid or name was not indexed.
                        m_List.Add(Toolbar);
		}
		
		public void Clear()
		{
			m_Hash.Clear();
			m_Hash2.Clear();
			m_List.Clear();
		}
	}
	
	//----------------------------------------
	//--- CTBC_Toolbar
	//----------------------------------------

	internal class CTBC_Toolbar
	{
		/// <summary>
		/// Defaults to Guid.Empty, which CTBC_Toolbar_List.Add leaves out of its guid index.
		/// </summary>
		private Guid m_Guid;
		private CTBC_Button_List m_Buttons = new CTBC_Button_List();	
		/// <summary>
		/// ImageList is not written by CTBC.Xml, so it is lost in an XML round trip.
		/// </summary>
		private ImageList m_ImageList = null;
		private bool m_Visible = true;
		private string m_Name = "";

		private int m_DockOffset = 0;
		private int m_DockLine = 0;
		
		private string m_Text = "";
		
		private DockStyle m_Dock = DockStyle.Top;
		
		public CTBC_Button_List Buttons 
		{
			get
			{
				return m_Buttons;
			}
			set
			{
				m_Buttons = value;
			}
		}
		
		public ImageList ImageList
		{
			get
			{
				return m_ImageList;
			}
			set
			{
				m_ImageList = value;
			}
		}

		public string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
			}
		}

		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}
		
		public int DockOffset
		{
			get
			{
				return m_DockOffset;
			}
			set
			{
				m_DockOffset = value;
			}
		}
		
		public int DockLine
		{
			get
			{
				return m_DockLine;
			}
			set
			{
				m_DockLine = value;
			}
		}

		public Guid Guid
		{
			get
			{
				return m_Guid;
			}
			set
			{
				m_Guid = value;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
	}
			
	
	//----------------------------------------
	//--- CTBC_Button
	//----------------------------------------

	internal class CTBC_Button
	{
		/// <summary>
		/// ImageIndex is not persisted by CTBC.Xml; only Index, Visible and ToolTipText are.
		/// </summary>
		private int m_ImageIndex = 0;
		private bool m_Visible = true;
		private int m_Index = 0;
		private string m_TooltipText = "";

		public bool Visible 
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}
		
		public int ImageIndex 
		{
			get
			{
				return m_ImageIndex;
			}
			set
			{
				m_ImageIndex = value;
			}
		}

		public int Index 
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value;
			}
		}
		
		public string ToolTipText
		{
			get
			{
				return m_TooltipText;
			}
			set
			{
				m_TooltipText = value;
			}
		}
	}

	//----------------------------------------
	//--- MC_DragDropEventArgs
	//----------------------------------------

	public class MC_DragDropEventArgs : EventArgs
	{
		private string m_Text = "";
		protected internal MC_DragDropEventArgs(string text)
		{
			m_Text = text;
		}

		public string Text
		{
			get{ return(m_Text); }
		}
	}

	//----------------------------------------
	//--- MC_ScrollEventArgs
	//----------------------------------------

	public class MC_ScrollEventArgs : EventArgs
	{
		private Rectangle m_VisibleRectangle;
		protected internal MC_ScrollEventArgs(Rectangle visibleRectangle)
		{
			m_VisibleRectangle = visibleRectangle;
		}
		public Rectangle VisibleRectangle
		{
			get
			{
				return(m_VisibleRectangle);
			}
		}
	}

	//----------------------------------------
	//--- MC_ContextMenuEventArgs
	//----------------------------------------

	public class MC_ContextMenuEventArgs : EventArgs 
	{
		private int m_X = 0;
		private int m_Y = 0;
		
		private bool m_Copy_Enabled = false;
		private bool m_Cut_Enabled = false;
		
		private bool m_Undo_Enabled = false;
		private bool m_Redo_Enabled = false;
		
		private bool m_FractionProperties_Enabled = false;
		private bool m_TableProperties_Enabled = false;
		private bool m_FencedProperties_Enabled = false;
		private bool m_ActionProperties_Enabled = false;
		private bool m_Style_Enabled = false;
		
		protected internal MC_ContextMenuEventArgs(int X, int Y, bool Copy_Enabled, bool Cut_Enabled, bool Undo_Enabled, bool Redo_Enabled, bool FractionProperties_Enabled, bool TableProperties_Enabled, bool FencedProperties_Enabled, bool ActionProperties_Enabled, bool Style_Enabled)
		{
			m_X = X;
			m_Y = Y;
			
			m_Copy_Enabled = Copy_Enabled;
			m_Cut_Enabled = Cut_Enabled;
			
			m_Undo_Enabled = Undo_Enabled;
			m_Redo_Enabled = Redo_Enabled;
			
			m_FractionProperties_Enabled = FractionProperties_Enabled;
			m_TableProperties_Enabled = TableProperties_Enabled;
			m_FencedProperties_Enabled = FencedProperties_Enabled;
			m_ActionProperties_Enabled = ActionProperties_Enabled;
			m_Style_Enabled = Style_Enabled;
		}

		public int X 
		{
			get{ return(m_X); }
		}
		public int Y 
		{
			get{ return(m_Y); }
		}
		
		// Copy/Cut
		public bool Copy_Enabled 
		{
			get{ return(m_Copy_Enabled); }
		}
		public bool Cut_Enabled 
		{
			get{ return(m_Cut_Enabled); }
		}
		
		// Undo/Redo
		public bool Undo_Enabled 
		{
			get{ return(m_Undo_Enabled); }
		}
		public bool Redo_Enabled 
		{
			get{ return(m_Redo_Enabled); }
		}
		
		// Used for disabling some menuitems on ContextMenu ... ie: FractionProperties menu isn't enabled unless selected node is a mfrac node 
		public bool FractionProperties_Enabled 
		{
			get{ return(m_FractionProperties_Enabled); }
		}
		
		public bool TableProperties_Enabled 
		{
			get{ return(m_TableProperties_Enabled); }
		}
		
		public bool FencedProperties_Enabled 
		{
			get{ return(m_FencedProperties_Enabled); }
		}
		
		public bool ActionProperties_Enabled 
		{
			get{ return(m_ActionProperties_Enabled); }
		}
		
		public bool Style_Enabled 
		{
			get{ return(m_Style_Enabled); }
		}
	}

	//----------------------------------------
	//--- MC_ValidationErrorEventArgs
	//----------------------------------------

	public class MC_ValidationErrorEventArgs : EventArgs 
	{
		private string m_Message = "";
		private int m_Line = 0;
		private int m_Pos = 0;
		
		protected internal MC_ValidationErrorEventArgs(string message, int line, int pos)
		{
			m_Message = message;
			m_Line = line;
			m_Pos = pos;
		}
		
		public string Message 
		{
			get{ return(m_Message); }
		}
		
		public int Line 
		{
			get{ return(m_Line); }
		}
		
		public int Pos 
		{
			get{ return(m_Pos); }
		}
	}

	//----------------------------------------
	//--- MC_FileNameChangedEventArgs
	//----------------------------------------

	public class MC_FileNameChangedEventArgs : EventArgs 
	{
		private string m_FileName = "";
		
		protected internal MC_FileNameChangedEventArgs(string fileName)
		{
			m_FileName = fileName;
		}
		
		public string FileName 
		{
			get{ return(m_FileName); }
		}
	}

	//----------------------------------------
	//--- MC_SelectionChangedEventArgs
	//----------------------------------------
	
	public class MC_SelectionChangedEventArgs : EventArgs
	{
		private enum_SelectionState m_SelectionState = enum_SelectionState.None;

		protected internal MC_SelectionChangedEventArgs(enum_SelectionState SelectionState)
		{
			m_SelectionState = SelectionState;
		}

		public enum_SelectionState SelectionState
		{
			get{ return(m_SelectionState); }
		}
	}	

	//----------------------------------------
	//--- MC_CanUndoChangedEventArgs
	//----------------------------------------
	
	public class MC_CanUndoChangedEventArgs : EventArgs
	{
		private bool m_CanUndo = false;

		protected internal MC_CanUndoChangedEventArgs(bool canUndo)
		{
			m_CanUndo = canUndo;
		}

		public bool CanUndo
		{
			get{ return(m_CanUndo); }
		}
	}	

	//----------------------------------------
	//--- MC_CanRedoChangedEventArgs
	//----------------------------------------
	
	public class MC_CanRedoChangedEventArgs : EventArgs
	{
		private bool m_CanRedo = false;

		protected internal MC_CanRedoChangedEventArgs(bool canRedo)
		{
			m_CanRedo = canRedo;
		}

		public bool CanRedo
		{
			get{ return(m_CanRedo); }
		}
	}	

	//----------------------------------------
	//--- MC_CaretChangedEventArgs
	//----------------------------------------

	public class MC_CaretChangedEventArgs : EventArgs
	{
		/// <summary>
		/// A placeholder that the constructor replaces with the passed caret, which may be null.
		/// </summary>
		private CCaret m_Caret = new CCaret(0,0,1,1);

		protected internal MC_CaretChangedEventArgs(CCaret caret)
		{
			m_Caret = caret;
		}

		public CCaret Caret
		{
			get{ return(m_Caret); }
		}
	}
	
	//----------------------------------------
	//--- ButtonClick_EventArgs
	//----------------------------------------

	internal class ButtonClick_EventArgs : System.EventArgs
	{
		private ParamList m_Params = new ParamList();
		private string m_ToolbarName = "";
		private Garlanix.Shared.UI.MathMLControl.enum_ToolbarAction m_Action = Garlanix.Shared.UI.MathMLControl.enum_ToolbarAction.none;

		protected internal ButtonClick_EventArgs(string toolbarName, ParamList _params, Garlanix.Shared.UI.MathMLControl.enum_ToolbarAction action)
		{
			m_ToolbarName = toolbarName;
			m_Params = _params;
			m_Action = action;
		}

		/// <summary>
		/// Params keeps the empty ParamList from its field initializer when this overload is used.
		/// </summary>
		protected internal ButtonClick_EventArgs(string toolbarName, Garlanix.Shared.UI.MathMLControl.enum_ToolbarAction action)
		{
			m_ToolbarName = toolbarName;
			m_Action = action;
		}

		public Garlanix.Shared.UI.MathMLControl.enum_ToolbarAction Action
		{
			get{ return(m_Action); }
		}

		public ParamList Params
		{
			get{ return(m_Params); }
		}

		public string Toolbar
		{
			get{ return(m_ToolbarName); }
		}
	}	

	//----------------------------------------
	//--- Assembly Containter
	//----------------------------------------

	internal sealed class AS
	{
		private static readonly AS i = new AS();
		
		/// <summary>
		/// An explicit static constructor stops the type from being marked beforefieldinit. The
		/// instance is therefore created on first access to AS, normally the first Get call, and
		/// only once per AppDomain.
		/// </summary>
		static AS() {
		}
		
		/// <summary>
		/// Stays null when the resource is absent or loading throws, so users must check it before
		/// use.
		/// </summary>
		public  System.Reflection.Assembly ASSEMBLY = null;
		
		/// <summary>
		/// Loads an assembly from the bytes of the embedded resource "MathMLControl.a" and keeps it
		/// in ASSEMBLY. Runs once per AppDomain.
		/// </summary>
		private AS() 
		{ 
			System.Reflection.Assembly thisExe;
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			
			// GetManifestResourceStream returns null when no resource has this name, which is why
			// the read is guarded.
			System.IO.Stream file = thisExe.GetManifestResourceStream("MathMLControl.a");          

			byte[] buffer;

			try
			{
				if(file != null)
				{
					buffer = new byte[file.Length];
					file.Read(buffer,0,(int)file.Length);
					ASSEMBLY = System.Reflection.Assembly.Load(buffer);
				}
			}
			catch(Exception)
			{
				string err = "";
				err = err + "";
			}
			finally
			{
				try
				{
					buffer = null;
					// When file is null, this throws and the inner catch absorbs it.
					file.Close();
				}
				catch
				{
				}	
			}		
		}
		
		public static AS Get() 
		{
			// Every call returns the same instance.
			return i;
		}
	}
}


namespace Garlanix.Menu
{
	//--------------------
	//--- MenuItemS
	//--------------------
	
	internal class MenuItemS : System.Windows.Forms.UserControl
	{
		private System.Drawing.Image m_Image = null;

		/// <summary>
		/// Supplies the renderer brushes, IconWidth and ImageList for painting, and receives this
		/// item as SelectedItem.
		/// </summary>
		private ContextMenuS m_ContextMenu = null;
		private bool m_Selected = false;
		private int m_TextHeight = 0;
		private int m_TextWidth = 0;
		private bool m_Checked = false;
		private string m_Text = "";
		private int m_ImageIndex = 0;

		public event Event_CeckedChanged_EventHandler CheckedChanged;
		
		private System.ComponentModel.Container components = null;
		
		public MenuItemS(int height, ContextMenuS contextMenu, string text, int imageIndex, bool bChecked, object tag)
		{
			InitializeComponent();
			
			this.m_ImageIndex = imageIndex;
			this.m_Text = text;
			this.Height = height;
			this.m_ContextMenu = contextMenu;
			this.m_Checked = bChecked;
			this.Tag = tag;
			
			// UserPaint, AllPaintingInWmPaint and DoubleBuffer route all drawing through OnPaint
			// into an off-screen buffer, which avoids flicker on the repaints triggered by
			// Selected and Checked.
			base.SetStyle(ControlStyles.UserPaint, true);
			base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			base.SetStyle(ControlStyles.DoubleBuffer, true);
		}

		//--------------------
		//--- CheckBoxStripe
		//--------------------

 		private int CheckBoxStripe
		{
			get
			{
				// The check stripe is square, its width equal to the item height: a 24-pixel-high
				// item has a 24-pixel stripe, and the icon stripe and text start after it.
				return(this.Height);
			}
		}

		//--------------------
		//--- Selected
		//--------------------
		
		internal bool Selected
		{
			get
			{
				return(m_Selected);
			}
			set
			{
				try
				{
					bool bInvalidate = false;
					bool bValue = value;
					if(bValue != this.m_Selected)
					{
						bInvalidate = true;
					}
	
					this.m_Selected = value;
				
					if(bInvalidate == true)
					{
						this.Invalidate();
					}
				
					// Each assignment of true, even without a change, re-registers the item as the
					// menu's SelectedItem; false does not clear it there.
					if(this.m_Selected == true)
					{
						this.m_ContextMenu.SelectedItem = this;
					}
				}
				catch
				{
				}					
			}
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing == true)
			{
				try
				{
					// m_Image is null until an image has been drawn, and the catch covers that
					// case.
					m_Image.Dispose();
				}
				catch
				{
				}
				
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			this.Name = "MenuItemS";
			this.Size = new System.Drawing.Size(48, 24);
		}
		#endregion		

		protected override void OnMouseEnter(EventArgs e)
		{
			// Hover drives selection: entering selects and leaving deselects, and each change
			// repaints through Selected.
			this.Selected = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			this.Selected = false;
			base.OnMouseLeave(e);
		}


		//--------------------
		//--- Checked
		//--------------------
		
		public bool Checked
		{
			get
			{
				return(m_Checked);
			}
			set
			{
				try
				{
					bool bInvalidate = false;
					bool bValue = value;
					if(bValue != this.m_Checked)
					{
						bInvalidate = true;
					}
	
					this.m_Checked = value;
					
					// CheckedChanged is raised only on a real change. Exceptions from raising it
					// are swallowed, so Invalidate still runs.
					if(bInvalidate == true)
					{
						try
						{
							CheckedChanged(this, new Event_CheckedChanged_EventArgs(m_Checked));
						}
						catch
						{
						}

						Invalidate();
					}
				}
				catch
				{
				}	
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{	
			try
			{
				// ---
				Rectangle checkboxStripeRectangle = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, CheckBoxStripe, this.ClientRectangle.Height);
				// Layers are drawn back to front: a gradient check stripe, a solid icon stripe,
				// the hover fill and border over the whole item, then text, check mark and icon on
				// top.
				Brush checkboxStripeBrush = new LinearGradientBrush(checkboxStripeRectangle, this.m_ContextMenu.Renderer.BackColor_LightLight, this.m_ContextMenu.Renderer.BackColor_Light, (float)0.00, false);
				e.Graphics.FillRectangle(checkboxStripeBrush, checkboxStripeRectangle);
			
				// ---
				Rectangle iconStripeRectangle = new Rectangle(this.ClientRectangle.X + CheckBoxStripe, this.ClientRectangle.Y, this.m_ContextMenu.IconWidth, this.ClientRectangle.Height);
				Brush iconStripeBrush = new SolidBrush(this.m_ContextMenu.Renderer.BackColor_Light);
				e.Graphics.FillRectangle(iconStripeBrush, iconStripeRectangle);
			
				// ---
				if(m_Selected == true)
				{
					e.Graphics.FillRectangle(this.m_ContextMenu.Renderer.Button_BackBrush_Hover, this.ClientRectangle);
					// Width - 1 and Height - 1 keep the right and bottom border edges inside the
					// client area.
					e.Graphics.DrawRectangle(this.m_ContextMenu.Renderer.Button_BorderPen, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
				}
			
				// ---
				SizeF size = e.Graphics.MeasureString("T", SystemInformation.MenuFont);
				// The height of "T" in the menu font sets vertical centering. A 14-pixel text
				// height in a 24-pixel item gives y = (24 - 14) / 2 = 5, and text taller than the
				// item is drawn at y = 0.
				m_TextHeight = Convert.ToInt32(size.Height);
				m_TextWidth = Convert.ToInt32(size.Width);

				int y = 0;
				if(m_TextHeight < this.ClientRectangle.Height)
				{
					y = (this.ClientRectangle.Height - m_TextHeight) / 2;
				}
			
				// Text starts 5 pixels past both stripes: with Height 24 and IconWidth 20 it
				// begins at x = 49.
				Rectangle stringRectangle = new Rectangle(CheckBoxStripe + this.m_ContextMenu.IconWidth + 5, y, this.ClientRectangle.Width - CheckBoxStripe, this.ClientRectangle.Height);
				e.Graphics.DrawString(this.m_Text, SystemInformation.MenuFont, new SolidBrush(System.Drawing.SystemColors.MenuText), stringRectangle, StringFormat.GenericTypographic);

				// --- CheckedItem icon
				if(Checked == true)
				{
					int ySheet = 0;
					try
					{
						ySheet = 1;
					}
					catch
					{
					}
				
					int xCheck = 0;
					try
					{
						xCheck = 1;
					}
					catch
					{
					}
				
					if(m_Selected == true)
					{
						// The check box sits at (1,1) with side Height - 3. It is filled with the
						// mouse-down brush while hovered and the checked brush otherwise.
						e.Graphics.FillRectangle(this.m_ContextMenu.Renderer.Button_BackBrush_MouseDown, xCheck, ySheet, Height - 3, Height - 3);
					}
					else
					{
						e.Graphics.FillRectangle(this.m_ContextMenu.Renderer.Button_BackBrush_Checked, xCheck, ySheet, Height - 3, Height - 3);
					}
				
					e.Graphics.DrawRectangle(this.m_ContextMenu.Renderer.Button_BorderPen, xCheck, ySheet, Height - 3, Height - 3);
				
					Pen p = new Pen(Brushes.Black, (float)1.0);
				
					int x_check1 = 0;
					int x_check2 = 0;
					try
					{
						// These offsets center a 9-by-7 check glyph in the box. For Height 24,
						// x_check1 = (24 - 12) / 2 = 6 and x_check2 = (24 - 10) / 2 = 7.
						x_check1 = (Height - 3 - 9) / 2;
					}
					catch
					{
					}
					try
					{
						x_check2 = (Height - 3 - 7) / 2;
					}
					catch
					{
					}
				
					// Each glyph is a short stroke down-right, then a long stroke up-right. For
					// Height 24 the first pair runs (7,11) to (10,14) to (16,8), and the second
					// pair repeats it one pixel lower to thicken the mark.
					e.Graphics.DrawLine(p, xCheck + x_check1, ySheet + x_check2 + 3, xCheck + x_check1 + 3, ySheet + x_check2 + 6);
					e.Graphics.DrawLine(p, xCheck + x_check1 + 3, ySheet + x_check2 + 6, xCheck + x_check1 + 9, ySheet + x_check2);
									
					e.Graphics.DrawLine(p, xCheck + x_check1, ySheet + x_check2 + 4, xCheck + x_check1 + 3, ySheet + x_check2 + 7);
					e.Graphics.DrawLine(p, xCheck + x_check1 + 3, ySheet + x_check2 + 7, xCheck + x_check1 + 9, ySheet + x_check2 + 1);
					
				}

				// --- Image
				if(this.m_ContextMenu.ImageList != null && (this.m_ImageIndex < this.m_ContextMenu.ImageList.Images.Count))
				{
					// The image is fetched once and cached in m_Image; an index at or beyond
					// Images.Count skips the icon entirely.
					if(m_Image == null)
					{
						m_Image = this.m_ContextMenu.ImageList.Images[this.m_ImageIndex];
					}
					
					if(m_Image != null)
					{
						int x = 0;
						int imageLocation_Y = 0;
						try
						{
							// Centered in the icon stripe: with Height 24, IconWidth 20 and a
							// 16-pixel image, x = 24 + (20 - 16) / 2 = 26.
							x = CheckBoxStripe + (this.m_ContextMenu.IconWidth - m_Image.Width) / 2;
						}
						catch
						{
						}
					
						try
						{
							imageLocation_Y = (this.ClientRectangle.Height - m_Image.Height) / 2;
						}
						catch
						{
						}
					
						e.Graphics.DrawImage(m_Image, x, imageLocation_Y);
					}
				}
			}
			catch
			{
			}
		
			// Runs even when drawing fails, since the whole drawing body is inside the try.
			base.OnPaint (e);
		}

		//--------------------
		//--- Text
		//--------------------
		
		public string Text
		{
			get
			{
				return(m_Text);
			}
			set
			{
				m_Text = value;
			}
		}

		/// <summary>
		/// Overridden without calling base, so Click subscribers are not notified; toggling is done
		/// in OnMouseUp instead.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// A left mouse-up flips Checked, which raises CheckedChanged and repaints; other
				// buttons only reach base.
				Checked = !Checked;
			}
			
			base.OnMouseUp (e);
		}	
	}
	
	/// <summary>
	/// Carries the new check state to CheckedChanged handlers.
	/// </summary>
	internal class Event_CheckedChanged_EventArgs : EventArgs
	{
		private bool m_Checked = false;
		
		public Event_CheckedChanged_EventArgs(bool bChecked)
		{
			m_Checked = bChecked;
		}
	
		public bool Checked
		{
			get
			{
				return(m_Checked);
			}
		}	
	}
}
