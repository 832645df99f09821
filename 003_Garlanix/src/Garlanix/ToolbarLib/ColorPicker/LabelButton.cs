/*
 * Provides a Label that paints itself as a flat button. It takes its fill, border and text colors
 * from its ColorTable, according to state flags set by the mouse overrides and by Checked. OnPaint
 * applies those flags in the fixed order pressed, highlighted, checked, normal, and then lets the
 * Label draw its text on top. Mouse down, up and enter events from child controls are forwarded as
 * if they happened on the label itself, so a click on a child still presses the button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;

namespace Garlanix.ToolbarLib.ColorPicker
{
    // 
    //This class represents a button which shows either of the rows of colors or the text above 
    //the rows of colors on the color picker
    //
    
    internal class LabelButton : Label
    {
        #region Public properties

        /// <summary>
        /// Invalidates so the checked fill appears without waiting for a mouse event.
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;
                Invalidate();
            }
        }

        public ColorTable ColorTable
        {
            get
            {
                return m_ColorTable;
            }
            // Stores the reference, not the values, so a table shared between buttons recolors all
            // of them. ForeColor is refreshed here, while the fill changes at the next paint.
            set
            {
                m_ColorTable = value;
                ForeColor = ColorTable.TextColor;
            }
        }

        #endregion

        #region Private Variables

        private ColorTable m_ColorTable = new ColorTable();
        private bool m_Checked = false;
        private bool m_Highlighted = false;
        private bool m_ButtonDown = false;

        #endregion

        #region Conctructor

        //Constructor
        public LabelButton()
        {
            ForeColor = ColorTable.TextColor;
            BackColor = Color.Transparent;

            //Set the text alignment
            TextAlign = ContentAlignment.MiddleCenter;

            //Event to add events to the other controls which lie above this label button on the z-order
            ControlAdded += new ControlEventHandler(LabelButton_ControlAdded);
        }

        #endregion

        # region Events

        protected override void OnPaint(PaintEventArgs e)
        {
            // Draw background rectangle
            Rectangle theRectangle = ClientRectangle;
            // Only the first true flag wins, so a checked button under a pressed or hovering mouse
            // shows the pressed or highlighted colors.
            if (m_ButtonDown == true)
            {
                ForeColor = ColorTable.TextColorHighlighted;
                // Draw border + background when pressed
                Rectangle theBorderRectangle = new Rectangle(0, 0, Width - 1, Height - 1);
                e.Graphics.FillRectangle(new SolidBrush(ColorTable.BackgroundColorPressed), theRectangle);
                e.Graphics.DrawRectangle(new Pen(ColorTable.BorderColorHighlighted), theBorderRectangle);
            }
            else if (m_Highlighted == true)
            {
                ForeColor = ColorTable.TextColor;
                Rectangle theBorderRectangle = new Rectangle(0, 0, Width - 1, Height - 1);
                e.Graphics.FillRectangle(new SolidBrush(ColorTable.BackgroundColorHighlighted), theRectangle);
                e.Graphics.DrawRectangle(new Pen(ColorTable.BorderColorHighlighted), theBorderRectangle);
            }
            else if (m_Checked == true)
            {
                ForeColor = ColorTable.TextColor;
                Rectangle theBorderRectangle = new Rectangle(0, 0, Width - 1, Height - 1);
                e.Graphics.FillRectangle(new SolidBrush(ColorTable.BackgroundColorChecked), theRectangle);
                e.Graphics.DrawRectangle(new Pen(ColorTable.BorderColorHighlighted), theBorderRectangle);
            }
            else
            {

                ForeColor = ColorTable.TextColor;
                Rectangle theBorderRectangle = new Rectangle(0, 0, Width - 1, Height - 1);
                e.Graphics.FillRectangle(new SolidBrush(ColorTable.BackgroundColor), theRectangle);
                e.Graphics.DrawRectangle(new Pen(ColorTable.BorderColor), theBorderRectangle);
            }

            // Called last so the Label draws its text over the fill, in the ForeColor chosen
            // above.
            base.OnPaint(e);
        }


        /// <summary>
        /// Lets other code show the pressed look without a real click; Update handles any pending
        /// paint immediately instead of leaving it queued.
        /// </summary>
        internal void SetMouseDown()
        {
            m_ButtonDown = true;
            Update();
        }

        internal void SetMouseUp()
        {
            m_ButtonDown = false;
            Update();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_ButtonDown = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_Highlighted = true;
            ForeColor = ColorTable.TextColor;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_Highlighted = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The cursor is still over the button after release, so it returns to the highlighted look
        /// rather than to normal.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_ButtonDown = false;
            m_Highlighted = true;
            Invalidate();
            base.OnMouseUp(e);
        }

        #endregion


        #region Events For Displaying Event handlers for the child controls

        private void LabelButton_ControlAdded(object sender, ControlEventArgs e)
        {
            //Handle events for the controls which are added

            e.Control.BringToFront();
            // MouseLeave is not forwarded: when the cursor moves onto a child, the label's own
            // MouseLeave clears the highlight, and the forwarded MouseEnter sets it again.
            e.Control.MouseDown += new MouseEventHandler(Control_MouseDown);
            e.Control.MouseUp += new MouseEventHandler(Control_MouseUp);
            e.Control.MouseEnter += new EventHandler(Control_MouseEnter);
        }

        //Event for mouse down
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // If sender is not a Control, the cast throws and the empty catch drops the event,
            // leaving the button's state as it was.
            try
            {
                // Adds the child's Location to convert child coordinates into label coordinates; a
                // press at (2,5) in a child placed at (4,3) arrives as (6,8).
                MouseEventArgs theTenatitiveE = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
                OnMouseDown(theTenatitiveE);

            }
            catch {}

        }

        //Event for mouse up
        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                MouseEventArgs theTenatitiveE = new MouseEventArgs(e.Button, e.Clicks, e.X + ((Control)sender).Location.X, e.Y + ((Control)sender).Location.Y, e.Delta);
                OnMouseUp(theTenatitiveE);
            }
            catch
            {
            }
        }

        //Event for mouse enter
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Passes the child's EventArgs through unchanged, since enter events carry no
                // position.
                OnMouseEnter(e);
            }
            catch
            {
            }
        }

        #endregion
    }
}
