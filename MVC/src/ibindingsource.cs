namespace MVC {

    // Interface provides access to the dataSource in the Views, and helps the MVC
    // model update the view when the data changes.
    // Typical uses of this interface are for BindingSource objects in .NET.
    public interface IBindingSource {
        /// <summary>
        /// DataSource and DataMember together pick the list that is shown, as with .NET
        /// BindingSource.
        /// </summary>
        object DataSource {
            set;
            get;
        }

        string DataMember {
            set;
            get;
        }

        /// <summary>
        /// Whether the bound list accepts new items.
        /// </summary>
        bool AllowNew {
            set;
            get;
        }
    }
}
