/*
 * Maps rows of the ColorsSW table to ColorsSW model objects and writes changes back. The static
 * Select methods pass filter values with the query text and ColumnTypes to Manager.Select, then
 * turn each returned object array into an instance marked as stored and clean. Property setters
 * mark an instance dirty through NeedsCommit. Whether ColorsSWId is null decides if Commit inserts
 * or updates, and Commit calls the static Insert or Update. After an insert, the int that Insert
 * returns is kept as the instance's key.
 */
namespace MixLogicData
{
    public partial class Manager
    {
    #region ColorsSW Class
    /// <summary>
    ///  Class representing ColorsSW
    /// </summary>
    [System.Serializable]
    public class ColorsSW : MVC.Model, Manager.IColorsSW
    {
        #region Constructors
        /// <summary>
        /// Leaves every field at its initializer: the key is null, IsNewRecord is true and
        /// NeedsCommit is true, so the first Commit on such an instance inserts a row.
        /// </summary>
        public ColorsSW() : base()
        {
        }
        /// <summary>
        ///  Instantiate an instance of ColorsSW
        /// </summary>
        public ColorsSW
        (
              int ColorId = 0,
              string ColorCode = "",
              string ColorName = "" 
       ) : base()
        {
            // Values go straight into Property and bypass the setters, so no change notice is
            // raised and the instance stays new and dirty. With the defaults, ColorId is stored as
            // 0, not null.
            Property.ColorId = ColorId;
            Property.ColorCode = ColorCode;
            Property.ColorName = ColorName;
        }
        #endregion
        #region Select
        internal const string IdsQuery = @"
SELECT
ColorsSWId
FROM
[ColorsSW]
WHERE
(({0} is null OR [ColorId] = {0})
 AND ({1} is null OR [ColorCode] = {1})
 AND ({2} is null OR [ColorName] = {2})
";
        /// <summary>
        ///  Return a List of instances of ColorsSW 
        ///  based on a set of optional parameters.
        /// </summary>
        internal const string SelectQuery = @"
SELECT
[ColorId]
,[ColorCode]
,[ColorName]
,[ColorsSWId]

FROM
[ColorsSW]
WHERE
({0} is null OR [ColorId] = {0})
 AND ({1} is null OR [ColorCode] = {1})
 AND ({2} is null OR [ColorName] = {2})
 AND ({3} is null OR [ColorsSWId] = {3})
";
        /// <summary>
        /// Gives the type of each result column by position and must follow the SELECT order
        /// ColorId, ColorCode, ColorName, ColorsSWId. Every loop below reads arr[0] to arr[3] in
        /// that same order, so changing the column order means changing the query, this array and
        /// the casts together.
        /// </summary>
        static System.Type[] ColumnTypes = new System.Type[]
            {
            typeof(int)
            ,typeof(string)
            ,typeof(string)
            ,typeof(int)
            };
        /// <summary>
        /// Each null field of sp removes its condition, because "{n} is null OR ..." is then true.
        /// For example, new SelectParams { ColorCode = "X" } leaves only the ColorCode = 'X' test,
        /// and an untouched SelectParams matches every row.
        /// </summary>
        public static System.Collections.Generic.List<ColorsSW> Select(ColorsSW.SelectParams sp)
        {
            var _ColorId = sp.ColorId;
            var _ColorCode = sp.ColorCode;
            var _ColorName = sp.ColorName;
            var _ColorsSWId = sp.ColorsSWId;
            // The position of each value in the array lines up with the numbered placeholder in
            // SelectQuery: {0} ColorId, {1} ColorCode, {2} ColorName, {3} ColorsSWId.
            System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes
                , new object[]
                {
                    _ColorId
                    ,_ColorCode
                    ,_ColorName
                    ,_ColorsSWId
                }
            );
            // Rows are first chained through Next and then copied into a List, with first as the
            // head of the chain and last as its tail.
            ColorsSW first = null;
            ColorsSW last = null;
            foreach (object[] arr in list)
            {
                if (last == null) 
                {
                   first = new ColorsSW();
                   last = first;
                }
                else
                {
                    last.Next = new ColorsSW();
                    last = last.Next;
                }
                // A loaded row counts as stored, so a later Commit updates it rather than
                // inserting. Fields are written to Property directly, which raises no change
                // notice and does not touch NeedsCommit.
                last.IsNewRecord = false;
                last.Property.ColorId = (int)arr[0];
                last.Property.ColorCode = (string)arr[1];
                last.Property.ColorName = (string)arr[2];
                last.Property.ColorsSWId = (int)arr[3];
            }
            System.Collections.Generic.List<ColorsSW> returnList = new System.Collections.Generic.List<ColorsSW>();
            while (first!=null)
            {
                // NeedsCommit is still true from its field initializer, so it is cleared here.
                // Otherwise a Commit on an unchanged loaded row would write it back.
                first.NeedsCommit = false;
                returnList.Add(first);
                first = first.Next;
            }    
            return returnList;
        }

        public static ColorsSW SelectFirst(
                int? ColorsSWId = null,
                string RegionName = null,
                string PaintSystemNumber = null,
                string PaintSystemShortDescription = null,
                string PriceSuffix = null,
                string Size = null,
                decimal? PriceBreak = null 
                )
        {
            System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes
                ,new object[] 
                {
                ColorsSWId
                ,RegionName
                ,PaintSystemNumber
                ,PaintSystemShortDescription
                ,PriceSuffix
                ,Size
                ,PriceBreak 
                });
            ColorsSW first = null;
            ColorsSW last = null;
            foreach (object[] arr in list)
            {
                if (last == null) 
                {
                   first = new ColorsSW();
                   last = first;
                }
                else
                {
                    last.Next = new ColorsSW();
                    last = last.Next;
                }
                last.IsNewRecord = false;
                last.Property.ColorId = (int)arr[0];
                last.Property.ColorCode = (string)arr[1];
                last.Property.ColorName = (string)arr[2];
                last.Property.ColorsSWId = (int)arr[3];
            }
           // Only the head of the chain is returned, as a clean instance, and null comes back when
           // no row matched.
           if (first != null) first.NeedsCommit = false;
            if (first != null) return first;
            return null;
        }
        /// <summary>
        /// The caller's query must return the four columns in ColumnTypes order, because each row
        /// is read by position and cast to those types.
        /// </summary>
        public static System.Collections.Generic.List<ColorsSW> SelectWithQuery(
                string query,
                int? ColorsSWId = null,
                string RegionName = null,
                string PaintSystemNumber = null,
                string PaintSystemShortDescription = null,
                string PriceSuffix = null,
                string UnitOfMeasure = null,
                decimal? PriceBreak = null 
                )
        {
            System.Collections.Generic.List<object[]> list = Manager.Select(query, ColumnTypes
                ,new object[] 
                {
                ColorsSWId
                ,RegionName
                ,PaintSystemNumber
                ,PaintSystemShortDescription
                ,PriceSuffix
                ,UnitOfMeasure
                ,PriceBreak 
                });
            ColorsSW first = null;
            ColorsSW last = null;
            foreach (object[] arr in list)
            {
                if (last == null) 
                {
                   first = new ColorsSW();
                   last = first;
                }
                else
                {
                    last.Next = new ColorsSW();
                    last = last.Next;
                }
                last.IsNewRecord = false;
                last.Property.ColorId = (int)arr[0];
                last.Property.ColorCode = (string)arr[1];
                last.Property.ColorName = (string)arr[2];
                last.Property.ColorsSWId = (int)arr[3];
            }
            System.Collections.Generic.List<ColorsSW> returnList = new System.Collections.Generic.List<ColorsSW>();
            while (first!=null)
            {
                first.NeedsCommit = false;
                returnList.Add(first);
                first = first.Next;
            }    
            return returnList;
        }
        /// <summary>
        ///  Return instance of ColorsSW based on 
        ///  the primary key fields.
        /// </summary>
        public static ColorsSW SelectOne(int ColorsSWId)
        {
            System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes
                ,new object[] 
                {
                null
                ,null
                ,null
                ,ColorsSWId
                ,null 
                });
            ColorsSW first = null;
            ColorsSW last = null;
            foreach (object[] arr in list)
            {
                if (last == null) 
                {
                   first = new ColorsSW();
                   last = first;
                }
                else
                {
                    last.Next = new ColorsSW();
                    last = last.Next;
                }
                last.IsNewRecord = false;
                last.Property.ColorId = (int)arr[0];
                last.Property.ColorCode = (string)arr[1];
                last.Property.ColorName = (string)arr[2];
                last.Property.ColorsSWId = (int)arr[3];
            }    
            // When several rows match, only the first is returned, and the other instances built
            // in the loop are dropped. An empty result gives null.
            if (first != null) first.NeedsCommit = false;
            return first;
        }

        
        /// <summary>
        ///  Structure used to hold parameters the for ColorsSW.Select()
        /// </summary>
        public class SelectParams
        {
            /// <summary>
            /// All fields start null, so a field that is left unset does not filter the Select.
            /// </summary>
            public int? ColorId = null;
            public string ColorCode = null;
            public string ColorName = null;
            public int? ColorsSWId = null;
        }
        #endregion
        #region Delete
        /// <summary>
        ///  Delete records from the database.
        ///  Any field=null will be skipped (not part of the 
        ///  lookup criteria) unless the field is the primary key.
        /// </summary>
        public static int Delete
        (
                int? ColorId = null,
                string ColorCode = null,
                string ColorName = null 
       )
        {
            // A null argument removes its condition. Called with all three arguments null, every
            // condition holds and every row in ColorsSW is deleted. The int from Manager.Delete is
            // passed back unchanged.
            return Manager.Delete(DeleteQuery
                  ,new object[] 
                {
                ColorId
                ,ColorCode
                ,ColorName 
                });
        }
        internal const string DeleteQuery = @"
DELETE FROM [ColorsSW] WHERE
({0} is null OR [ColorId] = {0})
 AND ({1} is null OR [ColorCode] = {1})
 AND ({2} is null OR [ColorName] = {2}) 
";
        #endregion
        #region Insert
        /// <summary>
        ///  Insert a row into ColorsSW
        /// </summary>
        public static int Insert
        (
                int? ColorId 
                , string ColorCode = null
                , string ColorName = null 
       )
        {
            // The column list has no ColorsSWId. Commit keeps the int returned here as the new
            // row's key.
            return Manager.Insert(InsertQuery
                  ,new object[] 
                {
                ColorId
                ,ColorCode
                ,ColorName 
                });
        }
        internal const string InsertQuery = @"
INSERT INTO [ColorsSW]
( [ColorId],
  [ColorCode],
  [ColorName])
VALUES
(
{0}
,{1}
,{2}
)

";
        #endregion
        #region Update
        /// <summary>
        ///  Update a row in ColorsSW
        /// </summary>
        public static int Update
        (
                int? ColorId = null,
                string ColorCode = null,
                string ColorName = null,
                int? ColorsSWId = null 
       )
        {
            // Each of the three columns is set from its argument, with no skipping of nulls as
            // Delete does. The row is picked only by ColorsSWId, which is the fourth value and
            // fills placeholder {3} in the WHERE clause.
            return Manager.Update(UpdateQuery
                  ,new object[] 
                {
                ColorId
                ,ColorCode
                ,ColorName
                ,ColorsSWId 
                });
        }

        internal const string UpdateQuery = @"
UPDATE [ColorsSW] SET
[ColorId] = {0}
,[ColorCode] = {1}
,[ColorName] = {2}
WHERE
([ColorsSWId] = {3})
";
        #endregion

        #region Properties
        /// <summary>
        /// Created empty on first read. Property.Items is NonSerialized, so after deserialization
        /// it is null again and a new empty list is made on the next read.
        /// </summary>
        public System.Collections.Generic.List<ColorsSW> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new System.Collections.Generic.List<ColorsSW>();
                return Property.Items;
            }
        }
        /// <summary>
        /// A view built once over the Items list object. It is NonSerialized like Items and is
        /// rebuilt lazily after deserialization.
        /// </summary>
        public Equin.ApplicationFramework.BindingListView<ColorsSW> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<ColorsSW>(
                      Items);
                return Property.BindingListItems;
            }
        }

        public int? ColorsSWId
        {
            get
            {
                return Property.ColorsSWId;
            }
            set
            {
                // NeedsCommit is raised only when the value really changes. Assigning the current
                // value leaves the dirty flag as it was.
                if (Property.ColorsSWId != value) NeedsCommit = true;
                Property.ColorsSWId = value;
                // The key decides the Commit path. Setting ColorsSWId = 5 on a new instance makes
                // Commit update row 5, and setting it back to null makes Commit insert again.
                if (value == null) IsNewRecord = true;
                else IsNewRecord = false;
                OnPropertyChanged("ColorsSWId");
            }
        }
        public int? ColorId
        {
            get
            {
                return Property.ColorId;
            }
            set
            {
                if (Property.ColorId != value) NeedsCommit = true;
                Property.ColorId = value;
                // ColorId is not the key, so it does not change whether Commit inserts or updates.
                OnPropertyChanged("ColorId");
            }
        }
        public string ColorCode
        {
            get
            {
                return Property.ColorCode;
            }
            set
            {
                // As with the other setters, an unchanged value does not mark the record dirty,
                // but OnPropertyChanged is raised either way.
                if (Property.ColorCode != value) NeedsCommit = true;
                Property.ColorCode = value;
                OnPropertyChanged("ColorCode");
            }
        }
        public string ColorName
        {
            get
            {
                return Property.ColorName;
            }
            set
            {
                if (Property.ColorName != value) NeedsCommit = true;
                Property.ColorName = value;
                OnPropertyChanged("ColorName");
            }
        }        
        #endregion
        #region Class implementation
        #region Properties Class
        /// <summary>
        /// Backing store for all public properties. The keys start null, the strings start empty,
        /// and the two collection fields are skipped by serialization.
        /// </summary>
        [System.Serializable]
        class Properties
        {
            [System.NonSerialized]
            public System.Collections.Generic.List<ColorsSW> Items;
            [System.NonSerialized]
            public Equin.ApplicationFramework.BindingListView<ColorsSW> BindingListItems;

            public int? ColorsSWId = null;
            public int? ColorId = null;
            public string ColorCode = string.Empty;
            public string ColorName = string.Empty;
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
        public ColorsSW Next = null;

        // store the above properties and relations
        private Properties Property = new Properties();
        private Relations Relation = new Relations();

        // used to prevent recursively updating db
        private bool Committing = false; 

        /// <summary>
        ///  Write this instance of ColorsSW to the database unless
        ///  nothing has changed and we have already been saved.
        /// </summary>
        public void Commit()
        {
            // A call made while this instance is already committing returns at once, so the same
            // row is not written twice in a nested call.
            if (Committing) return;
            // New records are always written, and stored records are written only when dirty.
            if (!IsNewRecord && !NeedsCommit) return;
            // The dirty flag is cleared before the write. If the write throws, the record is
            // marked dirty again and Committing is cleared, so a later Commit retries.
            NeedsCommit = false;
            Committing = true;
            try
            {
            // Null strings become empty before writing. These assignments go through the setters,
            // so they raise change notices and set NeedsCommit.
            if (ColorCode == null) ColorCode = string.Empty;
            if (ColorName == null) ColorName = string.Empty;
            if (!IsNewRecord)
            {
                // ColorsSWId is passed last, so it fills {3} in the WHERE clause of UpdateQuery.
                Update(ColorId, ColorCode, ColorName, ColorsSWId);
            }
            else
            // Insert
            {
                // The key is written to Property directly, so no change notice is raised for it.
                // IsNewRecord is then cleared so the next Commit updates this row.
                Property.ColorsSWId = Insert(ColorId, ColorCode, ColorName);
                IsNewRecord = false;
                }
            }
            catch
            {
                // The record is marked dirty again before the exception is rethrown, so the caller
                // sees the failure and a later Commit retries the write.
                NeedsCommit = true;
                throw;
            }
            finally
            {
                // Runs on success and on failure, so a failed write does not leave the instance
                // blocked from committing.
                Committing = false;
            }
        }
        #endregion
    }
    #endregion
    }
}
