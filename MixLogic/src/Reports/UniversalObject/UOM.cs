/*
 * Pairs an amount with a Measure, then converts and formats it. Amounts move between measures
 * through their ConversionToBase factors, using the first matching entry in the settings' measure
 * list. Ratio and the display methods build on that, and ConvertTo and Ratio change the objects
 * they act on.
 */
using System;
using System.Collections.Generic;

namespace MixLogic.Reports.UniversalObject
{
    using Internationalization;

    class UOM
    {
        /// <summary>
        /// Returns one unit of the first settings entry named Liter in any case, or null when there
        /// is none.
        /// </summary>
        public static UOM CreateOneLiter()
        {
            using (new SoftwareCulture())
            {
                foreach (SettingsClasses.Measure m in (List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                {
                    if (String.Compare(m.Name, "Liter", true) == 0)
                    {
                        return new UOM(m.Name, 1.0M, Measure.CreateMeasure(m));
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Throws through GetMeasure when no settings entry matches the name.
        /// </summary>
        public static UOM CreateAUOM(decimal unit, string measure, Measure.MeasureType type)
        {
            UOM u = new UOM();
            u.Units = unit;
            u.Measure = Measure.GetMeasure(measure, type);
            return u;
        }

        /// <summary>
        /// Builds one unit of the given measure by looking it up again by its singular name.
        /// </summary>
        public static UOM CreateAUOM(Measure measure)
        {
            return CreateAUOM(1.0M, measure.Singular, Measure.MeasureType.Volume);
        }

        public static UOM CreateAUOM(decimal unit, string measure)
        {
            return UOM.CreateAUOM(unit, measure, Measure.MeasureType.Volume);
        }

        public UOM()
        {
        }

        public UOM(string name, decimal units, Measure measure)
        {
            this.Name = name;
            this.Units = units;
            this.Measure = measure;
        }

        public string Name { get; set; }
        public decimal Units { get; set; }
        public Measure Measure { get; set; }

        /// <summary>
        /// An empty name means liter. With no current Measure, a Liter entry of the requested type
        /// is assigned first, so bare units are read as liters before converting.
        /// </summary>
        public void ConvertTo(string name, Measure.MeasureType type)
        {
            string mt = string.Empty;

            switch (type)
            {
                case Measure.MeasureType.Mass:
                    mt = "Mass";
                    break;
                case Measure.MeasureType.Volume:
                    mt = "Volume";
                    break;
            }

            if (name == "")
                name = "liter";

            if ((this.Measure == null))
            {
                using (new SoftwareCulture())
                {
                    foreach (SettingsClasses.Measure m in (List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                    {
                        if ((String.Compare(m.Name, "Liter", true) == 0) || (String.Compare(m.Singular, "Liter", true) == 0))
                        {

                            if (String.Compare(m.TypeOfMeasure, mt, true) == 0)
                            {
                                this.Measure = Measure.CreateMeasure(m);
                                break;
                            }
                        }
                    }
                }
            }

            using (new SoftwareCulture())
            {
                foreach (SettingsClasses.Measure m in (List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                {
                    // The first matching entry of the requested type is used and the loop stops.
                    // The name is matched on name, singular or
                    // singular abbreviation. No match leaves the units unchanged.
                    if ((String.Compare(name, m.Name, true) == 0) || (String.Compare(name, m.Singular, true) == 0) || (String.Compare(name, m.AbbreviationSingular, true) == 0))
                    {
                        if ((mt != string.Empty) && (String.Compare(m.TypeOfMeasure, mt, true) != 0))
                            continue;

                        // Goes through the base unit, units times old factor divided by new
                        // factor: 2 units with factor 1000 converted to a factor-1 measure become
                        // 2 × 1000 / 1 = 2000.
                        decimal orig = this.Units * this.Measure.ConversionToBase;
                        decimal newUnits = orig / m.ConversionToBase;

                        this.Units = newUnits;
                        this.Measure = Measure.CreateMeasure(m);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Converts u2 in place to u1's measure, then divides. For u1 = 500 of a factor-1 measure
        /// and u2 = 1 of a factor-1000 measure, u2 becomes 1000 and the result is 0.5. Different
        /// types or a zero u2 give 0.
        /// </summary>
        public static decimal Ratio(UOM u1, UOM u2)
        {
            if ((u1.Measure.TypeOfMeasure == u2.Measure.TypeOfMeasure) && (u2.Units != 0))
            {
                u2.ConvertTo(u1.Measure.Name, u2.Measure.TypeOfMeasure);
                return u1.Units / u2.Units;
            }
            else
            {
                return 0.0M;
            }
        }

        /// <summary>
        /// Units in the given format, a space, then the full or abbreviated measure name.
        /// </summary>
        public string Display(string format, bool abbreviated)
        {
            string display = this.Units.ToString(format) + " " + (string)(trx)(abbreviated ? this.DisplayABBMeasure() : this.DisplayMeasure());
            return display;
        }

        public string Display(string format)
        {
            return this.Display(format, false);
        }

        /// <summary>
        /// Goes through ModifiedDisplay with the N2 format, which adds group separators, unlike
        /// Display(format).
        /// </summary>
        public string Display()
        {
            return this.ModifiedDisplay(1.0M, false);
        }

        public string Display(bool abbreviated)
        {
            return this.ModifiedDisplay(1.0M, abbreviated);
        }

        /// <summary>
        /// Scales only the printed number, e.g. multiplier 2 on 1.5 units prints '3.00'; singular
        /// or plural still follows the unscaled units.
        /// </summary>
        public string ModifiedDisplay(decimal multiplyer, bool abbreviated)
        {
            string d = ((multiplyer * this.Units).ToString("N2"));
            string display = d + " " + (string)(trx)(abbreviated ? this.DisplayABBMeasure() : this.DisplayMeasure());
            return display;
        }

        /// <summary>
        /// Empty when no measure is set; singular only for exactly 1, so 1.00 is singular while 0
        /// and 2 are plural.
        /// </summary>
        public string DisplayMeasure()
        {
            if ((this.Measure == null))
                return "";
            else if (this.Units == 1)
                return this.Measure.Singular;
            else
                return this.Measure.Plural;
        }

        /// <summary>
        /// Same singular rule using abbreviations, but it reads Measure without a null check, so a
        /// Measure must be set.
        /// </summary>
        public string DisplayABBMeasure()
        {
            if (this.Units == 1)
                return this.Measure.AbbreviationSingular;
            else
                return this.Measure.AbbreviationPlural;
        }
    }
}
