/*
 * Maps rows of the MixIngredient table to change-tracked objects. The query constants take their
 * arguments by position in column order, and a WHERE term of the form "{n} is null OR column =
 * {n}" drops that filter when its argument is null. Each property reads and writes a field on the
 * shared Property object. Its setter compares the new value with the stored one, sets NeedsCommit
 * on a difference, stores the value, and then raises OnPropertyChanged with the property name. The
 * setters only ever raise NeedsCommit and never clear it, while the identity setter also decides
 * IsNewRecord.
 */
using System;
using MVC;
using Equin.ApplicationFramework;
using System.Collections.Generic;

namespace UserData
{
    /// <summary>
    /// A class which contains the Manager for the MixIngredient out to SQLite.
    /// </summary>
    public partial class Manager
    {
        /// <summary>
        /// A class to contain all instances of MixIngredient and information about them.
        /// </summary>
        [Serializable]
        public partial class MixIngredient:Model, IMixIngredient
        {
            #region Internal Query Strings

            #region Private Static Query Strings

            #region Select Query
            /// <summary>
            /// Twenty-nine columns: {0}..{28} follow the column order of this SELECT, and the rows
            /// are ordered by Sequence.
            /// </summary>
            internal const string SelectQuery =
@"
SELECT
[MixIngredientId]
,[MixId]
,[IngredientId]
,[ProductId]
,[MixStatus]
,[Sequence]
,[TargetGrams]
,[TargetLiters]
,[ActualGrams]
,[ActualLiters]
,[TintedGrams]
,[TintedLiters]
,[WasteGrams]
,[WasteLiters]
,[CostPerGram]
,[PricePerGram]
,[MixCost]
,[MixPrice]
,[WasteCost]
,[Ratio]
,[QuantitativeMeasure]
,[ProportionalMeasure]
,[ComputationRule]
,[VOCSprayedGrams]
,[VOCLessExemptSprayedGrams]
,[MixedBy]
,[MixedDate]
,[IsSprayableComponent]
,[ReferenceGramWeight]
FROM
[MixIngredient]
WHERE
({0} is null OR [MixIngredientId] = {0})
 AND ({1} is null OR [MixId] = {1})
 AND ({2} is null OR [IngredientId] = {2})
 AND ({3} is null OR [ProductId] = {3})
 AND ({4} is null OR [MixStatus] = {4})
 AND ({5} is null OR [Sequence] = {5})
 AND ({6} is null OR [TargetGrams] = {6})
 AND ({7} is null OR [TargetLiters] = {7})
 AND ({8} is null OR [ActualGrams] = {8})
 AND ({9} is null OR [ActualLiters] = {9})
 AND ({10} is null OR [TintedGrams] = {10})
 AND ({11} is null OR [TintedLiters] = {11})
 AND ({12} is null OR [WasteGrams] = {12})
 AND ({13} is null OR [WasteLiters] = {13})
 AND ({14} is null OR [CostPerGram] = {14})
 AND ({15} is null OR [PricePerGram] = {15})
 AND ({16} is null OR [MixCost] = {16})
 AND ({17} is null OR [MixPrice] = {17})
 AND ({18} is null OR [WasteCost] = {18})
 AND ({19} is null OR [Ratio] = {19})
 AND ({20} is null OR [QuantitativeMeasure] = {20})
 AND ({21} is null OR [ProportionalMeasure] = {21})
 AND ({22} is null OR [ComputationRule] = {22})
 AND ({23} is null OR [VOCSprayedGrams] = {23})
 AND ({24} is null OR [VOCLessExemptSprayedGrams] = {24})
 AND ({25} is null OR [MixedBy] = {25})
 AND ({26} is null OR [MixedDate] = {26})
 AND ({27} is null OR [IsSprayableComponent] = {27})
 AND ({28} is null OR [ReferenceGramWeight] = {28})
 ORDER BY [Sequence]
";
            #endregion

            #region Ids Query
            /// <summary>
            /// Uses the same filter as SelectQuery but returns only identities and leaves the rows
            /// unordered.
            /// </summary>
            internal const string IdsQuery =
@"
SELECT
MixIngredientId
FROM
[MixIngredient]
WHERE
({0} is null OR [MixIngredientId] = {0})
 AND ({1} is null OR [MixId] = {1})
 AND ({2} is null OR [IngredientId] = {2})
 AND ({3} is null OR [ProductId] = {3})
 AND ({4} is null OR [MixStatus] = {4})
 AND ({5} is null OR [Sequence] = {5})
 AND ({6} is null OR [TargetGrams] = {6})
 AND ({7} is null OR [TargetLiters] = {7})
 AND ({8} is null OR [ActualGrams] = {8})
 AND ({9} is null OR [ActualLiters] = {9})
 AND ({10} is null OR [TintedGrams] = {10})
 AND ({11} is null OR [TintedLiters] = {11})
 AND ({12} is null OR [WasteGrams] = {12})
 AND ({13} is null OR [WasteLiters] = {13})
 AND ({14} is null OR [CostPerGram] = {14})
 AND ({15} is null OR [PricePerGram] = {15})
 AND ({16} is null OR [MixCost] = {16})
 AND ({17} is null OR [MixPrice] = {17})
 AND ({18} is null OR [WasteCost] = {18})
 AND ({19} is null OR [Ratio] = {19})
 AND ({20} is null OR [QuantitativeMeasure] = {20})
 AND ({21} is null OR [ProportionalMeasure] = {21})
 AND ({22} is null OR [ComputationRule] = {22})
 AND ({23} is null OR [VOCSprayedGrams] = {23})
 AND ({24} is null OR [VOCLessExemptSprayedGrams] = {24})
 AND ({25} is null OR [MixedBy] = {25})
 AND ({26} is null OR [MixedDate] = {26})
 AND ({27} is null OR [IsSprayableComponent] = {27})
 AND ({28} is null OR [ReferenceGramWeight] = {28})
";
            #endregion

            #region Insert Query
            /// <summary>
            /// MixIngredientId is left out, so {0} here is MixId. The placeholders are shifted by
            /// one compared with the select and update queries.
            /// </summary>
            internal const string InsertQuery =
@"
INSERT INTO [MixIngredient]
([MixId]
,[IngredientId]
,[ProductId]
,[MixStatus]
,[Sequence]
,[TargetGrams]
,[TargetLiters]
,[ActualGrams]
,[ActualLiters]
,[TintedGrams]
,[TintedLiters]
,[WasteGrams]
,[WasteLiters]
,[CostPerGram]
,[PricePerGram]
,[MixCost]
,[MixPrice]
,[WasteCost]
,[Ratio]
,[QuantitativeMeasure]
,[ProportionalMeasure]
,[ComputationRule]
,[VOCSprayedGrams]
,[VOCLessExemptSprayedGrams]
,[MixedBy]
,[MixedDate]
,[IsSprayableComponent]
,[ReferenceGramWeight])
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
)

";
            #endregion
            #region Update Query
            /// <summary>
            /// {0} is the identity in the WHERE clause and {1}..{28} are the column values, in
            /// select order.
            /// </summary>
            internal const string UpdateQuery =
@"
UPDATE [MixIngredient] SET
[MixId] = {1}
,[IngredientId] = {2}
,[ProductId] = {3}
,[MixStatus] = {4}
,[Sequence] = {5}
,[TargetGrams] = {6}
,[TargetLiters] = {7}
,[ActualGrams] = {8}
,[ActualLiters] = {9}
,[TintedGrams] = {10}
,[TintedLiters] = {11}
,[WasteGrams] = {12}
,[WasteLiters] = {13}
,[CostPerGram] = {14}
,[PricePerGram] = {15}
,[MixCost] = {16}
,[MixPrice] = {17}
,[WasteCost] = {18}
,[Ratio] = {19}
,[QuantitativeMeasure] = {20}
,[ProportionalMeasure] = {21}
,[ComputationRule] = {22}
,[VOCSprayedGrams] = {23}
,[VOCLessExemptSprayedGrams] = {24}
,[MixedBy] = {25}
,[MixedDate] = {26}
,[IsSprayableComponent] = {27}
,[ReferenceGramWeight] = {28}
WHERE
([MixIngredientId] = {0})
";
            #endregion

            #region DeleteQuery
            /// <summary>
            /// If every parameter is null, each condition is true and the statement deletes every
            /// ingredient row.
            /// </summary>
            internal const string DeleteQuery =
@"
DELETE FROM [MixIngredient] WHERE
({0} is null OR [MixIngredientId] = {0})
 AND ({1} is null OR [MixId] = {1})
 AND ({2} is null OR [IngredientId] = {2})
 AND ({3} is null OR [ProductId] = {3})
 AND ({4} is null OR [MixStatus] = {4})
 AND ({5} is null OR [Sequence] = {5})
 AND ({6} is null OR [TargetGrams] = {6})
 AND ({7} is null OR [TargetLiters] = {7})
 AND ({8} is null OR [ActualGrams] = {8})
 AND ({9} is null OR [ActualLiters] = {9})
 AND ({10} is null OR [TintedGrams] = {10})
 AND ({11} is null OR [TintedLiters] = {11})
 AND ({12} is null OR [WasteGrams] = {12})
 AND ({13} is null OR [WasteLiters] = {13})
 AND ({14} is null OR [CostPerGram] = {14})
 AND ({15} is null OR [PricePerGram] = {15})
 AND ({16} is null OR [MixCost] = {16})
 AND ({17} is null OR [MixPrice] = {17})
 AND ({18} is null OR [WasteCost] = {18})
 AND ({19} is null OR [Ratio] = {19})
 AND ({20} is null OR [QuantitativeMeasure] = {20})
 AND ({21} is null OR [ProportionalMeasure] = {21})
 AND ({22} is null OR [ComputationRule] = {22})
 AND ({23} is null OR [VOCSprayedGrams] = {23})
 AND ({24} is null OR [VOCLessExemptSprayedGrams] = {24})
 AND ({25} is null OR [MixedBy] = {25})
 AND ({26} is null OR [MixedDate] = {26})
 AND ({27} is null OR [IsSprayableComponent] = {27})
 AND ({28} is null OR [ReferenceGramWeight] = {28})
";
            #endregion

            #endregion
            #endregion
            #region Constants
            /// <summary>
            /// The stored MixStatus column holds these display strings, and filters compare them by
            /// exact text.
            /// </summary>
            public const string strMixStatus_NotMixed = "Not Mixed";
            public const string strMixStatus_Mixed = "Mixed";
            public const string strMixStatus_OverPour = "Overpour";
            public const string strMixStatus_UnderPour = "Underpour";
            public const string strMixStatus_Tinted = "Tinted";
            /// <summary>
            /// This value has a space, unlike "Overpour" and "Underpour", so code that compares
            /// against MixStatus should use these constants rather than typed literals.
            /// </summary>
            public const string strMixStatus_InProcess = "In Process";
            public const string strMixStatus_Cancelled = "Cancelled";
            #endregion

            #region Class Members - each contains a mirror of the table columns

            #region Properties
            /// <summary>
            /// A list of all MixIngredient
            /// </summary>
            public List<MixIngredient> Items
            {
                // The first read creates an empty list, and every later read returns that same
                // list, so the getter never returns null.
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<MixIngredient>();

                    return Property.Items;
                }
            }
            /// <summary>
            /// A bindable copy of the _Items
            /// </summary>
            public BindingListView<MixIngredient> BindingListItems
            {
                get
                {
                    // The view is built over the list that Items returns, so reading
                    // BindingListItems first also creates Items. The view is cached, so if
                    // Property.Items is later replaced, this view keeps wrapping the earlier list.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<MixIngredient>(Items);

                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// Identity
            /// </summary>
            public int? MixIngredientId
            {
                // Setting a non-null identity makes the next Commit an UPDATE. Setting null makes
                // it an INSERT again.
                get { return Property.MixIngredientId; }
                set 
                {
                    // The comparison must run before the assignment below, or it would compare the
                    // value with itself and never flag a change. For int?, null against 5 counts
                    // as a change and null against null does not.
                    if (Property.MixIngredientId != value) NeedsCommit = true;

                    Property.MixIngredientId = value;

                    // IsNewRecord is set on every assignment, even when the value is unchanged, so
                    // assigning the same non-null id to a new object still marks it as an existing
                    // record.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;   

                    // The notification is raised on every set, including when the value did not
                    // change and NeedsCommit was left alone.
                    OnPropertyChanged("MixIngredientId");
                }
            }

            /// <summary>
            /// MixId, IngredientId and ProductId are plain ints, and nothing here checks that the
            /// rows they refer to exist.
            /// </summary>
            public int MixId
            {
                get { return Property.MixId; }
                set
                {
					// Only a difference sets the flag, and no setter clears it. Changing MixId
					// from 4 to 7 and back to 4 therefore still leaves the object marked for
					// commit.
					if (Property.MixId != value) NeedsCommit = true;

                    Property.MixId = value;

                    OnPropertyChanged("MixId");
                }
            }

            public int IngredientId
            {
                get { return Property.IngredientId; }
                set
                {
					if (Property.IngredientId != value) NeedsCommit = true;

                    Property.IngredientId = value;

                    OnPropertyChanged("IngredientId");
                }
            }

            public int ProductId
            {
                get { return Property.ProductId; }
                set
                {
					// As with the other key columns, ProductId and IngredientId are stored
					// independently, and setting one leaves the other as it was.
					if (Property.ProductId != value) NeedsCommit = true;

                    Property.ProductId = value;

                    OnPropertyChanged("ProductId");
                }
            }

            /// <summary>
            /// The value is free text. Nothing here limits it to the strMixStatus constants.
            /// </summary>
            public string MixStatus
            {
                get { return Property.MixStatus; }
                set
                {
					// String inequality here is ordinal and case-sensitive, so "mixed" replacing
					// "Mixed" counts as a change, and so does an empty string replacing null.
					if (Property.MixStatus != value) NeedsCommit = true;

                    Property.MixStatus = value;

                    OnPropertyChanged("MixStatus");
                }
            }

            /// <summary>
            /// SelectQuery orders rows by this column, so a new Sequence only affects the order of
            /// later selects. The setter itself does not reorder Items.
            /// </summary>
            public int Sequence
            {
                get { return Property.Sequence; }
                set
                {
					// Nothing here keeps Sequence values unique. Two ingredients with the same
					// Sequence come back from SelectQuery in an order the ORDER BY does not fix.
					if (Property.Sequence != value) NeedsCommit = true;

                    Property.Sequence = value;

                    OnPropertyChanged("Sequence");
                }
            }

            /// <summary>
            /// Decimal setters flag a change by value, so 1.0 and 1.00 count as equal and do not
            /// raise NeedsCommit.
            /// </summary>
            public decimal TargetGrams
            {
                // Target, actual and tinted amounts are each held in grams and in liters as
                // independent values. Setting the grams does not convert or update the liters.
                get { return Property.TargetGrams; }
                set
                {
					if (Property.TargetGrams != value) NeedsCommit = true;

                    Property.TargetGrams = value;

                    OnPropertyChanged("TargetGrams");
                }
            }

            public decimal TargetLiters
            {
                get { return Property.TargetLiters; }
                set
                {
					if (Property.TargetLiters != value) NeedsCommit = true;

                    Property.TargetLiters = value;

                    OnPropertyChanged("TargetLiters");
                }
            }

            /// <summary>
            /// Actual amounts are stored as given. The setter does not compare them with the target
            /// or change MixStatus, so an amount above or below target leaves the status as it was.
            /// </summary>
            public decimal ActualGrams
            {
                get { return Property.ActualGrams; }
                set
                {
					if (Property.ActualGrams != value) NeedsCommit = true;

                    Property.ActualGrams = value;

                    OnPropertyChanged("ActualGrams");
                }
            }

            public decimal ActualLiters
            {
                get { return Property.ActualLiters; }
                set
                {
					if (Property.ActualLiters != value) NeedsCommit = true;

                    Property.ActualLiters = value;

                    OnPropertyChanged("ActualLiters");
                }
            }

            public decimal TintedGrams
            {
                get { return Property.TintedGrams; }
                // Tinted amounts follow the same pattern: a change sets NeedsCommit and is stored,
                // with no link to the actual or target values.
                set
                {
					if (Property.TintedGrams != value) NeedsCommit = true;

                    Property.TintedGrams = value;

                    OnPropertyChanged("TintedGrams");
                }
            }

            public decimal TintedLiters
            {
                get { return Property.TintedLiters; }
                set
                {
					if (Property.TintedLiters != value) NeedsCommit = true;

                    Property.TintedLiters = value;

                    OnPropertyChanged("TintedLiters");
                }
            }

            /// <summary>
            /// Waste is held in grams and in liters as separate values, and neither setter updates
            /// the other.
            /// </summary>
            public decimal WasteGrams
            {
                get { return Property.WasteGrams; }
                set
                {
					if (Property.WasteGrams != value) NeedsCommit = true;

                    Property.WasteGrams = value;

                    OnPropertyChanged("WasteGrams");
                }
            }

            /// <summary>
            /// Each waste setter flags and stores only its own column, so a caller that records
            /// waste in grams must also set the liters value if both are meant to agree.
            /// </summary>
            public decimal WasteLiters
            {
                get { return Property.WasteLiters; }
                set
                {
					if (Property.WasteLiters != value) NeedsCommit = true;

                    Property.WasteLiters = value;

                    OnPropertyChanged("WasteLiters");
                }
            }

            /// <summary>
            /// CostPerGram and PricePerGram do not feed any other property here. With 120 actual
            /// grams at 0.05 per gram, MixCost stays whatever was last assigned unless the caller
            /// sets it to 6.00.
            /// </summary>
            public decimal CostPerGram
            {
                get { return Property.CostPerGram; }
                set
                {
					if (Property.CostPerGram != value) NeedsCommit = true;

                    Property.CostPerGram = value;

                    OnPropertyChanged("CostPerGram");
                }
            }

            /// <summary>
            /// A PricePerGram lower than CostPerGram is accepted, because no rule ties the two
            /// values together.
            /// </summary>
            public decimal PricePerGram
            {
                get { return Property.PricePerGram; }
                set
                {
					if (Property.PricePerGram != value) NeedsCommit = true;

                    Property.PricePerGram = value;

                    OnPropertyChanged("PricePerGram");
                }
            }

            /// <summary>
            /// MixCost holds only the last assigned value. A caller that changes ActualGrams or
            /// CostPerGram must set it again for the stored cost to match.
            /// </summary>
            public decimal MixCost
            {
                get { return Property.MixCost; }
                set
                {
					if (Property.MixCost != value) NeedsCommit = true;

                    Property.MixCost = value;

                    // Listeners receive the name as a literal string, so renaming the property
                    // without changing this text would keep sending the old name.
                    OnPropertyChanged("MixCost");
                }
            }

            #region Relationships


            #endregion
            #endregion
            #endregion
        }
    }
}
