/*
 * Turns the toolbar descriptions produced by the base deserializer into ToolbarLib toolbars and
 * button items inside one ToolBarContainer. The base class first calls CreateToolbar for each
 * toolbar and stores the result in the description's Tag. The button hooks then read that Tag to
 * find the real toolbar, and AddToolbarToControls finally places the non-drop-down toolbars into
 * the container. A button's type and params choose between a combo box, a color picker and a plain
 * item, and a button's Command name is parsed into a toolbar action.
 */
using System;
using Garlanix.Shared.UI.Serialization.Toolbars;
using Garlanix.ToolbarLib;
using System.Drawing;

namespace Garlanix.Shared.UI.MathMLControl
{
	/// <summary>
	/// Summary description for MathMLControl_ToolbarsDeserializer.
	/// </summary>
	internal class MathMLControl_ToolbarsDeserializer : ToolbarsDeserializer
	{
		/// <summary>
		/// Container that receives the top-level toolbars in AddToolbarToControls; drop-down
		/// toolbars never reach it.
		/// </summary>
		private ToolBarContainer m_ToolbarControl;

		internal MathMLControl_ToolbarsDeserializer(ToolBarContainer toolbarControl)
		{
			m_ToolbarControl = toolbarControl;
		}

		internal override object CreateToolbar(Garlanix.Shared.UI.Serialization.Toolbars.Toolbar toolbar)
		{
			Garlanix.ToolbarLib.ToolBar tbar = new ToolBar();
			tbar.Name          = toolbar.Name;
			tbar.DockLine      = toolbar.DockLine;
			tbar.DockOffset    = toolbar.DockOffset;
			tbar.Guid          = toolbar.Guid;
			tbar.ImageList     = toolbar.ImageList;
			tbar.Title         = toolbar.Title;
			tbar.ImageIndex    = toolbar.ImageIndex;
			tbar.ImageIndex2   = toolbar.ImageIndex2;
			return tbar;
		}

		internal override void AddToolbarToControls(Garlanix.Shared.UI.Serialization.Toolbars.Toolbar toolbar)
		{
			// Tag holds what CreateToolbar returned for this description; a null Tag adds nothing.
			Garlanix.ToolbarLib.ToolBar tbar = (Garlanix.ToolbarLib.ToolBar)toolbar.Tag;
			if(tbar != null)
			{
				m_ToolbarControl.Controls.Add(tbar);
			}
		}

		internal override void CreateToolbarButton(Garlanix.Shared.UI.Serialization.Toolbars.Toolbar toolbar, ToolbarButton toolbarButton)
		{
			Garlanix.ToolbarLib.ToolBar tbar = (Garlanix.ToolbarLib.ToolBar)toolbar.Tag;
			if(tbar != null)
			{
				ButtonItem btnItem = null;
				
				//
				//ComboBox
				//
				if(toolbarButton.Type == ButtonType.ComboBox)
				{
					btnItem = new ComboBoxItem();
					if(toolbarButton.Params != null)
					{
						// Params are scanned in order, so if a name appears twice the later value
						// wins.
						for(int i = 0; i < toolbarButton.Params.Count; i++)
						{
							//
							//Items list
							//
							if(toolbarButton.Params[i].Name == "ItemsList")
							{
								string valsList = toolbarButton.Params[i].Value;
								// The list is split on commas only, so "8,10, 12" gives "8", "10"
								// and " 12", and the space is kept.
								string[] valsA  = valsList.Split(new Char[]{','});
								((ComboBoxItem)btnItem).ListValues = valsA;
							}
							//
							//Selected Item
							//
							if(toolbarButton.Params[i].Name == "SelectedItem")
							{
								string selVal  = toolbarButton.Params[i].Value;
								((ComboBoxItem)btnItem).SelectedValue = selVal;
							}
						}
					}
				}
				//
				//ColorPicker
				//
				else if(toolbarButton.Type == ButtonType.ColorPicker)
				{
					btnItem = new ColorPickerButton();
					if(toolbarButton.Params != null)
					{
						for(int i = 0; i < toolbarButton.Params.Count; i++)
						{
							//
							//AutoColorText
							//
							if(toolbarButton.Params[i].Name == "AutoColorText")
							{
								((ColorPickerButton)btnItem).AutoColorText = toolbarButton.Params[i].Value;
							}
							//
							//AutoColor
							//
							else if(toolbarButton.Params[i].Name == "AutoColor")
							{
								// Black is used only when Color.FromName throws; the same color
								// becomes both the auto color and the initially selected color.
								Color color = Color.Black;
								try
								{
									color = Color.FromName(toolbarButton.Params[i].Value);
								}
								catch
								{
								}
								((ColorPickerButton)btnItem).AutoColor    = color;
								((ColorPickerButton)btnItem).SelectedColor = color;
							}
						}
					}
				}
				else
				{
					btnItem = new ButtonItem();
				}

				btnItem.Name     = toolbarButton.Name;
				// The item joins the toolbar before its other properties are set, so any failure
				// below leaves it on the toolbar.
				tbar.Controls.Add(btnItem);
				btnItem.Padding  = new Garlanix.ToolbarLib.Padding(toolbarButton.Padding.Left, toolbarButton.Padding.Top, toolbarButton.Padding.Right, toolbarButton.Padding.Buttom);
				btnItem.BeginGroup = toolbarButton.BeginGroup;
				btnItem.ImageIndex = toolbarButton.ImageIndex;
				btnItem.ToolTipText = toolbarButton.Tooltip;
				if(toolbarButton.Command != null)
				{
					enum_ToolbarAction action = enum_ToolbarAction.none;
					// An empty command name keeps the action as none. Enum.Parse is case-sensitive
					// and throws on an unknown name; the base DeserializeButton catches this, and
					// the item added above stays without a command.
					if(toolbarButton.Command.Name.Length > 0)
					{
						action       = (enum_ToolbarAction)Enum.Parse(typeof(enum_ToolbarAction), toolbarButton.Command.Name);
					}
					MathMLControl_Command cmd    = null;
					// This keeps the parsed params when present; otherwise the command gets the
					// base class's empty list.
					if(toolbarButton.Command.Params != null)
					{
						cmd = new MathMLControl_Command(toolbarButton.Command.Params, action);
					}
					else
					{
						cmd = new MathMLControl_Command(action);
					}
					btnItem.Command              = cmd;
				}
			}
		}

		internal override void CreateDropDownToolbarButton(Garlanix.Shared.UI.Serialization.Toolbars.Toolbar toolbar, DropDownToolbarButton toolbarButton)
		{
			Garlanix.ToolbarLib.ToolBar tbar = (Garlanix.ToolbarLib.ToolBar)toolbar.Tag;
			if(tbar != null)
			{
				//
				//Create ddtbutton
				//
				DropDownButton btnItem = new DropDownButton();
				btnItem.Name     = toolbarButton.Name;
				tbar.Controls.Add(btnItem);
				btnItem.Padding  = new Garlanix.ToolbarLib.Padding(toolbarButton.Padding.Left, toolbarButton.Padding.Top, toolbarButton.Padding.Right, toolbarButton.Padding.Buttom);
				btnItem.BeginGroup = toolbarButton.BeginGroup;
				btnItem.ImageIndex = toolbarButton.ImageIndex;
				btnItem.ToolTipText = toolbarButton.Tooltip;
				// The drop-down bar is the ToolBar built for the named toolbar; the base class
				// keeps that toolbar out of the container.
				btnItem.DropDownBar = (Garlanix.ToolbarLib.ToolBar)toolbarButton.DropDownToolbar.Tag;
			}
		}
	}
}
