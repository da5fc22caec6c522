/*
 * Turns the criteria of a Search model into query parameters for the mix history lookup, then maps
 * each returned record into a Results model row ready for display. A non-empty repair order number
 * or mix number selects a direct lookup and ignores the date range and other filters. Otherwise
 * the dates, user, description, paint system, type and status are passed as filters, with empty
 * text sent as null. Amounts, dates, type and formula are formatted into display strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MixHistory = MixLogic.MixHistory;
using MixHistoryData = MixLogic.MixHistory.Data;
using MixHistoryModels = MixLogic.MixHistory.Models;

using static UserData.Manager;

using utilSelectMixHistory = UserData.Manager.SearchMixHistory;

namespace MixLogic.MixHistory.Data
{
  class Results
  {
    #region Search Mix History method(s)
    public static List<MixHistory::Models.Results> SearchMixes(MixHistoryModels.Search sc)
    {
      // Only the calendar date is kept, so any time of day on the picked date is dropped.
      DateTime dateFrom = new DateTime(sc.StartDate.Year, sc.StartDate.Month, sc.StartDate.Day);
      DateTime dateTo = new DateTime(sc.EndDate.Year, sc.EndDate.Month, sc.EndDate.Day);
      // Moves the upper bound to midnight after the end day, e.g. an end date of 5/7 gives 5/8
      // 00:00, so mixes made on the end day itself fall inside the range.
      dateTo = dateTo.AddDays(1);
      List<MixHistory::Models.Results> rs = new List<MixHistory::Models.Results>();
      utilSelectMixHistory.SelectParams sp = null;
      int? mixId = null;
      bool? isPrimer = null;

      string repairOrderNumber = string.IsNullOrEmpty(sc.RepairOrderNumber) ? null : sc.RepairOrderNumber;
      
      // A mix number that is not a whole number, such as "A12", leaves mixId null.
      if (int.TryParse(sc.MixNumber, out int mixIdParsed))
      {
        mixId = mixIdParsed;
      }

      // The primer/clear flag is only sent once a mix type has been picked; with no type,
      // IsPrimerClear is ignored and both kinds match.
      if (!string.IsNullOrEmpty(sc.MixType))
      {
        isPrimer = sc.IsPrimerClear;
      }

      // This branch is also taken for a non-numeric mix number alone, which then sends both
      // RepairOrderNumber and MixId as null.
      if (!string.IsNullOrEmpty(sc.RepairOrderNumber) || !string.IsNullOrEmpty(sc.MixNumber))
      {
        sp = new utilSelectMixHistory.SelectParams()
               {
                 Job_RepairOrderNumber = repairOrderNumber,
                 MixId = mixId
               };
      }
      else
      {
        sp = new utilSelectMixHistory.SelectParams()
               {
                 DateFrom = dateFrom,
                 DateTo = dateTo,
                 MixedBy = string.IsNullOrEmpty(sc.MixedBy) ? null : sc.MixedBy,
                 HeaderInformation = string.IsNullOrEmpty(sc.MixDescription) ? null : string.Format("*{0}*", sc.MixDescription),
                 PaintSystemNumber = string.IsNullOrEmpty(sc.PaintSystemNumber) ? null : sc.PaintSystemNumber,
                 IsPrimerClear = isPrimer,
                 Status = string.IsNullOrEmpty(sc.MixStatus) ? null : sc.MixStatus,
                 MixId = mixId
               };
      }



      foreach (utilSelectMixHistory mh in utilSelectMixHistory.Select(sp))
      {
        MixHistory::Models.Results row = new MixHistory::Models.Results();

        row.DatabaseId = mh.MixId;
        row.MixStatus = (string)(trx)mh.Status;
        row.MixNumber = mh.MixId.ToString();
        row.MixDescription = mh.HeaderInformation;
        row.MixPaintSystem = mh.PaintSystemDescription;
        row.MixType = (string)(mh.IsPrimerClear ? (trx)"Primers / Clears" : (trx)"Color");
        row.MixedBy = mh.MixedBy;
        row.MixDate = mh.MixDate.HasValue ? mh.MixDate.Value.ToShortDateString() : string.Empty;
        // The amount is shown with two decimals and its unit, e.g. 1.5 gives "1.50" followed by
        // the unit.
        row.MixAmount = string.Format("{0} {1}", mh.MixAmount.ToString("F2"), (trx)mh.UnitOfMeasure);
        // Trim drops the trailing space when Variant is empty, e.g. code "X1" with no variant
        // gives "X1".
        row.FormulaInformation = string.Format("{0} {1}", mh.FormulaCode, mh.Variant).Trim(); 
        row.RepairOrderNumber = mh.Job_RepairOrderNumber;

        rs.Add(row);
      }

      return rs;
    } // SearchMixes(MixHistoryModels.Search)
    #endregion
  } // MixLogic.MixHistory.Data.Results
} // MixLogic.MixHistory.Data
