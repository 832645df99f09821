/*
 * Shared event plumbing for the toolbar library: delegate signatures for focus, layout, sub-item,
 * click and design-time events, the two display styles, and the event data classes those delegates
 * pass.
 */
using System;
using System.Windows.Forms;

namespace Garlanix.ToolbarLib
{
    internal delegate void ReturnFocusEventHandler(object sender, EventArgs e);
    internal delegate void LayoutChangedEventHandler(object sender, EventArgs e);
    internal delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
    internal delegate void ButtonClickEventHandler(object sender, ToolBarItemEventArgs e);
    internal delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
    internal delegate void AddRemoveButtonsDesignTimeEventHandler(object sender,EventArgs e);
    internal delegate void ButtonClickDesignTimeEventHandler(object sender,MouseEventArgs e);

    internal enum ToolbarDisplayStyle
    {
        DockableToolBar = 0,
        DropDownBar = 1,
    }

    /// <summary>
    /// Carries a ButtonItem to ButtonClickEventHandler subscribers; the item is set once in the
    /// constructor and exposed read-only.
    /// </summary>
    internal class ToolBarItemEventArgs : EventArgs
    {
        private ButtonItem m_Item;

        public ToolBarItemEventArgs(ButtonItem item)
        {
            m_Item = item;
        }

        public ButtonItem Item
        {
            get { return m_Item; }
        }
    }

    /// <summary>
    /// Holds no data, so sub-item handlers learn only which object raised the event.
    /// </summary>
    internal class SubItemEventArgs : EventArgs
    {
    }

    internal class SubItemEndEditingEventArgs : EventArgs
    {
    }
}
