using System.Drawing;

namespace DRANEBEX
{
    /// <summary>
    /// Colours and font shared by the screens and buttons. The Home/Back/Save colours are null
    /// unless a program sets them, and the buttons then keep their designer colours.
    /// </summary>
    public static class Styles
    {
        public static class ThemeType
        {
            public const int BlackText = 1;
        }

        public static int Theme = 0;

        public static Color YellowButton_BackgroundColor = Color.Gold;
        public static Color YellowButton_ForegroundColor = Color.Black;
        public static bool YellowButton_UseGradient = true;
        public static Font StandardFont = new Font("Segoe UI", 9.75F, FontStyle.Bold);

        public static Color SearchButton_BackgroundColor = Color.SteelBlue;
        public static Color SearchButton_ForegroundColor = Color.White;
        public static Color ClearButton_BackgroundColor = Color.Gray;
        public static Color ClearButton_ForegroundColor = Color.White;

        public static Color? HomeCancelEtcButtonsBackgroundColor = null;
        public static Color? HomeCancelEtcButtonsForegroundColor = null;
        public static Color? HomeButtonBackgroundColor = null;
        public static Color? HomeButtonForegroundColor = null;
        public static Color? BackButtonBackgroundColor = null;
        public static Color? BackButtonForegroundColor = null;
        public static Color? SaveButtonBackgroundColor = null;
        public static Color? SaveButtonForegroundColor = null;
    }
}
