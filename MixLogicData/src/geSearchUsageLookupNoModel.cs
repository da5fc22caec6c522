/*
 * Counts how many rows of the vwSearchUsageLookupNoModel view carry each distinct value of one
 * column, under optional filters on thirteen columns. Each SQL constant groups by one column and
 * matches that column by prefix and the others by equality. Slots {0} to {12} take the thirteen
 * filter values in a fixed order, and a null value turns its condition off. The static methods
 * pass one constant, ColumnTypes and all thirteen arguments in that same order to Select, then
 * turn each returned row into a value-to-count dictionary entry.
 */
using System;
using MixLogicData;

namespace MixLogicData
{
    public partial class Manager
    {
        public partial class geSearchUsageLookupNoModel
        {
            /// <summary>
            /// Inner select A copies the thirteen view columns unchanged, and filter B keeps a row
            /// only when every slot is null or matches. The top level then returns one row per
            /// distinct Make with Count(Make). Make is the grouped column, so slot {0} is a prefix
            /// match: the || appends a percent wildcard, so a value of Fo matches any Make starting
            /// with Fo. Slot {8} checks a year against the row's range, where a null bound is open.
            /// For example, 2005 passes rows of 2000–2010, 2000–null and null–null, but fails
            /// null–2003.
            /// </summary>
            private const string geMakeQuery = @"
Select Count(Make) as RecordCount, Make as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] Like {0} || '%')
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By Make";

            /// <summary>
            /// Has the same shape as geMakeQuery but groups and counts by ColorDescription. Slot
            /// {1} becomes the prefix match, and slot {0} turns into an exact equality on Make.
            /// </summary>
            private const string geColorDescriptionQuery = @"
Select Count(ColorDescription) as RecordCount, ColorDescription as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] Like {1} || '%')
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By ColorDescription";

            /// <summary>
            /// Groups and counts by OwnerColorCode, so slot {2} is the prefix match and all the
            /// other slots compare by equality or the year range. Only the unnumbered
            /// OwnerColorCode column is matched by prefix, not the numbered _1 to _5 columns.
            /// </summary>
            private const string geOwnerColorCodeQuery = @"
Select Count(OwnerColorCode) as RecordCount, OwnerColorCode as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] Like {2} || '%')
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By OwnerColorCode";

            /// <summary>
            /// Groups by OwnerColorCode_1, with slot {3} as the prefix match and every other slot
            /// unchanged from geMakeQuery apart from slot {0}, which is now exact.
            /// </summary>
            private const string geOwnerColorCode_1Query = @"
Select Count(OwnerColorCode_1) as RecordCount, OwnerColorCode_1 as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] Like {3} || '%')
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By OwnerColorCode_1";

            /// <summary>
            /// Groups by OwnerColorCode_2, and slot {4} carries the prefix match.
            /// </summary>
            private const string geOwnerColorCode_2Query = @"
Select Count(OwnerColorCode_2) as RecordCount, OwnerColorCode_2 as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] Like {4} || '%')
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By OwnerColorCode_2";

            /// <summary>
            /// Groups by OwnerColorCode_3, and slot {5} carries the prefix match.
            /// </summary>
            private const string geOwnerColorCode_3Query = @"
Select Count(OwnerColorCode_3) as RecordCount, OwnerColorCode_3 as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] Like {5} || '%')
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By OwnerColorCode_3";

            /// <summary>
            /// Groups by OwnerColorCode_4, and slot {6} carries the prefix match.
            /// </summary>
            private const string geOwnerColorCode_4Query = @"
Select Count(OwnerColorCode_4) as RecordCount, OwnerColorCode_4 as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] Like {6} || '%')
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By OwnerColorCode_4";

            /// <summary>
            /// Groups by OwnerColorCode_5, and slot {7} carries the prefix match.
            /// </summary>
            private const string geOwnerColorCode_5Query = @"
Select Count(OwnerColorCode_5) as RecordCount, OwnerColorCode_5 as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] Like {7} || '%')
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By OwnerColorCode_5";

            /// <summary>
            /// Groups by YearMinimum. This is the one query where slot {8} loses the year-range
            /// test: it becomes a prefix match on YearMinimum itself. Slot {9} stays an exact match
            /// on YearMaximum, so here both slots compare against each row's own bounds rather than
            /// a single year falling inside them.
            /// </summary>
            private const string geYearMinimumQuery = @"
Select Count(YearMinimum) as RecordCount, YearMinimum as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR [YearMinimum] Like {8} || '%')
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By YearMinimum";

            /// <summary>
            /// Groups by YearMaximum and makes slot {9} a prefix match on it. Slot {8} keeps the
            /// range test, so a year and a YearMaximum prefix can narrow the rows together.
            /// </summary>
            private const string geYearMaximumQuery = @"
Select Count(YearMaximum) as RecordCount, YearMaximum as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] Like {9} || '%')
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By YearMaximum";

            /// <summary>
            /// Groups by MainMixLogicCode, and slot {10} carries the prefix match.
            /// </summary>
            private const string geMainMixLogicCodeQuery = @"
Select Count(MainMixLogicCode) as RecordCount, MainMixLogicCode as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] Like {10} || '%')
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] = {12})
) B
Group By MainMixLogicCode";

            /// <summary>
            /// Groups by RelatedMixLogicCode, and slot {11} carries the prefix match.
            /// </summary>
            private const string geRelatedMixLogicCodeQuery = @"
Select Count(RelatedMixLogicCode) as RecordCount, RelatedMixLogicCode as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] Like {11} || '%')
 AND ({12} is null OR [Position] = {12})
) B
Group By RelatedMixLogicCode";

            /// <summary>
            /// Groups by Position, and slot {12} carries the prefix match, while the year range in
            /// slot {8} and the other equalities still apply.
            /// </summary>
            private const string gePositionQuery = @"
Select Count(Position) as RecordCount, Position as ColumnValue
FROM
(
SELECT
[Make]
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
FROM
(SELECT Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position FROM vwSearchUsageLookupNoModel) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [OwnerColorCode] = {2})
 AND ({3} is null OR [OwnerColorCode_1] = {3})
 AND ({4} is null OR [OwnerColorCode_2] = {4})
 AND ({5} is null OR [OwnerColorCode_3] = {5})
 AND ({6} is null OR [OwnerColorCode_4] = {6})
 AND ({7} is null OR [OwnerColorCode_5] = {7})
 AND ({8} is null OR ([YearMinimum] is null AND [YearMaximum] is null) OR ([YearMaximum] is null AND [YearMinimum] <= {8}) OR ([YearMinimum] is null AND [YearMaximum] >= {8}) OR ([YearMinimum] <= {8} AND [YearMaximum] >= {8}))
 AND ({9} is null OR [YearMaximum] = {9})
 AND ({10} is null OR [MainMixLogicCode] = {10})
 AND ({11} is null OR [RelatedMixLogicCode] = {11})
 AND ({12} is null OR [Position] Like {12} || '%')
) B
Group By Position";

            #region Constructors
            /// <summary>
            /// Instances hold no state, and every query method is static, so no instance is needed
            /// to call them.
            /// </summary>
            public geSearchUsageLookupNoModel()
            { }
            #endregion
            #region Methods

            /// <summary>
            /// Returns each distinct Make that starts with the Make argument, mapped to its row
            /// count among rows that pass the other filters. An argument left null drops its
            /// condition, so with every argument null the result covers the whole view. YearMinimum
            /// fills slot {8}, the range test, so it is a single year checked against each row's
            /// bounds. YearMaximum fills slot {9} as an exact match.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> geMake(string Make = null, string ColorDescription = null, string OwnerColorCode = null, string OwnerColorCode_1 = null, string OwnerColorCode_2 = null, string OwnerColorCode_3 = null, string OwnerColorCode_4 = null, string OwnerColorCode_5 = null, int? YearMinimum = null, int? YearMaximum = null, string MainMixLogicCode = null, string RelatedMixLogicCode = null, string Position = null)
            {
                // Starts empty, so when no row comes back, or every value is null, the caller gets
                // an empty dictionary rather than null.
                System.Collections.Generic.Dictionary<string, int> t = new System.Collections.Generic.Dictionary<string, int>();
                // The argument order must follow the slot numbers in the query, from Make in {0}
                // to Position in {12}. Swapping two arguments here would silently filter the wrong
                // column, because the names play no part in the matching.
                System.Collections.Generic.List<Object[]> units = Select(geMakeQuery, ColumnTypes, Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5, YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position);
                // Each row follows the query's select list, with RecordCount at index 0 and
                // ColumnValue at index 1.
                foreach (Object[] result in units)
                {
                    // Group By gathers the rows with a null Make into one group, and Count(Make)
                    // counts no nulls, so that group reports 0. This check drops it, so only real
                    // values become keys. The unboxing casts require result[1] to be a string and
                    // result[0] to be a boxed int, or they throw InvalidCastException.
                    if (result[1] != null)
                        t.Add((string)result[1], (int)result[0]);
                }
                // The query has no Order By, and Dictionary keeps no guaranteed order, so a caller
                // that needs sorted entries must sort them itself.
                return t;
            }

            /// <summary>
            /// Follows the same pipeline as geMake, but ColorDescription is the grouped,
            /// prefix-matched column and Make becomes an exact filter. The year arguments keep the
            /// same meaning: a single year in range, and an exact YearMaximum.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> geColorDescription(string Make = null, string ColorDescription = null, string OwnerColorCode = null, string OwnerColorCode_1 = null, string OwnerColorCode_2 = null, string OwnerColorCode_3 = null, string OwnerColorCode_4 = null, string OwnerColorCode_5 = null, int? YearMinimum = null, int? YearMaximum = null, string MainMixLogicCode = null, string RelatedMixLogicCode = null, string Position = null)
            {
                // Returned as is when nothing matches, giving an empty dictionary.
                System.Collections.Generic.Dictionary<string, int> t = new System.Collections.Generic.Dictionary<string, int>();
                // Only the query constant differs from geMake. The thirteen arguments go in the
                // same slot order, so the two methods stay consistent when a filter is added.
                System.Collections.Generic.List<Object[]> units = Select(geColorDescriptionQuery, ColumnTypes, Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5, YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position);
                foreach (Object[] result in units)
                {
                    // Skips the null ColorDescription group, which the query counts as 0, along
                    // with the casts that need a string value and an int count.
                    if (result[1] != null)
                        t.Add((string)result[1], (int)result[0]);
                }
                // Maps each description to the number of filtered rows that carry it.
                return t;
            }

            /// <summary>
            /// Uses the same pipeline for OwnerColorCode: values starting with the OwnerColorCode
            /// argument, counted under the other twelve filters. The numbered OwnerColorCode_1 to
            /// _5 arguments stay exact matches on their own columns.
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> geOwnerColorCode(string Make = null, string ColorDescription = null, string OwnerColorCode = null, string OwnerColorCode_1 = null, string OwnerColorCode_2 = null, string OwnerColorCode_3 = null, string OwnerColorCode_4 = null, string OwnerColorCode_5 = null, int? YearMinimum = null, int? YearMaximum = null, string MainMixLogicCode = null, string RelatedMixLogicCode = null, string Position = null)
            {
                // Starts empty, so a query with no rows gives an empty dictionary.
                System.Collections.Generic.Dictionary<string, int> t = new System.Collections.Generic.Dictionary<string, int>();
                // Passes geOwnerColorCodeQuery, whose slot {2} is the prefix test, with the
                // arguments in slot order from {0} to {12}.
                System.Collections.Generic.List<Object[]> units = Select(geOwnerColorCodeQuery, ColumnTypes, Make, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5, YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position);
                foreach (Object[] result in units)
                {
                    // Drops the null OwnerColorCode group, which always counts 0 here, before the
                    // string and int casts run.
                    if (result[1] != null)
                        t.Add((string)result[1], (int)result[0]);
                }
                // Key order is unspecified, because neither the query nor the dictionary fixes
                // one.
                return t;
            }
            #endregion
        }
    }
}
