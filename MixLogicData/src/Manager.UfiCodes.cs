/*
 * Maps rows of the UfiCodes table to UfiCodes model objects. The Select methods pass filter values
 * to Manager.Select and turn each returned row, read by position under ColumnTypes, into an
 * instance marked as stored and clean. The delete, insert and update statements are kept as query
 * text with numbered placeholders. The property setters raise a change notice and set NeedsCommit
 * when a value differs. Setting UfiCodesId to null marks the instance as new, and setting any
 * value marks it as stored.
 */
namespace MixLogicData
{
    public partial class Manager
    {
    #region UfiCodes Class
    /// <summary>
    ///  Class representing UfiCodes
    /// </summary>
    [System.Serializable]
    public partial class UfiCodes : MVC.Model, Manager.IUfiCodes
    {
        #region Constructors
        /// <summary>
        /// Leaves the fields at their initializers: a null key, empty strings, a new record and a
        /// dirty flag.
        /// </summary>
        public UfiCodes() : base()
        {
        }
        /// <summary>
        ///  Instantiate an instance of UfiCodes
        /// </summary>
        public UfiCodes
        (
              string Brand = "",
              string ProductNumber = "",
              string ProductDescription = "",
              string UfiCode = "" 
       ) : base()
        {
            // Values go into Property without the setters, so no change notice is raised and the
            // instance stays new and dirty.
            Property.Brand = Brand;
            Property.ProductNumber = ProductNumber;
            Property.ProductDescription = ProductDescription;
            Property.UfiCode = UfiCode;
        }
        #endregion
        #region Select
        /// <summary>
        /// Uses the same five filters as SelectQuery but returns only the key column.
        /// </summary>
        internal const string IdsQuery = @"
SELECT
UfiCodesId
FROM
[UfiCodes]
WHERE
({0} is null OR [UfiCodesId] = {0})
 AND ({1} is null OR [Brand] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [ProductDescription] = {3})
 AND ({4} is null OR [UfiCode] = {4})
";
        /// <summary>
        ///  Return a List of instances of UfiCodes 
        ///  based on a set of optional parameters.
        /// </summary>
        internal const string SelectQuery = @"
SELECT
[UfiCodesId]
,[Brand]
,[ProductNumber]
,[ProductDescription]
,[UfiCode]
FROM
[UfiCodes]
WHERE
({0} is null OR [UfiCodesId] = {0})
 AND ({1} is null OR [Brand] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [ProductDescription] = {3})
 AND ({4} is null OR [UfiCode] = {4})
";
        /// <summary>
        /// Gives the type of each result column by position, with the key first: UfiCodesId, Brand,
        /// ProductNumber, ProductDescription, UfiCode. The loops read arr[0] to arr[4] under these
        /// types.
        /// </summary>
        static System.Type[] ColumnTypes = new System.Type[]
            {
            typeof(int)
            ,typeof(string)
            ,typeof(string)
            ,typeof(string)
            ,typeof(string)
            };
        /// <summary>
        /// A null field in sp drops its condition, so an untouched SelectParams returns every row.
        /// For example, setting Brand alone filters on Brand only.
        /// </summary>
        public static System.Collections.Generic.List<UfiCodes> Select(UfiCodes.SelectParams sp)
        {
            var _UfiCodesId = sp.UfiCodesId;
            var _Brand = sp.Brand;
            var _ProductNumber = sp.ProductNumber;
            var _ProductDescription = sp.ProductDescription;
            var _UfiCode = sp.UfiCode;
            System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes
                , new object[]
                {
                    _UfiCodesId
                    ,_Brand
                    ,_ProductNumber
                    ,_ProductDescription
                    ,_UfiCode
                }
            );
            // Rows are chained through Next and then copied into the returned List.
            UfiCodes first = null;
            UfiCodes last = null;
            foreach (object[] arr in list)
            {
                if (last == null) 
                {
                   first = new UfiCodes();
                   last = first;
                }
                else
                {
                    last.Next = new UfiCodes();
                    last = last.Next;
                }
                // Loaded rows count as stored. Fields are set on Property directly, so no change
                // notice is raised and NeedsCommit is not touched here.
                last.IsNewRecord = false;
                last.Property.UfiCodesId = (int)arr[0];
                last.Property.Brand = (string)arr[1];
                last.Property.ProductNumber = (string)arr[2];
                last.Property.ProductDescription = (string)arr[3];
                last.Property.UfiCode = (string)arr[4];
            }
            System.Collections.Generic.List<UfiCodes> returnList = new System.Collections.Generic.List<UfiCodes>();
            while (first!=null)
            {
                // Cleared because the field initializer left it true. This keeps unchanged loaded
                // rows from looking dirty.
                first.NeedsCommit = false;
                returnList.Add(first);
                first = first.Next;
            }    
            return returnList;
        }

        /// <summary>
        /// Builds an instance for every matching row but returns only the first. With no arguments
        /// it returns the first row of the unfiltered result.
        /// </summary>
        public static UfiCodes SelectFirst(
                int? UfiCodesId = null,
                string Brand = null,
                string ProductNumber = null,
                string ProductDescription = null,
                string UfiCode = null 
                )
        {
            System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes
                ,new object[] 
                {
                UfiCodesId
                ,Brand
                ,ProductNumber
                ,ProductDescription
                ,UfiCode 
                });
            UfiCodes first = null;
            UfiCodes last = null;
            foreach (object[] arr in list)
            {
                if (last == null) 
                {
                   first = new UfiCodes();
                   last = first;
                }
                else
                {
                    last.Next = new UfiCodes();
                    last = last.Next;
                }
                last.IsNewRecord = false;
                last.Property.UfiCodesId = (int)arr[0];
                last.Property.Brand = (string)arr[1];
                last.Property.ProductNumber = (string)arr[2];
                last.Property.ProductDescription = (string)arr[3];
                last.Property.UfiCode = (string)arr[4];
            }
           // Gives null when nothing matched. Otherwise the first instance is returned with its
           // dirty flag cleared.
           if (first != null) first.NeedsCommit = false;
            if (first != null) return first;
            return null;
        }
        /// <summary>
        /// The caller's query must return the five columns in ColumnTypes order, and its
        /// placeholders receive the five values in the order listed below.
        /// </summary>
        public static System.Collections.Generic.List<UfiCodes> SelectWithQuery(
                string query,
                int? UfiCodesId = null,
                string Brand = null,
                string ProductNumber = null,
                string ProductDescription = null,
                string UfiCode = null 
                )
        {
            System.Collections.Generic.List<object[]> list = Manager.Select(query, ColumnTypes
                ,new object[] 
                {
                UfiCodesId
                ,Brand
                ,ProductNumber
                ,ProductDescription
                ,UfiCode 
                });
            UfiCodes first = null;
            UfiCodes last = null;
            foreach (object[] arr in list)
            {
                if (last == null) 
                {
                   first = new UfiCodes();
                   last = first;
                }
                else
                {
                    last.Next = new UfiCodes();
                    last = last.Next;
                }
                last.IsNewRecord = false;
                last.Property.UfiCodesId = (int)arr[0];
                last.Property.Brand = (string)arr[1];
                last.Property.ProductNumber = (string)arr[2];
                last.Property.ProductDescription = (string)arr[3];
                last.Property.UfiCode = (string)arr[4];
            }
            System.Collections.Generic.List<UfiCodes> returnList = new System.Collections.Generic.List<UfiCodes>();
            while (first!=null)
            {
                first.NeedsCommit = false;
                returnList.Add(first);
                first = first.Next;
            }    
            return returnList;
        }
        
        
        /// <summary>
        ///  Structure used to hold parameters the for UfiCodes.Select()
        /// </summary>
        public class SelectParams
        {
            /// <summary>
            /// All fields start null, so any field left unset does not filter.
            /// </summary>
            public int? UfiCodesId = null;
            public string Brand = null;
            public string ProductNumber = null;
            public string ProductDescription = null;
            public string UfiCode = null;
        }
        #endregion
        #region Delete
        /// <summary>
        /// A null value removes its condition, so running it with all five values null matches
        /// every row in UfiCodes.
        /// </summary>
        internal const string DeleteQuery = @"
DELETE FROM [UfiCodes] WHERE
({0} is null OR [UfiCodesId] = {0})
 AND ({1} is null OR [Brand] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [ProductDescription] = {3})
 AND ({4} is null OR [UfiCode] = {4})
";
        #endregion
        #region Insert
        /// <summary>
        /// The key column is not listed, so {0} to {3} are Brand, ProductNumber, ProductDescription
        /// and UfiCode. That is one place lower than their numbers in SelectQuery.
        /// </summary>
        internal const string InsertQuery = @"
INSERT INTO [UfiCodes]
([Brand]
,[ProductNumber]
,[ProductDescription]
,[UfiCode])
VALUES
(
{0}
,{1}
,{2}
,{3}
)

";
        #endregion
        #region Update
        /// <summary>
        /// The key is placeholder {0} and is used only in the WHERE clause, while {1} to {4} set
        /// the four columns. The numbering matches SelectQuery, so one array in that order fits
        /// both statements.
        /// </summary>
        internal const string UpdateQuery = @"
UPDATE [UfiCodes] SET
[Brand] = {1}
,[ProductNumber] = {2}
,[ProductDescription] = {3}
,[UfiCode] = {4}
WHERE
([UfiCodesId] = {0})
";
        #endregion

        #region Properties
        /// <summary>
        /// Created empty on first read. It is NonSerialized, so it is rebuilt empty after
        /// deserialization.
        /// </summary>
        public System.Collections.Generic.List<UfiCodes> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new System.Collections.Generic.List<UfiCodes>();
                return Property.Items;
            }
        }
        /// <summary>
        /// A view over the Items list object, created once and rebuilt lazily after
        /// deserialization.
        /// </summary>
        public Equin.ApplicationFramework.BindingListView<UfiCodes> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<UfiCodes>(
                      Items);
                return Property.BindingListItems;
            }
        }

        public int? UfiCodesId
        {
            get
            {
                return Property.UfiCodesId;
            }
            set
            {
                // The record is marked dirty only when the key actually changes.
                if (Property.UfiCodesId != value) NeedsCommit = true;
                Property.UfiCodesId = value;
                // A null key marks the instance as new and any value marks it as stored. For
                // example, assigning 7 makes the instance count as the existing row 7.
                if (value == null) IsNewRecord = true;
                else IsNewRecord = false;
                OnPropertyChanged("UfiCodesId");
            }
        }
        public string Brand
        {
            get
            {
                return Property.Brand;
            }
            set
            {
                // Assigning the current value leaves NeedsCommit as it was, but OnPropertyChanged
                // is raised either way.
                if (Property.Brand != value) NeedsCommit = true;
                Property.Brand = value;
                OnPropertyChanged("Brand");
            }
        }
        public string ProductNumber
        {
            get
            {
                return Property.ProductNumber;
            }
            set
            {
                if (Property.ProductNumber != value) NeedsCommit = true;
                Property.ProductNumber = value;
                OnPropertyChanged("ProductNumber");
            }
        }
        public string ProductDescription
        {
            get
            {
                return Property.ProductDescription;
            }
            set
            {
                if (Property.ProductDescription != value) NeedsCommit = true;
                Property.ProductDescription = value;
                OnPropertyChanged("ProductDescription");
            }
        }
        public string UfiCode
        {
            get
            {
                return Property.UfiCode;
            }
            set
            {
                if (Property.UfiCode != value) NeedsCommit = true;
                Property.UfiCode = value;
                OnPropertyChanged("UfiCode");
            }
        }        
        #endregion
        #region Class implementation
        #region Properties Class
        /// <summary>
        /// Backing store for the public properties. The key starts null, the strings start empty,
        /// and the collection fields are skipped by serialization.
        /// </summary>
        [System.Serializable]
        class Properties
        {
            [System.NonSerialized]
            public System.Collections.Generic.List<UfiCodes> Items;
            [System.NonSerialized]
            public Equin.ApplicationFramework.BindingListView<UfiCodes> BindingListItems;

            public int? UfiCodesId = null;
            public string Brand = string.Empty;
            public string ProductNumber = string.Empty;
            public string ProductDescription = string.Empty;
            public string UfiCode = string.Empty;
        }
        #endregion
        #region Relations Class
        [System.Serializable]
        class Relations
        {
        }
        #endregion
        
        // Keep track of whether this instance has been added to the db
        private bool IsNewRecord = true;

        // If this is true and the user commits then try to write this record to the database.
        public bool NeedsCommit = true; 

        // For temporary list
        public UfiCodes Next = null;

        // store the above properties and relations
        private Properties Property = new Properties();
        private Relations Relation = new Relations();

        // used to prevent recursively updating db
        private bool Committing = false; 
        #endregion
    }
    #endregion
    }
}
