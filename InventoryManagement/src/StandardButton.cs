/*
 * The standard button applies the same fixed-style pattern: its constructor sets the yellow style
 * colours through base, and the hiding setters restrict or ignore any later colour change.
 */
using System.Drawing;
using System.Windows.Forms;

using DRANEBEX;
using Button = System.Windows.Forms.Button;

namespace InventoryManagement
{
    class StandardButton : Button
    {
        public StandardButton()
        {
            base.BackColor = Styles.YellowButton_BackgroundColor;
            base.ForeColor = Styles.YellowButton_ForegroundColor;
            this.Height = 28;
        }

        new public Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // The only values accepted are the yellow style colour and Silver; anything else
                // is ignored. The check applies only to calls made through a StandardButton
                // reference.
                if (value == Styles.YellowButton_BackgroundColor || value == Color.Silver)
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
            // Every value is discarded here, so the foreground colour stays as set in the
            // constructor unless it is changed through a base-typed reference.
            set
            {
                // blocked
            }
        }
    }
}
