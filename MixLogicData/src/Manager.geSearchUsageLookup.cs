using System;
using System.Windows.Forms;


namespace MixLogicData
{
    /// <summary> Object to manage the Mix Logic Data 
    /// <para>Since: 10/22/2021 </para> */
    /// </summary> */
    public partial class Manager
    {
        #region SearchLookupTable
        
        public partial class geSearchUsageLookup
        {
            #region Class

            #region SQL to fake combination searches
		/// <summary>
		/// This is the query to retrieve and count rows with same: Make
		/// </summary>
private const string geMakeQuery =
@"
Select Count(Make) as RecordCount, Make as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] Like {0} || '%')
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
) B
Group By Make";
		/// <summary>
		/// This is the query to retrieve and count rows with same: Model
		/// </summary>
private const string geModelQuery =
@"
Select Count(Model) as RecordCount, Model as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] Like {1} || '%')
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
) B
Group By Model";
		/// <summary>
		/// This is the query to retrieve and count rows with same: ColorDescription
		/// </summary>
private const string geColorDescriptionQuery =
@"
Select Count(ColorDescription) as RecordCount, ColorDescription as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] Like {2} || '%')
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
) B
Group By ColorDescription";
		/// <summary>
		/// This is the query to retrieve and count rows with same: OwnerColorCode
		/// </summary>
private const string geOwnerColorCodeQuery =
@"
Select Count(OwnerColorCode) as RecordCount, OwnerColorCode as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [OwnerColorCode] Like {3} || '%')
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
) B
Group By OwnerColorCode";
		/// <summary>
		/// This is the query to retrieve and count rows with same: OwnerColorCode_1
		/// </summary>
private const string geOwnerColorCode_1Query =
@"
Select Count(OwnerColorCode_1) as RecordCount, OwnerColorCode_1 as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [OwnerColorCode] = {3})
 AND ({4} is null OR [OwnerColorCode_1] Like {4} || '%')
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
) B
Group By OwnerColorCode_1";
		/// <summary>
		/// This is the query to retrieve and count rows with same: OwnerColorCode_2
		/// </summary>
private const string geOwnerColorCode_2Query =
@"
Select Count(OwnerColorCode_2) as RecordCount, OwnerColorCode_2 as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [OwnerColorCode] = {3})
 AND ({4} is null OR [OwnerColorCode_1] = {4})
 AND ({5} is null OR [OwnerColorCode_2] Like {5} || '%')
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
) B
Group By OwnerColorCode_2";
		/// <summary>
		/// This is the query to retrieve and count rows with same: OwnerColorCode_3
		/// </summary>
private const string geOwnerColorCode_3Query =
@"
Select Count(OwnerColorCode_3) as RecordCount, OwnerColorCode_3 as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [OwnerColorCode] = {3})
 AND ({4} is null OR [OwnerColorCode_1] = {4})
 AND ({5} is null OR [OwnerColorCode_2] = {5})
 AND ({6} is null OR [OwnerColorCode_3] Like {6} || '%')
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
) B
Group By OwnerColorCode_3";
		/// <summary>
		/// This is the query to retrieve and count rows with same: OwnerColorCode_4
		/// </summary>
private const string geOwnerColorCode_4Query =
@"
Select Count(OwnerColorCode_4) as RecordCount, OwnerColorCode_4 as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [OwnerColorCode] = {3})
 AND ({4} is null OR [OwnerColorCode_1] = {4})
 AND ({5} is null OR [OwnerColorCode_2] = {5})
 AND ({6} is null OR [OwnerColorCode_3] = {6})
 AND ({7} is null OR [OwnerColorCode_4] Like {7} || '%')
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
) B
Group By OwnerColorCode_4";
		/// <summary>
		/// This is the query to retrieve and count rows with same: OwnerColorCode_5
		/// </summary>
private const string geOwnerColorCode_5Query =
@"
Select Count(OwnerColorCode_5) as RecordCount, OwnerColorCode_5 as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
 AND ({3} is null OR [OwnerColorCode] = {3})
 AND ({4} is null OR [OwnerColorCode_1] = {4})
 AND ({5} is null OR [OwnerColorCode_2] = {5})
 AND ({6} is null OR [OwnerColorCode_3] = {6})
 AND ({7} is null OR [OwnerColorCode_4] = {7})
 AND ({8} is null OR [OwnerColorCode_5] Like {8} || '%')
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
) B
Group By OwnerColorCode_5";
		/// <summary>
		/// This is the query to retrieve and count rows with same: YearMinimum
		/// </summary>
private const string geYearMinimumQuery =
@"
Select Count(YearMinimum) as RecordCount, YearMinimum as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({9} is null OR [YearMinimum] Like {9} || '%')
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
) B
Group By YearMinimum";
		/// <summary>
		/// This is the query to retrieve and count rows with same: YearMaximum
		/// </summary>
private const string geYearMaximumQuery =
@"
Select Count(YearMaximum) as RecordCount, YearMaximum as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({10} is null OR [YearMaximum] Like {10} || '%')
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
) B
Group By YearMaximum";
		/// <summary>
		/// This is the query to retrieve and count rows with same: MainMixLogicCode
		/// </summary>
private const string geMainMixLogicCodeQuery =
@"
Select Count(MainMixLogicCode) as RecordCount, MainMixLogicCode as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({11} is null OR [MainMixLogicCode] Like {11} || '%')
 AND ({12} is null OR [RelatedMixLogicCode] = {12})
 AND ({13} is null OR [Position] = {13})
 AND ({14} is null OR [ColorCode] = {14})
 AND ({15} is null OR [PaintSystemNumber] = {15})
 AND ({16} is null OR [PaintSystemShortDescription] = {16})
 AND ({17} is null OR [PaintSystemDescription] = {17})
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By MainMixLogicCode";
		/// <summary>
		/// This is the query to retrieve and count rows with same: RelatedMixLogicCode
		/// </summary>
private const string geRelatedMixLogicCodeQuery =
@"
Select Count(RelatedMixLogicCode) as RecordCount, RelatedMixLogicCode as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({12} is null OR [RelatedMixLogicCode] Like {12} || '%')
 AND ({13} is null OR [Position] = {13})
 AND ({14} is null OR [ColorCode] = {14})
 AND ({15} is null OR [PaintSystemNumber] = {15})
 AND ({16} is null OR [PaintSystemShortDescription] = {16})
 AND ({17} is null OR [PaintSystemDescription] = {17})
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By RelatedMixLogicCode";
		/// <summary>
		/// This is the query to retrieve and count rows with same: Position
		/// </summary>
private const string gePositionQuery =
@"
Select Count(Position) as RecordCount, Position as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({13} is null OR [Position] Like {13} || '%')
 AND ({14} is null OR [ColorCode] = {14})
 AND ({15} is null OR [PaintSystemNumber] = {15})
 AND ({16} is null OR [PaintSystemShortDescription] = {16})
 AND ({17} is null OR [PaintSystemDescription] = {17})
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By Position";
		/// <summary>
		/// This is the query to retrieve and count rows with same: ColorCode
		/// </summary>
private const string geColorCodeQuery =
@"
Select Count(ColorCode) as RecordCount, ColorCode as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({14} is null OR [ColorCode] Like {14} || '%')
 AND ({15} is null OR [PaintSystemNumber] = {15})
 AND ({16} is null OR [PaintSystemShortDescription] = {16})
 AND ({17} is null OR [PaintSystemDescription] = {17})
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By ColorCode";
		/// <summary>
		/// This is the query to retrieve and count rows with same: PaintSystemNumber
		/// </summary>
private const string gePaintSystemNumberQuery =
@"
Select Count(PaintSystemNumber) as RecordCount, PaintSystemNumber as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({15} is null OR [PaintSystemNumber] Like {15} || '%')
 AND ({16} is null OR [PaintSystemShortDescription] = {16})
 AND ({17} is null OR [PaintSystemDescription] = {17})
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By PaintSystemNumber";
		/// <summary>
		/// This is the query to retrieve and count rows with same: PaintSystemShortDescription
		/// </summary>
private const string gePaintSystemShortDescriptionQuery =
@"
Select Count(PaintSystemShortDescription) as RecordCount, PaintSystemShortDescription as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({16} is null OR [PaintSystemShortDescription] Like {16} || '%')
 AND ({17} is null OR [PaintSystemDescription] = {17})
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By PaintSystemShortDescription";
		/// <summary>
		/// This is the query to retrieve and count rows with same: PaintSystemDescription
		/// </summary>
private const string gePaintSystemDescriptionQuery =
@"
Select Count(PaintSystemDescription) as RecordCount, PaintSystemDescription as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({17} is null OR [PaintSystemDescription] Like {17} || '%')
 AND ({18} is null OR [Notes] = {18})
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By PaintSystemDescription";
		/// <summary>
		/// This is the query to retrieve and count rows with same: Notes
		/// </summary>
private const string geNotesQuery =
@"
Select Count(Notes) as RecordCount, Notes as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({18} is null OR [Notes] Like {18} || '%')
 AND ({19} is null OR [VariantCount] = {19})
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By Notes";
		/// <summary>
		/// This is the query to retrieve and count rows with same: VariantCount
		/// </summary>
private const string geVariantCountQuery =
@"
Select Count(VariantCount) as RecordCount, VariantCount as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({19} is null OR [VariantCount] Like {19} || '%')
 AND ({20} is null OR [NavigatorNumber] = {20})
) B
Group By VariantCount";
		/// <summary>
		/// This is the query to retrieve and count rows with same: NavigatorNumber
		/// </summary>
private const string geNavigatorNumberQuery =
@"
Select Count(NavigatorNumber) as RecordCount, NavigatorNumber as ColumnValue
FROM
(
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
(SELECT Make, Model, ColorDescription, OwnerColorCode, OwnerColorCode_1, OwnerColorCode_2, OwnerColorCode_3, OwnerColorCode_4, OwnerColorCode_5,YearMinimum, YearMaximum, MainMixLogicCode, RelatedMixLogicCode, Position, ColorCode, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, Notes, VariantCount, NavigatorNumber FROM vwSearchUsageLookup) A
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
 AND ({20} is null OR [NavigatorNumber] Like {20} || '%')
) B
Group By NavigatorNumber";
            #endregion

            #endregion
        }

        #endregion

    }
}
