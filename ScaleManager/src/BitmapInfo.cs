/*
 * Holds a named bitmap's pixel width and height, and supplies fixed sizes for a set of known
 * names. CommandLib.ShowButton uses these sizes to place button text beside the image it draws.
 */
using System;

namespace ScaleManager
{
    class BitmapInfo
    {
        private String name;
        private int width;
        private int height;

        /// <summary>
        /// Leaves the name null and both sizes 0.
        /// </summary>
        public BitmapInfo()
        {
        }
        /// <summary>
        /// Assigns through the properties, which store the values without any checks.
        /// </summary>
        public BitmapInfo(String name, int width, int height)
        {
            this.Name = name;
            this.Width = width;
            this.Height = height;
        }

        public String Name
        {
            get { return name; }
            set { this.name = value; }
        }

        public int Width
        {
            get { return this.width; }
            set { this.width = value; }
        }

        public int Height
        {
            get { return this.height; }
            set { this.height = value; }
        }

        /// <summary>
        /// Looks the name up case-insensitively and returns a new object that carries the name as
        /// passed, e.g. "ENTER" gives 22 x 18 with Name "ENTER". A null name throws at ToLower.
        /// Names are matched exactly with no trimming, so " esc" falls through to the default.
        /// </summary>
        public static BitmapInfo GetBitmapInfo(String name)
        {
            switch (name.ToLower())
            {
                // The empty name gets width 0 and height 18, and the two-space name gets 22 x 18.
                case "":
                    return new BitmapInfo(name,  0, 18);
                case "  ":
                    return new BitmapInfo(name, 22, 18);
                case "enter":
                    return new BitmapInfo(name, 22, 18);
                case "esc":
                    return new BitmapInfo(name, 38, 18);
                case "f2":
                    return new BitmapInfo(name, 22, 18);
                case "f3":
                    return new BitmapInfo(name, 22, 18);
                case "f4":
                    return new BitmapInfo(name, 22, 18);
                case "f5":
                    return new BitmapInfo(name, 22, 18);
                case "f6":
                    return new BitmapInfo(name, 22, 18);
                case "f7":
                    return new BitmapInfo(name, 22, 18);
                case "f8":
                    return new BitmapInfo(name, 22, 18);
                case "f9":
                    return new BitmapInfo(name, 22, 18);
                case "f10":
                    return new BitmapInfo(name, 26, 18);
                case "left":
                    return new BitmapInfo(name, 18, 18);
                case "right":
                    return new BitmapInfo(name, 18, 18);
                // These five 24-pixel-high names all share 22 x 24; the names from "tildm" on are
                // 12 pixels high.
                case "cross":
                    return new BitmapInfo(name, 22, 24);
                case "tild":
                    return new BitmapInfo(name, 22, 24);
                case "check":
                    return new BitmapInfo(name, 22, 24);
                case "underp":
                    return new BitmapInfo(name, 22, 24);
                case "overp":
                    return new BitmapInfo(name, 22, 24);
                case "tildm":
                    return new BitmapInfo(name, 11, 12);
                case "checkm":
                    return new BitmapInfo(name, 11, 12);
                case "underm":
                    return new BitmapInfo(name, 11, 12);
                case "upperm":
                    return new BitmapInfo(name, 11, 12);
                case "overm":
                    return new BitmapInfo(name, 11, 12);
                case "personal":
                    return new BitmapInfo(name, 12, 12);
                case "variant":
                    return new BitmapInfo(name, 20, 12);
                case "dots4":
                    return new BitmapInfo(name, 20, 12);
                case "shift_f10":
                    return new BitmapInfo(name, 56, 18);

                // "mblank" and any name not listed get the same 11 x 12 size, so an unknown name
                // never fails here.
                case "mblank":
                    return new BitmapInfo(name, 11, 12);
                default:
                    return new BitmapInfo(name, 11, 12);
            }

        }
    }
}
