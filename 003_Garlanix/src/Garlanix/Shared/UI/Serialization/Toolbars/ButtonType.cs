/*
 * Lists four toolbar button kinds, numbered 0 to 3: standard, drop-down toolbar, combo box and
 * color picker.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Xml.Schema;

using Garlanix.ToolbarLib;

namespace Garlanix.Shared.UI.Serialization.Toolbars
{
    internal enum ButtonType
    {
        Standard,
        DropDownToolbar,
        ComboBox,
        ColorPicker
    }

}
