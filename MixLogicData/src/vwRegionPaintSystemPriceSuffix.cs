/*
 * Maps records with a region, paint system, price suffix, unit of measure, price break and margin
 * to objects that track their own unsaved changes. The static Select, SelectFirst, SelectWithQuery
 * and SelectOne methods pass filter values and ColumnTypes to Manager.Select. They turn each
 * returned object[] row into an instance by writing straight into its private Properties holder,
 * then clear NeedsCommit so freshly read rows count as unchanged. Property setters mark
 * NeedsCommit and raise change notifications; Commit then trims the text fields and calls the
 * static Update or Insert, depending on IsNewRecord. Items and BindingListItems give each instance
 * a lazily built child list and a bindable view over it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Equin.ApplicationFramework;

using MVC;

namespace MixLogicData
{
    public partial class Manager
    {
        public partial class vwRegionPaintSystemPriceSuffix : Model, IvwRegionPaintSystemPriceSuffix
        {
            #region Set impl
            /// <summary>
            /// Created on first read and kept in Property, so every later read returns the same
            /// list; Properties marks it NonSerialized, so it is left out when the record is
            /// serialized.
            /// </summary>
            public List<vwRegionPaintSystemPriceSuffix> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<vwRegionPaintSystemPriceSuffix>();
                    return Property.Items;
                }
            }
            #endregion Set

            #region Equin BindingListView impl
            /// <summary>
            /// Built over the list that Items returns on first read and then cached, so the view
            /// and Items work on the same list object.
            /// </summary>
            public BindingListView<vwRegionPaintSystemPriceSuffix> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<vwRegionPaintSystemPriceSuffix>(Items);
                    return Property.BindingListItems;
                }
            }
            #endregion Equin BindingListView impl

            #region Get/Set impl
            public System.Int32? vwRegionPaintSystemPriceSuffixId
            {
                get
                {
                    return Property.vwRegionPaintSystemPriceSuffixId;
                }
                set
                {
                    // Only a real change marks the record dirty; assigning the same value leaves
                    // NeedsCommit as it is, but the notification below is raised either way.
                    if (Property.vwRegionPaintSystemPriceSuffixId != value)
                        NeedsCommit = true;
                    Property.vwRegionPaintSystemPriceSuffixId = value;
                    // The key decides what Commit does: a null id makes the next Commit insert,
                    // and any non-null id makes it update. For example, setting 42 on a new object
                    // turns its next Commit into an Update of row 42.
                    IsNewRecord = value == null;
                    OnPropertyChanged("vwRegionPaintSystemPriceSuffixId");
                }
            }

            public string RegionName
            {
                get
                {
                    return Property.RegionName;
                }
                set
                {
                    // string != compares contents, so assigning an equal string that is a
                    // different instance does not mark the record dirty.
                    if (Property.RegionName != value)
                        NeedsCommit = true;
                    Property.RegionName = value;
                    OnPropertyChanged("RegionName");
                }
            }

            public string PaintSystemNumber
            {
                get
                {
                    return Property.PaintSystemNumber;
                }
                set
                {
                    if (Property.PaintSystemNumber != value)
                        NeedsCommit = true;
                    Property.PaintSystemNumber = value;
                    OnPropertyChanged("PaintSystemNumber");
                }
            }

            public string PaintSystemShortDescription
            {
                get
                {
                    return Property.PaintSystemShortDescription;
                }
                set
                {
                    if (Property.PaintSystemShortDescription != value)
                        NeedsCommit = true;
                    Property.PaintSystemShortDescription = value;
                    OnPropertyChanged("PaintSystemShortDescription");
                }
            }

            public string PriceSuffix
            {
                get
                {
                    return Property.PriceSuffix;
                }
                set
                {
                    if (Property.PriceSuffix != value)
                        NeedsCommit = true;
                    Property.PriceSuffix = value;
                    OnPropertyChanged("PriceSuffix");
                }
            }

            public string UnitOfMeasure
            {
                get
                {
                    return Property.UnitOfMeasure;
                }
                set
                {
                    if (Property.UnitOfMeasure != value)
                        NeedsCommit = true;
                    Property.UnitOfMeasure = value;
                    OnPropertyChanged("UnitOfMeasure");
                }
            }

            public System.Decimal? PriceBreak
            {
                get
                {
                    return Property.PriceBreak;
                }
                set
                {
                    // Nullable comparison: null against 0 counts as a change, while null against
                    // null does not.
                    if (Property.PriceBreak != value)
                        NeedsCommit = true;
                    Property.PriceBreak = value;
                    OnPropertyChanged("PriceBreak");
                }
            }

            public System.Decimal? Margin
            {
                get
                {
                    return Property.Margin;
                }
                set
                {
                    if (Property.Margin != value)
                        NeedsCommit = true;
                    Property.Margin = value;
                    OnPropertyChanged("Margin");
                }
            }
            #endregion Get/Set

            #region Booleans
            /// <summary>
            /// Starts true so an object built by either constructor is inserted on its first
            /// Commit; the Select methods set it false on loaded rows, and the id setter recomputes
            /// it.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true so a new object always has something to commit; it is a public field, so
            /// code outside the class can set or clear it directly.
            /// </summary>
            public bool NeedsCommit = true;
            #endregion Booleans

            #region Append impl
            /// <summary>
            /// Links instances while a Select method reads rows; the chain is left in place after
            /// the rows are copied into the returned list.
            /// </summary>
            public vwRegionPaintSystemPriceSuffix Next = null;
            #endregion Append impl
            #region Constructors

            /// <summary>
            /// A call to new vwRegionPaintSystemPriceSuffix() binds here rather than to the
            /// all-optional overload, because C# prefers the candidate that needs no defaulted
            /// arguments; fields keep the Properties defaults.
            /// </summary>
            public vwRegionPaintSystemPriceSuffix()
            {
            }

            /// <summary>
            /// Writes Property directly, so no PropertyChanged events fire and NeedsCommit stays at
            /// its initial true; the id stays null, so Commit treats the object as a new record.
            /// </summary>
            public vwRegionPaintSystemPriceSuffix
            (
                string RegionName = "",
                string PaintSystemNumber = "",
                string PaintSystemShortDescription = "",
                string PriceSuffix = "",
                string UnitOfMeasure = "",
                decimal? PriceBreak = null,
                decimal? Margin = null
            )
            {
                Property.RegionName = RegionName;
                Property.PaintSystemNumber = PaintSystemNumber;
                Property.PaintSystemShortDescription = PaintSystemShortDescription;
                Property.PriceSuffix = PriceSuffix;
                Property.UnitOfMeasure = UnitOfMeasure;
                Property.PriceBreak = PriceBreak;
                Property.Margin = Margin;
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// Holds every row value behind the public properties; the Select methods write here
            /// directly to bypass change tracking.
            /// </summary>
            [Serializable]
            private class Properties
            {
                #region Protected
                /// <summary>
                /// Excluded from serialization so a serialized record carries only its column
                /// values.
                /// </summary>
                [NonSerialized] public List<vwRegionPaintSystemPriceSuffix> Items = null;
                [NonSerialized] public BindingListView<vwRegionPaintSystemPriceSuffix> BindingListItems = null;
                public System.Int32? vwRegionPaintSystemPriceSuffixId = null;
                public string RegionName = "";
                public string PaintSystemNumber = "";
                public string PaintSystemShortDescription = "";
                public string PriceSuffix = "";
                public string UnitOfMeasure = "";
                public System.Decimal? PriceBreak = null;
                public System.Decimal? Margin = null;
                #endregion Protected
            }

            private Properties Property = new Properties();
            #endregion Properties

            #region Relationships
            [Serializable]
            private class Relations
            {
            }
            private Relations Relation = new Relations();
            #endregion Relationships

            #region Select
            public static List<vwRegionPaintSystemPriceSuffix> Select
            (
                SelectParams sp
            )
            {
                // Unpacks the parameter object into locals in the argument order Manager.Select is
                // called with below.
                System.Int32? vwRegionPaintSystemPriceSuffixId = sp.vwRegionPaintSystemPriceSuffixId;
                string RegionName = sp.RegionName;
                string PaintSystemNumber = sp.PaintSystemNumber;
                string PaintSystemShortDescription = sp.PaintSystemShortDescription;
                string PriceSuffix = sp.PriceSuffix;
                string UnitOfMeasure = sp.UnitOfMeasure;
                System.Decimal? PriceBreak = sp.PriceBreak;
                System.Decimal? Margin = sp.Margin;

                // Arguments follow column order: the id first, then the five strings, then the two
                // decimals, the same order as ColumnTypes and as the row indexes read below.
                List<object[]> rows
                    = Manager.Select
                    (
                        SelectQuery,
                        ColumnTypes,
                        vwRegionPaintSystemPriceSuffixId,
                        RegionName,
                        PaintSystemNumber,
                        PaintSystemShortDescription,
                        PriceSuffix,
                        UnitOfMeasure,
                        PriceBreak,
                        Margin
                    );
                vwRegionPaintSystemPriceSuffix first = null;
                vwRegionPaintSystemPriceSuffix last = null;
                // Rows are chained through Next rather than added to a list at once; the first row
                // creates the head, and each later row is appended after last.
                foreach (object[] row in rows)
                {
                    if (last == null)
                    {
                        first = new vwRegionPaintSystemPriceSuffix();
                        last = first;
                    }
                    else
                    {
                        last.Next = new vwRegionPaintSystemPriceSuffix();
                        last = last.Next;
                    }
                    // Values go into Property, not through the setters, so loading raises no
                    // notifications and does not recompute IsNewRecord; NeedsCommit is cleared in
                    // the loop below.
                    last.IsNewRecord = false;
                    // Each cast requires the row element to be null or a boxed value of exactly
                    // the matching type; any other type, such as a boxed long in row[0], throws
                    // InvalidCastException.
                    last.Property.vwRegionPaintSystemPriceSuffixId = (int?)row[0];
                    last.Property.RegionName = (string)row[1];
                    last.Property.PaintSystemNumber = (string)row[2];
                    last.Property.PaintSystemShortDescription = (string)row[3];
                    last.Property.PriceSuffix = (string)row[4];
                    last.Property.UnitOfMeasure = (string)row[5];
                    last.Property.PriceBreak = (decimal?)row[6];
                    last.Property.Margin = (decimal?)row[7];
                }

                List<vwRegionPaintSystemPriceSuffix> list = new List<vwRegionPaintSystemPriceSuffix>();
                // Walks the chain from the head, clearing NeedsCommit on each row and collecting
                // it; zero rows give an empty list, never null.
                while (first != null)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                    first = first.Next;
                }

                return list;
            }
            #endregion Select

            #region SelectFirst
            public static vwRegionPaintSystemPriceSuffix SelectFirst
            (
                System.Int32? vwRegionPaintSystemPriceSuffixId = null,
                string RegionName = null,
                string PaintSystemNumber = null,
                string PaintSystemShortDescription = null,
                string PriceSuffix = null,
                string UnitOfMeasure = null,
                System.Decimal? PriceBreak = null,
                System.Decimal? Margin = null
            )
            {
                // Same argument order as Select; parameters left at their null defaults are passed
                // on as null.
                List<object[]> rows
                    = Manager.Select
                    (
                        SelectQuery,
                        ColumnTypes,
                        vwRegionPaintSystemPriceSuffixId,
                        RegionName,
                        PaintSystemNumber,
                        PaintSystemShortDescription,
                        PriceSuffix,
                        UnitOfMeasure,
                        PriceBreak,
                        Margin
                    );
                vwRegionPaintSystemPriceSuffix first = null;
                vwRegionPaintSystemPriceSuffix last = null;
                // Every matching row is still built and chained, even though only the head is
                // returned.
                foreach (object[] row in rows)
                {
                    if (last == null)
                    {
                        first = new vwRegionPaintSystemPriceSuffix();
                        last = first;
                    }
                    else
                    {
                        last.Next = new vwRegionPaintSystemPriceSuffix();
                        last = last.Next;
                    }
                    last.IsNewRecord = false;
                    last.Property.vwRegionPaintSystemPriceSuffixId = (int?)row[0];
                    last.Property.RegionName = (string)row[1];
                    last.Property.PaintSystemNumber = (string)row[2];
                    last.Property.PaintSystemShortDescription = (string)row[3];
                    last.Property.PriceSuffix = (string)row[4];
                    last.Property.UnitOfMeasure = (string)row[5];
                    last.Property.PriceBreak = (decimal?)row[6];
                    last.Property.Margin = (decimal?)row[7];
                }

                // Only the head is marked clean; later rows reachable through its Next keep
                // NeedsCommit true.
                if (first != null)
                    first.NeedsCommit = false;

                // Returns null when no row came back.
                return first ?? null;
            }
            #endregion SelectFirst

            #region SelectWithQuery
            /// <summary>
            /// The caller's query replaces SelectQuery but is read with the same ColumnTypes and
            /// indexes, so it must return eight columns in the order id, RegionName,
            /// PaintSystemNumber, PaintSystemShortDescription, PriceSuffix, UnitOfMeasure,
            /// PriceBreak, Margin.
            /// </summary>
            public static List<vwRegionPaintSystemPriceSuffix> SelectWithQuery
            (
                string query,
                System.Int32? vwRegionPaintSystemPriceSuffixId = null,
                string RegionName = null,
                string PaintSystemNumber = null,
                string PaintSystemShortDescription = null,
                string PriceSuffix = null,
                string UnitOfMeasure = null,
                System.Decimal? PriceBreak = null,
                System.Decimal? Margin = null
            )
            {
                List<object[]> rows
                    = Manager.Select
                    (
                        query,
                        ColumnTypes,
                        vwRegionPaintSystemPriceSuffixId,
                        RegionName,
                        PaintSystemNumber,
                        PaintSystemShortDescription,
                        PriceSuffix,
                        UnitOfMeasure,
                        PriceBreak,
                        Margin
                    );
                vwRegionPaintSystemPriceSuffix first = null;
                vwRegionPaintSystemPriceSuffix last = null;
                foreach (object[] row in rows)
                {
                    if (last == null)
                    {
                        first = new vwRegionPaintSystemPriceSuffix();
                        last = first;
                    }
                    else
                    {
                        last.Next = new vwRegionPaintSystemPriceSuffix();
                        last = last.Next;
                    }
                    last.IsNewRecord = false;
                    last.Property.vwRegionPaintSystemPriceSuffixId = (int?)row[0];
                    last.Property.RegionName = (string)row[1];
                    last.Property.PaintSystemNumber = (string)row[2];
                    last.Property.PaintSystemShortDescription = (string)row[3];
                    last.Property.PriceSuffix = (string)row[4];
                    last.Property.UnitOfMeasure = (string)row[5];
                    last.Property.PriceBreak = (decimal?)row[6];
                    last.Property.Margin = (decimal?)row[7];
                }

                List<vwRegionPaintSystemPriceSuffix> list = new List<vwRegionPaintSystemPriceSuffix>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                    first = first.Next;
                }

                return list;
            }
            #endregion SelectWithQuery

            #region SelectOne
            public static vwRegionPaintSystemPriceSuffix SelectOne
            (
                System.Int32 vwRegionPaintSystemPriceSuffixId
            )
            {
                // Passes the id and null for all seven other filters.
                List<object[]> rows
                    = Manager.Select
                    (
                        SelectQuery,
                        ColumnTypes,
                        vwRegionPaintSystemPriceSuffixId,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null
                    );
                vwRegionPaintSystemPriceSuffix first = null;
                vwRegionPaintSystemPriceSuffix last = null;
                foreach (object[] row in rows)
                {
                    if (last == null)
                    {
                        first = new vwRegionPaintSystemPriceSuffix();
                        last = first;
                    }
                    else
                    {
                        last.Next = new vwRegionPaintSystemPriceSuffix();
                        last = last.Next;
                    }
                    last.IsNewRecord = false;
                    last.Property.vwRegionPaintSystemPriceSuffixId = (int?)row[0];
                    last.Property.RegionName = (string)row[1];
                    last.Property.PaintSystemNumber = (string)row[2];
                    last.Property.PaintSystemShortDescription = (string)row[3];
                    last.Property.PriceSuffix = (string)row[4];
                    last.Property.UnitOfMeasure = (string)row[5];
                    last.Property.PriceBreak = (decimal?)row[6];
                    last.Property.Margin = (decimal?)row[7];
                }

                if (first != null)
                    first.NeedsCommit = false;

                // If several rows come back, the first in result order is returned; no rows gives
                // null.
                return first;
            }
            #endregion SelectOne

            #region Delete
            public static int Delete
            (
                System.Int32? vwRegionPaintSystemPriceSuffixId = null,
                string RegionName = null,
                string PaintSystemNumber = null,
                string PaintSystemShortDescription = null,
                string PriceSuffix = null,
                string UnitOfMeasure = null,
                System.Decimal? PriceBreak = null,
                System.Decimal? Margin = null
            )
            {
                // Hands the filters to Manager.Delete with DeleteQuery and returns its int result
                // unchanged.
                return
                    Manager.Delete
                    (
                        DeleteQuery,
                        vwRegionPaintSystemPriceSuffixId,
                        RegionName,
                        PaintSystemNumber,
                        PaintSystemShortDescription,
                        PriceSuffix,
                        UnitOfMeasure,
                        PriceBreak,
                        Margin
                    );
            }
            #endregion Delete

            #region Insert
            public static int Insert
            (
                string RegionName = null,
                string PaintSystemNumber = null,
                string PaintSystemShortDescription = null,
                string PriceSuffix = null,
                string UnitOfMeasure = null,
                System.Decimal? PriceBreak = null,
                System.Decimal? Margin = null
            )
            {
                // The id is not a parameter; Commit stores the returned int as the new record's
                // id.
                return
                    Manager.Insert
                    (
                        InsertQuery,
                        RegionName,
                        PaintSystemNumber,
                        PaintSystemShortDescription,
                        PriceSuffix,
                        UnitOfMeasure,
                        PriceBreak,
                        Margin
                    );
            }
            #endregion Insert

            #region Update
            public static int Update
            (
                System.Int32? vwRegionPaintSystemPriceSuffixId = null,
                string RegionName = null,
                string PaintSystemNumber = null,
                string PaintSystemShortDescription = null,
                string PriceSuffix = null,
                string UnitOfMeasure = null,
                System.Decimal? PriceBreak = null,
                System.Decimal? Margin = null
            )
            {
                // Returns the int from Manager.Update; Commit discards it.
                return
                    Manager.Update
                    (
                        UpdateQuery,
                        vwRegionPaintSystemPriceSuffixId,
                        RegionName,
                        PaintSystemNumber,
                        PaintSystemShortDescription,
                        PriceSuffix,
                        UnitOfMeasure,
                        PriceBreak,
                        Margin
                    );
            }
            #endregion Update

            #region Commit
            /// <summary>
            /// Guards against re-entry: the setters used during Commit raise PropertyChanged, and a
            /// handler that calls Commit again returns at once instead of writing a second time.
            /// </summary>
            bool Committing = false;
            public void Commit()
            {
                if (Committing)
                    return;
                // An existing record with no changes is skipped; a new record is always written,
                // even when NeedsCommit is false.
                if (!IsNewRecord)
                    if (!NeedsCommit)
                        return;
                // Cleared before the write so that changes made during the save can set it again;
                // the catch block restores it if the save throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                #region Text handling
                // Text fields are normalized through their setters: null becomes empty, and
                // anything over 50 characters keeps only its first 50, so a 60-character name is
                // cut to characters 0 through 49. Any value changed here sets NeedsCommit again
                // and raises PropertyChanged.
                if (RegionName == null)
                    RegionName = String.Empty;
                if (RegionName != null)
                    if (RegionName.Length > 50)
                        RegionName = RegionName.Substring(0, 50);
                if (PaintSystemNumber == null)
                    PaintSystemNumber = String.Empty;
                if (PaintSystemNumber != null)
                    if (PaintSystemNumber.Length > 50)
                        PaintSystemNumber = PaintSystemNumber.Substring(0, 50);
                if (PaintSystemShortDescription == null)
                    PaintSystemShortDescription = String.Empty;
                if (PaintSystemShortDescription != null)
                    if (PaintSystemShortDescription.Length > 50)
                        PaintSystemShortDescription = PaintSystemShortDescription.Substring(0, 50);
                if (PriceSuffix == null)
                    PriceSuffix = String.Empty;
                if (PriceSuffix != null)
                    if (PriceSuffix.Length > 50)
                        PriceSuffix = PriceSuffix.Substring(0, 50);
                if (UnitOfMeasure == null)
                    UnitOfMeasure = String.Empty;
                if (UnitOfMeasure != null)
                    if (UnitOfMeasure.Length > 50)
                        UnitOfMeasure = UnitOfMeasure.Substring(0, 50);
                #endregion fix string lengths
                // IsNewRecord picks the statement: false updates the row by its id, and true
                // inserts the fields and takes the returned int as the id.
                if (!IsNewRecord)
                {
                    Update
                    (
                        vwRegionPaintSystemPriceSuffixId,
RegionName,
PaintSystemNumber,
PaintSystemShortDescription,
PriceSuffix,
UnitOfMeasure,
PriceBreak,
Margin
                    );
                }
                else
                {
                    // Written to Property directly, so the id setter does not run; IsNewRecord is
                    // set explicitly below, and no notification fires for the id.
                    Property.vwRegionPaintSystemPriceSuffixId
                    =
                    Insert
                    (
RegionName,
PaintSystemNumber,
PaintSystemShortDescription,
PriceSuffix,
UnitOfMeasure,
PriceBreak,
Margin
                    );
                    IsNewRecord = false;
                }

                }
                catch
                {
                    // A failed save restores the dirty flag before the exception is rethrown, so
                    // the record can be committed again.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Reset in finally so that a thrown exception does not block later commits of
                    // this record.
                    Committing = false;
                }
            }
            #endregion Commit

            /// <summary>
            /// One entry per column in row-index order, passed to every Manager.Select call; the
            /// first entry is Int32, while the readers cast row[0] to int?, which unboxing accepts.
            /// </summary>
            static
            #region ColumnTypes
            Type[] ColumnTypes = new Type[]
            {
                typeof(System.Int32),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(System.Decimal?),
                typeof(System.Decimal?)
            };
            #endregion ColumnTypes

            #region Select
            /// <summary>
            /// Filter bag for Select; each field defaults to null and is forwarded as the matching
            /// argument in column order.
            /// </summary>
            public class SelectParams
            {
                public System.Int32? vwRegionPaintSystemPriceSuffixId = null;
                public string RegionName = null;
                public string PaintSystemNumber = null;
                public string PaintSystemShortDescription = null;
                public string PriceSuffix = null;
                public string UnitOfMeasure = null;
                public System.Decimal? PriceBreak = null;
                public System.Decimal? Margin = null;
            }
            #endregion
        }
    }
}
