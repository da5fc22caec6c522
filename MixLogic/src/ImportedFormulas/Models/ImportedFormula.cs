/*
 * Holds one imported formula record as bindable properties. Each setter writes into the private
 * Properties object and then calls OnPropertyChanged with the property's name, and each getter
 * reads the value back from that object. The type also acts as a container: Items holds further
 * ImportedFormula instances, and BindingListItems wraps that list in a BindingListView. Grid
 * columns in SelectImportedFormula name several of these properties by string in DataPropertyName,
 * so renaming a property breaks that column's binding without a compile error.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace MixLogic.ImportedFormulas.Models
{
    [Serializable]
    public class ImportedFormula : MVC.Model
    {
        public int DatabaseId { get { return Property.DatabaseId; } set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); } }
        public string Make { get { return Property.Make; } set { Property.Make = value; OnPropertyChanged("Make"); } }
        public string Model { get { return Property.Model; } set { Property.Model = value; OnPropertyChanged("Model"); } }
        public string Year { get { return Property.Year; } set { Property.Year = value; OnPropertyChanged("Year"); } }
        public string ColorCode { get { return Property.ColorCode; } set { Property.ColorCode = value; OnPropertyChanged("ColorCode"); } }
        public string QualityCode { get { return Property.QualityCode; } set { Property.QualityCode = value; OnPropertyChanged("QualityCode"); } }
        public string QualityDescription { get { return Property.QualityDescription; } set { Property.QualityDescription = value; OnPropertyChanged("QualityDescription"); } }
        public string FormulaNumber { get { return Property.FormulaNumber; } set { Property.FormulaNumber = value; OnPropertyChanged("FormulaNumber"); } }
        public string Description { get { return Property.Description; } set { Property.Description = value; OnPropertyChanged("Description"); } }
        public string ImportDate { get { return Property.ImportDate; } set { Property.ImportDate = value; OnPropertyChanged("ImportDate"); } }
        public string UndercoatCode { get { return Property.UndercoatCode; } set { Property.UndercoatCode = value; OnPropertyChanged("UndercoatCode"); } }
        public string SolidType { get { return Property.SolidType; } set { Property.SolidType = value; OnPropertyChanged("SolidType"); } }
        /// <summary>
        /// The setter stores the given list itself rather than a copy, so later changes to that
        /// list show through here; a null assigned here is kept.
        /// </summary>
        public List<string> Comments { get { return Property.Comments; } set { Property.Comments = value; OnPropertyChanged("Comments"); } }
        public List<MixLogic.ImportedFormulas.Models.ImportedFormulaIngredient> Ingredients { get { return Property.Ingredients;} 
            set { Property.Ingredients = value; OnPropertyChanged("Ingredients"); } }
        public string PathFileName { get { return Property.PathFileName; } set { Property.PathFileName = value; OnPropertyChanged("PathFileName"); } }

        /// <summary>
        /// Items starts null and is created on the first read, so this getter never returns null.
        /// </summary>
        public List<ImportedFormula> Items { get { if (Property.Items == null) Property.Items = new List<ImportedFormula>(); return Property.Items; } }
        public BindingListView<ImportedFormula> BindingListItems
        {
            get
            {
                // The view is built once around the current Items list and then cached. Because
                // its field is NonSerialized, a deserialized object has it null again, and the
                // first read rebuilds it from the restored Items.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<ImportedFormula>(Items);
                return Property.BindingListItems;
            }
        }

        [Serializable]
        class Properties
        {
            public List<ImportedFormula> Items;
            [NonSerialized]
            public BindingListView<ImportedFormula> BindingListItems;
            public int DatabaseId = 0;

            public string Make = string.Empty;
            public string Model = string.Empty;
            public string Year = string.Empty;
            public string ColorCode = string.Empty;
            public string QualityCode = string.Empty;
            public string QualityDescription = string.Empty;
            public string FormulaNumber = string.Empty;
            public string Description = string.Empty;
            public string ImportDate = string.Empty;
            public string UndercoatCode = string.Empty;
            public string SolidType = string.Empty;

            public List<string> Comments = new List<string>();
            public List<MixLogic.ImportedFormulas.Models.ImportedFormulaIngredient> Ingredients = new List<ImportedFormulaIngredient>();
            public string PathFileName = string.Empty;
        }
        /// <summary>
        /// Every property value lives in this one Properties object. Its fields default to empty
        /// strings, empty lists and zero, so a new model returns no null from a string or list
        /// getter unless null is assigned.
        /// </summary>
        Properties Property = new Properties();


    }
}
