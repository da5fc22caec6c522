// Stand-in for the supplier's EDI order endpoint ("Perfection") that frmEditPurchaseOrder.SubmitToPerfection
// posts its cXML OrderRequest to, at the address in AllowPerfection_Yes.txt or PerfectionWebAddress_<type>.txt:
// it checks the posted order and answers with a cXML Response, Status 200 and an OrderID made from the
// order's orderID, or Status 400 with one OrderErrors/Error/Message for each fault found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace PerfectionEndpoint
{
    public class Endpoint : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>Listens on http://127.0.0.1:port/; port 0 takes a free one.</summary>
        public Endpoint(int port)
        {
            if (port == 0)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }

        void Accept()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string request;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        request = reader.ReadToEnd();
                    byte[] answer = Encoding.UTF8.GetBytes(Answer(request));
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = answer.Length;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>The cXML Response to one posted body.</summary>
        static string Answer(string request)
        {
            List<string> errors = new List<string>();
            XElement cXML = null, order = null;
            try { cXML = XDocument.Parse(request).Root; }
            catch (XmlException ex) { errors.Add("The request is not XML: " + ex.Message); }
            if (cXML != null && (order = cXML.Element("Request")?.Element("OrderRequest")) == null)
                errors.Add("The request holds no cXML/Request/OrderRequest.");
            string orderID = ((string)order?.Element("OrderRequestHeader")?.Attribute("orderID") ?? string.Empty).Trim();
            List<XElement> items = order == null ? new List<XElement>() : order.Elements("ItemOut").ToList();
            if (order != null && string.IsNullOrWhiteSpace((string)cXML.Element("Header")?.Element("From")?.Element("Credential")?.Element("Identity")))
                errors.Add("No account code (Header/From/Credential/Identity).");
            if (order != null && orderID.Length == 0)
                errors.Add("The order has no orderID.");
            if (order != null && items.Count == 0)
                errors.Add("The order has no items.");
            for (int i = 0; i < items.Count; i++)
            {
                int quantity;
                if (!int.TryParse((string)items[i].Attribute("quantity"), out quantity) || quantity < 1)
                    errors.Add(string.Format("Line {0} ({1}): the quantity must be a whole number of at least 1.", i + 1, (string)items[i].Element("ItemID")?.Element("SupplierPartID")));
            }

            bool accepted = errors.Count == 0;
            return new XElement("cXML", new XAttribute("timestamp", DateTime.Now.ToString("s")), new XElement("Response",
                new XElement("Status", new XAttribute("code", accepted ? "200" : "400"), new XAttribute("text", accepted ? "OK" : "Bad Request"),
                    accepted ? string.Format("Order {0} accepted with {1} line(s).", orderID, items.Count) : "The order was not accepted."),
                accepted ? new XElement("OrderID", "PF-" + orderID) : new XElement("OrderErrors", errors.Select(e => new XElement("Error", new XElement("Message", e)))))).ToString();
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>PerfectionEndpoint.exe port: answers on http://127.0.0.1:port/ until Enter is pressed.</summary>
        static void Main(string[] args)
        {
            using (Endpoint endpoint = new Endpoint(int.Parse(args[0])))
            {
                Console.WriteLine("PerfectionEndpoint on http://127.0.0.1:" + endpoint.Port + "/");
                Console.ReadLine();
            }
        }
    }
}
