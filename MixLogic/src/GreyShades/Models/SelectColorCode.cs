/*
 * Bindable color-code model whose values live in a nested serializable holder object. Each setter
 * stores the value in that holder and then raises a change notification carrying the property's
 * name. A model can also act as a list container: Items is created on first read, and
 * BindingListItems wraps that same list in a view for data binding.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.GreyShades.Models
{
    [Serializable]
    class SelectColorCode : Model
    {
        private Properties Property = new Properties();

        public string OwnerColorCode
        {
            get
            {
                return Property.OwnerColorCode;
            }
            set
            {
                Property.OwnerColorCode = value;
                // The name passed must match the property name exactly, or bound controls will not
                // refresh.
                OnPropertyChanged("OwnerColorCode");
            }
        }

        public string ColorDescription
        {
            get
            {
                return Property.ColorDescription;
            }
            set
            {
                Property.ColorDescription = value;
                OnPropertyChanged("ColorDescription");
            }
        }

        public string CombinedDescription
        {
            get { return Property.CombinedDescription; }
            set
            {
                Property.CombinedDescription = value;
                OnPropertyChanged("CombinedDescription");
            }
        }

        /// <summary>
        /// Read-only list created on first access, so it is never null and each read returns the
        /// same instance.
        /// </summary>
        public List<SelectColorCode> Items
        {
            get
            {
                if (Property.Items == null)
                    Property.Items = new List<SelectColorCode>();
                return Property.Items;
            }
        }

        public BindingListView<SelectColorCode> BindingListItems
        {
            get
            {
                // Built once over the list the Items getter returns.
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new BindingListView<SelectColorCode>(Items);
                return Property.BindingListItems;
            }
        }

        [Serializable]
        class Properties
        {
            public List<SelectColorCode> Items;
            public BindingListView<SelectColorCode> BindingListItems;

            /// <summary>
            /// Text fields start empty rather than null.
            /// </summary>
            public string OwnerColorCode = string.Empty;
            public string ColorDescription = string.Empty;
            public string CombinedDescription = string.Empty;
        }
    }
}
