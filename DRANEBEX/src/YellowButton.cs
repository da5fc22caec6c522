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

        string buttonText;

        /// <summary>The caption shown; once set, a later Text (the designer's default name) does not replace it.</summary>
        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; base.Text = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = buttonText ?? value; }
        }
    }
}
