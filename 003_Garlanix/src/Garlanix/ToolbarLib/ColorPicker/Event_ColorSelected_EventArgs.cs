/*
 * Carries the outcome of a color choice as read-only values fixed by the constructor: a
 * DialogResult plus the chosen color.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Garlanix.ToolbarLib.ColorPicker
{
    class Event_ColorSelected_EventArgs : EventArgs
    {
        /// <summary>
        /// These defaults are always replaced, since the only constructor assigns both fields.
        /// </summary>
        private DialogResult m_DialogResult = DialogResult.Cancel;
        private Color m_SelectedColor = Color.Empty;

        public Event_ColorSelected_EventArgs(DialogResult dialogResult, Color selectedColor)
        {
            m_SelectedColor = selectedColor;
            m_DialogResult = dialogResult;
        }

        public Color SelectedColor
        {
            get { return m_SelectedColor; }
        }

        public DialogResult DialogResult
        {
            get { return m_DialogResult; }
        }
    }
}
