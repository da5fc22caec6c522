using FenleVel;

namespace MixLogic.LORRETORLogic
{
    /// <summary>
    /// Exposes the stored LORRETOR user name and password through IPMCAccountSettings.
    /// </summary>
    public class LORRETORSettings : IPMCAccountSettings
    {
        public string UserName { get { return MixLogic.Settings.Data .LORRETORLogic.UserName; } }
        public string PassWord { get { return MixLogic.Settings.Data .LORRETORLogic.Password; } }
        public string LORRETOROnlineWebSite { get { return FenleVel.LORRETORUserSettings.LORRETOROnlineWebSite; } }
    }
}
