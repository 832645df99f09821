/*
 * Handler signature for color selection, taking sender and color-selection event data.
 */
using System.Windows.Forms;

using Garlanix.Menu;

namespace Garlanix.ToolbarLib.ColorPicker
{
    internal delegate void Event_ColorSelected(object sender, Event_ColorSelected_EventArgs e);
}
