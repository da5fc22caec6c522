/*
 * Builds semicolon-separated command strings, sends each through one ScaleController's Command,
 * and parses the replies into text, key codes or decimal weights. Open records the parsed handle
 * so ScaleReady can report the connection, and Close forgets it. ReadKeyCode checks a shutdown
 * flag after each wait to end the session. The weight readers loop until a well-formed reply
 * arrives.
 */
using System;
using System.Globalization;

namespace ScaleManager
{
    public class TextCommandLib
    {
        /// <summary>
        /// Each instance has its own controller, but the lock and Busy flag inside it are shared
        /// with every other instance.
        /// </summary>
        private ScaleController EC = new ScaleController();
        /// <summary>
        /// Set only by ShutDownRequest and read only in ReadKeyCode.
        /// </summary>
        private Boolean ShutdownNow;
        /// <summary>
        /// Holds the text most recently passed to DrawText, before any substitution; ClearText
        /// empties it.
        /// </summary>
        private string CurrentText = string.Empty;
        /// <summary>
        /// Stays -1 until Open stores a parsed value; a failed open stores 0.
        /// </summary>
        private int ScaleHandle = -1;
        /// <summary>
        /// Resets the static flag, so it affects every controller in the process.
        /// </summary>
        public static void ClearBusy()
        {
            ScaleController.Busy = false;
        }
        
        public string ClearScreen()
        {
            return (EC.Command("DS;C"));
        }

        public string ClearText()
        {
            CurrentText = string.Empty;
            return (EC.Command("DS;C"));
        }

        public string DrawText(String text)
        {
            CurrentText = text;
            if(text == string.Empty){text = " ";}
            if (text.IndexOf("\\u00") >= 0) {
                text = text.Replace("\\u0027", "'").Replace("\\u0022", "\"");
            }
            string command = "DS;W;" + text;
            return (EC.Command(command));
        }

        public bool ScaleReady {
            get {
                if (ScaleHandle > 0) { return true; }
                else { return false; }
            }
        }

        /// <summary>
        /// EC.Open returns either the handle digits or "0"; TryParse yields 0 on failure, so
        /// ScaleReady is true only after a positive handle.
        /// </summary>
        public String Open(String comPort)
        {
            String rv = EC.Open(comPort);
            if (rv.Length > 0) { 
                Int32 scalehandle = -1;
                if (Int32.TryParse(rv, out scalehandle)) { };
                ScaleHandle = scalehandle;
            }
            return rv;
        }

        private void ShutDownRequest(System.Net.Sockets.Socket socket)
        {
            ShutdownNow = true; // Trigger the Shutdown
        }

        /// <summary>
        /// The handle is forgotten before the native close, and "1" is returned whatever happens.
        /// </summary>
        public String Close()
        {
            ScaleHandle = -1;
            EC.Close();
            return "1";
        }

        /// <summary>
        /// A timeout of 0 becomes 300, giving "DT;KG;300;"; a negative timeout leaves the value
        /// out, giving "DT;KG;;".
        /// </summary>
        public Int32 ReadKeyCode(Int32 timeout)
        {
            if (timeout == 0) { timeout = 300; }
            string command = "DT;KG;" + ((timeout > 0) ? timeout.ToString() : "") + ";";
            string response = EC.Command(command);
            // If a shutdown was requested during the wait, the session is closed and -999 is
            // returned instead of a key code.
            if (ShutdownNow)
            {
                ClearScreen();
                DrawText("Scale Session Ended");
                Close();
                return -999;
            }
            else
            {
                string[] fields = response.Split(new char[] { ';' });
                // The second field has "\r\0" removed before conversion, so "X;12\r\0" yields 12;
                // a non-numeric field makes Convert.ToInt32 throw.
                if (fields.Length > 1) { return Convert.ToInt32(fields[1].Replace("\r\0", "")); }
                else { return 0; }
            }
        }

        public Int32 ReadKeyCode()
        {
            return ReadKeyCode(0);
        }
        /// <param name="seconds">-1 for no stability test</param>
        public Decimal ReadStableWeight(Int32 seconds)
        {
            // For 5 the command is "W;S;5"; for any negative value it is just "W;".
            string command = "W;" + ((seconds > -1) ? "S;" + seconds.ToString() : "");
            string response;
            
            // Repeats until a usable reply arrives; only a two-field "ED" reply ends the loop with
            // an exception. A reply such as "W;S;12.50;x" returns 12.50.
            while (true)
            {
                response = EC.Command(command);
                string[] fields = response.Split(new char[] { ';' });
                if (fields.Length == 4 && fields[0] == "W")
                {
                    decimal w = 0;
                    if (!Decimal.TryParse(fields[2], NumberStyles.Number, CultureInfo.InvariantCulture, out w)) { continue; } //WEIGHT ERROR.. sometimes the return does not contain any data in the 3rd position
                    if (seconds != -1)
                    {
                        // Only -1 skips this check, so -2 sends "W;" but still waits for an "S"
                        // second field.
                        if (!(fields[1] == "S")) { continue; }
                    }
                    return w;
                }
                if (fields.Length == 2 && fields[0] == "ED")
                {
                    throw new Exception("Scale Disconnected");
                }
            }
        }
        public Decimal ReadStableWeight()
        {
            return ReadStableWeight(5);
        }
        
        public decimal ReadWeight()
        {
            return ReadStableWeight(-1);
        }

        public Decimal ReadTare()
        {
            string command = "TP;R";
            string response = EC.Command(command);
            string[] fields = response.Split(new char[] { ';' });
            // Accepts the reply only when its first field equals "TP"; a numeric second field is
            // parsed with invariant culture, and a missing or non-numeric one makes this throw.
            if (fields[0] == command.Substring(0, 2))
            {
                return Decimal.Parse(fields[1], CultureInfo.InvariantCulture);
            }
            return Decimal.Zero;
        }
        public string AbsoluteTare()
        {
            string command = "T;S";
            return EC.Command(command);
        }
        public string PresetWeight(decimal val)
        {
            // The value is formatted with one decimal place in invariant culture, so 12.34 is sent
            // as "TP;W;12.3".
            string command = "TP;W;" + val.ToString("F1", CultureInfo.InvariantCulture);
            return EC.Command(command);
        }
        public decimal TrueWeight()
        {
            // Issues two separate commands: the reading from ReadWeight, without a stability
            // check, plus the tare.
            return ReadWeight() + ReadTare();
        }
    }
}
