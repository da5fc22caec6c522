/*
 * Builds a message screen on BaseScreen: the message label fills the work panel, and one button
 * per argument that is not DialogResult.None is placed in a centred row in the button panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRANEBEX
{
    /// <summary>
    /// The screens' message box: title and description in the header, the message below, one
    /// button per DialogResult other than None (the first is the default); ShowDialog returns the
    /// result of the button pressed.
    /// </summary>
    public class MessageForm : BaseScreen
    {
        public MessageForm(string title, string description, string message, DialogResult DefaultButton)
            : this(title, description, message, DefaultButton, DialogResult.None, DialogResult.None)
        {
        }

        public MessageForm(string title, string description, string message, DialogResult DefaultButton, DialogResult SecondButton, DialogResult ThirdButton)
        {
            this.TopTitle = title;
            this.TopDescription = description;
            this.ClientSize = new Size(500, 300);
            Label text = new Label();
            text.Text = message;
            text.Dock = DockStyle.Fill;
            text.BackColor = Color.Transparent;
            this.WorkPanel.Controls.Add(text);

            DialogResult[] results = { DefaultButton, SecondButton, ThirdButton };
            int count = 0;
            foreach (DialogResult r in results)
            {
                if (r != DialogResult.None) count++;
            }
            // Buttons are 120 wide and placed 125 apart, so a row of n spans n*125-5. For two
            // buttons: (500-10-245)/2 = 122.
            int left = (this.ClientSize.Width - 10 - (count * 125 - 5)) / 2;
            foreach (DialogResult r in results)
            {
                if (r == DialogResult.None) continue;
                Button b = new Button();
                b.DialogResult = r;
                // The caption is the enum name, such as OK or Cancel.
                b.Text = r.ToString();
                b.Size = new Size(120, 30);
                b.Location = new Point(left, 15);
                b.Anchor = AnchorStyles.Top;
                left += 125;
                this.ButtonPanel.Controls.Add(b);
                // The first button created becomes AcceptButton, so Enter presses it even when
                // DefaultButton itself was None.
                if (this.AcceptButton == null)
                {
                    this.AcceptButton = b;
                }
            }
        }

        protected override bool IsMessageBox { get { return true; } }
    }
}
