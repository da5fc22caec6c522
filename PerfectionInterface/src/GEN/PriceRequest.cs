/*
 * Builds a DataSet named PriceRequest that holds five Perfection tables, and ties each Request row
 * to a cXML row.
 */
using System.Data;

namespace PerfectionInterface.GEN
{
    /// <summary>The cXML price request: the document, its credentials and its request, on the order's tables.</summary>
    public class PriceRequest : DataSet
    {
        public Perfection.cXMLDataTable cXML { get; } = new Perfection.cXMLDataTable();
        public Perfection.Credential_FromDataTable Credential_From { get; } = new Perfection.Credential_FromDataTable();
        public Perfection.Credential_ToDataTable Credential_To { get; } = new Perfection.Credential_ToDataTable();
        public Perfection.Credential_SenderDataTable Credential_Sender { get; } = new Perfection.Credential_SenderDataTable();
        public Perfection.RequestDataTable Request { get; } = new Perfection.RequestDataTable();

        public PriceRequest() : base("PriceRequest")
        {
            // The tables must be added before the relation below, because Relations.Add needs both
            // columns' tables in this DataSet.
            Tables.AddRange(new DataTable[] { cXML, Credential_From, Credential_To, Credential_Sender, Request });
            // The relation joins the cXML table's first column to Request.cXML_Id. By default it
            // also adds a unique constraint on that cXML column and a foreign key on Request.
            Relations.Add(cXML.Columns[0], Request.Columns["cXML_Id"]);
        }
    }
}
