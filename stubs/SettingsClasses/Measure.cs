// Stands in for the maker's SettingsClasses library: units of measure, held in program settings as
// "Name=Value,...;Name=Value,..." (one measure per ';', the default string of ScaleMixing's Settings).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace SettingsClasses
{
    public class Measure
    {
        public int DatabaseId { get; set; }
        public string Name { get; set; }
        public string TypeOfMeasure { get; set; }
        public string Singular { get; set; }
        public string Plural { get; set; }
        public string AbbreviationSingular { get; set; }
        public string AbbreviationPlural { get; set; }
        public decimal ConversionToBase { get; set; }
    }

    [TypeConverter(typeof(MeasureListConverter))]
    public class MeasureList : List<Measure>
    {
    }

    public class MeasureListConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            MeasureList list = new MeasureList();
            foreach (string text in ((string)value).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Measure measure = new Measure();
                foreach (string field in text.Split(','))
                {
                    string[] pair = field.Split(new[] { '=' }, 2);
                    string v = pair[1].Trim();
                    switch (pair[0].Trim())
                    {
                        case "DatabaseId": measure.DatabaseId = int.Parse(v, CultureInfo.InvariantCulture); break;
                        case "Name": measure.Name = v; break;
                        case "TypeOfMeasure": measure.TypeOfMeasure = v; break;
                        case "Singular": measure.Singular = v; break;
                        case "Plural": measure.Plural = v; break;
                        case "AbbreviationSingular": measure.AbbreviationSingular = v; break;
                        case "AbbreviationPlural": measure.AbbreviationPlural = v; break;
                        case "ConversionToBase": measure.ConversionToBase = decimal.Parse(v, CultureInfo.InvariantCulture); break;
                    }
                }
                list.Add(measure);
            }
            return list;
        }
    }
}
