namespace MVC {
    // Delegates inside the MVC model.
    public delegate void ViewShown(IView ViewSource);
}
