/*
 * Maps two database views, product ratios and ratio additives, onto serializable model objects and
 * back. For product ratios, the static Select, Insert, Update and Delete methods pass their
 * arguments in a fixed column order to Manager's shared query helpers. The select methods turn
 * each returned row into a model and link the models through Next. Commit later trims the fields
 * to column width and writes one model back, as an Insert when it is new and as an Update
 * otherwise. A brand setting switches the select to a wider column set that adds one description
 * column.
 */
using System;
using System.Data;
using MVC;

namespace MixLogicData
{
    public partial class Manager
    {

        [Serializable]
        public partial class vwSearchProductRatios : Model, IvwSearchProductRatios {

            /// <summary>
            /// Backing store for one product-ratio row, reached through Property. It holds four
            /// numbered product slots. Slot 01 is non-nullable: its strings start empty, and its
            /// tolerances and ratio are value types. Slots 02–04 are all nullable, so they can stay
            /// unset.
            /// </summary>
            [Serializable]
            private class Properties {

                /// <summary>
                /// NonSerialized, so this list is not carried when the model is serialized and
                /// comes back null after deserialization.
                /// </summary>
                [NonSerialized] public System.Collections.Generic.List<vwSearchProductRatios> Items;

                /// <summary>
                /// NonSerialized like Items, so the binding view is also not part of the serialized
                /// state.
                /// </summary>
                [NonSerialized] public Equin.ApplicationFramework.BindingListView<vwSearchProductRatios> BindingListItems;

                /// <summary>
                /// Row column 0, read as int?, so a row whose base ratio number is NULL still
                /// loads.
                /// </summary>
                public int? BaseRatioNumber = null;
                public string StandardDescription = null;
                public string ComputationRule_01 = string.Empty;
                public string ProportionalMeasure_01 = string.Empty;
                public string QuantitativeMeasure_01 = string.Empty;
                /// <summary>
                /// Filled from row column 5 with an (int) cast, so a NULL in this column fails the
                /// load instead of giving 0.
                /// </summary>
                public int ToleranceOverPercent_01;
                public int ToleranceUnderPercent_01;
                /// <summary>
                /// Filled from row column 7 with a (decimal) cast, so this column must be non-NULL
                /// in every row.
                /// </summary>
                public decimal Ratio_01;
                public string ProductNumber_01 = null;
                public string ComputationRule_02 = null;
                public string ProportionalMeasure_02 = null;
                public string QuantitativeMeasure_02 = null;
                public int? ToleranceOverPercent_02 = null;
                public int? ToleranceUnderPercent_02 = null;
                public decimal? Ratio_02 = null;
                public string ProductNumber_02 = null;
                public string ComputationRule_03 = null;
                public string ProportionalMeasure_03 = null;
                public string QuantitativeMeasure_03 = null;
                public int? ToleranceOverPercent_03 = null;
                public int? ToleranceUnderPercent_03 = null;
                public decimal? Ratio_03 = null;
                public string ProductNumber_03 = null;
                public string ComputationRule_04 = null;
                public string ProportionalMeasure_04 = null;
                public string QuantitativeMeasure_04 = null;
                public int? ToleranceOverPercent_04 = null;
                public int? ToleranceUnderPercent_04 = null;
                public decimal? Ratio_04 = null;
                public string ProductNumber_04 = null;
                /// <summary>
                /// Row column 30, read with an (int) cast, so it is required just like the slot 01
                /// tolerances and ratio.
                /// </summary>
                public int CombinationNumber;

                /// <summary>
                /// Only filled from row column 31 when the brand configuration is Daldedor. Under
                /// any other brand it stays null, because the narrower column set has no column 31.
                /// </summary>
                public string ProductRatiosDescription = null;

            }

            [Serializable]
            private class Relations
            {
            }

            /// <summary>
            /// Lists the same fields in the same order as the SelectWithQuery parameters. Every one
            /// is nullable, including the slot 01 fields that are value types in Properties.
            /// </summary>
            public class SelectParams
            {
                public int? BaseRatioNumber = null;
                public string StandardDescription = null;
                public string ComputationRule_01 = null;
                public string ProportionalMeasure_01 = null;
                public string QuantitativeMeasure_01 = null;
                public int? ToleranceOverPercent_01 = null;
                public int? ToleranceUnderPercent_01 = null;
                public decimal? Ratio_01 = null;
                public string ProductNumber_01 = null;
                public string ComputationRule_02 = null;
                public string ProportionalMeasure_02 = null;
                public string QuantitativeMeasure_02 = null;
                public int? ToleranceOverPercent_02 = null;
                public int? ToleranceUnderPercent_02 = null;
                public decimal? Ratio_02 = null;
                public string ProductNumber_02 = null;
                public string ComputationRule_03 = null;
                public string ProportionalMeasure_03 = null;
                public string QuantitativeMeasure_03 = null;
                public int? ToleranceOverPercent_03 = null;
                public int? ToleranceUnderPercent_03 = null;
                public decimal? Ratio_03 = null;
                public string ProductNumber_03 = null;
                public string ComputationRule_04 = null;
                public string ProportionalMeasure_04 = null;
                public string QuantitativeMeasure_04 = null;
                public int? ToleranceOverPercent_04 = null;
                public int? ToleranceUnderPercent_04 = null;
                public decimal? Ratio_04 = null;
                public string ProductNumber_04 = null;
                public int? CombinationNumber = null;
            }

            /// <summary>
            /// Runs the given query with the filters in column order and returns the rows as
            /// detached models. Each model is marked as already stored, and NeedsCommit is false on
            /// every one. An empty result gives an empty list, not null. The rows keep the order
            /// the query returns.
            /// </summary>
            public static System.Collections.Generic.List<vwSearchProductRatios> SelectWithQuery(string query, int? BaseRatioNumber = null, string StandardDescription = null, string ComputationRule_01 = null, string ProportionalMeasure_01 = null, string QuantitativeMeasure_01 = null, int? ToleranceOverPercent_01 = null, int? ToleranceUnderPercent_01 = null, decimal? Ratio_01 = null, string ProductNumber_01 = null, string ComputationRule_02 = null, string ProportionalMeasure_02 = null, string QuantitativeMeasure_02 = null, int? ToleranceOverPercent_02 = null, int? ToleranceUnderPercent_02 = null, decimal? Ratio_02 = null, string ProductNumber_02 = null, string ComputationRule_03 = null, string ProportionalMeasure_03 = null, string QuantitativeMeasure_03 = null, int? ToleranceOverPercent_03 = null, int? ToleranceUnderPercent_03 = null, decimal? Ratio_03 = null, string ProductNumber_03 = null, string ComputationRule_04 = null, string ProportionalMeasure_04 = null, string QuantitativeMeasure_04 = null, int? ToleranceOverPercent_04 = null, int? ToleranceUnderPercent_04 = null, decimal? Ratio_04 = null, string ProductNumber_04 = null, int? CombinationNumber = null)
            {
                // Reads the result with ColumnTypes: 31 columns, indexes 0–30, in the order the
                // loop below casts them.
                var results = Manager.Select(query, ColumnTypes, BaseRatioNumber, StandardDescription, ComputationRule_01, ProportionalMeasure_01, QuantitativeMeasure_01, ToleranceOverPercent_01, ToleranceUnderPercent_01, Ratio_01, ProductNumber_01, ComputationRule_02, ProportionalMeasure_02, QuantitativeMeasure_02, ToleranceOverPercent_02, ToleranceUnderPercent_02, Ratio_02, ProductNumber_02, ComputationRule_03, ProportionalMeasure_03, QuantitativeMeasure_03, ToleranceOverPercent_03, ToleranceUnderPercent_03, Ratio_03, ProductNumber_03, ComputationRule_04, ProportionalMeasure_04, QuantitativeMeasure_04, ToleranceOverPercent_04, ToleranceUnderPercent_04, Ratio_04, ProductNumber_04, CombinationNumber);

                // Under the Daldedor brand, the results from the call above are replaced. The same
                // query text is run again with ColumnTypesSW, which expects a 32nd string column.
                if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Daldedor)
                {
                    results = Manager.Select(query, ColumnTypesSW, BaseRatioNumber, StandardDescription, ComputationRule_01, ProportionalMeasure_01, QuantitativeMeasure_01, ToleranceOverPercent_01, ToleranceUnderPercent_01, Ratio_01, ProductNumber_01, ComputationRule_02, ProportionalMeasure_02, QuantitativeMeasure_02, ToleranceOverPercent_02, ToleranceUnderPercent_02, Ratio_02, ProductNumber_02, ComputationRule_03, ProportionalMeasure_03, QuantitativeMeasure_03, ToleranceOverPercent_03, ToleranceUnderPercent_03, Ratio_03, ProductNumber_03, ComputationRule_04, ProportionalMeasure_04, QuantitativeMeasure_04, ToleranceOverPercent_04, ToleranceUnderPercent_04, Ratio_04, ProductNumber_04, CombinationNumber);
                }

                // The rows are first built as a singly linked chain. first is its head and item is
                // the tail being filled, and Next joins them in row order.
                vwSearchProductRatios first = null;
                vwSearchProductRatios item = null;
                foreach (var r in results)
                {
                    // item is null only on the first row. That row becomes the head, and each
                    // later row is appended after the current tail.
                    if (item == null)
                    {
                        first = new vwSearchProductRatios();
                        item = first;
                    }
                    else
                    {
                        item.Next = new vwSearchProductRatios();
                        item = item.Next;
                    }
                    // A loaded row already exists, so Commit must send it as an Update, not an
                    // Insert.
                    item.IsNewRecord = false;
                    // The casts must match ColumnTypes position by position. A row value of the
                    // wrong runtime type, or a NULL read into one of the non-nullable casts,
                    // throws and stops the whole load.
                    item.Property.BaseRatioNumber = (int?)r[0];
                    item.Property.StandardDescription = (string)r[1];
                    item.Property.ComputationRule_01 = (string)r[2];
                    item.Property.ProportionalMeasure_01 = (string)r[3];
                    item.Property.QuantitativeMeasure_01 = (string)r[4];
                    item.Property.ToleranceOverPercent_01 = (int)r[5];
                    item.Property.ToleranceUnderPercent_01 = (int)r[6];
                    item.Property.Ratio_01 = (decimal)r[7];
                    item.Property.ProductNumber_01 = (string)r[8];
                    item.Property.ComputationRule_02 = (string)r[9];
                    item.Property.ProportionalMeasure_02 = (string)r[10];
                    item.Property.QuantitativeMeasure_02 = (string)r[11];
                    item.Property.ToleranceOverPercent_02 = (int?)r[12];
                    item.Property.ToleranceUnderPercent_02 = (int?)r[13];
                    item.Property.Ratio_02 = (decimal?)r[14];
                    item.Property.ProductNumber_02 = (string)r[15];
                    item.Property.ComputationRule_03 = (string)r[16];
                    item.Property.ProportionalMeasure_03 = (string)r[17];
                    item.Property.QuantitativeMeasure_03 = (string)r[18];
                    item.Property.ToleranceOverPercent_03 = (int?)r[19];
                    item.Property.ToleranceUnderPercent_03 = (int?)r[20];
                    item.Property.Ratio_03 = (decimal?)r[21];
                    item.Property.ProductNumber_03 = (string)r[22];
                    item.Property.ComputationRule_04 = (string)r[23];
                    item.Property.ProportionalMeasure_04 = (string)r[24];
                    item.Property.QuantitativeMeasure_04 = (string)r[25];
                    item.Property.ToleranceOverPercent_04 = (int?)r[26];
                    item.Property.ToleranceUnderPercent_04 = (int?)r[27];
                    item.Property.Ratio_04 = (decimal?)r[28];
                    item.Property.ProductNumber_04 = (string)r[29];
                    item.Property.CombinationNumber = (int)r[30];
                    // Column 31 exists only in the Daldedor column set, so reading it under any
                    // other brand would go past the end of the row.
                    if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Daldedor)
                    {
                        item.Property.ProductRatiosDescription = (string)r[31];
                    };
                }


                // Walks the chain from first to the end and copies each model into a plain list.
                // first is used as the cursor, so it ends up null.
                var items = new System.Collections.Generic.List<vwSearchProductRatios>();
                for (; first != null; first = first.Next)
                {
                    // Cleared after all fields are set. Commit then skips the model (IsNewRecord
                    // is false) until NeedsCommit is set again.
                    first.NeedsCommit = false;
                    items.Add(first);
                }

                return items;
            }

            /// <summary>
            /// Runs SelectQuery with every filter null and returns the first row as the head of a
            /// linked chain. The other rows stay reachable through Next. With no rows it returns
            /// null.
            /// </summary>
            public static vwSearchProductRatios SelectOne()
            {
                // Thirty-one null defaults, matching the thirty-one filter parameters of
                // SelectWithQuery in type and order.
                var results = Manager.Select(SelectQuery, ColumnTypes, default(int?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(int?));
                if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Daldedor)
                {
                    // Under the Daldedor brand, the result from the call above is replaced. This
                    // call uses a different query text, SelectQuerySW, together with the 32-column
                    // ColumnTypesSW.
                    results = Manager.Select(SelectQuerySW, ColumnTypesSW, default(int?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(string), default(string), default(string), default(int?), default(int?), default(decimal?), default(string), default(int?));
                }


                // Same chain building as in SelectWithQuery: first is the head, item is the
                // current tail.
                vwSearchProductRatios first = null;
                vwSearchProductRatios item = null;
                foreach (var r in results)
                {
                    if (item == null)
                    {
                        first = new vwSearchProductRatios();
                        item = first;
                    }
                    else
                    {
                        item.Next = new vwSearchProductRatios();
                        item = item.Next;
                    }
                    // The row-to-field mapping repeats SelectWithQuery exactly. A column change
                    // has to be made in both places and in both type arrays.
                    item.IsNewRecord = false;
                    item.Property.BaseRatioNumber = (int?)r[0];
                    item.Property.StandardDescription = (string)r[1];
                    item.Property.ComputationRule_01 = (string)r[2];
                    item.Property.ProportionalMeasure_01 = (string)r[3];
                    item.Property.QuantitativeMeasure_01 = (string)r[4];
                    item.Property.ToleranceOverPercent_01 = (int)r[5];
                    item.Property.ToleranceUnderPercent_01 = (int)r[6];
                    item.Property.Ratio_01 = (decimal)r[7];
                    item.Property.ProductNumber_01 = (string)r[8];
                    item.Property.ComputationRule_02 = (string)r[9];
                    item.Property.ProportionalMeasure_02 = (string)r[10];
                    item.Property.QuantitativeMeasure_02 = (string)r[11];
                    item.Property.ToleranceOverPercent_02 = (int?)r[12];
                    item.Property.ToleranceUnderPercent_02 = (int?)r[13];
                    item.Property.Ratio_02 = (decimal?)r[14];
                    item.Property.ProductNumber_02 = (string)r[15];
                    item.Property.ComputationRule_03 = (string)r[16];
                    item.Property.ProportionalMeasure_03 = (string)r[17];
                    item.Property.QuantitativeMeasure_03 = (string)r[18];
                    item.Property.ToleranceOverPercent_03 = (int?)r[19];
                    item.Property.ToleranceUnderPercent_03 = (int?)r[20];
                    item.Property.Ratio_03 = (decimal?)r[21];
                    item.Property.ProductNumber_03 = (string)r[22];
                    item.Property.ComputationRule_04 = (string)r[23];
                    item.Property.ProportionalMeasure_04 = (string)r[24];
                    item.Property.QuantitativeMeasure_04 = (string)r[25];
                    item.Property.ToleranceOverPercent_04 = (int?)r[26];
                    item.Property.ToleranceUnderPercent_04 = (int?)r[27];
                    item.Property.Ratio_04 = (decimal?)r[28];
                    item.Property.ProductNumber_04 = (string)r[29];
                    item.Property.CombinationNumber = (int)r[30];
                    if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Daldedor)
                    {
                        item.Property.ProductRatiosDescription = (string)r[31];
                    };
                }


                // Only the head has NeedsCommit cleared here. The models further down the Next
                // chain keep whatever value they had when they were built.
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            /// <summary>
            /// Sends the thirty-one values to Manager.Delete with DeleteQuery, in column order, and
            /// returns the count Manager reports.
            /// </summary>
            public static int Delete(int? BaseRatioNumber = null, string StandardDescription = null, string ComputationRule_01 = null, string ProportionalMeasure_01 = null, string QuantitativeMeasure_01 = null, int? ToleranceOverPercent_01 = null, int? ToleranceUnderPercent_01 = null, decimal? Ratio_01 = null, string ProductNumber_01 = null, string ComputationRule_02 = null, string ProportionalMeasure_02 = null, string QuantitativeMeasure_02 = null, int? ToleranceOverPercent_02 = null, int? ToleranceUnderPercent_02 = null, decimal? Ratio_02 = null, string ProductNumber_02 = null, string ComputationRule_03 = null, string ProportionalMeasure_03 = null, string QuantitativeMeasure_03 = null, int? ToleranceOverPercent_03 = null, int? ToleranceUnderPercent_03 = null, decimal? Ratio_03 = null, string ProductNumber_03 = null, string ComputationRule_04 = null, string ProportionalMeasure_04 = null, string QuantitativeMeasure_04 = null, int? ToleranceOverPercent_04 = null, int? ToleranceUnderPercent_04 = null, decimal? Ratio_04 = null, string ProductNumber_04 = null, int? CombinationNumber = null)
            {
                var count = Manager.Delete(DeleteQuery, BaseRatioNumber, StandardDescription, ComputationRule_01, ProportionalMeasure_01, QuantitativeMeasure_01, ToleranceOverPercent_01, ToleranceUnderPercent_01, Ratio_01, ProductNumber_01, ComputationRule_02, ProportionalMeasure_02, QuantitativeMeasure_02, ToleranceOverPercent_02, ToleranceUnderPercent_02, Ratio_02, ProductNumber_02, ComputationRule_03, ProportionalMeasure_03, QuantitativeMeasure_03, ToleranceOverPercent_03, ToleranceUnderPercent_03, Ratio_03, ProductNumber_03, ComputationRule_04, ProportionalMeasure_04, QuantitativeMeasure_04, ToleranceOverPercent_04, ToleranceUnderPercent_04, Ratio_04, ProductNumber_04, CombinationNumber);
                return count;
            }

            /// <summary>
            /// Sends the values to Manager.Insert with InsertQuery in the same column order as
            /// Delete and Update, and returns the count Manager reports.
            /// </summary>
            public static int Insert(int? BaseRatioNumber = null, string StandardDescription = null, string ComputationRule_01 = null, string ProportionalMeasure_01 = null, string QuantitativeMeasure_01 = null, int? ToleranceOverPercent_01 = null, int? ToleranceUnderPercent_01 = null, decimal? Ratio_01 = null, string ProductNumber_01 = null, string ComputationRule_02 = null, string ProportionalMeasure_02 = null, string QuantitativeMeasure_02 = null, int? ToleranceOverPercent_02 = null, int? ToleranceUnderPercent_02 = null, decimal? Ratio_02 = null, string ProductNumber_02 = null, string ComputationRule_03 = null, string ProportionalMeasure_03 = null, string QuantitativeMeasure_03 = null, int? ToleranceOverPercent_03 = null, int? ToleranceUnderPercent_03 = null, decimal? Ratio_03 = null, string ProductNumber_03 = null, string ComputationRule_04 = null, string ProportionalMeasure_04 = null, string QuantitativeMeasure_04 = null, int? ToleranceOverPercent_04 = null, int? ToleranceUnderPercent_04 = null, decimal? Ratio_04 = null, string ProductNumber_04 = null, int? CombinationNumber = null)
            {
                var count = Manager.Insert(InsertQuery, BaseRatioNumber, StandardDescription, ComputationRule_01, ProportionalMeasure_01, QuantitativeMeasure_01, ToleranceOverPercent_01, ToleranceUnderPercent_01, Ratio_01, ProductNumber_01, ComputationRule_02, ProportionalMeasure_02, QuantitativeMeasure_02, ToleranceOverPercent_02, ToleranceUnderPercent_02, Ratio_02, ProductNumber_02, ComputationRule_03, ProportionalMeasure_03, QuantitativeMeasure_03, ToleranceOverPercent_03, ToleranceUnderPercent_03, Ratio_03, ProductNumber_03, ComputationRule_04, ProportionalMeasure_04, QuantitativeMeasure_04, ToleranceOverPercent_04, ToleranceUnderPercent_04, Ratio_04, ProductNumber_04, CombinationNumber);
                return count;
            }

            /// <summary>
            /// Sends the values to Manager.Update with UpdateQuery in column order, and returns the
            /// count Manager reports.
            /// </summary>
            public static int Update(int? BaseRatioNumber = null, string StandardDescription = null, string ComputationRule_01 = null, string ProportionalMeasure_01 = null, string QuantitativeMeasure_01 = null, int? ToleranceOverPercent_01 = null, int? ToleranceUnderPercent_01 = null, decimal? Ratio_01 = null, string ProductNumber_01 = null, string ComputationRule_02 = null, string ProportionalMeasure_02 = null, string QuantitativeMeasure_02 = null, int? ToleranceOverPercent_02 = null, int? ToleranceUnderPercent_02 = null, decimal? Ratio_02 = null, string ProductNumber_02 = null, string ComputationRule_03 = null, string ProportionalMeasure_03 = null, string QuantitativeMeasure_03 = null, int? ToleranceOverPercent_03 = null, int? ToleranceUnderPercent_03 = null, decimal? Ratio_03 = null, string ProductNumber_03 = null, string ComputationRule_04 = null, string ProportionalMeasure_04 = null, string QuantitativeMeasure_04 = null, int? ToleranceOverPercent_04 = null, int? ToleranceUnderPercent_04 = null, decimal? Ratio_04 = null, string ProductNumber_04 = null, int? CombinationNumber = null)
            {
                var count = Manager.Update(UpdateQuery, BaseRatioNumber, StandardDescription, ComputationRule_01, ProportionalMeasure_01, QuantitativeMeasure_01, ToleranceOverPercent_01, ToleranceUnderPercent_01, Ratio_01, ProductNumber_01, ComputationRule_02, ProportionalMeasure_02, QuantitativeMeasure_02, ToleranceOverPercent_02, ToleranceUnderPercent_02, Ratio_02, ProductNumber_02, ComputationRule_03, ProportionalMeasure_03, QuantitativeMeasure_03, ToleranceOverPercent_03, ToleranceUnderPercent_03, Ratio_03, ProductNumber_03, ComputationRule_04, ProportionalMeasure_04, QuantitativeMeasure_04, ToleranceOverPercent_04, ToleranceUnderPercent_04, Ratio_04, ProductNumber_04, CombinationNumber);
                return count;
            }

            /// <summary>
            /// Writes this one model to the database: an Insert when IsNewRecord is set, an Update
            /// otherwise. Before writing, it trims strings to column width and turns null slot 01
            /// strings into empty ones. A model that is neither new nor marked for commit is
            /// skipped without a database call.
            /// </summary>
            public void Commit()
            {
                // Stops a nested call on the same model while a commit of it is already running.
                if (Committing) return;
                if (!(IsNewRecord || NeedsCommit)) return;
                // Cleared before the write. If the write throws, the catch block sets it back so
                // the model is still pending.
                NeedsCommit = false;
                Committing = true;
                try
                {

                // Text is cut rather than rejected. For example, a 120-character computation rule
                // is sent as its first 100 characters. The description and the product numbers are
                // cut at 50.
                if (StandardDescription?.Length > 50) StandardDescription = StandardDescription.Substring(0, 50);
                // Slot 01 strings are never sent as null. They are replaced by an empty string
                // first, then length-checked. Slots 02–04 may still be sent as null.
                if (ComputationRule_01 == null) ComputationRule_01 = string.Empty;
                if (ComputationRule_01?.Length > 100) ComputationRule_01 = ComputationRule_01.Substring(0, 100);
                if (ProportionalMeasure_01 == null) ProportionalMeasure_01 = string.Empty;
                if (ProportionalMeasure_01?.Length > 100) ProportionalMeasure_01 = ProportionalMeasure_01.Substring(0, 100);
                if (QuantitativeMeasure_01 == null) QuantitativeMeasure_01 = string.Empty;
                if (QuantitativeMeasure_01?.Length > 100) QuantitativeMeasure_01 = QuantitativeMeasure_01.Substring(0, 100);
                if (ProductNumber_01?.Length > 50) ProductNumber_01 = ProductNumber_01.Substring(0, 50);
                if (ComputationRule_02?.Length > 100) ComputationRule_02 = ComputationRule_02.Substring(0, 100);
                if (ProportionalMeasure_02?.Length > 100) ProportionalMeasure_02 = ProportionalMeasure_02.Substring(0, 100);
                if (QuantitativeMeasure_02?.Length > 100) QuantitativeMeasure_02 = QuantitativeMeasure_02.Substring(0, 100);
                if (ProductNumber_02?.Length > 50) ProductNumber_02 = ProductNumber_02.Substring(0, 50);
                if (ComputationRule_03?.Length > 100) ComputationRule_03 = ComputationRule_03.Substring(0, 100);
                if (ProportionalMeasure_03?.Length > 100) ProportionalMeasure_03 = ProportionalMeasure_03.Substring(0, 100);
                if (QuantitativeMeasure_03?.Length > 100) QuantitativeMeasure_03 = QuantitativeMeasure_03.Substring(0, 100);
                if (ProductNumber_03?.Length > 50) ProductNumber_03 = ProductNumber_03.Substring(0, 50);
                if (ComputationRule_04?.Length > 100) ComputationRule_04 = ComputationRule_04.Substring(0, 100);
                if (ProportionalMeasure_04?.Length > 100) ProportionalMeasure_04 = ProportionalMeasure_04.Substring(0, 100);
                if (QuantitativeMeasure_04?.Length > 100) QuantitativeMeasure_04 = QuantitativeMeasure_04.Substring(0, 100);
                if (ProductNumber_04?.Length > 50) ProductNumber_04 = ProductNumber_04.Substring(0, 50);

                // IsNewRecord is cleared only after Insert returns. A failed insert leaves the
                // model new, so the next Commit tries to insert again.
                if (IsNewRecord)
                {
                    Insert(BaseRatioNumber, StandardDescription, ComputationRule_01, ProportionalMeasure_01, QuantitativeMeasure_01, ToleranceOverPercent_01, ToleranceUnderPercent_01, Ratio_01, ProductNumber_01, ComputationRule_02, ProportionalMeasure_02, QuantitativeMeasure_02, ToleranceOverPercent_02, ToleranceUnderPercent_02, Ratio_02, ProductNumber_02, ComputationRule_03, ProportionalMeasure_03, QuantitativeMeasure_03, ToleranceOverPercent_03, ToleranceUnderPercent_03, Ratio_03, ProductNumber_03, ComputationRule_04, ProportionalMeasure_04, QuantitativeMeasure_04, ToleranceOverPercent_04, ToleranceUnderPercent_04, Ratio_04, ProductNumber_04, CombinationNumber);
                    IsNewRecord = false;
                }
                else
                {
                    Update(BaseRatioNumber, StandardDescription, ComputationRule_01, ProportionalMeasure_01, QuantitativeMeasure_01, ToleranceOverPercent_01, ToleranceUnderPercent_01, Ratio_01, ProductNumber_01, ComputationRule_02, ProportionalMeasure_02, QuantitativeMeasure_02, ToleranceOverPercent_02, ToleranceUnderPercent_02, Ratio_02, ProductNumber_02, ComputationRule_03, ProportionalMeasure_03, QuantitativeMeasure_03, ToleranceOverPercent_03, ToleranceUnderPercent_03, Ratio_03, ProductNumber_03, ComputationRule_04, ProportionalMeasure_04, QuantitativeMeasure_04, ToleranceOverPercent_04, ToleranceUnderPercent_04, Ratio_04, ProductNumber_04, CombinationNumber);
                }

                }
                catch
                {
                    // Marks the model as pending again so a later Commit retries. The exception is
                    // then rethrown unchanged.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs on success and on failure, so a failed write never leaves the reentry
                    // guard stuck on.
                    Committing = false;
                }
            }



            /// <summary>
            /// Expected .NET types for the 31 result columns, indexes 0–30. Positions 5, 6, 7 and
            /// 30 are non-nullable, matching the casts in the select loops.
            /// </summary>
            static Type[] ColumnTypes = { typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(decimal), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(int) };
            /// <summary>
            /// The same 31 types plus a string at index 31. The select loops read this extra column
            /// into ProductRatiosDescription.
            /// </summary>
            static Type[] ColumnTypesSW = { typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(decimal), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(int), typeof(string) };
        }

        [Serializable]
        public partial class vwSearchRatioAdditives : Model, IvwSearchRatioAdditives {



            /// <summary>
            /// Returns only the BaseRatioNumber and Sequence of the matching additives. Each filter
            /// placeholder is skipped when its value is null. For example, with only {0} = 7 given,
            /// every additive of base ratio 7 matches, whatever its sequence.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
[BaseRatioNumber], [Sequence]
FROM
[vwSearchRatioAdditives]
WHERE
({0} is null OR [BaseRatioNumber] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ComputationRule] = {2})
 AND ({3} is null OR [ProportionalMeasure] = {3})
 AND ({4} is null OR [QuantitativeMeasure] = {4})
 AND ({5} is null OR [Sequence] = {5})
 AND ({6} is null OR [RangeLow] = {6})
 AND ({7} is null OR [RangeHigh] = {7})
 AND ({8} is null OR [Ratio] = {8})
";

            /// <summary>
            /// Uses the same optional-filter WHERE clause as IdsQuery. When all nine values are
            /// null, every condition is true and every row of the view matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [vwSearchRatioAdditives] WHERE
({0} is null OR [BaseRatioNumber] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ComputationRule] = {2})
 AND ({3} is null OR [ProportionalMeasure] = {3})
 AND ({4} is null OR [QuantitativeMeasure] = {4})
 AND ({5} is null OR [Sequence] = {5})
 AND ({6} is null OR [RangeLow] = {6})
 AND ({7} is null OR [RangeHigh] = {7})
 AND ({8} is null OR [Ratio] = {8})
";

            /// <summary>
            /// Placeholders {0}–{8} take the values in the column order BaseRatioNumber,
            /// ProductNumber, ComputationRule, ProportionalMeasure, QuantitativeMeasure, Sequence,
            /// RangeLow, RangeHigh, Ratio. The same numbering is used by every query of this class.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO vwSearchRatioAdditives
([BaseRatioNumber]
,[ProductNumber]
,[ComputationRule]
,[ProportionalMeasure]
,[QuantitativeMeasure]
,[Sequence]
,[RangeLow]
,[RangeHigh]
,[Ratio])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
)

";

            /// <summary>An additive has no key of its own: it is found by its base ratio number and its sequence in that ratio.</summary>
            internal const string UpdateQuery = @"
UPDATE [vwSearchRatioAdditives] SET
[BaseRatioNumber] = {0}
,[ProductNumber] = {1}
,[ComputationRule] = {2}
,[ProportionalMeasure] = {3}
,[QuantitativeMeasure] = {4}
,[Sequence] = {5}
,[RangeLow] = {6}
,[RangeHigh] = {7}
,[Ratio] = {8}
WHERE
([BaseRatioNumber] = {0}) AND ([Sequence] = {5})
";

            /// <summary>
            /// Same optional filters as IdsQuery, but it returns all nine columns and sorts the
            /// rows by Sequence, so the additives of a ratio come back in their sequence order.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[BaseRatioNumber]
,[ProductNumber]
,[ComputationRule]
,[ProportionalMeasure]
,[QuantitativeMeasure]
,[Sequence]
,[RangeLow]
,[RangeHigh]
,[Ratio]
FROM
[vwSearchRatioAdditives]
WHERE
({0} is null OR [BaseRatioNumber] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ComputationRule] = {2})
 AND ({3} is null OR [ProportionalMeasure] = {3})
 AND ({4} is null OR [QuantitativeMeasure] = {4})
 AND ({5} is null OR [Sequence] = {5})
 AND ({6} is null OR [RangeLow] = {6})
 AND ({7} is null OR [RangeHigh] = {7})
 AND ({8} is null OR [Ratio] = {8})
 ORDER BY [Sequence]
";


            /// <summary>
            /// Created on first access and then kept in Property. After deserialization
            /// Property.Items is null, because it is not serialized, so a new empty list is made.
            /// </summary>
            public System.Collections.Generic.List<vwSearchRatioAdditives> Items => Property.Items ?? (Property.Items = new System.Collections.Generic.List<vwSearchRatioAdditives>());


            /// <summary>
            /// Built once over the current Items list and then kept. It wraps that list, so Items
            /// should not be replaced after the view has been created.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<vwSearchRatioAdditives> BindingListItems => Property.BindingListItems ?? (Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<vwSearchRatioAdditives>(Items));
        }



    }

}
