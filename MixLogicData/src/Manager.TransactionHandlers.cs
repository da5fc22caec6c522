/*
 * Declares three delegate types: two parameterless void callbacks and one that takes a query
 * string and returns an int.
 */
using System.Collections.Generic;    // List
using System.Data;        // IDbCommand

namespace MixLogicData
{
  public partial class Manager
  {
    public delegate void BeginTransactionHandler();
    public delegate void EndTransactionHandler();
    public delegate int InsertQueryHandler(string query);
  }
}
