// Stands in for the proxy of the maker's mail web service (CheckStatus) through which InventoryManagement sends its
// subscription requests and e-mailed reports. No mail server is reached from here: each message is
// written, with its attachment, into the folder CheckStatusOutbox under the temporary folder.
using System;
using System.ComponentModel;
using System.IO;

namespace InventoryManagement.com.selrevex.data
{
    public class CheckStatus
    {
        public static string OutboxFolder = Path.Combine(Path.GetTempPath(), "CheckStatusOutbox");

        public void SendMail(string toAddress, string fromName, string fromAddress, string subject, string htmlBody)
        {
            Write(string.Format("To: {0}\r\nFrom: {1} <{2}>\r\nSubject: {3}\r\n\r\n{4}", toAddress, fromName, fromAddress, subject, htmlBody), null, null);
        }

        public void SendMailReport(string[] toAddresses, string companyName, string subject, string message, string attachmentName, byte[] attachment)
        {
            Write(string.Format("To: {0}\r\nFrom: {1}\r\nSubject: {2}\r\nAttachment: {3}\r\n\r\n{4}", string.Join(", ", toAddresses), companyName, subject, attachmentName, message), attachmentName, attachment);
        }

        private static void Write(string mail, string attachmentName, byte[] attachment)
        {
            Directory.CreateDirectory(OutboxFolder);
            string name = Path.Combine(OutboxFolder, DateTime.Now.Ticks.ToString());
            File.WriteAllText(name + ".txt", mail);
            if (attachment != null)
                File.WriteAllBytes(name + "_" + Path.GetFileName(attachmentName), attachment);
        }
    }

    /// <summary>
    /// Named by the proxy's event delegate; nothing raises the event.
    /// </summary>
    public class IsCustomerInGoodStandingCompletedEventArgs : AsyncCompletedEventArgs
    {
        private IsCustomerInGoodStandingCompletedEventArgs() : base(null, false, null) { }
    }
}
