/*
 * Reads related-colour rows from the vwSearchRelatedColors view, using a query in which every
 * column is an optional equality filter. Select passes the SelectParams fields to Manager.Select
 * in placeholder order, along with ColumnTypes. Read then turns each returned object array into
 * one object by fixed index. Four things must stay in the same order: ColumnTypes, the column list
 * in SelectQuery, the argument order in Select and the indexes in Read.
 */
using System;
using System.Collections.Generic;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>The colours that go with a multi-tone usage row (RelatedMixLogicCode is the accent colour).</summary>
        [Serializable]
        public partial class vwSearchRelatedColors : MVC.Model, IvwSearchRelatedColors
        {
            /// <summary>
            /// Each {n} takes the n-th value passed after ColumnTypes. A null value makes its
            /// clause true for every row, and a non-null one keeps only rows equal to it. For
            /// example, with Make set and everything else null, only the Make clause filters. SQL
            /// equality never holds against NULL, so a set filter also drops rows whose column is
            /// NULL. There is no ORDER BY, so row order is whatever the database returns.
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
FROM
[vwSearchRelatedColors]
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
 AND ({9} is null OR [YearMinimum] = {9})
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
";

            /// <summary>
            /// Twenty-one types, one per selected column; indexes 9, 10 and 19 (YearMinimum,
            /// YearMaximum, VariantCount) are int? and all the others are string.
            /// </summary>
            static Type[] ColumnTypes = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(string) };

            /// <summary>
            /// Plain auto-properties: setting them makes no OnPropertyChanged call.
            /// </summary>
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
            /// In this query YearMinimum and YearMaximum are compared by plain equality, so a
            /// filter on them matches exact bounds, not a year inside the range.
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

            public class SelectParams
            {
                /// <summary>
                /// Every field starts null, so a fresh SelectParams filters nothing and Select
                /// returns every row of the view.
                /// </summary>
                public string Make = null;
                public string Model = null;
                public string ColorDescription = null;
                public string OwnerColorCode = null;
                public string OwnerColorCode_1 = null;
                public string OwnerColorCode_2 = null;
                public string OwnerColorCode_3 = null;
                public string OwnerColorCode_4 = null;
                public string OwnerColorCode_5 = null;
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
            }

            public static List<vwSearchRelatedColors> Select(SelectParams sp)
            {
                // The twenty-one arguments after ColumnTypes line up with {0} to {20}; inserting
                // or moving one here shifts every later placeholder onto the wrong column.
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.Make, sp.Model, sp.ColorDescription, sp.OwnerColorCode, sp.OwnerColorCode_1, sp.OwnerColorCode_2, sp.OwnerColorCode_3, sp.OwnerColorCode_4, sp.OwnerColorCode_5, sp.YearMinimum, sp.YearMaximum, sp.MainMixLogicCode, sp.RelatedMixLogicCode, sp.Position, sp.ColorCode, sp.PaintSystemNumber, sp.PaintSystemShortDescription, sp.PaintSystemDescription, sp.Notes, sp.VariantCount, sp.NavigatorNumber));
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<vwSearchRelatedColors> Read(List<object[]> Rows)
            {
                // An empty row list gives an empty list, not null.
                var List = new List<vwSearchRelatedColors>();
                foreach (object[] Row in Rows)
                {
                    // Each index matches the same position in ColumnTypes and in the SELECT list,
                    // and the casts rely on Manager.Select handing back values of those types.
                    List.Add(new vwSearchRelatedColors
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
                        NavigatorNumber = (string)Row[20]
                    });
                }
                return List;
            }
        }
    }
}
