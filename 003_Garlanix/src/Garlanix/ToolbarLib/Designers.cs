using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// Designers and property editors named by the toolbar classes' attributes. They serve the
	/// forms designer only.
	/// </summary>
	internal class ToolBarContainer_Designer : ParentControlDesigner
	{
	}

	internal class ToolBar_Designer : ParentControlDesigner
	{
	}

	internal class ButtonItem_Designer : ControlDesigner
	{
	}

	internal class ButtonItem_ImageIndexConverter : ImageIndexConverter
	{
	}

	internal class ButtonItem_ImageIndexEditor : UITypeEditor
	{
	}

	internal class PaddingTypeConverter : ExpandableObjectConverter
	{
	}
}
