/*
 * Draws a numeric string as a row of narrow and wide bars on a Graphics surface, with the digits
 * and optional descriptions printed beneath. EncodeBarcode turns each pair of digits into a
 * ten-character pattern from twoDigitCodes and wraps the result in start and stop patterns.
 * DrawBarcode sizes everything in inches from Width and Height times their scale factors, then
 * draws bars, centred digits, a description cut to fit and an optional additional line. Barcode
 * and Description must be set before drawing, because both are read without null checks.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace InventoryManagement {
    public class BarcodeInter2of5 {
        private string _sName = "I2of5";
        private float _fMinimumAllowableScale = 0.8f;
        private float _fMaximumAllowableScale = 2.0f;

        /// <summary>
        /// Sizes are in inches because DrawBarcode sets the page unit to inches.
        /// </summary>
        private float _fWidth = 1.47f;
        private float _fHeight = 0.79f;
        private float _fFontSize = 8f;
        private float _fScaleWidth = 1f;
        private float _fScaleHeight = 1f;
        private float _fScaleFont = 1f;
        /// <summary>
        /// Each character is one bar or gap: w is drawn twice as wide as n.
        /// </summary>
        private string startCode = "nnnn";
        private string stopCode = "wnn";

        /// <summary>
        /// One hundred entries indexed by the numeric value of a two-digit pair, 00 through 99.
        /// </summary>
        private string[] twoDigitCodes = new string[] { 
        "nnnnwwwwnn", "nwnnwnwnnw", "nnnwwnwnnw", "nwnwwnwnnn", "nnnnwwwnnw", "nwnnwwwnnn", "nnnwwwwnnn", "nnnnwnwwnw", "nwnnwnwwnn", "nnnwwnwwnn", 
        "wnnnnwnwwn", "wwnnnnnnww", "wnnwnnnnww", "wwnwnnnnwn", "wnnnnwnnww", "wwnnnwnnwn", "wnnwnwnnwn", "wnnnnnnwww", "wwnnnnnwwn", "wnnwnnnwwn", 
        "nnwnnwnwwn", "nwwnnnnnww", "nnwwnnnnww", "nwwwnnnnwn", "nnwnnwnnww", "nwwnnwnnwn", "nnwwnwnnwn", "nnwnnnnwww", "nwwnnnnwwn", "nnwwnnnwwn", 
        "wnwnnwnwnn", "wwwnnnnnnw", "wnwwnnnnnw", "wwwwnnnnnn", "wnwnnwnnnw", "wwwnnwnnnn", "wnwwnwnnnn", "wnwnnnnwnw", "wwwnnnnwnn", "wnwwnnnwnn", 
        "nnnnwwnwwn", "nwnnwnnnww", "nnnwwnnnww", "nwnwwnnnwn", "nnnnwwnnww", "nwnnwwnnwn", "nnnwwwnnwn", "nnnnwnnwww", "nwnnwnnwwn", "nnnwwnnwwn", 
        "wnnnwwnwnn", "wwnnwnnnnw", "wnnwwnnnnw", "wwnwwnnnnn", "wnnnwwnnnw", "wwnnwwnnnn", "wnnwwwnnnn", "wnnnwnnwnw", "wwnnwnnwnn", "wnnwwnnwnn", 
        "nnwnwwnwnn", "nwwnwnnnnw", "nnwwwnnnnw", "nwwwwnnnnn", "nnwnwwnnnw", "nwwnwwnnnn", "nnwwwwnnnn", "nnwnwnnwnw", "nwwnwnnwnn", "nnwwwnnwnn", 
        "nnnnnwwwwn", "nwnnnnwnww", "nnnwnnwnww", "nwnwnnwnwn", "nnnnnwwnww", "nwnnnwwnwn", "nnnwnwwnwn", "nnnnnnwwww", "nwnnnnwwwn", "nnnwnnwwwn", 
        "wnnnnwwwnn", "wwnnnnwnnw", "wnnwnnwnnw", "wwnwnnwnnn", "wnnnnwwnnw", "wwnnnwwnnn", "wnnwnwwnnn", "wnnnnnwwnw", "wwnnnnwwnn", "wnnwnnwwnn", 
        "nnwnnwwwnn", "nwwnnnwnnw", "nnwwnnwnnw", "nwwwnnwnnn", "nnwnnwwnnw", "nwwnnwwnnn", "nnwwnwwnnn", "nnwnnnwwnw", "nwwnnnwwnn", "nnwwnnwwnn" };

        public string Barcode { get; set; }
        public string Description { get; set; }
        public string AdditionalDescription { get; set; }
        public bool ShowAdditionalDescription { get; set; }
        public string Name {
            get {
                return _sName;
            }
        }
        public float MinimumAllowableScale {
            get {
                return _fMinimumAllowableScale;
            }
        }
        public float MaximumAllowableScale {
            get {
                return _fMaximumAllowableScale;
            }
        }

        public float Width {
            get {
                return _fWidth;
            }
            set {
                _fWidth = value;
            }
        }
        public float Height {
            get {
                return _fHeight;
            }
            set {
                _fHeight = value;
            }
        }
        public float FontSize {
            get {
                return _fFontSize;
            }
            set {
                _fFontSize = value;
            }
        }
        public float ScaleWidth {
            get {
                return _fScaleWidth;
            }
            set {
                // Each scale setter throws unless the value lies between 0.8 and 2.0 inclusive,
                // and the stored value stays unchanged on failure.
                if( value < _fMinimumAllowableScale || value > _fMaximumAllowableScale ) {
                    throw new Exception( "Scale value out of allowable range.  Value must be between " +
                        _fMinimumAllowableScale.ToString() + " and " + _fMaximumAllowableScale.ToString() );
                }
                _fScaleWidth = value;
            }
        }
        public float ScaleHeight {
            get {
                return _fScaleHeight;
            }
            set {
                if( value < _fMinimumAllowableScale || value > _fMaximumAllowableScale ) {
                    throw new Exception( "Scale height value out of allowable range.  Value must be between " +
                        _fMinimumAllowableScale.ToString() + " and " + _fMaximumAllowableScale.ToString() );
                }
                _fScaleHeight = value;
            }
        }
        public float ScaleFont {
            get {
                return _fScaleFont;
            }
            set {
                if( value < _fMinimumAllowableScale || value > _fMaximumAllowableScale ) {
                    throw new Exception( "Scale Font value out of allowable range.  Value must be between " +
                        _fMinimumAllowableScale.ToString() + " and " + _fMaximumAllowableScale.ToString() );
                }
                _fScaleFont = value;
            }
        }

        /// <summary>
        /// Input that isn't all digits returns the start pattern alone, with no data and no stop
        /// pattern.
        /// </summary>
        private string EncodeBarcode( string barcode ) {
            string encodedBarcode = startCode;

            if( ValidateBarcode( barcode ) ) {
                // An odd length gets a leading zero: 123 becomes 0123 and is encoded as entries 1
                // and 23.
                if( (barcode.Length % 2) != 0 ) {
                    barcode = "0" + barcode;
                }
                for( int i = 0; i < barcode.Length; i += 2 ) {
                    // An odd length is padded with a leading zero above, so every lookup is a
                    // full pair of digits.
                    encodedBarcode += GetTwoDigitCode( barcode.Substring( i, (barcode.Length - i) > 1 ? 2 : 1 ) );
                }
                encodedBarcode += stopCode;
            }

            return encodedBarcode;
        }

        /// <summary>
        /// Throws when the text isn't an integer; otherwise the value indexes twoDigitCodes
        /// directly.
        /// </summary>
        private string GetTwoDigitCode( string NextTwoDigits ) {
            int digits = 0;
            if( !int.TryParse( NextTwoDigits, out digits ) ) {
                throw new Exception( "Invalid two digit number" );
            }

            return twoDigitCodes[digits];
        }

        public bool ValidateBarcode( string barcode ) {
            // Requires one or more digits, so an empty string fails validation.
            Regex isDigits = new Regex( @"^\d+$" );
            Match match = isDigits.Match( barcode );
            return match.Success;
        }

        public void DrawBarcode( System.Drawing.Graphics g, System.Drawing.PointF pt ) {
            float finalWidth = this.Width * this.ScaleWidth;
            float finalHeight = this.Height * this.ScaleHeight;
            string barcodeToPrint = this.EncodeBarcode( this.Barcode );

            // The length is rounded up to even to match the zero padding applied in EncodeBarcode.
            int barcodeLen = this.Barcode.Length;
            if( (barcodeLen % 2) != 0 ) {
                barcodeLen++;
            }

            //each character = 7 units, start character = 13, ending = 4, intercharacter gap = 3
            float numUnits = 13 + (barcodeLen * 7) + 4 + 3;
            // For a five-digit code at default size: padded length 6 gives 13 + 42 + 4 + 3 = 62
            // units across 1.47 inches, about 0.024 inch each.
            float unitWidth = finalWidth / numUnits;

            // The graphics state is saved so the unit and scale changes below are undone by the
            // Restore at the end.
            GraphicsState state = g.Save();
            g.PageUnit = GraphicsUnit.Inch;
            g.PageScale = 1.0F;

            Brush brushWhite = new SolidBrush( Color.White );
            Brush brushBlack = new SolidBrush( Color.Black );

            float curX = pt.X;
            float curY = pt.Y;

            // Bars start nine units to the right of the given point.
            float barCurX = curX + (9 * unitWidth);
            Font font = new Font( "Arial", this.FontSize * this.ScaleFont );
            float fontHeight = g.MeasureString( this.Barcode, font ).Height;

            float thisUnitWidth = 1;
            // Below 2 inches of width, two text lines' height is reserved under the bars;
            // otherwise one.
            float barHeight = (finalWidth < 2.0) ? (finalHeight - (2f * fontHeight)) : (finalHeight - (1f * fontHeight));

            // Spit out the barcode characters
            for( int i = 0; i < barcodeToPrint.Length; i++ ) {
                if( barcodeToPrint[i] == 'w' ) {
                    thisUnitWidth = unitWidth * 2;
                } else {
                    thisUnitWidth = unitWidth;
                }
                //if even, draw the black space.  Only odd number drawn lines are spaced
                if( (i % 2) == 0 ) {
                    // Odd positions draw nothing, so only the advance of barCurX leaves a gap.
                    g.FillRectangle( brushBlack, barCurX, curY, thisUnitWidth, barHeight );
                }
                barCurX += thisUnitWidth;
            }

            // The digits are centred across the full barcode width, directly under the bars.
            barCurX = curX + ((finalWidth - g.MeasureString( this.Barcode, font ).Width) / 2f);
            float posY = curY + barHeight;

            g.DrawString( this.Barcode, font, brushBlack, new PointF( barCurX, posY ) );

            int length = this.Description.Length;
            if( length > 0 ) {
                // When the description is too wide, the longest prefix that fits is kept; if even
                // one character is too wide, length becomes 0 and nothing visible is drawn.
                if( g.MeasureString( this.Description, font ).Width > finalWidth ) {
                    //take the widest string that will fit
                    for( int i = 1; i <= this.Description.Length; i++ ) {
                        if( g.MeasureString( this.Description.Substring( 0, i ), font ).Width > finalWidth ) {
                            length = i - 1;
                            break;
                        }
                        length = i;
                    }
                }
                barCurX = curX + ((finalWidth - g.MeasureString( this.Description.Substring( 0, length ), font ).Width) / 2f);
                // The description sits one digit-line height below the bars plus a small 0.008
                // inch gap.
                posY = curY + barHeight + g.MeasureString( this.Barcode, font ).Height + 0.008f;
                g.DrawString( this.Description.Substring( 0, length ), font, brushBlack, new PointF( barCurX, posY ) );
            }

            // The additional line is left-aligned at the starting X and placed one
            // description-line height below the previous text.
            if( this.ShowAdditionalDescription && this.AdditionalDescription != string.Empty ) {
                barCurX = curX;
                posY = posY + (g.MeasureString( this.Description, font ).Height) + 0.004f;
                g.DrawString( this.AdditionalDescription, font, brushBlack, new PointF( barCurX, posY ) );
            }

            g.Restore( state );
        }
    }
}
