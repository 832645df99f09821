/*
 * Delegate signatures for toolstrip menu-bar events; each takes the sender plus event data, and
 * the closing handler gets only plain EventArgs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Garlanix.Menu
{
    #region ToolstripMenuBarItem

    internal delegate void Event_ItemCeckedChanged_EventHandler(object sender, Event_ItemCheckedChanged_EventArgs e);
    internal delegate void Event_CeckedChanged_EventHandler(object sender, Event_CheckedChanged_EventArgs e);
    internal delegate void Event_Closing_EventHandler(object sender, EventArgs e);

    #endregion
}
