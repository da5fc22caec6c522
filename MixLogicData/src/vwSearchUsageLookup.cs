/*
 * Searches the usage-lookup view for paint colours by make, model and any of thirty-four columns,
 * and writes edited rows back. Select and SelectFirst both send the query and their filters, in
 * placeholder order, through Manager.Select and map the rows with Read; SelectFirst then keeps
 * only the first object. The two update methods pass their arguments straight to Manager.Update.
 * There the placeholders decide which arguments are written and which locate the row. Every filter
 * except the year is an optional equality test, and the year is tested against the row's range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>
        /// Colour search: one paint colour used on a make and model over a year range. YearMinimum in
        /// SelectParams is a single year that must fall in the row's range (an open bound matches).
        /// </summary>
        [Serializable]
        public partial class vwSearchUsageLookup : MVC.Model, IvwSearchUsageLookup
        {
            /// <summary>
            /// Apart from {9}, each clause is true when its value is null and otherwise needs an
            /// equal column, so a set filter also drops rows where that column is NULL. Clause {9}
            /// treats the value as one year. A row with both bounds NULL always matches; with only
            /// YearMinimum, YearMinimum &lt;= year is needed; with only YearMaximum, YearMaximum
            /// &gt;= year; with both, the year must lie between them inclusive. A 2005 to 2010 row
            /// matches 2008 and 2010, not 2012; a 2005-onward row also matches 2012.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[Make]
,[Model]
,[ColorDescription]
,[OwnerColorCode]
,[OwnerColorCode_1]
,[OwnerColorCode_2]
,[OwnerColorCode_3]
,[OwnerColorCode_4]
,[OwnerColorCode_5]
,[YearMinimum]
,[YearMaximum]
,[MainMixLogicCode]
,[RelatedMixLogicCode]
,[Position]
,[ColorCode]
,[PaintSystemNumber]
,[PaintSystemShortDescription]
,[PaintSystemDescription]
,[Notes]
,[VariantCount]
,[NavigatorNumber]
,[AccentColorCount]
,[VariantType]
,[ColorFamily]
,[ChipNumber]
,[ColorFlop]
,[Finish]
,[PowderOption]
,[HyperBaseColor]
,[HyperColor]
,[TopcoatClearcoat]
,[ColorStatus]
,[RevisionDate]
,[RegionName]
FROM
[vwSearchUsageLookup]
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [OwnerColorCode] = {3})
 AND ({4} is null OR [OwnerColorCode_1] = {4})
 AND ({5} is null OR [OwnerColorCode_2] = {5})
 AND ({6} is null OR [OwnerColorCode_3] = {6})
 AND ({7} is null OR [OwnerColorCode_4] = {7})
 AND ({8} is null OR [OwnerColorCode_5] = {8})
 AND ({9} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {9}) OR ([YearMinimum] is null AND [YearMaximum] >= {9}) OR ([YearMinimum] <= {9} AND [YearMaximum] >= {9}))
 AND ({10} is null OR [YearMaximum] = {10})
 AND ({11} is null OR [MainMixLogicCode] = {11})
 AND ({12} is null OR [RelatedMixLogicCode] = {12})
 AND ({13} is null OR [Position] = {13})
 AND ({14} is null OR [ColorCode] = {14})
 AND ({15} is null OR [PaintSystemNumber] = {15})
 AND ({16} is null OR [PaintSystemShortDescription] = {16})
 AND ({17} is null OR [PaintSystemDescription] = {17})
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
 AND ({21} is null OR [AccentColorCount] = {21})
 AND ({22} is null OR [VariantType] = {22})
 AND ({23} is null OR [ColorFamily] = {23})
 AND ({24} is null OR [ChipNumber] = {24})
 AND ({25} is null OR [ColorFlop] = {25})
 AND ({26} is null OR [Finish] = {26})
 AND ({27} is null OR [PowderOption] = {27})
 AND ({28} is null OR [HyperBaseColor] = {28})
 AND ({29} is null OR [HyperColor] = {29})
 AND ({30} is null OR [TopcoatClearcoat] = {30})
 AND ({31} is null OR [ColorStatus] = {31})
 AND ({32} is null OR [RevisionDate] = {32})
 AND ({33} is null OR [RegionName] = {33})
";

            /// <summary>
            /// Thirty-four types in SELECT order: indexes 9, 10, 19, 21 and 22 are int?, index 32
            /// (RevisionDate) is DateTime?, and all the rest are string; Read casts by the same
            /// indexes.
            /// </summary>
            static Type[] ColumnTypes = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(string), typeof(int?), typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(DateTime?), typeof(string) };

            public string Make { get; set; }
            public string Model { get; set; }
            public string ColorDescription { get; set; }
            public string OwnerColorCode { get; set; }
            public string OwnerColorCode_1 { get; set; }
            public string OwnerColorCode_2 { get; set; }
            public string OwnerColorCode_3 { get; set; }
            public string OwnerColorCode_4 { get; set; }
            public string OwnerColorCode_5 { get; set; }
            /// <summary>
            /// On a row, the lower bound of the year range; NULL means open, which the {9} clause
            /// treats as matching any year up to the upper bound.
            /// </summary>
            public int? YearMinimum { get; set; }
            public int? YearMaximum { get; set; }
            public string MainMixLogicCode { get; set; }
            public string RelatedMixLogicCode { get; set; }
            public string Position { get; set; }
            public string ColorCode { get; set; }
            public string PaintSystemNumber { get; set; }
            public string PaintSystemShortDescription { get; set; }
            public string PaintSystemDescription { get; set; }
            public string Notes { get; set; }
            public int? VariantCount { get; set; }
            public string NavigatorNumber { get; set; }
            public int? AccentColorCount { get; set; }
            /// <summary>
            /// Holds a number read as eVariantType: with the enum's default numbering, 0 is
            /// Standard and 1 is Variant.
            /// </summary>
            public int? VariantType { get; set; }
            public string ColorFamily { get; set; }
            public string ChipNumber { get; set; }
            public string ColorFlop { get; set; }
            public string Finish { get; set; }
            public string PowderOption { get; set; }
            public string HyperBaseColor { get; set; }
            public string HyperColor { get; set; }
            public string TopcoatClearcoat { get; set; }
            public string ColorStatus { get; set; }
            /// <summary>
            /// Read back as DateTime? from index 32; the update queries replace it only when a
            /// non-null date is passed.
            /// </summary>
            public DateTime? RevisionDate { get; set; }
            public string RegionName { get; set; }

            public class SelectParams
            {
                public string Make = null;
                public string Model = null;
                public string ColorDescription = null;
                public string OwnerColorCode = null;
                public string OwnerColorCode_1 = null;
                public string OwnerColorCode_2 = null;
                public string OwnerColorCode_3 = null;
                public string OwnerColorCode_4 = null;
                public string OwnerColorCode_5 = null;
                /// <summary>
                /// Goes into placeholder {9}, the range test. YearMaximum below goes into {10}, a
                /// plain equality on the row's upper bound. Setting both therefore keeps only rows
                /// with that exact maximum whose range also covers the year.
                /// </summary>
                public int? YearMinimum = null;
                public int? YearMaximum = null;
                public string MainMixLogicCode = null;
                public string RelatedMixLogicCode = null;
                public string Position = null;
                public string ColorCode = null;
                public string PaintSystemNumber = null;
                public string PaintSystemShortDescription = null;
                public string PaintSystemDescription = null;
                public string Notes = null;
                public int? VariantCount = null;
                public string NavigatorNumber = null;
                public int? AccentColorCount = null;
                public int? VariantType = null;
                public string ColorFamily = null;
                public string ChipNumber = null;
                public string ColorFlop = null;
                public string Finish = null;
                public string PowderOption = null;
                public string HyperBaseColor = null;
                public string HyperColor = null;
                public string TopcoatClearcoat = null;
                public string ColorStatus = null;
                public DateTime? RevisionDate = null;
                public string RegionName = null;
            }

            /// <summary>
            /// Passes all thirty-four filters in placeholder order and returns every matching row;
            /// with no filter set it returns the whole view.
            /// </summary>
            public static List<vwSearchUsageLookup> Select(SelectParams sp)
            {
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.Make, sp.Model, sp.ColorDescription, sp.OwnerColorCode, sp.OwnerColorCode_1, sp.OwnerColorCode_2, sp.OwnerColorCode_3, sp.OwnerColorCode_4, sp.OwnerColorCode_5, sp.YearMinimum, sp.YearMaximum, sp.MainMixLogicCode, sp.RelatedMixLogicCode, sp.Position, sp.ColorCode, sp.PaintSystemNumber, sp.PaintSystemShortDescription, sp.PaintSystemDescription, sp.Notes, sp.VariantCount, sp.NavigatorNumber, sp.AccentColorCount, sp.VariantType, sp.ColorFamily, sp.ChipNumber, sp.ColorFlop, sp.Finish, sp.PowderOption, sp.HyperBaseColor, sp.HyperColor, sp.TopcoatClearcoat, sp.ColorStatus, sp.RevisionDate, sp.RegionName));
            }

            /// <summary>
            /// Same query with the filters as optional named arguments, so a caller can give just
            /// the ones it needs, for example SelectFirst(Make: m, Model: n).
            /// </summary>
            public static vwSearchUsageLookup SelectFirst(string Make = null, string Model = null, string ColorDescription = null, string OwnerColorCode = null, string OwnerColorCode_1 = null, string OwnerColorCode_2 = null, string OwnerColorCode_3 = null, string OwnerColorCode_4 = null, string OwnerColorCode_5 = null, int? YearMinimum = null, int? YearMaximum = null, string MainMixLogicCode = null, string RelatedMixLogicCode = null, string Position = null, string ColorCode = null, string PaintSystemNumber = null, string PaintSystemShortDescription = null, string PaintSystemDescription = null, string Notes = null, int? VariantCount = null, string NavigatorNumber = null, int? AccentColorCount = null, int? VariantType = null, string ColorFamily = null, string ChipNumber = null, string ColorFlop = null, string Finish = null, string PowderOption = null, string HyperBaseColor = null, string HyperColor = null, string TopcoatClearcoat = null, string ColorStatus = null, DateTime? RevisionDate = null, string RegionName = null)
            {
                // Every matching row is read and mapped before FirstOrDefault takes one. With no
                // ORDER BY in the query, the database decides which row comes first; no match
                // gives null.
                return Read(Manager.Select(SelectQuery, ColumnTypes, Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5, YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber, AccentColorCount, VariantType, ColorFamily, ChipNumber, ColorFlop, Finish, PowderOption, HyperBaseColor, HyperColor, TopcoatClearcoat, ColorStatus, RevisionDate, RegionName)).FirstOrDefault();
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<vwSearchUsageLookup> Read(List<object[]> Rows)
            {
                // An empty row list gives an empty list, which SelectFirst turns into null.
                var List = new List<vwSearchUsageLookup>();
                foreach (object[] Row in Rows)
                {
                    List.Add(new vwSearchUsageLookup
                    {
                        Make = (string)Row[0],
                        Model = (string)Row[1],
                        ColorDescription = (string)Row[2],
                        OwnerColorCode = (string)Row[3],
                        OwnerColorCode_1 = (string)Row[4],
                        OwnerColorCode_2 = (string)Row[5],
                        OwnerColorCode_3 = (string)Row[6],
                        OwnerColorCode_4 = (string)Row[7],
                        OwnerColorCode_5 = (string)Row[8],
                        YearMinimum = (int?)Row[9],
                        YearMaximum = (int?)Row[10],
                        MainMixLogicCode = (string)Row[11],
                        RelatedMixLogicCode = (string)Row[12],
                        Position = (string)Row[13],
                        ColorCode = (string)Row[14],
                        PaintSystemNumber = (string)Row[15],
                        PaintSystemShortDescription = (string)Row[16],
                        PaintSystemDescription = (string)Row[17],
                        Notes = (string)Row[18],
                        VariantCount = (int?)Row[19],
                        NavigatorNumber = (string)Row[20],
                        AccentColorCount = (int?)Row[21],
                        VariantType = (int?)Row[22],
                        ColorFamily = (string)Row[23],
                        ChipNumber = (string)Row[24],
                        ColorFlop = (string)Row[25],
                        Finish = (string)Row[26],
                        PowderOption = (string)Row[27],
                        HyperBaseColor = (string)Row[28],
                        HyperColor = (string)Row[29],
                        TopcoatClearcoat = (string)Row[30],
                        ColorStatus = (string)Row[31],
                        RevisionDate = (DateTime?)Row[32],
                        RegionName = (string)Row[33]
                    });
                }
                return List;
            }

            /// <summary>What the number in VariantType stands for.</summary>
            public enum eVariantType { Standard, Variant }

            /// <summary>
            /// Writes an edited usage row back (PJAHWX): the row is found by make, model, paint system and the
            /// formula code it had when it was read ({23}); the other columns take the edited values. Position
            /// and VariantType come back as shown on screen ("Main" blank, the type as its name), so they are
            /// not written.
            /// </summary>
            internal const string UpdateEVVATIXQuery = @"
UPDATE [vwSearchUsageLookup] SET
[ColorDescription] = {2}
,[OwnerColorCode] = {3}
,[OwnerColorCode_1] = {4}
,[OwnerColorCode_2] = {5}
,[OwnerColorCode_3] = {6}
,[OwnerColorCode_4] = {7}
,[OwnerColorCode_5] = {8}
,[MainMixLogicCode] = {9}
,[RelatedMixLogicCode] = {11}
,[Notes] = {13}
,[NavigatorNumber] = {14}
,[ColorFamily] = {16}
,[Finish] = {17}
,[PowderOption] = {18}
,[HyperBaseColor] = {19}
,[HyperColor] = {20}
,[TopcoatClearcoat] = {21}
,[ColorStatus] = {22}
,[RevisionDate] = COALESCE({24}, [RevisionDate])
WHERE
([Make] = {0}) AND ([Model] = {1}) AND ([PaintSystemNumber] = {12}) AND ([MainMixLogicCode] = {23})
";

            /// <summary>The same write for the master database, whose usage rows are not tied to a paint system.</summary>
            internal const string UpdateEVVATIXMasterQuery = @"
UPDATE [vwSearchUsageLookup] SET
[ColorDescription] = {2}
,[OwnerColorCode] = {3}
,[OwnerColorCode_1] = {4}
,[OwnerColorCode_2] = {5}
,[OwnerColorCode_3] = {6}
,[OwnerColorCode_4] = {7}
,[OwnerColorCode_5] = {8}
,[MainMixLogicCode] = {9}
,[Notes] = {11}
,[ColorFamily] = {13}
,[Finish] = {14}
,[PowderOption] = {15}
,[HyperBaseColor] = {16}
,[HyperColor] = {17}
,[TopcoatClearcoat] = {18}
,[ColorStatus] = {19}
,[RevisionDate] = COALESCE({21}, [RevisionDate])
WHERE
([Make] = {0}) AND ([Model] = {1}) AND ([MainMixLogicCode] = {20})
";

            /// <summary>
            /// Arguments are numbered from 0 in the order listed: Make {0}, Model {1},
            /// MainMixLogicCode {9}, Position {10}, RelatedMixLogicCode {11}, PaintSystemNumber
            /// {12}, VariantType {15}, OriginalMainMixLogicCode {23} and RevisionDate {24}. The
            /// query never reads {10} or {15}, but both must stay in the list, or every later
            /// placeholder would take the wrong value.
            /// </summary>
            public static int UpdateEVVATIX(string Make, string Model, string ColorDescription, string OwnerColorCode, string OwnerColorCode_1, string OwnerColorCode_2, string OwnerColorCode_3, string OwnerColorCode_4, string OwnerColorCode_5, string MainMixLogicCode, string Position, string RelatedMixLogicCode, string PaintSystemNumber, string Notes, string NavigatorNumber, string VariantType, string ColorFamily, string Finish, string PowderOption, string HyperBaseColor, string HyperColor, string TopcoatClearcoat, string ColorStatus, string OriginalMainMixLogicCode, DateTime? RevisionDate)
            {
                // MainMixLogicCode sets the new code while OriginalMainMixLogicCode finds the row,
                // so a row can be given a different code; a null RevisionDate keeps the stored
                // date through COALESCE.
                return Manager.Update(UpdateEVVATIXQuery, Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5, MainMixLogicCode, Position, RelatedMixLogicCode, PaintSystemNumber, Notes, NavigatorNumber, VariantType, ColorFamily, Finish, PowderOption, HyperBaseColor, HyperColor, TopcoatClearcoat, ColorStatus, OriginalMainMixLogicCode, RevisionDate);
            }

            /// <summary>
            /// The numbering differs here: Position is {10} and VariantType {12}, neither used,
            /// while Notes is {11}, OriginalMainMixLogicCode {20} and RevisionDate {21}. There are
            /// no RelatedMixLogicCode, PaintSystemNumber or NavigatorNumber arguments, so the
            /// master query leaves those columns as they are.
            /// </summary>
            public static int UpdateEVVATIXMaster(string Make, string Model, string ColorDescription, string OwnerColorCode, string OwnerColorCode_1, string OwnerColorCode_2, string OwnerColorCode_3, string OwnerColorCode_4, string OwnerColorCode_5, string MainMixLogicCode, string Position, string Notes, string VariantType, string ColorFamily, string Finish, string PowderOption, string HyperBaseColor, string HyperColor, string TopcoatClearcoat, string ColorStatus, string OriginalMainMixLogicCode, DateTime? RevisionDate)
            {
                // The WHERE clause has no paint-system term, so every row sharing the make, model
                // and original code takes the same values in one call; a null RevisionDate again
                // keeps the stored date.
                return Manager.Update(UpdateEVVATIXMasterQuery, Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5, MainMixLogicCode, Position, Notes, VariantType, ColorFamily, Finish, PowderOption, HyperBaseColor, HyperColor, TopcoatClearcoat, ColorStatus, OriginalMainMixLogicCode, RevisionDate);
            }
        }
    }
}
