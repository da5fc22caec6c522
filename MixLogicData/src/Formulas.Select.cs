/*
 * Query texts and bound properties of a Formulas record with up to fifteen ProductNumber and
 * WeightPercentage pairs. SelectQuery, SelectQuerySW, DeleteQuery and UpdateQuery number their
 * placeholders in one column order, from FormulasId {0} through NavigatorNumber {37}. InsertQuery
 * leaves out FormulasId and starts at PaintSystemNumber {0}. Each property reads and writes the
 * shared Property object, sets NeedsCommit when the new value differs, then calls
 * OnPropertyChanged. Select picks one of the two select texts by the brand configuration and
 * passes the SelectParams values to SelectWithQuery in that column order.
 */
using System;
using System.Collections.Generic;
using ConfigurationSettings;

namespace MixLogicData
{
   public partial class Manager
   {
      [Serializable]
      public partial class Formulas
      {
         /// <summary>
         /// Each clause "{n} is null OR column = {n}" matches every row when its value is null, so
         /// only the fields that are set narrow the result, and rows come back ordered by
         /// LayerNumber. Placeholders stop at {37}, so values passed after NavigatorNumber don't
         /// appear in this text.
         /// </summary>
         internal const string SelectQuery = @"
SELECT
[FormulasId]
,[PaintSystemNumber]
,[ColorCode]
,[LayerNumber]
,[Version]
,[RevisionDate]
,[AlternateCode]
,[ProductNumber_01]
,[WeightPercentage_01]
,[ProductNumber_02]
,[WeightPercentage_02]
,[ProductNumber_03]
,[WeightPercentage_03]
,[ProductNumber_04]
,[WeightPercentage_04]
,[ProductNumber_05]
,[WeightPercentage_05]
,[ProductNumber_06]
,[WeightPercentage_06]
,[ProductNumber_07]
,[WeightPercentage_07]
,[ProductNumber_08]
,[WeightPercentage_08]
,[ProductNumber_09]
,[WeightPercentage_09]
,[ProductNumber_10]
,[WeightPercentage_10]
,[ProductNumber_11]
,[WeightPercentage_11]
,[ProductNumber_12]
,[WeightPercentage_12]
,[ProductNumber_13]
,[WeightPercentage_13]
,[ProductNumber_14]
,[WeightPercentage_14]
,[ProductNumber_15]
,[WeightPercentage_15]
,[NavigatorNumber]
FROM
[Formulas]
WHERE
({0} is null OR [FormulasId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [ColorCode] = {2})
 AND ({3} is null OR [LayerNumber] = {3})
 AND ({4} is null OR [Version] = {4})
 AND ({5} is null OR [RevisionDate] = {5})
 AND ({6} is null OR [AlternateCode] = {6})
 AND ({7} is null OR [ProductNumber_01] = {7})
 AND ({8} is null OR [WeightPercentage_01] = {8})
 AND ({9} is null OR [ProductNumber_02] = {9})
 AND ({10} is null OR [WeightPercentage_02] = {10})
 AND ({11} is null OR [ProductNumber_03] = {11})
 AND ({12} is null OR [WeightPercentage_03] = {12})
 AND ({13} is null OR [ProductNumber_04] = {13})
 AND ({14} is null OR [WeightPercentage_04] = {14})
 AND ({15} is null OR [ProductNumber_05] = {15})
 AND ({16} is null OR [WeightPercentage_05] = {16})
 AND ({17} is null OR [ProductNumber_06] = {17})
 AND ({18} is null OR [WeightPercentage_06] = {18})
 AND ({19} is null OR [ProductNumber_07] = {19})
 AND ({20} is null OR [WeightPercentage_07] = {20})
 AND ({21} is null OR [ProductNumber_08] = {21})
 AND ({22} is null OR [WeightPercentage_08] = {22})
 AND ({23} is null OR [ProductNumber_09] = {23})
 AND ({24} is null OR [WeightPercentage_09] = {24})
 AND ({25} is null OR [ProductNumber_10] = {25})
 AND ({26} is null OR [WeightPercentage_10] = {26})
 AND ({27} is null OR [ProductNumber_11] = {27})
 AND ({28} is null OR [WeightPercentage_11] = {28})
 AND ({29} is null OR [ProductNumber_12] = {29})
 AND ({30} is null OR [WeightPercentage_12] = {30})
 AND ({31} is null OR [ProductNumber_13] = {31})
 AND ({32} is null OR [WeightPercentage_13] = {32})
 AND ({33} is null OR [ProductNumber_14] = {33})
 AND ({34} is null OR [WeightPercentage_14] = {34})
 AND ({35} is null OR [ProductNumber_15] = {35})
 AND ({36} is null OR [WeightPercentage_15] = {36})
 AND ({37} is null OR [NavigatorNumber] = {37})
 ORDER BY [LayerNumber]
";

         /// <summary>
         /// The TransTINTSW05 columns follow the others; the filters end at RefColorId ({38}), as SelectWithQuery
         /// passes no more values than that.
         /// </summary>
         internal const string SelectQuerySW = @"
SELECT
[FormulasId]
,[PaintSystemNumber]
,[ColorCode]
,[LayerNumber]
,[Version]
,[RevisionDate]
,[AlternateCode]
,[ProductNumber_01]
,[WeightPercentage_01]
,[ProductNumber_02]
,[WeightPercentage_02]
,[ProductNumber_03]
,[WeightPercentage_03]
,[ProductNumber_04]
,[WeightPercentage_04]
,[ProductNumber_05]
,[WeightPercentage_05]
,[ProductNumber_06]
,[WeightPercentage_06]
,[ProductNumber_07]
,[WeightPercentage_07]
,[ProductNumber_08]
,[WeightPercentage_08]
,[ProductNumber_09]
,[WeightPercentage_09]
,[ProductNumber_10]
,[WeightPercentage_10]
,[ProductNumber_11]
,[WeightPercentage_11]
,[ProductNumber_12]
,[WeightPercentage_12]
,[ProductNumber_13]
,[WeightPercentage_13]
,[ProductNumber_14]
,[WeightPercentage_14]
,[ProductNumber_15]
,[WeightPercentage_15]
,[NavigatorNumber]
,[RefColorId]
,[SolidType]
,[FormulasDescription]
,[ColorFlop]
FROM
[Formulas]
WHERE
({0} is null OR [FormulasId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [ColorCode] = {2})
 AND ({3} is null OR [LayerNumber] = {3})
 AND ({4} is null OR [Version] = {4})
 AND ({5} is null OR [RevisionDate] = {5})
 AND ({6} is null OR [AlternateCode] = {6})
 AND ({7} is null OR [ProductNumber_01] = {7})
 AND ({8} is null OR [WeightPercentage_01] = {8})
 AND ({9} is null OR [ProductNumber_02] = {9})
 AND ({10} is null OR [WeightPercentage_02] = {10})
 AND ({11} is null OR [ProductNumber_03] = {11})
 AND ({12} is null OR [WeightPercentage_03] = {12})
 AND ({13} is null OR [ProductNumber_04] = {13})
 AND ({14} is null OR [WeightPercentage_04] = {14})
 AND ({15} is null OR [ProductNumber_05] = {15})
 AND ({16} is null OR [WeightPercentage_05] = {16})
 AND ({17} is null OR [ProductNumber_06] = {17})
 AND ({18} is null OR [WeightPercentage_06] = {18})
 AND ({19} is null OR [ProductNumber_07] = {19})
 AND ({20} is null OR [WeightPercentage_07] = {20})
 AND ({21} is null OR [ProductNumber_08] = {21})
 AND ({22} is null OR [WeightPercentage_08] = {22})
 AND ({23} is null OR [ProductNumber_09] = {23})
 AND ({24} is null OR [WeightPercentage_09] = {24})
 AND ({25} is null OR [ProductNumber_10] = {25})
 AND ({26} is null OR [WeightPercentage_10] = {26})
 AND ({27} is null OR [ProductNumber_11] = {27})
 AND ({28} is null OR [WeightPercentage_11] = {28})
 AND ({29} is null OR [ProductNumber_12] = {29})
 AND ({30} is null OR [WeightPercentage_12] = {30})
 AND ({31} is null OR [ProductNumber_13] = {31})
 AND ({32} is null OR [WeightPercentage_13] = {32})
 AND ({33} is null OR [ProductNumber_14] = {33})
 AND ({34} is null OR [WeightPercentage_14] = {34})
 AND ({35} is null OR [ProductNumber_15] = {35})
 AND ({36} is null OR [WeightPercentage_15] = {36})
 AND ({37} is null OR [NavigatorNumber] = {37})
 AND ({38} is null OR [RefColorId] = {38})
 ORDER BY [LayerNumber]
";

         /// <summary>
         /// Uses the same filter numbering as SelectQuery but has no ORDER BY. With only FormulasId
         /// set, the rows with that id go; with every value null, each clause is true and every row
         /// of the table is deleted.
         /// </summary>
         internal const string DeleteQuery = @"
DELETE FROM [Formulas] WHERE
({0} is null OR [FormulasId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [ColorCode] = {2})
 AND ({3} is null OR [LayerNumber] = {3})
 AND ({4} is null OR [Version] = {4})
 AND ({5} is null OR [RevisionDate] = {5})
 AND ({6} is null OR [AlternateCode] = {6})
 AND ({7} is null OR [ProductNumber_01] = {7})
 AND ({8} is null OR [WeightPercentage_01] = {8})
 AND ({9} is null OR [ProductNumber_02] = {9})
 AND ({10} is null OR [WeightPercentage_02] = {10})
 AND ({11} is null OR [ProductNumber_03] = {11})
 AND ({12} is null OR [WeightPercentage_03] = {12})
 AND ({13} is null OR [ProductNumber_04] = {13})
 AND ({14} is null OR [WeightPercentage_04] = {14})
 AND ({15} is null OR [ProductNumber_05] = {15})
 AND ({16} is null OR [WeightPercentage_05] = {16})
 AND ({17} is null OR [ProductNumber_06] = {17})
 AND ({18} is null OR [WeightPercentage_06] = {18})
 AND ({19} is null OR [ProductNumber_07] = {19})
 AND ({20} is null OR [WeightPercentage_07] = {20})
 AND ({21} is null OR [ProductNumber_08] = {21})
 AND ({22} is null OR [WeightPercentage_08] = {22})
 AND ({23} is null OR [ProductNumber_09] = {23})
 AND ({24} is null OR [WeightPercentage_09] = {24})
 AND ({25} is null OR [ProductNumber_10] = {25})
 AND ({26} is null OR [WeightPercentage_10] = {26})
 AND ({27} is null OR [ProductNumber_11] = {27})
 AND ({28} is null OR [WeightPercentage_11] = {28})
 AND ({29} is null OR [ProductNumber_12] = {29})
 AND ({30} is null OR [WeightPercentage_12] = {30})
 AND ({31} is null OR [ProductNumber_13] = {31})
 AND ({32} is null OR [WeightPercentage_13] = {32})
 AND ({33} is null OR [ProductNumber_14] = {33})
 AND ({34} is null OR [WeightPercentage_14] = {34})
 AND ({35} is null OR [ProductNumber_15] = {35})
 AND ({36} is null OR [WeightPercentage_15] = {36})
 AND ({37} is null OR [NavigatorNumber] = {37})
";

         /// <summary>
         /// FormulasId is not listed, so values sit one place lower than in the other texts:
         /// PaintSystemNumber is {0} here but {1} in UpdateQuery, and WeightPercentage_01 is {7}
         /// here but {8} there. RefColorId, SolidType and FormulasDescription are not written.
         /// </summary>
         internal const string InsertQuery = @"
INSERT INTO [Formulas]
([PaintSystemNumber]
,[ColorCode]
,[LayerNumber]
,[Version]
,[RevisionDate]
,[AlternateCode]
,[ProductNumber_01]
,[WeightPercentage_01]
,[ProductNumber_02]
,[WeightPercentage_02]
,[ProductNumber_03]
,[WeightPercentage_03]
,[ProductNumber_04]
,[WeightPercentage_04]
,[ProductNumber_05]
,[WeightPercentage_05]
,[ProductNumber_06]
,[WeightPercentage_06]
,[ProductNumber_07]
,[WeightPercentage_07]
,[ProductNumber_08]
,[WeightPercentage_08]
,[ProductNumber_09]
,[WeightPercentage_09]
,[ProductNumber_10]
,[WeightPercentage_10]
,[ProductNumber_11]
,[WeightPercentage_11]
,[ProductNumber_12]
,[WeightPercentage_12]
,[ProductNumber_13]
,[WeightPercentage_13]
,[ProductNumber_14]
,[WeightPercentage_14]
,[ProductNumber_15]
,[WeightPercentage_15]
,[NavigatorNumber])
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
         /// {0} is the FormulasId in the WHERE clause, and {1} to {37} follow SelectQuery's
         /// numbering, so one value list in that order serves this text and the selects. Every
         /// column from PaintSystemNumber to NavigatorNumber is overwritten, not just the ones that
         /// changed.
         /// </summary>
         internal const string UpdateQuery = @"
UPDATE [Formulas] SET
[PaintSystemNumber] = {1}
,[ColorCode] = {2}
,[LayerNumber] = {3}
,[Version] = {4}
,[RevisionDate] = {5}
,[AlternateCode] = {6}
,[ProductNumber_01] = {7}
,[WeightPercentage_01] = {8}
,[ProductNumber_02] = {9}
,[WeightPercentage_02] = {10}
,[ProductNumber_03] = {11}
,[WeightPercentage_03] = {12}
,[ProductNumber_04] = {13}
,[WeightPercentage_04] = {14}
,[ProductNumber_05] = {15}
,[WeightPercentage_05] = {16}
,[ProductNumber_06] = {17}
,[WeightPercentage_06] = {18}
,[ProductNumber_07] = {19}
,[WeightPercentage_07] = {20}
,[ProductNumber_08] = {21}
,[WeightPercentage_08] = {22}
,[ProductNumber_09] = {23}
,[WeightPercentage_09] = {24}
,[ProductNumber_10] = {25}
,[WeightPercentage_10] = {26}
,[ProductNumber_11] = {27}
,[WeightPercentage_11] = {28}
,[ProductNumber_12] = {29}
,[WeightPercentage_12] = {30}
,[ProductNumber_13] = {31}
,[WeightPercentage_13] = {32}
,[ProductNumber_14] = {33}
,[WeightPercentage_14] = {34}
,[ProductNumber_15] = {35}
,[WeightPercentage_15] = {36}
,[NavigatorNumber] = {37}
WHERE
([FormulasId] = {0})
";

         /// <summary>
         /// Unlike the other setters, this one also sets IsNewRecord: any non-null id marks the
         /// record as existing and null marks it new again, so clearing the id on a loaded record
         /// makes it look unsaved.
         /// </summary>
         public int? FormulasId { get { return Property.FormulasId; } set { if (Property.FormulasId != value) NeedsCommit = true; Property.FormulasId = value; if (value != null) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("FormulasId"); } }
         /// <summary>
         /// Setter pattern shared by the properties below: compare with the stored value, set
         /// NeedsCommit on a difference, store, then call OnPropertyChanged. That call happens even
         /// when the value is unchanged, and no setter resets NeedsCommit to false.
         /// </summary>
         public string PaintSystemNumber { get { return Property.PaintSystemNumber; } set { if (Property.PaintSystemNumber != value) NeedsCommit = true; Property.PaintSystemNumber = value; OnPropertyChanged("PaintSystemNumber"); } }
         public string ColorCode { get { return Property.ColorCode; } set { if (Property.ColorCode != value) NeedsCommit = true; Property.ColorCode = value; OnPropertyChanged("ColorCode"); } }
         /// <summary>
         /// Non-nullable, so it can't express a missing layer; both select texts sort their results
         /// by this column.
         /// </summary>
         public int LayerNumber { get { return Property.LayerNumber; } set { if (Property.LayerNumber != value) NeedsCommit = true; Property.LayerNumber = value; OnPropertyChanged("LayerNumber"); } }
         /// <summary>
         /// Decimal equality ignores scale, so changing 1.0 to 1.00 doesn't set NeedsCommit,
         /// although the stored value takes on the new scale.
         /// </summary>
         public decimal Version { get { return Property.Version; } set { if (Property.Version != value) NeedsCommit = true; Property.Version = value; OnPropertyChanged("Version"); } }
         /// <summary>
         /// DateTime != compares ticks and ignores Kind, so changing only the Kind doesn't set
         /// NeedsCommit.
         /// </summary>
         public DateTime RevisionDate { get { return Property.RevisionDate; } set { if (Property.RevisionDate != value) NeedsCommit = true; Property.RevisionDate = value; OnPropertyChanged("RevisionDate"); } }
         public string AlternateCode { get { return Property.AlternateCode; } set { if (Property.AlternateCode != value) NeedsCommit = true; Property.AlternateCode = value; OnPropertyChanged("AlternateCode"); } }
         /// <summary>
         /// String != compares ordinally, so a change of case alone, such as "ab" to "AB", counts
         /// as a change.
         /// </summary>
         public string ProductNumber_01 { get { return Property.ProductNumber_01; } set { if (Property.ProductNumber_01 != value) NeedsCommit = true; Property.ProductNumber_01 = value; OnPropertyChanged("ProductNumber_01"); } }
         /// <summary>
         /// Nullable comparison: 12.5 to 12.5 or null to null is no change, while null to 12.5 or
         /// 12.5 to null is a change.
         /// </summary>
         public decimal? WeightPercentage_01 { get { return Property.WeightPercentage_01; } set { if (Property.WeightPercentage_01 != value) NeedsCommit = true; Property.WeightPercentage_01 = value; OnPropertyChanged("WeightPercentage_01"); } }
         public string ProductNumber_02 { get { return Property.ProductNumber_02; } set { if (Property.ProductNumber_02 != value) NeedsCommit = true; Property.ProductNumber_02 = value; OnPropertyChanged("ProductNumber_02"); } }
         public decimal? WeightPercentage_02 { get { return Property.WeightPercentage_02; } set { if (Property.WeightPercentage_02 != value) NeedsCommit = true; Property.WeightPercentage_02 = value; OnPropertyChanged("WeightPercentage_02"); } }
         public string ProductNumber_03 { get { return Property.ProductNumber_03; } set { if (Property.ProductNumber_03 != value) NeedsCommit = true; Property.ProductNumber_03 = value; OnPropertyChanged("ProductNumber_03"); } }
         public decimal? WeightPercentage_03 { get { return Property.WeightPercentage_03; } set { if (Property.WeightPercentage_03 != value) NeedsCommit = true; Property.WeightPercentage_03 = value; OnPropertyChanged("WeightPercentage_03"); } }
         public string ProductNumber_04 { get { return Property.ProductNumber_04; } set { if (Property.ProductNumber_04 != value) NeedsCommit = true; Property.ProductNumber_04 = value; OnPropertyChanged("ProductNumber_04"); } }
         public decimal? WeightPercentage_04 { get { return Property.WeightPercentage_04; } set { if (Property.WeightPercentage_04 != value) NeedsCommit = true; Property.WeightPercentage_04 = value; OnPropertyChanged("WeightPercentage_04"); } }
         public string ProductNumber_05 { get { return Property.ProductNumber_05; } set { if (Property.ProductNumber_05 != value) NeedsCommit = true; Property.ProductNumber_05 = value; OnPropertyChanged("ProductNumber_05"); } }
         public decimal? WeightPercentage_05 { get { return Property.WeightPercentage_05; } set { if (Property.WeightPercentage_05 != value) NeedsCommit = true; Property.WeightPercentage_05 = value; OnPropertyChanged("WeightPercentage_05"); } }
         public string ProductNumber_06 { get { return Property.ProductNumber_06; } set { if (Property.ProductNumber_06 != value) NeedsCommit = true; Property.ProductNumber_06 = value; OnPropertyChanged("ProductNumber_06"); } }
         public decimal? WeightPercentage_06 { get { return Property.WeightPercentage_06; } set { if (Property.WeightPercentage_06 != value) NeedsCommit = true; Property.WeightPercentage_06 = value; OnPropertyChanged("WeightPercentage_06"); } }
         public string ProductNumber_07 { get { return Property.ProductNumber_07; } set { if (Property.ProductNumber_07 != value) NeedsCommit = true; Property.ProductNumber_07 = value; OnPropertyChanged("ProductNumber_07"); } }
         public decimal? WeightPercentage_07 { get { return Property.WeightPercentage_07; } set { if (Property.WeightPercentage_07 != value) NeedsCommit = true; Property.WeightPercentage_07 = value; OnPropertyChanged("WeightPercentage_07"); } }
         public string ProductNumber_08 { get { return Property.ProductNumber_08; } set { if (Property.ProductNumber_08 != value) NeedsCommit = true; Property.ProductNumber_08 = value; OnPropertyChanged("ProductNumber_08"); } }
         public decimal? WeightPercentage_08 { get { return Property.WeightPercentage_08; } set { if (Property.WeightPercentage_08 != value) NeedsCommit = true; Property.WeightPercentage_08 = value; OnPropertyChanged("WeightPercentage_08"); } }
         public string ProductNumber_09 { get { return Property.ProductNumber_09; } set { if (Property.ProductNumber_09 != value) NeedsCommit = true; Property.ProductNumber_09 = value; OnPropertyChanged("ProductNumber_09"); } }
         public decimal? WeightPercentage_09 { get { return Property.WeightPercentage_09; } set { if (Property.WeightPercentage_09 != value) NeedsCommit = true; Property.WeightPercentage_09 = value; OnPropertyChanged("WeightPercentage_09"); } }
         public string ProductNumber_10 { get { return Property.ProductNumber_10; } set { if (Property.ProductNumber_10 != value) NeedsCommit = true; Property.ProductNumber_10 = value; OnPropertyChanged("ProductNumber_10"); } }
         public decimal? WeightPercentage_10 { get { return Property.WeightPercentage_10; } set { if (Property.WeightPercentage_10 != value) NeedsCommit = true; Property.WeightPercentage_10 = value; OnPropertyChanged("WeightPercentage_10"); } }
         public string ProductNumber_11 { get { return Property.ProductNumber_11; } set { if (Property.ProductNumber_11 != value) NeedsCommit = true; Property.ProductNumber_11 = value; OnPropertyChanged("ProductNumber_11"); } }
         public decimal? WeightPercentage_11 { get { return Property.WeightPercentage_11; } set { if (Property.WeightPercentage_11 != value) NeedsCommit = true; Property.WeightPercentage_11 = value; OnPropertyChanged("WeightPercentage_11"); } }
         public string ProductNumber_12 { get { return Property.ProductNumber_12; } set { if (Property.ProductNumber_12 != value) NeedsCommit = true; Property.ProductNumber_12 = value; OnPropertyChanged("ProductNumber_12"); } }
         public decimal? WeightPercentage_12 { get { return Property.WeightPercentage_12; } set { if (Property.WeightPercentage_12 != value) NeedsCommit = true; Property.WeightPercentage_12 = value; OnPropertyChanged("WeightPercentage_12"); } }
         public string ProductNumber_13 { get { return Property.ProductNumber_13; } set { if (Property.ProductNumber_13 != value) NeedsCommit = true; Property.ProductNumber_13 = value; OnPropertyChanged("ProductNumber_13"); } }
         public decimal? WeightPercentage_13 { get { return Property.WeightPercentage_13; } set { if (Property.WeightPercentage_13 != value) NeedsCommit = true; Property.WeightPercentage_13 = value; OnPropertyChanged("WeightPercentage_13"); } }
         public string ProductNumber_14 { get { return Property.ProductNumber_14; } set { if (Property.ProductNumber_14 != value) NeedsCommit = true; Property.ProductNumber_14 = value; OnPropertyChanged("ProductNumber_14"); } }
         public decimal? WeightPercentage_14 { get { return Property.WeightPercentage_14; } set { if (Property.WeightPercentage_14 != value) NeedsCommit = true; Property.WeightPercentage_14 = value; OnPropertyChanged("WeightPercentage_14"); } }
         public string ProductNumber_15 { get { return Property.ProductNumber_15; } set { if (Property.ProductNumber_15 != value) NeedsCommit = true; Property.ProductNumber_15 = value; OnPropertyChanged("ProductNumber_15"); } }
         /// <summary>
         /// The fifteenth pair is the last product slot that any query text here carries.
         /// </summary>
         public decimal? WeightPercentage_15 { get { return Property.WeightPercentage_15; } set { if (Property.WeightPercentage_15 != value) NeedsCommit = true; Property.WeightPercentage_15 = value; OnPropertyChanged("WeightPercentage_15"); } }
         /// <summary>
         /// NavigatorNumber is the last column shared by all five query texts, at {37} in the
         /// others and at {36}, the end of InsertQuery's value list.
         /// </summary>
         public string NavigatorNumber { get { return Property.NavigatorNumber; } set { if (Property.NavigatorNumber != value) NeedsCommit = true; Property.NavigatorNumber = value; OnPropertyChanged("NavigatorNumber"); } }
         /// <summary>
         /// RefColorId, SolidType and FormulasDescription appear only in SelectQuerySW, where
         /// RefColorId is filter {38}. No insert, update or delete text here includes them, so
         /// setting them marks NeedsCommit though those texts won't write them.
         /// </summary>
         public int? RefColorId { get { return Property.RefColorId; } set { if (Property.RefColorId != value) NeedsCommit = true; Property.RefColorId = value; OnPropertyChanged("RefColorId"); } }
         /// <summary>
         /// Read by GetSolidDescription, which turns a null into an empty string.
         /// </summary>
         public string SolidType { get { return Property.SolidType; } set { if (Property.SolidType != value) NeedsCommit = true; Property.SolidType = value; OnPropertyChanged("SolidType"); } }
         public string FormulasDescription { get { return Property.FormulasDescription; } set { if (Property.FormulasDescription != value) NeedsCommit = true; Property.FormulasDescription = value; OnPropertyChanged("FormulasDescription"); } }

         /// <summary>
         /// Starts true, so a fresh object counts as new; the FormulasId setter switches it
         /// whenever an id is assigned or cleared.
         /// </summary>
         bool IsNewRecord = true;
         /// <summary>
         /// Public and true from the start, so a fresh object counts as needing a commit before any
         /// property is set; the setters only ever set it to true.
         /// </summary>
         public bool NeedsCommit = true;
         public Formulas Next = null;
         /// <summary>
         /// Backing store for every property above; readonly fixes which instance is used, not its
         /// contents, which the setters change.
         /// </summary>
         readonly Properties Property = new Properties();
         readonly Relations Relation = new Relations();
         bool Committing = false;

         /// <summary>Every formula that matches the set fields of sp; the brand decides which columns are read.</summary>
         public static List<Formulas> Select(SelectParams sp)
         {
            // The brand is checked on every call. The 41 values follow SelectQuerySW's column
            // order, FormulasId through FormulasDescription. A SelectParams with only ColorCode
            // set leaves every other clause true and returns that code's rows across all paint
            // systems, ordered by LayerNumber. A null sp throws when dereferenced.
            return SelectWithQuery(Configuration.BrandConfiguration == Configuration.eBrandConfiguration.TransTINTSW05 ? SelectQuerySW : SelectQuery, sp.FormulasId, sp.PaintSystemNumber, sp.ColorCode, sp.LayerNumber, sp.Version, sp.RevisionDate, sp.AlternateCode, sp.ProductNumber_01, sp.WeightPercentage_01, sp.ProductNumber_02, sp.WeightPercentage_02, sp.ProductNumber_03, sp.WeightPercentage_03, sp.ProductNumber_04, sp.WeightPercentage_04, sp.ProductNumber_05, sp.WeightPercentage_05, sp.ProductNumber_06, sp.WeightPercentage_06, sp.ProductNumber_07, sp.WeightPercentage_07, sp.ProductNumber_08, sp.WeightPercentage_08, sp.ProductNumber_09, sp.WeightPercentage_09, sp.ProductNumber_10, sp.WeightPercentage_10, sp.ProductNumber_11, sp.WeightPercentage_11, sp.ProductNumber_12, sp.WeightPercentage_12, sp.ProductNumber_13, sp.WeightPercentage_13, sp.ProductNumber_14, sp.WeightPercentage_14, sp.ProductNumber_15, sp.WeightPercentage_15, sp.NavigatorNumber, sp.RefColorId, sp.SolidType, sp.FormulasDescription);
         }

         /// <summary>The solids text of the formula (TransTINTSW05): its SolidType, or empty when it has none.</summary>
         public string GetSolidDescription()
         {
            // Callers get a string they can show or concatenate without checking for null.
            return SolidType ?? string.Empty;
         }
      }
   }
}
