/*
 * Drives a serial scale with single-letter commands. The constructor fixes the thread culture and
 * opens the port, ReadWeight polls with B and parses the first token, and Tare sends T.
 * SetTargetWeight switches ReadWeight from absolute readings to readings offset by StartWeight and
 * TargetWeight, which Tare and AbsoluteTare reset to zero. Each exchange writes one line and then
 * blocks on ReadLine with a one-second timeout, and all calls share the port and LastResult. The
 * message, key and display members return fixed values.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Globalization;

namespace Scale
{
    public class Gibertini : IScale, IDisposable
    {
        /// <summary>
        /// Always false, because this scale never reports a key press.
        /// </summary>
        public bool UserPressedNext {        
            get {
                return false;
            }
        }
        /// <summary>
        /// Does nothing, so messages are dropped.
        /// </summary>
        public void ShowMessage(string message)
        {
        }

        /// <summary>
        /// Static, so it is shared by every instance, and each constructor overwrites it just
        /// before calling Open.
        /// </summary>
        private static string comPort = "COM1";
        
        /// <summary>
        /// Holds the last raw reply, the parsed weight as text, or an "ERROR: ..." text, and
        /// SetTargetWeight parses it after ReadWeight.
        /// </summary>
        private string LastResult = string.Empty;
        private bool Opened = false;
        private SerialPort SP = null;
        /// <summary>
        /// Stays -99999 until the first successful ReadWeight.
        /// </summary>
        private decimal m_LastWeightRead = -99999;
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
        /// When true, ReadWeight reports the reading as is; when false, it subtracts StartWeight
        /// and TargetWeight. Only SetTargetWeight changes it.
        /// </summary>
        private bool ReadingActualWeight = true;
        private decimal TargetWeight = 0.0M;
        private decimal StartWeight = 0.0M;

        /// <summary>
        /// Sets the current thread's culture to use '.' for decimals, so decimal.Parse and ToString
        /// here handle readings like 12.5. Other threads keep their own culture. It then opens the
        /// port; on failure IsConnected returns false and nothing is thrown.
        /// </summary>
        public Gibertini(string port)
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

        public bool IsConnected()
        {
            return Opened;
        }

        public string GetLastErrorMessageFromErrorCode(string code)
        {
            return string.Empty;
        }

        public void Dispose()
        {
            // DoClose sends the tare sequence before closing the port.
            if (Opened)
            {
                DoClose();
            }
        }

        /// <summary>
        /// Opens at 9600 baud, even parity, 7 data bits and one stop bit, then sends B and accepts
        /// any non-empty reply line as a connected scale. A timeout or port error is caught, the
        /// port is closed if it opened, and Opened stays false.
        /// </summary>
        private void Open()
        {
            try
            {
                SP = new SerialPort(comPort,
                    9600, Parity.Even, 7, StopBits.One);
                SP.Open();
                // Set after SP.Open: ReadLine waits for CR LF, and WriteLine appends CR LF to each
                // command.
                SP.NewLine = "\r\n";
                SP.ReadTimeout = 1000;
                SP.WriteTimeout = 1000;
                SP.WriteLine("B");
                LastResult = SP.ReadLine();
                if (LastResult.Length > 0)
                {
                    Opened = true;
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
        }


        /// <summary>
        /// Sends B, trims the reply and parses its first space-separated token, so "12.5 g" gives
        /// 12.5. In relative mode the value is wt minus StartWeight minus TargetWeight. After
        /// SetTargetWeight with target 100 those are 0 and 100, so a reading of 30 gives -70. On
        /// failure LastResult holds the error text, LastWeightRead keeps its old value, and false
        /// is returned.
        /// </summary>
        public bool ReadWeight()
        {
            try
            {
                SP.WriteLine("B");
                LastResult = SP.ReadLine().Trim();
                decimal wt = decimal.Parse(LastResult.Split(' ')[0]);
                // Rewritten as the bare number so SetTargetWeight can parse it back.
                LastResult = wt.ToString();
                if (ReadingActualWeight)
                {
                    LastWeightRead = wt;
                }
                else
                {
                    LastWeightRead = wt - StartWeight - TargetWeight;
                }
                return true;
            }
            catch (Exception ex)
            {
                LastResult = "ERROR: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// A positive target other than 20000 selects relative readings, and zero, a negative value
        /// or 20000 selects absolute ones. Unparsable text leaves the mode as it was and intWt at
        /// 0. A target of 20000 returns false right after the start read, without taring.
        /// </summary>
        public bool SetTargetWeight(string wt, string msg)
        {
            try
            {
                decimal intWt = 0M;
                if (decimal.TryParse(wt, out intWt))
                {
                    if (intWt > 0 && intWt != 20000)
                    {
                        ReadingActualWeight = false;
                    }
                    else
                    {
                        ReadingActualWeight = true;
                    }
                }
                // If this read fails, LastResult holds error text, so the Parse below throws and
                // the catch returns false.
                ReadWeight();
                StartWeight = decimal.Parse(LastResult);
                if (intWt == 20000)
                {
                    return false;
                }
 
                // Tare zeroes StartWeight and TargetWeight, so TargetWeight is assigned afterwards
                // and StartWeight ends at zero.
                Tare();
                TargetWeight = intWt;

                return true;

            }
            catch (Exception ex)
            {
                LastResult = "ERROR:" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Same command sequence as Tare but with no try/catch, so a read timeout propagates to the
        /// caller.
        /// </summary>
        public bool AbsoluteTare()
        {
            SP.WriteLine("T"); LastResult = SP.ReadLine(); LastResult = SP.ReadLine();
            SP.WriteLine("T"); LastResult = SP.ReadLine(); LastResult = SP.ReadLine();
            StartWeight = 0.0M;
            TargetWeight = 0.0M;
            return true;
        }
        public bool Tare()
        {
            try
            {
                // Each T is followed by two line reads, and the pair is sent twice. A timeout on
                // any read jumps to the catch before the offsets are reset.
                SP.WriteLine("T"); LastResult = SP.ReadLine(); LastResult = SP.ReadLine();
                SP.WriteLine("T"); LastResult = SP.ReadLine(); LastResult = SP.ReadLine();
                StartWeight = 0.0M;
                TargetWeight = 0.0M;
                return true;
            }
            catch (Exception ex)
            {
                LastResult = "ERROR:" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Sends the tare sequence and closes the port, and does nothing if Open failed.
        /// </summary>
        public void DoClose()
        {
            if (Opened)
            {
                Tare();
                SP.Close();
            }
        }

        /// <summary>
        /// Fixed capability answers: the can must come off the scale, there is no keyboard or
        /// display, and ShowDisplay and HideDisplay just return true.
        /// </summary>
        public bool RequiresRemoveCanFromScale
        {
            get
            {
                return true;
            }
        }
        public bool SupportsKeyboardAndDisplay
        {
            get
            {
                return false;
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

    }
}
