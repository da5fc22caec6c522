/******************************************************************************
Purpose: This model stores the job paint information.
******************************************************************************/
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.Job.Models
{
    /// <summary>
    /// Same layout as the other job models: one serializable Property holds the values and the row
    /// list, and each setter raises OnPropertyChanged with its own name after storing.
    /// </summary>
    [Serializable]
    public class JobPaintInformation : Model 
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }
        public string PaintSystem
        {
            get { return Property.PaintSystem; }
            set { Property.PaintSystem = value; OnPropertyChanged("PaintSystem"); }
        }
        public string FormulaNumber
        {
            get { return Property.FormulaNumber; }
            set { Property.FormulaNumber = value; OnPropertyChanged("FormulaNumber"); }
        }
        public string ColorToolNumber
        {
            get { return Property.ColorToolNumber; }
            set { Property.ColorToolNumber = value; OnPropertyChanged("ColorToolNumber"); }
        }
        /// <summary>
        /// Lazily created and never replaced, so the list returned here is the same one that
        /// BindingListItems wraps.
        /// </summary>
        public List<JobPaintInformation> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new List<JobPaintInformation>();
                return Property.Items;
            }
        }
        public BindingListView<JobPaintInformation> BindingListItems
        {
            get
            {
                // Built over the backing list, which the Items getter creates if needed.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<JobPaintInformation>(Items);
                return Property.BindingListItems;
            }
        }

        #region Private Propertiess
        [Serializable]
        private class Properties
        {
            public List<JobPaintInformation> Items;
            /// <summary>
            /// Not serialized; after a round trip it is null until BindingListItems is read again
            /// and rebuilt.
            /// </summary>
            [NonSerialized]
            public BindingListView<JobPaintInformation> BindingListItems;
            public Int32 DatabaseId = 0;
            /// <summary>
            /// Strings start as String.Empty rather than null, so a fresh instance can be displayed
            /// or compared without null checks; the setters still accept null, though.
            /// </summary>
            public String PaintSystem = String.Empty;
            public String FormulaNumber = String.Empty;
            public String ColorToolNumber = String.Empty;
        }

        /// <summary>
        /// Created together with the instance; every property reads and writes through this one
        /// object, which is also what gets serialized.
        /// </summary>
        private Properties Property = new Properties();
        #endregion
    }
}
