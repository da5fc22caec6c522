/*
 * Appends timestamped, tab-separated entries to the file named by FilesAndFolders.LogFile; each
 * level helper routes through WriteLog, which opens and closes the file on every call.
 */
using ConfigurationSettings;
using System;
using System.IO;

namespace MixLogic.Logger
{
    public class LogHelper
    {
        public enum LogLevels
        {
            Debug,
            Info,
            Warn,
            Error,
            Fatal
        }

        public static void WriteLog(LogLevels level, string msg)
        {
            // Any exception while opening or writing is discarded, so a logging call never throws
            // to its caller.
            try
            {
                // Passing true opens in append mode, keeping earlier entries.
                using (StreamWriter sw = new StreamWriter(FilesAndFolders.LogFile, true))
                {
                    // The level column is the enum member name, such as Warn.
                    string text = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff") + "\t" + level.ToString() + "\t" + msg;
                    sw.WriteLine(text);
                }
            }
            catch
            {
            }
        }

        public static void Debug(string msg)
        {
            WriteLog(LogLevels.Debug, msg);
        }

        public static void Info(string msg)
        {
            WriteLog(LogLevels.Info, msg);
        }

        public static void Warn(string msg)
        {
            WriteLog(LogLevels.Warn, msg);
        }

        public static void Error(string msg)
        {
            WriteLog(LogLevels.Error, msg);
        }

        public static void Error(Exception ex)
        {
            // Joining with CRLF makes this entry span several lines.
            WriteLog(LogLevels.Error, ex.Message + "\r\n" + ex.StackTrace);
        }

        public static void Fatal(string msg)
        {
            WriteLog(LogLevels.Fatal, msg);
        }
    }
}
