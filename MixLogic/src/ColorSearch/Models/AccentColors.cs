/*
 * Holds one accent-color record as a set of string properties, each reading and writing a field of
 * a private Properties holder and calling OnPropertyChanged with its own name on every set. An
 * instance can also act as a container: Items lazily creates a list of further AccentColors, and
 * BindingListItems lazily wraps that same list in a BindingListView.
 */
namespace MixLogic.ColorSearch.Models
{
    using System;
    using System.Collections.Generic;

    using Equin.ApplicationFramework;

    using MVC;

    /// <summary>
    /// The Properties holder is marked Serializable too, so its fields, including the Items list,
    /// are written along with the instance.
    /// </summary>
    [Serializable]
    internal class AccentColors : Model
    {
        /// <summary>
        /// Created with the instance, so no getter ever sees a null holder, and every string reads
        /// as empty until it is assigned.
        /// </summary>
        private Properties Property = new Properties();
        /// <summary>
        /// Setters notify on every assignment, even when the value is unchanged. The name is a
        /// string literal the compiler does not check, so a renamed property needs its literal
        /// renamed too.
        /// </summary>
        public string ColorDescription { get { return Property.ColorDescription; } set { Property.ColorDescription = value; OnPropertyChanged("ColorDescription"); } }
        public string PaintSystemNumber { get { return Property.PaintSystemNumber; } set { Property.PaintSystemNumber = value; OnPropertyChanged("PaintSystemNumber"); } }
        public string PaintSystemDescription { get { return Property.PaintSystemDescription; } set { Property.PaintSystemDescription = value; OnPropertyChanged("PaintSystemDescription"); } }
        public string Make { get { return Property.Make; } set { Property.Make = value; OnPropertyChanged("Make"); } }
        public string OwnerColorCode { get { return Property.OwnerColorCode; } set { Property.OwnerColorCode = value; OnPropertyChanged("OwnerColorCode"); } }
        public string Years { get { return Property.Years; } set { Property.Years = value; OnPropertyChanged("Years"); } }
        public string NavigatorNumber { get { return Property.NavigatorNumber; } set { Property.NavigatorNumber = value; OnPropertyChanged("NavigatorNumber"); } }
        public string FormulaCode { get { return Property.FormulaCode; } set { Property.FormulaCode = value; OnPropertyChanged("FormulaCode"); } }
        public string Position { get { return Property.Position; } set { Property.Position = value; OnPropertyChanged("Position"); } }
        public string Notes { get { return Property.Notes; } set { Property.Notes = value; OnPropertyChanged("Notes"); } }
        public string CombinedDescription { get { return Property.CombinedDescription; } set { Property.CombinedDescription = value; OnPropertyChanged("CombinedDescription"); } }
        public string HeaderInformation { get { return Property.HeaderInformation; } set { Property.HeaderInformation = value; OnPropertyChanged("HeaderInformation"); } }
        // Required Elements
        // Model Element Containers
        public List<AccentColors> Items { get { if (Property.Items == null) Property.Items = new List<AccentColors>(); return Property.Items; } }
        // List Container
        public BindingListView<AccentColors> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<AccentColors>(Items); return Property.BindingListItems; } }
        [Serializable]
        private class Properties
        {
            /// <summary>
            /// Stays null until the Items getter first runs. Items has no setter, so that same list
            /// object is then kept for the life of the instance.
            /// </summary>
            public List<AccentColors> Items;  // Model element containers
            /// <summary>
            /// Excluded from serialization, so after deserializing it is null and the
            /// BindingListItems getter builds a fresh view over the restored Items list.
            /// </summary>
            [NonSerialized]
            public BindingListView<AccentColors> BindingListItems; // List container
            public string ColorDescription = string.Empty;
            public string PaintSystemNumber = string.Empty;
            public string PaintSystemDescription = string.Empty;
            public string Make = string.Empty;
            public string OwnerColorCode = string.Empty;
            public string Years = string.Empty;
            public string NavigatorNumber = string.Empty;
            public string FormulaCode = string.Empty;
            public string Position = string.Empty;
            public string Notes = string.Empty;
            public string CombinedDescription = string.Empty;
            public string HeaderInformation = string.Empty;
        }
    }
}
