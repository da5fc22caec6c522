/*
 * Holds the shared images and colors for the main screen and menu. Every image starts unset, the
 * background color starts as opaque black from FromArgb(0, 0, 0), and stretching of the background
 * image starts switched on.
 */
using System.Drawing;

namespace ConfigurationSettings
{
    public class Images
    {
        public static System.Drawing.Image BottomRightImage { get; set; } = null;


        private static Color m_MainScreenBackgroundColor = Color.FromArgb(0, 0, 0);
        public static Color MainScreenBackgroundColor { get { return m_MainScreenBackgroundColor; } set { m_MainScreenBackgroundColor = value; } }

        public static System.Drawing.Image MainScreenBackground { get; set; }

        private static bool m_StretchBackgroundImage = true;
        public static bool StretchBackgroundImage { get { return m_StretchBackgroundImage; } set { m_StretchBackgroundImage = value; } }


        /// <summary>
        /// Both background sizing flags default to false.
        /// </summary>
        public static bool BackgroundImageFillsWholeScreen = false;
        public static bool BackgroundImageIsFixedSize = false;

        public static Color ImageAboveMenuBackgroundColor { get; set; }
        public static System.Drawing.Image ImageAboveMenu { get; set; }

        public static System.Drawing.Image TopImage { get; set; }

    }
}
