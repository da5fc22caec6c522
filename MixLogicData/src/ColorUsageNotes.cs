/*
 * Loads colour usage notes from the ColorUsageNotes table. Select hands SelectQuery, the column
 * types and the five filter values from SelectParams to Manager.Select, and Read turns each
 * returned object array into an instance. A filter left null matches every row, so an empty
 * SelectParams returns the whole table ordered by id.
 */
using System;
using System.Collections.Generic;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>Notes on a colour code for one make and paint system.</summary>
        [Serializable]
        public partial class ColorUsageNotes : MVC.Model, IColorUsageNotes
        {
            /// <summary>
            /// Placeholder {n} takes the nth value after ColumnTypes in the Manager.Select call.
            /// Because a null value makes its clause true, rows whose column is NULL can't be
            /// singled out.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ColorUsageNotesId]
,[ColorCode]
,[Make]
,[Notes]
,[PaintSystemNumber]
FROM
[ColorUsageNotes]
WHERE
({0} is null OR [ColorUsageNotesId] = {0})
 AND ({1} is null OR [ColorCode] = {1})
 AND ({2} is null OR [Make] = {2})
 AND ({3} is null OR [Notes] = {3})
 AND ({4} is null OR [PaintSystemNumber] = {4})
 ORDER BY [ColorUsageNotesId]
";

            /// <summary>
            /// Must list the selected columns in order, matching the Row indexes that Read uses.
            /// </summary>
            static Type[] ColumnTypes = { typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string) };

            public int? ColorUsageNotesId { get; set; }
            public string ColorCode { get; set; }
            public string Make { get; set; }
            public string Notes { get; set; }
            public string PaintSystemNumber { get; set; }

            public class SelectParams
            {
                public int? ColorUsageNotesId = null;
                public string ColorCode = null;
                public string Make = null;
                public string Notes = null;
                public string PaintSystemNumber = null;
            }

            public static List<ColorUsageNotes> Select(SelectParams sp)
            {
                // sp is dereferenced, so a null sp throws NullReferenceException.
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.ColorUsageNotesId, sp.ColorCode, sp.Make, sp.Notes, sp.PaintSystemNumber));
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<ColorUsageNotes> Read(List<object[]> Rows)
            {
                var List = new List<ColorUsageNotes>();
                foreach (object[] Row in Rows)
                {
                    List.Add(new ColorUsageNotes
                    {
                        ColorUsageNotesId = (int?)Row[0],
                        ColorCode = (string)Row[1],
                        Make = (string)Row[2],
                        Notes = (string)Row[3],
                        PaintSystemNumber = (string)Row[4]
                    });
                }
                return List;
            }
        }
    }
}
