/*
 * Holds one paint system's database id, number and description, and can also hold further
 * PaintSystem rows through Items and a BindingListView over them. Every value lives in one private
 * Properties instance. Each setter writes its field and then calls OnPropertyChanged with the
 * property's own name. Both collections are created on first read, so callers never get null.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
namespace MixLogic.ManageCustomPaintSystems.Models
{
        [Serializable()]
        public class PaintSystem : MVC.Model
        {
                public int DatabaseId
                {
                        get { return Property.DatabaseId; }
                        set
                        {
                                Property.DatabaseId = value;
                                // Notification is raised on every assignment, even when the value
                                // is unchanged, because old and new values are never compared.
                                OnPropertyChanged("DatabaseId");
                        }
                }

                public string PaintSystemNumber
                {
                        get { return Property.PaintSystemNumber; }
                        set
                        {
                                Property.PaintSystemNumber = value;
                                OnPropertyChanged("PaintSystemNumber");
                        }
                }

                public string PaintSystemDescription
                {
                        get { return Property.PaintSystemDescription; }
                        set
                        {
                                Property.PaintSystemDescription = value;
                                OnPropertyChanged("PaintSystemDescription");
                        }
                }

                public List<PaintSystem> Items
                {
                        get
                        {
                                // This also covers deserializing an instance whose list was never
                                // read: the field arrives null and is rebuilt empty here.
                                if (Property.Items == null) Property.Items = new List<PaintSystem>();
                                return Property.Items;
                        }
                }

                public BindingListView<PaintSystem> BindingListItems
                {
                        get
                        {
                                // The view is built once over the same list Items returns and then
                                // reused. Because the field is NonSerialized, it comes back null
                                // after deserialization and is rebuilt here.
                                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<PaintSystem>(Items);
                                return Property.BindingListItems;
                        }
                }

                private Properties Property = new Properties();

                public PaintSystem()
                {
                }

                [Serializable()]
                private class Properties
                {
                        public List<PaintSystem> Items;
                        /// <summary>
                        /// Kept out of serialization so only the list travels; the getter recreates
                        /// the view on demand.
                        /// </summary>
                        [NonSerialized()]
                        public BindingListView<PaintSystem> BindingListItems;
                        public int DatabaseId = 0;
                        public string PaintSystemNumber = string.Empty;
                        public string PaintSystemDescription = string.Empty;
                }
        }
}
