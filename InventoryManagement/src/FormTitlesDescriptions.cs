/*
 * Looks up form titles and descriptions by key through two write-only resource managers, and
 * returns the key itself when no manager is set or the lookup throws. The window title bar text is
 * passed straight through to the shared configuration. Until the managers are assigned, every
 * lookup returns its key.
 */
using System.Resources;

namespace InventoryManagement {
    using System;

    public class FormTitlesDescriptions {
        static ResourceManager titlesRM;
        static ResourceManager descRM;
        public static ResourceManager TitlesRM { set { titlesRM = value; } }
        public static ResourceManager DescriptionRM { set { descRM = value; } }

        static FormTitlesDescriptions() { }

        /// <summary>
        /// A throwing lookup shows a modal resource-error dialog and then returns the name, but a
        /// lookup that returns null passes that null through.
        /// </summary>
        public static string GetTitle(string name) {
            if (titlesRM != null) {
                try {
                    return titlesRM.GetString(name);
                } catch (Exception ex) {
                    DRANEBEX.MessageForm fm = new DRANEBEX.MessageForm("Resource Error", "A resource error has occurred.  Reinstalling the software may correct the problem.", ex.Message, System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.None);
                    fm.ShowDialog();
                }
            }
            return name;
        }

        public static string GetDescription(string name) {
            if (descRM != null) {
                try {
                    return descRM.GetString(name);
                } catch {
                }
            }
            return name;
        }

        /// <summary>
        /// Nothing is cached here, so each get or set reaches the configuration's default window
        /// title.
        /// </summary>
        public static string WindowTitleBarText {
            get {
                return ConfigurationSettings.Configuration.DefaultWindowTitle;
            }
            set {
                ConfigurationSettings.Configuration.DefaultWindowTitle = value;
            }

        }
    }
}
