namespace MVC {
    // Base of the data managers (UserData.Manager).
    public class Manager {
    }
}
