// Stands in for the hub's settings registry: parts hand the host their settings pages.
using System.Collections.Generic;

namespace ApplicationIntegration.SettingsIntegration
{
    public interface ISettingUI
    {
        void LoadSettings();
        bool VerifySettings();
        void SaveSettings();
        string TabPageCaption();
    }

    public static class Delegates
    {
        public delegate List<ISettingUI> GetSettingsControls();
        public delegate void NotifySettingsSaved();
    }

    public static class Requests
    {
        public static Delegates.GetSettingsControls GetSettingsControlsHandler;
        public static Delegates.NotifySettingsSaved NotifySettingsSaved;
    }
}
