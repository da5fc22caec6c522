using System.Windows.Forms;

namespace DRANEBEX
{
    /// <summary>A menu tile: ButtonText drawn in the yellow style over the tile's background image.</summary>
    public class YellowButton : System.Windows.Forms.Button
    {
        public YellowButton()
        {
            FlatStyle = FlatStyle.Flat;
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = Styles.YellowButton_BackgroundColor;
            ForeColor = Styles.YellowButton_ForegroundColor;
            Font = Styles.StandardFont;
        }

        public string ButtonText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
