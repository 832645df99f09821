/*
 * Hosts a MathML editor that lives in another assembly: the control creates that editor by
 * reflection, places it as a child control, and forwards nearly every public method and property
 * to the editor's pub_* members by name. It also builds a dockable toolbar container from an
 * embedded XML layout, sends button clicks to the same forwarding methods, and saves or restores
 * toolbar layouts as XML for design time and for run time. Events raised by the editor reach
 * private handlers, which read their data by reflection and raise this control's typed MC_Event_*
 * events. The constructor creates the editor and subscribes to its events. OnLoad then sets
 * m_OnLoad, builds the toolbar and info box, sets m_LoadComplete and does the first sizing; most
 * toolbar and sizing work does nothing before those flags are set. Almost every call swallows
 * exceptions and returns a default, and a missing editor member usually shows a message box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;

using System.Runtime.InteropServices;
using Microsoft.Win32;

using Garlanix.ToolbarLib;
using Garlanix.Shared.UI.MathMLControl;
using ToolBar = Garlanix.ToolbarLib.ToolBar;


namespace MathMLControl
{
	
	/// <summary>
	/// ComVisible(false) keeps these delegate types out of the COM type library. .NET hosts use
	/// them through the MC_Event_* events further down, whose accessors store handlers in the
	/// private m_Event_* fields.
	/// </summary>
	[ComVisible(false)]
	public delegate void MC_EventHandler_OnCanRedoChanged(object sender, MC_CanRedoChangedEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnCanUndoChanged(object sender, MC_CanUndoChangedEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnContextMenu(object sender, MC_ContextMenuEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnDragDrop(object sender, MC_DragDropEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnFileNameChanged(object sender, MC_FileNameChangedEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnScroll(object sender, MC_ScrollEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnSelectionChanged(object sender, MC_SelectionChangedEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnValidationError(object sender, MC_ValidationErrorEventArgs e);

	[ComVisible(false)]
	public delegate void MC_EventHandler_OnCaretChanged(object sender, MC_CaretChangedEventArgs e);
	

	/// <summary>
	/// ProgId, Guid and ClassInterface(AutoDual) let COM clients create the control and bind to a
	/// dual interface built from its public members. The Designer attribute attaches
	/// MyControlDesigner in the forms designer. RegisterClass and UnregisterClass at the end add
	/// and remove the registry entries that mark the class as a control.
	/// </summary>
	[ProgId("garlanix.MathMLControl")]
	[Guid("9ED54F84-A89D-4fcd-A854-44251E925F09")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Designer(typeof(MyControlDesigner))]
	public class MathMLControl : System.Windows.Forms.UserControl
	{
		#region Member Variables

		/// <summary>
		/// Assembly that holds the editor type, taken from AS.Get() in createControl; it stays null
		/// if that lookup fails.
		/// </summary>
		private Assembly m_ControlAssembly = null;
		/// <summary>
		/// Last undo availability that was reported. MathMLControl_UndoRedoStackChanged raises its
		/// event only when the current value differs. It starts false, matching the false event
		/// that OnLoad sends.
		/// </summary>
		private bool m_Prev_CanUndo_State = false;
		/// <summary>
		/// Last redo availability that was reported, kept the same way as the undo flag above.
		/// </summary>
		private bool m_Prev_CanRedo_State = false;

		/// <summary>
		/// Editor instance created by reflection. Every pub_* call is invoked on it; if creation
		/// failed, those calls throw inside their try blocks and the wrappers return their
		/// defaults.
		/// </summary>
		private System.Windows.Forms.UserControl m_MyControl = null;
		/// <summary>
		/// Set to true right after createControl returns, even when creation failed inside it. Most
		/// wrappers therefore also check m_MyControlType.
		/// </summary>
		private bool m_ControlLoaded = false;
		/// <summary>
		/// Editor type used to look up methods, properties and events by name. A null value makes
		/// every wrapper return its default without calling anything.
		/// </summary>
		private Type m_MyControlType = null;
		private IntPtr m_Library = IntPtr.Zero;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Color for the toolbar container and the info box; the editor's own background is not
		/// affected.
		/// </summary>
		private System.Drawing.Color m_BackgroundColor = System.Drawing.SystemColors.Control;

		/// <summary>
		/// Info box shown under the editor. It is created only by CreateInfoBox, so it stays null
		/// until OnLoad or MC_ShowInfoBox creates it.
		/// </summary>
		private CInfoBox m_InfoBox = null;
		private bool m_ShowInfobox = false;
		/// <summary>
		/// Set at the start of OnLoad. CreateToolbarNEW and CreateInfoBox do nothing while it is
		/// false, so settings made before load only take effect when OnLoad runs.
		/// </summary>
		private bool m_OnLoad = false;
		/// <summary>
		/// Set near the end of OnLoad, after the toolbar and info box exist. _Resize,
		/// LayoutChanged, the MC_Toolbar reconfiguration and the repaint calls wait for it.
		/// </summary>
		private bool m_LoadComplete = false;
		/// <summary>
		/// Design-time toolbar layout as an XML string that holds only the differences from the
		/// master layout. It is exposed through MC_ToolbarLayout_Designtime and applied by
		/// Load_ToolbarConfig_From_Designer.
		/// </summary>
		private string m_ToolbarConfig = "";
		/// <summary>
		/// Guards CreateToolbarNEW, so the toolbar container is built at most once.
		/// </summary>
		private bool m_ToolBarCreated = false;
		/// <summary>
		/// Snapshot of the toolbars taken at design time right after the master layout loads and
		/// before the stored designer layout is applied. Save_ToolbarConfig_To_Designer compares
		/// against it, so only the user's changes are written.
		/// </summary>
		private CTBC m_TBC_Default = new CTBC();
		/// <summary>
		/// Toolbar preset. none removes the toolbar, web hides the New, Open and Save buttons,
		/// complete shows every toolbar, and custom is set after the configurator dialog changes
		/// something.
		/// </summary>
		private enum_Toolbar m_ToolbarState = enum_Toolbar.web;
		private ToolBarContainer m_ToolbarControl = null;

		// Events:
		MC_EventHandler_OnDragDrop m_Event_OnDragDrop = null;
		/// <summary>
		/// Backing delegates for the MC_Event_* events. The handlers in the MathMLControl-Events
		/// region translate the editor's events into calls on these, and each call site checks for
		/// null first.
		/// </summary>
		MC_EventHandler_OnScroll m_Event_OnScroll = null;
		MC_EventHandler_OnSelectionChanged m_Event_OnSelectionChanged = null;
		MC_EventHandler_OnCanUndoChanged m_Event_OnCanUndoChanged = null;
		MC_EventHandler_OnCanRedoChanged m_Event_OnCanRedoChanged = null;
		EventHandler m_Event_OnEditorLostFocus = null;
		EventHandler m_Event_OnEditorGotFocus = null;
		MC_EventHandler_OnValidationError m_Event_OnValidationError = null;
		MC_EventHandler_OnFileNameChanged m_Event_OnFileNameChanged = null;
		MC_EventHandler_OnContextMenu m_Event_OnContextMenu = null;
		MC_EventHandler_OnCaretChanged m_Event_OnCaretChanged = null;
		#endregion

		#region Private helper methods (ToolBars)

		/// <summary>
		/// Runtime click handler for toolbar and drop-down buttons. The sender and the item's
		/// command are each cast inside their own try, so an item of another type gives null and
		/// the click is ignored. Otherwise the toolbar name, the command parameters and the action
		/// go to DoToolbarAction.
		/// </summary>
		private void CMathMLControl_Toolbar_ButtonClick(object sender, ToolBarItemEventArgs e)
		{
			try
			{
				// Design-time clicks are ignored here; the container's ButtonClickDesignTime event
				// handles those instead.
				if(!IsDesignMode)
				{
					ToolBar _tb = null;
					MathMLControl_Command _cmd = null;

					try{ _tb = (Garlanix.ToolbarLib.ToolBar)sender; }catch{ _tb = null; }

					try{ _cmd = (MathMLControl_Command)e.Item.Command; }catch{ _cmd = null; }

					if(_tb != null && _cmd != null)
					{
						DoToolbarAction(new ButtonClick_EventArgs(_tb.Name, _cmd.Params, _cmd.Action));
					}
				}
			}
			catch
			{
			}
			finally
			{
				// Focus goes back to the editor after every click, even a failed one, so typing
				// goes on in the formula and not on the toolbar.
				try{ m_MyControl.Focus(); }catch{}
			}
		}

		/// <summary>
		/// Builds the toolbar container once, and only after OnLoad has begun. Returns true when it
		/// built the toolbar in this call, and false before OnLoad or when it already exists. The
		/// MC_Toolbar setter uses that result to decide whether to reconfigure existing toolbars
		/// instead. Steps: create and dock the container, load the master layout, wire the focus
		/// and click handlers, restore the designer layout, apply the preset, then lay out.
		/// </summary>
		private bool CreateToolbarNEW()
		{
			if(m_OnLoad && !m_ToolBarCreated)
			{
				try
				{
					// The container is given the background color and the system highlight color,
					// which it uses when drawing.
					m_ToolbarControl = new ToolBarContainer(this.MC_BackgroundColor, System.Drawing.SystemColors.Highlight);

					m_ToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
					m_ToolbarControl.Location = new System.Drawing.Point(0, 0);
					m_ToolbarControl.Name = "m_ToolbarControl";
					m_ToolbarControl.TabStop = false;
					m_ToolbarControl.TabIndex = 3;

					m_ToolbarControl.AutoScrollMargin = new System.Drawing.Size(0,0);
					m_ToolbarControl.AutoScrollMinSize = new System.Drawing.Size(0,0);

					m_ToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
					m_ToolbarControl.Size = new Size(this.ClientRectangle.Width, 20);

					this.Controls.Add(m_ToolbarControl);
					// Index 0 moves the container to the front of the child control order, ahead
					// of the editor added by createControl.
					this.Controls.SetChildIndex(m_ToolbarControl, 0);
		
					this.Name = "MathMLControl";

					m_ToolbarControl.SizeChanged += new EventHandler(m_ToolbarControl_SizeChanged);
          
					// The master layout must be loaded before the loops below, because the
					// ToolBars collection is empty until the deserializer fills it.
					LoadLayoutAll();

					m_ToolbarControl.ReturnFocus += new ReturnFocusEventHandler(MathMLControl_ReturnFocus);
					// At run time every toolbar and drop-down toolbar reports ReturnFocus, so
					// focus goes back to the editor after any toolbar interaction. The container
					// itself is hooked in both modes.
					for(int _z = 0; _z < m_ToolbarControl.ToolBars.Count; _z++)
					{
						if(!IsDesignMode)
						{
							m_ToolbarControl.ToolBars[_z].ReturnFocus += new ReturnFocusEventHandler(MathMLControl_ReturnFocus);
						}
					}
					// Drop-down toolbars are not in ToolBars, so they are collected and wired
					// separately here and again for clicks further down.
					ToolBarCollection _tbc_a = m_ToolbarControl.GetDropDownToolBars();
					for(int _z = 0; _z < _tbc_a.Count; _z++)
					{
						if(!IsDesignMode)
						{
							_tbc_a[_z].ReturnFocus += new ReturnFocusEventHandler(MathMLControl_ReturnFocus);
						}
					}

					// In the designer the container sends design-time clicks and add/remove
					// requests here. The default snapshot is taken before the stored designer
					// layout is applied, so later saves record only differences from the master
					// layout.
					if(IsDesignMode)
					{
						m_ToolbarControl.ParentDesignMode = true;

						m_ToolbarControl.ButtonClickDesignTime += new ButtonClickDesignTimeEventHandler(this.m_ToolbarControl_ButtonClickDesignTime);
						m_ToolbarControl.AddRemoveButtonsDesignTime += new AddRemoveButtonsDesignTimeEventHandler(this.m_ToolbarControl_AddRemoveButtonsDesignTime);
						m_TBC_Default = this._ToolbarConfig_Save(false);
						m_ToolbarControl.LayoutChanged += new LayoutChangedEventHandler(m_ToolbarControl_LayoutChanged);
					}
					else
					{
						// At run time a layout change only returns focus to the editor; nothing is
						// saved.
						m_ToolbarControl.LayoutChanged += new LayoutChangedEventHandler(m_ToolbarControl_LayoutChanged_Runtime);
						m_ToolbarControl.MouseDown += new MouseEventHandler(this.m_ToolbarControl_MouseDown);
					}

		
					// Restore Toolbar Configuration
					try{ this.Load_ToolbarConfig_From_Designer(this.m_ToolbarConfig); }catch{}
					// complete and web make every toolbar design-time visible again, overriding
					// any toolbar visibility just restored from the designer layout. custom and
					// none keep the restored state.
					switch(m_ToolbarState)
					{
						case enum_Toolbar.complete:
						case enum_Toolbar.web:
							for(int _z = 0; _z < m_ToolbarControl.ToolBars.Count; _z++)
							{
								m_ToolbarControl.ToolBars[_z].DesignTimeVisible = true;
							}
							break;
					}
					// The web preset hides the File toolbar's New, Open and Save buttons. A button
					// that is already hidden is left alone.
					switch(m_ToolbarState)
					{
						case enum_Toolbar.web:
							ToolBar _tb = null;
							ButtonItem _btn = null;
					
							_tb = null;
							_tb = m_ToolbarControl.FindToolbar("TB_File");
							if(_tb != null)
							{
								_btn = _tb.Buttons["TB_File_Save"];
								if(_btn != null)
								{
									if(_btn.Visible)
									{
										_btn.DesignTimeVisible = false;
									}
								}

								_btn = null;
								_btn = _tb.Buttons["TB_File_Open"];
								if(_btn != null)
								{
									if(_btn.Visible)
									{
										_btn.DesignTimeVisible = false;
									}
								}

								_btn = null;
								_btn = _tb.Buttons["TB_File_New"];
								if(_btn != null)
								{
									if(_btn.Visible)
									{
										_btn.DesignTimeVisible = false;
									}
								}
							}
							break;
					}

					// Each toolbar is wired for runtime clicks and laid out again when the restore
					// above marked it LayoutChanged. The existing note explains why this pass is
					// needed at design time.
					try
					{
						for(int _z = 0; _z < m_ToolbarControl.ToolBars.Count; _z++)
						{	
							try
							{
								if(!IsDesignMode)
								{
									m_ToolbarControl.ToolBars[_z].ButtonClick += new Garlanix.ToolbarLib.ButtonClickEventHandler(this.CMathMLControl_Toolbar_ButtonClick);
								}

								//Event LayoutChanged is not fired when at design time a toolbar will be hidden,
								// but there are buttons already hidden from a previous session.
								// (User could not de-highlight buttons.)
								if(m_ToolbarControl.ToolBars[_z].LayoutChanged)
								{
									m_ToolbarControl.ToolBars[_z].DoLayout(false);
								}
							}
							catch
							{
							}
							// The flag is cleared whether or not the re-layout succeeded, so a
							// later pass does not lay the toolbar out again.
							try
							{
								m_ToolbarControl.ToolBars[_z].LayoutChanged = false;
							}
							catch
							{
							}
						}
					}
					catch
					{
					}

					// Buttons in drop-down toolbars raise clicks through the same handler as the
					// main toolbars.
					if(!IsDesignMode)
					{
						for(int _z=0;_z<_tbc_a.Count;_z++)
						{
							try
							{
								_tbc_a[_z].ButtonClick += new Garlanix.ToolbarLib.ButtonClickEventHandler(this.CMathMLControl_Toolbar_ButtonClick);
							}
							catch
							{
							}
						}
					}

					try{m_ToolbarControl.DoLayout();}catch{}
				}
				catch
				{
				}

				// DoLayoutComplete and the created flag run even when a step above threw, so the
				// build is never retried.
				m_ToolbarControl.DoLayoutComplete();
				m_ToolBarCreated = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Turns a toolbar action into a call on one of the forwarding methods. Actions that need
		/// data read e.Params[0], and [1] for bracket pairs, and act only when the parameter has
		/// the expected name; missing or misnamed parameters do nothing. Conversion errors are
		/// swallowed by the outer try, and unknown actions fall to default.
		/// </summary>
		private void DoToolbarAction(ButtonClick_EventArgs e)
		{
			try
			{
				string _value = "", _sColor = "";
				int _val = 0;
				switch(e.Action)
				{
					case enum_ToolbarAction.Dialog_InsertOperator:
						this.MC_dialog_Dictionary_Operators();
						break;
					case enum_ToolbarAction.Dialog_InsertSymbol:
						this.MC_dialog_Dictionary_Identifiers();
						break;
					case enum_ToolbarAction.Dialog_InsertMatrix:
						this.MC_dialog_InsertMatrix();
						break;
					case enum_ToolbarAction.Edit_Copy:
						this.MC_command_Copy();
						break;
					case enum_ToolbarAction.Edit_Cut:
						this.MC_command_Cut();
						break;
					case enum_ToolbarAction.Edit_Paste:
						this.MC_command_Paste();
						break;
					case enum_ToolbarAction.Edit_Undo:
						this.MC_command_Undo();
						break;
					case enum_ToolbarAction.Edit_Redo:
						this.MC_command_Redo();
						break;
					case enum_ToolbarAction.File_New:
						this.MC_new();
						break;
					case enum_ToolbarAction.File_Open:
						this.MC_load();
						break;
					case enum_ToolbarAction.File_Save:
						this.MC_save();
						break;
					case enum_ToolbarAction.ZoomIn:
						this.MC_ZoomIn();
						break;
					case enum_ToolbarAction.ZoomOut:
						this.MC_ZoomOut();
						break;
					case enum_ToolbarAction.InsertSpace:
						// Inserts a horizontal space as an mspace element in its own math element,
						// with the width taken from the parameter and a fixed height, without
						// validation. A Width of "1em" gives width="1em".
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Width")
							{
								_value = e.Params[0].Value;

								string mathml = "<math xmlns=\"http://www.w3.org/1998/Math/MathML\"><mspace selectRight=\"True\" width=\"" + _value + "\" height=\"0.2em\"/></math>";
								this.MC_insert_MathML(mathml, false);
							}
						}
						break;
					case enum_ToolbarAction.Format_Bold:
						this.MC_style_Bold();
						break;
					case enum_ToolbarAction.Format_Italic:
						this.MC_style_Italic();
						break;
					// SelectedValue is read as a whole percentage of the current font size, so
					// "150" calls SetFontSizePercent(150). Text that is not a number throws and is
					// swallowed.
					case enum_ToolbarAction.Format_FontSize:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "SelectedValue")
							{
								_value = e.Params[0].Value;
								_val = System.Convert.ToInt32(_value);
								SetFontSizePercent(_val);
							}
						}
						break;
					// The color arrives as "a;r;g;b", for example "255;255;0;0" for opaque red.
					// Any other number of parts is ignored, and a part outside 0 to 255 makes
					// FromArgb throw, which is swallowed.
					case enum_ToolbarAction.Format_Color:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Color")
							{
								_sColor = e.Params[0].Value;

								string[] _vparts = _sColor.Split(new char[]{';'});
								if(_vparts.Length == 4)
								{
									int _a = System.Convert.ToInt32(_vparts[0]);
									int _r = System.Convert.ToInt32(_vparts[1]);
									int _g = System.Convert.ToInt32(_vparts[2]);
									int _b = System.Convert.ToInt32(_vparts[3]);
									Color c = Color.FromArgb(_a, _r, _g, _b);
									if(c == Color.Empty)
									{
										c = Color.Black;	
									}
									this.MC_style_Color(c);
								}
							}
						}
						break;
					// Same parsing as the text color above, with white instead of black as the
					// replacement color.
					case enum_ToolbarAction.Format_BackgroundColor:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Color")
							{
								_sColor = e.Params[0].Value;

								string[] _vparts = _sColor.Split(new char[]{';'});
								if(_vparts.Length == 4)
								{
									int _a = System.Convert.ToInt32(_vparts[0]);
									int _r = System.Convert.ToInt32(_vparts[1]);
									int _g = System.Convert.ToInt32(_vparts[2]);
									int _b = System.Convert.ToInt32(_vparts[3]);
									Color c = Color.FromArgb(_a, _r, _g, _b);
									if(c == Color.Empty)
									{
										c = Color.White;	
									}
									this.MC_style_BackgroundColor(c);
								}
							}
						}
						break;
					// Each big-symbol action passes the entity name to the matching
					// pub_InsertBigSymbol* call, which decides where the limits go.
					case enum_ToolbarAction.BigSymbol:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertBigSymbol(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.BigSymbol_SubScript_Limits:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertBigSymbol_Sub(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.BigSymbol_SubSupScript_Limits:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertBigSymbol_SubSup(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.BigSymbol_UnderOverScript_Limits:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertBigSymbol_UnderOver(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.BigSymbol_UnderScript_Limits:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertBigSymbol_Under(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.Command_SubScript:
						this.MC_command_SubScript();
						break;
					case enum_ToolbarAction.Command_SubSupScript:
						this.MC_command_SubSupScript();
						break;
					case enum_ToolbarAction.Command_SupScript:
						this.MC_command_SupScript();
						break;
					// Symbol_Identifier inserts the entity in italic and Symbol_Identifier_Normal
					// in upright style; neither makes it bold.
					case enum_ToolbarAction.Symbol_Identifier:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insert_Entity_Identifier(e.Params[0].Value, true, false);
							}
						}
						break;
					case enum_ToolbarAction.Symbol_Identifier_Normal:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insert_Entity_Identifier(e.Params[0].Value, false, false);
							}
						}
						break;
					case enum_ToolbarAction.Symbol_Operator:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insert_Entity_Operator(e.Params[0].Value);
							}
						}
						break;
					// Same as Symbol_Operator, except that the operator is inserted bold.
					case enum_ToolbarAction.Symbol_Operator_Bold:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insert_Entity_Operator(e.Params[0].Value, true);
							}
						}
						break;
					case enum_ToolbarAction.Template_Fraction:
						this.MC_insertFraction();
						break;
					case enum_ToolbarAction.Template_Fraction_Bevelled:
						this.MC_insertFraction_Bevelled();
						break;
					// Matrix buttons have fixed sizes, given as rows and then columns.
					case enum_ToolbarAction.Template_Matrix_21:
						this.MC_insert_Matrix(2,1);
						break;
					case enum_ToolbarAction.Template_Matrix_22:
						this.MC_insert_Matrix(2,2);
						break;
					case enum_ToolbarAction.Template_Matrix_31:
						this.MC_insert_Matrix(3,1);
						break;
					case enum_ToolbarAction.Template_Matrix_33:
						this.MC_insert_Matrix(3,3);
						break;
					case enum_ToolbarAction.Template_Matrix_41:
						this.MC_insert_Matrix(4,1);
						break;
					case enum_ToolbarAction.Template_Matrix_44:
						this.MC_insert_Matrix(4,4);
						break;
					case enum_ToolbarAction.Template_OverScript:
						this.MC_insertOverScript();
						break;
					// Needs two parameters, both named Entity: the left bracket first, then the
					// right. The pair is always inserted stretchy.
					case enum_ToolbarAction.Template_PairOfBrackets:
						if(e.Params != null && e.Params.Count > 1)
						{
							if(e.Params[0].Name == "Entity" && e.Params[1].Name == "Entity")
							{
								MC_insertBrackets(e.Params[0].Value, e.Params[1].Value, true);
							}
						}
						break;
					case enum_ToolbarAction.Template_Root:
						this.MC_insertRoot();
						break;
					case enum_ToolbarAction.Template_SquareRoot:
						this.MC_insertSqrt();
						break;
					case enum_ToolbarAction.Template_Stretchy_Base_OverScript:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertStretchyArrow_Over(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.Template_Stretchy_Base_UnderOverScript:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertStretchyArrow_UnderOver(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.Template_Stretchy_Base_UnderScript:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertStretchyArrow_Under(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.Template_Stretchy_OverScript:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertOverScriptAccent(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.Template_Stretchy_UnderScript:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertUnderScriptAccent(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.Template_SubPreScript:
						this.MC_insertPreSubScript();
						break;
					case enum_ToolbarAction.Template_SubScript:
						this.MC_insertSubScript();
						break;
					case enum_ToolbarAction.Template_SubSupPreScript:
						this.MC_insertPreSubSupScript();
						break;
					case enum_ToolbarAction.Template_SubSupScript:
						this.MC_insertSubSupScript();
						break;
					case enum_ToolbarAction.Template_SupPreScript:
						this.MC_insertPreSupScript();
						break;
					case enum_ToolbarAction.Template_SupScript:
						this.MC_insertSupScript();
						break;
					// The entity names the prime mark to attach as a superscript.
					case enum_ToolbarAction.Template_SupScript_Prime:
						if(e.Params != null && e.Params.Count > 0)
						{
							if(e.Params[0].Name == "Entity")
							{
								MC_insertPrime(e.Params[0].Value);
							}
						}
						break;
					case enum_ToolbarAction.Template_UnderOverScript:
						this.MC_insertUnderOverScript();
						break;
					case enum_ToolbarAction.Template_UnderScript:
						this.MC_insertUnderScript();
						break;
					default:
						break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the toolbar container from two manifest resources: an XML layout and a ResX-format
		/// stream of named resources such as image lists. The resources are copied into a hashtable
		/// keyed by resource name, and both go to MathMLControl_ToolbarsDeserializer. If the XML is
		/// missing or cannot be read, DocumentElement stays null and no toolbars are built.
		/// </summary>
		private void LoadLayoutAll()
		{
			XmlDocument _xml = new XmlDocument();
			Assembly _asm;
			System.IO.Stream _str = null;

			_asm = Assembly.GetExecutingAssembly();
			Hashtable _htResources = new Hashtable();

			try
			{
				// Manifest resource names carry the default namespace prefix, so the embedded file
				// is looked up as "MathMLControl.ToolbarLayoutMaster.xml".
				_str = _asm.GetManifestResourceStream("MathMLControl.ToolbarLayoutMaster.xml");
				if(_str != null)
				{
					_xml.Load(_str);
				}
			}
			catch
			{
			}
			finally
			{
				// _str is null when the resource is missing; the surrounding try absorbs the
				// failed Close.
				try{_str.Close();}catch{}
			}

			try
			{
				_str = _asm.GetManifestResourceStream("MathMLControl.ToolbarLayoutMaster.Res");
				if(_str != null)
				{
					// Every ResX entry is copied as it is read. A duplicate key makes
					// Hashtable.Add throw, which ends the read with only the entries copied so
					// far.
					System.Resources.ResXResourceReader _rsxr = new ResXResourceReader(_str);
					System.Collections.IDictionaryEnumerator id = _rsxr.GetEnumerator();
					while(id.MoveNext())
					{
						_htResources.Add(id.Key, id.Value);
					}
					_rsxr.Close();
				}
			}
			catch
			{
			}
			finally
			{
				try{_str.Close();}catch{}
			}



			if(_xml.DocumentElement != null)
			{
				// Layout is suspended and container updates are stopped during deserialization so
				// the container does not redraw once per toolbar. Tooltips are refreshed after all
				// buttons exist.
				this.SuspendLayout();
				m_ToolbarControl.StopUpdate = true;

				Garlanix.Shared.UI.MathMLControl.MathMLControl_ToolbarsDeserializer _tbsd = new Garlanix.Shared.UI.MathMLControl.MathMLControl_ToolbarsDeserializer(m_ToolbarControl);

				_tbsd.Deserialize(_xml, _htResources);
				m_ToolbarControl.RefreshTooltips();
				m_ToolbarControl.StopUpdate = false;
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Writes the current toolbars to ToolbarLayoutMaster.xml and their image lists to
		/// ToolbarLayoutMaster.Resources, both relative to the current working directory. The XML
		/// has a ToolbarConfig root with one Toolbar element per toolbar, carrying guid, offset,
		/// title, line, name and image attributes. Each Button child carries its position, image
		/// index, padding, name, tooltip and group flag, plus an optional Command with its Params.
		/// </summary>
		public void SaveLayoutAll()
		{
			String resFileName = "ToolbarLayoutMaster.Resources";
		
			ResXResourceWriter resXResourceWriter = new ResXResourceWriter(resFileName);

			XmlDocument _xml = new XmlDocument();

			XmlNode _root = _xml.CreateNode(XmlNodeType.Element, "ToolbarConfig", "");
			_xml.AppendChild(_root);

			for(int _z=0;_z<m_ToolbarControl.ToolBars.Count;_z++)
			{
				XmlNode _node = _xml.CreateNode(XmlNodeType.Element, "Toolbar", "");

				SetAttribute(_xml, _node, "guid", m_ToolbarControl.ToolBars[_z].Guid.ToString());
				SetAttribute(_xml, _node, "offset", m_ToolbarControl.ToolBars[_z].DockOffset.ToString());
				SetAttribute(_xml, _node, "title", m_ToolbarControl.ToolBars[_z].Title);
				SetAttribute(_xml, _node, "line", m_ToolbarControl.ToolBars[_z].DockLine.ToString());
				SetAttribute(_xml, _node, "name", m_ToolbarControl.ToolBars[_z].Name);
			
				// The image list is stored as a resource under the toolbar's name, and that name
				// is also written as the imgList attribute that points to it.
				if(m_ToolbarControl.ToolBars[_z].ImageList != null)
				{
					SetAttribute(_xml, _node, "imgList", m_ToolbarControl.ToolBars[_z].Name);
					SetAttribute(_xml, _node, "imgWidth", m_ToolbarControl.ToolBars[_z].ImageList.ImageSize.Width.ToString());
					SetAttribute(_xml, _node, "imgHeight", m_ToolbarControl.ToolBars[_z].ImageList.ImageSize.Height.ToString());

					resXResourceWriter.AddResource(m_ToolbarControl.ToolBars[_z].Name, m_ToolbarControl.ToolBars[_z].ImageList.ImageStream);
				}

				for(int _i=0;_i<m_ToolbarControl.ToolBars[_z].Buttons.Count;_i++)
				{
					XmlNode _nodeBtn = _xml.CreateNode(XmlNodeType.Element, "Button", "");

					// idx is the button's position in the toolbar's Buttons collection when saved.
					SetAttribute(_xml, _nodeBtn, "idx", _i.ToString());
					SetAttribute(_xml, _nodeBtn, "imgIdx", m_ToolbarControl.ToolBars[_z].Buttons[_i].ImageIndex.ToString());
					SetAttribute(_xml, _nodeBtn, "paddingLeft", m_ToolbarControl.ToolBars[_z].Buttons[_i].Padding.Left.ToString());
					SetAttribute(_xml, _nodeBtn, "paddingTop", m_ToolbarControl.ToolBars[_z].Buttons[_i].Padding.Top.ToString());
					SetAttribute(_xml, _nodeBtn, "paddingRight", m_ToolbarControl.ToolBars[_z].Buttons[_i].Padding.Right.ToString());
					SetAttribute(_xml, _nodeBtn, "paddingBottom", m_ToolbarControl.ToolBars[_z].Buttons[_i].Padding.Bottom.ToString());
					SetAttribute(_xml, _nodeBtn, "name", m_ToolbarControl.ToolBars[_z].Buttons[_i].Name);
					SetAttribute(_xml, _nodeBtn, "tooltip", m_ToolbarControl.ToolBars[_z].Buttons[_i].ToolTipText);
					SetAttribute(_xml, _nodeBtn, "beginGroup", m_ToolbarControl.ToolBars[_z].Buttons[_i].BeginGroup.ToString());

					if(m_ToolbarControl.ToolBars[_z].Buttons[_i].Command != null)
					{
						XmlNode _nodeCmd = _xml.CreateNode(XmlNodeType.Element, "Command", "");

						// Action and parameters are written only when the command's type is
						// exactly MathMLControl_Command. Any other command type produces an empty
						// Command element.
						if(m_ToolbarControl.ToolBars[_z].Buttons[_i].Command.GetType() == typeof(MathMLControl_Command))
						{
							MathMLControl_Command _cmd = (MathMLControl_Command)m_ToolbarControl.ToolBars[_z].Buttons[_i].Command;

							SetAttribute(_xml, _nodeCmd, "action", _cmd.Action.ToString());

							if(_cmd.Params.Count > 0)
							{
								XmlNode _nodeCmdParams = _xml.CreateNode(XmlNodeType.Element, "Params", "");
								for(int _q = 0; _q < _cmd.Params.Count; _q++)
								{
									XmlNode _nParam = _xml.CreateNode(XmlNodeType.Element, "Param", "");
									// Each parameter becomes a Param element with one attribute
									// named after the parameter, for example Width="1em".
									SetAttribute(_xml, _nParam, _cmd.Params[_q].Name, _cmd.Params[_q].Value);
									_nodeCmdParams.AppendChild(_nParam);
								}
								_nodeCmd.AppendChild(_nodeCmdParams);
							}
						}
						_nodeBtn.AppendChild(_nodeCmd);
					}

					_node.AppendChild(_nodeBtn);
				}
				_root.AppendChild(_node);
			}

			_xml.Save("ToolbarLayoutMaster.xml");

			// Generate writes the collected resources to the file; it must come before Close.
			resXResourceWriter.Generate();
			resXResourceWriter.Close();
		}

		/// <summary>
		/// Creates an attribute with no prefix and no namespace and appends it to the node.
		/// XmlAttributeCollection.Append replaces an existing attribute of the same name.
		/// </summary>
		private void SetAttribute(XmlDocument xmlDoc, XmlNode node, string name, string val)
		{
			XmlAttribute _a = xmlDoc.CreateAttribute("", name, "");
			_a.Value = val;
			node.Attributes.Append(_a);
		}
		#endregion

		#region Public Methods and Basic Public Properties
		/// <summary>
		/// Constructor
		/// </summary>
		public MathMLControl()
		{
			
			// Construction order: designer setup, background color, creation of the editor, then
			// subscription to each editor event by name. Each subscription has its own try,
			// because GetEvent returns null for an event the editor lacks and the AddEventHandler
			// call then throws. A missing event skips only that one handler. The outer try means
			// construction never throws.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				try{ this.BackColor = MC_BackgroundColor; }catch{}

				Assembly _callingAssembly = null;
				try
				{
					// The assembly that called this constructor, with the executing assembly,
					// becomes the two constructor arguments for the editor; either may be null.
					_callingAssembly = Assembly.GetCallingAssembly();
				}
				catch
				{
					_callingAssembly = null;
				}

				createControl(_callingAssembly);
				m_ControlLoaded = true;

				// Subscribe to events
				try
				{
					// The editor events are plain EventHandler delegates; the handlers read any
					// data from the EventArgs by reflection, because the editor's argument types
					// are not referenced here.
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnFileName_Changed");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.OnFileName_Changed));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_MouseDown");
					_ev.AddEventHandler(m_MyControl, new MouseEventHandler(this.OnMouseDown));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnTypeInfo");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.OnTypeInfo));
				}
				catch
				{
				}
				try
				{
					// The editor's KeyPress is forwarded so handlers attached to this control's
					// KeyPress see keys typed in the editor.
					EventInfo _ev = m_MyControlType.GetEvent("KeyPress");
					_ev.AddEventHandler(m_MyControl,new System.Windows.Forms.KeyPressEventHandler(this._OnKeyPress));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnValidationError");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.OnValidationError));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnGotFocus");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_GotFocus));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnLostFocus");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_LostFocus));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnUndoRedoStackChanged");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_UndoRedoStackChanged));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnSelectionChanged");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_SelectionChanged));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnCaretChanged");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_CaretChanged));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnScroll");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_Scroll));
				}
				catch
				{
				}
				try
				{
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnDragDrop");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_DragDrop));
				}
				catch
				{
				}
				try
				{
					// The editor raises this event when the formatting at the caret changes; the
					// handler updates the font-size combo box.
					EventInfo _ev = m_MyControlType.GetEvent("Event_OnUpdateToolbar");
					_ev.AddEventHandler(m_MyControl, new EventHandler(this.MathMLControl_UpdateToolbar));
				}
				catch
				{
				}

			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// Designer-generated setup: the control name and a default size of 800 by 500 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// MathMLControl
			// 
			this.Name = "MathMLControl";
			this.Size = new System.Drawing.Size(800, 500);
		}
		#endregion

		#region Overrides to Core UserControl Methods and Properties
		/// <summary>
		/// Order matters here. m_OnLoad is set first so CreateToolbarNEW and CreateInfoBox act; the
		/// design-mode flag is then passed to the editor; only after that are m_LoadComplete set
		/// and _Resize called. The first sizing therefore counts the toolbar and info box heights.
		/// Hosts then get false undo and redo events so their buttons start disabled. base.OnLoad
		/// runs last, so Load handlers see the finished control.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			this.SuspendLayout();
			try
			{
				m_OnLoad = true;
				//create toolbar
				if(this.m_ToolbarState != enum_Toolbar.none)
				{
					CreateToolbarNEW();
				}

				if(m_ShowInfobox)
				{
					try
					{
						CreateInfoBox();
						m_InfoBox.Visible = true;
					}
					catch
					{
					}
				}

				if(IsDesignMode)
				{
					try
					{
						if(m_MyControlType != null)
						{
							PropertyInfo _prop;
							Type[] _types = new Type[1];
							_types[0] = Type.GetType("System.Boolean");

							// The editor is told it runs inside a designer through its
							// ParentControl_DesignMode setter. If the editor lacks that property
							// or its setter, nothing is set.
							_prop = m_MyControlType.GetProperty("ParentControl_DesignMode");
							
							if(_prop != null)
							{
								MethodInfo _method = _prop.GetSetMethod();
								
								if(_method != null)
								{
									object[] _params = new object[1];
									_params[0] = true;

									_method.Invoke(m_MyControl, _params);
								}
							}
						}								
					}
					catch
					{
					}
				}

				m_LoadComplete = true;
				this._Resize();

				try{ m_MyControl.Focus(); }catch{}

				// These initial false events match the false starting values of
				// m_Prev_CanUndo_State and m_Prev_CanRedo_State, so the first real change is also
				// reported.
				if(m_Event_OnCanUndoChanged != null)
				{
					m_Event_OnCanUndoChanged(this, new MC_CanUndoChangedEventArgs(false));
				}
				
				if(m_Event_OnCanRedoChanged != null)
				{
					m_Event_OnCanRedoChanged(this, new MC_CanRedoChangedEventArgs(false));
				}
			}
			catch
			{
			}
			finally
			{
				this.ResumeLayout();
			}
			base.OnLoad(e);
		}
		/// <summary>
		/// Gives this assembly and subclasses access to the created flag; Show_ToolbarsConfigurator
		/// reads it to build the toolbar on demand.
		/// </summary>
		protected internal bool ToolBarCreated
		{
			get
			{
				return m_ToolBarCreated;
			}
			set
			{
				m_ToolBarCreated = value;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Places the editor, toolbar and info box inside the client area, and only after OnLoad
		/// has finished. With no toolbar, the container is removed and the editor fills the whole
		/// area above the info box, with no minimum size. With a toolbar, the container is put back
		/// at the front if needed, and the editor starts below it with width and height of at least
		/// 20 pixels. Example: 800x500, toolbar 50, info box 20 puts the editor at (0,50) with size
		/// 800x430 and the info box at y=480.
		/// </summary>
		private void _Resize()
		{
			if(m_LoadComplete)
			{
				// Sets size to ActiveX control
				int _w = 20;
				int _h = 20;

				try
				{
					this.SuspendLayout();
				}
				catch
				{
				}

				try
				{
					// MC_Toolbar returns m_ToolbarState, so this follows the current preset.
					if(this.MC_Toolbar == enum_Toolbar.none)
					{
						if(this.Controls.Contains(this.m_ToolbarControl))
						{
							this.Controls.Remove(this.m_ToolbarControl);
						}
						_w = this.Width;
						_h = this.Height;
				
						// InfoBox
						if(this.m_ShowInfobox && m_InfoBox != null)
						{
							if(m_InfoBox.Visible)
							{
								try
								{
									_h -= m_InfoBox.Height;
									// SetBounds is called only when the position or width changed,
									// to avoid extra layout and resize events.
									if(m_InfoBox.Location.X != 0
										|| m_InfoBox.Location.Y != _h
										|| m_InfoBox.Size.Width != _w)
									{
										m_InfoBox.SetBounds(0, _h, _w, m_InfoBox.Height);
									}
								}
								catch
								{
								}
							}
						}
						// The editor is sized through its pub_SetSize method and not by setting
						// its bounds here.
						this.resizeControl(0, 0, _w, _h);
					}
					else
					{
						if(!this.Controls.Contains(this.m_ToolbarControl))
						{
							this.Controls.Add(this.m_ToolbarControl);
							this.Controls.SetChildIndex(this.m_ToolbarControl, 0);
						}
						// Clamping to 20 keeps the editor at least 20 pixels in each direction
						// when the control is shorter than its toolbar.
						_w = System.Math.Max(20, this.Width);
						_h = System.Math.Max(20, this.Height - this.m_ToolbarControl.Height);
				
						// InfoBox
						if(this.m_ShowInfobox && m_InfoBox != null)
						{
							if(m_InfoBox.Visible)
							{
								try
								{
									_h -= m_InfoBox.Height;
									if(m_InfoBox.Location.X != 0
										|| m_InfoBox.Location.Y != m_ToolbarControl.Height + _h
										|| m_InfoBox.Size.Width != _w)
									{
										m_InfoBox.SetBounds(0, m_ToolbarControl.Height + _h, _w, m_InfoBox.Height);
									}
								}
								catch
								{
								}
							}
						}
						this.resizeControl(0, this.m_ToolbarControl.Height, _w, _h);
					}
				}
				catch
				{
				}
			
				// Update repaints at once, so the newly placed children do not wait for the next
				// paint message.
				this.Update();
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Calls the editor's pub_SetSize(int, int, int, int) with a position and size in this
		/// control's coordinates. It runs only once the editor is loaded and shows a message box if
		/// that method cannot be found.
		/// </summary>
		private void resizeControl(int x, int y, int w, int h)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[4];
					_types[0] = Type.GetType("System.Int32");
					_types[1] = Type.GetType("System.Int32");
					_types[2] = Type.GetType("System.Int32");
					_types[3] = Type.GetType("System.Int32");

					MethodInfo _method = m_MyControlType.GetMethod("pub_SetSize", _types);

					if(_method != null)
					{
						object[] _params = new object[4];
						_params[0] = x;
						_params[1] = y;
						_params[2] = w;
						_params[3] = h;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'SetSize()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resizing before OnLoad has finished does nothing in _Resize; the first real sizing
		/// happens at the end of OnLoad.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			//Code to call resize for COM & .NET interoperablity
			try{_Resize();}catch{}

			try
			{
				base.OnResize(e);
			}
			catch
			{
			}
			this.Update();
		}
		#endregion

		#region Private Helper methods

		private void SetFocusToMathMLEditor()
		{
			try{ m_MyControl.Focus(); }catch{}
		}

		/// <summary>
		/// Shows the editor's new file name on the info box's second line when the box is enabled,
		/// then raises MC_Event_OnFileNameChanged. The event reads MC_FileName again, so it still
		/// fires when the info box update failed.
		/// </summary>
		private void OnFileName_Changed(System.Object sender, System.EventArgs e)
		{
			string _val = "";
			try
			{
				_val = this.MC_FileName; 
				if(m_ShowInfobox)
				{
					m_InfoBox.InfoText2 = _val;
				}
			}
			catch
			{
			}
			if(m_Event_OnFileNameChanged != null)
			{
				m_Event_OnFileNameChanged(this, new MC_FileNameChangedEventArgs(MC_FileName));
			}
		}

		/// <summary>
		/// Handles mouse-down events from the editor. Any open toolbar drop-down is closed first.
		/// In the designer the click selects this control. At run time a right click, when the
		/// default context menu is off, asks the editor which commands are available and raises
		/// MC_Event_OnContextMenu. The click point is moved from editor coordinates to this
		/// control's coordinates: editor at (0,50) and click at (10,20) give (10,70).
		/// </summary>
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			if(m_ToolbarControl != null && m_ToolbarControl.DropDownHandler != null)
			{
				m_ToolbarControl.DropDownHandler.Clear();
			}
			if(this.IsDesignMode)
			{
				this.SelectControl_DesignTime(false, e);
			}
			else if(!this.MC_UseDefaultContextMenu && e.Button == MouseButtons.Right)
			{
				int _x = 0;
				int _y = 0;

				bool bCopy_Active = false;
				bool bCut_Active = false;
				bool bUndo_Active = false;
				bool bRedo_Active = false;
				bool bProp_Fraction_Active = false;
				bool bProp_Table_Active = false;
				bool bProp_Fenced_Active = false;
				bool bProp_Action_Active = false;
				bool bStyle_Active = false;
				
				try
				{
					this.MC_BeforeContextMenuOpen(ref bCopy_Active,
						ref bCut_Active,
						ref bUndo_Active,
						ref bRedo_Active,
						ref bProp_Fraction_Active,
						ref bProp_Table_Active,
						ref bProp_Fenced_Active,
						ref bProp_Action_Active,
						ref bStyle_Active);
				}
				catch
				{
				}

				try
				{
					// Adding the editor's location converts the click position from editor
					// coordinates to this control's coordinates.
					_x = m_MyControl.Location.X;
					_y = m_MyControl.Location.Y;
					if(m_Event_OnContextMenu != null)
					{
						m_Event_OnContextMenu(this, new MC_ContextMenuEventArgs(e.X + _x, e.Y + _y, 
							bCopy_Active,
							bCut_Active,
							bUndo_Active,
							bRedo_Active,
							bProp_Fraction_Active,
							bProp_Table_Active,
							bProp_Fenced_Active,
							bProp_Action_Active,
							bStyle_Active));
					}
				}
				catch
				{
				}
			}
			// This control's own MouseDown is raised with the original editor-relative arguments.
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Gets the editor assembly from AS.Get() and creates the "MathMLControl.MathMLControl"
		/// type there. It passes two constructor arguments (the calling assembly and this assembly,
		/// either possibly null), uses a case-sensitive lookup and the current culture. The created
		/// control is added undocked so _Resize can place it. Any failure leaves the editor fields
		/// null and is swallowed.
		/// </summary>
		private void createControl(Assembly callingAssembly)
		{
			try
			{
				m_ControlAssembly = AS.Get().ASSEMBLY;
				if(m_ControlAssembly != null)
				{
					object[] _tmp = new object[2];
					_tmp[0] = null;
					_tmp[1] = null;

					try
					{
						Assembly _thisAssembly = null;

						try
						{
							_thisAssembly = Assembly.GetExecutingAssembly();
						}
						catch
						{
							_thisAssembly = null;
						}

						_tmp[0] = callingAssembly;
						_tmp[1] = _thisAssembly;
					}
					catch
					{
					}


					// With BindingFlags.CreateInstance and an argument array, CreateInstance picks
					// a constructor that accepts two arguments; the null binder means the default
					// binder.
					m_MyControl = (UserControl)m_ControlAssembly.CreateInstance("MathMLControl.MathMLControl",
						false, 
						BindingFlags.CreateInstance, 
						null, 
						_tmp, 
						System.Globalization.CultureInfo.CurrentCulture, 
						null);
					
					m_MyControlType =  m_ControlAssembly.GetType("MathMLControl.MathMLControl");

					this.Controls.AddRange(new System.Windows.Forms.Control[] {this.m_MyControl});

					// The editor is not docked because its position and size come only from
					// pub_SetSize.
					m_MyControl.Dock = DockStyle.None;
					m_MyControl.TabIndex = 0;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Creates the info box in the current background color and adds it to the children without
		/// a tab stop; _Resize places it later. Before OnLoad this does nothing, so an
		/// MC_ShowInfoBox setting made earlier is applied when OnLoad calls this method.
		/// </summary>
		private void CreateInfoBox()
		{
			if(m_OnLoad)
			{
				try
				{
					m_InfoBox = new CInfoBox();
					m_InfoBox.BackColor = this.MC_BackgroundColor;

					if(!this.Controls.Contains(this.m_InfoBox))
					{
						m_InfoBox.TabStop = false;
						this.Controls.Add(m_InfoBox);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Clicking the toolbar background at run time sends focus back to the editor.
		/// </summary>
		private void m_ToolbarControl_MouseDown(object sender, MouseEventArgs e)
		{
			SetFocusToMathMLEditor();
		}

		private void MathMLControl_ReturnFocus(object sender, EventArgs e)
		{
			SetFocusToMathMLEditor();
		}
		
		/// <summary>
		/// Applies a designer layout string to the existing toolbars. External references are not
		/// resolved, because XmlResolver is null. Each Toolbar element is matched by name, and its
		/// visible, text, offset and line attributes are applied. Each Button child is matched by
		/// index, and its visible and text attributes are applied. Changing a button's visibility
		/// marks its toolbar LayoutChanged, and the caller lays out the marked toolbars. Empty or
		/// malformed XML throws in LoadXml and leaves everything unchanged.
		/// </summary>
		private void Load_ToolbarConfig_From_Designer(string sXml)
		{
			try
			{
				XmlDocument _xml = new XmlDocument();
				_xml.XmlResolver = null;
				_xml.LoadXml(sXml);
				XmlNode _node = _xml.DocumentElement;
                
				for(int _m=0;_m<_node.ChildNodes.Count;_m++)
				{
					XmlNode _subNode = _node.ChildNodes[_m];
					if(_subNode.NodeType == XmlNodeType.Element)
					{
						// Elements are compared by qualified name. The saver writes them in a
						// default namespace without a prefix, so their Name is just "Toolbar" or
						// "Button".
						if(_subNode.Name == "Toolbar")
						{
							XmlNode _nAttr = null;
							_nAttr = null;

							//Get ToolBar
							Garlanix.ToolbarLib.ToolBar _tb = null;

							string _s = "";
							try
							{
								_nAttr = _subNode.Attributes.GetNamedItem("name", "");
								if(_nAttr != null)
								{
									_s = _nAttr.Value;

									// The stored name drops the "TB_" prefix, so it is added back:
									// "File" becomes "TB_File", "TB_File" stays as it is, and a
									// name of three characters or fewer always gets the prefix.
									if(_s.Length > 3)
									{
										if(_s.Substring(0,3) != "TB_")
										{
											_s = "TB_" + _s;
										}
									}
									else
									{
										_s = "TB_" + _s;
									}
									_tb = m_ToolbarControl.ToolBars[_s];
								}
							}
							catch
							{
							}
							if(_tb != null)
							{
								// The flag is reset first, so only visibility changes from this
								// XML mark the toolbar for re-layout.
								_tb.LayoutChanged = false;

								_nAttr = _subNode.Attributes.GetNamedItem("visible", "");
								if(_nAttr != null)
								{
									_tb.DesignTimeVisible = System.Convert.ToBoolean(_nAttr.Value);
								}
								_nAttr = null;
								_nAttr = _subNode.Attributes.GetNamedItem("text", "");
								if(_nAttr != null)
								{
									string _title = "";
									_title = _nAttr.Value;
									// "@@NULL" stands for an explicitly empty title. The snapshot
									// stores it in place of an empty string, and it is turned back
									// into an empty string here.
									if(_title == "@@NULL")
									{
										_tb.Title = "";	
									}
									else
									{
										_tb.Title = _title;	
									}
								}
								_nAttr = null;
								_nAttr = _subNode.Attributes.GetNamedItem("offset", "");
								if(_nAttr != null)
								{
									_tb.DockOffset = System.Convert.ToInt32(_nAttr.Value);
								}
								_nAttr = null;
								_nAttr = _subNode.Attributes.GetNamedItem("line", "");
								if(_nAttr != null)
								{
									_tb.DockLine = System.Convert.ToInt32(_nAttr.Value);
									// The preferred dock line is set too, so the container keeps
									// the toolbar on that line when it rearranges toolbars.
									_tb.Prefered_DockLine = System.Convert.ToInt32(_nAttr.Value);
								}
								
								//Buttons
								for(int _mm=0;_mm<_subNode.ChildNodes.Count;_mm++)
								{
									XmlNode _subSubNode = null;
									_subSubNode = _subNode.ChildNodes[_mm];
									if(_subSubNode != null && _subSubNode.NodeType == XmlNodeType.Element)
									{
										if(_subSubNode.Name == "Button")
										{
											int _index=-1;
											_nAttr = null;
											_nAttr = _subSubNode.Attributes.GetNamedItem("index", "");
											if(_nAttr != null)
											{
												_index = System.Convert.ToInt32(_nAttr.Value);
											}
											// An index that is missing, negative or past the last
											// button makes the element be skipped.
											if(_index >= 0 && _index < _tb.Buttons.Count)
											{
												_nAttr = null;
												_nAttr = _subSubNode.Attributes.GetNamedItem("visible", "");
												if(_nAttr != null)
												{
													bool _v = true;
													_v = System.Convert.ToBoolean(_nAttr.Value);

													if(_v != _tb.Buttons[_index].DesignTimeVisible)
													{
														_tb.Buttons[_index].DesignTimeVisible = _v;
														_tb.LayoutChanged = true;
													}
												}

												_nAttr = null;
												_nAttr = _subSubNode.Attributes.GetNamedItem("text", "");
												if(_nAttr != null)
												{
													_tb.Buttons[_index].ToolTipText = _nAttr.Value;
												}
											}
										}
									}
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

		/// <summary>
		/// Applies a runtime layout string produced by Save_ToolbarConfig_To_RuntimeLayout. The
		/// parsing and name matching are the same as for the designer layout. Only Visible (not the
		/// design-time visibility), offset, line and button visibility are applied; text attributes
		/// are ignored. Updates are stopped while the XML is applied, then the marked toolbars and
		/// the container are laid out again.
		/// </summary>
		private void Load_ToolbarConfig_From_RuntimeLayout(string sXml)
		{
			try
			{
				if(m_ToolbarControl != null)
				{
					m_ToolbarControl.StopUpdate = true;

					try
					{
						XmlDocument _xml = new XmlDocument();
						_xml.XmlResolver = null;
						_xml.LoadXml(sXml);
						XmlNode _node = null;
						XmlNode _nodeSub = null;
						_node = _xml.DocumentElement;
                
						if(_node != null)
						{
							for(int _m=0;_m<_node.ChildNodes.Count;_m++)
							{
								_nodeSub = _node.ChildNodes[_m];
								if(
									_nodeSub != null 
									&& _nodeSub.NodeType == XmlNodeType.Element)
								{
									if(_nodeSub.Name == "Toolbar")
									{
										XmlNode _nAttr = null;
										_nAttr = null;

										//Get ToolBar
										Garlanix.ToolbarLib.ToolBar _tb = null;

										string _s = "";
										try
										{
											_nAttr = _nodeSub.Attributes.GetNamedItem("name", "");
											if(_nAttr != null)
											{
												_s = _nAttr.Value;

												if(_s.Length > 3)
												{
													if(_s.Substring(0,3) != "TB_")
													{
														_s = "TB_" + _s;
													}
												}
												else
												{
													_s = "TB_" + _s;
												}
												_tb = m_ToolbarControl.ToolBars[_s];
											}
										}
										catch
										{
										}
										if(_tb != null)
										{
											_tb.LayoutChanged = false;

											_nAttr = _nodeSub.Attributes.GetNamedItem("visible", "");
											if(_nAttr != null)
											{
												_tb.Visible = System.Convert.ToBoolean(_nAttr.Value);
											}
											_nAttr = null;
											_nAttr = _nodeSub.Attributes.GetNamedItem("offset", "");
											if(_nAttr != null)
											{
												_tb.DockOffset = System.Convert.ToInt32(_nAttr.Value);
											}
											_nAttr = null;
											_nAttr = _nodeSub.Attributes.GetNamedItem("line", "");
											if(_nAttr != null)
											{
												_tb.DockLine = System.Convert.ToInt32(_nAttr.Value);
												_tb.Prefered_DockLine = System.Convert.ToInt32(_nAttr.Value);
											}
									
											//Buttons
											for(int _mm=0;_mm<_nodeSub.ChildNodes.Count;_mm++)
											{
												XmlNode _subSubNode = null;
												_subSubNode = _nodeSub.ChildNodes[_mm];
												if(_subSubNode != null 
													&& _subSubNode.NodeType == XmlNodeType.Element)
												{
													if(_subSubNode.Name == "Button")
													{
														int _index=-1;
														_nAttr = null;
														_nAttr = _subSubNode.Attributes.GetNamedItem("index", "");
														if(_nAttr != null)
														{
															_index = System.Convert.ToInt32(_nAttr.Value);
														}
														if(_index >= 0 && _index < _tb.Buttons.Count)
														{
															_nAttr = null;
															_nAttr = _subSubNode.Attributes.GetNamedItem("visible", "");
															if(_nAttr != null)
															{
																bool _v = true;
																_v = System.Convert.ToBoolean(_nAttr.Value);

																// A button is changed, and its toolbar marked, only
																// when the requested value differs from the button's
																// design-time visibility.
																if(_v != _tb.Buttons[_index].DesignTimeVisible)
																{
																	_tb.Buttons[_index].Visible = _v;
																	_tb.LayoutChanged = true;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					catch
					{
					}

					// Updates are turned back on before the layout pass, so the DoLayout calls
					// below take effect.
					m_ToolbarControl.StopUpdate = false;
					
					// Update all
					try
					{
						for(int _m=0;_m<m_ToolbarControl.ToolBars.Count;_m++)
						{
							try
							{
								if(m_ToolbarControl.ToolBars[_m].LayoutChanged)
								{
									m_ToolbarControl.ToolBars[_m].DoLayout(false);
								}
							}
							catch
							{
							}
							try
							{
								m_ToolbarControl.ToolBars[_m].LayoutChanged = false;
							}
							catch
							{
							}
						}
					}
					catch
					{
					}

					try{m_ToolbarControl.DoLayout();}catch{}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the designer layout string by comparing every toolbar with the default snapshot
		/// in m_TBC_Default, found by Guid. A Toolbar element is written only when something
		/// differs, and it carries the name plus only the changed attributes: visible, text, offset
		/// or line. Buttons whose tooltip or visibility changed get their own element with their
		/// index. Returns an empty string when an exception occurs.
		/// </summary>
		private string Save_ToolbarConfig_To_Designer()
		{
			string _sXml = "";
			try
			{
				XmlDocument _xml = new XmlDocument();
					
				XmlNode _root = _xml.CreateNode(XmlNodeType.Element, "ToolbarLayout", "http://layouts.example/MC/ToolbarLayout/Designtime");
				_xml.AppendChild(_root);

				for(int _z=0;_z<m_ToolbarControl.ToolBars.Count;_z++)
				{
					string _titleNow = "";
					string _titleDt = "";
					bool _visbileNow = true;
					bool _visbileDt = true;

					int _tbOffsetNow = 0;
					int _tbOffsetDt = 0;

					int _tbDockLineNow = 0;
					int _tbDockLineDt = 0;
							
					_titleNow = m_ToolbarControl.ToolBars[_z].Title;
					_visbileNow = m_ToolbarControl.ToolBars[_z].DesignTimeVisible;
					_tbOffsetNow = m_ToolbarControl.ToolBars[_z].DockOffset;
					_tbDockLineNow = m_ToolbarControl.ToolBars[_z].DockLine;
					// Empty titles are compared as "@@NULL", the form the snapshot stores, so an
					// unchanged empty title does not count as a change.
					if(_titleNow.Length == 0)
					{
						_titleNow = "@@NULL";
					}

					CTBC_Toolbar _tbcTool = null;
					// Toolbars with no entry in the snapshot are skipped entirely.
					_tbcTool = m_TBC_Default.Toolbars[m_ToolbarControl.ToolBars[_z].Guid];
					if(_tbcTool != null)
					{
						_titleDt = _tbcTool.Text;
						_visbileDt = _tbcTool.Visible;
						_tbOffsetDt = _tbcTool.DockOffset;
						_tbDockLineDt = _tbcTool.DockLine;

						XmlNode _node = null;
						if(_titleNow != _titleDt || _visbileNow != _visbileDt || _tbOffsetNow != _tbOffsetDt || _tbDockLineNow != _tbDockLineDt)
						{
							_node = _xml.CreateNode(XmlNodeType.Element, "Toolbar", "http://layouts.example/MC/ToolbarLayout/Designtime");
							XmlAttribute _a = _xml.CreateAttribute("", "name", "");
							string _sIndex = "";
							_sIndex = m_ToolbarControl.ToolBars[_z].Name;
							// The "TB_" prefix is dropped when saving and added back by the
							// loaders: "TB_File" is stored as "File".
							if(_sIndex.Length > 3 && _sIndex.Substring(0,3) == "TB_")
							{
								_sIndex = _sIndex.Substring(3,_sIndex.Length-3);
							}
							_a.Value = _sIndex;
							_node.Attributes.Append(_a);
							if(_visbileNow != _visbileDt)
							{
								_a = _xml.CreateAttribute("", "visible", "");
								if(m_ToolbarControl.ToolBars[_z].DesignTimeVisible)
								{
									_a.Value = "true";
								}
								else
								{
									_a.Value = "false";
								}
								_node.Attributes.Append(_a);
							}
							if(_titleNow != _titleDt)
							{
								_a = _xml.CreateAttribute("", "text", "");
								_a.Value = m_ToolbarControl.ToolBars[_z].Title;
								_node.Attributes.Append(_a);
							}
							if(_tbOffsetNow != _tbOffsetDt)
							{
								_a = _xml.CreateAttribute("", "offset", "");
								_a.Value = m_ToolbarControl.ToolBars[_z].DockOffset.ToString();
								_node.Attributes.Append(_a);
							}
							if(_tbDockLineNow != _tbDockLineDt)
							{
								_a = _xml.CreateAttribute("", "line", "");
								_a.Value = m_ToolbarControl.ToolBars[_z].DockLine.ToString();
								_node.Attributes.Append(_a);
							}
						}

						for(int _i=0;_i<m_ToolbarControl.ToolBars[_z].Buttons.Count;_i++)
						{
							string _tooltipNow = "";
							string _tooltipDt = "";
							_visbileNow = true;
							_visbileDt = true;

							_tooltipNow = m_ToolbarControl.ToolBars[_z].Buttons[_i].ToolTipText;
							_visbileNow = m_ToolbarControl.ToolBars[_z].Buttons[_i].DesignTimeVisible;
							if(_tooltipNow.Length == 0)
							{
								_tooltipNow = "@@NULL";
							}

							// The snapshot's button is matched by position. This requires its
							// button list to be in the same order, which holds because
							// _ToolbarConfig_Save builds it from the same toolbar in index order.
							_tooltipDt = _tbcTool.Buttons[_i].ToolTipText;
							_visbileDt = _tbcTool.Buttons[_i].Visible;

							if(_tooltipNow != _tooltipDt || _visbileNow != _visbileDt)
							{
								XmlNode _nodeButton = null;
								_nodeButton = _xml.CreateNode(XmlNodeType.Element, "Button", "http://layouts.example/MC/ToolbarLayout/Designtime");
								XmlAttribute _a = null;

								// When the toolbar's own attributes are unchanged, its element is
								// created only when the first changed button is found, and then
								// carries only the name.
								if(_node == null)
								{
									_node = _xml.CreateNode(XmlNodeType.Element, "Toolbar", "");
									_a = _xml.CreateAttribute("", "name", "");
									string _sIndex = "";
									_sIndex = m_ToolbarControl.ToolBars[_z].Name;
									if(_sIndex.Length > 3 && _sIndex.Substring(0,3) == "TB_")
									{
										_sIndex = _sIndex.Substring(3,_sIndex.Length-3);
									}
									_a.Value = _sIndex;
									_node.Attributes.Append(_a);
								}
								_a = _xml.CreateAttribute("", "index", "");
								_a.Value = _i.ToString();
								_nodeButton.Attributes.Append(_a);
								if(_tooltipNow != _tooltipDt)		// Tooltip changed
								{
									_a = _xml.CreateAttribute("", "text", "");
									_a.Value = m_ToolbarControl.ToolBars[_z].Buttons[_i].ToolTipText;
									_nodeButton.Attributes.Append(_a);
								}
								if(_visbileNow != _visbileDt)		// Visible changed
								{
									_a = _xml.CreateAttribute("", "visible", "");
									if(m_ToolbarControl.ToolBars[_z].Buttons[_i].DesignTimeVisible)
									{
										_a.Value = "true";
									}
									else
									{
										_a.Value = "false";
									}
									_nodeButton.Attributes.Append(_a);
								}
								_node.AppendChild(_nodeButton);
							}
						}
						if(_node != null)
						{
							_root.AppendChild(_node);
						}
					}
				}	// Next Toolbar

				_sXml = _xml.OuterXml;
				// Existing apostrophes are escaped first, then every double quote becomes an
				// apostrophe, so the result contains no double quotes: name="File" becomes
				// name='File'.
				_sXml = _sXml.Replace("'", "&apos;").Replace("\"","'");
			}
			catch
			{
			}

			return _sXml;
		}

		/// <summary>
		/// Writes the full runtime state of every toolbar that is visible at design time: name,
		/// visible, offset and line. Buttons appear only when they are visible at design time but
		/// hidden now, and always with visible="false". Toolbars and buttons hidden at design time
		/// are left out, because the user could not change them at run time. Quotes are swapped the
		/// same way as in the designer format, and a missing container gives just the root element.
		/// </summary>
		private string Save_ToolbarConfig_To_RuntimeLayout()
		{
			string _sXml = "";
			try
			{
				XmlDocument _xml = new XmlDocument();
					
				XmlNode _root = _xml.CreateNode(XmlNodeType.Element, "ToolbarLayout", "http://layouts.example/MC/ToolbarLayout/Runtime");
				_xml.AppendChild(_root);

				if(m_ToolbarControl != null)
				{
					for(int _z=0;_z<m_ToolbarControl.ToolBars.Count;_z++)
					{
						if(m_ToolbarControl.ToolBars[_z].DesignTimeVisible)
						{
							bool _visbileNow = true;

							int _tbOffsetNow = 0;

							int _tbDockLineNow = 0;
							
							_visbileNow = m_ToolbarControl.ToolBars[_z].Visible;
							_tbOffsetNow = m_ToolbarControl.ToolBars[_z].DockOffset;
							_tbDockLineNow = m_ToolbarControl.ToolBars[_z].DockLine;

							XmlNode _node = null;
							_node = _xml.CreateNode(XmlNodeType.Element, "Toolbar", "http://layouts.example/MC/ToolbarLayout/Runtime");
							XmlAttribute _a = _xml.CreateAttribute("", "name", "");
							string _sIndex = "";
							_sIndex = m_ToolbarControl.ToolBars[_z].Name;
							if(_sIndex.Length > 3 && _sIndex.Substring(0,3) == "TB_")
							{
								_sIndex = _sIndex.Substring(3,_sIndex.Length-3);
							}
							_a.Value = _sIndex;
							_node.Attributes.Append(_a);
							_a = _xml.CreateAttribute("", "visible", "");
							if(m_ToolbarControl.ToolBars[_z].Visible)
							{
								_a.Value = "true";
							}
							else
							{
								_a.Value = "false";
							}
							_node.Attributes.Append(_a);
							_a = _xml.CreateAttribute("", "offset", "");
							_a.Value = m_ToolbarControl.ToolBars[_z].DockOffset.ToString();
							_node.Attributes.Append(_a);
							_a = _xml.CreateAttribute("", "line", "");
							_a.Value = m_ToolbarControl.ToolBars[_z].DockLine.ToString();
							_node.Attributes.Append(_a);

							for(int _i=0;_i<m_ToolbarControl.ToolBars[_z].Buttons.Count;_i++)
							{
								if(m_ToolbarControl.ToolBars[_z].Buttons[_i].DesignTimeVisible
									&& !m_ToolbarControl.ToolBars[_z].Buttons[_i].Visible)
								{
									XmlNode _nodeButton = null;
									_nodeButton = _xml.CreateNode(XmlNodeType.Element, "Button", "http://layouts.example/MC/ToolbarLayout/Runtime");

									_a = _xml.CreateAttribute("", "index", "");
									_a.Value = _i.ToString();
									_nodeButton.Attributes.Append(_a);
									_a = _xml.CreateAttribute("", "visible", "");
									_a.Value = "false";
									_nodeButton.Attributes.Append(_a);
									_node.AppendChild(_nodeButton);
								}
							}
							if(_node != null)
							{
								_root.AppendChild(_node);
							}
						}
					}	// Next Toolbar
				}
				_sXml = _xml.OuterXml;
				_sXml = _sXml.Replace("'", "&apos;").Replace("\"","'");
			}
			catch
			{
			}

			return _sXml;
		}


		/// <summary>
		/// Calls the editor's pub_SetStyleRelativeFontSize(int) with a whole percentage, for
		/// example 150 from the font-size combo box.
		/// </summary>
		private void SetFontSizePercent(int percentage)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.Int32");

					MethodInfo _method = m_MyControlType.GetMethod("pub_SetStyleRelativeFontSize", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = percentage;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_SetStyleRelativeFontSize()' not found.");
					}
				}
			}
			catch
			{
			}
		}
        
		/// <summary>
		/// Turns the XML into a CTBC object through its Xml setter and then applies it with the
		/// overload below.
		/// </summary>
		private void ToolbarConfig_Load(string ToolbarConfig)
		{
			try
			{
				CTBC _tbc = new CTBC();
				_tbc.Xml = ToolbarConfig;

				this.ToolbarConfig_Load(_tbc);
			}
			catch
			{
			}
		}
		private void ToolbarConfig_Load(CTBC TBC)
		{
			try
			{
				m_ToolbarControl.StopUpdate = true;
				try
				{
					for(int _i=0;_i<m_ToolbarControl.ToolBars.Count;_i++)
					{
						//Get Toolbar
						CTBC_Toolbar _tb = null;
						_tb = TBC.Toolbars[m_ToolbarControl.ToolBars[_i].Guid];

						if(_tb != null)
						{
							//set offset
							m_ToolbarControl.ToolBars[_i].DockOffset = _tb.DockOffset;
							// The dock line and the preferred dock line change together, and only
							// when the line actually differs.
							if(m_ToolbarControl.ToolBars[_i].DockLine != _tb.DockLine)
							{
								m_ToolbarControl.ToolBars[_i].DockLine = _tb.DockLine;
								m_ToolbarControl.ToolBars[_i].Prefered_DockLine = _tb.DockLine;
							}
											
							// Sets visibility
							if(m_ToolbarControl.ToolBars[_i].DesignTimeVisible != _tb.Visible)
							{
								m_ToolbarControl.ToolBars[_i].DesignTimeVisible = _tb.Visible;	
								m_ToolbarControl.ToolBars[_i].LayoutChanged = true;
							}

							// Title
							if(_tb.Text == "@@NULL")
							{
								if(m_ToolbarControl.ToolBars[_i].Title != "")
								{
									m_ToolbarControl.ToolBars[_i].Title = "";
								}
							}
							else
							{
								if(m_ToolbarControl.ToolBars[_i].Title != _tb.Text)
								{
									m_ToolbarControl.ToolBars[_i].Title = _tb.Text;
								}
							}

							for(int _m=0;_m<_tb.Buttons.Count;_m++)
							{
								try
								{
									if(m_ToolbarControl.ToolBars[_i].Buttons[_tb.Buttons[_m].Index].DesignTimeVisible != _tb.Buttons[_m].Visible)
									{
										m_ToolbarControl.ToolBars[_i].Buttons[_tb.Buttons[_m].Index].DesignTimeVisible = _tb.Buttons[_m].Visible;	
										m_ToolbarControl.ToolBars[_i].LayoutChanged = true;
									}
								}
								catch
								{
								}

								// ToolTipText
								try
								{
									if(_tb.Buttons[_m].ToolTipText == "@@NULL")
									{
										if(m_ToolbarControl.ToolBars[_i].Buttons[_tb.Buttons[_m].Index].ToolTipText != "")
										{
											m_ToolbarControl.ToolBars[_i].Buttons[_tb.Buttons[_m].Index].ToolTipText = "";
										}
									}
									else
									{
										if(m_ToolbarControl.ToolBars[_i].Buttons[_tb.Buttons[_m].Index].ToolTipText != _tb.Buttons[_m].ToolTipText)
										{
											m_ToolbarControl.ToolBars[_i].Buttons[_tb.Buttons[_m].Index].ToolTipText = _tb.Buttons[_m].ToolTipText;
										}
									}
								}
								catch
								{
								}
							}
						}
					}
				}
				catch
				{
				}

				m_ToolbarControl.StopUpdate = false;

				//Update Layout
				for(int _z=0;_z<m_ToolbarControl.ToolBars.Count;_z++)
				{
					if(m_ToolbarControl.ToolBars[_z].LayoutChanged)
					{
						m_ToolbarControl.ToolBars[_z].LayoutChanged = false;	
						try{m_ToolbarControl.ToolBars[_z].DoLayout();}catch{}
					}
				}
				try{m_ToolbarControl.DoLayout();}catch{}
			}
			catch
			{
			}
		}

		private CTBC _ToolbarConfig_Save(bool bImageList)
		{
			CTBC _tbc = null;

			try
			{
				_tbc = new CTBC();

				for(int _i=0;_i<m_ToolbarControl.ToolBars.Count;_i++)
				{
					CTBC_Toolbar _t = null;
					_t = new CTBC_Toolbar();
					_t.Visible = m_ToolbarControl.ToolBars[_i].DesignTimeVisible;
					_t.Guid = m_ToolbarControl.ToolBars[_i].Guid;
					_t.Name = m_ToolbarControl.ToolBars[_i].Name;

					if(m_ToolbarControl.ToolBars[_i].Title.Length == 0)
					{
						_t.Text = "@@NULL";
					}
					else
					{
						_t.Text = m_ToolbarControl.ToolBars[_i].Title;
					}

					_t.DockOffset = m_ToolbarControl.ToolBars[_i].DockOffset;
					_t.DockLine = m_ToolbarControl.ToolBars[_i].DockLine;
					if(bImageList)
					{
						_t.ImageList = m_ToolbarControl.ToolBars[_i].ImageList;
					}

					for(int _m=0;_m<m_ToolbarControl.ToolBars[_i].Buttons.Count;_m++)
					{
						CTBC_Button _b = new CTBC_Button();
						_b.Index = _m;
						_b.Visible = m_ToolbarControl.ToolBars[_i].Buttons[_m].DesignTimeVisible;
						if(m_ToolbarControl.ToolBars[_i].Buttons[_m].ToolTipText.Length == 0)
						{
							_b.ToolTipText = "@@NULL";
						}
						else
						{
							_b.ToolTipText = m_ToolbarControl.ToolBars[_i].Buttons[_m].ToolTipText;
						}

						if(bImageList)
						{
							ButtonItem _btn = null;
							try
							{
								// Only ButtonItem buttons have an image index copied; other item
								// types keep the default value.
								_btn = (ButtonItem)m_ToolbarControl.ToolBars[_i].Buttons[_m];
							}
							catch
							{
								_btn = null;
							}
							if(_btn != null)
							{
								_b.ImageIndex = _btn.ImageIndex;
							}
						}

						_t.Buttons.Add(_b);
					}

					_tbc.Toolbars.Add(_t);
				}
			}
			catch
			{
				_tbc = null;
			}
			return _tbc;
		}

		/// <summary>
		/// Serializes a snapshot without image lists to its XML form.
		/// </summary>
		private string ToolbarConfig_Save()
		{				
			string _sXml = "";

			CTBC _tbc = this._ToolbarConfig_Save(false);

			_sXml = _tbc.Xml;

			return _sXml;
		}
		#endregion


		#region DesignTime Toolbar Layout
		/// <summary>
		/// True only when the control is sited and the site reports design mode; any exception
		/// while checking gives false.
		/// </summary>
		private bool IsDesignMode
		{
			get
			{
				try
				{
					if(this.Site != null && this.Site.DesignMode)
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

		/// <summary>
		/// Tells the designer the control changed, inside a designer transaction, so the designer
		/// treats it as modified and serializes it again.
		/// </summary>
		private void ToolbarVisibleChanged()
		{
			try
			{
				if(IsDesignMode)
				{
					System.ComponentModel.Design.IDesignerHost host = (System.ComponentModel.Design.IDesignerHost)GetService(typeof(System.ComponentModel.Design.IDesignerHost));
					System.ComponentModel.Design.DesignerTransaction ActiveTransaction = null;
					System.ComponentModel.Design.IComponentChangeService cs = (System.ComponentModel.Design.IComponentChangeService)this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService));

					ActiveTransaction = host.CreateTransaction("ToolbarVisible Changed");
					cs.OnComponentChanging(this,null);
					cs.OnComponentChanged(this, null, null, null);
					ActiveTransaction.Commit();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// After load, and only in the designer, builds the current difference XML. When it differs
		/// from the stored string it stores the new value through MC_ToolbarLayout_Designtime and
		/// reports a component change. Comparing first keeps layouts that did not really change
		/// from marking the form as modified.
		/// </summary>
		private void LayoutChanged()
		{
			try
			{
				if(this.m_LoadComplete)
				{
					if(this.IsDesignMode)
					{
						string _s = "";
						_s = Save_ToolbarConfig_To_Designer();
						if(_s != this.m_ToolbarConfig)
						{
							MC_ToolbarLayout_Designtime = _s;
							System.ComponentModel.Design.IDesignerHost host = (System.ComponentModel.Design.IDesignerHost)GetService(typeof(System.ComponentModel.Design.IDesignerHost));
							System.ComponentModel.Design.DesignerTransaction ActiveTransaction = null;
							System.ComponentModel.Design.IComponentChangeService cs = (System.ComponentModel.Design.IComponentChangeService)this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
				
							ActiveTransaction = host.CreateTransaction("Layout Changed");
							cs.OnComponentChanging(this,null);
							cs.OnComponentChanged(this, null, null, null);
							ActiveTransaction.Commit();
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the toolbar configurator without a preselected toolbar.
		/// </summary>
		protected internal void Show_ToolbarsConfigurator()
		{
			Show_ToolbarsConfigurator(null);
		}

		/// <summary>
		/// Builds the toolbar if needed, takes a snapshot with images and shows CDlgToolbarConfig
		/// as a modal dialog. When the user confirms and the resulting XML is non-empty and differs
		/// from the starting XML, the preset becomes custom, the new configuration is applied and
		/// LayoutChanged stores it for the designer. The dialog is disposed in every case.
		/// </summary>
		private void Show_ToolbarsConfigurator(Garlanix.ToolbarLib.ToolBar toolbar)
		{
			if(!this.ToolBarCreated)
			{
				this.CreateToolbarNEW();
			}

			string _sXmlInit = "";
			
			CTBC _tbcInit = this._ToolbarConfig_Save(true);
			_sXmlInit = _tbcInit.Xml;

			if(_tbcInit != null)
			{
				CDlgToolbarConfig _dlg = new Garlanix.ToolbarLib.CDlgToolbarConfig(_tbcInit, toolbar);
				try
				{
					_dlg.ShowDialog();
					if(_dlg.OK)
					{
						string _sXmlNew = "";
						_sXmlNew = _dlg.TBConfig.Xml;

						if(_sXmlNew.Length > 0 && _sXmlNew != _sXmlInit)
						{
							// The field is set directly, bypassing the MC_Toolbar setter, so the
							// web or complete preset is not reapplied over the user's choices.
							this.m_ToolbarState = enum_Toolbar.custom;

							this.m_ToolbarControl.SuspendLayout();
							try
							{
								ToolbarConfig_Load(_dlg.TBConfig);
							}
							catch
							{
							}
							this.m_ToolbarControl.ResumeLayout();
							this.Update();
							LayoutChanged();
						}
					}
				}
				catch
				{
				}
				finally
				{
					try{_dlg.Dispose();}catch{}
				}
			}
		}

		/// <summary>
		/// In the designer, makes this control the selected component through ISelectionService, so
		/// clicks on the editor or toolbar select the host control rather than its children. A
		/// right click on the toolbar also opens the configurator.
		/// </summary>
		private void SelectControl_DesignTime(bool bToolbar, MouseEventArgs e)
		{
			try
			{
				if(this.IsDesignMode)
				{
					System.ComponentModel.Design.ISelectionService _iss;

					ArrayList _list = new ArrayList();

					_iss = (System.ComponentModel.Design.ISelectionService)GetService(typeof(System.ComponentModel.Design.ISelectionService));

					if(_iss != null)
					{							
						_list = new ArrayList();
						_list.Add(this);
						_iss.SetSelectedComponents(_list);
					}
				}
			}
			catch
			{
			}
			
			try
			{
				if(this.IsDesignMode)
				{
					if(bToolbar && e.Button == MouseButtons.Right)
					{
						this.Show_ToolbarsConfigurator();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Design-time layout changes are saved only after load, so the layout built during OnLoad
		/// is not recorded as a user change.
		/// </summary>
		private void m_ToolbarControl_LayoutChanged(object sender, System.EventArgs e)
		{
			if(m_LoadComplete)
			{
				LayoutChanged();
			}
		}

		private void m_ToolbarControl_LayoutChanged_Runtime(object sender, System.EventArgs e)
		{
			SetFocusToMathMLEditor();
		}

		/// <summary>
		/// A design-time click on a toolbar button selects the control and, on a right click, opens
		/// the configurator.
		/// </summary>
		private void m_ToolbarControl_ButtonClickDesignTime(object sender, MouseEventArgs e)
		{
			this.SelectControl_DesignTime(true, e);
		}

		/// <summary>
		/// A design-time add/remove-buttons request opens the configurator with the toolbar that
		/// sent it preselected.
		/// </summary>
		private void m_ToolbarControl_AddRemoveButtonsDesignTime(object sender, System.EventArgs e)
		{
			try
			{
				if(this.IsDesignMode)
				{
					Garlanix.ToolbarLib.ToolBar _tb = null;
					_tb = (Garlanix.ToolbarLib.ToolBar)sender;
					if(_tb != null)
					{
						Show_ToolbarsConfigurator(_tb);
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region MathMLControl-Events

		/// <summary>
		/// Reads the FontSize string from the editor's event data by reflection and shows it in the
		/// TB_Formatting_FontSize item. This happens only when the toolbar exists and both the
		/// toolbar and the item are visible, and only if the item's type is exactly ComboBoxItem.
		/// </summary>
		private void MathMLControl_UpdateToolbar(object sender, System.EventArgs e)
		{
			string _val = "";
            
			try
			{
				_val = (string)e.GetType().GetProperty("FontSize").GetValue(e, null);

				if(this.m_ToolbarState != enum_Toolbar.none)
				{
					if(m_ToolbarControl != null && m_ToolbarControl.Visible && this.m_ToolBarCreated)
					{
						ToolBar _tb = m_ToolbarControl.FindToolbar("TB_Formatting");
						if(_tb != null)
						{
							if(_tb.Visible)
							{
								ButtonItem _btn = _tb.Buttons["TB_Formatting_FontSize"];
								if(_btn != null)
								{
									if(_btn.Visible)
									{
										if(_btn.GetType() == typeof(Garlanix.ToolbarLib.ComboBoxItem))
										{
											((Garlanix.ToolbarLib.ComboBoxItem)_btn).SelectedValue = _val;
											_btn.Invalidate();
										}
									}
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

		/// <summary>
		/// Fills each context-menu flag from a pub_* query on the editor. ProxyCall_Bool handles
		/// its own failures and gives false, so one missing query does not stop the others.
		/// </summary>
		private void MC_BeforeContextMenuOpen(ref bool bCopy_Active,
			ref bool bCut_Active,
			ref bool bUndo_Active,
			ref bool bRedo_Active,
			ref bool bProp_Fraction_Active,
			ref bool bProp_Table_Active,
			ref bool bProp_Fenced_Active,
			ref bool bProp_Action_Active,
			ref bool bStyle_Active)
		{
			try
			{
				bCopy_Active = this.ProxyCall_Bool("pub_CopyActive");
				bCut_Active = this.ProxyCall_Bool("pub_CutActive");
				bUndo_Active = this.ProxyCall_Bool("pub_UndoActive");
				bRedo_Active = this.ProxyCall_Bool("pub_RedoActive");
				bProp_Fraction_Active = this.ProxyCall_Bool("pub_Prop_Fraction_Active");
				bProp_Table_Active = this.ProxyCall_Bool("pub_Prop_Table_Active");
				bProp_Fenced_Active = this.ProxyCall_Bool("pub_Prop_Fenced_Active");
				bProp_Action_Active = this.ProxyCall_Bool("pub_Prop_Action_Active");
				bStyle_Active = this.ProxyCall_Bool("pub_Prop_Style_Active");
			}
			catch
			{
			}
		}
		/// <summary>
		/// Shows the value of the first property that GetProperties returns for the event data as
		/// the info box's first line, when the box is enabled.
		/// </summary>
		private void OnTypeInfo(object sender, System.EventArgs e)
		{
			string _val = "";
			try
			{
				_val = (string)e.GetType().GetProperties()[0].GetValue(e, null);
				if(m_ShowInfobox)
				{
					m_InfoBox.InfoText1 = _val;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads ErrorMessage (trimmed), ErrorLine and ErrorPos from the event data, each in its
		/// own try, so a missing one keeps its default of "" or 0 while the others are still read.
		/// Then raises MC_Event_OnValidationError.
		/// </summary>
		private void OnValidationError(object sender, System.EventArgs e)
		{
			string _msg = "";
			int _l = 0;
			int _p = 0;
			try
			{
				_msg = (string)e.GetType().GetProperty("ErrorMessage").GetValue(e, null);
				_msg = _msg.Trim();	
			}
			catch
			{
			}
			try
			{
				_l = System.Convert.ToInt32(e.GetType().GetProperty("ErrorLine").GetValue(e, null));
			}
			catch
			{
			}
			try
			{
				_p = System.Convert.ToInt32(e.GetType().GetProperty("ErrorPos").GetValue(e, null)); 
			}
			catch
			{
			}

			try
			{
				if(this.m_Event_OnValidationError != null)
				{
					m_Event_OnValidationError(this, new MC_ValidationErrorEventArgs(_msg, _l, _p));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closes any open toolbar drop-down when the editor gains focus, then raises
		/// MC_Event_OnEditorGotFocus.
		/// </summary>
		private void MathMLControl_GotFocus(object sender, System.EventArgs e)
		{
			if(m_ToolbarControl != null && m_ToolbarControl.DropDownHandler != null)
			{
				m_ToolbarControl.DropDownHandler.Clear();
			}
            
			try
			{
				if(this.m_Event_OnEditorGotFocus != null)
				{
					m_Event_OnEditorGotFocus(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		private void MathMLControl_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_Event_OnEditorLostFocus != null)
				{
					m_Event_OnEditorLostFocus(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes the dropped text from the event data's Text property to MC_Event_OnDragDrop; the
		/// text is "" if that property cannot be read.
		/// </summary>
		private void MathMLControl_DragDrop(object sender, System.EventArgs e)
		{
			string _val = "";
			try
			{
				_val = (string)e.GetType().GetProperty("Text").GetValue(e, null);
			}
			catch
			{
			}
			try
			{
				if(this.m_Event_OnDragDrop != null)
				{
					m_Event_OnDragDrop(this, new MC_DragDropEventArgs(_val));
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Enables or disables the File toolbar's Cut and Copy buttons to match the editor. A
		/// button is repainted only when its state actually changes, and only when the toolbar and
		/// button are visible. Then the editor's SelectionState number is mapped to
		/// enum_SelectionState, with any value that is not None, Sequence or MultiLine becoming
		/// None, and MC_Event_OnSelectionChanged is raised.
		/// </summary>
		private void MathMLControl_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				bool _copyActive = false;
				bool _cutActive = false;
				_copyActive = this.ProxyCall_Bool("pub_CopyActive");
				_cutActive = this.ProxyCall_Bool("pub_CutActive");
				if(this.m_ToolbarState != enum_Toolbar.none)
				{
					if(m_ToolbarControl != null && m_ToolbarControl.Visible && this.m_ToolBarCreated)
					{
						ToolBar _tb = m_ToolbarControl.FindToolbar("TB_File");
						if(_tb != null)
						{
							if(_tb.Visible)
							{
								ButtonItem _btn = _tb.Buttons["TB_File_Cut"];
								if(_btn != null)
								{
									if(_btn.Visible)
									{
										if(_btn.Enabled != _cutActive)
										{
											_btn.Enabled = _cutActive;
											_btn.Invalidate();
										}
									}
								}

								_btn = null;
								_btn = _tb.Buttons["TB_File_Copy"];
								if(_btn != null)
								{
									if(_btn.Visible)
									{
										if(_btn.Enabled != _copyActive)
										{
											_btn.Enabled = _copyActive;
											_btn.Invalidate();
										}
									}
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			try
			{
				int _state = 0;
				_state = System.Convert.ToInt32(e.GetType().GetProperty("SelectionState").GetValue(e, null)); 

				enum_SelectionState _selState = enum_SelectionState.None;

				switch (_state)
				{
					case ((int)enum_SelectionState.None) :
						_selState = enum_SelectionState.None;
						break;
					case ((int)enum_SelectionState.Sequence) :
						_selState = enum_SelectionState.Sequence;
						break;
					case ((int)enum_SelectionState.MultiLine) :
						_selState = enum_SelectionState.MultiLine;
						break;
					default :
						_selState = enum_SelectionState.None;
						break;
				}
				if(this.m_Event_OnSelectionChanged != null)
				{
					m_Event_OnSelectionChanged(this, new MC_SelectionChangedEventArgs(_selState));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Raises the undo and redo events, and updates the File toolbar's Undo and Redo buttons,
		/// only when availability changes. Example: the first edit makes MC_CanUndo true, which
		/// differs from the stored false, so true is reported and Undo is enabled; a second edit
		/// leaves it true and nothing happens.
		/// </summary>
		private void MathMLControl_UndoRedoStackChanged(object sender, System.EventArgs e)
		{
			bool _undoActive = this.MC_CanUndo;
			if(_undoActive != this.m_Prev_CanUndo_State)
			{
				this.m_Prev_CanUndo_State = _undoActive;
				try
				{
					if(this.m_Event_OnCanUndoChanged != null)
					{
						m_Event_OnCanUndoChanged(this, new MC_CanUndoChangedEventArgs(_undoActive));
					}
				}
				catch
				{
				}
				try
				{
					if(this.m_ToolbarState != enum_Toolbar.none)
					{
						if(m_ToolbarControl != null && m_ToolbarControl.Visible && this.m_ToolBarCreated)
						{
							ToolBar _tb = m_ToolbarControl.FindToolbar("TB_File");
							if(_tb != null)
							{
								if(_tb.Visible)
								{
									ButtonItem _btn = _tb.Buttons["TB_File_Undo"];
									if(_btn != null)
									{
										if(_btn.Visible)
										{
											if(_btn.Enabled != _undoActive)
											{
												_btn.Enabled = _undoActive;
												_btn.Invalidate();
											}
										}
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
			bool _redoActive = this.MC_CanRedo;
			if(_redoActive != this.m_Prev_CanRedo_State)
			{
				this.m_Prev_CanRedo_State = _redoActive;
				try
				{
					if(this.m_Event_OnCanRedoChanged != null)
					{
						m_Event_OnCanRedoChanged(this, new MC_CanRedoChangedEventArgs(_redoActive));
					}
				}
				catch
				{
				}
				try
				{
					if(this.m_ToolbarState != enum_Toolbar.none)
					{
						if(m_ToolbarControl != null && m_ToolbarControl.Visible && this.m_ToolBarCreated)
						{
							ToolBar _tb = m_ToolbarControl.FindToolbar("TB_File");
							if(_tb != null)
							{
								if(_tb.Visible)
								{
									ButtonItem _btn = _tb.Buttons["TB_File_Redo"];
									if(_btn != null)
									{
										if(_btn.Visible)
										{
											if(_btn.Enabled != _redoActive)
											{
												_btn.Enabled = _redoActive;
												_btn.Invalidate();
											}
										}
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
		}

		/// <summary>
		/// The caret position comes from MC_Caret, which asks the editor for its caret rectangle.
		/// </summary>
		private void MathMLControl_CaretChanged(object sender, EventArgs e)
		{
			try
			{
				if(this.m_Event_OnCaretChanged != null)
				{
					m_Event_OnCaretChanged(this, new MC_CaretChangedEventArgs(MC_Caret));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The visible area comes from MC_VisibleRectangle, which is empty when the editor property
		/// cannot be read.
		/// </summary>
		private void MathMLControl_Scroll(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_Event_OnScroll != null)
				{
					m_Event_OnScroll(this, new MC_ScrollEventArgs(MC_VisibleRectangle));
				}
			}
			catch
			{
			}
		}
		#endregion

		/// <summary>
		/// Closes any open toolbar drop-down, then raises this control's KeyPress with the editor's
		/// own event arguments.
		/// </summary>
		private void _OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(m_ToolbarControl != null && m_ToolbarControl.DropDownHandler != null)
			{
				m_ToolbarControl.DropDownHandler.Clear();
			}
			try
			{
				this.OnKeyPress(e);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The toolbar's height can change, for example when toolbars wrap onto more lines, so the
		/// editor and info box are placed again.
		/// </summary>
		private void m_ToolbarControl_SizeChanged(object sender, EventArgs e)
		{
			this._Resize();
		}

		#region Private helper methods
		/// <summary>
		/// Invokes a parameterless editor method found by name alone. A name that is overloaded on
		/// the editor type makes GetMethod throw AmbiguousMatchException, which is swallowed, so
		/// this overload only suits methods that are not overloaded. A method that cannot be found
		/// shows a message box.
		/// </summary>
		private void ProxyCall(string method)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod(method);

					if(_method != null)
					{
						_method.Invoke(m_MyControl, null);
					}
					else
					{
						MessageBox.Show("Method '" + method + "' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Invokes the editor method with this name that takes exactly one string argument.
		/// </summary>
		private void ProxyCall(string method, string parameter)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod(method, _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = parameter;

						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method '" + method + "' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Invokes a parameterless editor method and converts its result with Convert.ToBoolean. A
		/// null result, a missing method or any failure gives false.
		/// </summary>
		private bool ProxyCall_Bool(string method)
		{
			bool _val = false;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod(method);

					if(_method != null)
					{
						object _o = _method.Invoke(m_MyControl, null);
						_val = System.Convert.ToBoolean(_o);
					}
					else
					{
						MessageBox.Show("Property '" + method + "' not found.");
					}
				}
			}
			catch
			{
			}
			return _val;
		}

		/// <summary>
		/// Reads an editor property through its getter and converts it to int; a null value, a
		/// missing getter or a failure gives 0.
		/// </summary>
		private int ProxyProp_Int(string name)
		{
			int _val = 0;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					PropertyInfo _prop = null;
					_prop = m_MyControlType.GetProperty(name);
					if(_prop != null)
					{
						MethodInfo _method = _prop.GetGetMethod();
						if(_method != null)
						{
							object _o =  _method.Invoke(m_MyControl, null);

							if(_o != null)
							{
								_val = System.Convert.ToInt32(_o);
							}
						}
					}
					else
					{
						MessageBox.Show("Property " + name + " not found.");
					}
				}
			}
			catch
			{
			}
			return _val;
		}

		/// <summary>
		/// Directory of this assembly's file location, or "" when it cannot be found.
		/// </summary>
		private string getBinDirectory()
		{
            string _dir = "";
            string _loc = "";
            try
            {
                _loc = Assembly.GetExecutingAssembly().Location;
                _dir = System.IO.Path.GetDirectoryName(_loc);
            }
            catch
            {
            }
			return _dir;
		}
		#endregion
		#region MathML .NET Control Methods

		/// <summary>
		/// Each template wrapper from here on forwards to one parameterless pub_* method of the
		/// editor, which inserts the structure at the caret.
		/// </summary>
		private void MC_insertFraction()
		{
			ProxyCall("pub_InsertFraction");
		}

		private void MC_insertFraction_Bevelled()
		{
			ProxyCall("pub_InsertFraction_Bevelled");
		}

		private void MC_insertBinomialCoefficient()
		{
			ProxyCall("pub_insertBinomialCoefficient");
		}

		private void MC_insertAction()
		{
			ProxyCall("pub_InsertAction");
		}

		private void MC_insertPhantom()
		{
			ProxyCall("pub_InsertPhantom");
		}

		private void MC_insertFenced()
		{
			ProxyCall("pub_InsertFenced");
		}

		private void MC_insertSqrt()
		{
			ProxyCall("pub_InsertSqrt");
		}

		private void MC_insertRoot()
		{
			ProxyCall("pub_InsertRoot");
		}

		private void MC_insertSupScript()
		{
			ProxyCall("pub_InsertSuperScript");
		}

		private void MC_insertSubScript()
		{
			ProxyCall("pub_InsertSubScript");
		}

		private void MC_insertSubSupScript()
		{
			ProxyCall("pub_InsertSubSupScript");
		}

		private void MC_insertUnderScript()
		{
			ProxyCall("pub_InsertUnder");
		}

		private void MC_insertOverScript()
		{
			ProxyCall("pub_InsertOver");
		}

		private void MC_insertUnderOverScript()
		{
			ProxyCall("pub_InsertUnderOver");
		}

		private void MC_insertPreSubScript()
		{
			ProxyCall("pub_InsertPrescriptSub");
		}

		private void MC_insertPreSupScript()
		{
			ProxyCall("pub_InsertPrescriptSup");
		}

		private void MC_insertPreSubSupScript()
		{
			ProxyCall("pub_InsertPrescriptSubSup");
		}

		/// <summary>
		/// The stretchy-arrow wrappers pass the arrow's entity name, placed over, under or both
		/// around the base.
		/// </summary>
		private void MC_insertStretchyArrow_Over(string entityName)
		{
			ProxyCall("pub_InsertStretchyArrow_Over", entityName);
		}

		private void MC_insertStretchyArrow_Under(string entityName)
		{
			ProxyCall("pub_InsertStretchyArrow_Under", entityName);
		}

		private void MC_insertStretchyArrow_UnderOver(string entityName)
		{
			ProxyCall("pub_InsertStretchyArrow_UnderOver", entityName);
		}

		/// <summary>
		/// The big-symbol wrappers pass the entity name of the operator; the method name decides
		/// where its limits go.
		/// </summary>
		private void MC_insertBigSymbol(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol", entityName);
		}

		private void MC_insertBigSymbol_Under(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_Under", entityName);
		}

		private void MC_insertBigSymbol_UnderOver(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_UnderOver", entityName);
		}

		private void MC_insertBigSymbol_Sub(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_Sub", entityName);
		}

		private void MC_insertBigSymbol_SubSup(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_SubSup", entityName);
		}

		/// <summary>
		/// The MC_insertSum* wrappers call the same big-symbol methods. The entity decides the
		/// symbol, so MC_insert_MathML_Template also uses them for products, unions and
		/// intersections.
		/// </summary>
		private void MC_insertSum(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol", entityName);
		}

		private void MC_insertSumUnder(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_Under", entityName);
		}

		private void MC_insertSumUnderOver(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_UnderOver", entityName);
		}

		private void MC_insertSumSub(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_Sub", entityName);
		}

		private void MC_insertSumSubSup(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_SubSup", entityName);
		}

		/// <summary>
		/// The parameterless integral wrappers always pass the entity "int".
		/// </summary>
		private void MC_insertInt()
		{
			ProxyCall("pub_InsertBigSymbol", "int");
		}

		private void MC_insertIntUnder()
		{
			ProxyCall("pub_InsertBigSymbol_Under", "int");
		}

		private void MC_insertIntUnderOver()
		{
			ProxyCall("pub_InsertBigSymbol_UnderOver", "int");
		}

		private void MC_insertIntSub()
		{
			ProxyCall("pub_InsertBigSymbol_Sub", "int");
		}

		private void MC_insertIntSubSup()
		{
			ProxyCall("pub_InsertBigSymbol_SubSup", "int");
		}

		/// <summary>
		/// These overloads let a template choose another integral sign, such as "Int" or "conint".
		/// </summary>
		private void MC_insertInt(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol", entityName);
		}

		private void MC_insertIntUnder(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_Under", entityName);
		}

		private void MC_insertIntSub(string entityName)
		{
			ProxyCall("pub_InsertBigSymbol_Sub", entityName);
		}

		/// <summary>
		/// These private parameterless versions call pub_Load2 and pub_Save2, which the File
		/// toolbar buttons use; the public overloads below take a file name.
		/// </summary>
		private void MC_load()
		{
			ProxyCall("pub_Load2");
		}

		private void MC_save()
		{
			ProxyCall("pub_Save2");
		}

		private void MC_insertOverScriptAccent(string entityName)
		{
			ProxyCall("pub_InsertOverAccent", entityName);
		}

		private void MC_insertPrime(string entityName)
		{
			ProxyCall("pub_InsertPrime", entityName);
		}

		private void MC_insertUnderScriptAccent(string entityName)
		{
			ProxyCall("pub_InsertUnderAccent", entityName);
		}

		/// <summary>
		/// Editor bounds in this control's coordinates, or an empty rectangle when no editor
		/// exists.
		/// </summary>
		[Browsable(false)]
		public Rectangle MC_EditControlRectangle
		{
			get
			{
				Rectangle _val = new System.Drawing.Rectangle(0,0,0,0);
				try
				{
					System.Windows.Forms.Control _ctrl = null;
					_ctrl = this.m_MyControl;
					if(_ctrl != null)
					{
						_val = new System.Drawing.Rectangle(_ctrl.Location.X, _ctrl.Location.Y, _ctrl.Size.Width, _ctrl.Size.Height);	
					}
				}
				catch
				{
				}
				return _val;
			}
		}

		/// <summary>
		/// Reads the editor's MC_VisibleRectangle. The getter's result must be a boxed Rectangle;
		/// any failure gives an empty rectangle.
		/// </summary>
		[Browsable(false)]
		public Rectangle MC_VisibleRectangle
		{
			get
			{
				Rectangle _val = new Rectangle(0,0,0,0);
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_VisibleRectangle");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (Rectangle)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
		}

		/// <summary>
		/// Built from the editor's MC_CaretRectangle. CCaret(0,0,1,1) is returned only when
		/// building the result throws; if the property is missing, the caret comes out as
		/// (0,0,0,0).
		/// </summary>
		[Browsable(false)]
		public CCaret MC_Caret
		{
			get
			{
				CCaret _c = new CCaret(0,0,1,1);
				try
				{
					Rectangle _val = new Rectangle(0,0,0,0);
					try
					{
						if(m_MyControlType != null)
						{
							PropertyInfo _prop;

							_prop = m_MyControlType.GetProperty("MC_CaretRectangle");
							
							if(_prop != null)
							{
								MethodInfo _method = _prop.GetGetMethod();
								if(_method != null)
								{
									object _o =  _method.Invoke(m_MyControl, null);

									if(_o != null)
									{
										_val = (Rectangle)_o;
									}
								}
							}
						}
					}
					catch
					{
					}
					_c = new CCaret(_val.X, _val.Y, _val.Width, _val.Height);
				}
				catch
				{
				}
				return _c;
			}
		}

		#endregion

		#region Public properties
		//Public Property "ContextMenu"
		[Browsable(false)]
		public override System.Windows.Forms.ContextMenu ContextMenu
		{
			// Always null, and the setter ignores its value, so no WinForms ContextMenu attaches
			// to this control. Menus come from the editor or from a host handling
			// MC_Event_OnContextMenu.
			get
			{
				return null;
			}
			set
			{}
		}

		/// <summary>
		/// DefaultValue(30) lets the designer skip writing the value when it is 30.
		/// </summary>
		[
		DefaultValue(30)
		,Description("Gets or sets the maximum amount of undoable actions that can be kept in the undo/redo stack")
		,Category("Undo")
		]
		public int MC_MaxUndoLevel
		{
			// The getter needs the editor to be loaded, returns 30 when it is not, and shows a
			// message box when the property is missing. The setter silently does nothing in that
			// case.
			get
			{
				int _val = 30;
				try
				{
					if(m_ControlLoaded && m_MyControlType != null)
					{
						PropertyInfo _prop = null;

						_prop = m_MyControlType.GetProperty("MC_MaxUndoLevel");

						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();

							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = System.Convert.ToInt32(_o);
								}
							}
						}
						else
						{
							MessageBox.Show("Property MC_MaxUndoLevel not found.");
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				int _val = 30;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Int32");

						_prop = m_MyControlType.GetProperty("MC_MaxUndoLevel");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Asks the editor through pub_UndoActive; false when it cannot.
		/// </summary>
		[Browsable(false)]
		public bool MC_CanUndo
		{
			get
			{
				bool _val = false;
				try
				{
					_val = this.ProxyCall_Bool("pub_UndoActive");
				}
				catch
				{
				}
				return _val;
			}
		}
		[Browsable(false)]
		public bool MC_CanRedo
		{
			get
			{
				bool _val = false;
				try
				{
					_val = this.ProxyCall_Bool("pub_RedoActive");
				}
				catch
				{
				}
				return _val;
			}
		}

		/// <summary>
		/// Passes straight through to the editor's MC_CustomizingConfiguration string, with "" when
		/// it cannot be read.
		/// </summary>
		[Browsable(false)]
		public string MC_Configuration
		{
			get
			{
				string _val = "";
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_CustomizingConfiguration");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (string)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				string _val = "";
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.String");

						_prop = m_MyControlType.GetProperty("MC_CustomizingConfiguration");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The keyboard properties below all follow one pattern. The getter reads the editor
		/// property of the same name and returns true when it is unavailable. The setter writes it,
		/// and silently does nothing when the property or its setter is missing.
		/// </summary>
		[Description("If set to true the Default Keyboard Shortcuts built-in MathML .NET Control are enabled")
		,Category("Appearance")
		]
		public bool MC_EnableDefaultKeyboardShortcuts
		{
			get
			{
				bool _val = true;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_EnableDefaultKeyboardShortcuts");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (bool)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				bool _val = true;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Boolean");

						_prop = m_MyControlType.GetProperty("MC_EnableDefaultKeyboardShortcuts");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		[Description("If set to true, the keyboard shortcut [Ctrl][G] for inserting greek symbols will be activated.\n([Ctrl][G] \"a\" -> inserts greek alpha,\n[Ctrl][G] \"b\" -> inserts greek beta,\n...,\n[Ctrl][G] \"D\" -> inserts upper case greek Delta,\n[Ctrl][G] \"P\" -> inserts upper case greek Pi,\n...)")
		,Category("Appearance")
		]
		public bool MC_EnableGreekModeKeyboardShortcut
		{
			get
			{
				bool _val = true;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_EnableGreekModeKeyboardShortcut");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (bool)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				bool _val = true;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Boolean");

						_prop = m_MyControlType.GetProperty("MC_EnableGreekModeKeyboardShortcut");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		[Description("If set to true the following operator entities (brackets, parentheses, braces, ...) will be inserted with attribute \"stretchy\" set to true:\nlpar   , \"(\", (left parentheses)\nrpar   , \")\", (right parentheses)\nlbrace , \"{\", (left brace)\nrbrace , \"}\", (right brace)\nlbrack , \"[\", (left bracket)\nrbrack , \"]\", (right bracket)\nvbar   , \"|\", (vertical bar)\nVbar   , \"||\", (double vertical bar)\nlangle , \"<\", (left angle)\nrangle , \">\", (right angle)\nlfloor\nrfloor\nlceil\nrceil\n")
			,Category("Appearance")
		]
		public bool MC_EnableStretchyBrackets
		{
			get
			{
				bool _val = true;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_EnableStretchyBrackets");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (bool)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				bool _val = true;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Boolean");

						_prop = m_MyControlType.GetProperty("MC_EnableStretchyBrackets");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}
		[Description("If set to true, typing a left bracket (parentheses, or brace)\nwill insert a pair of brackets (parentheses, or braces) by adding the appropriate closing bracket (parentheses, or brace) automatically.\nTyping: \"(\" -> Inserts \" ( ) \"\nTyping: \"{\" -> Inserts \" { } \"\nTyping: \"[\" -> Inserts \" [ ] \"")
		,Category("Appearance")
		]
		public bool MC_EnableInsertClosingBrackets
		{
			get
			{
				bool _val = true;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_EnableInsertClosingBrackets");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (bool)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				bool _val = true;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Boolean");

						_prop = m_MyControlType.GetProperty("MC_EnableInsertClosingBrackets");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// OnMouseDown reads this on every right click; when it is false, the control raises
		/// MC_Event_OnContextMenu instead.
		/// </summary>
		[Description("If set to true the Default Context Menu will be used")
		,Category("Appearance")
		]
		public bool MC_UseDefaultContextMenu
		{
			get
			{
				bool _val = true;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_UseDefaultContextMenu");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (bool)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				bool _val = true;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Boolean");

						_prop = m_MyControlType.GetProperty("MC_UseDefaultContextMenu");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The editor's value must be a boxed float, because the cast unboxes exactly Single; the
		/// default is 12.
		/// </summary>
		[Description("Defines the font size")
		,Category("Appearance")
		]
		public float MC_FontSize
		{
			get
			{
				float _val = 12;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_FontSize");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (float)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				float _val = 12;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Single");

						_prop = m_MyControlType.GetProperty("MC_FontSize");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Passes straight through to the editor's flag for unsaved changes; false when it cannot
		/// be read.
		/// </summary>
		[Browsable(false)]
		public bool MC_UnsavedChanges
		{
			get
			{
				bool _val = false;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_UnsavedChanges");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (bool)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				bool _val = false;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Boolean");

						_prop = m_MyControlType.GetProperty("MC_UnsavedChanges");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Unlike the keyboard settings, the getter returns false when the editor property cannot
		/// be read.
		/// </summary>
		[Description("If set to true MathML .NET Control will show a \"Save Changes\" dialog if a document has any unsaved changes. Setting this property to false should be done with caution. If you set this property to false it is recommanded to use the \"MC_UnsavedChanges\" property to handle unsaved changes by your application.")
		,Category("Appearance")
		]
		public bool MC_Enable_BuiltIn_SaveChangesDialog
		{
			get
			{
				bool _val = false;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_Enable_BuiltIn_SaveChangesDialog");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (bool)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
			set
			{
				bool _val = false;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Boolean");

						_prop = m_MyControlType.GetProperty("MC_Enable_BuiltIn_SaveChangesDialog");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								_params[0] = _val;

								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Changing the preset before OnLoad only stores it, and OnLoad builds the toolbar from it
		/// later. After load, if the toolbar already exists, every toolbar and button is first made
		/// design-time visible. Then web hides New, Open and Save, or custom reapplies the stored
		/// designer layout. Every change ends with _Resize, which adds or removes the container.
		/// Example: switching to none after load removes the toolbar, and the editor moves up to
		/// y=0.
		/// </summary>
		[Description("Toolbar Configuration")
		,Category("Appearance")
		]
		public enum_Toolbar MC_Toolbar
		{
			get
			{
				return m_ToolbarState;
			}
			set
			{
				enum_Toolbar _lastState = value;

				if(_lastState != this.m_ToolbarState)
				{
					this.m_ToolbarState = value;

					bool _created = false;
					if(this.m_ToolbarState != enum_Toolbar.none)
					{
						_created = this.CreateToolbarNEW();
					}

					// Runtime + Toolbar not created, use existing, else ccreate new

					if(this.m_ToolbarState != enum_Toolbar.none && !_created && this.m_LoadComplete)
					{
						this.m_ToolbarControl.StopUpdate = true;
						try
						{
							//Toolbars
							if(this.m_ToolbarState != enum_Toolbar.none)
							{
								for(int _z=0;_z<m_ToolbarControl.ToolBars.Count;_z++)
								{
									m_ToolbarControl.ToolBars[_z].DesignTimeVisible = true;
									//Buttons
									for(int _i=0;_i<m_ToolbarControl.ToolBars[_z].Buttons.Count;_i++)
									{
										m_ToolbarControl.ToolBars[_z].Buttons[_i].DesignTimeVisible = true;
									}
								}
							}

							switch(this.m_ToolbarState)
							{
								case enum_Toolbar.web:
									Garlanix.ToolbarLib.ToolBar _tb = null;
									Garlanix.ToolbarLib.ButtonItem _btn = null;
					
									_tb = null;
									_tb = m_ToolbarControl.FindToolbar("TB_File");
									if(_tb != null)
									{
										_btn = _tb.Buttons["TB_File_Save"];
										if(_btn != null)
										{
											if(_btn.Visible)
											{
												_btn.DesignTimeVisible = false;
											}
										}

										_btn = null;
										_btn = _tb.Buttons["TB_File_Open"];
										if(_btn != null)
										{
											if(_btn.Visible)
											{
												_btn.DesignTimeVisible = false;
											}
										}

										_btn = null;
										_btn = _tb.Buttons["TB_File_New"];
										if(_btn != null)
										{
											if(_btn.Visible)
											{
												_btn.DesignTimeVisible = false;
											}
										}
									}
									break;
								case enum_Toolbar.custom:
									this.Load_ToolbarConfig_From_Designer(this.m_ToolbarConfig);
									break;
							}
						}
						catch
						{
						}
						this.m_ToolbarControl.StopUpdate = false;
						try
						{
							this.m_ToolbarControl.DoLayoutComplete();
						}
						catch
						{
						}
					}

					_Resize();		
				}
			}
		}

		/// <summary>
		/// The raw designer difference XML. Setting it does not rebuild anything; it is applied
		/// when the toolbar is built or when MC_Toolbar becomes custom.
		/// </summary>
		[Browsable(false)]
		public string MC_ToolbarLayout_Designtime
		{
			get
			{
				return this.m_ToolbarConfig;	
			}
			set
			{
				this.m_ToolbarConfig = value;
			}
		}

		[Description("Sets the background color of the \"ToolBar\" and \"InfoBox\" (this property has no effect on the background color of the editor control itself).")
		,Category("Appearance")
		]
		public System.Drawing.Color MC_BackgroundColor
		{
			get
			{
				return m_BackgroundColor;
			}
			// Updates this control, the info box, the container and its renderer. Visible toolbars
			// and buttons are repainted only after load, because before that they are not shown
			// yet.
			set
			{
				System.Drawing.Color _c = System.Drawing.SystemColors.Control;
				_c = value;
				m_BackgroundColor = _c;
				this.BackColor = _c;
				try
				{
					if(this.m_InfoBox != null)
					{
						this.m_InfoBox.BackColor = _c;
						if(m_LoadComplete)
						{
							this.m_InfoBox.Invalidate();
						}
					}
				}
				catch
				{
				}
				try
				{
					if(this.m_ToolbarControl != null)
					{
						this.m_ToolbarControl.BackColor = this.m_BackgroundColor;
						this.m_ToolbarControl.Renderer.BackColor = this.m_BackgroundColor;
						if(m_LoadComplete)
						{
							try
							{
								this.m_ToolbarControl.Invalidate();
								for(int i=0;i<m_ToolbarControl.ToolBars.Count;i++)
								{
									if(m_ToolbarControl.ToolBars[i].InnerVisible)
									{
										m_ToolbarControl.ToolBars[i].Invalidate();
										for(int j=0;j<m_ToolbarControl.ToolBars[i].Buttons.Count;j++)
										{
											if(m_ToolbarControl.ToolBars[i].Buttons[j].InnerVisible)
											{
												m_ToolbarControl.ToolBars[i].Buttons[j].Invalidate();
											}
										}
									}
								}
							}
							catch
							{
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The editor stores entity handling as an int: 0 means entity names and 1 means numeric
		/// entities. Any other int, or any failure, reads as EntityNames. The setter translates
		/// back the same way.
		/// </summary>
		[Description("Entity handling when content is saved to file")
		,Category("MathML .NET Control Configuration")
		]
		public enum_EntityHandling MC_EntityHandling_File
		{
			get
			{
				enum_EntityHandling _val = enum_EntityHandling.EntityNames;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_EntityHandling_File");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									int _i = 0;
									_i = (int)_o;
									if(_i == 0)
									{
										_val = enum_EntityHandling.EntityNames;
									}
									else if(_i == 1)
									{
										_val = enum_EntityHandling.NumericEntities;
									}
								}
							}
						}
					}
				}
				catch
				{
					_val = enum_EntityHandling.EntityNames;
				}
				return _val;
			}
			set
			{
				enum_EntityHandling _val = enum_EntityHandling.EntityNames;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Int32");

						_prop = m_MyControlType.GetProperty("MC_EntityHandling_File");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								if(_val == enum_EntityHandling.EntityNames)
								{
									_params[0] = 0;
								}
								else if(_val == enum_EntityHandling.NumericEntities)
								{
									_params[0] = 1;
								}
								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Same mapping as MC_EntityHandling_File, applied to the editor's clipboard setting.
		/// </summary>
		[Description("Entity handling when content is copied to the clipboard")
		,Category("MathML .NET Control Configuration")
		]
		public enum_EntityHandling MC_EntityHandling_Clipboard
		{
			get
			{
				enum_EntityHandling _val = enum_EntityHandling.EntityNames;
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_EntityHandling_Clipboard");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									int _i = 0;
									_i = (int)_o;
									if(_i == 0)
									{
										_val = enum_EntityHandling.EntityNames;
									}
									else if(_i == 1)
									{
										_val = enum_EntityHandling.NumericEntities;
									}
								}
							}
						}
					}
				}
				catch
				{
					_val = enum_EntityHandling.EntityNames;
				}
				return _val;
			}
			set
			{
				enum_EntityHandling _val = enum_EntityHandling.EntityNames;
				_val = value;

				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;
                    
						Type[] _types = new Type[1];
						_types[0] = Type.GetType("System.Int32");

						_prop = m_MyControlType.GetProperty("MC_EntityHandling_Clipboard");
                    
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetSetMethod();
                        
							if(_method != null)
							{
								object[] _params = new object[1];
								if(_val == enum_EntityHandling.EntityNames)
								{
									_params[0] = 0;
								}
								else if(_val == enum_EntityHandling.NumericEntities)
								{
									_params[0] = 1;
								}
								_method.Invoke(m_MyControl, _params);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Before load, only the flag changes and OnLoad creates the box. After load, the box is
		/// created or shown or hidden, followed by a resize so the editor gains or gives up the
		/// space.
		/// </summary>
		[Description("Shows a InfoBox on the bottom of the control")
		,Category("Appearance")
		]
		public bool MC_ShowInfoBox
		{
			get
			{
				return this.m_ShowInfobox;
			}
			set
			{
				bool _w = false;
				_w = value;
				if(_w != this.m_ShowInfobox)
				{
					this.m_ShowInfobox = _w;
					if(m_LoadComplete)
					{
						try
						{
							if(this.m_ShowInfobox)
							{
								if(this.m_InfoBox == null)
								{
									CreateInfoBox();
									this.m_InfoBox.Visible = true;
									_Resize();
								}
								else  
								{
									if(!this.m_InfoBox.Visible)
									{
										this.m_InfoBox.Visible = true;
										_Resize();
									}
								}
							}
							else
							{
								if(m_InfoBox != null)
								{
									if(m_InfoBox.Visible)
									{
										m_InfoBox.Visible = false;
										_Resize();
									}
								}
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
		/// Read-only pass-through to the editor's MC_FileName; "" when it cannot be read.
		/// </summary>
		[
		Browsable(false),
		Description("FileName Property (Readonly")
		]
		public string MC_FileName
		{
			get
			{
				string _val = "";
				try
				{
					if(m_MyControlType != null)
					{
						PropertyInfo _prop;

						_prop = m_MyControlType.GetProperty("MC_FileName");
							
						if(_prop != null)
						{
							MethodInfo _method = _prop.GetGetMethod();
							if(_method != null)
							{
								object _o =  _method.Invoke(m_MyControl, null);

								if(_o != null)
								{
									_val = (string)_o;
								}
							}
						}
					}
				}
				catch
				{
				}
				return _val;
			}
		}
		#endregion

		#region Public hidden or overriden properties
		/// <summary>
		/// Hidden Public Property "BackColor"
		/// </summary>
		[Browsable(false)]
		public override System.Drawing.Color BackColor
		{
			// Each member in this region only passes through to the base class; it exists to carry
			// Browsable(false), which hides it from the property grid.
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// BackgroundImage
		/// </summary>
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

		/// <summary>
		/// Hidden Public Property "Forecolor"
		/// </summary>
		[Browsable(false)]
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
		

		/// <summary>
		/// Hidden Public Property "Font"
		/// </summary>
		[Browsable(false)]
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

		/// <summary>
		/// Hidden Public Property "AutoScrollMargin"
		/// </summary>
		[
		Browsable(false),
		Category("Layout")
		]
		public System.Drawing.Size AutoScrollMargin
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

		/// <summary>
		/// Hidden Public Property "AutoScrollMinSize"
		/// </summary>
		[
		Category("Layout"),
		Browsable(false)
		]
		public System.Drawing.Size AutoScrollMinSize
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

		/// <summary>
		/// Hidden Public Property "AutoScroll"
		/// </summary>
		[
		Category("Layout"),
		Browsable(false)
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

		/// <summary>
		/// Hidden Public Property "ImeMode"
		/// </summary>
		[Browsable(false)]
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
		/// Hidden Public Property "Cursor"
		/// </summary>
		[Browsable(false)]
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

		/// <summary>
		/// Hidden Public Property "RightToLeft"
		/// </summary>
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
		#endregion

		#region Public back-compatibility methods (Public methods in old versions of MathML .NET Control)
		/// <summary>
		/// Returns the editor's LaTeX text. A null result becomes "" through Convert.ToString, and
		/// any failure also gives "".
		/// </summary>
		public string MC_GetLaTeX()
		{
			string _val = "";
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("pub_GetLaTeX");

					if(_method != null)
					{
						object _o =  _method.Invoke(m_MyControl, null);

						_val = System.Convert.ToString(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_GetLaTeX()' not found.");
					}
				}
			}
			catch
			{
				_val = "";
			}
			return _val;
		}
		/// <summary>
		/// Draws MathML onto a Graphics within a rectangle, using the editor's RE_Draw. Unlike the
		/// other wrappers, this one throws, with "[RE_Draw]" before the message. The editor reports
		/// errors in its ninth argument, a by-reference string; reflection copies that argument
		/// back into _params after Invoke, and non-empty text is thrown. When the editor type is
		/// not loaded, nothing is drawn and nothing is thrown.
		/// </summary>
		public void RE_Draw(String MathML, System.Drawing.Graphics g, System.Drawing.Rectangle rect, float FontSize, bool Bold, bool Italic, System.Drawing.Color ForeColor, System.Drawing.Color BackColor)
		{
			string _val = "";
			try
			{
				if(m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("RE_Draw");

					if(_method != null)
					{
						object[] _params = new object[9];
						_params[0] = MathML;
						_params[1] = g;
						_params[2] = rect;
						_params[3] = FontSize;
						_params[4] = Bold;
						_params[5] = Italic;
						_params[6] = ForeColor;
						_params[7] = BackColor;
						_params[8] = _val;
						
						_method.Invoke(m_MyControl, _params);
						_val = System.Convert.ToString(_params[8]);
					}
					else
					{
						_val = "Method 'RE_Draw()' not found.";
					}
				}
			}
			catch(System.Exception ex)
			{
				throw new Exception("[RE_Draw] " + ex.Message);
			}
			if(_val.Length > 0)
			{
				throw new Exception("[RE_Draw] " + _val);
			}
		}
		/// <summary>
		/// Measures MathML using the editor's RE_Measure. ImgBaseline is an in/out argument copied
		/// back from _params[5] after the call, and a non-empty error string in _params[6] is
		/// thrown with the "[RE_Measure]" prefix.
		/// </summary>
		public System.Drawing.Size RE_Measure(String MathML, System.Drawing.Graphics g, float FontSize, bool Bold, bool Italic, ref int ImgBaseline)
		{
			System.Drawing.Size _size = new Size(0,0);
			string _val = "";
			try
			{
				if(m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("RE_Measure");

					if(_method != null)
					{
						object[] _params = new object[7];
						_params[0] = MathML;
						_params[1] = g;
						_params[2] = FontSize;
						_params[3] = Bold;
						_params[4] = Italic;
						_params[5] = ImgBaseline;
						_params[6] = _val;
						
						object _o = null;
						_o = _method.Invoke(m_MyControl, _params);
						ImgBaseline = System.Convert.ToInt32(_params[5]);
						if(_o != null)
						{
							_size = (System.Drawing.Size)_o;
						}
						_val = System.Convert.ToString(_params[6]);
					}
					else
					{
						_val = "Method 'RE_Measure()' not found.";
					}
				}
			}
			catch(System.Exception ex)
			{
				throw new Exception("[RE_Measure] " + ex.Message);
			}
			if(_val.Length > 0)
			{
				throw new Exception("[RE_Measure] " + _val);
			}
			return _size;
		}

		/// <summary>
		/// Same as the overload below, with the pixel format fixed to 32-bit ARGB.
		/// </summary>
		public System.Drawing.Bitmap RE_CreateBitmap(String MathML, float FontSize, bool Bold, bool Italic, System.Drawing.Color ForeColor, System.Drawing.Color BackColor, int ImgResolution, ref int ImgBaseline)
		{
			string _val = "";
			System.Drawing.Bitmap _bmp = null;
			try
			{
				if(m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("RE_CreateBitmap");

					if(_method != null)
					{
						object[] _params = new object[10];
						_params[0] = MathML;
						_params[1] = FontSize;
						_params[2] = Bold;
						_params[3] = Italic;
						_params[4] = ForeColor;
						_params[5] = BackColor;
						_params[6] = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
						_params[7] = ImgResolution;
						_params[8] = ImgBaseline;
						_params[9] = _val;
						
						object _o = null;
						_o = _method.Invoke(m_MyControl, _params);
						ImgBaseline = System.Convert.ToInt32(_params[8]);
						if(_o != null)
						{
							_bmp = (System.Drawing.Bitmap)_o;
						}
						_val = System.Convert.ToString(_params[9]);
					}
					else
					{
						_val = "Method 'RE_CreateBitmap()' not found.";
					}
				}
			}
			catch(System.Exception ex)
			{
				throw new Exception("[RE_CreateBitmap] " + ex.Message);
			}
			if(_val.Length > 0)
			{
				throw new Exception("[RE_CreateBitmap] " + _val);
			}
			return _bmp;
		}

		/// <summary>
		/// Renders MathML to a bitmap through the editor's RE_CreateBitmap. The baseline comes back
		/// through _params[8] and the error text through _params[9]; a non-empty error is thrown
		/// with the "[RE_CreateBitmap]" prefix.
		/// </summary>
		public System.Drawing.Bitmap RE_CreateBitmap(String MathML, float FontSize, bool Bold, bool Italic, System.Drawing.Color ForeColor, System.Drawing.Color BackColor, System.Drawing.Imaging.PixelFormat PixelFormat, int ImgResolution, ref int ImgBaseline)
		{
			string _val = "";
			System.Drawing.Bitmap _bmp = null;
			try
			{
				if(m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("RE_CreateBitmap");

					if(_method != null)
					{
						object[] _params = new object[10];
						_params[0] = MathML;
						_params[1] = FontSize;
						_params[2] = Bold;
						_params[3] = Italic;
						_params[4] = ForeColor;
						_params[5] = BackColor;
						_params[6] = PixelFormat;
						_params[7] = ImgResolution;
						_params[8] = ImgBaseline;
						_params[9] = _val;
						
						object _o = null;
						_o = _method.Invoke(m_MyControl, _params);
						ImgBaseline = System.Convert.ToInt32(_params[8]);
						if(_o != null)
						{
							_bmp = (System.Drawing.Bitmap)_o;
						}
						_val = System.Convert.ToString(_params[9]);
					}
					else
					{
						_val = "Method 'RE_CreateBitmap()' not found.";
					}
				}
			}
			catch(System.Exception ex)
			{
				throw new Exception("[RE_CreateBitmap] " + ex.Message);
			}
			if(_val.Length > 0)
			{
				throw new Exception("[RE_CreateBitmap] " + _val);
			}
			return _bmp;
		}

		public void MC_ScrollToCaret()
		{
			this.ProxyCall("pub_ScrollToCaret");
		}

		/// <summary>
		/// Public entry to Load_ToolbarConfig_From_RuntimeLayout, for hosts that save the user's
		/// toolbar arrangement between sessions.
		/// </summary>
		public void MC_ToolBarRuntimeLayout_Load(string sXml)
		{
			try
			{
				Load_ToolbarConfig_From_RuntimeLayout(sXml);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the runtime layout XML, or "" on failure; MC_ToolBarRuntimeLayout_Load accepts
		/// the same string back.
		/// </summary>
		public string MC_ToolBarRuntimeLayout_Save()
		{
			string _sXml = "";
			try
			{
				_sXml = Save_ToolbarConfig_To_RuntimeLayout();
			}
			catch
			{
			}
			return _sXml;
		}

		/// <summary>
		/// Passes a folder to the editor, which saves its symbol dictionary dialog settings there;
		/// the load method below reads them back.
		/// </summary>
		public void MC_dialog_Dictionary_SaveSettings(string folder)
		{
			try
			{
				this.ProxyCall("pub_dialog_Dictionary_SaveSettings", folder);
			}
			catch
			{
			}
		}

		public void MC_dialog_Dictionary_LoadSettings(string folder)
		{
			try
			{
				this.ProxyCall("pub_dialog_Dictionary_LoadSettings", folder);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns -1 when the editor is not loaded or the call fails. The result must be a boxed
		/// float.
		/// </summary>
		public float MC_rootNode_GetFontSize()
		{
			float _val = -1;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("pub_RootNode_GetFontSize");

					if(_method != null)
					{
						object _o =  _method.Invoke(m_MyControl, null);

						_val = (float)_o;
					}
					else
					{
						MessageBox.Show("Method 'pub_RootNode_GetFontSize()' not found.");
					}
				}
			}
			catch
			{
			}
			return _val;
		}

		public void MC_rootNode_SetFontSize(float fontSize)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.Single");

					MethodInfo _method = m_MyControlType.GetMethod("pub_RootNode_SetFontSize", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = fontSize;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_RootNode_SetFontSize()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The getter reads the editor's MC_DisplayStyle property, while the setter below calls its
		/// pub_SetDisplayStyle method.
		/// </summary>
		public bool MC_rootNode_GetDisplayStyle()
		{
			bool _val = false;
			try
			{
				if(m_MyControlType != null)
				{
					PropertyInfo _prop;

					_prop = m_MyControlType.GetProperty("MC_DisplayStyle");
							
					if(_prop != null)
					{
						MethodInfo _method = _prop.GetGetMethod();
						if(_method != null)
						{
							object _o =  _method.Invoke(m_MyControl, null);

							if(_o != null)
							{
								_val = (bool)_o;
							}
						}
					}
				}
			}
			catch
			{
			}
			return _val;
		}

		public void MC_rootNode_SetDisplayStyle(bool DisplayStyle)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_SetDisplayStyle", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = DisplayStyle;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'MC_SetDisplayStyle()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		public void MC_GreekModeOff()
		{
			ProxyCall("pub_GreekModeOff");
		}

		public void MC_ZoomIn()
		{
			ProxyCall("pub_ZoomIn");
		}

		public void MC_ZoomOut()
		{
			ProxyCall("pub_ZoomOut");
		}

		/// <summary>
		/// Looks up pub_InsertBrackets by its (string, string, bool) signature and passes the left
		/// and right bracket entity names and the stretchy flag.
		/// </summary>
		public void MC_insertBrackets(string EntityLeft, string EntityRight, bool bStretchy)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[3];
					_types[0] = Type.GetType("System.String");
					_types[1] = Type.GetType("System.String");
					_types[2] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_InsertBrackets", _types);

					if(_method != null)
					{
						object[] _params = new object[3];
						_params[0] = EntityLeft;
						_params[1] = EntityRight;
						_params[2] = bStretchy;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_InsertBrackets()' not found.");
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Inserts a MathML string at the caret; bValidate is passed to the editor, which decides
		/// whether to check it first.
		/// </summary>
		public void MC_insert_MathML(string sXML, bool bValidate)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[2];
					_types[0] = Type.GetType("System.String");
					_types[1] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_Insert_MathML", _types);

					if(_method != null)
					{
						object[] _params = new object[2];
						_params[0] = sXML;
						_params[1] = bValidate;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_Insert_MathML()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps each template to a wrapper. Big operators reuse the big-symbol methods with an
		/// entity, such as "prod" for products or "tint" for triple integrals, and accents pass
		/// their entity to the over- or under-accent method. Values not listed do nothing.
		/// </summary>
		public void MC_insert_MathML_Template(enum_MathML_Templates template)
		{
			switch(template)
			{
					#region Templates
				case enum_MathML_Templates.Fraction:
					this.MC_insertFraction();
					break;
				case enum_MathML_Templates.Fraction_Bevelled:
					this.MC_insertFraction_Bevelled();
					break;
				case enum_MathML_Templates.BinomialCoefficient:
					this.MC_insertBinomialCoefficient();
					break;
				case enum_MathML_Templates.SquareRoot:
					this.MC_insertSqrt();
					break;
				case enum_MathML_Templates.Fenced:
					this.MC_insertFenced();
					break;
				case enum_MathML_Templates.Action:
					this.MC_insertAction();
					break;
				case enum_MathML_Templates.Phantom:
					this.MC_insertPhantom();
					break;
				case enum_MathML_Templates.Root:
					this.MC_insertRoot();
					break;
				case enum_MathML_Templates.SubScript:
					this.MC_insertSubScript();
					break;
				case enum_MathML_Templates.SupScript:
					this.MC_insertSupScript();
					break;
				case enum_MathML_Templates.SubSupScript:
					this.MC_insertSubSupScript();
					break;
				case enum_MathML_Templates.PreSubScript:
					this.MC_insertPreSubScript();
					break;
				case enum_MathML_Templates.PreSupScript:
					this.MC_insertPreSupScript();
					break;
				case enum_MathML_Templates.PreSubSupScript:
					this.MC_insertPreSubSupScript();
					break;
				case enum_MathML_Templates.UnderScript:
					this.MC_insertUnderScript();
					break;
				case enum_MathML_Templates.OverScript:
					this.MC_insertOverScript();
					break;
				case enum_MathML_Templates.UnderOverScript:
					this.MC_insertUnderOverScript();
					break;
				// Bracket pairs are inserted stretchy, given as entity names for the left and
				// right sides.
				case enum_MathML_Templates.PairOfBraces:
					this.MC_insertBrackets("lbrace", "rbrace", true);
					break;
				case enum_MathML_Templates.PairOfBrackets:
					this.MC_insertBrackets("lbrack", "rbrack", true);
					break;
				case enum_MathML_Templates.PairOfParantheses:
					this.MC_insertBrackets("lpar", "rpar", true);
					break;
				case enum_MathML_Templates.PairOfVerticalBars:
					this.MC_insertBrackets("verbar", "verbar", true);
					break;
				case enum_MathML_Templates.PairOfCeilBars:
					this.MC_insertBrackets("lceil", "rceil", true);
					break;
				case enum_MathML_Templates.PairOfFloorBars:
					this.MC_insertBrackets("lfloor", "rfloor", true);
					break;
					#endregion
					#region Symbols Templates
					#region Big Symbols (SubSup, UnderOver, ...)
				case enum_MathML_Templates.Sum:
					this.MC_insertSum("sum");
					break;
				case enum_MathML_Templates.Sum_Under:
					this.MC_insertSumUnder("sum");
					break;
				case enum_MathML_Templates.Sum_UnderOver:
					this.MC_insertSumUnderOver("sum");
					break;
				case enum_MathML_Templates.Sum_Sub:
					this.MC_insertSumSub("sum");
					break;
				case enum_MathML_Templates.Sum_SubSup:
					this.MC_insertSumSubSup("sum");
					break;
				case enum_MathML_Templates.Product:
					this.MC_insertSum("prod");
					break;
				case enum_MathML_Templates.Product_Under:
					this.MC_insertSumUnder("prod");
					break;
				case enum_MathML_Templates.Product_UnderOver:
					this.MC_insertSumUnderOver("prod");
					break;
				case enum_MathML_Templates.Product_Sub:
					this.MC_insertSumSub("prod");
					break;
				case enum_MathML_Templates.Product_SubSup:
					this.MC_insertSumSubSup("prod");
					break;
				case enum_MathML_Templates.CoProduct:
					this.MC_insertSum("coprod");
					break;
				case enum_MathML_Templates.CoProduct_Under:
					this.MC_insertSumUnder("coprod");
					break;
				case enum_MathML_Templates.CoProduct_UnderOver:
					this.MC_insertSumUnderOver("coprod");
					break;
				case enum_MathML_Templates.CoProduct_Sub:
					this.MC_insertSumSub("coprod");
					break;
				case enum_MathML_Templates.CoProduct_SubSup:
					this.MC_insertSumSubSup("coprod");
					break;
				case enum_MathML_Templates.Intersection:
					this.MC_insertSum("bigcap");
					break;
				case enum_MathML_Templates.Intersection_Under:
					this.MC_insertSumUnder("bigcap");
					break;
				case enum_MathML_Templates.Intersection_UnderOver:
					this.MC_insertSumUnderOver("bigcap");
					break;
				case enum_MathML_Templates.Intersection_Sub:
					this.MC_insertSumSub("bigcap");
					break;
				case enum_MathML_Templates.Intersection_SubSup:
					this.MC_insertSumSubSup("bigcap");
					break;
				case enum_MathML_Templates.Union:
					this.MC_insertSum("bigcup");
					break;
				case enum_MathML_Templates.Union_Under:
					this.MC_insertSumUnder("bigcup");
					break;
				case enum_MathML_Templates.Union_UnderOver:
					this.MC_insertSumUnderOver("bigcup");
					break;
				case enum_MathML_Templates.Union_Sub:
					this.MC_insertSumSub("bigcup");
					break;
				case enum_MathML_Templates.Union_SubSup:
					this.MC_insertSumSubSup("bigcup");
					break;
				case enum_MathML_Templates.Int:
					this.MC_insertInt();
					break;
				case enum_MathML_Templates.Int_Under:
					this.MC_insertIntUnder();
					break;
				case enum_MathML_Templates.Int_UnderOver:
					this.MC_insertIntUnderOver();
					break;
				case enum_MathML_Templates.Int_Sub:
					this.MC_insertIntSub();
					break;
				case enum_MathML_Templates.Int_SubSup:
					this.MC_insertIntSubSup();
					break;
				case enum_MathML_Templates.Int_Double:
					this.MC_insertInt("Int");
					break;
				case enum_MathML_Templates.Int_Double_Under:
					this.MC_insertIntUnder("Int");
					break;
				case enum_MathML_Templates.Int_Double_Sub:
					this.MC_insertIntSub("Int");
					break;
				case enum_MathML_Templates.Int_Tripple:
					this.MC_insertInt("tint");
					break;
				case enum_MathML_Templates.Int_Tripple_Under:
					this.MC_insertIntUnder("tint");
					break;
				case enum_MathML_Templates.Int_Tripple_Sub:
					this.MC_insertIntSub("tint");
					break;
				case enum_MathML_Templates.Int_Contour:
					this.MC_insertInt("conint");
					break;
				case enum_MathML_Templates.Int_Contour_Under:
					this.MC_insertIntUnder("conint");
					break;
				case enum_MathML_Templates.Int_Contour_Sub:
					this.MC_insertIntSub("conint");
					break;
				case enum_MathML_Templates.Int_Surface:
					this.MC_insertInt("Conint");
					break;
				case enum_MathML_Templates.Int_Surface_Under:
					this.MC_insertIntUnder("Conint");
					break;
				case enum_MathML_Templates.Int_Surface_Sub:
					this.MC_insertIntSub("Conint");
					break;
				case enum_MathML_Templates.Int_Volume:
					this.MC_insertInt("Cconint");
					break;
				case enum_MathML_Templates.Int_Volume_Under:
					this.MC_insertIntUnder("Cconint");
					break;
				case enum_MathML_Templates.Int_Volume_Sub:
					this.MC_insertIntSub("Cconint");
					break;
				case enum_MathML_Templates.Int_Clockwise:
					this.MC_insertInt("cwconint");
					break;
				case enum_MathML_Templates.Int_Clockwise_Under:
					this.MC_insertIntUnder("cwconint");
					break;
				case enum_MathML_Templates.Int_Clockwise_Sub:
					this.MC_insertIntSub("cwconint");
					break;
				case enum_MathML_Templates.Int_Anticlockwise:
					this.MC_insertInt("awconint");
					break;
				case enum_MathML_Templates.Int_Anticlockwise_Under:
					this.MC_insertIntUnder("awconint");
					break;
				case enum_MathML_Templates.Int_Anticlockwise_Sub:
					this.MC_insertIntSub("awconint");
					break;
					#endregion
					#region Accents (Over/Under Script)
				// Over-accent templates pass the accent's entity name; the prime templates use
				// pub_InsertPrime.
				case enum_MathML_Templates.OverScript_circ:
					this.MC_insertOverScriptAccent("circ");
					break;
				case enum_MathML_Templates.OverScript_Dot:
					this.MC_insertOverScriptAccent("Dot");
					break;
				case enum_MathML_Templates.OverScript_dot:
					this.MC_insertOverScriptAccent("dot");
					break;
				case enum_MathML_Templates.OverScript_dddot:
					this.MC_insertOverScriptAccent("TripleDot");
					break;
				case enum_MathML_Templates.OverScript_ddddot:
					this.MC_insertOverScriptAccent("DotDot");
					break;
				case enum_MathML_Templates.OverScript_harr:
					this.MC_insertOverScriptAccent("harr");
					break;
				case enum_MathML_Templates.OverScript_larr:
					this.MC_insertOverScriptAccent("larr");
					break;
				case enum_MathML_Templates.OverScript_macr:
					this.MC_insertOverScriptAccent("macr");
					break;
				case enum_MathML_Templates.OverScript_OverBrace:
					this.MC_insertOverScriptAccent("OverBrace");
					break;
				case enum_MathML_Templates.OverScript_Prime:
					this.MC_insertPrime("Prime");
					break;
				case enum_MathML_Templates.OverScript_prime:
					this.MC_insertPrime("prime");
					break;
				case enum_MathML_Templates.OverScript_tprime:
					this.MC_insertPrime("tprime");
					break;
				case enum_MathML_Templates.OverScript_qprime:
					this.MC_insertPrime("qprime");
					break;
				case enum_MathML_Templates.OverScript_rarr:
					this.MC_insertOverScriptAccent("rarr");
					break;
				case enum_MathML_Templates.OverScript_rharu:
					this.MC_insertOverScriptAccent("rharu");
					break;
				case enum_MathML_Templates.OverScript_tilde:
					this.MC_insertOverScriptAccent("tilde");
					break;
				case enum_MathML_Templates.UnderScript_rharu:
					this.MC_insertUnderScriptAccent("rharu");
					break;
				case enum_MathML_Templates.UnderScript_larr:
					this.MC_insertUnderScriptAccent("larr");
					break;
				case enum_MathML_Templates.UnderScript_rarr:
					this.MC_insertUnderScriptAccent("rarr");
					break;
				case enum_MathML_Templates.UnderScript_harr:
					this.MC_insertUnderScriptAccent("harr");
					break;
				case enum_MathML_Templates.UnderScript_UnderBrace:
					this.MC_insertUnderScriptAccent("UnderBrace");
					break;
				case enum_MathML_Templates.UnderScript_UnderBar:
					this.MC_insertUnderScriptAccent("UnderBar");
					break;
				default:
					break;
					#endregion
					#endregion
			}
		}

		/// <summary>
		/// Looks up pub_InsertMatrix by its (int, int) signature, with rows first and then columns.
		/// </summary>
		public void MC_insert_Matrix(int rows, int cols)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[2];
					_types[0] = Type.GetType("System.Int32");
					_types[1] = Type.GetType("System.Int32");

					MethodInfo _method = m_MyControlType.GetMethod("pub_InsertMatrix", _types);

					if(_method != null)
					{
						object[] _params = new object[2];
						_params[0] = rows;
						_params[1] = cols;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_InsertMatrix()' not found.");
					}
				}
			}
			catch
			{
			}
		}
		public void MC_insert_MText()
		{
			ProxyCall("pub_InsertText");
		}
		public void MC_insert_Entity_Greek_Small(string entityName)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_InsertEntity_Greek_Small", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = entityName;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_InsertEntity_Greek_Small()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The enum member's name is used as the entity name. An undefined numeric value gives its
		/// digits, so 999 would pass "999" on.
		/// </summary>
		public void MC_insert_Entity_Greek_Small(enum_Symbols_Greek_Small symbol)
		{
			string _sCall = "";
			try
			{
				_sCall = symbol.ToString();
				if(_sCall.Length > 0)
				{
					MC_insert_Entity_Greek_Small(_sCall);
				}
			}
			catch
			{
			}
		}

		public void MC_insert_Entity_Greek_Big(string entityName)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_InsertEntity_Greek_Big", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = entityName;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_InsertEntity_Greek_Big()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		public void MC_insert_Entity_Greek_Big(enum_Symbols_Greek_Big symbol)
		{
			string _sCall = "";
			try
			{
				_sCall = symbol.ToString();
				if(_sCall.Length > 0)
				{
					MC_insert_Entity_Greek_Big(_sCall);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Inserts the operator without bold by calling the two-argument overload.
		/// </summary>
		public void MC_insert_Entity_Operator(string entityName)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MC_insert_Entity_Operator(entityName, false);
				}
			}
			catch
			{
			}
		}

		public void MC_insert_Entity_Operator(string entityName, bool bBold)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[2];
					_types[0] = Type.GetType("System.String");
					_types[1] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_InsertEntity_Operator", _types);

					if(_method != null)
					{
						object[] _params = new object[2];
						_params[0] = entityName;
						_params[1] = bBold;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_InsertEntity_Operator()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Uses the enum member's name as the operator entity name.
		/// </summary>
		public void MC_insert_Entity_Operator(enum_Entities entity)
		{
			try
			{
				string _s = "";
				_s = entity.ToString();
				if(_s.Length > 0)
				{
					MC_insert_Entity_Operator(_s);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Looks up pub_InsertEntity_Identifier by its (string, bool, bool) signature; the flags
		/// set italic and bold.
		/// </summary>
		public void MC_insert_Entity_Identifier(string entityName, bool bItalic, bool bBold)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[3];
					_types[0] = Type.GetType("System.String");
					_types[1] = Type.GetType("System.Boolean");
					_types[2] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_InsertEntity_Identifier", _types);

					if(_method != null)
					{
						object[] _params = new object[3];
						_params[0] = entityName;
						_params[1] = bItalic;
						_params[2] = bBold;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_InsertEntity_Identifier()' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Uses the enum member's name as the identifier entity name.
		/// </summary>
		public void MC_insert_Entity_Identifier(
			enum_Entities entity,
			bool bItalic, 
			bool bBold)
		{
			try
			{
				string _s = "";
				_s = entity.ToString();
				if(_s.Length > 0)
				{
					MC_insert_Entity_Identifier(_s, bItalic, bBold);
				}
			}
			catch
			{
			}
		}

		public void MC_dialog_Dictionary_Operators()
		{
			ProxyCall("pub_InsertEntity_Open_OperatorDictionary_Dialog");
		}

		public void MC_dialog_Dictionary_Identifiers()
		{
			ProxyCall("pub_InsertEntity_Open_IdentifierDictionary_Dialog");
		}

		public void MC_dialog_InsertMatrix()
		{
			ProxyCall("pub_InsertMatrixDialog");
		}

		public void MC_dialog_Properties()
		{
			ProxyCall("pub_ShowPropertiesDialog");
		}

		public void MC_dialog_Style()
		{
			ProxyCall("pub_ShowStyleDialog");
		}

		public void MC_command_SubScript()
		{
			ProxyCall("pub_Command_SubScript");
		}

		public void MC_command_SupScript()
		{
			ProxyCall("pub_Command_SupScript");
		}

		public void MC_command_SubSupScript()
		{
			ProxyCall("pub_Command_SubSupScript");
		}

		public void MC_command_Copy()
		{
			ProxyCall("pub_Copy");
		}

		public void MC_command_Cut()
		{
			ProxyCall("pub_Cut");
		}

		public void MC_command_Paste()
		{
			ProxyCall("pub_Paste");
		}

		public void MC_command_Delete()
		{
			ProxyCall("pub_Delete");
		}

		public void MC_command_Undo()
		{
			ProxyCall("pub_Undo");
		}

		public void MC_command_Redo()
		{
			ProxyCall("pub_Redo");
		}

		public void MC_command_SelectAll()
		{
			ProxyCall("pub_SelectAll");
		}

		public void MC_style_Bold()
		{
			ProxyCall("pub_SetStyle_Bold");
		}

		public void MC_style_Italic()
		{
			ProxyCall("pub_SetStyle_Italic");
		}

		/// <summary>
		/// The color is sent as HTML text. A known color gives its name, so Color.Black becomes
		/// "Black". Any other color gives "#RRGGBB" without alpha, so FromArgb(255,255,0,0) becomes
		/// "#FF0000".
		/// </summary>
		public void MC_style_Color(System.Drawing.Color color)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_SetStyle_Color", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = System.Drawing.ColorTranslator.ToHtml(color);
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_SetStyle_Color' not found.");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same conversion as MC_style_Color, sent to the editor's background-color method.
		/// </summary>
		public void MC_style_BackgroundColor(System.Drawing.Color color)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_SetStyle_Backgroundcolor", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = System.Drawing.ColorTranslator.ToHtml(color);
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_SetStyle_Backgroundcolor' not found.");
					}
				}
			}
			catch
			{
			}
		}

		public void MC_style_ToggleStretchy()
		{
			ProxyCall("pub_ToggleStretchy");
		}
		/// <summary>
		/// Loads a MathML string into the editor and returns the editor's result as a bool; false
		/// when the editor is not loaded or the call fails.
		/// </summary>
		public bool MC_loadXML(string sXML)
		{
			bool _ok = false;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_LoadXML", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = sXML;
						object _o = _method.Invoke(m_MyControl, _params);
						_ok = System.Convert.ToBoolean(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_LoadXML()' not found.");
					}
				}
			}
			catch
			{
				_ok = false;
			}
			return _ok;
		}

		/// <summary>
		/// Same as MC_getXML(false): pub_GetXML is given false for its one bool argument.
		/// </summary>
		public string MC_getXML()
		{
			string _sXML = "";
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_GetXML", _types);

					if(_method != null)
					{
						bool _b = false;

						object[] _params = new object[1];
						_params[0] = _b;
						object _o = _method.Invoke(m_MyControl, _params);
						_sXML =  System.Convert.ToString(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_GetXML()' not found.");
					}
				}
			}
			catch
			{
				_sXML = "";
			}
			return _sXML;
		}
		public string MC_getXML(bool bStrip_Namespace)
		{
			string _sXML = "";
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_GetXML", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = bStrip_Namespace;
						object _o = _method.Invoke(m_MyControl, _params);
						_sXML =  System.Convert.ToString(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_GetXML()' not found.");
					}
				}
			}
			catch
			{
				_sXML = "";
			}
			return _sXML;
		}
		/// <summary>
		/// Loads a file through the editor's pub_Load(string); false on any failure.
		/// </summary>
		public bool MC_load(string fileName)
		{
			bool _ok = false;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_Load", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = fileName;
						object _o = _method.Invoke(m_MyControl, _params);
						_ok = System.Convert.ToBoolean(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_Load()' not found.");
					}
				}
			}
			catch
			{
				_ok = false;
			}
			return _ok;
		}

		public bool MC_save(string fileName)
		{
			bool _ok = false;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_Save", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = fileName;
						object _o = _method.Invoke(m_MyControl, _params);
						_ok = System.Convert.ToBoolean(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_Save()' not found.");
					}
				}
			}
			catch
			{
				_ok = false;
			}
			return _ok;
		}

		/// <summary>
		/// Calls the editor's pub_NewMathMLDialog and returns its result converted to a bool.
		/// </summary>
		public bool MC_new()
		{
			bool _ok = false;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("pub_NewMathMLDialog");

					if(_method != null)
					{
						object _o =  _method.Invoke(m_MyControl, null);

						_ok = System.Convert.ToBoolean(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_NewMathMLDialog()' not found.");
					}
				}
			}
			catch
			{
				_ok = false;
			}
			return _ok;
		}

		/// <summary>
		/// Starts a new formula with the given display style. Returns false only when an exception
		/// reaches the catch.
		/// </summary>
		public bool MC_new(bool DisplayStyle)
		{
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_NewMathML", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = DisplayStyle;
						_method.Invoke(m_MyControl, _params);
					}
					else
					{
						MessageBox.Show("Method 'pub_NewMathML()' not found.");
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Calls pub_getXmlContent, which returns the document and fills five by-reference ints:
		/// the selection state and the start and end line and position. "System.Int32&amp;" is the
		/// by-reference int type used to find that overload. Selected nodes are marked with a
		/// selection attribute, either one StartEnd node or separate Start and End nodes. They are
		/// located, then every selection attribute is removed before the content is returned.
		/// Returns null if building the result throws.
		/// </summary>
		public CContent MC_getXmlContent()
		{
			XmlDocument _dom = null;
			_dom = new XmlDocument();

			XmlNode _nStart = null;
			XmlNode _nEnd = null;

			int _selectionstate = 0;
			int _lin_s = 0;
			int _lin_e = 0;
			int _pos_s = 0;
			int _pos_e = 0;

			enum_SelectionState _selState = enum_SelectionState.None;
										
			CContent _cnt = null;

			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[5];
					_types[0] = Type.GetType("System.Int32&");
					_types[1] = Type.GetType("System.Int32&");
					_types[2] = Type.GetType("System.Int32&");
					_types[3] = Type.GetType("System.Int32&");
					_types[4] = Type.GetType("System.Int32&");

					MethodInfo _method = m_MyControlType.GetMethod("pub_getXmlContent", _types);

					if(_method != null)
					{
						object[] _params = new object[5];
						_params[0] = _selectionstate;
						_params[1] = _lin_s;
						_params[2] = _pos_s;
						_params[3] = _lin_e;
						_params[4] = _pos_e;
						object _o = _method.Invoke(m_MyControl, _params);

						if(_o != null)
						{
							_dom = (XmlDocument)_o;
						}

						// Reflection copies by-reference results back into the argument array, so
						// the out values are read from _params after Invoke.
						_selectionstate = (int)_params[0];
						_lin_s = (int)_params[1];
						_pos_s = (int)_params[2];
						_lin_e = (int)_params[3];
						_pos_e = (int)_params[4];
					}
					else
					{
						MessageBox.Show("Method 'pub_getXMLDOM()' not found.");
					}
				}
			}
			catch
			{
				_dom = new XmlDocument();
			}

			try
			{
				XmlNode _nSel1 = null;
				XmlNode _nSel2 = null;
				XmlNode _nSelSE = null;
				
				if(_dom != null)	//Check is needed (Null-Pointer Exception)
				{
					try
					{
						_nSelSE = _dom.SelectSingleNode("//*[@selection='StartEnd']");

						if(_nSelSE == null)
						{
							_nSel1 = _dom.SelectSingleNode("//*[@selection='Start']");
							_nSel2 = _dom.SelectSingleNode("//*[@selection='End']");
						}
					}
					catch
					{
					}
				}
				
				try
				{
					XmlNodeList _nl;
					int _i;
					XmlNode _nSelAtt;

					// The start node is taken before the marker attributes are removed; removing
					// an attribute does not detach its element, so the reference stays valid.
					if(_nSelSE != null)
					{
						_nStart = _nSelSE;
					}
					else
					{
						_nStart = _nSel1;
					}
					if(_dom != null)	//Check is needed
					{
						_nl = null;
						_nl = _dom.SelectNodes("//*[@selection]");
						if(_nl != null)
						{
							if(_nl.Count > 0)
							{
								for(_i=0;_i<_nl.Count;_i++)
								{
									_nSelAtt = null;
									_nSelAtt = _nl[_i].Attributes.GetNamedItem("selection");
									if(_nSelAtt != null)
									{
										_nl[_i].Attributes.Remove((XmlAttribute)_nSelAtt);
									}
								}
							}
						}
					}
				}
				catch
				{
				}

				// The end node is set only for Sequence and MultiLine. A StartEnd node serves as
				// both start and end, otherwise Start and End are used; with no selection, only
				// the start node is kept.
				switch (_selectionstate)
				{
					case ((int)enum_SelectionState.None):
						_selState = enum_SelectionState.None;
						break;
					case ((int)enum_SelectionState.Sequence) :
						_selState = enum_SelectionState.Sequence;
						if(_nSelSE != null)
						{
							_nEnd = _nSelSE;
						}
						else
						{
							_nEnd = _nSel2;
						}
						break;
					case ((int)enum_SelectionState.MultiLine) :
						_selState = enum_SelectionState.MultiLine;
						if(_nSelSE != null)
						{
							_nEnd = _nSelSE;
						}
						else
						{
							_nEnd = _nSel2;
						}
						break;
					default :
						_selState = enum_SelectionState.None;
						break;
				}
                
				_cnt = new CContent(_dom, _selState, _nStart, _lin_s, _pos_s, _nEnd, _lin_e, _pos_e);
			}
			catch
			{
			}
			return _cnt;
		}

		/// <summary>
		/// Returns the editor's document; the flag asks for numeric character entities. A new empty
		/// document is returned when the call fails.
		/// </summary>
		public XmlDocument MC_getXMLDOM(bool bNumeric_Character_Entities)
		{
			XmlDocument _dom = null;
			_dom = new XmlDocument();

			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.Boolean");

					MethodInfo _method = m_MyControlType.GetMethod("pub_getXMLDOM", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = bNumeric_Character_Entities;
						object _o = _method.Invoke(m_MyControl, _params);

						if(_o != null)
						{
							_dom = (XmlDocument)_o;	
						}
					}
					else
					{
						MessageBox.Show("Method 'pub_getXMLDOM()' not found.");
					}
				}
			}
			catch
			{
				_dom = new XmlDocument();
			}
			return _dom;
		}

		/// <summary>
		/// The export overloads below end in one call: the resolution enum becomes dots per inch,
		/// then black on white and 32-bit ARGB are added as defaults.
		/// </summary>
		public System.Drawing.Bitmap MC_export2Image(
			float fontSize,
			enum_ImageResolution imageResolution)
		{
			int _intBaseline = 0;
			return this.MC_export2Image(fontSize, imageResolution, ref _intBaseline);
		}

		public System.Drawing.Bitmap MC_export2Image(float fontSize, int imageResolution)
		{
			int _intBaseline = 0;
			return this.MC_export2Image(fontSize, imageResolution, ref _intBaseline);
		}

		public System.Drawing.Bitmap MC_export2Image(float fontSize,
			enum_ImageResolution imageResolution,
			ref int imageBaseline)
		{
			// Example: _300dpi becomes 300; a value not listed keeps 96.
			int _dpi = 96;
			switch(imageResolution)
			{
				case enum_ImageResolution._72dpi:
					_dpi = 72;
					break;
				case enum_ImageResolution._96dpi:
					_dpi = 96;
					break;
				case enum_ImageResolution._100dpi:
					_dpi = 100;
					break;
				case enum_ImageResolution._120dpi:
					_dpi = 120;
					break;
				case enum_ImageResolution._300dpi:
					_dpi = 300;
					break;
				case enum_ImageResolution._600dpi:
					_dpi = 600;
					break;
				case enum_ImageResolution._900dpi:
					_dpi = 900;
					break;
				case enum_ImageResolution._1200dpi:
					_dpi = 1200;
					break;
			}
			return this.MC_export2Image(fontSize, _dpi, ref imageBaseline);
		}

		public System.Drawing.Bitmap MC_export2Image(float fontSize, int imageResolution, ref int imageBaseline)
		{
			return this.MC_export2Image(fontSize, System.Drawing.Color.Black, System.Drawing.Color.White, System.Drawing.Imaging.PixelFormat.Format32bppArgb, imageResolution, ref imageBaseline);
		}

		/// <summary>
		/// Calls pub_Export2Image with six arguments; the baseline is copied back from _params[5].
		/// Returns null when the editor is not loaded or the call fails.
		/// </summary>
		public System.Drawing.Bitmap MC_export2Image(float FontSize, System.Drawing.Color ForeColor, System.Drawing.Color BackColor, System.Drawing.Imaging.PixelFormat PixelFormat, int ImgResolution, ref int ImgBaseline)
		{
			System.Drawing.Bitmap _bmp = null;

			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("pub_Export2Image");

					if(_method != null)
					{
						object[] _params = new object[6];
						_params[0] = FontSize;
						_params[1] = ForeColor;
						_params[2] = BackColor;
						_params[3] = PixelFormat;
						_params[4] = ImgResolution;
						_params[5] = ImgBaseline;

						object _o =  _method.Invoke(m_MyControl, _params);

						ImgBaseline = (int)_params[5];
						_bmp = (System.Drawing.Bitmap)_o;
					}
					else
					{
						MessageBox.Show("Method 'pub_Export2Image()' not found.");
					}
				}
			}
			catch
			{
			}
			return _bmp;
		}

		/// <summary>
		/// The JPEG overloads below also end in one call, with black on white, 32-bit ARGB and the
		/// same mapping from enum to dots per inch.
		/// </summary>
		public bool MC_saveAsJPEG(
			string fileName,
			float fontSize,
			enum_ImageResolution imageResolution)
		{
			int _dpi = 0;
			return this.MC_saveAsJPEG(fileName, fontSize, imageResolution, ref _dpi);
		}

		public bool MC_saveAsJPEG(string fileName, float fontSize, int imageResolution)
		{
			int _dpi = 0;
			return this.MC_saveAsJPEG(fileName, fontSize, imageResolution, ref _dpi);
		}

		public bool MC_saveAsJPEG(string fileName, float fontSize, int imageResolution, ref int imageBaseline)
		{
			return this.MC_saveAsJPEG(fileName, fontSize, System.Drawing.Color.Black, System.Drawing.Color.White, System.Drawing.Imaging.PixelFormat.Format32bppArgb, imageResolution, ref imageBaseline);
		}

		public bool MC_saveAsJPEG(
			string fileName,
			float fontSize,
			enum_ImageResolution imageResolution,
			ref int imageBaseline)
		{
			bool _ok = false;
			try
			{
				int _dpi = 96;
				switch(imageResolution)
				{
					case enum_ImageResolution._72dpi:
						_dpi = 72;
						break;
					case enum_ImageResolution._96dpi:
						_dpi = 96;
						break;
					case enum_ImageResolution._100dpi:
						_dpi = 100;
						break;
					case enum_ImageResolution._120dpi:
						_dpi = 120;
						break;
					case enum_ImageResolution._300dpi:
						_dpi = 300;
						break;
					case enum_ImageResolution._600dpi:
						_dpi = 600;
						break;
					case enum_ImageResolution._900dpi:
						_dpi = 900;
						break;
					case enum_ImageResolution._1200dpi:
						_dpi = 1200;
						break;
				}
				_ok = MC_saveAsJPEG(fileName, fontSize, _dpi, ref imageBaseline);
			}
			catch
			{
				return _ok;
			}
			return _ok;
		}

		/// <summary>
		/// Calls pub_SaveAsJPEG with seven arguments and reads the baseline back from the last one;
		/// false on any failure.
		/// </summary>
		public bool MC_saveAsJPEG(
			string fileName, 
			float fontSize, 
			System.Drawing.Color ForeColor, 
			System.Drawing.Color BackColor, 
			System.Drawing.Imaging.PixelFormat PixelFormat, 
			int imageResolution, 
			ref int imageBaseline)
		{
			bool _ok = false;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					MethodInfo _method = m_MyControlType.GetMethod("pub_SaveAsJPEG");

					if(_method != null)
					{
						object[] _params = new object[7];
						_params[0] = fileName;
						_params[1] = fontSize;
						_params[2] = ForeColor;
						_params[3] = BackColor;
						_params[4] = PixelFormat;
						_params[5] = imageResolution;
						_params[6] = imageBaseline;
						object _o = _method.Invoke(m_MyControl, _params);
						_ok = System.Convert.ToBoolean(_o);
						imageBaseline = (int)_params[6];
					}
					else
					{
						MessageBox.Show("Method 'pub_SaveAsJPEG()' not found.");
					}
				}
			}
			catch
			{
				_ok = false;
			}
			return _ok;
		}

		/// <summary>
		/// Loads a formula from a JPEG file through the editor; false on any failure.
		/// </summary>
		public bool MC_loadFromJPEG(string fileName)
		{
			bool _ok = false;
			try
			{
				if(m_ControlLoaded && m_MyControlType != null)
				{
					Type[] _types = new Type[1];
					_types[0] = Type.GetType("System.String");

					MethodInfo _method = m_MyControlType.GetMethod("pub_LoadFromJPEG", _types);

					if(_method != null)
					{
						object[] _params = new object[1];
						_params[0] = fileName;
						object _o = _method.Invoke(m_MyControl, _params);
						_ok = System.Convert.ToBoolean(_o);
					}
					else
					{
						MessageBox.Show("Method 'pub_LoadFromJPEG()' not found.");
					}
				}
			}
			catch
			{
				_ok = false;
			}
			return _ok;
		}

		#endregion

		#region Public Events
		/// <summary>
		/// These events use custom accessors that store handlers in the private m_Event_* fields,
		/// which the editor event handlers above invoke.
		/// </summary>
		new public event MC_EventHandler_OnDragDrop MC_Event_OnDragDrop
		{
			add
			{
				m_Event_OnDragDrop += value;
			}
			remove
			{
				m_Event_OnDragDrop -= value;
			}
		}


		new public event MC_EventHandler_OnScroll MC_Event_OnScroll
		{
			add
			{
				m_Event_OnScroll += value;
			}
			remove
			{
				m_Event_OnScroll -= value;
			}
		}


		new public event MC_EventHandler_OnSelectionChanged MC_Event_OnSelectionChanged
		{
			add
			{
				m_Event_OnSelectionChanged += value;
			}
			remove
			{
				m_Event_OnSelectionChanged -= value;
			}
		}


		new public event MC_EventHandler_OnCanUndoChanged MC_Event_OnCanUndoChanged
		{
			add
			{
				m_Event_OnCanUndoChanged += value;
			}
			remove
			{
				m_Event_OnCanUndoChanged -= value;
			}
		}


		new public event MC_EventHandler_OnCanRedoChanged MC_Event_OnCanRedoChanged
		{
			add
			{
				m_Event_OnCanRedoChanged += value;
			}
			remove
			{
				m_Event_OnCanRedoChanged -= value;
			}
		}


		/// <summary>
		/// The focus events report the editor gaining or losing focus, not this container control.
		/// </summary>
		public event System.EventHandler MC_Event_OnEditorLostFocus
		{
			add
			{
				m_Event_OnEditorLostFocus += value; 
			}
			remove
			{
				m_Event_OnEditorLostFocus -= value; 
			}
		}

		public event System.EventHandler MC_Event_OnEditorGotFocus
		{
			add
			{
				m_Event_OnEditorGotFocus += value; 
			}
			remove
			{
				m_Event_OnEditorGotFocus -= value; 
			}
		}


		new public event MC_EventHandler_OnValidationError MC_Event_OnValidationError
		{
			add
			{
				m_Event_OnValidationError += value;
			}
			remove
			{
				m_Event_OnValidationError -= value;
			}
		}

		new public event MC_EventHandler_OnFileNameChanged MC_Event_OnFileNameChanged
		{
			add
			{
				m_Event_OnFileNameChanged += value;
			}
			remove
			{
				m_Event_OnFileNameChanged -= value;
			}
		}

		new public event MC_EventHandler_OnContextMenu MC_Event_OnContextMenu
		{
			add
			{
				m_Event_OnContextMenu += value;
			}
			remove
			{
				m_Event_OnContextMenu -= value;
			}
		}
		public event MC_EventHandler_OnCaretChanged MC_Event_OnCaretChanged
		{
			add
			{
				m_Event_OnCaretChanged += value;
			}
			remove
			{
				m_Event_OnCaretChanged -= value;
			}
		}
		
		#endregion


		#region COM server registration

		/// This function is called on regsvr32 registration
		[ComRegisterFunction]
		public static void RegisterClass ( string key )
		{
			// Strip "HKEY_CLASSES_ROOT\\" from registry string.
			StringBuilder sb = new StringBuilder( key );
			// The key arrives as a full path beginning with "HKEY_CLASSES_ROOT\"; removing that
			// part makes it relative to Registry.ClassesRoot, so "HKEY_CLASSES_ROOT\CLSID\{...}"
			// becomes "CLSID\{...}".
			sb.Replace(@"HKEY_CLASSES_ROOT\", "");

			// Open the CLSID\{guid} key for write access
			RegistryKey k = Registry.ClassesRoot.OpenSubKey( sb.ToString(), true );

			// An empty Control subkey marks the class as an ActiveX control, so containers list it
			// among insertable controls.
			RegistryKey ctrl = k.CreateSubKey( "Control" );
			ctrl.Close();

			// Next create the CodeBase entry - needed if not string named and GACced.
			RegistryKey inprocServer32 = k.OpenSubKey( "InprocServer32", true );
			inprocServer32.SetValue( "CodeBase", Assembly.GetExecutingAssembly().CodeBase );
			inprocServer32.Close();

			// Finally close the main key
			k.Close();
		}

		/// This function is called on regsvr32 unregistration
		[ComUnregisterFunction]
		public static void UnregisterClass ( string key )
		{

			// Strip "HKEY_CLASSES_ROOT\\" from registry string.
			StringBuilder sb = new StringBuilder( key );
			// Same conversion of the key to a path relative to Registry.ClassesRoot as in
			// RegisterClass.
			sb.Replace(@"HKEY_CLASSES_ROOT\", "");

			// Open HKCR\CLSID\{guid} for write access;
			RegistryKey k = Registry.ClassesRoot.OpenSubKey( sb.ToString(), true );

			// Delete the 'Control' key, but don't throw an exception if it does not exist
			k.DeleteSubKey( "Control", false );

			// Delete the CodeBase value, but don't throw an exception if it does not exist
			RegistryKey inprocServer32 = k.OpenSubKey( "InprocServer32", true );
			// InprocServer32 may already be gone, so the CodeBase value is removed only when that
			// key opens.
			if(inprocServer32 != null)
			{
				inprocServer32.DeleteValue( "CodeBase", false );
				inprocServer32.Close();
			}
			
			// Finally close the main key
			k.Close();
		}
		#endregion

	}
}
