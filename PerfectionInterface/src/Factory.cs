using PerfectionInterface.GEN;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PerfectionInterface
{
    /// <summary>
    /// Builds empty typed datasets configured so that writing them as XML yields cXML documents.
    /// Callers fill rows after this setup.
    /// </summary>
    public class Factory
    {
        /// <summary>
        /// Returns a new Perfection dataset on every call, so each caller gets its own mapping
        /// state.
        /// </summary>
        public static Perfection CreateDataSetWithXMLColumnMappingSet()
        {
            // A column is hidden in every table whose column name equals the first column of any
            // table. A same-named key column in a child table is therefore dropped from the XML as
            // well.
            Perfection dataSet1 = new Perfection();
            // Create a string list.
            List<string> list = new List<string>();
            // Loop over all DataTables.
            foreach (DataTable table in dataSet1.Tables)
            {
                // Add the first column of each DataTable to a list that will be used later to write the XML without parent columns.
                list.Add(table.Columns[0].ColumnName);
            }
            // Loop over all DataTables in the dataset.
            foreach (DataTable table in dataSet1.Tables)
            {
                // Loop over columns.
                foreach (DataColumn column in table.Columns)
                {
                    // Set the column mapping for the hidden columns.
                    if (list.Contains(column.ColumnName))
                        column.ColumnMapping = MappingType.Hidden;
                }
            }

            // Nested relations write child rows inside their parent element instead of as siblings
            // after it. A MaxLength of -1 removes any length limit on the columns.
            foreach (DataTable table in dataSet1.Tables)
            {
                // Set the nested setting of every relation in the DataSet.
                foreach (DataRelation relation in table.ChildRelations)
                    relation.Nested = true;
                // Set the MaxLength of each column.
                foreach (DataColumn column in table.Columns)
                    column.MaxLength = -1;
            }
            // Set the column mapping to cXML
            dataSet1.cXML.payloadIDColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.cXML.timestampColumn.ColumnMapping = MappingType.Attribute;
            // Credential
            dataSet1.Credential_From.domainColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Credential_To.domainColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Credential_Sender.domainColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Request.deploymentModeColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.OrderRequestHeader.orderIDColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.OrderRequestHeader.orderDateColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Money_Shipping.currencyColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Money_Total.currencyColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Address_BillTo.addressIDColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Address_ShipTo.addressIDColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.ItemOut.quantityColumn.ColumnMapping = MappingType.Attribute;
            dataSet1.Extrinsic.NameColumn.ColumnMapping = MappingType.Attribute;
            // Name is made an attribute first, so the value can become the element's text content.
            // Only one column per table can be SimpleContent.
            dataSet1.Extrinsic.ExtrinisicValueColumn.ColumnMapping = MappingType.SimpleContent;
            // Unspecified writes dates without an offset, so they keep their local form. This is
            // set while the tables are still empty, before any rows are added.
            dataSet1.OrderRequestHeader.orderDateColumn.DateTimeMode = DataSetDateTime.Unspecified;
            dataSet1.cXML.timestampColumn.DateTimeMode = DataSetDateTime.Unspecified;

            return dataSet1;
        }

        /// <summary>
        /// Applies the same hiding, nesting and length setup as the order factory, but maps only
        /// the cXML, credential and request attributes.
        /// </summary>
        public static PriceRequest CreatePriceRequestWithXMLColumnMappingSet()
        {
            PriceRequest priceRequestDataSet1 = new PriceRequest();
            // Create a string list.
            List<string> list = new List<string>();
            // Loop over all DataTables.
            foreach (DataTable table in priceRequestDataSet1.Tables)
            {
                // Add the first column of each DataTable to a list that will be used later to write the XML without parent columns.
                list.Add(table.Columns[0].ColumnName);
            }
            // Loop over all DataTables in the dataset.
            foreach (DataTable table in priceRequestDataSet1.Tables)
            {
                // Loop over columns.
                foreach (DataColumn column in table.Columns)
                {
                    // Set the column mapping for the hidden columns.
                    if (list.Contains(column.ColumnName))
                        column.ColumnMapping = MappingType.Hidden;
                }
            }

            foreach (DataTable table in priceRequestDataSet1.Tables)
            {
                // Set the nested setting of every relation in the DataSet.
                foreach (DataRelation relation in table.ChildRelations)
                    relation.Nested = true;
                // Set the MaxLength of each column.
                foreach (DataColumn column in table.Columns)
                    column.MaxLength = -1;
            }
            // Set the column mapping to cXML
            priceRequestDataSet1.cXML.payloadIDColumn.ColumnMapping = MappingType.Attribute;
            priceRequestDataSet1.cXML.timestampColumn.ColumnMapping = MappingType.Attribute;
            // Credential
            priceRequestDataSet1.Credential_From.domainColumn.ColumnMapping = MappingType.Attribute;
            priceRequestDataSet1.Credential_To.domainColumn.ColumnMapping = MappingType.Attribute;
            priceRequestDataSet1.Credential_Sender.domainColumn.ColumnMapping = MappingType.Attribute;
            priceRequestDataSet1.Request.deploymentModeColumn.ColumnMapping = MappingType.Attribute;
            priceRequestDataSet1.cXML.timestampColumn.DateTimeMode = DataSetDateTime.Unspecified;

            return priceRequestDataSet1;
        }
    }
}
