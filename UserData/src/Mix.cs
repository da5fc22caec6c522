/*
 * Mix models one row of the [Mix] table as an object that tracks its own changes and can be bound
 * to a view, and it also holds the SQL text to read keys, select, insert, update and delete such
 * rows. Column values live in the private Properties instance. Each column setter writes there,
 * raises NeedsCommit when the value differs, and then calls OnPropertyChanged so bound views see
 * every assignment. Related rows (audit entries, comments, ingredients, product usages, suggested
 * quantities and the owning Job) are fetched lazily through those types' Select or SelectOne
 * methods and cached in the private Relations instance. The query strings use positional
 * placeholders in table column order, so values must be supplied in exactly that order. MixId
 * decides whether the object counts as a new record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MVC;

namespace UserData
{
    public partial class Manager
    {
        public partial class Mix
            : Model, IMix
        {
            /// <summary>
            /// Returns only the MixId of matching rows. Placeholder {n} is the nth column in table
            /// order, from MixId as {0} to AssignedTo as {41}. Each clause is true when its
            /// placeholder is NULL, so a NULL drops that filter. For example, with {1} set to 7 and
            /// every other placeholder NULL, the result is the ids of all rows whose JobId is 7.
            /// </summary>
            internal const String IdsQuery = @"
SELECT
MixId
FROM
[Mix]
WHERE
({0} is null OR [MixId] = {0})
 AND ({1} is null OR [JobId] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [PaintSystemNumber] = {3})
 AND ({4} is null OR [PaintSystemDescription] = {4})
 AND ({5} is null OR [Make] = {5})
 AND ({6} is null OR [Model] = {6})
 AND ({7} is null OR [OEMCode] = {7})
 AND ({8} is null OR [Years] = {8})
 AND ({9} is null OR [ColorBookNumber] = {9})
 AND ({10} is null OR [StandardFormulaCode] = {10})
 AND ({11} is null OR [FormulaCode] = {11})
 AND ({12} is null OR [Position] = {12})
 AND ({13} is null OR [Notes] = {13})
 AND ({14} is null OR [CombinedDescription] = {14})
 AND ({15} is null OR [HeaderInformation] = {15})
 AND ({16} is null OR [Variant] = {16})
 AND ({17} is null OR [Layer] = {17})
 AND ({18} is null OR [Version] = {18})
 AND ({19} is null OR [RevisionDate] = {19})
 AND ({20} is null OR [Solids] = {20})
 AND ({21} is null OR [PriceSuffix] = {21})
 AND ({22} is null OR [Status] = {22})
 AND ({23} is null OR [IsPrimerClear] = {23})
 AND ({24} is null OR [LiterAmount] = {24})
 AND ({25} is null OR [MixAmount] = {25})
 AND ({26} is null OR [UnitOfMeasure] = {26})
 AND ({27} is null OR [GramAmountWasted] = {27})
 AND ({28} is null OR [LiterAmountWasted] = {28})
 AND ({29} is null OR [MixCost] = {29})
 AND ({30} is null OR [MixPrice] = {30})
 AND ({31} is null OR [WasteCost] = {31})
 AND ({32} is null OR [CostPerGram] = {32})
 AND ({33} is null OR [PricePerGram] = {33})
 AND ({34} is null OR [RatioDescription] = {34})
 AND ({35} is null OR [VOCGramsPerLiterRate] = {35})
 AND ({36} is null OR [VOCGramsPerLiterRateExempt] = {36})
 AND ({37} is null OR [VOCSprayedGrams] = {37})
 AND ({38} is null OR [VOCLessExemptSprayedGrams] = {38})
 AND ({39} is null OR [MixedBy] = {39})
 AND ({40} is null OR [MixDate] = {40})
 AND ({41} is null OR [AssignedTo] = {41})
";
            /// <summary>
            /// Deletes rows using the same optional per-column filters and numbering as IdsQuery.
            /// Because a NULL placeholder makes its clause true, filling all 42 placeholders with
            /// NULL makes the WHERE match every row in the table. Supplying only {0} narrows the
            /// delete to one MixId.
            /// </summary>
            internal const String DeleteQuery = @"
DELETE FROM [Mix] WHERE
({0} is null OR [MixId] = {0})
 AND ({1} is null OR [JobId] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [PaintSystemNumber] = {3})
 AND ({4} is null OR [PaintSystemDescription] = {4})
 AND ({5} is null OR [Make] = {5})
 AND ({6} is null OR [Model] = {6})
 AND ({7} is null OR [OEMCode] = {7})
 AND ({8} is null OR [Years] = {8})
 AND ({9} is null OR [ColorBookNumber] = {9})
 AND ({10} is null OR [StandardFormulaCode] = {10})
 AND ({11} is null OR [FormulaCode] = {11})
 AND ({12} is null OR [Position] = {12})
 AND ({13} is null OR [Notes] = {13})
 AND ({14} is null OR [CombinedDescription] = {14})
 AND ({15} is null OR [HeaderInformation] = {15})
 AND ({16} is null OR [Variant] = {16})
 AND ({17} is null OR [Layer] = {17})
 AND ({18} is null OR [Version] = {18})
 AND ({19} is null OR [RevisionDate] = {19})
 AND ({20} is null OR [Solids] = {20})
 AND ({21} is null OR [PriceSuffix] = {21})
 AND ({22} is null OR [Status] = {22})
 AND ({23} is null OR [IsPrimerClear] = {23})
 AND ({24} is null OR [LiterAmount] = {24})
 AND ({25} is null OR [MixAmount] = {25})
 AND ({26} is null OR [UnitOfMeasure] = {26})
 AND ({27} is null OR [GramAmountWasted] = {27})
 AND ({28} is null OR [LiterAmountWasted] = {28})
 AND ({29} is null OR [MixCost] = {29})
 AND ({30} is null OR [MixPrice] = {30})
 AND ({31} is null OR [WasteCost] = {31})
 AND ({32} is null OR [CostPerGram] = {32})
 AND ({33} is null OR [PricePerGram] = {33})
 AND ({34} is null OR [RatioDescription] = {34})
 AND ({35} is null OR [VOCGramsPerLiterRate] = {35})
 AND ({36} is null OR [VOCGramsPerLiterRateExempt] = {36})
 AND ({37} is null OR [VOCSprayedGrams] = {37})
 AND ({38} is null OR [VOCLessExemptSprayedGrams] = {38})
 AND ({39} is null OR [MixedBy] = {39})
 AND ({40} is null OR [MixDate] = {40})
 AND ({41} is null OR [AssignedTo] = {41})
";
            /// <summary>
            /// Inserts one row without the MixId column, so the numbering is shifted by one against
            /// the other queries. Here {0} is JobId and {40} is AssignedTo, 41 values in all.
            /// Values prepared for SelectQuery or UpdateQuery must have the MixId entry removed and
            /// be passed in this shifted order.
            /// </summary>
            internal const String InsertQuery = @"
INSERT INTO [Mix]
([JobId]
,[ColorDescription]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[Make]
,[Model]
,[OEMCode]
,[Years]
,[ColorBookNumber]
,[StandardFormulaCode]
,[FormulaCode]
,[Position]
,[Notes]
,[CombinedDescription]
,[HeaderInformation]
,[Variant]
,[Layer]
,[Version]
,[RevisionDate]
,[Solids]
,[PriceSuffix]
,[Status]
,[IsPrimerClear]
,[LiterAmount]
,[MixAmount]
,[UnitOfMeasure]
,[GramAmountWasted]
,[LiterAmountWasted]
,[MixCost]
,[MixPrice]
,[WasteCost]
,[CostPerGram]
,[PricePerGram]
,[RatioDescription]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt]
,[VOCSprayedGrams]
,[VOCLessExemptSprayedGrams]
,[MixedBy]
,[MixDate]
,[AssignedTo])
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
,{37}
,{38}
,{39}
,{40}
)

";
            /// <summary>
            /// Overwrites every non-key column of the row whose MixId equals {0}, using the same
            /// numbering as SelectQuery ({1} to {41} for JobId to AssignedTo). The WHERE has no
            /// NULL escape, so a NULL {0} compares as unknown under standard NULL comparison and
            /// updates no row. A NULL in any SET placeholder writes NULL to that column.
            /// </summary>
            internal const String UpdateQuery = @"
UPDATE [Mix] SET
[JobId] = {1}
,[ColorDescription] = {2}
,[PaintSystemNumber] = {3}
,[PaintSystemDescription] = {4}
,[Make] = {5}
,[Model] = {6}
,[OEMCode] = {7}
,[Years] = {8}
,[ColorBookNumber] = {9}
,[StandardFormulaCode] = {10}
,[FormulaCode] = {11}
,[Position] = {12}
,[Notes] = {13}
,[CombinedDescription] = {14}
,[HeaderInformation] = {15}
,[Variant] = {16}
,[Layer] = {17}
,[Version] = {18}
,[RevisionDate] = {19}
,[Solids] = {20}
,[PriceSuffix] = {21}
,[Status] = {22}
,[IsPrimerClear] = {23}
,[LiterAmount] = {24}
,[MixAmount] = {25}
,[UnitOfMeasure] = {26}
,[GramAmountWasted] = {27}
,[LiterAmountWasted] = {28}
,[MixCost] = {29}
,[MixPrice] = {30}
,[WasteCost] = {31}
,[CostPerGram] = {32}
,[PricePerGram] = {33}
,[RatioDescription] = {34}
,[VOCGramsPerLiterRate] = {35}
,[VOCGramsPerLiterRateExempt] = {36}
,[VOCSprayedGrams] = {37}
,[VOCLessExemptSprayedGrams] = {38}
,[MixedBy] = {39}
,[MixDate] = {40}
,[AssignedTo] = {41}
WHERE
([MixId] = {0})
";
            /// <summary>
            /// Reads all 42 columns, MixId first and AssignedTo last, in the same order as the
            /// column properties declared below. It uses the same optional filters and numbering as
            /// IdsQuery. Anything that reads the result by ordinal depends on this column order.
            /// </summary>
            internal const String SelectQuery = @"
SELECT
[MixId]
,[JobId]
,[ColorDescription]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[Make]
,[Model]
,[OEMCode]
,[Years]
,[ColorBookNumber]
,[StandardFormulaCode]
,[FormulaCode]
,[Position]
,[Notes]
,[CombinedDescription]
,[HeaderInformation]
,[Variant]
,[Layer]
,[Version]
,[RevisionDate]
,[Solids]
,[PriceSuffix]
,[Status]
,[IsPrimerClear]
,[LiterAmount]
,[MixAmount]
,[UnitOfMeasure]
,[GramAmountWasted]
,[LiterAmountWasted]
,[MixCost]
,[MixPrice]
,[WasteCost]
,[CostPerGram]
,[PricePerGram]
,[RatioDescription]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt]
,[VOCSprayedGrams]
,[VOCLessExemptSprayedGrams]
,[MixedBy]
,[MixDate]
,[AssignedTo]
FROM
[Mix]
WHERE
({0} is null OR [MixId] = {0})
 AND ({1} is null OR [JobId] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [PaintSystemNumber] = {3})
 AND ({4} is null OR [PaintSystemDescription] = {4})
 AND ({5} is null OR [Make] = {5})
 AND ({6} is null OR [Model] = {6})
 AND ({7} is null OR [OEMCode] = {7})
 AND ({8} is null OR [Years] = {8})
 AND ({9} is null OR [ColorBookNumber] = {9})
 AND ({10} is null OR [StandardFormulaCode] = {10})
 AND ({11} is null OR [FormulaCode] = {11})
 AND ({12} is null OR [Position] = {12})
 AND ({13} is null OR [Notes] = {13})
 AND ({14} is null OR [CombinedDescription] = {14})
 AND ({15} is null OR [HeaderInformation] = {15})
 AND ({16} is null OR [Variant] = {16})
 AND ({17} is null OR [Layer] = {17})
 AND ({18} is null OR [Version] = {18})
 AND ({19} is null OR [RevisionDate] = {19})
 AND ({20} is null OR [Solids] = {20})
 AND ({21} is null OR [PriceSuffix] = {21})
 AND ({22} is null OR [Status] = {22})
 AND ({23} is null OR [IsPrimerClear] = {23})
 AND ({24} is null OR [LiterAmount] = {24})
 AND ({25} is null OR [MixAmount] = {25})
 AND ({26} is null OR [UnitOfMeasure] = {26})
 AND ({27} is null OR [GramAmountWasted] = {27})
 AND ({28} is null OR [LiterAmountWasted] = {28})
 AND ({29} is null OR [MixCost] = {29})
 AND ({30} is null OR [MixPrice] = {30})
 AND ({31} is null OR [WasteCost] = {31})
 AND ({32} is null OR [CostPerGram] = {32})
 AND ({33} is null OR [PricePerGram] = {33})
 AND ({34} is null OR [RatioDescription] = {34})
 AND ({35} is null OR [VOCGramsPerLiterRate] = {35})
 AND ({36} is null OR [VOCGramsPerLiterRateExempt] = {36})
 AND ({37} is null OR [VOCSprayedGrams] = {37})
 AND ({38} is null OR [VOCLessExemptSprayedGrams] = {38})
 AND ({39} is null OR [MixedBy] = {39})
 AND ({40} is null OR [MixDate] = {40})
 AND ({41} is null OR [AssignedTo] = {41})
";
            /// <summary>
            /// Creates the list in Property.Items on first read and returns that same list object
            /// on each later call, so items added through it persist on this instance.
            /// </summary>
            public List<Mix> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<Mix>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Wraps Items in an Equin BindingListView the first time it is read and caches the
            /// wrapper in Property.BindingListItems. The constructor argument goes through the
            /// Items getter, so the wrapped list is created if needed and is the same list Items
            /// returns later.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<Mix> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Mix>(Items);
                    return Property.BindingListItems;
                }
            }
            /// <summary>
            /// These are the status values. The Status property is a plain String and its setter
            /// does not check assignments against these constants, so any other text is stored as
            /// given. Comparisons with these constants use ordinal String equality and are
            /// case-sensitive.
            /// </summary>
            public const String strMixStatus_NotMixed = "Not Mixed";
            public const String strMixStatus_InProcess = "In Process";
            public const String strMixStatus_ColorComplete = "Color Complete";
            public const String strMixStatus_Complete = "Completed";
            public const String strMixStatus_Cancelled = "Cancelled";
            /// <summary>
            /// True until MixId receives a non-null value. The MixId setter keeps it in step and
            /// turns it back to true whenever MixId is set to null.
            /// </summary>
            private Boolean IsNewRecord = true;
            /// <summary>
            /// Starts true, so a freshly constructed Mix counts as needing a commit. The setters
            /// here only ever set it to true: when a column value differs from the stored one, when
            /// Set_JobId is used, or when Job is given a different object. None of them sets it
            /// back to false.
            /// </summary>
            public Boolean NeedsCommit = true;
            /// <summary>
            /// This is the record key. Setting it to 5 when it was null raises NeedsCommit and
            /// clears IsNewRecord. Setting it back to null makes the object count as new again.
            /// OnPropertyChanged fires even when the assigned value equals the stored one.
            /// </summary>
            public Int32? MixId
            {
                get
                {
                    return Property.MixId;
                }
                set
                {
                    // Uses lifted nullable comparison, so assigning null over null is no change,
                    // and null against any number counts as a change.
                    if (Property.MixId != value) NeedsCommit = true;
                    Property.MixId = value;
                    if (value != null) IsNewRecord = false;
                    else IsNewRecord = true;
                    OnPropertyChanged("MixId");
                }
            }
            /// <summary>
            /// JobId is a non-nullable Int32, and the Job property treats 0 as having no job. Like
            /// every setter here it compares first, then stores, then raises OnPropertyChanged
            /// whether or not the value changed.
            /// </summary>
            public Int32 JobId
            {
                get
                {
                    return Property.JobId;
                }
                set
                {
                    if (Property.JobId != value) NeedsCommit = true;
                    Property.JobId = value;
                    OnPropertyChanged("JobId");
                }
            }
            /// <summary>
            /// String != compares by value, so assigning an equal string held in a different object
            /// does not raise NeedsCommit. Null and the empty string are different values, so
            /// swapping one for the other does raise it.
            /// </summary>
            public String ColorDescription
            {
                get
                {
                    return Property.ColorDescription;
                }
                set
                {
                    if (Property.ColorDescription != value) NeedsCommit = true;
                    Property.ColorDescription = value;
                    OnPropertyChanged("ColorDescription");
                }
            }
            /// <summary>
            /// Held as text rather than a number, so leading zeros and letters are kept exactly as
            /// assigned.
            /// </summary>
            public String PaintSystemNumber
            {
                get
                {
                    return Property.PaintSystemNumber;
                }
                set
                {
                    if (Property.PaintSystemNumber != value) NeedsCommit = true;
                    Property.PaintSystemNumber = value;
                    OnPropertyChanged("PaintSystemNumber");
                }
            }
            public String PaintSystemDescription
            {
                get
                {
                    return Property.PaintSystemDescription;
                }
                set
                {
                    if (Property.PaintSystemDescription != value) NeedsCommit = true;
                    Property.PaintSystemDescription = value;
                    OnPropertyChanged("PaintSystemDescription");
                }
            }
            public String Make
            {
                get
                {
                    return Property.Make;
                }
                set
                {
                    if (Property.Make != value) NeedsCommit = true;
                    Property.Make = value;
                    OnPropertyChanged("Make");
                }
            }
            public String Model
            {
                get
                {
                    return Property.Model;
                }
                set
                {
                    if (Property.Model != value) NeedsCommit = true;
                    Property.Model = value;
                    OnPropertyChanged("Model");
                }
            }
            public String OEMCode
            {
                get
                {
                    return Property.OEMCode;
                }
                set
                {
                    if (Property.OEMCode != value) NeedsCommit = true;
                    Property.OEMCode = value;
                    OnPropertyChanged("OEMCode");
                }
            }
            /// <summary>
            /// Text rather than a numeric or date type; this setter checks no format.
            /// </summary>
            public String Years
            {
                get
                {
                    return Property.Years;
                }
                set
                {
                    if (Property.Years != value) NeedsCommit = true;
                    Property.Years = value;
                    OnPropertyChanged("Years");
                }
            }
            public String ColorBookNumber
            {
                get
                {
                    return Property.ColorBookNumber;
                }
                set
                {
                    if (Property.ColorBookNumber != value) NeedsCommit = true;
                    Property.ColorBookNumber = value;
                    OnPropertyChanged("ColorBookNumber");
                }
            }
            public String StandardFormulaCode
            {
                get
                {
                    return Property.StandardFormulaCode;
                }
                set
                {
                    if (Property.StandardFormulaCode != value) NeedsCommit = true;
                    Property.StandardFormulaCode = value;
                    OnPropertyChanged("StandardFormulaCode");
                }
            }
            public String FormulaCode
            {
                get
                {
                    return Property.FormulaCode;
                }
                set
                {
                    if (Property.FormulaCode != value) NeedsCommit = true;
                    Property.FormulaCode = value;
                    OnPropertyChanged("FormulaCode");
                }
            }
            public String Position
            {
                get
                {
                    return Property.Position;
                }
                set
                {
                    if (Property.Position != value) NeedsCommit = true;
                    Property.Position = value;
                    OnPropertyChanged("Position");
                }
            }
            public String Notes
            {
                get
                {
                    return Property.Notes;
                }
                set
                {
                    if (Property.Notes != value) NeedsCommit = true;
                    Property.Notes = value;
                    OnPropertyChanged("Notes");
                }
            }
            public String CombinedDescription
            {
                get
                {
                    return Property.CombinedDescription;
                }
                set
                {
                    if (Property.CombinedDescription != value) NeedsCommit = true;
                    Property.CombinedDescription = value;
                    OnPropertyChanged("CombinedDescription");
                }
            }
            public String HeaderInformation
            {
                get
                {
                    return Property.HeaderInformation;
                }
                set
                {
                    if (Property.HeaderInformation != value) NeedsCommit = true;
                    Property.HeaderInformation = value;
                    OnPropertyChanged("HeaderInformation");
                }
            }
            public String Variant
            {
                get
                {
                    return Property.Variant;
                }
                set
                {
                    if (Property.Variant != value) NeedsCommit = true;
                    Property.Variant = value;
                    OnPropertyChanged("Variant");
                }
            }
            public String Layer
            {
                get
                {
                    return Property.Layer;
                }
                set
                {
                    if (Property.Layer != value) NeedsCommit = true;
                    Property.Layer = value;
                    OnPropertyChanged("Layer");
                }
            }
            public String Version
            {
                get
                {
                    return Property.Version;
                }
                set
                {
                    if (Property.Version != value) NeedsCommit = true;
                    Property.Version = value;
                    OnPropertyChanged("Version");
                }
            }
            /// <summary>
            /// A non-nullable DateTime, so unlike MixDate it cannot hold null.
            /// </summary>
            public DateTime RevisionDate
            {
                get
                {
                    return Property.RevisionDate;
                }
                set
                {
                    if (Property.RevisionDate != value) NeedsCommit = true;
                    Property.RevisionDate = value;
                    OnPropertyChanged("RevisionDate");
                }
            }
            public String Solids
            {
                get
                {
                    return Property.Solids;
                }
                set
                {
                    if (Property.Solids != value) NeedsCommit = true;
                    Property.Solids = value;
                    OnPropertyChanged("Solids");
                }
            }
            public String PriceSuffix
            {
                get
                {
                    return Property.PriceSuffix;
                }
                set
                {
                    if (Property.PriceSuffix != value) NeedsCommit = true;
                    Property.PriceSuffix = value;
                    OnPropertyChanged("PriceSuffix");
                }
            }
            /// <summary>
            /// Holds one of the strMixStatus constants above when set from them, but the setter
            /// accepts any text, including null.
            /// </summary>
            public String Status
            {
                get
                {
                    return Property.Status;
                }
                set
                {
                    if (Property.Status != value) NeedsCommit = true;
                    Property.Status = value;
                    OnPropertyChanged("Status");
                }
            }
            public Boolean IsPrimerClear
            {
                get
                {
                    return Property.IsPrimerClear;
                }
                set
                {
                    if (Property.IsPrimerClear != value) NeedsCommit = true;
                    Property.IsPrimerClear = value;
                    OnPropertyChanged("IsPrimerClear");
                }
            }
            /// <summary>
            /// Decimal equality compares numeric value and ignores scale. Assigning 1.50m over a
            /// stored 1.5m therefore does not raise NeedsCommit, yet the stored value is replaced
            /// and now carries the two-place scale.
            /// </summary>
            public Decimal LiterAmount
            {
                get
                {
                    return Property.LiterAmount;
                }
                set
                {
                    if (Property.LiterAmount != value) NeedsCommit = true;
                    Property.LiterAmount = value;
                    OnPropertyChanged("LiterAmount");
                }
            }
            public Decimal MixAmount
            {
                get
                {
                    return Property.MixAmount;
                }
                set
                {
                    if (Property.MixAmount != value) NeedsCommit = true;
                    Property.MixAmount = value;
                    OnPropertyChanged("MixAmount");
                }
            }
            public String UnitOfMeasure
            {
                get
                {
                    return Property.UnitOfMeasure;
                }
                set
                {
                    if (Property.UnitOfMeasure != value) NeedsCommit = true;
                    Property.UnitOfMeasure = value;
                    OnPropertyChanged("UnitOfMeasure");
                }
            }
            public Decimal GramAmountWasted
            {
                get
                {
                    return Property.GramAmountWasted;
                }
                set
                {
                    if (Property.GramAmountWasted != value) NeedsCommit = true;
                    Property.GramAmountWasted = value;
                    OnPropertyChanged("GramAmountWasted");
                }
            }
            public Decimal LiterAmountWasted
            {
                get
                {
                    return Property.LiterAmountWasted;
                }
                set
                {
                    if (Property.LiterAmountWasted != value) NeedsCommit = true;
                    Property.LiterAmountWasted = value;
                    OnPropertyChanged("LiterAmountWasted");
                }
            }
            /// <summary>
            /// MixCost, MixPrice, WasteCost, CostPerGram and PricePerGram are each stored exactly
            /// as assigned. This class computes none of them from the others or from the amounts
            /// above.
            /// </summary>
            public Decimal MixCost
            {
                get
                {
                    return Property.MixCost;
                }
                set
                {
                    if (Property.MixCost != value) NeedsCommit = true;
                    Property.MixCost = value;
                    OnPropertyChanged("MixCost");
                }
            }
            public Decimal MixPrice
            {
                get
                {
                    return Property.MixPrice;
                }
                set
                {
                    if (Property.MixPrice != value) NeedsCommit = true;
                    Property.MixPrice = value;
                    OnPropertyChanged("MixPrice");
                }
            }
            public Decimal WasteCost
            {
                get
                {
                    return Property.WasteCost;
                }
                set
                {
                    if (Property.WasteCost != value) NeedsCommit = true;
                    Property.WasteCost = value;
                    OnPropertyChanged("WasteCost");
                }
            }
            public Decimal CostPerGram
            {
                get
                {
                    return Property.CostPerGram;
                }
                set
                {
                    if (Property.CostPerGram != value) NeedsCommit = true;
                    Property.CostPerGram = value;
                    OnPropertyChanged("CostPerGram");
                }
            }
            public Decimal PricePerGram
            {
                get
                {
                    return Property.PricePerGram;
                }
                set
                {
                    if (Property.PricePerGram != value) NeedsCommit = true;
                    Property.PricePerGram = value;
                    OnPropertyChanged("PricePerGram");
                }
            }
            public String RatioDescription
            {
                get
                {
                    return Property.RatioDescription;
                }
                set
                {
                    if (Property.RatioDescription != value) NeedsCommit = true;
                    Property.RatioDescription = value;
                    OnPropertyChanged("RatioDescription");
                }
            }
            /// <summary>
            /// The VOC figures are stored as assigned. None is derived here from another VOC value
            /// or from LiterAmount or MixAmount.
            /// </summary>
            public Decimal VOCGramsPerLiterRate
            {
                get
                {
                    return Property.VOCGramsPerLiterRate;
                }
                set
                {
                    if (Property.VOCGramsPerLiterRate != value) NeedsCommit = true;
                    Property.VOCGramsPerLiterRate = value;
                    OnPropertyChanged("VOCGramsPerLiterRate");
                }
            }
            public Decimal VOCGramsPerLiterRateExempt
            {
                get
                {
                    return Property.VOCGramsPerLiterRateExempt;
                }
                set
                {
                    if (Property.VOCGramsPerLiterRateExempt != value) NeedsCommit = true;
                    Property.VOCGramsPerLiterRateExempt = value;
                    OnPropertyChanged("VOCGramsPerLiterRateExempt");
                }
            }
            public Decimal VOCSprayedGrams
            {
                get
                {
                    return Property.VOCSprayedGrams;
                }
                set
                {
                    if (Property.VOCSprayedGrams != value) NeedsCommit = true;
                    Property.VOCSprayedGrams = value;
                    OnPropertyChanged("VOCSprayedGrams");
                }
            }
            public Decimal VOCLessExemptSprayedGrams
            {
                get
                {
                    return Property.VOCLessExemptSprayedGrams;
                }
                set
                {
                    if (Property.VOCLessExemptSprayedGrams != value) NeedsCommit = true;
                    Property.VOCLessExemptSprayedGrams = value;
                    OnPropertyChanged("VOCLessExemptSprayedGrams");
                }
            }
            public String MixedBy
            {
                get
                {
                    return Property.MixedBy;
                }
                set
                {
                    if (Property.MixedBy != value) NeedsCommit = true;
                    Property.MixedBy = value;
                    OnPropertyChanged("MixedBy");
                }
            }
            /// <summary>
            /// Nullable, so null over null is no change, while null against any date counts as a
            /// change and raises NeedsCommit.
            /// </summary>
            public DateTime? MixDate
            {
                get
                {
                    return Property.MixDate;
                }
                set
                {
                    if (Property.MixDate != value) NeedsCommit = true;
                    Property.MixDate = value;
                    OnPropertyChanged("MixDate");
                }
            }
            /// <summary>
            /// The last column. It matches placeholder {41} in SelectQuery, UpdateQuery and the
            /// filter queries, but {40} in InsertQuery.
            /// </summary>
            public String AssignedTo
            {
                get
                {
                    return Property.AssignedTo;
                }
                set
                {
                    if (Property.AssignedTo != value) NeedsCommit = true;
                    Property.AssignedTo = value;
                    OnPropertyChanged("AssignedTo");
                }
            }
            /// <summary>
            /// A write-only shortcut that copies a Job's key into JobId through the JobId setter.
            /// NeedsCommit is raised before the check, so it stays true even when the call throws.
            /// A null Job, or one whose JobId is null, throws a plain Exception and leaves JobId
            /// unchanged. Only JobId changes; Relation.Job is not touched.
            /// </summary>
            public Job Set_JobId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.JobId != null)
                        JobId = value.JobId.Value;
                    else throw new Exception("Assignment of Null Foreign Key");
                }
            }
            /// <summary>
            /// Loads the audit rows for this MixId through AuditMix.Select on first read and caches
            /// the list in Relation. With no MixId, an empty list is cached and no query runs. Any
            /// non-null cache is returned as is, so that empty list remains even after MixId is
            /// later set.
            /// </summary>
            public List<AuditMix> AuditMixs
            {
                get
                {
                    if (Relation.AuditMixs != null)
                        return Relation.AuditMixs;
                    if (MixId != null)
                    {
                        Relation.AuditMixs = AuditMix.Select(new AuditMix.SelectParams() { MixId = MixId });
                    }
                    else
                    {
                        Relation.AuditMixs = new List<AuditMix>();
                    }
                    return Relation.AuditMixs;
                }
            }
            /// <summary>
            /// Follows the same lazy pattern as AuditMixs, querying MixComment by MixId. The cached
            /// list is shared, so adding to it changes what later reads return, but adding to the
            /// list writes nothing to the database by itself.
            /// </summary>
            public List<MixComment> MixComments
            {
                get
                {
                    if (Relation.MixComments != null)
                        return Relation.MixComments;
                    if (MixId != null)
                    {
                        Relation.MixComments = MixComment.Select(new MixComment.SelectParams() { MixId = MixId });
                    }
                    else
                    {
                        Relation.MixComments = new List<MixComment>();
                    }
                    return Relation.MixComments;
                }
            }
            /// <summary>
            /// Follows the same pattern for ingredient rows. On a Mix whose MixId is still null,
            /// the cached empty list keeps being returned, so ingredients added to it before the
            /// key exists accumulate in that list.
            /// </summary>
            public List<MixIngredient> MixIngredients
            {
                get
                {
                    if (Relation.MixIngredients != null)
                        return Relation.MixIngredients;
                    if (MixId != null)
                    {
                        Relation.MixIngredients = MixIngredient.Select(new MixIngredient.SelectParams() { MixId = MixId });
                    }
                    else
                    {
                        Relation.MixIngredients = new List<MixIngredient>();
                    }
                    return Relation.MixIngredients;
                }
            }
            /// <summary>
            /// Queries ProductUsage by MixId only while the cached list is null. Reading again
            /// after MixId changes returns the earlier list, not a fresh query.
            /// </summary>
            public List<ProductUsage> ProductUsages
            {
                get
                {
                    if (Relation.ProductUsages != null)
                        return Relation.ProductUsages;
                    if (MixId != null)
                    {
                        Relation.ProductUsages = ProductUsage.Select(new ProductUsage.SelectParams() { MixId = MixId });
                    }
                    else
                    {
                        Relation.ProductUsages = new List<ProductUsage>();
                    }
                    return Relation.ProductUsages;
                }
            }
            /// <summary>
            /// Reading this while MixId is null runs no query and caches an empty list. With a
            /// MixId, SuggestedQuantity.Select is filtered on that key alone.
            /// </summary>
            public List<SuggestedQuantity> SuggestedQuantitys
            {
                get
                {
                    if (Relation.SuggestedQuantitys != null)
                        return Relation.SuggestedQuantitys;
                    if (MixId != null)
                    {
                        Relation.SuggestedQuantitys = SuggestedQuantity.Select(new SuggestedQuantity.SelectParams() { MixId = MixId });
                    }
                    else
                    {
                        Relation.SuggestedQuantitys = new List<SuggestedQuantity>();
                    }
                    return Relation.SuggestedQuantitys;
                }
            }
            /// <summary>
            /// On first read, resolves the owning Job from JobId through Job.SelectOne and caches
            /// it. A JobId of 0 means no job: a blank new Job() is cached instead, with no query.
            /// The setter caches the given object itself and copies its key into JobId, or sets
            /// JobId to 0 when that Job's JobId is null.
            /// </summary>
            public Job Job
            {
                get
                {
                    if (Relation.Job != null)
                        return Relation.Job;
                    if (JobId != 0)
                    {
                        Relation.Job = Job.SelectOne(JobId);
                    }
                    else
                    {
                        Relation.Job = new Job();
                    }
                    return Relation.Job;
                }
                set
                {
                    // Compares references, so assigning a different object with the same JobId
                    // still raises NeedsCommit.
                    if (!ReferenceEquals(Relation.Job, value)) NeedsCommit = true;
                    // The cache is replaced before value.JobId is read. If null is passed,
                    // Relation.Job is already null when reading value.JobId throws
                    // NullReferenceException.
                    Relation.Job = value;
                    if (value.JobId != null)
                    {
                        if (JobId != value.JobId) NeedsCommit = true;
                        JobId = value.JobId.Value;
                    }
                    else
                    {
                        // Goes through the JobId setter, so NeedsCommit is raised only if JobId
                        // was non-zero. A later read of Job returns the cached object, not a blank
                        // one.
                        JobId = 0;
                    }
                }
            }
            public Mix Next = null;
            
            /// <summary>
            /// The per-instance backing store for every column property and for Items and
            /// BindingListItems. The property getters and setters above read and write only this
            /// object.
            /// </summary>
            private Properties Property = new Properties();
            /// <summary>
            /// The cache for lazily loaded related objects. Each slot is filled on first read and,
            /// once non-null, is returned without running a query.
            /// </summary>
            private Relations Relation = new Relations();
            private Boolean Committing = false;
            
#pragma warning disable CS1591
            private List<MixIngredient> m_Colorants = null;
#pragma warning restore CS1591
        }
    }
}
