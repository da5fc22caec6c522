namespace ScaleManager
{
    /// <summary>
    /// Key codes the scale terminal returns from ReadKeyCode (the same numbers CommandLib's callers test).
    /// </summary>
    public enum AppKeyCodes
    {
        Menu = 130,
        Exit = 27,
        Logout = 120,
        StartStop = 42,
        YButton = 124,
        APlus = 168,
        XButton = 123,
        AMinus = 166,
        BButton = 119
    }
}
