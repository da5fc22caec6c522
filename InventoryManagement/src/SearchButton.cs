/*
 * The same fixed-style pattern is used here for the search button: the constructor sets the search
 * colours through base, and the hiding properties filter or ignore later colour changes.
 */
using System.Drawing;
using System.Windows.Forms;

using DRANEBEX;
using Button = System.Windows.Forms.Button;

namespace InventoryManagement
{
    class SearchButton : Button
    {
        public SearchButton()
        {
            base.BackColor = Styles.SearchButton_BackgroundColor;
            base.ForeColor = Styles.SearchButton_ForegroundColor;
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
                // Values other than the search colour or Silver are silently dropped. A call made
                // through a plain Button reference bypasses this check.
                if (value == Styles.SearchButton_BackgroundColor || value == Color.Silver)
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
