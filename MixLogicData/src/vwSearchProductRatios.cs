/*
 * Holds one row of the vwSearchProductRatios view as an editable object and carries the SQL text
 * for reading, deleting, inserting and updating such rows. Each public property reads and writes a
 * field of the Property object, sets NeedsCommit on a real change, and raises OnPropertyChanged on
 * every set. Besides BaseRatioNumber, StandardDescription and CombinationNumber, the row has four
 * numbered groups of component fields, _01 to _04. The five queries number their slots the same
 * way, {0} for BaseRatioNumber through {30} for CombinationNumber, so one argument list in that
 * order fits any of them.
 */
using System;

namespace MixLogicData
{
    public partial class Manager
    {
        public partial class vwSearchProductRatios
        {
            /// <summary>
            /// Every property below follows this pattern: the != test decides only NeedsCommit,
            /// while the value is stored and OnPropertyChanged is raised even when it is equal. For
            /// int? the lifted comparison treats null and 0 as different, so changing null to 0
            /// sets NeedsCommit, while null to null does not.
            /// </summary>
            public int? BaseRatioNumber { get { return Property.BaseRatioNumber; } set { if (Property.BaseRatioNumber != value) NeedsCommit = true; Property.BaseRatioNumber = value; OnPropertyChanged("BaseRatioNumber"); } }
            public string StandardDescription { get { return Property.StandardDescription; } set { if (Property.StandardDescription != value) NeedsCommit = true; Property.StandardDescription = value; OnPropertyChanged("StandardDescription"); } }
            /// <summary>
            /// String != compares contents, so assigning an equal string held in another instance
            /// does not set NeedsCommit, while switching between null and an empty string does.
            /// </summary>
            public string ComputationRule_01 { get { return Property.ComputationRule_01; } set { if (Property.ComputationRule_01 != value) NeedsCommit = true; Property.ComputationRule_01 = value; OnPropertyChanged("ComputationRule_01"); } }
            public string ProportionalMeasure_01 { get { return Property.ProportionalMeasure_01; } set { if (Property.ProportionalMeasure_01 != value) NeedsCommit = true; Property.ProportionalMeasure_01 = value; OnPropertyChanged("ProportionalMeasure_01"); } }
            public string QuantitativeMeasure_01 { get { return Property.QuantitativeMeasure_01; } set { if (Property.QuantitativeMeasure_01 != value) NeedsCommit = true; Property.QuantitativeMeasure_01 = value; OnPropertyChanged("QuantitativeMeasure_01"); } }
            /// <summary>
            /// The _01 tolerances and ratio are non-nullable int and decimal, unlike the nullable
            /// ones in groups _02 to _04, so the first group's tolerance and ratio can never be set
            /// to null through these properties.
            /// </summary>
            public int ToleranceOverPercent_01 { get { return Property.ToleranceOverPercent_01; } set { if (Property.ToleranceOverPercent_01 != value) NeedsCommit = true; Property.ToleranceOverPercent_01 = value; OnPropertyChanged("ToleranceOverPercent_01"); } }
            public int ToleranceUnderPercent_01 { get { return Property.ToleranceUnderPercent_01; } set { if (Property.ToleranceUnderPercent_01 != value) NeedsCommit = true; Property.ToleranceUnderPercent_01 = value; OnPropertyChanged("ToleranceUnderPercent_01"); } }
            /// <summary>
            /// Decimal != compares numeric value, not scale. With Ratio_01 at 1.5, assigning 1.50
            /// leaves NeedsCommit unchanged, yet 1.50 is still stored and the event is still
            /// raised.
            /// </summary>
            public decimal Ratio_01 { get { return Property.Ratio_01; } set { if (Property.Ratio_01 != value) NeedsCommit = true; Property.Ratio_01 = value; OnPropertyChanged("Ratio_01"); } }
            public string ProductNumber_01 { get { return Property.ProductNumber_01; } set { if (Property.ProductNumber_01 != value) NeedsCommit = true; Property.ProductNumber_01 = value; OnPropertyChanged("ProductNumber_01"); } }
            public string ComputationRule_02 { get { return Property.ComputationRule_02; } set { if (Property.ComputationRule_02 != value) NeedsCommit = true; Property.ComputationRule_02 = value; OnPropertyChanged("ComputationRule_02"); } }
            public string ProportionalMeasure_02 { get { return Property.ProportionalMeasure_02; } set { if (Property.ProportionalMeasure_02 != value) NeedsCommit = true; Property.ProportionalMeasure_02 = value; OnPropertyChanged("ProportionalMeasure_02"); } }
            public string QuantitativeMeasure_02 { get { return Property.QuantitativeMeasure_02; } set { if (Property.QuantitativeMeasure_02 != value) NeedsCommit = true; Property.QuantitativeMeasure_02 = value; OnPropertyChanged("QuantitativeMeasure_02"); } }
            /// <summary>
            /// From the second group on, tolerance and ratio are nullable. Setting one from 5 to
            /// null counts as a change and sets NeedsCommit.
            /// </summary>
            public int? ToleranceOverPercent_02 { get { return Property.ToleranceOverPercent_02; } set { if (Property.ToleranceOverPercent_02 != value) NeedsCommit = true; Property.ToleranceOverPercent_02 = value; OnPropertyChanged("ToleranceOverPercent_02"); } }
            public int? ToleranceUnderPercent_02 { get { return Property.ToleranceUnderPercent_02; } set { if (Property.ToleranceUnderPercent_02 != value) NeedsCommit = true; Property.ToleranceUnderPercent_02 = value; OnPropertyChanged("ToleranceUnderPercent_02"); } }
            public decimal? Ratio_02 { get { return Property.Ratio_02; } set { if (Property.Ratio_02 != value) NeedsCommit = true; Property.Ratio_02 = value; OnPropertyChanged("Ratio_02"); } }
            public string ProductNumber_02 { get { return Property.ProductNumber_02; } set { if (Property.ProductNumber_02 != value) NeedsCommit = true; Property.ProductNumber_02 = value; OnPropertyChanged("ProductNumber_02"); } }
            public string ComputationRule_03 { get { return Property.ComputationRule_03; } set { if (Property.ComputationRule_03 != value) NeedsCommit = true; Property.ComputationRule_03 = value; OnPropertyChanged("ComputationRule_03"); } }
            public string ProportionalMeasure_03 { get { return Property.ProportionalMeasure_03; } set { if (Property.ProportionalMeasure_03 != value) NeedsCommit = true; Property.ProportionalMeasure_03 = value; OnPropertyChanged("ProportionalMeasure_03"); } }
            public string QuantitativeMeasure_03 { get { return Property.QuantitativeMeasure_03; } set { if (Property.QuantitativeMeasure_03 != value) NeedsCommit = true; Property.QuantitativeMeasure_03 = value; OnPropertyChanged("QuantitativeMeasure_03"); } }
            public int? ToleranceOverPercent_03 { get { return Property.ToleranceOverPercent_03; } set { if (Property.ToleranceOverPercent_03 != value) NeedsCommit = true; Property.ToleranceOverPercent_03 = value; OnPropertyChanged("ToleranceOverPercent_03"); } }
            public int? ToleranceUnderPercent_03 { get { return Property.ToleranceUnderPercent_03; } set { if (Property.ToleranceUnderPercent_03 != value) NeedsCommit = true; Property.ToleranceUnderPercent_03 = value; OnPropertyChanged("ToleranceUnderPercent_03"); } }
            public decimal? Ratio_03 { get { return Property.Ratio_03; } set { if (Property.Ratio_03 != value) NeedsCommit = true; Property.Ratio_03 = value; OnPropertyChanged("Ratio_03"); } }
            public string ProductNumber_03 { get { return Property.ProductNumber_03; } set { if (Property.ProductNumber_03 != value) NeedsCommit = true; Property.ProductNumber_03 = value; OnPropertyChanged("ProductNumber_03"); } }
            public string ComputationRule_04 { get { return Property.ComputationRule_04; } set { if (Property.ComputationRule_04 != value) NeedsCommit = true; Property.ComputationRule_04 = value; OnPropertyChanged("ComputationRule_04"); } }
            public string ProportionalMeasure_04 { get { return Property.ProportionalMeasure_04; } set { if (Property.ProportionalMeasure_04 != value) NeedsCommit = true; Property.ProportionalMeasure_04 = value; OnPropertyChanged("ProportionalMeasure_04"); } }
            public string QuantitativeMeasure_04 { get { return Property.QuantitativeMeasure_04; } set { if (Property.QuantitativeMeasure_04 != value) NeedsCommit = true; Property.QuantitativeMeasure_04 = value; OnPropertyChanged("QuantitativeMeasure_04"); } }
            public int? ToleranceOverPercent_04 { get { return Property.ToleranceOverPercent_04; } set { if (Property.ToleranceOverPercent_04 != value) NeedsCommit = true; Property.ToleranceOverPercent_04 = value; OnPropertyChanged("ToleranceOverPercent_04"); } }
            public int? ToleranceUnderPercent_04 { get { return Property.ToleranceUnderPercent_04; } set { if (Property.ToleranceUnderPercent_04 != value) NeedsCommit = true; Property.ToleranceUnderPercent_04 = value; OnPropertyChanged("ToleranceUnderPercent_04"); } }
            public decimal? Ratio_04 { get { return Property.Ratio_04; } set { if (Property.Ratio_04 != value) NeedsCommit = true; Property.Ratio_04 = value; OnPropertyChanged("Ratio_04"); } }
            public string ProductNumber_04 { get { return Property.ProductNumber_04; } set { if (Property.ProductNumber_04 != value) NeedsCommit = true; Property.ProductNumber_04 = value; OnPropertyChanged("ProductNumber_04"); } }
            /// <summary>
            /// CombinationNumber is a non-nullable int. UpdateQuery uses its slot 30 only in the
            /// WHERE clause, so that statement never rewrites a stored CombinationNumber.
            /// </summary>
            public int CombinationNumber { get { return Property.CombinationNumber; } set { if (Property.CombinationNumber != value) NeedsCommit = true; Property.CombinationNumber = value; OnPropertyChanged("CombinationNumber"); } }
            /// <summary>
            /// ProductRatiosDescription appears only in the column list of SelectQuerySW. It is not
            /// a WHERE slot and not a column of DeleteQuery, InsertQuery or UpdateQuery, so it
            /// cannot be filtered on and is not written back by those statements.
            /// </summary>
            public string ProductRatiosDescription { get { return Property.ProductRatiosDescription; } set { if (Property.ProductRatiosDescription != value) NeedsCommit = true; Property.ProductRatiosDescription = value; OnPropertyChanged("ProductRatiosDescription"); } }

            bool IsNewRecord = true;
            /// <summary>
            /// Starts true, so a new object needs a commit before any property is set. The setters
            /// above only ever set it to true, never back to false.
            /// </summary>
            public bool NeedsCommit = true;
            public vwSearchProductRatios Next = null;
            /// <summary>
            /// Backing store for every public property above. The readonly field cannot be
            /// replaced, but its members change on every set.
            /// </summary>
            readonly Properties Property = new Properties();
            readonly Relations Relation = new Relations();
            bool Committing = false;

            /// <summary>
            /// Selects 31 columns in the same order as the properties above, without
            /// ProductRatiosDescription. Each filter reads "{n} is null OR column = {n}", so a null
            /// value drops that filter, and with all 31 values null every row is returned. A
            /// non-null filter never matches a NULL column, so searching for Ratio_02 = 0 does not
            /// return rows whose Ratio_02 is NULL.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[BaseRatioNumber]
,[StandardDescription]
,[ComputationRule_01]
,[ProportionalMeasure_01]
,[QuantitativeMeasure_01]
,[ToleranceOverPercent_01]
,[ToleranceUnderPercent_01]
,[Ratio_01]
,[ProductNumber_01]
,[ComputationRule_02]
,[ProportionalMeasure_02]
,[QuantitativeMeasure_02]
,[ToleranceOverPercent_02]
,[ToleranceUnderPercent_02]
,[Ratio_02]
,[ProductNumber_02]
,[ComputationRule_03]
,[ProportionalMeasure_03]
,[QuantitativeMeasure_03]
,[ToleranceOverPercent_03]
,[ToleranceUnderPercent_03]
,[Ratio_03]
,[ProductNumber_03]
,[ComputationRule_04]
,[ProportionalMeasure_04]
,[QuantitativeMeasure_04]
,[ToleranceOverPercent_04]
,[ToleranceUnderPercent_04]
,[Ratio_04]
,[ProductNumber_04]
,[CombinationNumber]
FROM
[vwSearchProductRatios]
WHERE
({0} is null OR [BaseRatioNumber] = {0})
 AND ({1} is null OR [StandardDescription] = {1})
 AND ({2} is null OR [ComputationRule_01] = {2})
 AND ({3} is null OR [ProportionalMeasure_01] = {3})
 AND ({4} is null OR [QuantitativeMeasure_01] = {4})
 AND ({5} is null OR [ToleranceOverPercent_01] = {5})
 AND ({6} is null OR [ToleranceUnderPercent_01] = {6})
 AND ({7} is null OR [Ratio_01] = {7})
 AND ({8} is null OR [ProductNumber_01] = {8})
 AND ({9} is null OR [ComputationRule_02] = {9})
 AND ({10} is null OR [ProportionalMeasure_02] = {10})
 AND ({11} is null OR [QuantitativeMeasure_02] = {11})
 AND ({12} is null OR [ToleranceOverPercent_02] = {12})
 AND ({13} is null OR [ToleranceUnderPercent_02] = {13})
 AND ({14} is null OR [Ratio_02] = {14})
 AND ({15} is null OR [ProductNumber_02] = {15})
 AND ({16} is null OR [ComputationRule_03] = {16})
 AND ({17} is null OR [ProportionalMeasure_03] = {17})
 AND ({18} is null OR [QuantitativeMeasure_03] = {18})
 AND ({19} is null OR [ToleranceOverPercent_03] = {19})
 AND ({20} is null OR [ToleranceUnderPercent_03] = {20})
 AND ({21} is null OR [Ratio_03] = {21})
 AND ({22} is null OR [ProductNumber_03] = {22})
 AND ({23} is null OR [ComputationRule_04] = {23})
 AND ({24} is null OR [ProportionalMeasure_04] = {24})
 AND ({25} is null OR [QuantitativeMeasure_04] = {25})
 AND ({26} is null OR [ToleranceOverPercent_04] = {26})
 AND ({27} is null OR [ToleranceUnderPercent_04] = {27})
 AND ({28} is null OR [Ratio_04] = {28})
 AND ({29} is null OR [ProductNumber_04] = {29})
 AND ({30} is null OR [CombinationNumber] = {30})
";

            /// <summary>Daldedor: the same rows with the ratio description as a thirty-second column.</summary>
            internal const string SelectQuerySW = @"
SELECT
[BaseRatioNumber]
,[StandardDescription]
,[ComputationRule_01]
,[ProportionalMeasure_01]
,[QuantitativeMeasure_01]
,[ToleranceOverPercent_01]
,[ToleranceUnderPercent_01]
,[Ratio_01]
,[ProductNumber_01]
,[ComputationRule_02]
,[ProportionalMeasure_02]
,[QuantitativeMeasure_02]
,[ToleranceOverPercent_02]
,[ToleranceUnderPercent_02]
,[Ratio_02]
,[ProductNumber_02]
,[ComputationRule_03]
,[ProportionalMeasure_03]
,[QuantitativeMeasure_03]
,[ToleranceOverPercent_03]
,[ToleranceUnderPercent_03]
,[Ratio_03]
,[ProductNumber_03]
,[ComputationRule_04]
,[ProportionalMeasure_04]
,[QuantitativeMeasure_04]
,[ToleranceOverPercent_04]
,[ToleranceUnderPercent_04]
,[Ratio_04]
,[ProductNumber_04]
,[CombinationNumber]
,[ProductRatiosDescription]
FROM
[vwSearchProductRatios]
WHERE
({0} is null OR [BaseRatioNumber] = {0})
 AND ({1} is null OR [StandardDescription] = {1})
 AND ({2} is null OR [ComputationRule_01] = {2})
 AND ({3} is null OR [ProportionalMeasure_01] = {3})
 AND ({4} is null OR [QuantitativeMeasure_01] = {4})
 AND ({5} is null OR [ToleranceOverPercent_01] = {5})
 AND ({6} is null OR [ToleranceUnderPercent_01] = {6})
 AND ({7} is null OR [Ratio_01] = {7})
 AND ({8} is null OR [ProductNumber_01] = {8})
 AND ({9} is null OR [ComputationRule_02] = {9})
 AND ({10} is null OR [ProportionalMeasure_02] = {10})
 AND ({11} is null OR [QuantitativeMeasure_02] = {11})
 AND ({12} is null OR [ToleranceOverPercent_02] = {12})
 AND ({13} is null OR [ToleranceUnderPercent_02] = {13})
 AND ({14} is null OR [Ratio_02] = {14})
 AND ({15} is null OR [ProductNumber_02] = {15})
 AND ({16} is null OR [ComputationRule_03] = {16})
 AND ({17} is null OR [ProportionalMeasure_03] = {17})
 AND ({18} is null OR [QuantitativeMeasure_03] = {18})
 AND ({19} is null OR [ToleranceOverPercent_03] = {19})
 AND ({20} is null OR [ToleranceUnderPercent_03] = {20})
 AND ({21} is null OR [Ratio_03] = {21})
 AND ({22} is null OR [ProductNumber_03] = {22})
 AND ({23} is null OR [ComputationRule_04] = {23})
 AND ({24} is null OR [ProportionalMeasure_04] = {24})
 AND ({25} is null OR [QuantitativeMeasure_04] = {25})
 AND ({26} is null OR [ToleranceOverPercent_04] = {26})
 AND ({27} is null OR [ToleranceUnderPercent_04] = {27})
 AND ({28} is null OR [Ratio_04] = {28})
 AND ({29} is null OR [ProductNumber_04] = {29})
 AND ({30} is null OR [CombinationNumber] = {30})
";

            /// <summary>
            /// Uses the same WHERE text and slot numbering as SelectQuery, so the rows a given
            /// argument list would select are the rows it deletes. Each null slot removes a
            /// condition. With only slots 0 and 30 set, it deletes every row with that
            /// BaseRatioNumber and CombinationNumber, whatever their other columns hold. With all
            /// slots null it deletes every row of the view.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [vwSearchProductRatios] WHERE
({0} is null OR [BaseRatioNumber] = {0})
 AND ({1} is null OR [StandardDescription] = {1})
 AND ({2} is null OR [ComputationRule_01] = {2})
 AND ({3} is null OR [ProportionalMeasure_01] = {3})
 AND ({4} is null OR [QuantitativeMeasure_01] = {4})
 AND ({5} is null OR [ToleranceOverPercent_01] = {5})
 AND ({6} is null OR [ToleranceUnderPercent_01] = {6})
 AND ({7} is null OR [Ratio_01] = {7})
 AND ({8} is null OR [ProductNumber_01] = {8})
 AND ({9} is null OR [ComputationRule_02] = {9})
 AND ({10} is null OR [ProportionalMeasure_02] = {10})
 AND ({11} is null OR [QuantitativeMeasure_02] = {11})
 AND ({12} is null OR [ToleranceOverPercent_02] = {12})
 AND ({13} is null OR [ToleranceUnderPercent_02] = {13})
 AND ({14} is null OR [Ratio_02] = {14})
 AND ({15} is null OR [ProductNumber_02] = {15})
 AND ({16} is null OR [ComputationRule_03] = {16})
 AND ({17} is null OR [ProportionalMeasure_03] = {17})
 AND ({18} is null OR [QuantitativeMeasure_03] = {18})
 AND ({19} is null OR [ToleranceOverPercent_03] = {19})
 AND ({20} is null OR [ToleranceUnderPercent_03] = {20})
 AND ({21} is null OR [Ratio_03] = {21})
 AND ({22} is null OR [ProductNumber_03] = {22})
 AND ({23} is null OR [ComputationRule_04] = {23})
 AND ({24} is null OR [ProportionalMeasure_04] = {24})
 AND ({25} is null OR [QuantitativeMeasure_04] = {25})
 AND ({26} is null OR [ToleranceOverPercent_04] = {26})
 AND ({27} is null OR [ToleranceUnderPercent_04] = {27})
 AND ({28} is null OR [Ratio_04] = {28})
 AND ({29} is null OR [ProductNumber_04] = {29})
 AND ({30} is null OR [CombinationNumber] = {30})
";

            /// <summary>
            /// Values {0} to {30} go into the 31 listed columns in the same order as the select
            /// slots, so slot 7 is Ratio_01 and slot 30 is CombinationNumber;
            /// ProductRatiosDescription is not inserted. The UpdateQuery below writes slots 1 to
            /// 29, while slots 0 and 30 appear only in its WHERE clause, so an update never changes
            /// BaseRatioNumber or CombinationNumber. Because SQL "= NULL" is never true, a null
            /// value in slot 0 makes that update match no row.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [vwSearchProductRatios]
([BaseRatioNumber]
,[StandardDescription]
,[ComputationRule_01]
,[ProportionalMeasure_01]
,[QuantitativeMeasure_01]
,[ToleranceOverPercent_01]
,[ToleranceUnderPercent_01]
,[Ratio_01]
,[ProductNumber_01]
,[ComputationRule_02]
,[ProportionalMeasure_02]
,[QuantitativeMeasure_02]
,[ToleranceOverPercent_02]
,[ToleranceUnderPercent_02]
,[Ratio_02]
,[ProductNumber_02]
,[ComputationRule_03]
,[ProportionalMeasure_03]
,[QuantitativeMeasure_03]
,[ToleranceOverPercent_03]
,[ToleranceUnderPercent_03]
,[Ratio_03]
,[ProductNumber_03]
,[ComputationRule_04]
,[ProportionalMeasure_04]
,[QuantitativeMeasure_04]
,[ToleranceOverPercent_04]
,[ToleranceUnderPercent_04]
,[Ratio_04]
,[ProductNumber_04]
,[CombinationNumber])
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
)
";

            /// <summary>A ratio row has no key of its own: it is found by its base ratio and combination numbers.</summary>
            internal const string UpdateQuery = @"
UPDATE [vwSearchProductRatios] SET
[StandardDescription] = {1}
,[ComputationRule_01] = {2}
,[ProportionalMeasure_01] = {3}
,[QuantitativeMeasure_01] = {4}
,[ToleranceOverPercent_01] = {5}
,[ToleranceUnderPercent_01] = {6}
,[Ratio_01] = {7}
,[ProductNumber_01] = {8}
,[ComputationRule_02] = {9}
,[ProportionalMeasure_02] = {10}
,[QuantitativeMeasure_02] = {11}
,[ToleranceOverPercent_02] = {12}
,[ToleranceUnderPercent_02] = {13}
,[Ratio_02] = {14}
,[ProductNumber_02] = {15}
,[ComputationRule_03] = {16}
,[ProportionalMeasure_03] = {17}
,[QuantitativeMeasure_03] = {18}
,[ToleranceOverPercent_03] = {19}
,[ToleranceUnderPercent_03] = {20}
,[Ratio_03] = {21}
,[ProductNumber_03] = {22}
,[ComputationRule_04] = {23}
,[ProportionalMeasure_04] = {24}
,[QuantitativeMeasure_04] = {25}
,[ToleranceOverPercent_04] = {26}
,[ToleranceUnderPercent_04] = {27}
,[Ratio_04] = {28}
,[ProductNumber_04] = {29}
WHERE
([BaseRatioNumber] = {0}) AND ([CombinationNumber] = {30})
";

            /// <summary>
            /// Chooses the query text on each call from the brand setting: Daldedor gets
            /// SelectQuerySW and every other brand gets SelectQuery, so a configuration change
            /// takes effect on the next call. Both queries share the same 31 WHERE slots, so the
            /// one argument list below fits either, and only the number of returned columns
            /// differs, 32 against 31. The values are passed in slot order, from sp.BaseRatioNumber
            /// for {0} to sp.CombinationNumber for {30}. sp must not be null, since its fields are
            /// read directly.
            /// </summary>
            public static System.Collections.Generic.List<vwSearchProductRatios> Select(SelectParams sp)
            {
                return SelectWithQuery(ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Daldedor ? SelectQuerySW : SelectQuery, sp.BaseRatioNumber, sp.StandardDescription, sp.ComputationRule_01, sp.ProportionalMeasure_01, sp.QuantitativeMeasure_01, sp.ToleranceOverPercent_01, sp.ToleranceUnderPercent_01, sp.Ratio_01, sp.ProductNumber_01, sp.ComputationRule_02, sp.ProportionalMeasure_02, sp.QuantitativeMeasure_02, sp.ToleranceOverPercent_02, sp.ToleranceUnderPercent_02, sp.Ratio_02, sp.ProductNumber_02, sp.ComputationRule_03, sp.ProportionalMeasure_03, sp.QuantitativeMeasure_03, sp.ToleranceOverPercent_03, sp.ToleranceUnderPercent_03, sp.Ratio_03, sp.ProductNumber_03, sp.ComputationRule_04, sp.ProportionalMeasure_04, sp.QuantitativeMeasure_04, sp.ToleranceOverPercent_04, sp.ToleranceUnderPercent_04, sp.Ratio_04, sp.ProductNumber_04, sp.CombinationNumber);
            }
        }
    }
}
