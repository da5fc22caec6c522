/*
 * Builds a two-line order in the typed Perfection dataset row by row, parents before children,
 * writes it out with GetXml and checks the cXML that results. The checks cover which columns come
 * out as attributes, which as child elements, how rows nest under their parents, and that no key
 * column appears.
 */
using System;
using System.Xml;
using PerfectionInterface;
using PerfectionInterface.GEN;
using Xunit;

namespace BackEnd.Tests
{
    public class PerfectionInterfaceTests
    {
        // The rows frmEditPurchaseOrder.SubmitToPerfection adds, in its order, for an order of two lines.
        [Fact]
        public void OrderRequestWritesCXmlWithAttributesNestingAndNoKeys()
        {
            // The assertions below depend on how this dataset writes each column: as an attribute
            // (payloadID, domain, currency), as a child element (Identity, Comments), as element
            // text (Extrinsic) or not at all (the keys).
            Perfection perfection = Factory.CreateDataSetWithXMLColumnMappingSet();
            // A nonzero millisecond part lets the timestamp checks below prove that milliseconds
            // are written, as three digits.
            DateTime now = new DateTime(2026, 3, 5, 10, 42, 7, 31);

            // GetXml escapes the ampersand in the payload ID and LoadXml unescapes it again, so
            // the attribute reads back exactly as given.
            perfection.cXML.AddcXMLRow(now, "20260305_07_31_C&W");
            // Each child row is given its parent row, as its first or last argument depending on
            // the table, so parents must be added before children; each table holds one row here,
            // hence index 0.
            perfection.Header.AddHeaderRow(perfection.cXML[0]);
            perfection.From.AddFromRow(perfection.Header[0]);
            perfection.Credential_From.AddCredential_FromRow("NORTH DEPOT", "COL7", "pw", perfection.From[0]);
            perfection.To.AddToRow(perfection.Header[0]);
            perfection.Credential_To.AddCredential_ToRow("NORTH DEPOT", "PERFECTION", string.Empty, perfection.To[0]);
            perfection.Sender.AddSenderRow(perfection.Header[0], "InventoryManagement");
            perfection.Credential_Sender.AddCredential_SenderRow("SENDER_DOMAIN", "SENDER_IDENTITY_cdt", "SENDER_SHARED_SECRET_cdt", perfection.Sender[0]);
            perfection.Request.AddRequestRow("production", perfection.cXML[0]);
            perfection.OrderRequest.AddOrderRequestRow(perfection.Request[0]);
            perfection.OrderRequestHeader.AddOrderRequestHeaderRow("1001", now, "rush", perfection.OrderRequest[0]);
            perfection.Total.AddTotalRow(perfection.OrderRequestHeader[0]);
            perfection.Money_Total.AddMoney_TotalRow("USD", perfection.Total[0]);
            perfection.Shipping.AddShippingRow(perfection.OrderRequestHeader[0], string.Empty);
            perfection.Money_Shipping.AddMoney_ShippingRow("USD", perfection.Shipping[0]);
            perfection.ShipTo.AddShipToRow(perfection.OrderRequestHeader[0]);
            perfection.Address_ShipTo.AddAddress_ShipToRow("COL7", "Shop (Springfield)", perfection.ShipTo[0]);
            perfection.PostalAddress_ShipTo.AddPostalAddress_ShipToRow(perfection.Address_ShipTo[0], "1 Main St", "Springfield", "IL", "62701", "USA");
            perfection.BillTo.AddBillToRow(perfection.OrderRequestHeader[0]);
            perfection.Address_BillTo.AddAddress_BillToRow("COL7", "Shop", perfection.BillTo[0]);
            perfection.Contact.AddContactRow("Ann Lee", perfection.OrderRequestHeader[0]);
            perfection.TelephoneNumber.AddTelephoneNumberRow("555-0100", perfection.Contact[0]);
            perfection.Extrinsic.AddExtrinsicRow("WebOrderNumber", "42", perfection.OrderRequestHeader[0]);
            // Two lines of quantity and part text; each ItemOut row hangs from the OrderRequest,
            // not its header, and each ItemID row from its own ItemOut row, so every part stays
            // paired with its quantity.
            foreach (var line in new[] { Tuple.Create(3, "P-1 EA"), Tuple.Create(2, "P-2 QT") })
            {
                Perfection.ItemOutRow itemRow = perfection.ItemOut.AddItemOutRow(line.Item1, perfection.OrderRequest[0]);
                perfection.ItemID.AddItemIDRow(itemRow, line.Item2);
            }
            perfection.AcceptChanges();
            perfection.EnforceConstraints = false;

            XmlDocument doc = new XmlDocument();
            // GetXml writes the rows inside one element named for the dataset; its inner XML is
            // the cXML element, reloaded as a document of its own so the XPath queries below start
            // at cXML.
            doc.LoadXml(perfection.GetXml());
            XmlDocument cxml = new XmlDocument();
            cxml.LoadXml(doc.ChildNodes[0].InnerXml);

            XmlElement root = cxml.DocumentElement;
            Assert.Equal("cXML", root.Name);
            Assert.Equal("20260305_07_31_C&W", root.GetAttribute("payloadID"));
            // The timestamp comes out with milliseconds and no time-zone offset.
            Assert.Equal("2026-03-05T10:42:07.031", root.GetAttribute("timestamp"));
            Assert.Equal("COL7", root.SelectSingleNode("Header/From/Credential_From[@domain='NORTH DEPOT']/Identity").InnerText);
            Assert.Equal("pw", root.SelectSingleNode("Header/From/Credential_From/SharedSecret").InnerText);
            Assert.Equal("PERFECTION", root.SelectSingleNode("Header/To/Credential_To/Identity").InnerText);
            Assert.Equal("SENDER_IDENTITY_cdt", root.SelectSingleNode("Header/Sender/Credential_Sender[@domain='SENDER_DOMAIN']/Identity").InnerText);
            Assert.Equal("InventoryManagement", root.SelectSingleNode("Header/Sender/UserAgent").InnerText);

            // deploymentMode is an attribute of Request, and OrderRequest nests directly under it.
            XmlNode order = root.SelectSingleNode("Request[@deploymentMode='production']/OrderRequest");
            XmlElement header = (XmlElement)order.SelectSingleNode("OrderRequestHeader");
            Assert.Equal("1001", header.GetAttribute("orderID"));
            Assert.Equal("2026-03-05T10:42:07.031", header.GetAttribute("orderDate"));
            Assert.Equal("rush", header.SelectSingleNode("Comments").InnerText);
            Assert.NotNull(header.SelectSingleNode("Total/Money_Total[@currency='USD']"));
            Assert.NotNull(header.SelectSingleNode("Shipping/Money_Shipping[@currency='USD']"));
            Assert.Equal("Shop (Springfield)", header.SelectSingleNode("ShipTo/Address_ShipTo[@addressID='COL7']/Name").InnerText);
            Assert.Equal("62701", header.SelectSingleNode("ShipTo/Address_ShipTo/PostalAddress_ShipTo/PostalCode").InnerText);
            Assert.Equal("Shop", header.SelectSingleNode("BillTo/Address_BillTo[@addressID='COL7']/Name").InnerText);
            // Contact's name is a child element, while Extrinsic's Name is an attribute and its
            // value is the element's own text.
            Assert.Equal("555-0100", header.SelectSingleNode("Contact[Name='Ann Lee']/TelephoneNumber/Number").InnerText);
            Assert.Equal("42", header.SelectSingleNode("Extrinsic[@Name='WebOrderNumber']").InnerText);

            XmlNodeList items = order.SelectNodes("ItemOut");
            Assert.Equal(2, items.Count);
            // ItemOut elements keep the order their rows were added in, and quantity is written as
            // an attribute.
            Assert.Equal("3", ((XmlElement)items[0]).GetAttribute("quantity"));
            Assert.Equal("P-1 EA", items[0].SelectSingleNode("ItemID/SupplierPartID").InnerText);
            Assert.Equal("P-2 QT", items[1].SelectSingleNode("ItemID/SupplierPartID").InnerText);

            // The key columns are hidden: no element or attribute carries a table's _Id.
            Assert.Empty(cxml.SelectNodes("//*[contains(name(), '_Id')] | //@*[contains(name(), '_Id')]"));
        }
    }
}
