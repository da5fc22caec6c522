/*
 * Bindable model holding one product category string, with the same lazily created Items list and
 * BindingListView as the product model. Setting ProductCategory stores the value in the nested
 * Properties object and then raises OnPropertyChanged with the property name.
 */
using System;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.PrimersClears.Models
{
    [Serializable()]
    class SelectProductCategory : Model
    {
        #region Model
        public string ProductCategory
        {
            get { return Property.ProductCategory; }
            set
            {
                Property.ProductCategory = value;
                this.OnPropertyChanged("ProductCategory");
            }
        }
        #endregion

        #region Properties

        [Serializable()]
        class Properties
        {
            public System.Collections.Generic.List<SelectProductCategory> Items;
            public BindingListView<SelectProductCategory> BindingListItems;

            /// <summary>
            /// Starts empty, so an unset category reads as an empty string rather than null.
            /// </summary>
            public string ProductCategory = string.Empty;
        }

        Properties Property = new Properties();

        public System.Collections.Generic.List<SelectProductCategory> Items
        {
            get
            {
                // Created on first read and kept, since there is no setter; BindingListItems wraps
                // this same instance.
                if ((this.Property.Items == null))
                    this.Property.Items = new System.Collections.Generic.List<SelectProductCategory>();

                return this.Property.Items;
            }
        }

        /// <summary>
        /// Wraps the Items list, which is created first if needed. The view
        /// is cached once created.
        /// </summary>
        public BindingListView<SelectProductCategory> BindingListItems
        {
            get
            {
                if ((this.Property.BindingListItems == null))
                    this.Property.BindingListItems = new BindingListView<SelectProductCategory>(this.Items);

                return this.Property.BindingListItems;
            }
        }
        #endregion
    }
}
