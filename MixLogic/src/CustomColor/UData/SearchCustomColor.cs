/*
 * Builds the sorted string lists that the search screen offers in its pick lists. Three methods
 * each run a Select with default SelectParams, copy one column of every row into a new list and
 * sort it. PaintSystems instead takes the rows from the edit data layer and keeps only their
 * numbers. Each call builds a fresh list, so callers may change it freely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static UserData.Manager;

namespace MixLogic.CustomColor.UData
{
  /// <summary>
  /// Sorted value lists for the search screen's pick lists.
  /// </summary>
  class SearchCustomColor
  {
    public static List<string> ColorDescriptions()
    {
      var descriptions = new List<string>();
      // Duplicate descriptions are kept, because nothing here removes them.
      foreach (var desc in SearchCustomColorDescription.Select(new SearchCustomColorDescription.SelectParams()))
      {
        descriptions.Add(desc.ColorDescription);
      }
      // List<string>.Sort compares by the current culture, so the order can differ between
      // cultures.
      descriptions.Sort();

      return descriptions;
    }

    public static List<string> Customers()
    {
      var customers = new List<string>();
      foreach (var cust in SearchCustomColorCustomer.Select(new SearchCustomColorCustomer.SelectParams()))
      {
        customers.Add(cust.Customer);
      }
      customers.Sort();

      return customers;
    }

    public static List<string> SprayoutCardNumbers()
    {
      var sprayoutcardnumbers = new List<string>();
      foreach (var spn in SearchCustomColorSprayoutCardNumber.Select(new SearchCustomColorSprayoutCardNumber.SelectParams()))
      {
        sprayoutcardnumbers.Add(spn.SprayoutCardNumber);
      }
      sprayoutcardnumbers.Sort();

      return sprayoutcardnumbers;
    }

    /// <summary>
    /// Returns only the paint system numbers, re-sorted by number rather than by description.
    /// </summary>
    public static List<string> PaintSystems()
    {
      var paintsystems = new List<string>();
      var paintsystemresults = MixLogic.CustomColor.Data.EditCustomColor.PaintSystems();
      foreach (var ps in paintsystemresults)
      {
        paintsystems.Add(ps.PaintSystemNumber);
      }
      // Any order that EditCustomColor.PaintSystems returned is replaced by this sort.
      paintsystems.Sort();
      return paintsystems;
    }
  }
}
