/*
 * Serializable model behind the password prompt, holding a database id and the typed password
 * text. Both properties store into one inner Properties instance and raise change notifications on
 * set. The view binds its text field to PasswordText, and the controller reads the same instance
 * to check the login.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace MixLogic.EnterPassword.Models
{

    [Serializable]
    public class Password : MVC.Model
    {
        public int DatabaseId
        {
            set
            {
                Property.DatabaseId = value;
                OnPropertyChanged(nameof(DatabaseId));
            }
            get
            {
                return Property.DatabaseId;
            }
        }

        public string PasswordText
        {
            set
            {
                Property.PasswordText = value;
                OnPropertyChanged(nameof(PasswordText));
            }
            get
            {
                return Property.PasswordText;
            }
        }

        public List<Password> Items
        {
            get
            {
                // Created on first read, so this getter never returns null.
                if (Property.Items == null) Property.Items = new List<Password>();
                return Property.Items;
            }
        }

        public BindingListView<Password> BindingListItems
        {
            get
            {
                // Built over the Items list and excluded from serialization, so after
                // deserializing it is rebuilt on first access.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Password>(Items);
                return Property.BindingListItems;
            }
        }

        [Serializable]
        class Properties
        {
            public List<Password> Items;

            [NonSerialized]
            public BindingListView<Password> BindingListItems;

            public int DatabaseId = 0;
            public string PasswordText = string.Empty;
        }

        Properties Property = new Properties();
    }
}
