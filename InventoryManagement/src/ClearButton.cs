/*
 * Three fixed-style buttons share one pattern: the constructor paints the styled colours, and the
 * hiding BackColor and ForeColor properties limit later colour changes through this type.
 */
namespace InventoryManagement
{
    using System.Drawing;
    using System.Windows.Forms;

    using DRANEBEX;
    using Button = System.Windows.Forms.Button;

    class ClearButton : Button
    {
        public ClearButton()
        {
            // Goes through base because this type's own setters filter or ignore values.
            base.BackColor = Styles.ClearButton_BackgroundColor;
            base.ForeColor = Styles.ClearButton_ForegroundColor;
            this.Height = 28;
        }

        /// <summary>
        /// The hiding setter runs only when the call is made through a ClearButton reference.
        /// Through a plain Button or Control reference, the base setter runs and any colour is
        /// accepted.
        /// </summary>
        new public Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (value == Styles.ClearButton_BackgroundColor || value == Color.Silver)
                {
                    base.BackColor = value; // allow setting Silver for click handler
                }
            }
        }

        new public Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // blocked
            }
        }
    }
}
