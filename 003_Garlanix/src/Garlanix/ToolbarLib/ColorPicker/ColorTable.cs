/*
 * Holds the eight colors that LabelButton and PanelButton read in their OnPaint overrides to
 * choose text, fill and border colors for the normal, highlighted, pressed and checked states.
 * Each property is a plain read/write wrapper over a private field with a default value. Setting a
 * property does not repaint anything, so a button picks up a new value at its next paint. Clone
 * produces a separate table with the same values, so buttons need not share one instance.
 */
using System.Drawing;
using System.Windows.Forms;


namespace Garlanix.ToolbarLib.ColorPicker
{
    internal class ColorTable
    {

        #region Public Properties

        /// <summary>
        /// Used as ForeColor in the normal, highlighted and checked states; the buttons' ColorTable
        /// setters also copy it into ForeColor when a table is assigned.
        /// </summary>
        public Color TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                m_TextColor = value;
            }
        }

        /// <summary>
        /// Only LabelButton's pressed state uses this as the text color; hovering keeps TextColor.
        /// </summary>
        public Color TextColorHighlighted
        {
            get
            {
                return m_TextColorHighlighted;
            }
            set
            {
                m_TextColorHighlighted = value;
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return m_BackgroundColor;
            }
            set
            {
                m_BackgroundColor = value;
            }
        }

        public Color BackgroundColorHighlighted
        {
            get
            {
                return m_BackgroundColorHighlighted;
            }
            set
            {
                m_BackgroundColorHighlighted = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
            set
            {
                m_BorderColor = value;
            }
        }

        public Color BorderColorHighlighted
        {
            get
            {
                return m_BorderColorHighlighted;
            }
            set
            {
                m_BorderColorHighlighted = value;
            }
        }

        public Color BackgroundColorChecked
        {
            get
            {
                return m_BackgroundColorChecked;
            }
            set
            {
                m_BackgroundColorChecked = value;
            }
        }

        public Color BackgroundColorPressed
        {
            get
            {
                return m_BackgroundColorPressed;
            }
            set
            {
                m_BackgroundColorPressed = value;
            }
        }

        #endregion

        #region Private Variables

        //Color variables for Different Color schemes
        private Color m_TextColor = Color.Black;
        private Color m_TextColorHighlighted = Color.White;
        private Color m_BackgroundColorHighlighted = Color.FromArgb(194, 224, 255);
        /// <summary>
        /// Color.Empty has zero alpha, so by default the normal-state fill leaves the buttons'
        /// transparent BackColor showing.
        /// </summary>
        private Color m_BackgroundColor = Color.Empty;
        private Color m_BorderColorHighlighted = Color.FromArgb(51, 94, 168);
        /// <summary>
        /// Same default as the highlighted border, so a LabelButton's border keeps its color on
        /// hover unless one of the two is changed.
        /// </summary>
        private Color m_BorderColor = Color.FromArgb(51, 94, 168);
        private Color m_BackgroundColorChecked = SystemColors.ControlLight;
        private Color m_BackgroundColorPressed = Color.FromArgb(153, 204, 255);

        #endregion

        #region functions

        /// <summary>
        /// Copies all eight colors one property at a time; Color is a struct, so later changes to
        /// either table do not affect the other. A property added to the class must also be copied
        /// here, or the clone keeps its default.
        /// </summary>
        public ColorTable Clone()
        {
            // copy values from this object to the next
            ColorTable tenatative = new ColorTable();
            tenatative.BackgroundColor = BackgroundColor;
            tenatative.BackgroundColorChecked = BackgroundColorChecked;
            tenatative.BackgroundColorHighlighted = BackgroundColorHighlighted;
            tenatative.BackgroundColorPressed = BackgroundColorPressed;
            tenatative.BorderColor = BorderColor;
            tenatative.BorderColorHighlighted = BorderColorHighlighted;
            tenatative.TextColor = TextColor;
            tenatative.TextColorHighlighted = TextColorHighlighted;
            return tenatative;
        }
        #endregion
       


    }
}
