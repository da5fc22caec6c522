/*
 * Holds a paint system that serves two roles: a grid row with a number and description, and the
 * screen's model, whose Items list holds those rows. Each setter stores into the private
 * Properties object and raises a change notification for that property. BindingListItems is the
 * member the grid binds to, and it wraps Items.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MixLogic.CustomMix.Actions;

namespace MixLogic.CustomMix.Models
{
    [Serializable]
    public class SelectPaintSystem : MVC.Model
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

        public string PaintSystemNumber
        {
            set
            {
                Property.PaintSystemNumber = value;
                OnPropertyChanged(nameof(PaintSystemNumber));
            }
            get
            {
                return Property.PaintSystemNumber;
            }
        }

        public string PaintSystemDescription
        {
            set
            {
                Property.PaintSystemDescription = value;
                OnPropertyChanged(nameof(PaintSystemDescription));
            }
            get
            {
                return Property.PaintSystemDescription;
            }
        }

        public List<SelectPaintSystem> Items
        {
            get
            {
                // Created on first read, so Items is never null.
                if (Property.Items == null) Property.Items = new List<SelectPaintSystem>();
                return Property.Items;
            }
        }

        public BindingListView<SelectPaintSystem> BindingListItems
        {
            get
            {
                // Built on first read as a wrapper over the same Items list; the controller fills
                // Items before binding the grid to this member.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SelectPaintSystem>(Items);
                return Property.BindingListItems;
            }
        }

        [Serializable]
        class Properties
        {
            public List<SelectPaintSystem> Items;

            /// <summary>
            /// Skipped when serialized, so a copy starts with null here and rebuilds the wrapper
            /// from Items on its next read.
            /// </summary>
            [NonSerialized]
            public BindingListView<SelectPaintSystem> BindingListItems;

            public int DatabaseId = 0;
            public string PaintSystemNumber = string.Empty;
            public string PaintSystemDescription = string.Empty;
        }
         
        Properties Property = new Properties();
    }
}
