/*
 * Wraps the native scale client library through P/Invoke and keeps the connection handle that
 * every later call needs. Open must succeed first: it stores the positive handle returned by
 * scale_open, and Write, Read, Command and Close pass that handle back to the library. Command
 * sends a command string and receives the reply in one native call. It runs under a lock and a
 * Busy flag, both static and therefore shared by all instances. It checks the reply's leading
 * characters, and for disconnect-style replies it closes the handle and throws instead of
 * returning text.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ScaleManager
{
    class ScaleController {

        /// <summary>
        /// Suppressing the unmanaged code security check stops the runtime from walking the call
        /// stack for permissions on each native call.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        internal class NativeMethods
        {
            /// <summary>
            /// Strings go to the library as ANSI text; with best-fit mapping off and
            /// ThrowOnUnmappableChar on, a character with no ANSI equivalent throws instead of
            /// being silently replaced.
            /// </summary>
            [DllImport("scal_cli.dll", CharSet = CharSet.Ansi, BestFitMapping=false, ThrowOnUnmappableChar=true)]
	        [return: MarshalAs(UnmanagedType.I4)]
	        internal static extern int scale_open(String comport, String modus);

            [DllImport("scal_cli.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	        [return: MarshalAs(UnmanagedType.I4)]
	        internal static extern int scale_close(Int32 handle);

            [DllImport("scal_cli.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	        [return: MarshalAs(UnmanagedType.I4)]
            internal static extern int scale_write(Int32 handle, String outdata, Int32 outcount);

            /// <summary>
            /// The library writes at most maxdata characters into the caller-sized StringBuilder.
            /// </summary>
            [DllImport("scal_cli.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	        [return: MarshalAs(UnmanagedType.I4)]
	        internal static extern int scale_read(Int32 handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder indata, UInt32 maxdata);
            
            /// <summary>
            /// One round trip: outdata carries the command of outcount characters, indata receives
            /// up to maxdata characters of reply, and incount is written back by reference.
            /// </summary>
            [DllImport("scal_cli.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	        [return: MarshalAs(UnmanagedType.I4)]
	        internal static extern int scale_command(Int32 handle, [MarshalAs(UnmanagedType.LPStr)]StringBuilder outdata, UInt32 outcount, [MarshalAs(UnmanagedType.LPStr)]StringBuilder indata, UInt32 maxdata, [MarshalAs(UnmanagedType.U4)] ref UInt32 incount);

            [DllImport("scal_cli.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	        [return: MarshalAs(UnmanagedType.I4)]
            internal static extern int scale_force_exit(String comport);
        }
        /// <summary>
        /// Zero until Open succeeds; Close does not reset it, so a closed handle value stays here.
        /// </summary>
        private int handle;

        private string comPort = "COM1";
        public string ComPort {
            get {
                return this.comPort;
            }
            set {
                this.comPort = value;
            }
        }

        public ScaleController()
        {
        }
        /// <summary>
        /// Returns the handle as text on success, for example "3" when scale_open returns 3, or "0"
        /// on failure, for example when it returns -19. The port argument replaces ComPort before
        /// the call.
        /// </summary>
        public string Open(String comport)
        {
            comPort = comport;
            Int32 h = NativeMethods.scale_open(this.comPort, "/B 38400");
            // Only positive results are handles; zero or negative values are status codes of the
            // kind GetErrorMessageFromErrorCode describes.
            if (h > 0)
            {
                this.handle = h;
                return this.handle.ToString();
            }
            else {
                string ErrorString = GetErrorMessageFromErrorCode(h) + "Port to open is: " + this.comPort + ".";
                return "0";
            }
        }

        public void Close()
        {
            NativeMethods.scale_close(this.handle);
        }

        public string Write(string cmd)
        {
            // The native status code is returned as text rather than interpreted; the length
            // passed is the string's character count.
            return NativeMethods.scale_write(this.handle, cmd, cmd.Length).ToString();
        }

        public string Read()
        {
            Int32 returnValue = 0;
            // The capacity of 256 matches the maxdata passed to scale_read, so the library has
            // room for every character it is allowed to write.
            StringBuilder sb = new StringBuilder(256);
            // A negative status code comes back as it is; otherwise the text read into sb is returned.
            returnValue = NativeMethods.scale_read(this.handle, sb, 256);
            if (returnValue < 0)
            {
                return returnValue.ToString();
            }
            return sb.ToString();
        }


        /// <summary>
        /// Static, so one lock and one Busy flag cover every ScaleController in the process; Busy
        /// is internal so TextCommandLib.ClearBusy can reset it.
        /// </summary>
        static object LockObject = new object();
        internal static bool Busy = false;
        /// <summary>
        /// When Busy is already true, returns an empty string without contacting the library;
        /// otherwise sends cmd and either returns the reply or closes the handle and throws "Scale
        /// Disconnected".
        /// </summary>
        public string Command(string cmd ) 
        {
            lock (LockObject)
            {
                if (!Busy)
                {
                    Busy = true;
                    string response = string.Empty;
                    UInt32 incount = 0;
                    // The length is taken from cmd before cmd is copied into the StringBuilder
                    // handed to the library.
                    UInt32 outcount = (UInt32)cmd.Length;
                    try
                    {
                        StringBuilder indata = new StringBuilder(256);
                        StringBuilder outdata = new StringBuilder();
                        outdata.Append(cmd);
                        NativeMethods.scale_command(this.handle, outdata, outcount, indata, 256, ref incount);
                        response = indata.ToString();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    // An empty reply or one starting with "ED" counts as a disconnect; Busy is
                    // cleared before throwing so later calls are not refused.
                    if (response.IndexOf("ED") == 0 || response.Length == 0) 
                    {
                        Busy = false;
                        NativeMethods.scale_close(this.handle);
                        throw new Exception("Scale Disconnected");
                    }
                    if (response.IndexOf("EF;U;DT;4") == 0)
                    {
                        Busy = false;
                        NativeMethods.scale_close(this.handle);
                        throw new Exception("Scale Disconnected");
                    }
                    // This prefix also starts with "EF", so the check must come before the general
                    // "EF" test below or this reply would be treated as a disconnect.
                    if (response.IndexOf("EF;U;DT;13") == 0)
                    {
                        Busy = false;
                        return response;
                    }
                    // Any other reply starting with "EF" closes the handle and throws.
                    if (response.IndexOf("EF") == 0 || response.Length == 0)
                    {
                        Busy = false;
                        NativeMethods.scale_close(this.handle);
                        throw new Exception("Scale Disconnected");
                    }
                    Busy = false;
                    return response;
                }
            }
            // Reached only when Busy was already true on entry.
            return "";
        }
        /// <summary>
        /// Maps the negative codes -1 through -31 to fixed messages; any other value, for example
        /// -40, falls to the default text, which includes the number.
        /// </summary>
        private string GetErrorMessageFromErrorCode(Int32 errorCode)
        {
            switch (errorCode) { 
                case -1: return "WR-> Write string is longer than internal buffers.";
                case -2: return "WR-> Cannot connect server. This can happen, if you assume that the Server is started, but this is not true.";
                case -3: return "WR-> Cannot initiate DDE interface This error may perhaps happen, if the Windows system is not complete installed or corrupt.";
                case -4: return "WR-> Begins not 'COM'";
                case -5: return "WR-> Cannot receive Open status from server Internal error, please report to SARTORIUS";
                case -6: return "WR-> Cannot connect to scale The server is working, but the scale on the announced COM-port is not accessible. The retry mechanism implies, that this error will be received after about 30 to 45 secs.";
                case -7: return "WR-> Read time out on COM-Port.";
                case -8: return "WR-> Read time out on COM-Port";
                case -9: return "WR-> Internal error communication module: may happen, if scale_command() is called before scale_open()";
                case -10: return "WR-> Internal error communication Client -> Server the connection channel is not opened, but a receive is initiated.";
                case -11: return "WR-> Internal error communication Client -> Server may happen, if the server process is stopped, although a connection from a client process is open you can try, to force a scale_close() call, so the assumed connection will be closed and a newly call of scale_open() will be successful.";
                case -12: return "WR-> Internal error communication Client -> Server Internal error, please report to SARTORIUS";
                case -13: return "WR-> Internal error communication Client -> Server The announced receive buffer is smaller than the length of the received data";
                case -14: return "WR-> Internal error communication Client -> Server Internal error, please report to SARTORIUS.";
                case -15: return "WR-> Open status from server is too short Internal error, please report to SARTORIUS.";
                case -16: return "WR-> Open status from server signals: Scale is already open the scale interface can be opened only once at a time";
                case -17: return "WR-> Automatic server start was not possible the program SRVCOM.EXE must in the working directory of the calling program or must be accessible with the PATH environment variable.";
                case -18: return "WR-> Automatic server start yet not supported for 16-bit.";
                case -19: return "WR-> Comport can not be opened, not available, or used by another application.";
                case -20: return "WR-> Read timeout in DDE-Interface.";
                case -21: return "WR-> No Success on Write to DDE-Server.";
                case -22: return "WR-> No Success on Loading Server-DLL.";
                case -23: return "WR-> No Success on Loading Server-DLL function calls.";
                case -24: return "WR-> Server-DLL function calls illegal used.";
                case -25: return "WR-> Connection successful, but scale unknown.";
                case -26: return "WR-> Problems on serial Communication.";
                case -27: return "WR-> Com port number too high, at moment COM1 ... COM8 allowed.";
                case -28: return "WR-> Call back function and Window handle not zero.";
                case -29: return "WR-> Call back function and Window handle are zero.";
                case -30: return "WR-> Call back function and Window handle are zero.";
                case -31: return "WR-> Internal error communication Client -> Server Internal error, please report to SARTORIUS";
                default: return "WR-> Unknown error. Error code # " + errorCode + ".";
            }
        }
    }
}
