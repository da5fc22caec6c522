/*
 * Drives a serial-port scale through a native command library, keeping one shared handle that Open
 * sets and that DoClose or a failed command clears. Each operation sends a command string through
 * DoScaleCmd, and ProcessResult treats any reply beginning with "E" as failure and closes the
 * connection. ReadWeight parses the reply into LastWeightRead, and SetTargetWeight builds on
 * Tare-style commands plus ReadWeight. The constructor opens the port straight away, so an
 * instance is usable only if IsConnected returns true. Dispose sends reset commands before
 * closing.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;
// C# class to interface with the PMA sartorius 7500 scale
//
namespace Scale
{

    public class PMA7500 : IScale
    {
        #region DLLINIT

        /// <summary>
        /// Native entry points; every call after Scale_open takes the handle it returned.
        /// </summary>
        class ScaleFunctions
        {
            [DllImport("scal_cli.dll", EntryPoint = "Scale_open")]
            public static extern int Scale_open([MarshalAs(UnmanagedType.LPStr)] string comPort, [MarshalAs(UnmanagedType.LPStr)] string modus);
            //returns a handle (m_scale_handle)

            [DllImport("scal_cli.dll", EntryPoint = "Scale_close")]
            public static extern int Scale_close([MarshalAs(UnmanagedType.I4)] int m_scale_handle);

            /// <summary>
            /// Sends outcount characters of outdata and copies up to maxdata reply bytes into
            /// indata, writing the byte count to incount; a negative return is an error code.
            /// </summary>
            [DllImport("scal_cli.dll", EntryPoint = "Scale_command")]
            public static extern int Scale_command([MarshalAs(UnmanagedType.I4)] int m_scale_handle, [MarshalAs( UnmanagedType.LPStr)] string outdata, [MarshalAs(UnmanagedType.I4)] int outcount, [MarshalAs(UnmanagedType.LPArray)] byte[] indata, [MarshalAs(UnmanagedType.I4)] int maxdata, [MarshalAs(UnmanagedType.I4)] ref int incount);

        }

        #endregion

        /// <summary>
        /// Per-instance flag checked by every command method; cleared whenever ProcessResult or
        /// DoClose closes the handle.
        /// </summary>
        bool Opened = false;

        /// <summary>
        /// Replaces the calling thread's culture so that decimal parsing in ReadWeight and "F1"
        /// formatting in SetTargetWeight use '.' as the decimal separator; other threads keep their
        /// own culture.
        /// </summary>
        public PMA7500(string port)
        {
            // set culture for decimal places please.
            CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            ci.NumberFormat.CurrencyDecimalSeparator = ".";
            ci.NumberFormat.CurrencyGroupSeparator = ",";
            ci.NumberFormat.NumberDecimalSeparator = ".";
            ci.NumberFormat.NumberGroupSeparator = ",";
            ci.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
            ci.DateTimeFormat.DateSeparator = "/";
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            // Writes the shared static port name, so it affects every instance opened afterwards.
            comPort = port;

            Opened = false;
            if( Open() )
            {
                Opened = true;
            }

        }

        /// <summary>
        /// These three capability flags are fixed at false for this scale.
        /// </summary>
        public bool UserPressedNext
        {
            get
            {
                return false;
            }
        }
        public decimal LastWeightRead
        {
            get;set;
        }
        public bool SupportsKeyboardAndDisplay
        {
            get
            {
                return false;
            }
        }
        public bool RequiresRemoveCanFromScale
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Static, so all instances share one handle; -1 means no open connection, and only
        /// positive values are treated as open.
        /// </summary>
        private static int ScaleHandle = -1;
        private static string comPort = "COM1";


        /// <summary>
        /// ErrorCode must be plain integer text such as "-7"; int.Parse throws on anything else,
        /// including the "E-7" form DoScaleCmd returns, so the "E" must be stripped first.
        /// </summary>
        public string GetLastErrorMessageFromErrorCode(string ErrorCode)
        {
            int ecode = int.Parse(ErrorCode);
            switch (ecode)
            {
                case (-1):
                    {
                        return "WR" + "-> " + "Write string is longer than internal buffers.";
                    }
                case (-2):
                    {
                        return "WR" + "-> " + "Cannot connect server. This can happen, if you assume that the Server is started, but this is not true.";
                    }
                case (-3):
                    {
                        return "WR" + "-> " + "Cannot initiate DDE interface This error may perhaps happen, if the Windows system is not complete installed or corrupt.";
                    }
                case (-4):
                    {
                        return "WR" + "-> " + "Begins not 'COM'";
                    }
                case (-5):
                    {
                        return "WR" + "-> " + "Cannot receive Open status from server Internal error, please report to SARTORIUS";
                    }
                case (-6):
                    {
                        return "WR" + "-> " + "Cannot connect to scale The server is working, but the scale on the announced COM-port is not accessible. The retry mechanism implies, that this error will be received after about 30 to 45 secs.";
                    }
                case (-7):
                    {
                        return "WR" + "-> " + "Read time out on COM-Port.";
                    }
                case (-8):
                    {
                        return "WR" + "-> " + "Read time out on COM-Port";
                    }
                case (-9):
                    {
                        return "WR" + "-> " + "Internal error communication module: may happen, if scale_command() is called before scale_open()";
                    }
                case (-10):
                    {
                        return "WR" + "-> " + "Internal error communication Client -> Server the connection channel is not opened, but a receive is initiated.";
                    }
                case (-11):
                    {
                        return "WR" + "-> " + "Internal error communication Client -> Server may happen, if the server process is stopped, although a connection from a client process is open you can try, to force a scale_close() call, so the assumed connection will be closed and a newly call of scale_open() will be successful.";
                    }
                case (-12):
                    {
                        return "WR" + "-> " + "Internal error communication Client -> Server Internal error, please report to SARTORIUS";
                    }
                case (-13):
                    {
                        return "WR" + "-> " + "Internal error communication Client -> Server The announced receive buffer is smaller than the length of the received data";
                    }
                case (-14):
                    {
                        return "WR" + "-> " + "Internal error communication Client -> Server Internal error, please report to SARTORIUS.";
                    }
                case (-15):
                    {
                        return "WR" + "-> " + "Open status from server is too short Internal error, please report to SARTORIUS.";
                    }
                case (-16):
                    {
                        return "WR" + "-> " + "Open status from server signals: Scale is already open the scale interface can be opened only once at a time";
                    }
                case (-17):
                    {
                        return "WR" + "-> " + "Automatic server start was not possible the program SRVCOM.EXE must in the working directory of the calling program or must be accessible with the PATH environment variable.";
                    }
                case (-18):
                    {
                        return "WR" + "-> " + "Automatic server start yet not supported for 16-bit.";
                    }
                case (-19):
                    {
                        return "WR" + "-> " + "Comport can not be opened, not available, or used by another application.";
                    }
                case (-20):
                    {
                        return "WR" + "-> " + "Read timeout in DDE-Interface.";
                    }
                case (-21):
                    {
                        return "WR" + "-> " + "No Success on Write to DDE-Server.";
                    }
                case (-22):
                    {
                        return "WR" + "-> " + "No Success on Loading Server-DLL.";
                    }
                case (-23):
                    {
                        return "WR" + "-> " + "No Success on Loading Server-DLL function calls.";
                    }
                case (-24):
                    {
                        return "WR" + "-> " + "Server-DLL function calls illegal used.";
                    }
                case (-25):
                    {
                        return "WR" + "-> " + "Connection successful, but scale unknown.";
                    }
                case (-26):
                    {
                        return "WR" + "-> " + "Problems on serial Communication.";
                    }
                case (-27):
                    {
                        return "WR" + "-> " + "Com port number too high, at moment COM1 ... COM8 allowed.";
                    }
                case (-28):
                    {
                        return "WR" + "-> " + "Call back function and Window handle not zero.";
                    }
                case (-29):
                    {
                        return "WR" + "-> " + "Call back function and Window handle are zero.";
                    }
                case (-30):
                    {
                        return "WR" + "-> " + "Call back function and Window handle are zero.";
                    }
                case (-31):
                    {
                        return "WR" + "-> " + "Internal error communication Client -> Server Internal error, please report to SARTORIUS";
                    }
                default:
                    {
                        // Any code outside -1 to -31 falls here, e.g. "5" gives "WR-> Unknown
                        // error. Error code # 5.".
                        return "WR" + "-> " + "Unknown error. Error code # " + ecode + ".";
                    }
            }
        }

        /// <summary>
        /// Public raw command: unlike DoScaleCmd it ignores the native return code, so a failed
        /// call just yields an empty string.
        /// </summary>
        public string Command(string cmd)
        {
            // The reply buffer is 100 bytes but only 99 are offered to the library.
            byte[] reply = new byte[100];
            string returnValue = "";
            int len = 0;
            int cmdl = cmd.Length;
            ScaleFunctions.Scale_command(ScaleHandle,cmd, cmdl, reply, 99,ref len);
            if (len > 0)
            {
                // The extra slot leaves the returned string ending in a '\0' character after the
                // reply bytes.
                char[] chararr = new char[len + 1];
                for (int n = 0; n < len; n++)
                {
                    // Each byte maps directly to one char, so only single-byte text comes through
                    // unchanged.
                    chararr[n] = (char)reply[n];
                }
                chararr[len] = '\0';
                returnValue = new string(chararr);
            }
          

            return returnValue;
        }

        public bool Open()
        {
            // A positive return is the handle; zero or negative means the open failed and Opened
            // stays false.
            int ret = ScaleFunctions.Scale_open(comPort, "CLI");
            if (ret > 0)
            {
                Opened = true;
                ScaleHandle = ret;
                // The display command's reply is not checked, so Open succeeds even if it fails.
                string r3 = DoScaleCmd("K 1");	//ENABLE SCALE DISPLAY
                return true;
            }
            return false;
        }


        public  void ShowMessage(string message)
        {
        }


        public bool Tare()
        {
            if (Opened)
            {
                // Failure here closes the connection through ProcessResult.
                return ProcessResult(DoScaleCmd("TP;W;0"));
            }
            return false;
        }

        /// <summary>
        /// Returns "E" plus the negative native code on failure (e.g. -7 gives "E-7"), otherwise
        /// the reply text with a trailing '\0', or "" if the scale sent nothing.
        /// </summary>
        private string DoScaleCmd(string cmd)
        {
            byte[] reply = new byte[100];
            string returnValue = "";
            int len = 0;
            int cmdl = cmd.Length;
            int ret = ScaleFunctions.Scale_command(ScaleHandle, cmd, cmdl, reply, 99, ref len);
            if (ret < 0)
            {
                return "E" + ret;
            }
            if (len > 0)
            {
                char[] chararr = new char[len + 1];
                for (int n = 0; n < len; n++)
                {
                    chararr[n] = (char)reply[n];
                }
                chararr[len] = '\0';
                returnValue = new string(chararr);
            }

            return returnValue;
        }

        /// <summary>
        /// Success means the reply does not start with "E"; an empty reply counts as success. On
        /// failure the shared handle is closed and reset, after which every command method returns
        /// false until Open is called again.
        /// </summary>
        private bool ProcessResult(string result)
        {
            //
            // grab error string from scale if error (first characters =='E')
            //
            if (result.IndexOf("E") != 0)
            {
                return true;
            }
            else
            {
                //
                // close connection
                //
              
                if (ScaleHandle > 0 )
                {
                    ScaleFunctions.Scale_close(ScaleHandle);
                    ScaleHandle = -1;
                    Opened = false;
                }
                return false;
            }
        }

        public bool HideDisplay()
        {
            if (Opened)
            {
                // Same failure handling as Tare: an "E" reply closes the connection.
                return ProcessResult(DoScaleCmd("DT;DW;O"));
            }
            return false;
        }

        public bool ShowDisplay()
        {
            if (Opened)
            {
                return ProcessResult(DoScaleCmd("DT;DW;A;0;0"));
            }
            return false;
        }

        public bool AbsoluteTare()
        {
            // as close to "absolute tare" as i can figure... 
            // just do what the sartorius utility program does
            //
            if( Opened )
            {
                return ProcessResult(DoScaleCmd("T;S"));
            }
            return false;
        }

        /// <summary>
        /// Returns true only if the command succeeds and a number is parsed; on a parse failure
        /// LastWeightRead keeps its old value and the connection stays open.
        /// </summary>
        public bool ReadWeight()
        {
            if (Opened)
            {
                string strCmd =  "W" ;
                string reply = DoScaleCmd(strCmd);
                if (ProcessResult(reply))
                {
                    // A four-field reply such as "a;b;12.5;c" takes its third field, 12.5; any
                    // other shape is parsed whole.
                    string[] fields = reply.Split(';');
                    // Seeds the out variable; TryParse overwrites it either way, and only a
                    // successful parse is stored.
                    decimal lwr = LastWeightRead;
                    if (fields.Length == 4)
                    {
                        if (decimal.TryParse(fields[2], out lwr))
                        {
                            LastWeightRead = lwr;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (decimal.TryParse(reply, out lwr))
                        {
                            LastWeightRead = lwr;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the target, reads the current weight, then sets the target to current weight plus
        /// tw, e.g. weight 12.34 and tw "5" give 17.34, sent as "TP;W;17.3". An unparseable tw
        /// leaves t at 0, so the target becomes just the current weight.
        /// </summary>
        public bool SetTargetWeight(string tw, string msg)
        {
            if (Opened)
            {
                decimal n = 0;
                decimal t = 0;
                Decimal.TryParse(tw, out t);
                // The target is zeroed first so the weight read next is taken after that reset.
                if (ProcessResult(DoScaleCmd("TP;W;0.0")))
                {
                    if (ReadWeight())
                    {
                        n = LastWeightRead;
                        n += t;
                        // "F1" rounds to one decimal place, using the thread culture set in the
                        // constructor when called on that thread.
                        if (ProcessResult(DoScaleCmd("TP;W;" + n.ToString("F1"))))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reflects only the last known state; a dropped link is noticed only when a command
        /// returns an "E" reply.
        /// </summary>
        public bool IsConnected()
        {
            return Opened;
        }

        public void DoClose()
        {
            // Runs only with an open handle, so a second call or a call after a failed Open does
            // nothing.
            if (ScaleHandle > 0)
            {
                // Replies from these reset commands are ignored so the handle is always closed
                // afterwards.
                string r2 = DoScaleCmd("TP;W;0.0");	//set target weight to 0
                r2 = DoScaleCmd("DT;DW;A;0;0");	//return scale control to PC
                r2 = DoScaleCmd("K 1");	//ENABLE SCALE DISPLAY
                ScaleFunctions.Scale_close(ScaleHandle);
                ScaleHandle = -1;
                Opened = false;

            }
        }

        /// <summary>
        /// Disposing is the same as DoClose; it also clears the static handle that other instances
        /// share.
        /// </summary>
        public void Dispose()
        {
            DoClose();
        }
    }
}
