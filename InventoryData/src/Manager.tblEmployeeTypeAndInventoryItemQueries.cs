/*
 * Maps the tblEmployeeType table and the query text of tblInventoryItem to objects nested in
 * Manager. It uses SQL templates whose numbered placeholders carry filter or column values. The
 * static Select, SelectFirst, SelectWithQuery and SelectOne methods run a template through
 * Manager.Select and turn each returned row into an object, chaining the objects through Next
 * before handing them back. Column and relation setters raise NeedsCommit, and Commit uses it
 * together with IsNewRecord to run Update, Insert or nothing. Commit saves a cached account first,
 * then this row, then any loaded employee rows with the new key, while Delete calls
 * tblEmployee.Delete for each matching type id before running its own statement.
 */
using MVC;
using System;
using System.Collections.Generic;

namespace InventoryData
{
	public partial class Manager
	{
        /// <summary>
        /// One tblEmployeeType row: column values live in Property and loaded related objects live
        /// in Relation. Both holders are serializable so the record can be serialized, but the list
        /// and view caches are excluded.
        /// </summary>
        [Serializable]
		public class tblEmployeeType : Model, ItblEmployeeType
		{
            #region ColumnTypes
            /// <summary>
            /// Types of the four columns in SelectQuery order, handed to Manager.Select so each
            /// row's values at indices 0 to 3 line up with the casts in the Select methods.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] {
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(int),
            };
            #endregion
            #region Queries
            /// <summary>
            /// Returns only the keys of matching rows, and Delete uses it to find ids when no key
            /// is given. Each ({n} is null OR ...) test makes a null argument skip that column, so
            /// all nulls match every row.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
EmployeeTypeId
FROM
[tblEmployeeType]
WHERE
({0} is null OR [EmployeeTypeId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fEmployeeTypeDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";
            /// <summary>
            /// Same filter shape as IdsQuery, so with every argument null it deletes the whole
            /// table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblEmployeeType] WHERE
({0} is null OR [EmployeeTypeId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fEmployeeTypeDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";
            /// <summary>
            /// Placeholders {0} to {2} follow Insert's three arguments. The key column is left out,
            /// and Commit takes the int that Insert returns as the new EmployeeTypeId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblEmployeeType]
([fkCreatedByAccountId]
,[fEmployeeTypeDescription]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
)

";
            /// <summary>
            /// {0} appears only in the WHERE clause, so the placeholder numbers match Update's
            /// argument order with the key first.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblEmployeeType] SET
[fkCreatedByAccountId] = {1}
,[fEmployeeTypeDescription] = {2}
,[fSequence] = {3}
WHERE
([EmployeeTypeId] = {0})
";
            /// <summary>
            /// Columns come back in ColumnTypes order, sorted by fSequence. Select lists therefore
            /// follow fSequence, and SelectFirst returns a row with the lowest fSequence among the
            /// matches.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[EmployeeTypeId]
,[fkCreatedByAccountId]
,[fEmployeeTypeDescription]
,[fSequence]
FROM
[tblEmployeeType]
WHERE
({0} is null OR [EmployeeTypeId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fEmployeeTypeDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
 ORDER BY [fSequence]
";
            #endregion
            /// <summary>
            /// Created on first read and kept in Property. Because the field is NonSerialized, it
            /// is null after deserialization and is rebuilt empty here.
            /// </summary>
            public List<tblEmployeeType> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<tblEmployeeType>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Wraps Items in a BindingListView the first time it is read, so the view and Items
            /// share one list instance. After deserialization it is rebuilt over the new Items in
            /// the same way.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<tblEmployeeType> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<tblEmployeeType>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// On first read, loads the employee rows whose fkEmployeeTypeId equals this key and
            /// caches them in Relation, so later reads do not query again. A record without a key
            /// caches an empty list, which stays cached after Commit assigns the key; Commit then
            /// stamps that key onto each member of the list.
            /// </summary>
            public List<tblEmployee> tblEmployees
            {
                get
                {
                    if (Relation.tblEmployees != null) return Relation.tblEmployees;

                    // If this is a primary key do a relational query
                    if(EmployeeTypeId != null) // primary key
                    {
                        Relation.tblEmployees = tblEmployee.Select(new tblEmployee.SelectParams
                        {
                            fkEmployeeTypeId = this.EmployeeTypeId,
                        });
                    }
                    else
                    {
                        Relation.tblEmployees = new List<tblEmployee>();
                    }

                    return Relation.tblEmployees;
                }
            }

            //Foreign Key Classes And Properties
            public tblAccount fkCreatedByAccount
            {
                // Reading this on a record whose key is 0 caches a new empty tblAccount. Once
                // anything is cached, Commit commits that object and copies its AccountId into
                // fkCreatedByAccountId.
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;

                    // Null Foreign Keys are 0 integers, so all if(this.fkCreatedByAccountId != null) are wrong as they are always executed
                    // Default Constructors may initialize foreign keys with 0
                    if (this.fkCreatedByAccountId != 0)
                    {
                        Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId);
                    }
                    else
                    {
                        Relation.fkCreatedByAccount = new tblAccount();
                    }

                    return Relation.fkCreatedByAccount;
                }
                // An account with a key has that key copied into fkCreatedByAccountId. An unsaved
                // account writes 0 but stays cached, so Commit saves it and then takes its key.
                // Null leaves nothing cached, so Commit keeps key 0.
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;

                    if (value != null && value.AccountId != null)
                    {
                        if (fkCreatedByAccountId != value.AccountId) NeedsCommit = true;
                        this.fkCreatedByAccountId = (int)value.AccountId;
                    }
                    else
                    {
                        this.fkCreatedByAccountId = 0;// null foreign keys are 0
                    }
                }
            }

            //Column Accessors
            public int? EmployeeTypeId
            {
                get
                {
                    return Property.EmployeeTypeId;
                }
                // The key alone decides IsNewRecord. A non-null value makes Commit run Update and
                // null makes it run Insert, so clearing the key and committing stores the values
                // as a new row.
                set
                {
                    if (Property.EmployeeTypeId != value) NeedsCommit = true;
                    Property.EmployeeTypeId = value;
                    if (value != null) IsNewRecord = false;
                    else IsNewRecord = true;
                    OnPropertyChanged("EmployeeTypeId");
                }
            }
            public int fkCreatedByAccountId
            {
                get
                {
                    return Property.fkCreatedByAccountId;
                }
                // Writes only the key and leaves any account cached in Relation as it is. When an
                // account is cached, Commit overwrites this value with that account's AccountId.
                set
                {
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }
            public string fEmployeeTypeDescription
            {
                get
                {
                    return Property.fEmployeeTypeDescription;
                }
                set
                {
                    if (Property.fEmployeeTypeDescription != value) NeedsCommit = true;
                    Property.fEmployeeTypeDescription = value;
                    OnPropertyChanged("fEmployeeTypeDescription");
                }
            }
            /// <summary>
            /// This column drives the ORDER BY of SelectQuery.
            /// </summary>
            public int fSequence
            {
                get
                {
                    return Property.fSequence;
                }
                set
                {
                    if (Property.fSequence != value) NeedsCommit = true;
                    Property.fSequence = value;
                    OnPropertyChanged("fSequence");
                }
            }
            /// <summary>
            /// Write-only alternative to the relation setter. It requires a saved account and
            /// throws for null or a null AccountId. It raises NeedsCommit even when the key is
            /// unchanged, and it leaves the cached relation untouched.
            /// </summary>
            public tblAccount Set_fkCreatedByAccountId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.AccountId != null) fkCreatedByAccountId = (int)value.AccountId;
                    else throw new Exception("Assignment of Null Foreign Key");
                }
            }

            #region Default Constructors

            /// <summary>
            /// Leaves every column at its Properties default with IsNewRecord and NeedsCommit true,
            /// so the first Commit inserts the row.
            /// </summary>
            public tblEmployeeType()
            {
            }
            /// <summary>
            /// Writes straight to Property and skips the setters, so no change events fire. The
            /// record still counts as new and dirty through the field initialisers.
            /// </summary>
            public tblEmployeeType(
                int fkCreatedByAccountId = default,
                string fEmployeeTypeDescription = "",
                int fSequence = default
            )
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fEmployeeTypeDescription = fEmployeeTypeDescription;
                Property.fSequence = fSequence;
            }
            #endregion
            #region Select
            /// <summary>
            /// Copies the SelectParams fields into locals and passes them in placeholder order, so
            /// null fields drop out of the WHERE clause. Rows are first linked through Next, then
            /// walked into a List while NeedsCommit is cleared on each, because every new object
            /// starts with it set. For example, three matching rows give first→second→third and a
            /// list of three with the Next links kept; no rows give an empty list.
            /// </summary>
            public static List<tblEmployeeType> Select(SelectParams sp)
            {
                int? EmployeeTypeId = sp.EmployeeTypeId;
                int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
                string fEmployeeTypeDescription = sp.fEmployeeTypeDescription;
                int? fSequence = sp.fSequence;
                var table = Manager.Select(SelectQuery, ColumnTypes,
                    EmployeeTypeId,
                    fkCreatedByAccountId,
                    fEmployeeTypeDescription,
                    fSequence
                );
                tblEmployeeType first = null;
                tblEmployeeType last = null;
                foreach(var row in table)
                {
                    if(last == null)
                    {
                        first = new tblEmployeeType();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblEmployeeType();
                        last = last.Next;
                    }
                    // Marks the object as loaded so a later Commit runs Update rather than Insert.
                    // The values below go directly into Property, so they raise neither
                    // NeedsCommit nor change events.
                    last.IsNewRecord = false;
                        last.Property.EmployeeTypeId = (int?)row[0];
                        last.Property.fkCreatedByAccountId = (int)row[1];
                        last.Property.fEmployeeTypeDescription = (string)row[2];
                        last.Property.fSequence = (int)row[3];
                }

                var list = new List<tblEmployeeType>();
                while(first != null)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                    first = first.Next;
                }
                return list;
            }


            /// <summary>
            /// Runs the full select and builds the whole chain, but clears NeedsCommit only on the
            /// head and returns it, or null when no row matches. The other rows stay reachable
            /// through its Next and still have NeedsCommit set.
            /// </summary>
            public static tblEmployeeType SelectFirst(int? EmployeeTypeId = default,
                int? fkCreatedByAccountId = default,
                string fEmployeeTypeDescription = default,
                int? fSequence = default
            )
            {
                var table = Manager.Select(SelectQuery, ColumnTypes,
                    EmployeeTypeId,
                    fkCreatedByAccountId,
                    fEmployeeTypeDescription,
                    fSequence
                );
                tblEmployeeType first = null;
                tblEmployeeType last = null;
                foreach(var row in table)
                {
                    if(last == null)
                    {
                        first = new tblEmployeeType();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblEmployeeType();
                        last = last.Next;
                    }
                        last.IsNewRecord = false;
                        last.Property.EmployeeTypeId = (int?)row[0];
                        last.Property.fkCreatedByAccountId = (int)row[1];
                        last.Property.fEmployeeTypeDescription = (string)row[2];
                        last.Property.fSequence = (int)row[3];
                }
                if(first != null) first.NeedsCommit = false;
                return first;
            }
            /// <summary>
            /// Runs caller-supplied SQL in place of SelectQuery. The SQL must return the four
            /// columns in ColumnTypes order because rows are read by index, and it can use {0} to
            /// {3} for the four filter arguments.
            /// </summary>
            public static List<tblEmployeeType> SelectWithQuery(string query, int? EmployeeTypeId = default,
                int? fkCreatedByAccountId = default,
                string fEmployeeTypeDescription = default,
                int? fSequence = default
            )
            {
                var table = Manager.Select(query, ColumnTypes, 
                    EmployeeTypeId,
                    fkCreatedByAccountId,
                    fEmployeeTypeDescription,
                    fSequence
                );
                tblEmployeeType first = null;
                tblEmployeeType last = null;
                foreach(var row in table)
                {
                    if(last == null)
                    {
                        first = new tblEmployeeType();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblEmployeeType();
                        last = last.Next;
                    }
                        last.IsNewRecord = false;
                        last.Property.EmployeeTypeId = (int?)row[0];
                        last.Property.fkCreatedByAccountId = (int)row[1];
                        last.Property.fEmployeeTypeDescription = (string)row[2];
                        last.Property.fSequence = (int)row[3];
                }
                var list = new List<tblEmployeeType>();
                while(first != null)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                    first = first.Next;
                }
                return list;
            }


            /// <summary>
            /// Looks up by key with the other three filters null. It returns null when the key is
            /// absent, and as in SelectFirst only the head has NeedsCommit cleared.
            /// </summary>
            public static tblEmployeeType SelectOne(int EmployeeTypeId)
            {
                var table = Manager.Select(SelectQuery, ColumnTypes, EmployeeTypeId, null, null, null);
                tblEmployeeType first = null;
                tblEmployeeType last = null;
                foreach(var row in table)
                {
                    if(last == null)
                    {
                        first = new tblEmployeeType();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblEmployeeType();
                        last = last.Next;
                    }
                        last.IsNewRecord = false;
                        last.Property.EmployeeTypeId = (int?)row[0];
                        last.Property.fkCreatedByAccountId = (int)row[1];
                        last.Property.fEmployeeTypeDescription = (string)row[2];
                        last.Property.fSequence = (int)row[3];
                }
                if(first != null) first.NeedsCommit = false;
                return first;
            }
            #endregion
            #region Delete
            /// <summary>
            /// With a key, it calls tblEmployee.Delete with that key in the fifth argument and then
            /// deletes the row. Without a key, IdsQuery finds the matching keys, each one is
            /// deleted through a recursive call, and DeleteQuery then runs with the original
            /// filters and its count is returned. For example, fSequence 2 matching keys 5 and 7
            /// gives Delete(5), Delete(7), then the filtered delete; with no arguments at all every
            /// row is matched.
            /// </summary>
            public static int Delete(int? EmployeeTypeId = default,
                int? fkCreatedByAccountId = default,
                string fEmployeeTypeDescription = default,
                int? fSequence = default
            )
            {
                if(EmployeeTypeId != null)
                {
                    tblEmployee.Delete(null, null, null, null, EmployeeTypeId, null, null, null);
                }
                else
                {
                    // A single int column type matches the one column that IdsQuery returns.
                    var table = Manager.Select(IdsQuery, new Type[] {
                        typeof(int),
                    },
                        EmployeeTypeId,
                        fkCreatedByAccountId,
                        fEmployeeTypeDescription,
                        fSequence
                );
                    foreach(var row in table)
                    {
                        int id = (int)row[0];
                        // The named nulls make the recursive call take the key branch above.
                        Delete(EmployeeTypeId: id, fkCreatedByAccountId:null, fEmployeeTypeDescription:null, fSequence:null);
                    }
                }
                return Manager.Delete(DeleteQuery, 
                    EmployeeTypeId,
                    fkCreatedByAccountId,
                    fEmployeeTypeDescription,
                    fSequence
                );
            }
            #endregion
            #region Insert
            /// <summary>
            /// Static insert that bypasses the object state. The int from Manager.Insert is what
            /// Commit stores as the key.
            /// </summary>
            public static int Insert(
                int? fkCreatedByAccountId = default,
                string fEmployeeTypeDescription = default,
                int? fSequence = default
                )
            {
                return Manager.Insert(InsertQuery, 
                    fkCreatedByAccountId,
                    fEmployeeTypeDescription,
                    fSequence
                );
            }
            #endregion
            #region Update
            /// <summary>
            /// Unlike the WHERE filters, the SET list has no null test, so each column receives
            /// whatever value is passed here.
            /// </summary>
            public static int Update(int? EmployeeTypeId = default,
                int? fkCreatedByAccountId = default,
                string fEmployeeTypeDescription = default,
                int? fSequence = default
                )
            {
                return Manager.Update(UpdateQuery, 
                    EmployeeTypeId,
                    fkCreatedByAccountId,
                    fEmployeeTypeDescription,
                    fSequence
                );
            }
            #endregion

            #region Commit
            /// <summary>
            /// True until a key is set, a row is loaded or the row is inserted. Commit uses it to
            /// choose Insert over Update.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true so new objects are saved. The loaders clear it, and the setters raise it
            /// when a value differs.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Link the Select methods use to chain loaded rows before they build their lists.
            /// </summary>
            public tblEmployeeType Next = null;
            /// <summary>
            /// Set for the duration of Commit, so a nested call on this same object returns at
            /// once.
            /// </summary>
            private bool Committing = false;
            /// <summary>
            /// Saves this row and its loaded relations. A clean existing row is still written when
            /// a cached employee or the cached account has NeedsCommit set.
            /// </summary>
            public void Commit()
            {
                if(Committing) return;

                if(!NeedsCommit && Relation.tblEmployees != null)
                {
                    foreach(var models in this.Relation.tblEmployees)
                    {
                        if(models.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                if(!NeedsCommit && Relation.fkCreatedByAccount != null)
                {
                    if(Relation.fkCreatedByAccount.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }

                // A new record is always written, even when NeedsCommit is false.
                if(!IsNewRecord && !NeedsCommit) return;
                // Cleared before writing so that a change made during the save shows up as new
                // work. The catch below sets it back when anything throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // If There are validations (such as max length) then we can do that here
                // via the property
                if(fEmployeeTypeDescription == null) fEmployeeTypeDescription = string.Empty;

                // Some databases we have to specify max length, so we can trim it here
                if(fEmployeeTypeDescription != null && fEmployeeTypeDescription.Length > 50) fEmployeeTypeDescription = fEmployeeTypeDescription.Substring(0, 50);

                // Auto Generate the column for the relation keys
            if(Relation.fkCreatedByAccount != null)
            {
                // Committing the account first gives an unsaved account an AccountId before this
                // row uses it. The int cast throws if the account still has none.
                fkCreatedByAccount.Commit();
                fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
            }
            else if(fkCreatedByAccountId == 0 && Relation.fkCreatedByAccount != null)
            {
                fkCreatedByAccount.Commit();
                fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
            }
            // Branches on IsNewRecord rather than NeedsCommit, because by this point the row is
            // known to need writing.
            if(!IsNewRecord)
            {
                    Update(
                        EmployeeTypeId, 
                        fkCreatedByAccountId, 
                        fEmployeeTypeDescription, 
                        fSequence
                    );
                }
                else
                {
                    // Stored straight into Property, so the new key raises neither NeedsCommit nor
                    // a change event.
                    Property.EmployeeTypeId = Insert(
                        fkCreatedByAccountId, 
                        fEmployeeTypeDescription, 
                        fSequence
                    );
                    // From now on, Commit updates this row.
                    IsNewRecord = false;
                }
                // Only a list already loaded or read gets committed; employees that were never
                // read are not queried here.
                if(this.Relation.tblEmployees != null)
                {
                    foreach(var models in this.tblEmployees)
                    {
                        // The cast relies on the key just stored or loaded; each child then runs
                        // its own Commit.
                        models.fkEmployeeTypeId = (int)this.EmployeeTypeId;
                        models.Commit();
                    }
                }
                }
                catch
                {
                    // Keeps the object dirty after a failed save, so a retry writes it again.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Cleared in every case, so later Commit calls are not skipped.
                    Committing = false;
                }
            }
            #endregion
			#region Properties
            /// <summary>
            /// Holds the column values plus the two list caches. The caches are NonSerialized, so
            /// only the columns travel with a serialized record.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<tblEmployeeType> Items;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<tblEmployeeType> BindingListItems;
                //Columns
                public int? EmployeeTypeId = default;
                /// <summary>
                /// 0 means no account, matching the relation getter and setter.
                /// </summary>
                public int fkCreatedByAccountId;
                /// <summary>
                /// Starts empty rather than null; Commit also turns null into empty.
                /// </summary>
                public string fEmployeeTypeDescription = string.Empty;
                public int fSequence;
            }
			private Properties Property = new Properties();
            #endregion

            #region Relations
            /// <summary>
            /// Lazily filled related objects. Null means not loaded yet, and Commit uses that to
            /// decide which related objects to save.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public List<tblEmployee> tblEmployees = null;
                public tblAccount fkCreatedByAccount = null;
            }
			private Relations Relation = new Relations();
            #endregion
        /// <summary>
        /// This Class Defines the Select Clause
        /// By Default all values are ignored 
        /// </summary>
            public class SelectParams
            {

                /// <summary>
                /// A null field leaves its column out of the filter. EmployeeTypeId has no
                /// initialiser but still defaults to null as a nullable field.
                /// </summary>
                public int? EmployeeTypeId;
                public int? fkCreatedByAccountId = null;
                public string fEmployeeTypeDescription = null;
                public int? fSequence = null;
            }
        }
        [Serializable]
		public partial class tblInventoryItem : Model, ItblInventoryItem
		{
            #region Queries
            /// <summary>
            /// The tblInventoryItem templates use the same shape as tblEmployeeType's across 38
            /// columns, with the key first. Callers pass filter values in this {0} to {37} order,
            /// and a null value skips its column.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
InventoryItemId
FROM
[tblInventoryItem]
WHERE
({0} is null OR [InventoryItemId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fkDefaultVendorId] = {3})
 AND ({4} is null OR [fkInventoryItemStatusId] = {4})
 AND ({5} is null OR [fMyCost] = {5})
 AND ({6} is null OR [fMyPrice] = {6})
 AND ({7} is null OR [fCostCalculationMethod] = {7})
 AND ({8} is null OR [fPriceCalculationMethod] = {8})
 AND ({9} is null OR [fQuantityOnHand] = {9})
 AND ({10} is null OR [fMinimumQuantityReorderPoint] = {10})
 AND ({11} is null OR [fMaximumQuantityOnHandAllowed] = {11})
 AND ({12} is null OR [fAverageCost] = {12})
 AND ({13} is null OR [fReferenceCost] = {13})
 AND ({14} is null OR [fReferencePrice] = {14})
 AND ({15} is null OR [fMinimumPurchaseQuantity] = {15})
 AND ({16} is null OR [fPurchaseUnitOfMeasure] = {16})
 AND ({17} is null OR [fMinimumSellQuantity] = {17})
 AND ({18} is null OR [fSellUnitOfMeasure] = {18})
 AND ({19} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {19})
 AND ({20} is null OR [fTaxOnSell] = {20})
 AND ({21} is null OR [fTaxOnBuy] = {21})
 AND ({22} is null OR [fDeleted] = {22})
 AND ({23} is null OR [fSuggestedQuantityReorderPoint] = {23})
 AND ({24} is null OR [fSuggestedMaxQuantityOnHand] = {24})
 AND ({25} is null OR [fUserLocked] = {25})
 AND ({26} is null OR [fCaseQuantity] = {26})
 AND ({27} is null OR [fMinMaxLockedByVendor] = {27})
 AND ({28} is null OR [fMinPurchaseQtyLockedByVendor] = {28})
 AND ({29} is null OR [fVendorSystemPart] = {29})
 AND ({30} is null OR [fUserLockVisible] = {30})
 AND ({31} is null OR [fDispensingQuantity] = {31})
 AND ({32} is null OR [fDispensingUnitOfMeasure] = {32})
 AND ({33} is null OR [fBarcode] = {33})
 AND ({34} is null OR [fModifiedById] = {34})
 AND ({35} is null OR [fModifiedByAudit] = {35})
 AND ({36} is null OR [fDateModified] = {36})
 AND ({37} is null OR [fDispensingItem] = {37})
";
            /// <summary>
            /// With all 38 arguments null, every row of the table is deleted.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblInventoryItem] WHERE
({0} is null OR [InventoryItemId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fkDefaultVendorId] = {3})
 AND ({4} is null OR [fkInventoryItemStatusId] = {4})
 AND ({5} is null OR [fMyCost] = {5})
 AND ({6} is null OR [fMyPrice] = {6})
 AND ({7} is null OR [fCostCalculationMethod] = {7})
 AND ({8} is null OR [fPriceCalculationMethod] = {8})
 AND ({9} is null OR [fQuantityOnHand] = {9})
 AND ({10} is null OR [fMinimumQuantityReorderPoint] = {10})
 AND ({11} is null OR [fMaximumQuantityOnHandAllowed] = {11})
 AND ({12} is null OR [fAverageCost] = {12})
 AND ({13} is null OR [fReferenceCost] = {13})
 AND ({14} is null OR [fReferencePrice] = {14})
 AND ({15} is null OR [fMinimumPurchaseQuantity] = {15})
 AND ({16} is null OR [fPurchaseUnitOfMeasure] = {16})
 AND ({17} is null OR [fMinimumSellQuantity] = {17})
 AND ({18} is null OR [fSellUnitOfMeasure] = {18})
 AND ({19} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {19})
 AND ({20} is null OR [fTaxOnSell] = {20})
 AND ({21} is null OR [fTaxOnBuy] = {21})
 AND ({22} is null OR [fDeleted] = {22})
 AND ({23} is null OR [fSuggestedQuantityReorderPoint] = {23})
 AND ({24} is null OR [fSuggestedMaxQuantityOnHand] = {24})
 AND ({25} is null OR [fUserLocked] = {25})
 AND ({26} is null OR [fCaseQuantity] = {26})
 AND ({27} is null OR [fMinMaxLockedByVendor] = {27})
 AND ({28} is null OR [fMinPurchaseQtyLockedByVendor] = {28})
 AND ({29} is null OR [fVendorSystemPart] = {29})
 AND ({30} is null OR [fUserLockVisible] = {30})
 AND ({31} is null OR [fDispensingQuantity] = {31})
 AND ({32} is null OR [fDispensingUnitOfMeasure] = {32})
 AND ({33} is null OR [fBarcode] = {33})
 AND ({34} is null OR [fModifiedById] = {34})
 AND ({35} is null OR [fModifiedByAudit] = {35})
 AND ({36} is null OR [fDateModified] = {36})
 AND ({37} is null OR [fDispensingItem] = {37})
";
            /// <summary>
            /// The key column is left out, so the placeholders shift down by one. Here {0} is
            /// fkCompanyId, which is {1} in the other templates, and the last placeholder is {36}.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblInventoryItem]
([fkCompanyId]
,[fkProductId]
,[fkDefaultVendorId]
,[fkInventoryItemStatusId]
,[fMyCost]
,[fMyPrice]
,[fCostCalculationMethod]
,[fPriceCalculationMethod]
,[fQuantityOnHand]
,[fMinimumQuantityReorderPoint]
,[fMaximumQuantityOnHandAllowed]
,[fAverageCost]
,[fReferenceCost]
,[fReferencePrice]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[fTaxOnSell]
,[fTaxOnBuy]
,[fDeleted]
,[fSuggestedQuantityReorderPoint]
,[fSuggestedMaxQuantityOnHand]
,[fUserLocked]
,[fCaseQuantity]
,[fMinMaxLockedByVendor]
,[fMinPurchaseQtyLockedByVendor]
,[fVendorSystemPart]
,[fUserLockVisible]
,[fDispensingQuantity]
,[fDispensingUnitOfMeasure]
,[fBarcode]
,[fModifiedById]
,[fModifiedByAudit]
,[fDateModified]
,[fDispensingItem])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
,{9}
,{10}
,{11}
,{12}
,{13}
,{14}
,{15}
,{16}
,{17}
,{18}
,{19}
,{20}
,{21}
,{22}
,{23}
,{24}
,{25}
,{26}
,{27}
,{28}
,{29}
,{30}
,{31}
,{32}
,{33}
,{34}
,{35}
,{36}
)

";
            /// <summary>
            /// {0} is the key and is used only in WHERE; {1} to {37} set the other columns in the
            /// same order as SelectQuery.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblInventoryItem] SET
[fkCompanyId] = {1}
,[fkProductId] = {2}
,[fkDefaultVendorId] = {3}
,[fkInventoryItemStatusId] = {4}
,[fMyCost] = {5}
,[fMyPrice] = {6}
,[fCostCalculationMethod] = {7}
,[fPriceCalculationMethod] = {8}
,[fQuantityOnHand] = {9}
,[fMinimumQuantityReorderPoint] = {10}
,[fMaximumQuantityOnHandAllowed] = {11}
,[fAverageCost] = {12}
,[fReferenceCost] = {13}
,[fReferencePrice] = {14}
,[fMinimumPurchaseQuantity] = {15}
,[fPurchaseUnitOfMeasure] = {16}
,[fMinimumSellQuantity] = {17}
,[fSellUnitOfMeasure] = {18}
,[fNumberOfSellUnitsPerPurchaseUnit] = {19}
,[fTaxOnSell] = {20}
,[fTaxOnBuy] = {21}
,[fDeleted] = {22}
,[fSuggestedQuantityReorderPoint] = {23}
,[fSuggestedMaxQuantityOnHand] = {24}
,[fUserLocked] = {25}
,[fCaseQuantity] = {26}
,[fMinMaxLockedByVendor] = {27}
,[fMinPurchaseQtyLockedByVendor] = {28}
,[fVendorSystemPart] = {29}
,[fUserLockVisible] = {30}
,[fDispensingQuantity] = {31}
,[fDispensingUnitOfMeasure] = {32}
,[fBarcode] = {33}
,[fModifiedById] = {34}
,[fModifiedByAudit] = {35}
,[fDateModified] = {36}
,[fDispensingItem] = {37}
WHERE
([InventoryItemId] = {0})
";
            /// <summary>
            /// Unlike the tblEmployeeType select, this one has no ORDER BY, so row order is left to
            /// the database.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[InventoryItemId]
,[fkCompanyId]
,[fkProductId]
,[fkDefaultVendorId]
,[fkInventoryItemStatusId]
,[fMyCost]
,[fMyPrice]
,[fCostCalculationMethod]
,[fPriceCalculationMethod]
,[fQuantityOnHand]
,[fMinimumQuantityReorderPoint]
,[fMaximumQuantityOnHandAllowed]
,[fAverageCost]
,[fReferenceCost]
,[fReferencePrice]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[fTaxOnSell]
,[fTaxOnBuy]
,[fDeleted]
,[fSuggestedQuantityReorderPoint]
,[fSuggestedMaxQuantityOnHand]
,[fUserLocked]
,[fCaseQuantity]
,[fMinMaxLockedByVendor]
,[fMinPurchaseQtyLockedByVendor]
,[fVendorSystemPart]
,[fUserLockVisible]
,[fDispensingQuantity]
,[fDispensingUnitOfMeasure]
,[fBarcode]
,[fModifiedById]
,[fModifiedByAudit]
,[fDateModified]
,[fDispensingItem]
FROM
[tblInventoryItem]
WHERE
({0} is null OR [InventoryItemId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fkDefaultVendorId] = {3})
 AND ({4} is null OR [fkInventoryItemStatusId] = {4})
 AND ({5} is null OR [fMyCost] = {5})
 AND ({6} is null OR [fMyPrice] = {6})
 AND ({7} is null OR [fCostCalculationMethod] = {7})
 AND ({8} is null OR [fPriceCalculationMethod] = {8})
 AND ({9} is null OR [fQuantityOnHand] = {9})
 AND ({10} is null OR [fMinimumQuantityReorderPoint] = {10})
 AND ({11} is null OR [fMaximumQuantityOnHandAllowed] = {11})
 AND ({12} is null OR [fAverageCost] = {12})
 AND ({13} is null OR [fReferenceCost] = {13})
 AND ({14} is null OR [fReferencePrice] = {14})
 AND ({15} is null OR [fMinimumPurchaseQuantity] = {15})
 AND ({16} is null OR [fPurchaseUnitOfMeasure] = {16})
 AND ({17} is null OR [fMinimumSellQuantity] = {17})
 AND ({18} is null OR [fSellUnitOfMeasure] = {18})
 AND ({19} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {19})
 AND ({20} is null OR [fTaxOnSell] = {20})
 AND ({21} is null OR [fTaxOnBuy] = {21})
 AND ({22} is null OR [fDeleted] = {22})
 AND ({23} is null OR [fSuggestedQuantityReorderPoint] = {23})
 AND ({24} is null OR [fSuggestedMaxQuantityOnHand] = {24})
 AND ({25} is null OR [fUserLocked] = {25})
 AND ({26} is null OR [fCaseQuantity] = {26})
 AND ({27} is null OR [fMinMaxLockedByVendor] = {27})
 AND ({28} is null OR [fMinPurchaseQtyLockedByVendor] = {28})
 AND ({29} is null OR [fVendorSystemPart] = {29})
 AND ({30} is null OR [fUserLockVisible] = {30})
 AND ({31} is null OR [fDispensingQuantity] = {31})
 AND ({32} is null OR [fDispensingUnitOfMeasure] = {32})
 AND ({33} is null OR [fBarcode] = {33})
 AND ({34} is null OR [fModifiedById] = {34})
 AND ({35} is null OR [fModifiedByAudit] = {35})
 AND ({36} is null OR [fDateModified] = {36})
 AND ({37} is null OR [fDispensingItem] = {37})
";
            #endregion
            /// <summary>
            /// Created on first read and kept in Property. Because the field is NonSerialized, it
            /// is rebuilt empty after deserialization.
            /// </summary>
            public List<tblInventoryItem> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<tblInventoryItem>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Wraps the same Items list in a BindingListView on first read, so changes to Items
            /// are seen through the view.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<tblInventoryItem> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<tblInventoryItem>(Items);
                    return Property.BindingListItems;
                }
            }
        }
	}
}
