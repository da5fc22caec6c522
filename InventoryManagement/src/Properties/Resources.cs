/*
 * Draws four 16x16 icons with GDI+ on first read and caches each one in a static field, so later
 * reads return the same Bitmap. Draw makes the canvas, turns on antialiasing and runs the given
 * drawing callback.
 */
using System.Drawing;

namespace InventoryManagement.Properties
{
    /// <summary>
    /// The small grid images the screens show, drawn on first use.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each stays null until its property is first read.
        /// </summary>
        private static Bitmap redX, backgroundWhite, checkmarkGreen, detailDataView;

        private static Bitmap Draw(System.Action<Graphics> draw)
        {
            Bitmap b = new Bitmap(16, 16);
            // The Graphics is disposed before the bitmap is returned.
            using (Graphics g = Graphics.FromImage(b))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                draw(g);
            }
            return b;
        }

        internal static Bitmap RedX
        {
            get { return redX ?? (redX = Draw(g => { using (Pen p = new Pen(Color.Red, 2.5f)) { g.DrawLine(p, 3, 3, 12, 12); g.DrawLine(p, 12, 3, 3, 12); } })); }
        }

        internal static Bitmap BackgroundWhite
        {
            get { return backgroundWhite ?? (backgroundWhite = Draw(g => g.Clear(Color.White))); }
        }

        internal static Bitmap Checkmark_green
        {
            get { return checkmarkGreen ?? (checkmarkGreen = Draw(g => { using (Pen p = new Pen(Color.Green, 2.5f)) g.DrawLines(p, new[] { new Point(2, 8), new Point(6, 12), new Point(13, 3) }); })); }
        }

        internal static Bitmap DetailDataView
        {
            // Draws an outline spanning x 1–14 and y 2–13, with three rows at y = 5, 8 and 11; the
            // loop stops at 14.
            get { return detailDataView ?? (detailDataView = Draw(g => { g.DrawRectangle(Pens.DimGray, 1, 2, 13, 11); for (int y = 5; y < 13; y += 3) g.DrawLine(Pens.DimGray, 3, y, 12, y); })); }
        }
    }
}
