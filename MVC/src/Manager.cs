namespace MVC
{
    /// <summary>
    /// Base of a data layer's Manager (UserData.Manager derives from it); callers use no member of it.
    /// </summary>
    public class Manager
    {
    }
}
