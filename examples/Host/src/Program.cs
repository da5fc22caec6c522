using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ApplicationIntegration.SettingsIntegration;

namespace Host
{
    /// <summary>
    /// The host shell's part, and no more: starts MixLogic as the shell did, loads the brand
    /// plug-in, and offers MixLogic's launchers, the plug-in's menu items and the registered
    /// settings pages (the data migration runs in InventoryManagement, which wires its requests).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The brand plug-in uses InventoryManagement, which stays in the SupplyLogic folder beside this one.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "SupplyLogic", new AssemblyName(e.Name).Name + ".exe");
                return System.IO.File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
            // Values the shell hands MixLogic, one line each in Host.exe.config.
            System.Collections.Specialized.NameValueCollection shell = System.Configuration.ConfigurationManager.AppSettings;
            FenleVel.LORRETORUserSettings.LORRETOROnlineWebSite = shell["LORRETOROnlineWebSite"];
            ApplicationIntegration.MixLogix.Settings.ShowVOC = shell["ShowVOC"] == "true";
            MixLogic.Automation.CanDeleteCustomData = shell["CanDeleteCustomData"] == "true";
            MixLogic.Program.InitializeMixLogic();
            // ScaleQueue.exe, started with this program's path, calls back "Host.exe cmd mixlogic <verb> ...":
            // those run the registered handler and end, without the window.
            if (ApplicationIntegration.Automation.Configuration.IsCommandMode)
            {
                ApplicationIntegration.Automation.Helper.ExecuteHandlers();
                return;
            }
            // The shell decides from its subscription whether MixLogic runs as a trial: it runs licensed
            // only with an active subscription that is not a trial.
            SoftwareSubscription.Subscription subscription = new SoftwareSubscription.Subscription();
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion =
                subscription.SubscriptionStatus != SoftwareSubscription.eSubscriptionStatus.ACTIVE
                || subscription.SubscriptionType == SoftwareSubscription.eSubscriptionType.TRIAL;
            Application.Run(new HostForm());
        }
    }

    class HostForm : Form
    {
        readonly FlowLayoutPanel menu = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };

        public HostForm()
        {
            Text = "Host";
            DRANEBEX.Renderer.MainForm = this;
            Size = new System.Drawing.Size(620, 760);
            Controls.Add(menu);
            Add("MixHistory", () => MixLogic.Automation.MixHistory(this));
            Add("ColorSearch_Advanced", () => MixLogic.Automation.ColorSearch_Advanced(this));
            Add("ColorSearch_Navigator", () => MixLogic.Automation.ColorSearch_Navigator(this));
            Add("ColorSearch_Formula", () => MixLogic.Automation.ColorSearch_Formula(this));
            Add("ColorSearch_Manufacturer", () => MixLogic.Automation.ColorSearch_Manufacturer(this));
            Add("Jobs", () => MixLogic.Automation.Jobs(this));
            Add("PrimersClears", () => MixLogic.Automation.PrimersClears(this));
            Add("GreyShades", () => MixLogic.Automation.GreyShades(this));
            Add("CustomColors", () => MixLogic.Automation.CustomColors(this));
            Add("ManageCustomPaintSystems", () => MixLogic.Automation.ManageCustomPaintSystems(this));
            Add("ImportedFormulas", () => MixLogic.Automation.ImportedFormulas(this));
            Add("SelectCriteriaImportedFormulas", () => MixLogic.Automation.SelectCriteriaImportedFormulas(this));
            Add("Reports", MixLogic.Automation.Reports);

            // The brand plug-in beside the host: its menu items go to its HandleMenuAction by id.
            Type plugIn = Type.GetType("TALVITOR.IxvaDor.PlugIn, TALVITOR.IxvaDor");
            Type items = Type.GetType("TALVITOR.IxvaDor.MenuItemHandler+MenuItem, TALVITOR.IxvaDor");
            if (plugIn != null && items != null)
                foreach (object item in Enum.GetValues(items))
                    Add(item.ToString(), () => plugIn.GetMethod("HandleMenuAction").Invoke(null, new object[] { (int)item }));

            Add("Settings", () => new SettingsForm().ShowDialog(this));
        }

        void Add(string text, Action action)
        {
            Button b = new Button { Text = text, Width = 280, Height = 40 };
            b.Click += (s, e) => action();
            menu.Controls.Add(b);
        }
    }

    /// <summary>
    /// The registered settings pages in tabs; OK verifies and saves every page, then tells the
    /// parts that settings were saved.
    /// </summary>
    class SettingsForm : Form
    {
        readonly List<ISettingUI> pages = new List<ISettingUI>();

        public SettingsForm()
        {
            Text = "Settings";
            Size = new System.Drawing.Size(900, 700);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (Delegates.GetSettingsControls handler in Requests.GetSettingsControlsHandler.GetInvocationList())
                pages.AddRange(handler());
            foreach (ISettingUI page in pages)
            {
                page.LoadSettings();
                TabPage tab = new TabPage(page.TabPageCaption());
                tab.Controls.Add((Control)page);
                tabs.TabPages.Add(tab);
            }
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 40 };
            ok.Click += (s, e) => Save();
            Controls.Add(tabs);
            Controls.Add(ok);
        }

        void Save()
        {
            foreach (ISettingUI page in pages)
                if (!page.VerifySettings()) return;
            foreach (ISettingUI page in pages)
                page.SaveSettings();
            if (Requests.NotifySettingsSaved != null) Requests.NotifySettingsSaved();
            Close();
        }
    }
}
