/*
 * Horizontal gauge control that paints how far a value has reached against a low/high tolerance
 * window. The public properties only store values in a private holder, so callers set them and
 * then call UpdateValues, or let a normal paint occur. Both paths go through PaintBar. A
 * non-negative value draws a coloured bar on a scale of DisplayRange units. A negative value
 * switches to a hatched bar sized against TopEnd.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ScaleMixing
{
    public class ucProgressBar : Control
    {
        /// <summary>
        /// Backing store for the designer-visible properties. The defaults put a 90 to 95 window on
        /// a 0 to 100 scale.
        /// </summary>
        private class Properties
        {
            public decimal LowRange = 90;
            public decimal HighRange = 95;
            public decimal DisplayRange = 100;
            public decimal CurrentValue = 50;
            public decimal TopEnd = 500;
        }

        private Properties Property = new Properties();

        private System.ComponentModel.IContainer components = null;

        public ucProgressBar()
        {
            InitializeComponent();

            // The control paints every pixel itself. ResizeRedraw matters because all geometry is
            // derived from Width and Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
	        SetStyle(ControlStyles.DoubleBuffer, true); 
	        SetStyle(ControlStyles.UserPaint, true); 
            SetStyle(ControlStyles.ResizeRedraw, true); 
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  //Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        [Category("SelreVex"), Description("Top End - For Large Amount Bar")]
        public decimal TopEnd
        {
            get { return Property.TopEnd; }
            set { Property.TopEnd = value; }
        }
        [Category("SelreVex"), Description("Display Range")]
        public decimal DisplayRange
        {
            get { return Property.DisplayRange; }
            set { Property.DisplayRange = value; }
        }
        [Category("SelreVex"), Description("Underpour Point")]
        public decimal LowRange
        {
            get { return Property.LowRange; }
            set { Property.LowRange = value; }
        }
        [Category("SelreVex"), Description("Overpour Point")]
        public decimal HighRange
        {
            get { return Property.HighRange; }
            set { Property.HighRange = value; }
        }
        [Category("SelreVex"), Description("Current Value")]
        public decimal CurrentValue
        {
            get { return Property.CurrentValue; }
            set { Property.CurrentValue = value; }
        }

        private delegate void delNoParams();
        /// <summary>
        /// Setting the properties does not repaint, so call this afterwards. From another thread it
        /// re-invokes itself on the UI thread. Before the handle exists it does nothing.
        /// </summary>
        public void UpdateValues()
        {
            if (this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new delNoParams(UpdateValues));
                }
                else
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        PaintBar(g);
                    }
                }
            }
        }
        

        private void PaintBar(Graphics g)
        {
            g.FillRectangle(Brushes.White, new Rectangle(0, 0, this.Width, this.Height));
            // Avoids dividing by zero below. This writes 25 back into the DisplayRange property
            // itself.
            if (DisplayRange <= 0) DisplayRange = 25;
            // The scale spans 90% of the control. Example: width 391 gives 351.9 px; with
            // DisplayRange 100, Step is 3.519 px per unit, and CurrentValue 50 puts Tick at
            // 175.95, drawn at x = 175.
            decimal Width = this.Width - this.Width*0.1M;
            decimal Step = Width/DisplayRange;
            decimal Tick = Step * this.CurrentValue;
            Color BarColor = Color.White;

            if (CurrentValue >= 0)
            {
                int LowMarker = (int)(Step * LowRange), HighMarker = (int)(Step*HighRange);
                g.FillRectangle(Brushes.Silver, new Rectangle(LowMarker, 0, HighMarker - LowMarker, this.Height));
                g.FillRectangle(Brushes.DarkRed, HighMarker, 0, this.Width - HighMarker, this.Height);

                // Bar colour is red at or above HighRange, then green at or above LowRange, then
                // black down to 90% of LowRange. Anything lower is hatched.
                if (CurrentValue >= HighRange)
                {
                    g.FillRectangle(Brushes.Red, new Rectangle(0, 0, (int)Tick, this.Height));
                }
                else
                if (CurrentValue >= LowRange)
                {
                    g.FillRectangle(Brushes.Green, new Rectangle(0, 0, (int)Tick, this.Height));
                }
                else
                if (CurrentValue >= LowRange * 0.9M)
                {
                    g.FillRectangle(Brushes.Black, new Rectangle(0, 0, (int)Tick, this.Height));
                }
                else
                {
                    using (HatchBrush Hatch = new HatchBrush(HatchStyle.LightDownwardDiagonal, Color.Black, Color.White))
                    {
                        g.FillRectangle(Hatch, new Rectangle(0, 0, (int)Tick, this.Height));
                    }
                }

                bool ShortLine = false;
                // Step can be under one pixel when DisplayRange exceeds the scale width. Without
                // the floor of 1 the loop would never advance.
                int TickStep = Math.Max(1, (int)Step);
                for (int i = 0; i < this.Width; i += TickStep)
                {
                    // Ticks alternate 5 and 7 px tall, starting with 5 at x = 0.
                    if (ShortLine)
                    {
                        g.DrawLine(Pens.Black, i, this.Height, i, this.Height - 7);
                    }
                    else
                    {
                        g.DrawLine(Pens.Black, i, this.Height, i, this.Height - 5);
                    }
                    ShortLine = !ShortLine;
                }
                // The value line and the low and high markers are drawn after the fill so they sit
                // on top of it.
                g.DrawLine(Pens.Black, (int)Tick, 0, (int)Tick, this.Height);
                g.FillRectangle(Brushes.DarkGreen, new Rectangle(LowMarker, 0, 2, this.Height));
                g.FillRectangle(Brushes.Red, new Rectangle(HighMarker, 0, 2, this.Height));
            }
            else
            {
                // Avoids dividing by zero, writing 500 back into TopEnd.
                if (TopEnd == 0) TopEnd = 500;
                // Width is proportional to the magnitude. Example: CurrentValue -250, TopEnd 500
                // and scale width 351.9 give 175.95, drawn 175 px wide.
                decimal Tick2 = -this.CurrentValue / TopEnd * Width;
                using (HatchBrush Hatch = new HatchBrush(HatchStyle.LightUpwardDiagonal, Color.Black, Color.White))
                {
                    g.FillRectangle(Hatch, new Rectangle(0, 0, (int)Tick2, this.Height));
                }
            }

            // Minus one because DrawRectangle includes the right and bottom edges, which would
            // otherwise fall outside the control.
            g.DrawRectangle(Pens.Black, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintBar(e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucProgressBar
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucProgressBar";
            this.Size = new System.Drawing.Size(391, 58);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
