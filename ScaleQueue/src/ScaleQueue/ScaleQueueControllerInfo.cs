/*
 * Static settings shared by Program, both controllers and the window: the command-line values, a
 * stop flag that the controller loops poll, and an error handler that may be null and is checked
 * before use.
 */
namespace ScaleQueue
{
    class ScaleQueueControllerInfo
    {

        public ScaleQueueControllerInfo()
        {
        }

        public static string comPort = "COM3";
        public static string TitleText = "SelreVex";                              
        public static bool TextOnly = false;
        public static string ApplicationIntegrationEXE = string.Empty;
        public static string WorkDirectory = string.Empty;
        public static IScaleStatusHandler scaleStatusHandler = null;
        public static bool CloseScale = false;

        public static string ScaleModel = string.Empty;

    }

}
