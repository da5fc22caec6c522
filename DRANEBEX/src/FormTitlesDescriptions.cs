/*
 * Looks up form titles and descriptions by name in two resource managers that are assigned from
 * outside, and supplies the window title bar text. Both lookups replace dots in the name with
 * underscores. Each falls back to the name when no manager is set, the key is missing or the
 * lookup throws, and passes every result through trx. The title text is read from WindowTitle.ini
 * or built from the current year, then cached until the setter replaces it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.IO;

namespace DRANEBEX
{
    public class FormTitlesDescriptions
    {
        static ResourceManager titlesRM = null;
        static ResourceManager descRM = null;
        public static ResourceManager TitlesRM { set { titlesRM = value; } }
        public static ResourceManager DescriptionRM { set { descRM = value; } }

        internal static string GetTitle(string name)
        {
            if (titlesRM != null)
            {
                try
                {
                    if (name.IndexOf(".") >= 0)
                    {
                        // Example: Orders.Edit is looked up as Orders_Edit. If it is not found,
                        // the fallback returns Orders_Edit, because name has already been
                        // reassigned.
                        name = name.Replace('.', '_');
                    }

                    string o = titlesRM.GetString(name);
                    if (o != null)
                        return (string)(trx)o;
                }
                catch { }
            }

            return (string)(trx)name;
        }

        internal static string GetDescription(string name)
        {
            if (descRM != null)
            {
                try
                {
                    if (name.IndexOf(".") >= 0)
                    {
                        name = name.Replace('.', '_');
                    }

                    string o = descRM.GetString(name);
                    if (o != null)
                        return (string)(trx)o;
                }
                catch { }
            }

            return (string)(trx)name;
        }
        
        static string m_WindowTitleBarText = null;
        public static string WindowTitleBarText
        {
            get
            {
                if (m_WindowTitleBarText == null)
                {
                    // The relative path is resolved against the current working directory.
                    if (File.Exists("WindowTitle.ini")) {
                        using (StreamReader sr = new StreamReader("WindowTitle.ini"))
                        {
                            // Only the first line is used. An empty file gives null, so the file
                            // is read again on the next get.
                            m_WindowTitleBarText = sr.ReadLine();
                        }
                    } else {
                        // The year is fixed at first access and then cached.
                        m_WindowTitleBarText = string.Format("SelreVex - Copyright © {0}", System.DateTime.Now.Year.ToString());
                    }
                }
                return m_WindowTitleBarText;
            }
            set { m_WindowTitleBarText = value; }
        }
        
    }
}
