/*
 * Wraps a ScaleController to drive a scale's display, keypad, weight and tare readings. Each
 * drawing or query call becomes a semicolon-separated command string that is sent through EC, and
 * the reply text is returned or parsed. Text is not sent as characters: DrawSomeText renders it
 * with System.Drawing fonts into a bitmap, reduces that to 1 bit per pixel, saves it as a
 * temporary .bmp named after the controller's ComPort, and sends the file path. The measuring
 * Graphics, its backing bitmap and the fonts are static and shared by every instance, while each
 * instance owns its own controller and handle. ScaleReady reports whether Open produced a positive
 * handle.
 */
using System.IO;
using System;
using System.Globalization;
using System.Drawing;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Media;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace ScaleManager
{
    public class CommandLib
    {
        public void ShowArea(int x, int y, int w, int h, int character)
        {
            DrawArea(x, y, w, h, character);
        }


        public void ShowBox(int x, int y, int w, int h, int mode)
        {
            DrawBox(x, y, w, h, mode);
        }

        public void ShowButton(int x, int y, int w, int h, String image, String text, FontNumber font)
        {
            // Clears the whole button rectangle with 0 first, so earlier pixels do not show
            // through around the bitmap or the text.
            DrawArea(x, y, w, h, 0);

            int imageX = 0;
            int imageY = 0;

            DrawBitmap(x, y, false, image);

            // Centres the text vertically against the bitmap: for "enter" (height 18) and a font
            // 14 pixels high, imageY = (18 - 14) / 2 + y = y + 2. Text starts at imageX + 3, which
            // is one pixel past the bitmap plus a 3-pixel gap, and is limited to the space left
            // before x + w.
            imageY = ((BitmapInfo.GetBitmapInfo(image).Height - GetFontHeight(font)) / 2) + y;
            imageX = BitmapInfo.GetBitmapInfo(image).Width + 1 + x;

            // Only the "enter" image gets an area filled with 255 behind the text, 6 pixels wider
            // than the measured text, with the text drawn inverted over it; every other image gets
            // plain text.
            if (image.ToLower().Equals("enter"))
            {
                DrawArea(imageX, y, MeasureText(text, font).Width + 6, BitmapInfo.GetBitmapInfo(image).Height, 255);
                DrawTextWithWidthInverted(imageX + 3, imageY, (x + w) - (imageX + 3), text, font);
            }
            else
            {
                DrawTextWithWidth(imageX + 3, imageY, (x + w) - (imageX + 3), text, font);
            }
        }

        public void ShowLabel(int x, int y, string text, FontNumber font, bool invert)
        {
            // Leading whitespace is counted and turned into an x offset of that many widths of
            // "X", e.g. "  12" in a font where "X" is 6 wide starts 12 pixels right. The full
            // text, blanks included, is still passed to DrawText, and inversion covers text.Length
            // character widths from the original x.
            var leadingBlanks = text.Length - (text.TrimStart()).Length;
            DrawText(x + (leadingBlanks * GetFontWidth(font)), y, text, font);
            if (invert)
            {
                InvertText(x, y, text.Length, font);
            }
        }

        public void ShowPanel(int x, int y, int w, int h, bool shadow, bool border, bool invert)
        {
            // Fills with 255 when inverted and 0 otherwise; the optional border and shadow are
            // then drawn on top.
            DrawArea(x, y, w, h, invert ? 255 : 0);
            if (border)
            {
                DrawBox(x, y, w, h, 0);
            }

            if (shadow)
            {
                // The shadow is one line along the bottom edge starting 3 pixels in, and one along
                // the right edge starting 3 pixels down.
                DrawLineHorizontal(x + 3, y + h, w - 3);
                DrawLineVertical(w + x, y + 3, h - 2);
            }
        }

        #region Scale Functions
        /// <summary>
        /// Static: it resets the shared ScaleController.Busy flag without touching any instance's
        /// controller.
        /// </summary>
        public static void ClearBusy()
        {
            ScaleController.Busy = false;
        }


        public string ClearScreen()
        {
            // Both bars are hidden through their own commands first; only the reply to the final
            // clear command is returned, and the other replies are discarded.
            WeightBarHide();
            TonerBarHide();
            // added "DW;O"
            // hides the weight bar if visible
            EC.Command("DT;DW;O");
            return EC.Command("DT;C");
        }

        public string ClearText(int x, int y, int length, FontNumber font)
        {
            // The cleared strip is one pixel shorter than the font's line height, and length is
            // used here as a pixel width, not a character count.
            int height = (GetFontHeight(font)) - 1;
            return DrawArea(x, y, length, height, 0);
        }

        public string DrawArea(int x, int y, int w, int h, int character)
        {
            // A zero or negative size sends nothing and returns an empty string.
            if ((w < 1) || (h < 1))
            {
                return "";
            }

            // Clips the width so the area ends at x = 319, e.g. x = 300, w = 30 gives w = 19.
            if ((x + w) >= 320)
            {
                w = 319 - x;
            }

            string s = "DT;AD;" + x + ";" + y + ";" + w + ";" + h + ";" + character;


            return EC.Command(s);
        }

        // store for font measure routines
        private static Graphics grMeasure = null;

        // dummy graphics to be used fot measuring strings
        private static Bitmap bmpTest = null;

        /// <summary>
        /// Builds a 1-bit indexed copy of img pixel by pixel. A bit is set only where GetBrightness
        /// returns 1.0, which is pure white; every other colour, including the blue used by
        /// DrawSomeText, stays 0. Bits are packed most significant first, so pixel x = 10 sets mask
        /// 128 &gt;&gt; 2 = 32 in byte 10 / 8 = 1. The returned bitmap belongs to the caller.
        /// </summary>
        System.Drawing.Bitmap BitmapTo1Bpp(System.Drawing.Bitmap img)
        {
            int w = img.Width;
            int h = img.Height;
            var bmp = new System.Drawing.Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            var data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            for (int y = 0; y < h; y++)
            {
                // A fresh zeroed buffer per row holds (w + 7) / 8 bytes, e.g. 3 bytes for w = 20.
                byte[] scan = new byte[(w + 7) / 8];
                for (int x = 0; x < w; x++)
                {
                    var c = img.GetPixel(x, y);
                    var brightness = c.GetBrightness();
                    if (brightness >= 1.0)
                    {
                        scan[x / 8] |= (byte)(128 >> (x % 8));
                    }
                }
                // Each row is copied at Stride offsets because row padding can make Stride larger
                // than (w+7)/8.
                System.Runtime.InteropServices.Marshal.Copy(scan, 0, (IntPtr)((long)data.Scan0 + data.Stride * y), scan.Length);
            }
            bmp.UnlockBits(data);

            return bmp;
        }

        /// <summary>
        /// return the font given font number
        /// </summary>
        /// <param name="fn"></param>
        /// <returns></returns>
        private System.Drawing.Font GetFont(FontNumber fn)
        {
            // Maps each FontNumber to one of the static Font objects. The alias members share
            // values with named members, so they resolve the same way, and any undefined value
            // falls back to the 9 pt default.
            switch (fn)
            {
                case FontNumber.Tahoma7ptRegular:
                    return Font0;
                case FontNumber.Tahoma7ptBold:
                    return Font1;
                case FontNumber.Tahoma20pt:
                    return Font2;
                case FontNumber.Tahoma21pt:
                    return Font3;
                case FontNumber.Tahoma19pt:
                    return Font4;
                case FontNumber.Tahoma12pt:
                    return Font5;
                case FontNumber.Tahoma8pt:
                    return Font6;
                case FontNumber.Tahoma9pt_Default:
                    return FontDefault;
                case FontNumber.CourierNew8pt:
                    return FontCourier;
                default:
                    return FontDefault;
             }
        }

        /// <summary>
        /// return the number of pixels required to draw the sting
        /// </summary>
        /// <param name="text">the string to measure</param>
        /// <param name="fontnumber">the internal font number</param>
        /// <returns></returns>
        public System.Drawing.Size MeasureText(string text, FontNumber fontnumber)
        {
            // Creates the shared 10 x 10 bitmap and its Graphics on first use. DrawSomeText makes
            // the same check, so whichever method runs first sets them up for all instances.
            if (bmpTest == null)
            {
                bmpTest = new Bitmap(10, 10);
                grMeasure = System.Drawing.Graphics.FromImage(bmpTest);
                grMeasure.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                grMeasure.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }
            System.Drawing.Font f = GetFont(fontnumber);
            System.Drawing.SizeF sizef = grMeasure.MeasureString(text, f); // calc text size
            // Rounds half up to whole pixels, e.g. 40.5 x 13.2 becomes 41 x 13.
            int width = (int)(sizef.Width + 0.5);
            int height = (int)(sizef.Height + 0.5);
            return new System.Drawing.Size(width, height);
        }

        /// <summary>
        /// These four wrappers only choose maxwidth (0 for natural width) and the invert flag for
        /// DrawSomeText.
        /// </summary>
        public string DrawInvertedText(int x, int y, string text, FontNumber fontnumber)
        {
            return DrawSomeText(x, y, text, 0, true, fontnumber);
        }

        public string DrawText(int x, int y, string text, FontNumber fontnumber)
        {
            return DrawSomeText(x, y, text, 0, false, fontnumber);
        }

        public string DrawTextWithWidth(int x, int y, int maxwidth, string text, FontNumber fontnumber)
        {
            return DrawSomeText(x, y, text, maxwidth, false, fontnumber);
        }

        public string DrawTextWithWidthInverted(int x, int y, int maxwidth, string text, FontNumber fontnumber)
        {
            return DrawSomeText(x, y, text, maxwidth, true, fontnumber);
        }

        /// <summary>
        /// Draw text pass the left position, top position, text and font 
        /// </summary>
        /// <param name="x">the horizontal position in pixels</param>
        /// <param name="y">the vertical position in pixels</param>
        /// <param name="text">the text string to draw</param>
        /// <param name="maxwidth">the possible max width of the string, 0 for as big as needed</param>
        /// <param name="invert">true for white on black, false for black on white</param>
        /// <param name="fontnumber">the font number from FontNumber</param>
        /// <returns></returns>
        private string DrawSomeText(int x, int y, string text, int maxwidth, bool invert, FontNumber fontnumber)
        {
            // An empty string is replaced by one space, so there is always something to measure
            // and draw.
            if (text == "")
            {
                text = " ";
            }

            // Only the two literal escape texts for the apostrophe and the double quote are turned
            // back into their characters; other sequences with the same prefix are left as they
            // are.
            if (text.IndexOf("\\u00") >= 0)
            {
                // fix up the dratted apostrophe issue
                text = text.Replace("\\u0027", "'")
                           .Replace("\\u0022", "\"");
            }

            if (bmpTest == null)
            {
                bmpTest = new Bitmap(10, 10);
                grMeasure = Graphics.FromImage(bmpTest);
                grMeasure.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                grMeasure.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }

            System.Drawing.Font f = GetFont(fontnumber);
            SizeF textSize = grMeasure.MeasureString(text, f); // calc text size
            // Limits the requested width so that x + maxwidth does not exceed 320; with maxwidth 0
            // this applies only when x itself is past 320.
            if (x + maxwidth >320)
            {
                maxwidth = 320-x;
            }

            // Width is the rounded measured width plus one pixel, and height is the truncated
            // height minus two, e.g. 40.6 x 14.8 gives 42 x 12. Any nonzero maxwidth replaces the
            // natural width, whether wider or narrower, so longer text is cut off at the bitmap
            // edge.
            var width = (int)(textSize.Width + 0.5) + 1;
            var height = (int)textSize.Height - 2;

            // keep width if its bigger, otherwise make it as small as possible
            if (maxwidth == 0)
            {
                maxwidth = width;
            }
            width = maxwidth;
            using (System.Drawing.Bitmap bitmapOut = new System.Drawing.Bitmap(width, height))
            {
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmapOut);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                // Draws blue on white, or white on blue when inverted; after BitmapTo1Bpp only the
                // white pixels become set bits.
                System.Drawing.Brush background = (invert) ? System.Drawing.Brushes.Blue : System.Drawing.Brushes.White;
                System.Drawing.Brush foreground = (invert) ? System.Drawing.Brushes.White : System.Drawing.Brushes.Blue;
                g.FillRectangle(background, 0, 0, width, height);
                using (System.Drawing.StringFormat StrFmt = new System.Drawing.StringFormat()
                {
                    Alignment = System.Drawing.StringAlignment.Near,
                    LineAlignment = System.Drawing.StringAlignment.Near
                })
                {
                    // The text is drawn at y = -1, one pixel above the bitmap's top edge.
                    g.DrawString(text, f, foreground, 0, -1, StrFmt);
                }

                using (System.Drawing.Bitmap converted1bpp = BitmapTo1Bpp(bitmapOut))
                {
                    // The file name includes EC.ComPort, so controllers on different ports write
                    // different temporary files; each call on the same port overwrites the
                    // previous file.
                    converted1bpp.Save(TempImageDirectory + "\\tmp" + EC.ComPort + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                }

                string sI = "DT;BF;" + x + ";" + y + ";0;" + TempImageDirectory + "\\tmp" + EC.ComPort + ".bmp";
                // Uses a separate Write and Read instead of Command, and returns the raw reply.
                EC.Write(sI);
                return EC.Read();
            }
        }

        public string InvertText(int x, int y, int length, FontNumber font)
        {
            // A zero length sends nothing. Otherwise the width is length times the width of "X" in
            // the font, and the height is the full font height.
            if (length == 0)
            {
                return "";
            }

            return InvertArea(x, y, length * GetFontWidth(font), GetFontHeight(font));
        }

        public string InvertArea(int x, int y, int w, int h)
        {
            // store the current area
            // NOT efficient, but it works
            string n = "gibber";
            // Copies the screen region into a stored bitmap under a fixed name, then displays it
            // back at the same spot with the invert flag set. Every call reuses and overwrites
            // that same stored name.
            BitmapStorefromScreen(x, y, w, h, n);
            return BitmapDisplay(x, y, true, n);
        }

        /*
        ' DrawBox(x, y, width, height, mode)
        x - location of the left side of the box in pixels
        y - location of the top side of the box in pixels
        width - the width of the box in pixels
        height - the height of the box in pixels
        mode (optional) - 0 for default line shading (50%), 255 for solid black line, 170 for 67% black, 64 for 25% black
        */

        public string DrawBox(int x, int y, int width, int height, int mode)
        {
            // Every value, mode included, is followed by a semicolon.
            string sI = "DT;BX;";
            sI = sI + x.ToString() + ";";
            sI = sI + y.ToString() + ";";
            sI = sI + width.ToString() + ";";
            sI = sI + height.ToString() + ";";
            sI = sI + mode.ToString() + ";";
            return EC.Command(sI);
        }

        /*
        ' DrawEditBox(x, y, len, s, overwrite, <inpmode>, <showframe>, <font>, <timeout>)
        ' x - the left side of the edit box in pixels
        ' y - the top of the edit box in pixels
        ' len - the width of the edit box in pixels
        ' s - the header of the edit box listing the input mode, maximum, unit of measure, and tare weight of the current scale
        ' overwrite - true for overwrite mode, false for insert mode
        ' inpmode (optional) - the number 0, 1, or 2. 0 for left-to-right input mode, 1 for count down input mode, 2 for standard number or name input mode. Default is 2
        ' showframe (optional) - true to show a frame around the selected area being edited, false to go without a frame. Default is true.
        ' font (optional) - the number 0, 1, or 9. 0 for the large font, 1 for the small font, and 9 to use the current font. This is the font which will be used for the message in the area given in the header string parameter. Default is 0.
        ' timeout (optional) - the number of seconds which the user has to complete their input.

        ' This function will return the entry the user input or zero if escape was pressed on the keyboard or the idle timeout was met.
        */

        public string DrawEditBox(int x, int y, int len, string s, bool overwrite, int inpmode,
                                        bool showframe, int font, int timeout)
        {
            // A timeout of zero or less leaves its field empty.
            var st = "";
            if (timeout > 0)
            {
                st = timeout.ToString();
            }

            string sI = "DT;ED;";
            sI = sI + x.ToString() + ";";
            sI = sI + y.ToString() + ";";
            sI = sI + len.ToString() + ";";
            sI = sI + s + ";";
            sI += overwrite ? "1;" : "0;";
            sI = sI + inpmode.ToString() + ";";
            sI += showframe ? "1;" : "0;";
            sI = sI + font.ToString() + ";";
            sI = sI + st + ";";

            return EC.Command(sI);
        }

        public string DrawEditBox(int x, int y, int len, string s)
        {
            // Defaults: overwrite on, input mode 7, frame shown, font 0, no timeout.
            return DrawEditBox(x, y, len, s, true, 7, true, 0, 0);
        }

        public string DrawSelectBox(int x, int y, int width, int height, bool showframe, int font,
                                    int selected, int timeout, string header, string[] choices)
        {
            var st = "";
            if (timeout > 0)
            {
                st = timeout.ToString();
            }

            string sI = "DT;SB;" + x.ToString() + ";";
            sI = sI + y.ToString() + ";";
            sI = sI + width.ToString() + ";";
            sI = sI + height.ToString() + ";";
            sI += showframe ? "1;" : "0;";
            sI = sI + font.ToString() + ";";
            sI = sI + selected.ToString() + ";";
            sI = sI + st + ";";
            sI = sI + header.ToString() + ";";
            // Choices are appended in order, each followed by a semicolon; an empty array leaves
            // the header as the last field.
            for (int i = 0; i < choices.Length; i++)
            {
                sI = sI + choices[i] + ";";
            }

            return EC.Command(sI);
        }

        public string DrawSelectBox(int x, int y, int width, int height, string header, string[] choices)
        {
            // Defaults: frame on, font 0, item 1 selected, no timeout.
            return DrawSelectBox(x, y, width, height, true, 0, 1, 0, header, choices);
        }

        public string DrawSelectBox(int x, int y, string header, string[] choices)
        {
            // Sizes the box from the choices: 8 pixels per character of the longest choice, and 15
            // pixels per choice, so {"Yes", "Cancel"} gives 48 x 30. The header's length does not
            // affect the width.
            var width = 0;
            var height = (choices.Length * 15);
            for (int i = 0; i < choices.Length; i++)
            {
                width = Math.Max(width, choices[i].Length);
            }
            width *= 8;
            return DrawSelectBox(x, y, width, height, true, 0, 1, 0, header, choices);
        }

        public string DrawLine(int x, int y, int length, bool horizontal)
        {
            string s;
            // Picks the horizontal or vertical line command; DrawLineHorizontal and
            // DrawLineVertical build the same strings.
            if (horizontal)
            {
                s = "DT;LH;" + x.ToString() + ";" + y.ToString() + ";" + length.ToString();
            }
            else
            {
                s = "DT;LV;" + x.ToString() + ";" + y.ToString() + ";" + length.ToString();
            }
            return EC.Command(s);
        }

        public string DrawLineHorizontal(int x, int y, int length)
        {
            string s = "DT;LH;" + x.ToString() + ";" + y.ToString() + ";" + length.ToString();
            return EC.Command(s);
        }

        public string DrawLineVertical(int x, int y, int length)
        {
            string s = "DT;LV;" + x.ToString() + ";" + y.ToString() + ";" + length.ToString();
            return EC.Command(s);
        }

        public string FillBox(int x, int y, int width, int height, int darkness)
        {
            /*
            'DT;AD;x;y;width;height;darkness; 
            darkness default = 127, from 0 to 255, 255 is black, 0 is white, and other values are a shade of grayscale
            */
            darkness = Math.Max(0, Math.Min(darkness, 255));
            // darkness has been clamped to 0..255 above, e.g. 300 becomes 255 and -5 becomes 0.
            // Unlike DrawArea, this method does no size check or clipping.
            string sI = "DT;AD;";

            sI = sI + x.ToString() + ";";
            sI = sI + y.ToString() + ";";
            sI = sI + width.ToString() + ";";
            sI = sI + height.ToString() + ";";
            sI = sI + darkness.ToString() + ";";
            return EC.Command(sI);
        }

        public string CopyArea(int x, int y, int width, int height, int x2, int y2)
        {
            string sI = "DT;AC;";
            sI = sI + x.ToString() + ";";
            sI = sI + y.ToString() + ";";
            sI = sI + width.ToString() + ";";
            sI = sI + height.ToString() + ";";
            sI = sI + x2.ToString() + ";";
            sI = sI + y2.ToString() + ";";
            return EC.Command(sI);
        }

        public string DrawInvertString(int x, int y, string s, int font)
        {
            string sI = "DT;TI;";
            sI = sI + x.ToString() + ";";
            sI = sI + y.ToString() + ";";
            // Sends the length of s rather than its content, together with the position and font.
            sI = sI + s.Length.ToString() + ";";
            sI += font.ToString();
            return EC.Command(sI);
        }

        public string DrawString(int x, int y, string s, int font)
        {
            string sI = "DT;TW;";
            sI = sI + x.ToString() + ";";
            sI = sI + y.ToString() + ";";
            // s is inserted as it is, so the string itself becomes part of the command.
            sI = sI + s + ";";
            sI += font.ToString();
            return EC.Command(sI);
        }

        public string DrawString(int x, int y, string s)
        {
            return DrawString(x, y, s, 0);
        }

        public string DrawBitmap(int x, int y, bool invert, string name)
        {
            // A blank or whitespace-only name sends nothing and returns "0".
            if (name.Trim().Length == 0)
            {
                return "0";
            }

            String response = BitmapDisplay(x, y, invert, name);

            // Any reply whose first field is not "EF" is returned at once. Only "EF" leads to
            // storing name + ".BMP" under name and trying the display again.
            if (!response.Split(';')[0].Equals("EF"))
            {
                return response;
            }

            // try to load image if not already loaded
            BitmapStore(name + ".BMP", name);

            // try drawing again
            response = BitmapDisplay(x, y, invert, name);

            if (!response.Split(';')[0].Equals("EF"))
            {
                return response;
            }

            // If the second display attempt also replies "EF", the name itself is sent as the file
            // argument of the BF command, along with the invert flag.
            string n = name;
            string sI = "DT;BF;" + x + ";" + y + ";" + ((invert == true) ? 1 : 0) + ";" + n;
            return EC.Command(sI);
        }

        public string DrawBitmap(int x, int y, Bitmap bmp)
        {
            // Converts the bitmap and saves it to the same temporary file DrawSomeText uses, then
            // sends it at (x, y) without inversion.
            BitmapTo1Bpp(bmp).Save(TempImageDirectory + "\\tmp" + EC.ComPort + ".bmp",
                                   System.Drawing.Imaging.ImageFormat.Bmp);
            string sI = "DT;BF;" + x + ";" + y + ";0;" + TempImageDirectory + "\\tmp" + EC.ComPort + ".bmp";
            EC.Write(sI);

            return EC.Read();
        }
        #endregion

        #region Controller Functions
        /// <summary>
        /// Each instance has its own controller, and every command in this class goes through it.
        /// </summary>
        private ScaleController EC = new ScaleController();

        /// <summary>
        /// Stays -1 until Open stores a reply; ScaleReady is true only for values above 0.
        /// </summary>
        private int ScaleHandle = -1;

        internal static string TempImageDirectory
        {
            get
            {
                // Runs on every access: creates the SCALEBMP folder under the local application
                // data folder if it is missing, then returns its path.
                String tempImagePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SCALEBMP";
                DirectoryInfo d = new DirectoryInfo(tempImagePath);
                if (!d.Exists) d.Create();
                return tempImagePath;
            }
        }

        public bool ScaleReady
        { get { if (ScaleHandle > 0) { return true; } else { return false; } } }

        public string Open(string comPort)
        {
            string s = EC.Open(comPort);

            // An empty reply leaves the handle unchanged. A non-numeric reply still overwrites it
            // with 0, since TryParse sets i to 0 on failure, so ScaleReady becomes false; a reply
            // of "5" makes the handle 5 and ready.
            if (s.Length > 0)
            {
                int i = -1;
                if (Int32.TryParse(s, out i))
                {
                    //OK
                }
                ScaleHandle = i;
            }

            return s;
        }

        private bool ShutdownNow = false;

        /// <summary>
        /// Only sets ShutdownNow, which ReadKeyCode checks after its next key request.
        /// </summary>
        private void ShutDownRequest(Socket socket)
        {
            ShutdownNow = true;
        }

        public string Close()
        {
            // Clears the handle before closing the controller, and returns "1" whatever the
            // controller did.
            ScaleHandle = -1;
            EC.Close();
            return "1";
        }

        public string BitmapDelete(string internalName)
        {
            string sI = "DT;BC;" + internalName;
            return EC.Command(sI);
        }

        public string BitmapDisplay(int x, int y, bool invert, string internalName)
        {
            string sI = "DT;BT;" + x + ";" + y + ";" + ((invert == true) ? 1 : 0) + ";" + internalName;
            return EC.Command(sI);
        }

        public string BitmapStore(string fileName, string internalName)
        {
            string sI = "DT;BS;" + fileName + ";" + internalName;
            return EC.Command(sI);
        }

        public string BitmapStorefromScreen(int x, int y, int w, int h, string name)
        {
            string sI = "DT;BR;" + x + ";" + y + ";" + w + ";" + h + ";" + name;
            return EC.Command(sI);
        }

        public string CursorSet(int x, int y, int cursorHeight, int font)
        {
            string sI = "DT;CS;" + x + ";" + y + ";" + cursorHeight + ";" + font;
            return EC.Command(sI);
        }

        public string CursorHide()
        {
            string sI = "DT;CH";
            return EC.Command(sI);
        }



        /// <summary>
        /// Shared by all instances. GetFont maps FontNumber values onto these fonts, which are used
        /// both to measure and to render text.
        /// </summary>
        private static Font Font0 = new Font("Tahoma", 7, FontStyle.Regular);
        private static Font Font1 = new Font("Tahoma", 7, FontStyle.Bold);
        private static Font Font2 = new Font("Tahoma", 20);
        private static Font Font3 = new Font("Tahoma", 21);
        private static Font Font4 = new Font("Tahoma", 19);
        private static Font Font5 = new Font("Tahoma", 12);
        private static Font Font6 = new Font("Tahoma", 8, FontStyle.Regular);
        private static Font FontDefault = new Font("Tahoma", 9);
        private static Font FontCourier = new Font("Courier New", 8, FontStyle.Regular);

        /// <summary>
        /// Values 0 to 8 each select one font; the last four members are aliases that reuse values
        /// of existing members.
        /// </summary>
        public enum FontNumber
        {
            Tahoma7ptRegular = 0,
            Tahoma7ptBold = 1,
            Tahoma20pt = 2,
            Tahoma21pt = 3,
            Tahoma19pt = 4,
            Tahoma12pt = 5,
            Tahoma8pt = 6,
            Tahoma9pt_Default = 7,
            CourierNew8pt = 8,
            FontNumber5 = Tahoma7ptRegular,
            FontNumber7 = Tahoma7ptRegular,
            FontNumber10 = Tahoma9pt_Default,
            FontNumber18 = Tahoma19pt
        }

        public int GetFontWidth(FontNumber fontNumber)
        {
            // Uses the measured width of "X" as the width of one character; ShowLabel and
            // InvertText multiply it by character counts.
            System.Drawing.Size s = MeasureText("X", fontNumber);
            return s.Width;
        }

        public int GetFontHeight(FontNumber fontNumber)
        {
            // Uses Font.Height, the font's line spacing in pixels, rather than a measured string.
            System.Drawing.Font f = GetFont(fontNumber);
            return f.Height;
        }

        public int ReadKeyCode(int timeout)
        {
            // A timeout of 0 is replaced by 300; a negative timeout leaves the timeout field
            // empty.
            if (timeout == 0)
            {
                timeout = 300;
            }
            string sI = "DT;KG;" + ((timeout > 0) ? timeout.ToString() : "") + ";";
            string s = EC.Command(sI);

            // Checked after the key request returns. On shutdown the screen is cleared, a closing
            // message is drawn, the connection is closed, and -999 is returned instead of a key
            // code.
            if (ShutdownNow == true)
            {
                CursorHide();
                ClearScreen();
                DrawText(0, 0, "Scale Session Ended", FontNumber.Tahoma12pt);
                Close();
                return -999;
            }

            // A reply whose second field is "13\r\0" gives 13 once the trailing carriage return
            // and null are stripped. A reply without a semicolon gives 0, and a non-numeric second
            // field makes Convert.ToInt32 throw.
            string[] a = s.Split(';');

            if (a.Length > 1)
            {
                return System.Convert.ToInt32(a[1].Replace("\r\0", ""));
            }
            return 0;
        }

        public int ReadKeyCode()
        {
            return ReadKeyCode(0);
        }

        /// <summary>
        /// The buffer begin, end and flush commands are sent as they are; this class does not track
        /// which mode is active.
        /// </summary>
        public string BeginCommandBufferMode()
        {
            string sI = "DT;FB";
            return EC.Command(sI);
        }

        public string EndCommandBufferMode()
        {
            string sI = "DT;FE";
            return EC.Command(sI);
        }

        public string FlushCommandBuffer()
        {
            string sI = "DT;FN";
            return EC.Command(sI);
        }

        public string WeightBarHide()
        {
            string sI = "DT;DW;O";
            return EC.Command(sI);
        }

        public string WeightBarShow(int top, bool border)
        {
            // The border flag is sent as 1 or 0 after the top position.
            string sI = "DT;DW;A;" + top + ";" + ((border == true) ? "1" : "0");
            return EC.Command(sI);
        }

        public string TonerBarShow(decimal offset, decimal sensitivity, int left, int top, int width,
                                    decimal lowerLimit, decimal target, decimal upperLimit, bool log)
        {
            // Decimals use the invariant "N2" format, which adds group separators, so 1234.5
            // becomes "1,234.50". The log flag is sent as 1 or 0.
            string sI = "DG;W;" + offset.ToString("N2", CultureInfo.InvariantCulture) + ";" +
                        sensitivity.ToString("N2", CultureInfo.InvariantCulture) + ";" +
                        left + ";" + top + ";" + width + ";" +
                        lowerLimit.ToString("N2", CultureInfo.InvariantCulture) + ";" +
                        target.ToString("N2", CultureInfo.InvariantCulture) + ";" +
                        upperLimit.ToString("N2", CultureInfo.InvariantCulture) + ";" +
                        ((log) ? "1" : "0");
            return EC.Command(sI);
        }

        public string TonerBarHide()
        {
            string sI = "DG;O";
            return EC.Command(sI);
        }

        public decimal ReadStableWeight(int seconds)
        {
            // With seconds of 0 or more the command carries S and the seconds, e.g. 5 gives
            // "W;S;5"; -1 or less sends "W;" alone.
            var sI = "W;" + ((seconds > -1) ? "S;" + seconds.ToString() : "");
            // Resends the same command until a weight is accepted or an "ED" reply ends the loop.
            // Any other reply shape is ignored and the command is sent again, so this can wait
            // indefinitely.
            while (true)
            {
                var response = EC.Command(sI).Split(';');
                // Only a four-field reply starting with "W" is considered. Field 2 is parsed with
                // the invariant culture, and an unparsable value means another try.
                if (response.Length == 4 && response[0] == "W")
                {
                    decimal n;

                    if (!decimal.TryParse(response[2], NumberStyles.Number, CultureInfo.InvariantCulture, out n))
                    {
                        continue;
                    }
                    
                    // Unless seconds is exactly -1, field 1 must be "S"; any other value there
                    // causes another request.
                    if (seconds != -1 &&  response[1] != "S")
                    {
                        continue;
                    }
                    return n;
                }
                // A two-field reply starting with "ED" exits the loop and leads to the exception
                // below.
                if (response.Length == 2 && response[0] == "ED") break;
            }
            throw new Exception("Scale Disconnected");
        }

        public decimal ReadStableWeight()
        {
            // Waits with the 5-second setting.
            return ReadStableWeight(5);
        }

        public decimal ReadWeight()
        {
            // Passing -1 accepts the first parsable weight, whatever field 1 holds.
            return ReadStableWeight(-1);
        }

        // Reads the tare value of the current scale object
        public decimal ReadTare()
        {
            string sI = "TP;R";
            var split = EC.Command(sI).Split(';');

            // If the first field is "TP", field 1 is parsed with the invariant culture, and a
            // malformed value throws; any other reply yields 0.
            if (split[0] == "TP")
            {
                return decimal.Parse(split[1], CultureInfo.InvariantCulture);
            }

            return 0.0M;
        }

        public string AbsoluteTare()
        {
            string sI = "T;S";
            return EC.Command(sI);
        }

        public string PresetWeight(decimal val)
        {
            // Sends one decimal place, e.g. 12.34 becomes "12.3".
            string sI = "TP;W;" + val.ToString("F1", CultureInfo.InvariantCulture);
            return EC.Command(sI);
        }

        public decimal TrueWeight()
        {
            // Uses two separate commands, so the weight and the tare are read at slightly
            // different moments.
            return ReadWeight() + ReadTare();
        }
        #endregion
    }

    public class IMixingQueue
    {
    }
}
