/*
 * Provides a Panel that paints as a flat button with a small square of IconColor at its centre.
 * The mouse overrides update the highlighted and pressed flags only while Active is true. OnPaint
 * fills the ColorTable background, then overlays a state fill in the order pressed, highlighted,
 * checked, and finally draws the icon square and its border. Unlike LabelButton, it draws no
 * border in the normal state and no text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Garlanix.ToolbarLib.ColorPicker
{
    //
    //This class represents the button displaying the Selected Color
    //
    internal class PanelButton : Panel
    {
        #region Constructor

        //Constructor
        public PanelButton()
        {
            //Set the backcolor to be transparent 
            BackColor = Color.Transparent;
        }

        #endregion

        #region Private variables

        private ColorTable m_ColorTable = new ColorTable();
        /// <summary>
        /// Backs Active, which gates only the flag changes in the mouse overrides; the base
        /// handlers and the control's own Enabled are untouched.
        /// </summary>
        private bool m_Enabled = true;
        private bool m_Checked = false;
        private bool m_Highlighted = false;
        private bool m_ButtonDown = false;
        /// <summary>
        /// Setting IconColor does not invalidate, so the square shows the new color at the next
        /// repaint.
        /// </summary>
        private Color m_IconColor = Color.White;

        #endregion

        #region public properties

        public bool Active
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }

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
            set
            {
                m_ColorTable = value;
                ForeColor = ColorTable.TextColor;
            }
        }

        public Color IconColor
        {
            get
            {
                return m_IconColor;
            }
            set
            {
                m_IconColor = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Pressing sets both flags, so release returns the button to the highlighted look while
        /// the cursor stays over the panel.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_Enabled)
            {
                m_Highlighted = true;
                m_ButtonDown = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (m_Enabled)
            {
                m_Highlighted = true;
                Invalidate();
            }

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (m_Enabled)
            {
                m_Highlighted = false;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // While Active is false the flags keep the values they had when it was switched off.
            if (m_Enabled)
            {
                m_ButtonDown = false;
                m_Highlighted = true;
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Draw background rectangle
            Rectangle theRectangle = ClientRectangle;
            // The base background is filled first in every state, so a state fill with partial
            // alpha blends over it rather than over the parent.
            Brush theBackBrush = new SolidBrush(ColorTable.BackgroundColor);
            e.Graphics.FillRectangle(theBackBrush, theRectangle);

            //Border rectangle
            Rectangle theBorderRectangle = new Rectangle(0, 0, Width - 1, Height - 1);

            // Draw the highlighted rectangle
            //Check for each condition

            if (m_ButtonDown == true)
            {
                theBackBrush = new SolidBrush(ColorTable.BackgroundColorPressed);
                e.Graphics.FillRectangle(theBackBrush, theRectangle);
                e.Graphics.DrawRectangle(new Pen(ColorTable.BorderColorHighlighted), theBorderRectangle);
            }
            else if (m_Highlighted == true)
            {
                theBackBrush = new SolidBrush(ColorTable.BackgroundColorHighlighted);
                e.Graphics.FillRectangle(theBackBrush, theRectangle);
                e.Graphics.DrawRectangle(new Pen(ColorTable.BorderColorHighlighted), theBorderRectangle);
            }
            else if (m_Checked == true)
            {
                theBackBrush = new SolidBrush(ColorTable.BackgroundColorChecked);
                e.Graphics.FillRectangle(theBackBrush, theRectangle);
                e.Graphics.DrawRectangle(new Pen(ColorTable.BorderColorHighlighted), theBorderRectangle);
            }


            //Create and draw the selected color rectangle
            Rectangle theIconRectangle = new Rectangle((Width - 10) / 2 + 1, (Height - 10) / 2 + 1, 10, 10);
            // Integer division centres the 10 by 10 square, and the extra pixel places it inside
            // the border drawn next; on a 22 by 22 panel the fill starts at (7,7) and the border
            // at (6,6).
            e.Graphics.FillRectangle(new SolidBrush(IconColor), theIconRectangle);

            //Create and draw the Icon border
            Rectangle theIconBorderRectangle = new Rectangle((Width - 10) / 2, (Height - 10) / 2, 10, 10);
            // The border is drawn after the fill and spans 11 pixels here, so it paints over the
            // fill's last row and column and leaves a 9 by 9 visible interior.
            e.Graphics.DrawRectangle(new Pen(SystemColors.ControlDark), theIconBorderRectangle);

            // Calling the base last raises the Paint event after the shapes are drawn, so
            // subscribers draw on top of them.
            base.OnPaint(e);
        }
        #endregion
    }

}
