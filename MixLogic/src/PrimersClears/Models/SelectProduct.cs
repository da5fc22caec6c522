/*
 * Bindable model for one selectable product, which can also hold a list of such products for
 * display. Each public string property reads and writes a field of a nested Properties instance,
 * and calls OnPropertyChanged with its own name after storing the new value. Items creates its
 * list on first read. BindingListItems wraps that same list in a BindingListView the first time it
 * is read, so both give the same data.
 */
using System;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.PrimersClears.Models
{
    [Serializable()]
    class SelectProduct : Model
    {
        #region Model

        public string ProductCategoryDescription
        {
            get { return Property.ProductCategoryDescription; }
            set
            {
                Property.ProductCategoryDescription = value;
                // The string passed is this property's own name; every setter here follows the
                // same pattern, so a renamed property needs its string changed too.
                this.OnPropertyChanged("ProductCategoryDescription");
            }
        }

        public string ProductCategoryNumber
        {
            get { return Property.ProductCategoryNumber; }
            set
            {
                Property.ProductCategoryNumber = value;
                this.OnPropertyChanged("ProductCategoryNumber");
            }
        }

        public string ProductDescription
        {
            get { return Property.ProductDescription; }
            set
            {
                Property.ProductDescription = value;
                this.OnPropertyChanged("ProductDescription");
            }
        }

        public string ProductNumber
        {
            get { return Property.ProductNumber; }
            set
            {
                Property.ProductNumber = value;
                this.OnPropertyChanged("ProductNumber");
            }
        }

        public string ProductShortDescription
        {
            get { return Property.ProductShortDescription; }
            set
            {
                Property.ProductShortDescription = value;
                this.OnPropertyChanged("ProductShortDescription");
            }
        }

        public string StandardDescription
        {
            get { return Property.StandardDescription; }
            set
            {
                Property.StandardDescription = value;
                this.OnPropertyChanged("StandardDescription");
            }
        }

        /// <summary>
        /// Set by the data layer to the product number and description joined by a space; it is
        /// stored as given and not recomputed when those properties change.
        /// </summary>
        public string CombinedDescription
        {
            get { return Property.CombinedDescription; }
            set
            {
                Property.CombinedDescription = value;
                this.OnPropertyChanged("CombinedDescription");
            }
        }

        public string ProductRatiosDescription
        {
            get { return Property.ProductRatiosDescription; }
            set
            {
                Property.ProductRatiosDescription = value;
                this.OnPropertyChanged("ProductRatiosDescription");
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// All per-instance state lives here, and it is marked serializable because the outer
        /// class's Property field holds it and serializing the model needs every field's type to be
        /// serializable.
        /// </summary>
        [Serializable()]
        class Properties
        {
            public System.Collections.Generic.List<MixLogic.PrimersClears.Models.SelectProduct> Items;
            public BindingListView<MixLogic.PrimersClears.Models.SelectProduct> BindingListItems;

            /// <summary>
            /// Fields start as empty strings, so getters return empty rather than null until a
            /// value is set; a setter given null still stores null.
            /// </summary>
            public string ProductCategoryDescription = string.Empty;
            public string ProductCategoryNumber = string.Empty;
            public string ProductDescription = string.Empty;
            public string ProductNumber = string.Empty;
            public string ProductShortDescription = string.Empty;
            public string StandardDescription = string.Empty;
            public string CombinedDescription = string.Empty;
            public string ProductRatiosDescription = string.Empty;
        }

        Properties Property = new Properties();

        public System.Collections.Generic.List<MixLogic.PrimersClears.Models.SelectProduct> Items
        {
            get
            {
                // Items has no setter, so after this first creation the same list instance is
                // returned, and the view made by BindingListItems wraps this same instance.
                if ((this.Property.Items == null))
                    this.Property.Items = new System.Collections.Generic.List<MixLogic.PrimersClears.Models.SelectProduct>();

                return this.Property.Items;
            }
        }

        /// <summary>
        /// Wraps the list returned by Items, creating it if needed. The view is
        /// cached once created.
        /// </summary>
        public BindingListView<MixLogic.PrimersClears.Models.SelectProduct> BindingListItems
        {
            get
            {
                if ((this.Property.BindingListItems == null))
                    this.Property.BindingListItems = new BindingListView<MixLogic.PrimersClears.Models.SelectProduct>(this.Items);

                return this.Property.BindingListItems;
            }
        }
        #endregion
    }
}
