// Stand-in for the Equin.ApplicationFramework binding library, which is not served: a filtered and sorted
// view over the caller's live list, bound by grids as rows of ObjectView<T> with the item type's columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Equin.ApplicationFramework
{
    /// <summary>A row of the view: the item, edited through its own properties.</summary>
    public class ObjectView<T> : ICustomTypeDescriptor
    {
        /// <summary>
        /// Unlike the library's ObjectView, this row has no IEditableObject. A grid's cell edit is
        /// written straight into the item through ItemProperty.SetValue and cannot be rolled back
        /// by cancelling the row edit.
        /// </summary>
        public ObjectView(T item) { Object = item; }

        public T Object { get; private set; }

        public override string ToString() { return Object == null ? string.Empty : Object.ToString(); }

        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(typeof(T)); }
        string ICustomTypeDescriptor.GetClassName() { return typeof(T).Name; }
        string ICustomTypeDescriptor.GetComponentName() { return null; }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return null; }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return null; }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return null; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return EventDescriptorCollection.Empty; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return ((ICustomTypeDescriptor)this).GetProperties(null); }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                .Select(p => (PropertyDescriptor)new ItemProperty(p)).ToArray());
        }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return Object; }

        /// <summary>Reads and writes a property of the item that the row wraps.</summary>
        internal class ItemProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor inner;
            public ItemProperty(PropertyDescriptor inner) : base(inner) { this.inner = inner; }
            private static object Item(object component) { return component is ObjectView<T> row ? row.Object : component; }
            public override Type ComponentType { get { return typeof(ObjectView<T>); } }
            public override bool IsReadOnly { get { return inner.IsReadOnly; } }
            public override Type PropertyType { get { return inner.PropertyType; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return inner.GetValue(Item(component)); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { inner.SetValue(Item(component), value); OnValueChanged(component, EventArgs.Empty); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }

    /// <summary>A view over the caller's list: filter, sort, refresh, and change notices for grids.</summary>
    public class AggregateBindingListView<T> : IBindingList, ITypedList, IList
    {
        private readonly List<ObjectView<T>> rows = new List<ObjectView<T>>();
        private IList source;
        private Predicate<T> filter;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public AggregateBindingListView() { }

        public AggregateBindingListView(IList source) { DataSource = source; }

        public event ListChangedEventHandler ListChanged;

        /// <summary>Where ListChanged is raised; a form that binds the view sets itself here.</summary>
        public ISynchronizeInvoke SynchronizingObject { get; set; }

        public IList DataSource
        {
            get { return source; }
            set { source = value; Refresh(); }
        }

        public void ApplyFilter(Predicate<T> includeItem) { filter = includeItem; Refresh(); }

        public void RemoveFilter() { filter = null; Refresh(); }

        /// <summary>
        /// Unlike the library, which sorts on a comma-separated list of columns, this takes only
        /// the first word as the property and a second word starting with DESC as the direction.
        /// For example, "Name, Age DESC" looks up "Name,", finds no property, so sortProperty is
        /// null and Refresh leaves the rows unsorted.
        /// </summary>
        public void ApplySort(string propertyName)
        {
            string[] words = propertyName.Trim().Split(' ');
            ApplySort(TypeDescriptor.GetProperties(typeof(T))[words[0]],
                words.Length > 1 && words[1].StartsWith("DESC", StringComparison.OrdinalIgnoreCase) ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            sortProperty = property;
            sortDirection = direction;
            Refresh();
        }

        public void RemoveSort() { sortProperty = null; Refresh(); }

        /// <summary>Reads the source list again through the filter and the sort.</summary>
        public void Refresh()
        {
            rows.Clear();
            // Only Refresh reads the source list. Unlike the library's view, this one does not
            // subscribe to the source's own ListChanged, so items added to or removed from the
            // source show only after Refresh.
            if (source != null)
            {
                IEnumerable<T> items = source.Cast<T>();
                if (filter != null) items = items.Where(item => filter(item));
                if (sortProperty != null)
                {
                    Func<T, object> key = item => sortProperty.GetValue(item);
                    items = sortDirection == ListSortDirection.Ascending ? items.OrderBy(key, Comparer<object>.Default) : items.OrderByDescending(key, Comparer<object>.Default);
                }
                foreach (T item in items)
                {
                    rows.Add(new ObjectView<T>(item));
                    if (item is INotifyPropertyChanged notify)
                    {
                        notify.PropertyChanged -= ItemChanged;
                        notify.PropertyChanged += ItemChanged;
                    }
                }
            }
            Raise(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void ItemChanged(object sender, PropertyChangedEventArgs e)
        {
            int index = rows.FindIndex(row => ReferenceEquals(row.Object, sender));
            if (index >= 0) Raise(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }

        private void Raise(ListChangedEventArgs e)
        {
            ListChangedEventHandler handler = ListChanged;
            if (handler == null) return;
            if (SynchronizingObject != null && SynchronizingObject.InvokeRequired)
                SynchronizingObject.Invoke(handler, new object[] { this, e });
            else
                handler(this, e);
        }

        public ObjectView<T> this[int index] { get { return rows[index]; } }
        object IList.this[int index] { get { return rows[index]; } set { throw new NotSupportedException(); } }
        public int Count { get { return rows.Count; } }
        public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
        public bool Contains(object value) { return rows.Contains(value as ObjectView<T>); }
        public int IndexOf(object value) { return rows.IndexOf(value as ObjectView<T>); }

        // The view is read through; items are added in the source list, then Refresh. A row removed
        // from the view (as a grid or BindingSource removes it) is removed from the source list.
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { ((IList)this).RemoveAt(IndexOf(value)); }
        void IList.RemoveAt(int index) { source.Remove(rows[index].Object); Refresh(); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)rows).CopyTo(array, index); }

        bool IBindingList.AllowEdit { get { return true; } }
        bool IBindingList.AllowNew { get { return false; } }
        bool IBindingList.AllowRemove { get { return true; } }
        bool IBindingList.SupportsChangeNotification { get { return true; } }
        bool IBindingList.SupportsSearching { get { return false; } }
        bool IBindingList.SupportsSorting { get { return true; } }
        bool IBindingList.IsSorted { get { return sortProperty != null; } }
        PropertyDescriptor IBindingList.SortProperty { get { return sortProperty; } }
        ListSortDirection IBindingList.SortDirection { get { return sortDirection; } }
        object IBindingList.AddNew() { throw new NotSupportedException(); }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return new PropertyDescriptorCollection(TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                .Select(p => (PropertyDescriptor)new ObjectView<T>.ItemProperty(p)).ToArray());
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return typeof(T).Name; }
    }

    /// <summary>The view over one list of the caller's.</summary>
    public class BindingListView<T> : AggregateBindingListView<T>
    {
        public BindingListView(IList list) : base(list) { }
    }
}
