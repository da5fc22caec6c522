/*
 * Drives a serial scale with text commands (@, SI, TA, TAC, D2, K) and also detects key presses.
 * Every reply read through the private ReadLine is filtered for lines starting with K. Such lines
 * are returned to the caller when IsHandlingFunctionKeys is set, raise UserPressedNext when
 * ReadyForKeyStrokes is armed, and are otherwise dropped. SetTargetWeight presets a tare of the
 * current load plus the target, so the net reading starts at minus the target, and then arms
 * ReadyForKeyStrokes. The other calls write to SP directly, so Open must have succeeded first.
 */
namespace Scale
{
    using System;
    using System.IO.Ports;
    using System.Globalization;
    using System.Threading;

    public class Mettler : IScale, IDisposable
    {
        /// <summary>
        /// Static and shared by all instances, and each constructor overwrites it before Open.
        /// </summary>
        private static string comPort = "COM1";

        /// <summary>
        /// When true, ReadLine and ReadWeight hand key lines back to the caller instead of skipping
        /// them, and store them in ScaleResponse.
        /// </summary>
        public bool IsHandlingFunctionKeys { get; set; }
        private bool m_UserPressedNext = false;

        /// <summary>
        /// Read-and-clear: it returns true once per detected key press, then false until ReadLine
        /// sees another key line while ReadyForKeyStrokes is armed.
        /// </summary>
        public bool UserPressedNext
        {
            get
            {
                bool userPressedNext = m_UserPressedNext;
                m_UserPressedNext = false;
                return userPressedNext;
            }
        }
        public decimal LastWeightRead
        {
            get
            {
                return m_LastWeightRead;
            }
            set
            {
                m_LastWeightRead = value;
            }
        }
        /// <summary>
        /// Fixed answer: this scale does not ask for the can to be removed.
        /// </summary>
        public bool RequiresRemoveCanFromScale
        {
            get
            {
                return false;
            }
        }
        private bool Opened = false;
        private SerialPort SP = null;
        private string LastResult = string.Empty;
        /// <summary>
        /// Holds the last key line returned while IsHandlingFunctionKeys was set.
        /// </summary>
        private string m_ScaleResponse = string.Empty;
        public string ScaleResponse
        {
            get
            {
                return m_ScaleResponse;
            }
            set 
            {
                m_ScaleResponse = value;
            }
        }
        /// <summary>
        /// Stays -99999 until ReadWeight parses a weight.
        /// </summary>
        private decimal m_LastWeightRead = -99999;
        /// <summary>
        /// Armed by a successful SetTargetWeight. The next key line seen by ReadLine disarms it and
        /// raises UserPressedNext.
        /// </summary>
        private bool ReadyForKeyStrokes = false;


        #region Constructors and Destructors

        /// <summary>
        /// Fixes the current thread's culture to '.' decimals, so Parse and the F1 format in
        /// SetTargetWeight produce text like 350.0 for the TA command. It then opens the port, and
        /// a failure leaves IsConnected false.
        /// </summary>
        public Mettler(string port)
        {
            //set the cultureinfo
            CultureInfo ci = CultureInfo.InvariantCulture.Clone() as CultureInfo;
            ci.NumberFormat.CurrencyDecimalSeparator = ".";
            ci.NumberFormat.CurrencyGroupSeparator = ",";
            ci.NumberFormat.NumberDecimalSeparator = ".";
            ci.NumberFormat.NumberGroupSeparator = ",";
            ci.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
            ci.DateTimeFormat.DateSeparator = "/";

            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            comPort = port;
            Open();
        }
        public bool SupportsKeyboardAndDisplay
        {
            get
            {
                return false;
            }
        }
        public bool IsConnected()
        {
            return Opened;
        }

        public string GetLastErrorMessageFromErrorCode(string code)
        {
            return string.Empty;
        }

        /// <summary>
        /// Blanks display line D2, sends DW, K 1 and TAC, then closes the port and clears Opened,
        /// so a second call does nothing. The K 1 reply is read from SP directly because ReadLine
        /// would drop a line starting with K and wait for another. Its timeout is caught so the
        /// close continues.
        /// </summary>
        public void DoClose()
        {
            if (Opened)
            {
                SP.WriteLine("D2 \" \"");
                LastResult = ReadLine();
                SP.WriteLine("DW");
                LastResult = ReadLine();
                SP.WriteLine("K 1");
                try
                {
                    LastResult = SP.ReadLine();
                }
                catch (TimeoutException ex)
                {
                    LastResult = "ERROR: " + ex.Message;
                }
                SP.WriteLine("TAC");
                LastResult = ReadLine();
                SP.Close();
                Opened = false;
            }
        }

        public void Dispose()
        {
            DoClose();
        }

        #endregion

        /// <summary>
        /// Opens at 9600 baud, no parity, 8 data bits and one stop bit, then sends @. SerialPort's
        /// default NewLine is a line feed, so replies keep their carriage return, which is why
        /// comparisons here and in ShowMessage include \r. After a 750 ms pause, any reply other
        /// than exactly "@ I\r" marks the port opened, and TAC and K 3 follow. Otherwise, or on an
        /// exception, the port is closed and false is returned.
        /// </summary>
        public bool Open()
        {
            try
            {
                SP = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);
                SP.ReadTimeout = 1000;
                SP.WriteTimeout = 1000;
                SP.Open();
                SP.WriteLine("@");
                LastResult = ReadLine();
                Thread.Sleep(750);
                if (LastResult != "@ I\r")
                {
                    Opened = true;
                    SP.WriteLine("TAC");
                    LastResult = ReadLine();
                    SP.WriteLine("K 3");
                    // The port is read directly, because the filtering ReadLine would swallow a
                    // reply starting with K.
                    LastResult = SP.ReadLine();

                    return true;
                }
                else
                {
                    SP.Close();
                    Opened = false;
                }
            }
            catch (Exception)
            {
                if (SP != null && SP.IsOpen)
                {
                    SP.Close();
                }
                Opened = false;
            }
            return false;
        }
        /// <summary>
        /// Loops until a line not starting with K arrives, or until a K line is returned because
        /// IsHandlingFunctionKeys is set. With ReadyForKeyStrokes armed, a K line shows "..wait..",
        /// pauses 500 ms, raises the press flag and disarms, and reading then continues for the
        /// real reply. Errors, timeouts included, come back as "ERROR: ..." text instead of being
        /// thrown.
        /// </summary>
        private string ReadLine()
        {
            string scaleResponse;

            while (true)
            {
                try
                {
                    scaleResponse = SP.ReadLine();
                    if (scaleResponse.IndexOf("K") == 0)
                    {
                        if (IsHandlingFunctionKeys)
                        {
                            m_UserPressedNext = false;
                            ReadyForKeyStrokes = false;
                            ScaleResponse = scaleResponse;
                            break;
                        }
                        else if (ReadyForKeyStrokes)
                        {
                            ShowMessage("..wait..");
                            Thread.Sleep(500);
                            m_UserPressedNext = true;
                            ReadyForKeyStrokes = false;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    LastResult = "ERROR: " + ex.Message;
                    scaleResponse = LastResult;
                    break;
                }
            }
            return scaleResponse;
        }

        /// <summary>
        /// Sends SI and collapses runs of spaces, so a reply like "S S     12.34 g" becomes "S S
        /// 12.34 g" and its third word, 12.34, is the weight. A key line returned under
        /// IsHandlingFunctionKeys is stored in ScaleResponse and counts as success without a
        /// weight. On success LastResult becomes the bare number. A short or unparsable reply,
        /// error text included, returns false.
        /// </summary>
        public bool ReadWeight()
        {
            try
            {
                SP.WriteLine("SI");
                LastResult = ReadLine();

                // Repeated because one Replace pass turns four spaces into two.
                while(LastResult.IndexOf("  ")>=0)
                {
                    LastResult = LastResult.Replace("  "," ");
                }

                decimal wt = 0.0M;
                string[] words = LastResult.Split(' ');
                if (LastResult.IndexOf("S") != 0)
                {
                    if (LastResult.IndexOf("K") == 0)
                    {
                        if (IsHandlingFunctionKeys)
                        {
                            m_UserPressedNext = false;
                            ScaleResponse = LastResult;
                            return true;
                        }

                        if (!ReadyForKeyStrokes && LastResult.IndexOf("K C 7") == 0)
                        {
                            m_UserPressedNext = true;
                            return ReadWeight();
                        }
                    }
                }
                if (words.Length >= 3)
                {
                    if (decimal.TryParse(words[2], out wt))
                    {
                        LastResult = wt.ToString();
                        LastWeightRead = wt;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LastResult = "ERROR: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes the text to display line D2. While the scale answers "D2 L\r", the text is cut by
        /// one character and resent, so "Preparing..." is retried as "Preparing..", then
        /// "Preparing.", and so on. The loop stops once a rejected text is two characters or fewer.
        /// Any other reply, including error text, ends the loop.
        /// </summary>
        public void ShowMessage(string message)
        {
            while (true)
            {
                SP.WriteLine(string.Format("D2 \"{0}\"", message));
                LastResult = ReadLine();
                if (string.Compare(LastResult, "D2 L\r") != 0)
                {
                    return;
                }
                else if (message.Length > 2)
                {
                    message = message.Substring(0, message.Length - 1);
                }
                else
                {
                    return;
                }
            }
        }

        public bool ShowDisplay()
        {
            return true;
        }
        public bool HideDisplay()
        {
            return true;
        }

        /// <summary>
        /// Each pass clears the tare, reads the gross load and presets a tare of load plus target.
        /// With 250.0 on the scale and target 100 it sends "TA 350.0 g", and once that is accepted
        /// the net reading should be -100. The loop ends only when the net equals exactly -target,
        /// or 0 for a zero target; any other net repeats the whole pass. On success it arms
        /// ReadyForKeyStrokes.
        /// </summary>
        public bool SetTargetWeight(string wt, string msg)
        {
            try
            {
                ReadyForKeyStrokes = false;
                m_UserPressedNext = false;
                ShowMessage("Preparing...");
                while (true)
                {
                    SP.WriteLine("TAC");
                    LastResult = ReadLine();
                    if (!(this.ReadWeight()))
                    {
                        return false;
                    }
                    // Parsed on each pass; bad text throws, and the catch closes the port.
                    decimal nextWeight = decimal.Parse(wt);
                    decimal startWeight = 0.0M;
                    // LastResult holds the bare weight left by ReadWeight, and if it does not
                    // parse, startWeight stays 0.
                    decimal.TryParse(LastResult, out startWeight);

                    decimal tareWeight = nextWeight + startWeight;

                    // F1 writes one decimal place using the thread culture set in the constructor.
                    SP.WriteLine("TA " + tareWeight.ToString("F1") + " g");
                    LastResult = ReadLine();
                    if (LastResult.IndexOf("TA A") == 0)
                    {

                        if (!(this.ReadWeight()))
                        {
                            return false;
                        }
                        if (nextWeight == 0.0M)
                        {
                            if (this.LastWeightRead == 0.0M)
                            {

                                this.ShowMessage(msg);
                                break;

                            }
                        }
                        else if (this.LastWeightRead == -nextWeight)
                        {
                            ShowMessage(string.Format("{0}/{1}g", msg, wt));
                            break;
                        }

                    }
                    else
                    {
                        // A refused tare (TA L) or any other reply, such as a read timeout, ends the
                        // call; a tare over the scale's limit also closes the port.
                        if (LastResult.IndexOf("TA L") == 0 && tareWeight > 7500)
                        {
                            LastResult = "ERROR: Invalid weight " + tareWeight.ToString("F1");
                            DoClose();
                        }
                        return false;
                    }

                }
                // Key detection is armed only after the display shows the target.
                m_UserPressedNext = false;
                ReadyForKeyStrokes = true;
                return true;
            }
            catch (Exception ex)
            {
                LastResult = "ERROR: " + ex.Message;
                DoClose();
                return false;
            }
            finally
            {
                // Runs on every exit, so a key press seen during this call never reaches the
                // caller as UserPressedNext.
                m_UserPressedNext = false;
            }
        }
        /// <summary>
        /// Returns true without contacting the scale.
        /// </summary>
        public bool AbsoluteTare()
        {
            return true;
        }
        /// <summary>
        /// ReadLine reports timeouts as text, so only a failing write returns false.
        /// </summary>
        public bool Tare()
        {
            try
            {
                SP.WriteLine("TAC");
                LastResult = ReadLine();
                return true;
            }
            catch (Exception ex)
            {
                LastResult = "ERROR: " + ex.Message;
                return false;
            }
        }

    }
}
