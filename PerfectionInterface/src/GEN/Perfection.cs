/*
 * Builds an in-memory DataSet shaped like a cXML order request: one typed table per element,
 * linked parent to child through integer id columns. PerfectionTable gives each table an
 * auto-numbered key in column 0 and adds the named columns given in pairs. It fills rows from
 * Add...Row arguments, turning any parent row passed in into that parent's key. The Perfection
 * constructor adds tables parent first. It relates each later column ending in "_Id" to column 0
 * of the table named by that column minus the suffix.
 */
using System;
using System.Data;

namespace PerfectionInterface.GEN
{
    /// <summary>
    /// Typed table base: the first column of every table is its own auto-numbered "<table>_Id" key;
    /// a parent row given to an Add...Row method fills the "<parent>_Id" column in its place.
    /// </summary>
    public class PerfectionTable<TRow> : DataTable where TRow : DataRow
    {
        /// <summary>
        /// Factory for the typed row class; NewRowFromBuilder calls it, so NewRow returns TRow
        /// instead of a plain DataRow.
        /// </summary>
        readonly Func<DataRowBuilder, TRow> create;

        /// <summary>
        /// columns alternates name and type, for example "domain", typeof(string); an odd count
        /// would read past the end at columns[i + 1].
        /// </summary>
        protected PerfectionTable(string name, Func<DataRowBuilder, TRow> create, params object[] columns) : base(name)
        {
            this.create = create;
            // The key column is added first, so it sits at ordinal 0, which AddRow skips and the
            // Perfection constructor uses as the parent key.
            DataColumn id = Columns.Add(name + "_Id", typeof(int));
            id.AutoIncrement = true;
            // Keys start at 0 and rise by the default step of 1, so a table's first row gets key 0
            // and its second key 1.
            id.AutoIncrementSeed = 0;
            for (int i = 0; i < columns.Length; i += 2)
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }

        /// <summary>
        /// Typed access by position in Rows, with the same range rules as Rows[index].
        /// </summary>
        public TRow this[int index] => (TRow)Rows[index];

        /// <summary>
        /// values fill columns 1, 2 and so on in order, leaving the auto-numbered key alone, so
        /// they must follow the column pairs given to the constructor. For
        /// AddCredential_FromRow("d", "i", "s", from), columns 1 to 3 get the strings. Column 4,
        /// From_Id, gets from[0], the From row's key, which is 0 for the first From row.
        /// </summary>
        protected TRow AddRow(params object[] values)
        {
            // NewRow goes through NewRowFromBuilder below, so this cast to TRow holds.
            TRow row = (TRow)NewRow();
            for (int i = 0; i < values.Length; i++)
                row[i + 1] = values[i] is DataRow parent ? parent[0] : values[i];
            // Once the table is in Perfection, the constraint created with each relation requires
            // a non-null _Id value to exist as a key in the parent table when the row is added.
            Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Tells DataTable which row class its rows use, matching what create builds.
        /// </summary>
        protected override Type GetRowType() => typeof(TRow);
        /// <summary>
        /// Called by NewRow; routing it to create is what makes every row of the table a TRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => create(builder);
    }

    /// <summary>The cXML OrderRequest document, one table per element.</summary>
    public class Perfection : DataSet
    {
        /// <summary>
        /// Property initializers run before the constructor body, so every table already exists
        /// when the constructor lists them.
        /// </summary>
        public cXMLDataTable cXML { get; } = new cXMLDataTable();
        public HeaderDataTable Header { get; } = new HeaderDataTable();
        public FromDataTable From { get; } = new FromDataTable();
        public Credential_FromDataTable Credential_From { get; } = new Credential_FromDataTable();
        public ToDataTable To { get; } = new ToDataTable();
        public Credential_ToDataTable Credential_To { get; } = new Credential_ToDataTable();
        public SenderDataTable Sender { get; } = new SenderDataTable();
        public Credential_SenderDataTable Credential_Sender { get; } = new Credential_SenderDataTable();
        public RequestDataTable Request { get; } = new RequestDataTable();
        public OrderRequestDataTable OrderRequest { get; } = new OrderRequestDataTable();
        public OrderRequestHeaderDataTable OrderRequestHeader { get; } = new OrderRequestHeaderDataTable();
        public TotalDataTable Total { get; } = new TotalDataTable();
        public Money_TotalDataTable Money_Total { get; } = new Money_TotalDataTable();
        public ShipToDataTable ShipTo { get; } = new ShipToDataTable();
        public Address_ShipToDataTable Address_ShipTo { get; } = new Address_ShipToDataTable();
        public PostalAddress_ShipToDataTable PostalAddress_ShipTo { get; } = new PostalAddress_ShipToDataTable();
        public BillToDataTable BillTo { get; } = new BillToDataTable();
        public Address_BillToDataTable Address_BillTo { get; } = new Address_BillToDataTable();
        public ShippingDataTable Shipping { get; } = new ShippingDataTable();
        public Money_ShippingDataTable Money_Shipping { get; } = new Money_ShippingDataTable();
        public ContactDataTable Contact { get; } = new ContactDataTable();
        public TelephoneNumberDataTable TelephoneNumber { get; } = new TelephoneNumberDataTable();
        public ExtrinsicDataTable Extrinsic { get; } = new ExtrinsicDataTable();
        public ItemOutDataTable ItemOut { get; } = new ItemOutDataTable();
        public ItemIDDataTable ItemID { get; } = new ItemIDDataTable();

        public Perfection() : base("Perfection")
        {
            // Parent before child; a parent's children are written in the order they are listed here.
            DataTable[] tree =
            {
                cXML, Header, From, Credential_From, To, Credential_To, Sender, Credential_Sender,
                Request, OrderRequest, OrderRequestHeader, Total, Money_Total, ShipTo, Address_ShipTo, PostalAddress_ShipTo,
                BillTo, Address_BillTo, Shipping, Money_Shipping, Contact, TelephoneNumber, Extrinsic, ItemOut, ItemID,
            };
            // Tables are added one at a time in the listed order, so a child column's parent table
            // is already in Tables when it is scanned. A child listed before its parent would make
            // Tables[...] return null, and the relation could not be built.
            foreach (DataTable table in tree)
            {
                Tables.Add(table);
                // Column 0, the table's own key, is skipped. For any other column ending in _Id,
                // cutting the three-character suffix gives the parent table name; for example,
                // Credential_From's From_Id is related to column 0 of From.
                foreach (DataColumn column in table.Columns)
                    if (column.Ordinal > 0 && column.ColumnName.EndsWith("_Id"))
                        Relations.Add(Tables[column.ColumnName.Substring(0, column.ColumnName.Length - 3)].Columns[0], column);
            }
        }

        /// <summary>
        /// Row classes only wrap DataRow; their internal constructors take the DataRowBuilder that
        /// NewRow supplies through each table's create lambda.
        /// </summary>
        public class cXMLRow : DataRow { internal cXMLRow(DataRowBuilder b) : base(b) { } }
        public class HeaderRow : DataRow { internal HeaderRow(DataRowBuilder b) : base(b) { } }
        public class FromRow : DataRow { internal FromRow(DataRowBuilder b) : base(b) { } }
        public class Credential_FromRow : DataRow { internal Credential_FromRow(DataRowBuilder b) : base(b) { } }
        public class ToRow : DataRow { internal ToRow(DataRowBuilder b) : base(b) { } }
        public class Credential_ToRow : DataRow { internal Credential_ToRow(DataRowBuilder b) : base(b) { } }
        public class SenderRow : DataRow { internal SenderRow(DataRowBuilder b) : base(b) { } }
        public class Credential_SenderRow : DataRow { internal Credential_SenderRow(DataRowBuilder b) : base(b) { } }
        public class RequestRow : DataRow { internal RequestRow(DataRowBuilder b) : base(b) { } }
        public class OrderRequestRow : DataRow { internal OrderRequestRow(DataRowBuilder b) : base(b) { } }
        public class OrderRequestHeaderRow : DataRow { internal OrderRequestHeaderRow(DataRowBuilder b) : base(b) { } }
        public class TotalRow : DataRow { internal TotalRow(DataRowBuilder b) : base(b) { } }
        public class Money_TotalRow : DataRow { internal Money_TotalRow(DataRowBuilder b) : base(b) { } }
        public class ShipToRow : DataRow { internal ShipToRow(DataRowBuilder b) : base(b) { } }
        public class Address_ShipToRow : DataRow { internal Address_ShipToRow(DataRowBuilder b) : base(b) { } }
        public class PostalAddress_ShipToRow : DataRow { internal PostalAddress_ShipToRow(DataRowBuilder b) : base(b) { } }
        public class BillToRow : DataRow { internal BillToRow(DataRowBuilder b) : base(b) { } }
        public class Address_BillToRow : DataRow { internal Address_BillToRow(DataRowBuilder b) : base(b) { } }
        public class ShippingRow : DataRow { internal ShippingRow(DataRowBuilder b) : base(b) { } }
        public class Money_ShippingRow : DataRow { internal Money_ShippingRow(DataRowBuilder b) : base(b) { } }
        public class ContactRow : DataRow { internal ContactRow(DataRowBuilder b) : base(b) { } }
        public class TelephoneNumberRow : DataRow { internal TelephoneNumberRow(DataRowBuilder b) : base(b) { } }
        public class ExtrinsicRow : DataRow { internal ExtrinsicRow(DataRowBuilder b) : base(b) { } }
        public class ItemOutRow : DataRow { internal ItemOutRow(DataRowBuilder b) : base(b) { } }
        public class ItemIDRow : DataRow { internal ItemIDRow(DataRowBuilder b) : base(b) { } }

        /// <summary>
        /// Root table: none of its columns holds a parent key, so cXML rows are added without a
        /// parent.
        /// </summary>
        public class cXMLDataTable : PerfectionTable<cXMLRow>
        {
            /// <summary>
            /// Gives the columns cXML_Id (key), timestamp and payloadID, in that order.
            /// </summary>
            public cXMLDataTable() : base("cXML", b => new cXMLRow(b), "timestamp", typeof(DateTime), "payloadID", typeof(string)) { }
            public DataColumn timestampColumn => Columns["timestamp"];
            public DataColumn payloadIDColumn => Columns["payloadID"];
            /// <summary>
            /// timestamp goes to column 1 and payloadID to column 2; the key comes from
            /// auto-increment.
            /// </summary>
            public cXMLRow AddcXMLRow(DateTime timestamp, string payloadID) => AddRow(timestamp, payloadID);
        }

        public class HeaderDataTable : PerfectionTable<HeaderRow>
        {
            /// <summary>
            /// Header_Id is the key, and cXML_Id in column 1 links to the cXML row passed to
            /// AddHeaderRow.
            /// </summary>
            public HeaderDataTable() : base("Header", b => new HeaderRow(b), "cXML_Id", typeof(int)) { }
            public HeaderRow AddHeaderRow(cXMLRow parentcXMLRow) => AddRow(parentcXMLRow);
        }

        public class FromDataTable : PerfectionTable<FromRow>
        {
            public FromDataTable() : base("From", b => new FromRow(b), "Header_Id", typeof(int)) { }
            public FromRow AddFromRow(HeaderRow parentHeaderRow) => AddRow(parentHeaderRow);
        }

        public class ToDataTable : PerfectionTable<ToRow>
        {
            public ToDataTable() : base("To", b => new ToRow(b), "Header_Id", typeof(int)) { }
            public ToRow AddToRow(HeaderRow parentHeaderRow) => AddRow(parentHeaderRow);
        }

        public class SenderDataTable : PerfectionTable<SenderRow>
        {
            /// <summary>
            /// The parent key comes before UserAgent here, so AddSenderRow takes its parent first.
            /// In tables whose parent column is last, such as Credential_Sender, the parent row is
            /// the last argument.
            /// </summary>
            public SenderDataTable() : base("Sender", b => new SenderRow(b), "Header_Id", typeof(int), "UserAgent", typeof(string)) { }
            public SenderRow AddSenderRow(HeaderRow parentHeaderRow, string UserAgent) => AddRow(parentHeaderRow, UserAgent);
        }

        public class Credential_FromDataTable : PerfectionTable<Credential_FromRow>
        {
            /// <summary>
            /// The three credential tables share this layout and differ only in the parent column
            /// at ordinal 4: From_Id, To_Id or Sender_Id.
            /// </summary>
            public Credential_FromDataTable() : base("Credential_From", b => new Credential_FromRow(b), "domain", typeof(string), "Identity", typeof(string), "SharedSecret", typeof(string), "From_Id", typeof(int)) { }
            /// <summary>
            /// Each ...Column property looks the column up by name on every call.
            /// </summary>
            public DataColumn domainColumn => Columns["domain"];
            public Credential_FromRow AddCredential_FromRow(string domain, string Identity, string SharedSecret, FromRow parentFromRow) => AddRow(domain, Identity, SharedSecret, parentFromRow);
        }

        public class Credential_ToDataTable : PerfectionTable<Credential_ToRow>
        {
            public Credential_ToDataTable() : base("Credential_To", b => new Credential_ToRow(b), "domain", typeof(string), "Identity", typeof(string), "SharedSecret", typeof(string), "To_Id", typeof(int)) { }
            public DataColumn domainColumn => Columns["domain"];
            public Credential_ToRow AddCredential_ToRow(string domain, string Identity, string SharedSecret, ToRow parentToRow) => AddRow(domain, Identity, SharedSecret, parentToRow);
        }

        public class Credential_SenderDataTable : PerfectionTable<Credential_SenderRow>
        {
            public Credential_SenderDataTable() : base("Credential_Sender", b => new Credential_SenderRow(b), "domain", typeof(string), "Identity", typeof(string), "SharedSecret", typeof(string), "Sender_Id", typeof(int)) { }
            public DataColumn domainColumn => Columns["domain"];
            public Credential_SenderRow AddCredential_SenderRow(string domain, string Identity, string SharedSecret, SenderRow parentSenderRow) => AddRow(domain, Identity, SharedSecret, parentSenderRow);
        }

        public class RequestDataTable : PerfectionTable<RequestRow>
        {
            /// <summary>
            /// Request links to cXML, not Header, so cXML rows are parents to both Header and
            /// Request rows.
            /// </summary>
            public RequestDataTable() : base("Request", b => new RequestRow(b), "deploymentMode", typeof(string), "cXML_Id", typeof(int)) { }
            public DataColumn deploymentModeColumn => Columns["deploymentMode"];
            public RequestRow AddRequestRow(string deploymentMode, cXMLRow parentcXMLRow) => AddRow(deploymentMode, parentcXMLRow);
        }

        public class OrderRequestDataTable : PerfectionTable<OrderRequestRow>
        {
            public OrderRequestDataTable() : base("OrderRequest", b => new OrderRequestRow(b), "Request_Id", typeof(int)) { }
            public OrderRequestRow AddOrderRequestRow(RequestRow parentRequestRow) => AddRow(parentRequestRow);
        }

        public class OrderRequestHeaderDataTable : PerfectionTable<OrderRequestHeaderRow>
        {
            /// <summary>
            /// orderDate is typed DateTime, and OrderRequest_Id in column 4 links to the
            /// OrderRequest row.
            /// </summary>
            public OrderRequestHeaderDataTable() : base("OrderRequestHeader", b => new OrderRequestHeaderRow(b), "orderID", typeof(string), "orderDate", typeof(DateTime), "Comments", typeof(string), "OrderRequest_Id", typeof(int)) { }
            public DataColumn orderIDColumn => Columns["orderID"];
            public DataColumn orderDateColumn => Columns["orderDate"];
            public OrderRequestHeaderRow AddOrderRequestHeaderRow(string orderID, DateTime orderDate, string Comments, OrderRequestRow parentOrderRequestRow) => AddRow(orderID, orderDate, Comments, parentOrderRequestRow);
        }

        public class TotalDataTable : PerfectionTable<TotalRow>
        {
            /// <summary>
            /// Total, ShipTo, BillTo, Shipping, Contact and Extrinsic all link to
            /// OrderRequestHeader through an OrderRequestHeader_Id column.
            /// </summary>
            public TotalDataTable() : base("Total", b => new TotalRow(b), "OrderRequestHeader_Id", typeof(int)) { }
            public TotalRow AddTotalRow(OrderRequestHeaderRow parentOrderRequestHeaderRow) => AddRow(parentOrderRequestHeaderRow);
        }

        public class Money_TotalDataTable : PerfectionTable<Money_TotalRow>
        {
            public Money_TotalDataTable() : base("Money_Total", b => new Money_TotalRow(b), "currency", typeof(string), "Total_Id", typeof(int)) { }
            public DataColumn currencyColumn => Columns["currency"];
            public Money_TotalRow AddMoney_TotalRow(string currency, TotalRow parentTotalRow) => AddRow(currency, parentTotalRow);
        }

        public class ShippingDataTable : PerfectionTable<ShippingRow>
        {
            public ShippingDataTable() : base("Shipping", b => new ShippingRow(b), "OrderRequestHeader_Id", typeof(int), "Description", typeof(string)) { }
            public ShippingRow AddShippingRow(OrderRequestHeaderRow parentOrderRequestHeaderRow, string Description) => AddRow(parentOrderRequestHeaderRow, Description);
        }

        public class Money_ShippingDataTable : PerfectionTable<Money_ShippingRow>
        {
            public Money_ShippingDataTable() : base("Money_Shipping", b => new Money_ShippingRow(b), "currency", typeof(string), "Shipping_Id", typeof(int)) { }
            public DataColumn currencyColumn => Columns["currency"];
            public Money_ShippingRow AddMoney_ShippingRow(string currency, ShippingRow parentShippingRow) => AddRow(currency, parentShippingRow);
        }

        public class ShipToDataTable : PerfectionTable<ShipToRow>
        {
            public ShipToDataTable() : base("ShipTo", b => new ShipToRow(b), "OrderRequestHeader_Id", typeof(int)) { }
            public ShipToRow AddShipToRow(OrderRequestHeaderRow parentOrderRequestHeaderRow) => AddRow(parentOrderRequestHeaderRow);
        }

        public class Address_ShipToDataTable : PerfectionTable<Address_ShipToRow>
        {
            public Address_ShipToDataTable() : base("Address_ShipTo", b => new Address_ShipToRow(b), "addressID", typeof(string), "Name", typeof(string), "ShipTo_Id", typeof(int)) { }
            public DataColumn addressIDColumn => Columns["addressID"];
            public Address_ShipToRow AddAddress_ShipToRow(string addressID, string Name, ShipToRow parentShipToRow) => AddRow(addressID, Name, parentShipToRow);
        }

        public class PostalAddress_ShipToDataTable : PerfectionTable<PostalAddress_ShipToRow>
        {
            /// <summary>
            /// The parent column Address_ShipTo_Id itself contains an underscore; the constructor
            /// strips only the final "_Id", so it still finds Address_ShipTo.
            /// </summary>
            public PostalAddress_ShipToDataTable() : base("PostalAddress_ShipTo", b => new PostalAddress_ShipToRow(b), "Address_ShipTo_Id", typeof(int), "Street", typeof(string), "City", typeof(string), "State", typeof(string), "PostalCode", typeof(string), "Country", typeof(string)) { }
            public PostalAddress_ShipToRow AddPostalAddress_ShipToRow(Address_ShipToRow parentAddress_ShipToRow, string Street, string City, string State, string PostalCode, string Country) => AddRow(parentAddress_ShipToRow, Street, City, State, PostalCode, Country);
        }

        public class BillToDataTable : PerfectionTable<BillToRow>
        {
            public BillToDataTable() : base("BillTo", b => new BillToRow(b), "OrderRequestHeader_Id", typeof(int)) { }
            public BillToRow AddBillToRow(OrderRequestHeaderRow parentOrderRequestHeaderRow) => AddRow(parentOrderRequestHeaderRow);
        }

        public class Address_BillToDataTable : PerfectionTable<Address_BillToRow>
        {
            public Address_BillToDataTable() : base("Address_BillTo", b => new Address_BillToRow(b), "addressID", typeof(string), "Name", typeof(string), "BillTo_Id", typeof(int)) { }
            public DataColumn addressIDColumn => Columns["addressID"];
            public Address_BillToRow AddAddress_BillToRow(string addressID, string Name, BillToRow parentBillToRow) => AddRow(addressID, Name, parentBillToRow);
        }

        public class ContactDataTable : PerfectionTable<ContactRow>
        {
            public ContactDataTable() : base("Contact", b => new ContactRow(b), "Name", typeof(string), "OrderRequestHeader_Id", typeof(int)) { }
            public ContactRow AddContactRow(string Name, OrderRequestHeaderRow parentOrderRequestHeaderRow) => AddRow(Name, parentOrderRequestHeaderRow);
        }

        public class TelephoneNumberDataTable : PerfectionTable<TelephoneNumberRow>
        {
            public TelephoneNumberDataTable() : base("TelephoneNumber", b => new TelephoneNumberRow(b), "Number", typeof(string), "Contact_Id", typeof(int)) { }
            /// <summary>
            /// TelephoneNumber links to Contact, which in turn links to OrderRequestHeader.
            /// </summary>
            public TelephoneNumberRow AddTelephoneNumberRow(string Number, ContactRow parentContactRow) => AddRow(Number, parentContactRow);
        }

        public class ExtrinsicDataTable : PerfectionTable<ExtrinsicRow>
        {
            /// <summary>
            /// The value column is named ExtrinisicValue, and the property and parameter use the
            /// same name, so lookups by name must use it as written.
            /// </summary>
            public ExtrinsicDataTable() : base("Extrinsic", b => new ExtrinsicRow(b), "Name", typeof(string), "ExtrinisicValue", typeof(string), "OrderRequestHeader_Id", typeof(int)) { }
            public DataColumn NameColumn => Columns["Name"];
            public DataColumn ExtrinisicValueColumn => Columns["ExtrinisicValue"];
            public ExtrinsicRow AddExtrinsicRow(string Name, string ExtrinisicValue, OrderRequestHeaderRow parentOrderRequestHeaderRow) => AddRow(Name, ExtrinisicValue, parentOrderRequestHeaderRow);
        }

        public class ItemOutDataTable : PerfectionTable<ItemOutRow>
        {
            /// <summary>
            /// ItemOut links to OrderRequest rather than OrderRequestHeader, and quantity is stored
            /// as int in column 1.
            /// </summary>
            public ItemOutDataTable() : base("ItemOut", b => new ItemOutRow(b), "quantity", typeof(int), "OrderRequest_Id", typeof(int)) { }
            public DataColumn quantityColumn => Columns["quantity"];
            public ItemOutRow AddItemOutRow(int quantity, OrderRequestRow parentOrderRequestRow) => AddRow(quantity, parentOrderRequestRow);
        }

        public class ItemIDDataTable : PerfectionTable<ItemIDRow>
        {
            /// <summary>
            /// ItemOut_Id comes first, so AddItemIDRow takes the ItemOut row before SupplierPartID.
            /// </summary>
            public ItemIDDataTable() : base("ItemID", b => new ItemIDRow(b), "ItemOut_Id", typeof(int), "SupplierPartID", typeof(string)) { }
            public ItemIDRow AddItemIDRow(ItemOutRow parentItemOutRow, string SupplierPartID) => AddRow(parentItemOutRow, SupplierPartID);
        }
    }
}
