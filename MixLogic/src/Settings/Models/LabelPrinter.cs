/*
 * Describes a label printer set up for a workstation: its printer name, label style and
 * information, and whether and how many copies print after a mix. Every property keeps its value
 * in a private serializable Properties object and calls OnPropertyChanged with the property name
 * once the field is set. The type also acts as a collection: Items lazily holds other LabelPrinter
 * records, and BindingListItems wraps that same list for binding.
 */
using System;
using System.Collections.Generic;
using MVC;

using Equin.ApplicationFramework;

namespace MixLogic.Settings.Models
{
    [Serializable]
    public class LabelPrinter : Model
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        public bool Selected
        {
            get { return Property.Selected; }
            set { Property.Selected = value; OnPropertyChanged("Selected"); }
        }

        public string WorkStation
        {
            get { return Property.WorkStation; }
            set { Property.WorkStation = value; OnPropertyChanged("WorkStation"); }
        }

        public string PrinterName
        {
            get { return Property.PrinterName; }
            set { Property.PrinterName = value; OnPropertyChanged("PrinterName"); }
        }

        public string LabelStyle
        {
            get { return Property.LabelStyle; }
            set { Property.LabelStyle = value; OnPropertyChanged("LabelStyle"); }
        }

        public string LabelInformation
        {
            get { return Property.LabelInformation; }
            set { Property.LabelInformation = value; OnPropertyChanged("LabelInformation"); }
        }

        public bool AutoPrintAfterMix
        {
            get { return Property.AutoPrintAfterMix; }
            set { Property.AutoPrintAfterMix = value; OnPropertyChanged("AutoPrintAfterMix"); }
        }

        /// <summary>
        /// No range is enforced here, so zero (the field's starting value) or a negative count is
        /// stored as given.
        /// </summary>
        public int AutoPrintCopyCount
        {
            get { return Property.AutoPrintCopyCount; }
            set { Property.AutoPrintCopyCount = value; OnPropertyChanged("AutoPrintCopyCount"); }
        }




        /// <summary>
        /// Creates the list on first read and then returns that same instance, so items added
        /// through it are the ones the binding view and serialization see.
        /// </summary>
        public List<LabelPrinter> Items
		{
			get { 
				if (Property.Items == null) Property.Items = new List<LabelPrinter>();	
				return Property.Items; 
			}
		}

        public BindingListView<LabelPrinter> BindingListItems
        {
            get
            {
                // Created over Items, which creates the list if it has not yet been read.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<LabelPrinter>(Items);
                return Property.BindingListItems;
            }
        }


        #region Private Variables

        /// <summary>
        /// Created with each instance, so every property getter can read a field without a null
        /// check. The defaults in Properties are what a new LabelPrinter reports.
        /// </summary>
        private Properties Property = new Properties();

        [Serializable] private class Properties
        {
			public List<LabelPrinter> Items;
			/// <summary>
			/// Marked NonSerialized, so serializing a LabelPrinter stores only the list; the view
			/// is created again on first read.
			/// </summary>
			[NonSerialized] public BindingListView<LabelPrinter> BindingListItems;

            public int DatabaseId = 0;
            public bool Selected = false;
            public string WorkStation = string.Empty;
            public string PrinterName = string.Empty;
            public string LabelStyle = string.Empty;
            public string LabelInformation = string.Empty;
            public bool AutoPrintAfterMix = false;
            public int AutoPrintCopyCount = 0;
        }

        #endregion


    }
}
