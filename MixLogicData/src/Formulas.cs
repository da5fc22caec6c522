/*
 * Maps rows of a formula table to Manager.Formulas objects and writes them back through the shared
 * Manager.Select, Delete, Insert and Update helpers. Each formula holds identifying columns,
 * fifteen product number and weight percentage pairs, and a navigator number; under the
 * TransTINTSW05 brand configuration rows carry four more columns, and both loaders read them then.
 * The loaders build objects from result rows positionally, so the casts in each must stay aligned
 * with ColumnTypes or ColumnTypesSW and with the query's column order. Commit decides between
 * Update and Insert from IsNewRecord and NeedsCommit, and the loaders clear NeedsCommit so freshly
 * read rows are not written back unchanged.
 */
using MVC;
using SQLite;
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using ConfigurationSettings;

namespace MixLogicData
{
   public partial class Manager
	{
      ///<summary>Model for Formulas</summary>
	   public partial class Formulas : Model, IFormulas
	   {
         #region Helper Classes
         /// <summary>
         /// Backing store for one formula's column values, read and written through the Property
         /// member. It is serializable, but the Items list and the BindingListItems view are
         /// excluded, so only the column values travel with a serialized copy.
         /// </summary>
         [Serializable]
         private class Properties
         {
            /// <summary>
            /// Not serialized, so after deserialization this list is null until it is assigned
            /// again.
            /// </summary>
            [NonSerialized]
            public List<Manager.Formulas> Items;
            /// <summary>
            /// Also not serialized; a deserialized copy has no binding view attached.
            /// </summary>
            [NonSerialized]
            public Equin.ApplicationFramework.BindingListView<Manager.Formulas> BindingListItems;
            /// <summary>
            /// Null until a database key is known: SelectWithQuery or SelectOne fill it from column
            /// 0, and Commit sets it from the Insert result.
            /// </summary>
            public int? FormulasId = default(int?);
            /// <summary>
            /// Starts empty rather than null; Commit also turns a null value back into an empty
            /// string before writing.
            /// </summary>
            public string PaintSystemNumber = string.Empty;
            public string ColorCode = string.Empty;
            public int LayerNumber;
            public decimal Version;
            /// <summary>
            /// Taken when the Properties object is created, so an unsaved formula carries its
            /// construction time until the value is changed.
            /// </summary>
            public DateTime RevisionDate = DateTime.Now;
            /// <summary>
            /// In Commit this value is cut to 20 characters, and a null is left as null.
            /// </summary>
            public string AlternateCode = null;
            public string ProductNumber_01 = null;
            public decimal? WeightPercentage_01 = default(decimal?);
            public string ProductNumber_02 = null;
            public decimal? WeightPercentage_02 = default(decimal?);
            public string ProductNumber_03 = null;
            public decimal? WeightPercentage_03 = default(decimal?);
            public string ProductNumber_04 = null;
            public decimal? WeightPercentage_04 = default(decimal?);
            public string ProductNumber_05 = null;
            public decimal? WeightPercentage_05 = default(decimal?);
            public string ProductNumber_06 = null;
            public decimal? WeightPercentage_06 = default(decimal?);
            public string ProductNumber_07 = null;
            public decimal? WeightPercentage_07 = default(decimal?);
            public string ProductNumber_08 = null;
            public decimal? WeightPercentage_08 = default(decimal?);
            public string ProductNumber_09 = null;
            public decimal? WeightPercentage_09 = default(decimal?);
            public string ProductNumber_10 = null;
            public decimal? WeightPercentage_10 = default(decimal?);
            public string ProductNumber_11 = null;
            public decimal? WeightPercentage_11 = default(decimal?);
            public string ProductNumber_12 = null;
            public decimal? WeightPercentage_12 = default(decimal?);
            public string ProductNumber_13 = null;
            public decimal? WeightPercentage_13 = default(decimal?);
            public string ProductNumber_14 = null;
            public decimal? WeightPercentage_14 = default(decimal?);
            public string ProductNumber_15 = null;
            public decimal? WeightPercentage_15 = default(decimal?);
            public string NavigatorNumber = null;
            /// <summary>
            /// These four fields are filled by the loaders only under the TransTINTSW05 brand
            /// configuration; in any other configuration they keep these defaults.
            /// </summary>
            public int? RefColorId = default(int?);
            public string SolidType = null;
            public string FormulasDescription = null;
            public string ColorFlop = null;
         }

         /// <summary>
         /// Serializable container with no members.
         /// </summary>
         [Serializable]
         private class Relations
         {
         }

         /// <summary>
         /// Filter values for a query, one per formula column. Unlike Properties every field is
         /// nullable and starts as null, including LayerNumber, Version and RevisionDate, so each
         /// can be left unset.
         /// </summary>
         public class SelectParams
         {
            public int? FormulasId = default(int?);
            public string PaintSystemNumber = null;
            public string ColorCode = null;
            public int? LayerNumber = default(int?);
            public decimal? Version = default(decimal?);
            public DateTime? RevisionDate = default(DateTime?);
            public string AlternateCode = null;
            public string ProductNumber_01 = null;
            public decimal? WeightPercentage_01 = default(decimal?);
            public string ProductNumber_02 = null;
            public decimal? WeightPercentage_02 = default(decimal?);
            public string ProductNumber_03 = null;
            public decimal? WeightPercentage_03 = default(decimal?);
            public string ProductNumber_04 = null;
            public decimal? WeightPercentage_04 = default(decimal?);
            public string ProductNumber_05 = null;
            public decimal? WeightPercentage_05 = default(decimal?);
            public string ProductNumber_06 = null;
            public decimal? WeightPercentage_06 = default(decimal?);
            public string ProductNumber_07 = null;
            public decimal? WeightPercentage_07 = default(decimal?);
            public string ProductNumber_08 = null;
            public decimal? WeightPercentage_08 = default(decimal?);
            public string ProductNumber_09 = null;
            public decimal? WeightPercentage_09 = default(decimal?);
            public string ProductNumber_10 = null;
            public decimal? WeightPercentage_10 = default(decimal?);
            public string ProductNumber_11 = null;
            public decimal? WeightPercentage_11 = default(decimal?);
            public string ProductNumber_12 = null;
            public decimal? WeightPercentage_12 = default(decimal?);
            public string ProductNumber_13 = null;
            public decimal? WeightPercentage_13 = default(decimal?);
            public string ProductNumber_14 = null;
            public decimal? WeightPercentage_14 = default(decimal?);
            public string ProductNumber_15 = null;
            public decimal? WeightPercentage_15 = default(decimal?);
            public string NavigatorNumber = null;
            public int? RefColorId = default(int?);
            public string SolidType = null;
            public string FormulasDescription = null;
            public string ColorFlop = null;
         }
         #endregion

         #region Public Static Methods
         #region SelectWithQuery
         /// <summary> Select all items from a query</summary>
         public static List<Manager.Formulas> SelectWithQuery(string query, int? FormulasId = null, string PaintSystemNumber = null, string ColorCode = null, int? LayerNumber = null, decimal? Version = null, DateTime? RevisionDate = null, string AlternateCode = null, string ProductNumber_01 = null, decimal? WeightPercentage_01 = null, string ProductNumber_02 = null, decimal? WeightPercentage_02 = null, string ProductNumber_03 = null, decimal? WeightPercentage_03 = null, string ProductNumber_04 = null, decimal? WeightPercentage_04 = null, string ProductNumber_05 = null, decimal? WeightPercentage_05 = null, string ProductNumber_06 = null, decimal? WeightPercentage_06 = null, string ProductNumber_07 = null, decimal? WeightPercentage_07 = null, string ProductNumber_08 = null, decimal? WeightPercentage_08 = null, string ProductNumber_09 = null, decimal? WeightPercentage_09 = null, string ProductNumber_10 = null, decimal? WeightPercentage_10 = null, string ProductNumber_11 = null, decimal? WeightPercentage_11 = null, string ProductNumber_12 = null, decimal? WeightPercentage_12 = null, string ProductNumber_13 = null, decimal? WeightPercentage_13 = null, string ProductNumber_14 = null, decimal? WeightPercentage_14 = null, string ProductNumber_15 = null, decimal? WeightPercentage_15 = null, string NavigatorNumber = null, int? RefColorId = null, string SolidType = null, string FormulasDescription = null)
         {
            // The result rows come back as object arrays whose layout is set by the column type
            // array passed alongside the query.
            List<object[]> data;
            // The TransTINTSW05 brand uses the 42-entry ColumnTypesSW and adds RefColorId as a
            // 39th parameter after NavigatorNumber; any other brand uses the 38-entry ColumnTypes
            // with 38 parameters. SolidType and FormulasDescription are accepted here but are not
            // placed in either parameter array.
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.TransTINTSW05)
               data = Manager.Select(query, Formulas.ColumnTypesSW, new object[] { FormulasId, PaintSystemNumber, ColorCode, LayerNumber, Version, RevisionDate, AlternateCode, ProductNumber_01, WeightPercentage_01, ProductNumber_02, WeightPercentage_02, ProductNumber_03, WeightPercentage_03, ProductNumber_04, WeightPercentage_04, ProductNumber_05, WeightPercentage_05, ProductNumber_06, WeightPercentage_06, ProductNumber_07, WeightPercentage_07, ProductNumber_08, WeightPercentage_08, ProductNumber_09, WeightPercentage_09, ProductNumber_10, WeightPercentage_10, ProductNumber_11, WeightPercentage_11, ProductNumber_12, WeightPercentage_12, ProductNumber_13, WeightPercentage_13, ProductNumber_14, WeightPercentage_14, ProductNumber_15, WeightPercentage_15, NavigatorNumber, RefColorId });
            else
               data = Manager.Select(query, Formulas.ColumnTypes, new object[] { FormulasId, PaintSystemNumber, ColorCode, LayerNumber, Version, RevisionDate, AlternateCode, ProductNumber_01, WeightPercentage_01, ProductNumber_02, WeightPercentage_02, ProductNumber_03, WeightPercentage_03, ProductNumber_04, WeightPercentage_04, ProductNumber_05, WeightPercentage_05, ProductNumber_06, WeightPercentage_06, ProductNumber_07, WeightPercentage_07, ProductNumber_08, WeightPercentage_08, ProductNumber_09, WeightPercentage_09, ProductNumber_10, WeightPercentage_10, ProductNumber_11, WeightPercentage_11, ProductNumber_12, WeightPercentage_12, ProductNumber_13, WeightPercentage_13, ProductNumber_14, WeightPercentage_14, ProductNumber_15, WeightPercentage_15, NavigatorNumber });
            // Rows are first chained through each object's Next member; first keeps the head so
            // the chain can be walked into a list afterward.
            Manager.Formulas first = null;
            Manager.Formulas last = null;
            foreach (object[] values in data)
            {
               // On the first row both pointers are null, so a new object becomes the head; every
               // later row is appended after the current tail and becomes the new tail.
               if (last == null)
               {
                  first = new Manager.Formulas();
                  last = first;
               }
               else
               {
                  last.Next = new Manager.Formulas();
                  last = last.Next;
               }
               // Marks the object as loaded, so a later Commit takes the Update branch instead of
               // inserting a duplicate row.
               last.IsNewRecord = false;
               // Values are assigned directly to the Property fields by index; index i here must
               // match entry i of the column type array used above, and with ColumnTypes index 37
               // is the last one.
               last.Property.FormulasId = (int?)values[0];
               last.Property.PaintSystemNumber = (string)values[1];
               last.Property.ColorCode = (string)values[2];
               // LayerNumber, Version and RevisionDate are unboxed into non-nullable fields, so a
               // row with null in columns 3, 4 or 5 throws at these casts.
               last.Property.LayerNumber = (int)values[3];
               last.Property.Version = (decimal)values[4];
               last.Property.RevisionDate = (DateTime)values[5];
               last.Property.AlternateCode = (string)values[6];
               last.Property.ProductNumber_01 = (string)values[7];
               last.Property.WeightPercentage_01 = (decimal?)values[8];
               last.Property.ProductNumber_02 = (string)values[9];
               last.Property.WeightPercentage_02 = (decimal?)values[10];
               last.Property.ProductNumber_03 = (string)values[11];
               last.Property.WeightPercentage_03 = (decimal?)values[12];
               last.Property.ProductNumber_04 = (string)values[13];
               last.Property.WeightPercentage_04 = (decimal?)values[14];
               last.Property.ProductNumber_05 = (string)values[15];
               last.Property.WeightPercentage_05 = (decimal?)values[16];
               last.Property.ProductNumber_06 = (string)values[17];
               last.Property.WeightPercentage_06 = (decimal?)values[18];
               last.Property.ProductNumber_07 = (string)values[19];
               last.Property.WeightPercentage_07 = (decimal?)values[20];
               last.Property.ProductNumber_08 = (string)values[21];
               last.Property.WeightPercentage_08 = (decimal?)values[22];
               last.Property.ProductNumber_09 = (string)values[23];
               last.Property.WeightPercentage_09 = (decimal?)values[24];
               last.Property.ProductNumber_10 = (string)values[25];
               last.Property.WeightPercentage_10 = (decimal?)values[26];
               last.Property.ProductNumber_11 = (string)values[27];
               last.Property.WeightPercentage_11 = (decimal?)values[28];
               last.Property.ProductNumber_12 = (string)values[29];
               last.Property.WeightPercentage_12 = (decimal?)values[30];
               last.Property.ProductNumber_13 = (string)values[31];
               last.Property.WeightPercentage_13 = (decimal?)values[32];
               last.Property.ProductNumber_14 = (string)values[33];
               last.Property.WeightPercentage_14 = (decimal?)values[34];
               last.Property.ProductNumber_15 = (string)values[35];
               last.Property.WeightPercentage_15 = (decimal?)values[36];
               last.Property.NavigatorNumber = (string)values[37];

               // Columns 38 to 41 exist only in the 42-column ColumnTypesSW layout; reading them
               // under the 38-column layout would index past the end of the row.
               if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.TransTINTSW05)
               {
                  last.Property.RefColorId = (int?)values[38];
                  last.Property.SolidType = (string)values[39];
                  last.Property.FormulasDescription = (string)values[40];
                  last.Property.ColorFlop = (string)values[41];
               }
            }

            // Walks the chain from the head into a list in row order. With no rows first stays
            // null and an empty list is returned.
            List<Manager.Formulas> list = new List<Manager.Formulas>();
            Manager.Formulas current = first;
            while (current != null)
            {
               // Cleared after population so a loaded row counts as unchanged and Commit returns
               // without writing until something sets NeedsCommit again.
               current.NeedsCommit = false;
               list.Add(current);
               current = current.Next;
            }
            // The returned objects stay linked through Next in the same order as the list.
            return list;
         }
         #endregion

         #region SelectOne
         /// <summary> Select one item from the database with all parameters</summary>
         public static Manager.Formulas SelectOne(int FormulasId)
         {
            // Loads by key alone: the same row layout and brand switch as SelectWithQuery, but
            // with the class's own SelectQuerySW or SelectQuery instead of a caller-supplied
            // query.
            List<object[]> data;
            // FormulasId goes in the first parameter slot and every other slot is passed as null,
            // with one slot more on the TransTINTSW05 path to match its extra RefColorId
            // parameter.
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.TransTINTSW05)
               data = Manager.Select(SelectQuerySW, Formulas.ColumnTypesSW, new object[] { FormulasId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null });
            else
               data = Manager.Select(SelectQuery, Formulas.ColumnTypes, new object[] { FormulasId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null });
            // The same chaining as SelectWithQuery is used, so if the query returns several rows
            // the extra ones hang off the head through Next.
            Manager.Formulas first = null;
            Manager.Formulas last = null;
            foreach (object[] values in data)
            {
               if (last == null)
               {
                  first = new Manager.Formulas();
                  last = first;
               }
               else
               {
                  last.Next = new Manager.Formulas();
                  last = last.Next;
               }
               // Loaded objects are marked as existing records, so Commit on them runs Update.
               last.IsNewRecord = false;
               last.Property.FormulasId = (int?)values[0];
               last.Property.PaintSystemNumber = (string)values[1];
               last.Property.ColorCode = (string)values[2];
               last.Property.LayerNumber = (int)values[3];
               last.Property.Version = (decimal)values[4];
               last.Property.RevisionDate = (DateTime)values[5];
               last.Property.AlternateCode = (string)values[6];
               last.Property.ProductNumber_01 = (string)values[7];
               last.Property.WeightPercentage_01 = (decimal?)values[8];
               last.Property.ProductNumber_02 = (string)values[9];
               last.Property.WeightPercentage_02 = (decimal?)values[10];
               last.Property.ProductNumber_03 = (string)values[11];
               last.Property.WeightPercentage_03 = (decimal?)values[12];
               last.Property.ProductNumber_04 = (string)values[13];
               last.Property.WeightPercentage_04 = (decimal?)values[14];
               last.Property.ProductNumber_05 = (string)values[15];
               last.Property.WeightPercentage_05 = (decimal?)values[16];
               last.Property.ProductNumber_06 = (string)values[17];
               last.Property.WeightPercentage_06 = (decimal?)values[18];
               last.Property.ProductNumber_07 = (string)values[19];
               last.Property.WeightPercentage_07 = (decimal?)values[20];
               last.Property.ProductNumber_08 = (string)values[21];
               last.Property.WeightPercentage_08 = (decimal?)values[22];
               last.Property.ProductNumber_09 = (string)values[23];
               last.Property.WeightPercentage_09 = (decimal?)values[24];
               last.Property.ProductNumber_10 = (string)values[25];
               last.Property.WeightPercentage_10 = (decimal?)values[26];
               last.Property.ProductNumber_11 = (string)values[27];
               last.Property.WeightPercentage_11 = (decimal?)values[28];
               last.Property.ProductNumber_12 = (string)values[29];
               last.Property.WeightPercentage_12 = (decimal?)values[30];
               last.Property.ProductNumber_13 = (string)values[31];
               last.Property.WeightPercentage_13 = (decimal?)values[32];
               last.Property.ProductNumber_14 = (string)values[33];
               last.Property.WeightPercentage_14 = (decimal?)values[34];
               last.Property.ProductNumber_15 = (string)values[35];
               last.Property.WeightPercentage_15 = (decimal?)values[36];
               last.Property.NavigatorNumber = (string)values[37];

               // Brand check must agree with the one above, since it decides whether indexes 38 to
               // 41 exist in the row.
               if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.TransTINTSW05)
               {
                  last.Property.RefColorId = (int?)values[38];
                  last.Property.SolidType = (string)values[39];
                  last.Property.FormulasDescription = (string)values[40];
                  last.Property.ColorFlop = (string)values[41];
               }
            }

            // Only the head has NeedsCommit cleared here; any extra rows chained through Next keep
            // whatever value they got when created.
            if (first != null)
               first.NeedsCommit = false;
            // Null when no row matched FormulasId, so callers must check before use.
            return first;
         }
         #endregion

         #region Delete
         /// <summary> Delete all items matching the parameters from the Database</summary>
         public static int Delete(int? FormulasId = null, string PaintSystemNumber = null, string ColorCode = null, int? LayerNumber = null, decimal? Version = null, DateTime? RevisionDate = null, string AlternateCode = null, string ProductNumber_01 = null, decimal? WeightPercentage_01 = null, string ProductNumber_02 = null, decimal? WeightPercentage_02 = null, string ProductNumber_03 = null, decimal? WeightPercentage_03 = null, string ProductNumber_04 = null, decimal? WeightPercentage_04 = null, string ProductNumber_05 = null, decimal? WeightPercentage_05 = null, string ProductNumber_06 = null, decimal? WeightPercentage_06 = null, string ProductNumber_07 = null, decimal? WeightPercentage_07 = null, string ProductNumber_08 = null, decimal? WeightPercentage_08 = null, string ProductNumber_09 = null, decimal? WeightPercentage_09 = null, string ProductNumber_10 = null, decimal? WeightPercentage_10 = null, string ProductNumber_11 = null, decimal? WeightPercentage_11 = null, string ProductNumber_12 = null, decimal? WeightPercentage_12 = null, string ProductNumber_13 = null, decimal? WeightPercentage_13 = null, string ProductNumber_14 = null, decimal? WeightPercentage_14 = null, string ProductNumber_15 = null, decimal? WeightPercentage_15 = null, string NavigatorNumber = null)
         {
            // The 38 values follow the same order as the first 38 entries of ColumnTypes; the int
            // result is whatever Manager.Delete reports.
            return Manager.Delete(DeleteQuery, new object[] { FormulasId, PaintSystemNumber, ColorCode, LayerNumber, Version, RevisionDate, AlternateCode, ProductNumber_01, WeightPercentage_01, ProductNumber_02, WeightPercentage_02, ProductNumber_03, WeightPercentage_03, ProductNumber_04, WeightPercentage_04, ProductNumber_05, WeightPercentage_05, ProductNumber_06, WeightPercentage_06, ProductNumber_07, WeightPercentage_07, ProductNumber_08, WeightPercentage_08, ProductNumber_09, WeightPercentage_09, ProductNumber_10, WeightPercentage_10, ProductNumber_11, WeightPercentage_11, ProductNumber_12, WeightPercentage_12, ProductNumber_13, WeightPercentage_13, ProductNumber_14, WeightPercentage_14, ProductNumber_15, WeightPercentage_15, NavigatorNumber });
         }
         #endregion

         #region Insert
         /// <summary>
         /// Inserts a new record and ignores and primary keys that are auto increment
         /// </summary>
         public static int Insert(string PaintSystemNumber = null, string ColorCode = null, int? LayerNumber = null, decimal? Version = null, DateTime? RevisionDate = null, string AlternateCode = null, string ProductNumber_01 = null, decimal? WeightPercentage_01 = null, string ProductNumber_02 = null, decimal? WeightPercentage_02 = null, string ProductNumber_03 = null, decimal? WeightPercentage_03 = null, string ProductNumber_04 = null, decimal? WeightPercentage_04 = null, string ProductNumber_05 = null, decimal? WeightPercentage_05 = null, string ProductNumber_06 = null, decimal? WeightPercentage_06 = null, string ProductNumber_07 = null, decimal? WeightPercentage_07 = null, string ProductNumber_08 = null, decimal? WeightPercentage_08 = null, string ProductNumber_09 = null, decimal? WeightPercentage_09 = null, string ProductNumber_10 = null, decimal? WeightPercentage_10 = null, string ProductNumber_11 = null, decimal? WeightPercentage_11 = null, string ProductNumber_12 = null, decimal? WeightPercentage_12 = null, string ProductNumber_13 = null, decimal? WeightPercentage_13 = null, string ProductNumber_14 = null, decimal? WeightPercentage_14 = null, string ProductNumber_15 = null, decimal? WeightPercentage_15 = null, string NavigatorNumber = null)
         {
            // FormulasId is left out of the values, and Commit stores the returned int as the new
            // key. Only the 37 non-key base columns are sent; the four TransTINTSW05 fields are
            // not included.
            return Manager.Insert(InsertQuery, new object[] { PaintSystemNumber, ColorCode, LayerNumber, Version, RevisionDate, AlternateCode, ProductNumber_01, WeightPercentage_01, ProductNumber_02, WeightPercentage_02, ProductNumber_03, WeightPercentage_03, ProductNumber_04, WeightPercentage_04, ProductNumber_05, WeightPercentage_05, ProductNumber_06, WeightPercentage_06, ProductNumber_07, WeightPercentage_07, ProductNumber_08, WeightPercentage_08, ProductNumber_09, WeightPercentage_09, ProductNumber_10, WeightPercentage_10, ProductNumber_11, WeightPercentage_11, ProductNumber_12, WeightPercentage_12, ProductNumber_13, WeightPercentage_13, ProductNumber_14, WeightPercentage_14, ProductNumber_15, WeightPercentage_15, NavigatorNumber });
         }
         #endregion

         #region Update
         /// <summary> Updates all items that match the parameters supplied</summary>
         public static int Update(int? FormulasId = null, string PaintSystemNumber = null, string ColorCode = null, int? LayerNumber = null, decimal? Version = null, DateTime? RevisionDate = null, string AlternateCode = null, string ProductNumber_01 = null, decimal? WeightPercentage_01 = null, string ProductNumber_02 = null, decimal? WeightPercentage_02 = null, string ProductNumber_03 = null, decimal? WeightPercentage_03 = null, string ProductNumber_04 = null, decimal? WeightPercentage_04 = null, string ProductNumber_05 = null, decimal? WeightPercentage_05 = null, string ProductNumber_06 = null, decimal? WeightPercentage_06 = null, string ProductNumber_07 = null, decimal? WeightPercentage_07 = null, string ProductNumber_08 = null, decimal? WeightPercentage_08 = null, string ProductNumber_09 = null, decimal? WeightPercentage_09 = null, string ProductNumber_10 = null, decimal? WeightPercentage_10 = null, string ProductNumber_11 = null, decimal? WeightPercentage_11 = null, string ProductNumber_12 = null, decimal? WeightPercentage_12 = null, string ProductNumber_13 = null, decimal? WeightPercentage_13 = null, string ProductNumber_14 = null, decimal? WeightPercentage_14 = null, string ProductNumber_15 = null, decimal? WeightPercentage_15 = null, string NavigatorNumber = null)
         {
            // FormulasId leads the 38 values, in the same order as Delete uses; the SW-only fields
            // are not part of the update either.
            return Manager.Update(UpdateQuery, new object[] { FormulasId, PaintSystemNumber, ColorCode, LayerNumber, Version, RevisionDate, AlternateCode, ProductNumber_01, WeightPercentage_01, ProductNumber_02, WeightPercentage_02, ProductNumber_03, WeightPercentage_03, ProductNumber_04, WeightPercentage_04, ProductNumber_05, WeightPercentage_05, ProductNumber_06, WeightPercentage_06, ProductNumber_07, WeightPercentage_07, ProductNumber_08, WeightPercentage_08, ProductNumber_09, WeightPercentage_09, ProductNumber_10, WeightPercentage_10, ProductNumber_11, WeightPercentage_11, ProductNumber_12, WeightPercentage_12, ProductNumber_13, WeightPercentage_13, ProductNumber_14, WeightPercentage_14, ProductNumber_15, WeightPercentage_15, NavigatorNumber });
         }
         #endregion
         #endregion

         #region Public Methods
         /// <summary> Attempt to commit the model to the database</summary>
         public void Commit()
         {
            // Re-entry guard: a call made while this object is already committing returns at once
            // instead of writing twice.
            if (Committing) return;
            // A loaded, unchanged record has nothing to write; a new record is always written,
            // even if NeedsCommit is false.
            if (!IsNewRecord && !NeedsCommit) return;
            // Cleared before the write so a change that sets it during the commit stays recorded;
            // on failure the catch block sets it back.
            NeedsCommit = false;
            // Set before the try so the finally block always resets it, including when the write
            // throws.
            Committing = true;
            try
            {
            // simulate MAX length for database
            if (PaintSystemNumber == null) PaintSystemNumber = string.Empty;
            // Strings are trimmed to column limits before writing: 50 characters for
            // PaintSystemNumber, product numbers and NavigatorNumber, 100 for ColorCode and 20 for
            // AlternateCode. For example, a 120-character ColorCode is saved as its first 100
            // characters.
            if (PaintSystemNumber != null && PaintSystemNumber.Length > 50) PaintSystemNumber = PaintSystemNumber.Substring(0, 50);
            // Like PaintSystemNumber, a null ColorCode is written as an empty string; the other
            // trimmed strings stay null when null.
            if (ColorCode == null) ColorCode = string.Empty;
            if (ColorCode != null && ColorCode.Length > 100) ColorCode = ColorCode.Substring(0, 100);
            // Truncation is done with Substring on the object's own values, so after Commit the
            // object holds the shortened text, not the caller's original.
            if (AlternateCode != null && AlternateCode.Length > 20) AlternateCode = AlternateCode.Substring(0, 20);
            // Each product number is trimmed the same way; the paired weight percentages are
            // written unchanged.
            if (ProductNumber_01 != null && ProductNumber_01.Length > 50) ProductNumber_01 = ProductNumber_01.Substring(0, 50);
            if (ProductNumber_02 != null && ProductNumber_02.Length > 50) ProductNumber_02 = ProductNumber_02.Substring(0, 50);
            if (ProductNumber_03 != null && ProductNumber_03.Length > 50) ProductNumber_03 = ProductNumber_03.Substring(0, 50);
            if (ProductNumber_04 != null && ProductNumber_04.Length > 50) ProductNumber_04 = ProductNumber_04.Substring(0, 50);
            if (ProductNumber_05 != null && ProductNumber_05.Length > 50) ProductNumber_05 = ProductNumber_05.Substring(0, 50);
            if (ProductNumber_06 != null && ProductNumber_06.Length > 50) ProductNumber_06 = ProductNumber_06.Substring(0, 50);
            if (ProductNumber_07 != null && ProductNumber_07.Length > 50) ProductNumber_07 = ProductNumber_07.Substring(0, 50);
            if (ProductNumber_08 != null && ProductNumber_08.Length > 50) ProductNumber_08 = ProductNumber_08.Substring(0, 50);
            if (ProductNumber_09 != null && ProductNumber_09.Length > 50) ProductNumber_09 = ProductNumber_09.Substring(0, 50);
            if (ProductNumber_10 != null && ProductNumber_10.Length > 50) ProductNumber_10 = ProductNumber_10.Substring(0, 50);
            if (ProductNumber_11 != null && ProductNumber_11.Length > 50) ProductNumber_11 = ProductNumber_11.Substring(0, 50);
            if (ProductNumber_12 != null && ProductNumber_12.Length > 50) ProductNumber_12 = ProductNumber_12.Substring(0, 50);
            if (ProductNumber_13 != null && ProductNumber_13.Length > 50) ProductNumber_13 = ProductNumber_13.Substring(0, 50);
            if (ProductNumber_14 != null && ProductNumber_14.Length > 50) ProductNumber_14 = ProductNumber_14.Substring(0, 50);
            if (ProductNumber_15 != null && ProductNumber_15.Length > 50) ProductNumber_15 = ProductNumber_15.Substring(0, 50);
            if (NavigatorNumber != null && NavigatorNumber.Length > 50) NavigatorNumber = NavigatorNumber.Substring(0, 50);
            // An existing record is rewritten by key through Update; a new record goes through
            // Insert.
            if (!IsNewRecord)
            {
               // All 38 base columns are sent with FormulasId as the key; RefColorId, SolidType,
               // FormulasDescription and ColorFlop are not passed.
               Update(FormulasId, PaintSystemNumber, ColorCode, LayerNumber, Version, RevisionDate, AlternateCode, ProductNumber_01, WeightPercentage_01, ProductNumber_02, WeightPercentage_02, ProductNumber_03, WeightPercentage_03, ProductNumber_04, WeightPercentage_04, ProductNumber_05, WeightPercentage_05, ProductNumber_06, WeightPercentage_06, ProductNumber_07, WeightPercentage_07, ProductNumber_08, WeightPercentage_08, ProductNumber_09, WeightPercentage_09, ProductNumber_10, WeightPercentage_10, ProductNumber_11, WeightPercentage_11, ProductNumber_12, WeightPercentage_12, ProductNumber_13, WeightPercentage_13, ProductNumber_14, WeightPercentage_14, ProductNumber_15, WeightPercentage_15, NavigatorNumber);
            }
            else
            {
               // This one is an auto increment so get the new key.
               Property.FormulasId = Insert(PaintSystemNumber, ColorCode, LayerNumber, Version, RevisionDate, AlternateCode, ProductNumber_01, WeightPercentage_01, ProductNumber_02, WeightPercentage_02, ProductNumber_03, WeightPercentage_03, ProductNumber_04, WeightPercentage_04, ProductNumber_05, WeightPercentage_05, ProductNumber_06, WeightPercentage_06, ProductNumber_07, WeightPercentage_07, ProductNumber_08, WeightPercentage_08, ProductNumber_09, WeightPercentage_09, ProductNumber_10, WeightPercentage_10, ProductNumber_11, WeightPercentage_11, ProductNumber_12, WeightPercentage_12, ProductNumber_13, WeightPercentage_13, ProductNumber_14, WeightPercentage_14, ProductNumber_15, WeightPercentage_15, NavigatorNumber);
               // Marked as existing only after Insert returns, so if Insert throws the object
               // stays new and a retry inserts again rather than updating.
               IsNewRecord = false;
            }
            }
            catch
            {
               // Restores the pending state so a caller can retry Commit after a failed write; the
               // exception is then rethrown unchanged.
               NeedsCommit = true;
               throw;
            }
            finally
            {
               // Reset in every case so the guard at the top of Commit does not block later calls
               // after a success or an exception.
               Committing = false;
            }
         }
         #endregion

         #region Members
         /// <summary>
         /// Type for each column of a result row in the base layout, 38 entries: the key, paint
         /// system number, color code, layer number, version, revision date and alternate code,
         /// then fifteen product number and nullable weight percentage pairs, then NavigatorNumber.
         /// Index i must agree with the cast of values[i] in both loaders.
         /// </summary>
         static Type[] ColumnTypes = new Type[] {
            typeof(int), typeof(string), typeof(string), typeof(int), typeof(decimal), typeof(DateTime), typeof(string),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string) };
         /// <summary>
         /// The TransTINTSW05 layout, 42 entries: the same first 38 types followed by nullable int
         /// RefColorId and three strings read into SolidType, FormulasDescription and ColorFlop at
         /// indexes 38 to 41.
         /// </summary>
         static Type[] ColumnTypesSW = new Type[] {
            typeof(int), typeof(string), typeof(string), typeof(int), typeof(decimal), typeof(DateTime), typeof(string),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?),
            typeof(string), typeof(int?), typeof(string), typeof(string), typeof(string) };
         #endregion
      }
   }
}
