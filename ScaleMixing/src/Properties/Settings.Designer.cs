namespace ScaleMixing.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.8.0." +
        "0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DatabaseId=0,Name=Gallon,TypeOfMeasure=Volume,Singular=Gallon,Plural=Gallons,A" +
            "bbreviationSingular=gal,AbbreviationPlural=gals,ConversionToBase=3.78541;Database" +
            "Id=0,Name=Liter,TypeOfMeasure=Volume,Singular=Liter,Plural=Liters,AbbreviationSi" +
            "ngular=l,AbbreviationPlural=l,ConversionToBase=1.0;DatabaseId=0,Name=Quart,TypeO" +
            "fMeasure=Volume,Singular=Quart,Plural=Quarts,AbbreviationSingular=qt,Abbreviatio" +
            "nPlural=qts,ConversionToBase=0.946353;DatabaseId=0,Name=Gram,TypeOfMeasure=Mass," +
            "Singular=Gram,Plural=Grams,AbbreviationSingular=g,AbbreviationPlural=g,Conversio" +
            "nToBase=1.0;DatabaseId=0,Name=Ounce,TypeOfMeasure=Volume,Singular=Ounce,Plural=Ou" +
            "nces,AbbreviationSingular=oz,AbbreviationPlural=ozs,ConversionToBase=0.0295735;Da" +
            "tabaseId=0,Name=Milliliter,TypeOfMeasure=Volume,Singular=Milliliter,Plural=Millil" +
            "iters,AbbreviationSingular=mL,AbbreviationPlural=mL,ConversionToBase=0.001;Databa" +
            "seId=0,Name=Pound,TypeOfMeasure=Mass,Singular=Pound,Plural=Pounds,AbbreviationSin" +
            "gular=lb,AbbreviationPlural=lbs,ConversionToBase=453.59237;DatabaseId=0,Name=Kilo" +
            "gram,TypeOfMeasure=Mass,Singular=Kilogram,Plural=Kilograms,AbbreviationSingular=k" +
            "g,AbbreviationPlural=kg,ConversionToBase=1000.0;DatabaseId=0,Name=Pint,TypeOfMeas" +
            "ure=Volume,Singular=Pint,Plural=Pints,AbbreviationSingular=pt,AbbreviationPlural" +
            "=pts,ConversionToBase=0.473176")]
        public global::SettingsClasses.MeasureList Measures {
            get {
                return ((global::SettingsClasses.MeasureList)(this["Measures"]));
            }
        }
    }
}
