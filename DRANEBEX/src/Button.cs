/*
 * Extends the WinForms button with a flat yellow look taken from Styles, two fixed heights, a
 * silver background while disabled, and a click path that writes the focused field's bindings to
 * their sources before click handlers run. The style flag is kept in a field and applied again
 * once the control is created, so a value set before creation still takes effect.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DRANEBEX
{
    public class Button : System.Windows.Forms.Button
    {
        private bool m_UseStandardStyle = false;
        private bool m_DoubleHeight = false;

        [Category("SelreVex")]
        [Description("DoubleHeight")]
        public bool DoubleHeight
        {
            get { return m_DoubleHeight; }
            set {               
                m_DoubleHeight = value;
                // The width stays 87 either way; only the height changes, to 50 when true and 30
                // when false.
                if (m_DoubleHeight) {
                    Size = new System.Drawing.Size(87, 50);
                } else {
                    Size = new System.Drawing.Size(87, 30);
                }
            }
        }

        [Category("SelreVex")]
        [Description("UseStandardStyle")]
        public bool UseStandardStyle
        {
            get { return m_UseStandardStyle; }
            set
            {
                m_UseStandardStyle = value;
                // Setting false only clears the flag and leaves the colours, font and size already
                // applied. Setting true resets the height to 30, which replaces a DoubleHeight of
                // 50.
                if (m_UseStandardStyle)
                {
                    FlatStyle = FlatStyle.Flat;
                    BackColor = Styles.YellowButton_BackgroundColor;
                    ForeColor = Styles.YellowButton_ForegroundColor;
                    Font = Styles.StandardFont;
                    Size = new System.Drawing.Size(87, 30);
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Re-enabling restores the yellow background whether or not UseStandardStyle is on.
            if (Enabled) {
                BackColor = Styles.YellowButton_BackgroundColor;
            } else {
                BackColor = Color.Silver;
            }
        }

        public Button()
            :base()
        {

        }
        protected override void OnClick(EventArgs e)
        {
            // Mono's PerformClick (the form's AcceptButton on Enter) does not validate the focused
            // field first, so its bound value is written back here before the click is handled.
            Form f = this.FindForm();
            // Walks from the focused control up through its parents and stops before the form, so
            // bindings on enclosing panels are written too. With no form, nothing is written.
            for (Control c = f == null ? null : f.ActiveControl; c != null && c != f; c = c.Parent)
            {
                foreach (Binding b in c.DataBindings)
                {
                    b.WriteValue();
                }
            }
            base.OnClick(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs the setter again with the stored value so that a designer-set true is applied
            // once the control exists.
            this.UseStandardStyle = this.m_UseStandardStyle;
        }
    }
}
