/*
 * Holds one ingredient line using the same pattern as ImportedFormula. Setters write into the
 * private Properties object and call OnPropertyChanged, Items is created on the first read, and
 * BindingListItems caches a BindingListView over Items. That view is rebuilt after deserialization
 * because its field is NonSerialized.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace MixLogic.ImportedFormulas.Models
{
    [Serializable]
    public class ImportedFormulaIngredient : MVC.Model 
    {
        public int DatabaseId { get { return Property.DatabaseId; } set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); } }
        public string ProductNumber { get { return Property.ProductNumber; } set { Property.ProductNumber = value; OnPropertyChanged("ProductNumber"); } }
        public string Description { get { return Property.Description; } set { Property.Description = value; OnPropertyChanged("Description"); } }
        /// <summary>
        /// Both gram values are decimals that default to zero and are stored exactly as set;
        /// nothing here derives one from the other or rejects negative values.
        /// </summary>
        public decimal GramsPerLiter { get { return Property.GramsPerLiter; } set { Property.GramsPerLiter = value; OnPropertyChanged("GramsPerLiter"); } }
        public decimal TargetGrams { get { return Property.TargetGrams; } set { Property.TargetGrams = value; OnPropertyChanged("TargetGrams"); } }

        public List<ImportedFormulaIngredient> Items { get { if (Property.Items == null) Property.Items = new List<ImportedFormulaIngredient>(); return Property.Items; } }
        public BindingListView<ImportedFormulaIngredient> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<ImportedFormulaIngredient>(Items);
                return Property.BindingListItems;
            }
        }

        [Serializable]
        class Properties
        {
            /// <summary>
            /// Stays null until Items is first read.
            /// </summary>
            public List<ImportedFormulaIngredient> Items;
            [NonSerialized]
            public BindingListView<ImportedFormulaIngredient> BindingListItems;

            public int DatabaseId = 0;
            public string ProductNumber = string.Empty;
            public string Description = string.Empty;
            public decimal GramsPerLiter = 0M;
            public decimal TargetGrams = 0M;
        }
        Properties Property = new Properties();
    }
}
