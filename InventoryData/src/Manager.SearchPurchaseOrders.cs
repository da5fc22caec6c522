namespace InventoryData
{
    public partial class Manager
    {
        public partial class SearchPurchaseOrders : MVC.Model, ISearchPurchaseOrders
        {
            /// <summary>
            /// Holds one row's column values. The class is serializable, but the two list fields
            /// are skipped, so after deserialization they come back null and must be rebuilt from
            /// the rows.
            /// </summary>
            [System.Serializable]
            class Properties
            {
                /// <summary>
                /// Not serialized. This list is derived from the rows and is rebuilt on demand, so
                /// a deserialized copy starts with it null.
                /// </summary>
                [System.NonSerialized]
                public System.Collections.Generic.List<SearchPurchaseOrders> Items;
                /// <summary>
                /// Not serialized. The view wraps a list of rows and is recreated after load rather
                /// than persisted with them.
                /// </summary>
                [System.NonSerialized]
                public Equin.ApplicationFramework.BindingListView<SearchPurchaseOrders> BindingListItems;
                    public int PurchaseOrderId;
                    public int fkCompanyId;
                    public int fkVendorId;
                    public int fkEmployeeId;
                    public int fkPurchaseOrderStatusId;
                    /// <summary>
                    /// Non-null columns start as empty strings. A row read from the database can
                    /// still set null here, because the string cast below accepts a null value.
                    /// </summary>
                    public string fPurchaseOrderNumber = string.Empty; // Do not use null on string
                    public long fDateCreated;
                    /// <summary>
                    /// Nullable because the column can be empty. Unboxing a database null into a
                    /// plain long would throw.
                    /// </summary>
                    public System.Nullable<long> fDateClosed = default(System.Nullable<long>);
                    public string fPurchaseOrderStatusDescription = string.Empty; // Do not use null on string
                    public string fVendorName = string.Empty; // Do not use null on string
                    public string fContactFirstName = string.Empty; // Do not use null on string
                    public string fContactLastName = string.Empty; // Do not use null on string
                    public string fMessage = string.Empty; // Do not use null on string
                    public decimal fTotalCost;
                    public decimal fTaxRate;
                    public decimal fTotalTaxes;
                    public decimal fGrandTotal;
                    public string fEDIMethod = string.Empty; // Do not use null on string
                    public string fEDIParameter = string.Empty; // Do not use null on string
                    public System.Nullable<long> fDateLastReceipt = default(System.Nullable<long>);
                    public int fkBillToId;
                    public string fVendorDescription = string.Empty; // Do not use null on string
                    public System.Nullable<long> fDateSubmitted = default(System.Nullable<long>);
                    public decimal fTotalReceived;
                    public decimal fTotalBackOrdered;
                    public decimal fTotalCancelled;
                    public int fTotalItemCount;
                    public int fTotalLineItemCount;
                    /// <summary>
                    /// Unlike the strings above, these EDI and shipping fields default to null and
                    /// not to empty.
                    /// </summary>
                    public string fEDIPayloadID = null;
                    public string fEDIOrderID = null;
                    public string fEDIMessage = null;
                    public string fEDIWebOrderId = null;
                    public string fShipper = null;
                    public string fShipperTrackingNumber = null;
            }
            
        /// <summary>
        /// Returns the first SearchPurchaseOrders, linked to the others through Next, or null given the parameters below
        /// </summary>
        /// <param name="PurchaseOrderId">Optional parameter for the query</param>
        /// <param name="fkCompanyId">Optional parameter for the query</param>
        /// <param name="fkVendorId">Optional parameter for the query</param>
        /// <param name="fkEmployeeId">Optional parameter for the query</param>
        /// <param name="fkPurchaseOrderStatusId">Optional parameter for the query</param>
        /// <param name="fPurchaseOrderNumber">Optional parameter for the query</param>
        /// <param name="fDateCreated">Optional parameter for the query</param>
        /// <param name="fDateClosed">Optional parameter for the query</param>
        /// <param name="fPurchaseOrderStatusDescription">Optional parameter for the query</param>
        /// <param name="fVendorName">Optional parameter for the query</param>
        /// <param name="fContactFirstName">Optional parameter for the query</param>
        /// <param name="fContactLastName">Optional parameter for the query</param>
        /// <param name="fMessage">Optional parameter for the query</param>
        /// <param name="fTotalCost">Optional parameter for the query</param>
        /// <param name="fTaxRate">Optional parameter for the query</param>
        /// <param name="fTotalTaxes">Optional parameter for the query</param>
        /// <param name="fGrandTotal">Optional parameter for the query</param>
        /// <param name="fEDIMethod">Optional parameter for the query</param>
        /// <param name="fEDIParameter">Optional parameter for the query</param>
        /// <param name="fDateLastReceipt">Optional parameter for the query</param>
        /// <param name="fkBillToId">Optional parameter for the query</param>
        /// <param name="fVendorDescription">Optional parameter for the query</param>
        /// <param name="fDateSubmitted">Optional parameter for the query</param>
        /// <param name="fTotalReceived">Optional parameter for the query</param>
        /// <param name="fTotalBackOrdered">Optional parameter for the query</param>
        /// <param name="fTotalCancelled">Optional parameter for the query</param>
        /// <param name="fTotalItemCount">Optional parameter for the query</param>
        /// <param name="fTotalLineItemCount">Optional parameter for the query</param>
        /// <param name="fEDIPayloadID">Optional parameter for the query</param>
        /// <param name="fEDIOrderID">Optional parameter for the query</param>
        /// <param name="fEDIMessage">Optional parameter for the query</param>
        /// <param name="fEDIWebOrderId">Optional parameter for the query</param>
        /// <param name="fShipper">Optional parameter for the query</param>
        /// <param name="fShipperTrackingNumber">Optional parameter for the query</param>
        /// <returns>SearchPurchaseOrders or null</returns>
        public static SearchPurchaseOrders SelectFirst(System.Nullable<int> PurchaseOrderId = default(System.Nullable<int>), System.Nullable<int> fkCompanyId = default(System.Nullable<int>), System.Nullable<int> fkVendorId = default(System.Nullable<int>), System.Nullable<int> fkEmployeeId = default(System.Nullable<int>), System.Nullable<int> fkPurchaseOrderStatusId = default(System.Nullable<int>), string fPurchaseOrderNumber = null, System.Nullable<long> fDateCreated = default(System.Nullable<long>), System.Nullable<long> fDateClosed = default(System.Nullable<long>), string fPurchaseOrderStatusDescription = null, string fVendorName = null, string fContactFirstName = null, string fContactLastName = null, string fMessage = null, System.Nullable<decimal> fTotalCost = default(System.Nullable<decimal>), System.Nullable<decimal> fTaxRate = default(System.Nullable<decimal>), System.Nullable<decimal> fTotalTaxes = default(System.Nullable<decimal>), System.Nullable<decimal> fGrandTotal = default(System.Nullable<decimal>), string fEDIMethod = null, string fEDIParameter = null, System.Nullable<long> fDateLastReceipt = default(System.Nullable<long>), System.Nullable<int> fkBillToId = default(System.Nullable<int>), string fVendorDescription = null, System.Nullable<long> fDateSubmitted = default(System.Nullable<long>), System.Nullable<decimal> fTotalReceived = default(System.Nullable<decimal>), System.Nullable<decimal> fTotalBackOrdered = default(System.Nullable<decimal>), System.Nullable<decimal> fTotalCancelled = default(System.Nullable<decimal>), System.Nullable<int> fTotalItemCount = default(System.Nullable<int>), System.Nullable<int> fTotalLineItemCount = default(System.Nullable<int>), string fEDIPayloadID = null, string fEDIOrderID = null, string fEDIMessage = null, string fEDIWebOrderId = null, string fShipper = null, string fShipperTrackingNumber = null)
        {
            // The position of each argument in this array is the position of the parameter the
            // query fills with it. Reordering the array, or the method's parameters, silently
            // filters the wrong column. A null argument is passed through as null, which the
            // search treats as "no filter" for that column.
            System.Collections.Generic.List<object[]> dm = Manager.Select(
                    SelectQuery,
                    ColumnTypes,
                    new object[]{PurchaseOrderId,fkCompanyId,fkVendorId,fkEmployeeId,fkPurchaseOrderStatusId,fPurchaseOrderNumber,fDateCreated,fDateClosed,fPurchaseOrderStatusDescription,fVendorName,fContactFirstName,fContactLastName,fMessage,fTotalCost,fTaxRate,fTotalTaxes,fGrandTotal,fEDIMethod,fEDIParameter,fDateLastReceipt,fkBillToId,fVendorDescription,fDateSubmitted,fTotalReceived,fTotalBackOrdered,fTotalCancelled,fTotalItemCount,fTotalLineItemCount,fEDIPayloadID,fEDIOrderID,fEDIMessage,fEDIWebOrderId,fShipper,fShipperTrackingNumber}
                );
                // Head of the linked chain that is returned. It stays null when no row matches.
                SearchPurchaseOrders Items = null;
                // Tail of the chain. Each new row is appended after it, so rows keep the order the
                // query returned them in.
                SearchPurchaseOrders Collection = null;
            // Reads every returned row, even though only the head is returned. The rest stay
            // reachable through Next.
            foreach(object[] dc in dm) {               
                // The first row starts the chain. Every later row is linked from the current tail.
                if (Collection == null) {
                    Items = new SearchPurchaseOrders();
                    Collection = Items;
                } else {
                    Collection.Next = new SearchPurchaseOrders();
                    Collection = Collection.Next;
                }                    
                            // Each index here is zero-based, while the comments on ColumnTypes
                            // count from 1. For example, dc[7] is entry //8, Nullable<long>. Each
                            // unboxing cast must match the type at that position exactly. A
                            // mismatch such as a long read as int throws InvalidCastException. A
                            // database null read as int, long or decimal throws, whereas string
                            // and Nullable casts accept null.
                            Collection.Property.PurchaseOrderId = (int)dc[0];
                            Collection.Property.fkCompanyId = (int)dc[1];
                            Collection.Property.fkVendorId = (int)dc[2];
                            Collection.Property.fkEmployeeId = (int)dc[3];
                            Collection.Property.fkPurchaseOrderStatusId = (int)dc[4];
                            Collection.Property.fPurchaseOrderNumber = (string)dc[5];
                            Collection.Property.fDateCreated = (long)dc[6];
                            // Cast to Nullable<long> so an empty date column becomes null instead
                            // of throwing.
                            Collection.Property.fDateClosed = (System.Nullable<long>)dc[7];
                            Collection.Property.fPurchaseOrderStatusDescription = (string)dc[8];
                            Collection.Property.fVendorName = (string)dc[9];
                            Collection.Property.fContactFirstName = (string)dc[10];
                            Collection.Property.fContactLastName = (string)dc[11];
                            Collection.Property.fMessage = (string)dc[12];
                            Collection.Property.fTotalCost = (decimal)dc[13];
                            Collection.Property.fTaxRate = (decimal)dc[14];
                            Collection.Property.fTotalTaxes = (decimal)dc[15];
                            Collection.Property.fGrandTotal = (decimal)dc[16];
                            Collection.Property.fEDIMethod = (string)dc[17];
                            Collection.Property.fEDIParameter = (string)dc[18];
                            // Same nullable unboxing as fDateClosed. The last receipt date may be
                            // absent.
                            Collection.Property.fDateLastReceipt = (System.Nullable<long>)dc[19];
                            Collection.Property.fkBillToId = (int)dc[20];
                            Collection.Property.fVendorDescription = (string)dc[21];
                            // Nullable unboxing. The submitted date may be absent.
                            Collection.Property.fDateSubmitted = (System.Nullable<long>)dc[22];
                            Collection.Property.fTotalReceived = (decimal)dc[23];
                            Collection.Property.fTotalBackOrdered = (decimal)dc[24];
                            Collection.Property.fTotalCancelled = (decimal)dc[25];
                            Collection.Property.fTotalItemCount = (int)dc[26];
                            Collection.Property.fTotalLineItemCount = (int)dc[27];
                            Collection.Property.fEDIPayloadID = (string)dc[28];
                            Collection.Property.fEDIOrderID = (string)dc[29];
                            Collection.Property.fEDIMessage = (string)dc[30];
                            Collection.Property.fEDIWebOrderId = (string)dc[31];
                            Collection.Property.fShipper = (string)dc[32];
                            Collection.Property.fShipperTrackingNumber = (string)dc[33];
            }

            // The head of the chain, or null when the query returned no rows.
            if (Items != null)
                return Items;
            
            return null;
        }
        
        /// <summary>
        /// Returns a list of SearchPurchaseOrders given the query and the parameters below
        /// </summary>
        ///	<param name="query">
        /// The select query
        /// </param>
        /// <param name="PurchaseOrderId">Optional parameter for the query</param>
        /// <param name="fkCompanyId">Optional parameter for the query</param>
        /// <param name="fkVendorId">Optional parameter for the query</param>
        /// <param name="fkEmployeeId">Optional parameter for the query</param>
        /// <param name="fkPurchaseOrderStatusId">Optional parameter for the query</param>
        /// <param name="fPurchaseOrderNumber">Optional parameter for the query</param>
        /// <param name="fDateCreated">Optional parameter for the query</param>
        /// <param name="fDateClosed">Optional parameter for the query</param>
        /// <param name="fPurchaseOrderStatusDescription">Optional parameter for the query</param>
        /// <param name="fVendorName">Optional parameter for the query</param>
        /// <param name="fContactFirstName">Optional parameter for the query</param>
        /// <param name="fContactLastName">Optional parameter for the query</param>
        /// <param name="fMessage">Optional parameter for the query</param>
        /// <param name="fTotalCost">Optional parameter for the query</param>
        /// <param name="fTaxRate">Optional parameter for the query</param>
        /// <param name="fTotalTaxes">Optional parameter for the query</param>
        /// <param name="fGrandTotal">Optional parameter for the query</param>
        /// <param name="fEDIMethod">Optional parameter for the query</param>
        /// <param name="fEDIParameter">Optional parameter for the query</param>
        /// <param name="fDateLastReceipt">Optional parameter for the query</param>
        /// <param name="fkBillToId">Optional parameter for the query</param>
        /// <param name="fVendorDescription">Optional parameter for the query</param>
        /// <param name="fDateSubmitted">Optional parameter for the query</param>
        /// <param name="fTotalReceived">Optional parameter for the query</param>
        /// <param name="fTotalBackOrdered">Optional parameter for the query</param>
        /// <param name="fTotalCancelled">Optional parameter for the query</param>
        /// <param name="fTotalItemCount">Optional parameter for the query</param>
        /// <param name="fTotalLineItemCount">Optional parameter for the query</param>
        /// <param name="fEDIPayloadID">Optional parameter for the query</param>
        /// <param name="fEDIOrderID">Optional parameter for the query</param>
        /// <param name="fEDIMessage">Optional parameter for the query</param>
        /// <param name="fEDIWebOrderId">Optional parameter for the query</param>
        /// <param name="fShipper">Optional parameter for the query</param>
        /// <param name="fShipperTrackingNumber">Optional parameter for the query</param>
        /// <returns>List of SearchPurchaseOrders, empty when nothing matches</returns>
        public static System.Collections.Generic.List<SearchPurchaseOrders> SelectWithQuery(string query, System.Nullable<int> PurchaseOrderId = default(System.Nullable<int>), System.Nullable<int> fkCompanyId = default(System.Nullable<int>), System.Nullable<int> fkVendorId = default(System.Nullable<int>), System.Nullable<int> fkEmployeeId = default(System.Nullable<int>), System.Nullable<int> fkPurchaseOrderStatusId = default(System.Nullable<int>), string fPurchaseOrderNumber = null, System.Nullable<long> fDateCreated = default(System.Nullable<long>), System.Nullable<long> fDateClosed = default(System.Nullable<long>), string fPurchaseOrderStatusDescription = null, string fVendorName = null, string fContactFirstName = null, string fContactLastName = null, string fMessage = null, System.Nullable<decimal> fTotalCost = default(System.Nullable<decimal>), System.Nullable<decimal> fTaxRate = default(System.Nullable<decimal>), System.Nullable<decimal> fTotalTaxes = default(System.Nullable<decimal>), System.Nullable<decimal> fGrandTotal = default(System.Nullable<decimal>), string fEDIMethod = null, string fEDIParameter = null, System.Nullable<long> fDateLastReceipt = default(System.Nullable<long>), System.Nullable<int> fkBillToId = default(System.Nullable<int>), string fVendorDescription = null, System.Nullable<long> fDateSubmitted = default(System.Nullable<long>), System.Nullable<decimal> fTotalReceived = default(System.Nullable<decimal>), System.Nullable<decimal> fTotalBackOrdered = default(System.Nullable<decimal>), System.Nullable<decimal> fTotalCancelled = default(System.Nullable<decimal>), System.Nullable<int> fTotalItemCount = default(System.Nullable<int>), System.Nullable<int> fTotalLineItemCount = default(System.Nullable<int>), string fEDIPayloadID = null, string fEDIOrderID = null, string fEDIMessage = null, string fEDIWebOrderId = null, string fShipper = null, string fShipperTrackingNumber = null)
        {
            // Runs the caller's SQL with the same argument layout and column types as SelectFirst.
            // The query must take the 34 arguments in this order and return its columns in the
            // order of ColumnTypes, or the casts below fail.
            System.Collections.Generic.List<object[]> dm = Manager.Select(
                    query,
                    ColumnTypes,
                    new object[]{PurchaseOrderId,fkCompanyId,fkVendorId,fkEmployeeId,fkPurchaseOrderStatusId,fPurchaseOrderNumber,fDateCreated,fDateClosed,fPurchaseOrderStatusDescription,fVendorName,fContactFirstName,fContactLastName,fMessage,fTotalCost,fTaxRate,fTotalTaxes,fGrandTotal,fEDIMethod,fEDIParameter,fDateLastReceipt,fkBillToId,fVendorDescription,fDateSubmitted,fTotalReceived,fTotalBackOrdered,fTotalCancelled,fTotalItemCount,fTotalLineItemCount,fEDIPayloadID,fEDIOrderID,fEDIMessage,fEDIWebOrderId,fShipper,fShipperTrackingNumber}
                );
                // Rows are first linked through Next exactly as in SelectFirst, then copied into a
                // list.
                SearchPurchaseOrders Items = null;
                SearchPurchaseOrders Collection = null;
            foreach(object[] dc in dm) {               
                if (Collection == null) {
                    Items = new SearchPurchaseOrders();
                    Collection = Items;
                } else {
                    Collection.Next = new SearchPurchaseOrders();
                    Collection = Collection.Next;
                }                    
                            // Zero-based mirror of ColumnTypes. dc[n] uses the entry commented
                            // //n+1.
                            Collection.Property.PurchaseOrderId = (int)dc[0];
                            Collection.Property.fkCompanyId = (int)dc[1];
                            Collection.Property.fkVendorId = (int)dc[2];
                            Collection.Property.fkEmployeeId = (int)dc[3];
                            Collection.Property.fkPurchaseOrderStatusId = (int)dc[4];
                            Collection.Property.fPurchaseOrderNumber = (string)dc[5];
                            Collection.Property.fDateCreated = (long)dc[6];
                            Collection.Property.fDateClosed = (System.Nullable<long>)dc[7];
                            Collection.Property.fPurchaseOrderStatusDescription = (string)dc[8];
                            Collection.Property.fVendorName = (string)dc[9];
                            Collection.Property.fContactFirstName = (string)dc[10];
                            Collection.Property.fContactLastName = (string)dc[11];
                            Collection.Property.fMessage = (string)dc[12];
                            Collection.Property.fTotalCost = (decimal)dc[13];
                            Collection.Property.fTaxRate = (decimal)dc[14];
                            Collection.Property.fTotalTaxes = (decimal)dc[15];
                            Collection.Property.fGrandTotal = (decimal)dc[16];
                            Collection.Property.fEDIMethod = (string)dc[17];
                            Collection.Property.fEDIParameter = (string)dc[18];
                            Collection.Property.fDateLastReceipt = (System.Nullable<long>)dc[19];
                            Collection.Property.fkBillToId = (int)dc[20];
                            Collection.Property.fVendorDescription = (string)dc[21];
                            Collection.Property.fDateSubmitted = (System.Nullable<long>)dc[22];
                            Collection.Property.fTotalReceived = (decimal)dc[23];
                            Collection.Property.fTotalBackOrdered = (decimal)dc[24];
                            Collection.Property.fTotalCancelled = (decimal)dc[25];
                            Collection.Property.fTotalItemCount = (int)dc[26];
                            Collection.Property.fTotalLineItemCount = (int)dc[27];
                            Collection.Property.fEDIPayloadID = (string)dc[28];
                            Collection.Property.fEDIOrderID = (string)dc[29];
                            Collection.Property.fEDIMessage = (string)dc[30];
                            Collection.Property.fEDIWebOrderId = (string)dc[31];
                            Collection.Property.fShipper = (string)dc[32];
                            Collection.Property.fShipperTrackingNumber = (string)dc[33];
            }
            
            // When nothing matched, Items is null, the loop never runs, and an empty list is
            // returned instead of null.
            System.Collections.Generic.List<SearchPurchaseOrders> list = new System.Collections.Generic.List<SearchPurchaseOrders>();
            // Walks the chain from head to tail, so list order equals row order. Each element
            // keeps its Next link to the following element.
            for (; Items != null; Items = Items.Next)
            {
                list.Add(Items);
            }
            
            return list;
        }
        
        /// <summary>
        /// One type per returned column, in column order. The comments count from 1, so //1
        /// describes dc[0]. Adding, removing or reordering a column here without doing the same in
        /// the readers shifts every later cast.
        /// </summary>
        static System.Type[] ColumnTypes = new System.Type[]{
            typeof(int), //1
            typeof(int), //2
            typeof(int), //3
            typeof(int), //4
            typeof(int), //5
            typeof(string), //6
            typeof(long), //7
            typeof(System.Nullable<long>), //8
            typeof(string), //9
            typeof(string), //10
            typeof(string), //11
            typeof(string), //12
            typeof(string), //13
            typeof(decimal), //14
            typeof(decimal), //15
            typeof(decimal), //16
            typeof(decimal), //17
            typeof(string), //18
            typeof(string), //19
            typeof(System.Nullable<long>), //20
            typeof(int), //21
            typeof(string), //22
            typeof(System.Nullable<long>), //23
            typeof(decimal), //24
            typeof(decimal), //25
            typeof(decimal), //26
            typeof(int), //27
            typeof(int), //28
            typeof(string), //29
            typeof(string), //30
            typeof(string), //31
            typeof(string), //32
            typeof(string), //33
            typeof(string) //34
        }
        /// <summary>
        /// There are 34 entries, one for each filter argument and each field read back.
        /// </summary>
        ;
        
        // Optional Parameter area - Use when not all columns are passed in
        public class SelectParams {
            /// <summary>
            /// Every field defaults to null, meaning "do not filter on this column". Set only the
            /// ones to search by.
            /// </summary>
            public System.Nullable<int> PurchaseOrderId = default(System.Nullable<int>);
            public System.Nullable<int> fkCompanyId = default(System.Nullable<int>);
            public System.Nullable<int> fkVendorId = default(System.Nullable<int>);
            public System.Nullable<int> fkEmployeeId = default(System.Nullable<int>);
            public System.Nullable<int> fkPurchaseOrderStatusId = default(System.Nullable<int>);
            /// <summary>
            /// Null here means no filter. An empty string is a value and is passed on to the query.
            /// </summary>
            public string fPurchaseOrderNumber = null;
            public System.Nullable<long> fDateCreated = default(System.Nullable<long>);
            public System.Nullable<long> fDateClosed = default(System.Nullable<long>);
            public string fPurchaseOrderStatusDescription = null;
            public string fVendorName = null;
            public string fContactFirstName = null;
            public string fContactLastName = null;
            public string fMessage = null;
            public System.Nullable<decimal> fTotalCost = default(System.Nullable<decimal>);
            public System.Nullable<decimal> fTaxRate = default(System.Nullable<decimal>);
            public System.Nullable<decimal> fTotalTaxes = default(System.Nullable<decimal>);
            public System.Nullable<decimal> fGrandTotal = default(System.Nullable<decimal>);
            public string fEDIMethod = null;
            public string fEDIParameter = null;
            public System.Nullable<long> fDateLastReceipt = default(System.Nullable<long>);
            public System.Nullable<int> fkBillToId = default(System.Nullable<int>);
            public string fVendorDescription = null;
            public System.Nullable<long> fDateSubmitted = default(System.Nullable<long>);
            public System.Nullable<decimal> fTotalReceived = default(System.Nullable<decimal>);
            public System.Nullable<decimal> fTotalBackOrdered = default(System.Nullable<decimal>);
            public System.Nullable<decimal> fTotalCancelled = default(System.Nullable<decimal>);
            public System.Nullable<int> fTotalItemCount = default(System.Nullable<int>);
            public System.Nullable<int> fTotalLineItemCount = default(System.Nullable<int>);
            public string fEDIPayloadID = null;
            public string fEDIOrderID = null;
            public string fEDIMessage = null;
            public string fEDIWebOrderId = null;
            public string fShipper = null;
            public string fShipperTrackingNumber = null;
        }
        }
    }
}
