/*
 * Static helpers for a ping-based reachability test, for turning a literal address or host name
 * into IP addresses, for a decimal parser that accepts '.' or ',' whatever the current culture,
 * and for two WinForms handlers for numeric entry. The parser and both handlers read the decimal
 * separator from the current thread's culture on each call, so changing that culture changes what
 * they accept. The keypress handler filters characters as they are typed. The validating helper
 * checks the whole value and returns an error text, which is empty when the value is valid.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DRANEBEX;

namespace MixLogic
{
    public class Utility
    {
        //----------------------------------------------
        public static bool CheckForInternetConnection(string hostNameOrAddress = "8.8.8.8", int timeout = 10000)
        {
            // Any exception, such as one from an unresolvable host name or a null argument, lands
            // in the catch and yields false, so a bad argument looks the same as an unreachable
            // host.
            try
            {
                Ping ping = new Ping();
                // The timeout is in milliseconds, so the default waits up to ten seconds; the
                // 32-byte payload is all zeros.
                byte[] buffer = new byte[32];

                PingReply pingReply = ping.Send(hostNameOrAddress, timeout, buffer);

                return pingReply.Status == IPStatus.Success;
            }
            catch
            {
                return false;
            }
        }


        //-------------------------------------------
        public static List<IPAddress> GetIPAddressList(string ipAddressOrHostName)
        {
            IPAddress parsedIP = null;
            List<IPAddress> IPLst = new List<IPAddress>();

            // Null or empty input gives an empty list; a name that fails DNS lookup throws from
            // GetHostEntry.
            if (string.IsNullOrEmpty(ipAddressOrHostName)) return IPLst;

            if (IPAddress.TryParse(ipAddressOrHostName, out parsedIP))
            {
                IPLst.Add(parsedIP);
            }
            else
            {
                // A name can resolve to several addresses, IPv4 and IPv6 alike; all of them are
                // kept in the order GetHostEntry returns them.
                IPHostEntry host = Dns.GetHostEntry(ipAddressOrHostName);
                IPLst.AddRange(host.AddressList);
            }

            return IPLst;
        }


        //---------------------------------------------
        //method to parse decimal number using curren environment/threads culture. Useful where result has to be invari-globally
        //needed for decimal digit numbers and two decimal point checks
        public static decimal ParseDecimalGlobally(string num)
        {
            decimal result = 0;
            if (!string.IsNullOrEmpty(num))
            {
                // First attempt: the trimmed text in the current culture. AllowDecimalPoint alone
                // permits no sign and no group separators, so "-5" or "1,234.5" under a '.'
                // culture fail here and go on to the fallback.
                if (!decimal.TryParse(num.Trim(), System.Globalization.NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentCulture.NumberFormat, out result))
                {
                    string currentDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    // Example: "1.234,5" gives decimalPos 1 and commaPos 5, so the comma is taken
                    // as the decimal mark and the text becomes "1234" plus the culture separator
                    // plus "5".
                    int decimalPos = num.IndexOf('.');
                    int commaPos = num.IndexOf(',');

                    if (decimalPos < 0)
                    {
                        // With neither '.' nor ',' present, the first parse failed for some other
                        // reason, such as a sign or letters, so 0 comes back; "-5" gives 0.
                        if (commaPos < 0)
                            return result;

                        // Under a '.' culture, "1,5" turns into "1.5" and parses as 1.5.
                        num = num.Replace(",", currentDecimalSeparator);
                    }
                    else
                    {
                        if (commaPos < 0)
                            num = num.Replace(".", currentDecimalSeparator);
                        else
                        {
                            // Only the first occurrence of each character is compared, and every
                            // copy of the separator taken as grouping is removed.
                            if (commaPos < decimalPos)
                                num = num.Replace(",", "").Replace(".", currentDecimalSeparator);
                            else
                                num = num.Replace(".", "").Replace(",", currentDecimalSeparator);
                        }
                    }
                    // This result is final: if it fails too, result is 0. For example, "1,2,3"
                    // becomes "1.2.3" under a '.' culture and parses to 0.
                    decimal.TryParse(num.Trim(), System.Globalization.NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentCulture.NumberFormat, out result);

                }
            }

            return result;
        }

        /// <summary>
        /// KeyPress handler for decimal input: setting e.Handled to true drops the typed character,
        /// and backspace always passes.
        /// </summary>
        public static void HandleDecimalKeyPress(object sender, KeyPressEventArgs e)
        {
            string currentDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Lets through only digits and the culture's decimal separator.
            Regex intDecRegex = new Regex("([" + currentDecimalSeparator + "]|[0-9])$");
            string txtVal = string.Empty;

            //for backspace
            if (e.KeyChar == 8)
                return;

            // The exact-type comparison means a class derived from DRANEBEX.TextBox leaves txtVal
            // empty, so only the regex check applies to it.
            if (sender.GetType() == typeof(DRANEBEX.TextBox))
            {
                txtVal = ((DRANEBEX.TextBox)sender).Text.Trim();
            }

            //for first decimal separator
            if (currentDecimalSeparator.CompareTo(e.KeyChar.ToString()) == 0 && txtVal.Contains(currentDecimalSeparator))
            {
                // A second separator is dropped, e.g. typing '.' into "12.5" under a '.' culture.
                e.Handled = true;
            }

            else
                e.Handled = !intDecRegex.IsMatch(e.KeyChar.ToString());
        }

        /// <summary>
        /// Validates the sender's text for the field named strName and returns the message to show,
        /// or an empty string.
        /// </summary>
        public static string HandleDecimalValidating(object sender, CancelEventArgs e, string strName)
        {
            string currentDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Up to 10 integer digits with no leading zero, then optionally 1 to 6 decimals, e.g.
            // "12.5" passes and "012" fails.
            Regex intDecRegex1 = new Regex("^(0|[1-9]\\d{0,9})([" + currentDecimalSeparator + "]\\d{1,6})?$");
            string val = string.Empty;
            string errorHolder = "";
            // Only an exact LabelText sender is read; any other sender leaves val empty and gets
            // the required message.
            if (sender.GetType() == typeof(LabelText))
                val = ((LabelText)sender).TextValue.Trim();

            if (string.IsNullOrEmpty(val))
            {
                errorHolder = string.Format((trx)"{0} is required. Please re-enter the {1}.", strName, strName);
            }
            else
            {
                // "12.1234567" has seven decimals and "012" has a leading zero, so both fail here.
                if (!intDecRegex1.IsMatch(val))
                {
                    errorHolder = string.Format((trx)"Invalid number. Please re-enter the {0}.", strName);
                }
                else
                {
                    decimal cost = 0;
                    if (!decimal.TryParse(val, System.Globalization.NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentCulture.NumberFormat, out cost))
                    {
                        errorHolder = string.Format((trx)"Invalid number. Please re-enter the {0}.", strName);
                    }

                    // Reached even after a failed parse, where cost is 0, so that message replaces
                    // the invalid-number one.
                    if (cost <= 0)
                    {
                        // The regex admits no sign, so after a successful parse only zero values
                        // such as "0" or "0.00" reach this message.
                        errorHolder = string.Format((trx)"{0} is not allowed zero value. Please re-enter the {1}.", strName, strName);
                    }
                }

            }

            // An empty string means the value is valid.
            return errorHolder;
        }

        //-------------------------------------------------

    }
}
