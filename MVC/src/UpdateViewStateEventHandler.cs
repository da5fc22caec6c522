namespace MVC {
    // Delegates inside the MVC model.
    public delegate void UpdateViewStateEventHandler(IView ViewSource, out ulong ViewState);
}
