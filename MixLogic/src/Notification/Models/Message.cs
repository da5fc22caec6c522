/*
 * Holds a notification's database id and message text, raising a property change notification
 * whenever either is set so bound controls update. All state lives in a nested Properties object.
 * Items and BindingListItems are created on first read, and the binding view wraps the same Items
 * list. The binding view is marked NonSerialized, so after deserialization it is rebuilt on first
 * access.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace MixLogic.Notification.Models
{
    [Serializable]
    public class Message : MVC.Model
    {
        private Properties Property = new Properties();
        [Serializable] private class Properties
        {
            public List<MixLogic.Notification.Models.Message> Items;
            [NonSerialized]public BindingListView<MixLogic.Notification.Models.Message> BindingListItems;
            public int DatabaseId =0;
            public string MessageText=string.Empty ;
        }

        public int DatabaseId
        {
            get { return this.Property.DatabaseId; }
            set
            {
                this.Property.DatabaseId = value;
                OnPropertyChanged("DatabaseId");
            }
        }
        public string MessageText
        {
            get { return this.Property.MessageText; }
            set
            {
                this.Property.MessageText = value;
                OnPropertyChanged("MessageText");
            }
        }
        /// <summary>
        /// An empty list is created on first read, so callers never get null from Items.
        /// </summary>
        public List<MixLogic.Notification.Models.Message> Items{ get { if (this.Property.Items == null) this.Property.Items = new List<MixLogic.Notification.Models.Message>(); 
                return this.Property.Items; } }
        public BindingListView<MixLogic.Notification.Models.Message> BindingListItems { get { if (this.Property.BindingListItems == null) this.Property.BindingListItems = new BindingListView<MixLogic.Notification.Models.Message>(this.Items); return this.Property.BindingListItems; } }

        public Message()
        {

        }
    }
}
