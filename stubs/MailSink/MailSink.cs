// Stand-in for the SMTP server (smtp host of frmEditPurchaseOrder's e-mails): a local sink that
// accepts each message and writes it as an .eml file into a folder.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MailSink
{
    public class Sink : IDisposable
    {
        readonly TcpListener listener;
        readonly string folder;

        public Sink(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        void Accept()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                        Serve(client.GetStream());
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(Stream stream)
        {
            StreamReader reader = new StreamReader(stream);
            StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 localhost MailSink");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Only DATA and QUIT are told apart; every other line, EHLO or an unknown command,
                // gets 250 OK. An SMTP server would list its extensions for EHLO and answer an
                // unknown command with 500. The single accept thread serves clients one at a time.
                string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                if (verb == "DATA")
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    StringWriter message = new StringWriter();
                    while ((line = reader.ReadLine()) != null && line != ".")
                        message.WriteLine(line.StartsWith("..") ? line.Substring(1) : line);
                    if (line == null)
                        return;
                    File.WriteAllText(Path.Combine(folder, DateTime.Now.Ticks + ".eml"), message.ToString());
                    writer.WriteLine("250 OK");
                }
                else if (verb == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                else
                    writer.WriteLine("250 OK");
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }

        /// <summary>MailSink.exe [port [folder]]: runs until Enter is pressed.</summary>
        static void Main(string[] args)
        {
            using (Sink sink = new Sink(args.Length > 0 ? int.Parse(args[0]) : 25, args.Length > 1 ? args[1] : "Mail"))
            {
                Console.WriteLine("MailSink on 127.0.0.1:" + sink.Port);
                Console.ReadLine();
            }
        }
    }
}
