/*
 * Supplies regional pricing and VOC display settings as static read-only properties, loaded lazily
 * from RegionalSettings.ini in the current working directory. Each getter checks a not-yet-loaded
 * marker and calls CreateDefaults. That method first assigns fallback values, then overrides them
 * with any recognized key=value lines, so callers need no setup call, and a missing file or key
 * leaves the fallbacks in place.
 */
using System;
using System.IO;
using CheckForUpdate;
using FenleVel;
using ScaleBusiness;

namespace MixLogic
{
    public class RegionalSettings
    {
        /// <summary>
        /// Unit chosen for showing VOC values; the showvocing/l setting selects it.
        /// </summary>
        public enum VOCDisplayUOM
        {
            PoundsPerGallon,
            GramsPerLiter
        }
        /// <summary>
        /// The properities for MixLogix Settings
        /// </summary>
        private class Properties
        {
            /// <summary>
            /// Null marks the settings as not yet loaded; the VOCUom and OnlyWaterExempt getters
            /// test it to decide whether to call CreateDefaults.
            /// </summary>
            public bool? OnlyWaterExempt = null;
            public string PriceRegion = null;
            public VOCDisplayUOM VOCUom = VOCDisplayUOM.PoundsPerGallon;
            public string Default3_5VOCSolids = "Normal Solids";
        }

        private static Properties Property = new Properties();
        /// <summary>
        /// Fallbacks are assigned before the file is read so any key absent from the file keeps
        /// them. Default3_5VOCSolids is not assigned here and keeps its field initializer unless
        /// the file sets it.
        /// </summary>
        private static void CreateDefaults()
        {
            Property.PriceRegion = "n/a";
            Property.OnlyWaterExempt = false;
            Property.VOCUom = VOCDisplayUOM.PoundsPerGallon;

            if (File.Exists("RegionalSettings.ini"))
            {
                using (StreamReader sr = new StreamReader("RegionalSettings.ini"))
                {
                    string line = null;

                    while ((line = sr.ReadLine()) != null)
                    {
                        // A line with no '=' or with more than one '=' splits into a length other
                        // than 2 and is skipped, so values cannot contain '='.
                        string[] line_split = line.Trim().Split('=');

                        if (line_split.Length == 2)
                        {
                            // Keys are matched case- and space-insensitively, for example "Show
                            // VOC in G/L" becomes "showvocing/l"; unrecognized keys match no case
                            // and are ignored.
                            line_split[0] = line_split[0].Trim().ToLower().Replace(" ", "");
                            line_split[1] = line_split[1].Trim();

                            switch (line_split[0])
                            {
                                case "priceregion":
                                    Property.PriceRegion = line_split[1];
                                    break;
                                case "voconlywaterexempt":
                                    // Only "yes" or "true" in any case set the flag; any other
                                    // value, such as "1", sets false.
                                    if ((line_split[1].Equals("yes", StringComparison.CurrentCultureIgnoreCase)) || (line_split[1].Equals("true", StringComparison.CurrentCultureIgnoreCase)))
                                    {
                                        Property.OnlyWaterExempt = true;
                                    }
                                    else
                                    {
                                        Property.OnlyWaterExempt = false;
                                    }
                                    break;
                                case "showvocing/l":
                                    if ((line_split[1].Equals("yes", StringComparison.CurrentCultureIgnoreCase)) || (line_split[1].Equals("true", StringComparison.CurrentCultureIgnoreCase)))
                                    {
                                        Property.VOCUom = VOCDisplayUOM.GramsPerLiter;
                                    }
                                    else
                                    {
                                        Property.VOCUom = VOCDisplayUOM.PoundsPerGallon;
                                    }
                                    break;
                                case "default3.5vocsolids":
                                    Property.Default3_5VOCSolids = line_split[1];
                                    break;
                            }
                        }
                    }
                }
            }
        }

        public static VOCDisplayUOM VOCUom
        {
            get
            {
                if (!Property.OnlyWaterExempt.HasValue)
                {
                    CreateDefaults();
                }
                return Property.VOCUom;
            }
        }
        public static bool OnlyWaterExempt
        {
            get
            {
                if (!Property.OnlyWaterExempt.HasValue)
                {
                    CreateDefaults();
                }
                return (bool)Property.OnlyWaterExempt;
            }
        }
        public static string PriceRegion
        {
            get
            {
                // If the file gives priceregion an empty value, this stays empty and the file is
                // read again on every access.
                if (String.IsNullOrEmpty(Property.PriceRegion))
                {
                    CreateDefaults();
                }
                return Property.PriceRegion;
            }
        }
        /// <summary>
        /// Default solids dropdown value to be chosen
        /// </summary>
        public static string Default3_5VOCSolids
        {
            get
            {
                // Loading here is triggered by PriceRegion being empty, the same check the
                // PriceRegion getter uses.
                if (String.IsNullOrEmpty(Property.PriceRegion))
                {
                    CreateDefaults();
                }
                return Property.Default3_5VOCSolids;
            }
        }
    }
}
