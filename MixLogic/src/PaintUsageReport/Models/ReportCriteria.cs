/*
 * Holds paint usage report criteria (a database id, a tag, a start and end date, a repair order
 * number, a markup and a unit of measure) and raises a property change with the property name on
 * every set, for binding between form controls and logic. All values live in one private
 * Properties instance, so the public properties are thin wrappers over it. The same type also
 * serves as a row collection: Items lazily creates a list of further criteria objects, and
 * BindingListItems lazily wraps that list in a bindable view.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;
using static UserData.Manager;

namespace MixLogic.PaintUsageReport.Models
{
    /// <summary>
    /// ReportCriteria is used to transfer property data between form controls and business logic.
    /// </summary>
    [Serializable]
    public class ReportCriteria : MVC.Model
    {
        /// <summary>
        /// Single backing store that every public property below reads and writes.
        /// </summary>
        private Properties Property = new Properties();

        /// <summary>
        /// Serializable so the outer serializable model carries its values along; the view field is
        /// excluded, comes back null after deserialization and is rebuilt on the next read of
        /// BindingListItems.
        /// </summary>
        [Serializable]
        private class Properties
        {
            public List<ReportCriteria> Items;
            [NonSerialized]
            public BindingListView<ReportCriteria> BindingListItems;
            public Int32 DatabaseId = 0;  // writeable
            public String ReportTag = String.Empty;  // writeable
            /// <summary>
            /// StartDate and EndDate both default to the moment the object is built, so an
            /// untouched range spans almost no time.
            /// </summary>
            public DateTime StartDate = DateTime.Now;  // writeable
            public DateTime EndDate = DateTime.Now;  // writeable
            public String RepairOrderNumber = String.Empty;  // writeable
            public Decimal Markup = 0;  // writeable
            public String UnitOfMeasure = String.Empty;  // writeable
        }

        public ReportCriteria()
        {
        }

        #region Model Public Properties

        public Int32 DatabaseId
        {
            get
            {
                return Property.DatabaseId;

            }
            set
            {
                // The change is raised on every assignment, even when the value is unchanged; the
                // string passed is the property's own name and must be kept in step if the
                // property is renamed.
                Property.DatabaseId = value;
                OnPropertyChanged("DatabaseId");
            }
        }

        public String ReportTag
        {
            get
            {
                return Property.ReportTag;

            }
            set
            {
                Property.ReportTag = value;
                OnPropertyChanged("ReportTag");
            }
        }

        public DateTime StartDate
        {
            get
            {
                return Property.StartDate;

            }
            set
            {
                Property.StartDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        public DateTime EndDate
        {
            get
            {
                return Property.EndDate;

            }
            set
            {
                Property.EndDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        public String RepairOrderNumber
        {
            get
            {
                return Property.RepairOrderNumber;

            }
            set
            {
                Property.RepairOrderNumber = value;
                OnPropertyChanged("RepairOrderNumber");
            }
        }

        public Decimal Markup
        {
            get
            {
                return Property.Markup;

            }
            set
            {
                Property.Markup = value;
                OnPropertyChanged("Markup");
            }
        }

        public String UnitOfMeasure
        {
            get
            {
                return Property.UnitOfMeasure;

            }
            set
            {
                Property.UnitOfMeasure = value;
                OnPropertyChanged("UnitOfMeasure");
            }
        }

        #endregion Model Public Properties

        #region Dataset related members

        /// <summary>
        /// The inner collection of items, created on first use.
        /// </summary>
        public List<ReportCriteria> Items
        {
            get
            {
                // Created on first read, so Items never returns null and callers may add to it at
                // once.
                if (Property.Items == null) Property.Items = new List<ReportCriteria>();
                return Property.Items;
            }
        }

        /// <summary>
        /// A bindable view over the inner collection of items, intended as a datasource for a form.
        /// </summary>
        public BindingListView<ReportCriteria> BindingListItems
        {
            get
            {
                // The view is built from the Items getter, so the inner list exists before the
                // view wraps it.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<ReportCriteria>(Items);
                return Property.BindingListItems;
            }
        }
        #endregion Dataset related members
    }
}
