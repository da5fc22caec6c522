/*
 * Describes a unit of measure read from the application's settings: its names, abbreviations,
 * whether it measures volume or mass, and a factor to a base unit. GetMeasure finds an entry by
 * name, CreateMeasure copies one directly, and UOM.ConvertTo uses ConversionToBase to move amounts
 * between units.
 */
using System;
using System.Collections.Generic;

namespace MixLogic.Reports.UniversalObject
{
    using Internationalization;

    class Measure
    {
        public enum MeasureType { Volume, Mass }

        public Measure(string name, MeasureType typeofmeasure, string singular, string plural, string abbreviationsingular, string abbreviationplural, decimal conversiontobase)
        {
            this.Name = name;
            this.TypeOfMeasure = typeofmeasure;
            this.Singular = singular;
            this.Plural = plural;
            this.AbbreviationPlural = abbreviationplural;
            this.AbbreviationSingular = abbreviationsingular;
            this.ConversionToBase = conversiontobase;
        }

        /// <summary>
        /// Returns the first settings entry whose name or singular matches, ignoring case, so
        /// 'liter' finds an entry named 'Liter'; throws when none matches. The result's type comes
        /// from the entry itself: 'mass' in any case gives Mass, any other value Volume.
        /// </summary>
        public static Measure GetMeasure(string name, MeasureType mt)
        {
            string typeOfMeasure = string.Empty;

            switch (mt)
            {
                case MeasureType.Volume:
                    typeOfMeasure = "Volume";
                    break;
                case MeasureType.Mass:
                    typeOfMeasure = "Mass";
                    break;
            }

            using (new SoftwareCulture())
            {
                foreach (SettingsClasses.Measure m in (List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                {
                    if (String.Compare(m.Name, name, true) == 0 || String.Compare(m.Singular, name, true) == 0)
                    {
                        return new Measure(m.Name, String.Compare(m.TypeOfMeasure, "mass", true) == 0 ? MeasureType.Mass : MeasureType.Volume, m.Singular, m.Plural, m.AbbreviationSingular, m.AbbreviationPlural, m.ConversionToBase);
                    }
                }
            }

            throw new Exception((string)(trx)"Cannot find the requested UOM");
        }

        /// <summary>
        /// Copies a settings entry without a lookup, mapping its type text the same way as
        /// GetMeasure.
        /// </summary>
        public static Measure CreateMeasure(SettingsClasses.Measure m)
        {
            return new Measure(m.Name, String.Compare(m.TypeOfMeasure, "Mass", true) == 0 ? MeasureType.Mass : MeasureType.Volume, m.Singular, m.Plural, m.AbbreviationSingular, m.AbbreviationPlural, m.ConversionToBase);
        }

        public string Name { get; set; }
        public MeasureType TypeOfMeasure { get; set; }
        public string Singular { get; set; }
        public string Plural { get; set; }
        public string AbbreviationSingular { get; set; }
        public string AbbreviationPlural { get; set; }
        /// <summary>
        /// Multiplies an amount in this unit into the base unit; UOM.ConvertTo then divides by the
        /// target unit's factor.
        /// </summary>
        public decimal ConversionToBase { get; set; }
    }
}
