/*
 * Provides ten static lookups. Each one runs its own query through Manager.Select with the
 * thirteen optional filter arguments and turns the rows into a dictionary that maps a code string
 * to an int id. All of them share the static ColumnTypes, so every query must yield (int id,
 * string code) rows. The C# side of the ten methods is identical apart from the query constant
 * they pass, so what each list contains is decided by that query alone. No instance state is kept.
 * Each call builds its own dictionary, so calls can be made in any order.
 */
namespace MixLogicData
{
    public partial class Manager
    {
        public partial class geSearchUsageLookupNoModel
        {
            
            /// <summary>
            /// Returns code-to-id pairs for the first owner colour code filter list, narrowed by
            /// the other arguments. The result is keyed by code, so each code must appear only
            /// once. A repeated code makes Dictionary.Add throw ArgumentException and the whole
            /// lookup fails. No rows gives an empty dictionary, never null.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> OwnerColorCodeLookup1
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // A new dictionary is built on every call and nothing is cached. Two calls with
                // the same arguments go to the database twice and return separate objects, which
                // the caller may change freely.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // The arguments are passed positionally into one object array. Their order must
                // match the placeholders the query expects, so swapping two parameters silently
                // filters on the wrong column.
                System.Collections.Generic.List<object[]> list = Manager.Select(geOwnerColorCode_1Query, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                // Rows are added in the order Manager.Select returns them, and rows whose code is
                // null are skipped. For example, rows (3,"A"), (5,null), (8,"B") give {"A"→3,
                // "B"→8}, so id 5 never appears.
                foreach (object[] arr in list)
                {
                    // Column 0 is the id and column 1 is the code, as fixed by ColumnTypes (int,
                    // string). Reordering the query's columns breaks these casts with
                    // InvalidCastException.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // A duplicate code throws from Add before this point, so the caller gets either
                // all non-null rows or an exception, never a partly filled dictionary.
                return dictionary;
            }
            
            /// <summary>
            /// Same contract as OwnerColorCodeLookup1, but for the second owner colour code list.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> OwnerColorCodeLookup2
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // Keys use the default string comparer, which is ordinal and case-sensitive. Rows
                // "Red" and "RED" become two entries without error, while two "Red" rows throw.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // The arguments are in the same thirteen-slot order as in OwnerColorCodeLookup1.
                // Only the query constant differs.
                System.Collections.Generic.List<object[]> list = Manager.Select(geOwnerColorCode_2Query, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // This check covers only the key. A null or non-int value in column 0 still
                    // makes the (int) cast throw and ends the whole lookup.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // Dictionary does not promise any enumeration order, so a caller that needs the
                // rows in query order cannot take it from this result.
                return dictionary;
            }
            
            /// <summary>
            /// Same contract as OwnerColorCodeLookup1, but for the third owner colour code list.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> OwnerColorCodeLookup3
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // This dictionary is separate from those of the other lookups, so filling one list
                // never affects another.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // Null arguments go into the array as null. How a null filter is treated is
                // decided by the query, not by this method.
                System.Collections.Generic.List<object[]> list = Manager.Select(geOwnerColorCode_3Query, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // Skipping null codes means the dictionary can hold fewer entries than the
                    // query returned rows. Its Count is not a row count.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // An empty result and a result whose rows all had null codes look the same to the
                // caller: both are empty dictionaries.
                return dictionary;
            }
            
            /// <summary>
            /// Same contract as OwnerColorCodeLookup1, but for the fourth owner colour code list.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> OwnerColorCodeLookup4
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // Rows are keyed by code, so two rows with different ids but the same code cannot
                // both be kept. The second one makes Add throw.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // Make is slot 0 and Position is slot 12 of this array. Inserting a new parameter
                // anywhere shifts every later slot for this query.
                System.Collections.Generic.List<object[]> list = Manager.Select(geOwnerColorCode_4Query, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // Codes are stored exactly as returned. "A1" and "A1 " with a trailing space
                    // are two different keys.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // The caller looks up ids by code. A missing code makes the dictionary's indexer
                // throw KeyNotFoundException, which TryGetValue avoids.
                return dictionary;
            }
            
            /// <summary>
            /// Same contract as OwnerColorCodeLookup1, but for the fifth owner colour code list.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> OwnerColorCodeLookup5
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // The key type is string even though the id is the value. Callers that need to go
                // from id back to code must search the values.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // This query receives the same thirteen values as the other four owner colour code
                // lookups. Only the query constant decides which list comes back.
                System.Collections.Generic.List<object[]> list = Manager.Select(geOwnerColorCode_5Query, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // The (string) cast on column 1 needs a string value. A value of another type
                    // throws InvalidCastException, while a null value is skipped by the check.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // An exception from Manager.Select or from the loop is not caught here, so it
                // reaches the caller unchanged.
                return dictionary;
            }
            
            /// <summary>
            /// Fills the minimum-year filter list. The key is still a string, so the query must
            /// return the year as text in column 1 or the cast fails.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> geYearMinimum
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // The year filters travel as int? but come back as string keys, so this list's
                // keys are text such as "2005".
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // YearMinimum and YearMaximum fill slots 8 and 9. An int? with a value boxes to a
                // plain int, and one without a value becomes null, so the array mixes strings and
                // ints in fixed places.
                System.Collections.Generic.List<object[]> list = Manager.Select(geYearMinimumQuery, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // A row (12, "2005") gives the entry "2005"→12. Two rows returning "2005" with
                    // different ids throw on the second Add.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // The keys are text, so a caller that compares or sorts them as years must parse
                // them first.
                return dictionary;
            }
            
            /// <summary>
            /// Fills the maximum-year filter list. As with geYearMinimum, column 1 must come back
            /// as text.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> geYearMaximum
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // This matches geYearMinimum in every step. Only the query constant differs, so
                // any difference between the two lists comes from the queries.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // The caller's own YearMinimum and YearMaximum are passed in as filters here too.
                // Whether they narrow this list is up to the query.
                System.Collections.Generic.List<object[]> list = Manager.Select(geYearMaximumQuery, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // Column 1 holds the year text and column 0 holds the id. If the query swapped
                    // them, the casts would throw rather than swap keys and values.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                return dictionary;
            }
            
            /// <summary>
            /// Code-to-id pairs for the main code filter. Duplicate codes throw, as in the other
            /// lookups.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> geMainMixLogicCode
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // Each call builds its own dictionary keyed with the default ordinal comparer, so
                // codes differing only in case are separate entries.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // MainMixLogicCode is slot 10. Passing a value here can filter this very list,
                // depending on how the query uses it.
                System.Collections.Generic.List<object[]> list = Manager.Select(geMainMixLogicCodeQuery, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // Rows with a null code are left out, so a main code that is null in the data
                    // cannot be chosen from this list.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                return dictionary;
            }
            
            /// <summary>
            /// Code-to-id pairs for the related code filter. Duplicate codes throw, as in the other
            /// lookups.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> geRelatedMixLogicCode
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // This dictionary is independent of geMainMixLogicCode's result, even when the two
                // lists hold the same codes.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // RelatedMixLogicCode is slot 11, just after MainMixLogicCode. The two are both
                // strings, so swapping them compiles but filters on the wrong value.
                System.Collections.Generic.List<object[]> list = Manager.Select(geRelatedMixLogicCodeQuery, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // The same null skip and duplicate rule apply here: a repeated related code
                    // throws ArgumentException from Add.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // The result holds only the non-null codes that the query returned, each mapped to
                // the id in its row.
                return dictionary;
            }
            
            /// <summary>
            /// Code-to-id pairs for the position filter. Duplicate positions throw, as in the other
            /// lookups.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> gePosition
        (
                string Make = null,
                string ColorDescription = null,
                string OwnerColorCode = null,
                string OwnerColorCode_1 = null,
                string OwnerColorCode_2 = null,
                string OwnerColorCode_3 = null,
                string OwnerColorCode_4 = null,
                string OwnerColorCode_5 = null,
                int? YearMinimum = null,
                int? YearMaximum = null,
                string MainMixLogicCode = null,
                string RelatedMixLogicCode = null,
                string Position = null 
      )
            {
                // Position is the last argument and fills slot 12 of the array below.
                System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>();
                // This is the same call shape as the other nine lookups. Only gePositionQuery
                // changes which rows come back.
                System.Collections.Generic.List<object[]> list = Manager.Select(gePositionQuery, ColumnTypes
                ,new object[] 
                {
                Make
                ,ColorDescription
                ,OwnerColorCode
                ,OwnerColorCode_1
                ,OwnerColorCode_2
                ,OwnerColorCode_3
                ,OwnerColorCode_4
                ,OwnerColorCode_5
                ,YearMinimum
                ,YearMaximum
                ,MainMixLogicCode
                ,RelatedMixLogicCode
                ,Position 
                });
                foreach (object[] arr in list)
                {
                    // Each position text becomes a key. A repeat throws, and a null one is left
                    // out.
                    if (arr[1] != null)
                        dictionary.Add((string)arr[1], (int)arr[0]);
                }
                // Callers get back a dictionary from position text to id, which is empty when no
                // row had a non-null position.
                return dictionary;
            }
            

            /// <summary>
            /// Shared by every lookup in this class, so every lookup query must return exactly (int
            /// id, string code) in that order.
            /// </summary>
            static System.Type[] ColumnTypes = new System.Type[]
            {
                typeof(int)
                ,typeof(string)
            };
        }
    }

}
