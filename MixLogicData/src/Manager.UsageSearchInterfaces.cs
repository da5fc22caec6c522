/*
 * Declares, inside the partial Manager class, the two delegate shapes that database layers plug
 * into, and three property-only row interfaces for usage-search views. A query handler gets SQL
 * text plus the expected column types and returns each row as an object array, while a non-query
 * handler returns an int count. The interfaces carry no logic and only fix the column names and
 * types a row exposes.
 */
using System;
using System.Collections.Generic;

namespace MixLogicData
{
  public partial class Manager
  {

    /// <summary>
    /// SQLNetLayer, SQLServerLayer and SQLiteServerLayer each assign their dononquery to
    /// Manager.PerformNonQuery through this type, so the returned int is whatever count the active
    /// layer produces.
    /// </summary>
    public delegate int NonQueryHandler(string query);
    /// <summary>
    /// Entries in columnTypes match result columns by position; the TCP and SQLite layers use them
    /// to convert text cells, while the SQL Server layer ignores them.
    /// </summary>
    public delegate List<object[]> QueryHandler(string query, Type[] columnTypes);

    /// <summary>
    /// Full lookup row, where VariantType is a nullable int.
    /// </summary>
    public interface IvwSearchUsageLookup
    {
      string Make { get; set; }
      string Model { get; set; }
      string ColorDescription { get; set; }
      string OwnerColorCode { get; set; }
      string OwnerColorCode_1 { get; set; }
      string OwnerColorCode_2 { get; set; }
      string OwnerColorCode_3 { get; set; }
      string OwnerColorCode_4 { get; set; }
      string OwnerColorCode_5 { get; set; }
      int? YearMinimum { get; set; }
      int? YearMaximum { get; set; }
      string MainMixLogicCode { get; set; }
      string RelatedMixLogicCode { get; set; }
      string Position { get; set; }
      string ColorCode { get; set; }
      string PaintSystemNumber { get; set; }
      string PaintSystemShortDescription { get; set; }
      string PaintSystemDescription { get; set; }
      string Notes { get; set; }
      int? VariantCount { get; set; }
      string NavigatorNumber { get; set; }
      int? AccentColorCount { get; set; }
      int? VariantType { get; set; }
      string ColorFamily { get; set; }
      string ChipNumber { get; set; }
      string ColorFlop { get; set; }
      string Finish { get; set; }
      string PowderOption { get; set; }
      string HyperBaseColor { get; set; }
      string HyperColor { get; set; }
      string TopcoatClearcoat { get; set; }
      string ColorStatus { get; set; }
      DateTime? RevisionDate { get; set; }
    }


    /// <summary>
    /// Unlike IvwSearchUsageLookup, this row has no Model and types VariantType as string, so one
    /// setter cannot fill both interfaces for that column.
    /// </summary>
    public interface IvwSearchUsageLookupNoModel
    {
      string Make { get; set; }
      string ColorDescription { get; set; }
      string OwnerColorCode { get; set; }
      string OwnerColorCode_1 { get; set; }
      string OwnerColorCode_2 { get; set; }
      string OwnerColorCode_3 { get; set; }
      string OwnerColorCode_4 { get; set; }
      string OwnerColorCode_5 { get; set; }
      int? YearMinimum { get; set; }
      int? YearMaximum { get; set; }
      string MainMixLogicCode { get; set; }
      string RelatedMixLogicCode { get; set; }
      string Position { get; set; }
      string VariantType { get; set; }
      string ColorFamily { get; set; }
    }

    /// <summary>
    /// Row shape linking a standard color code to one of its variant codes and paint system.
    /// </summary>
    public interface IvwSearchUsageVariants
    {
      string StandardColorCode { get; set; }
      string VariantDescription { get; set; }
      string VariantColorCode { get; set; }
      string PaintSystemNumber { get; set; }
      string PaintSystemDescription { get; set; }
      string ColorFlop { get; set; }
    }


  }
}
