namespace MVC {
    // Delegates inside the MVC model.
    public delegate void ActionEventHandler(IView ViewSource, int ActionId);

    /// <summary>
    /// DataSource and DataMember name the bound list the selected item came from.
    /// </summary>
    public delegate void SelectionChangedEventHandler(IView ViewSource, object DataSource, string DataMember, object SelectedItem);
}
