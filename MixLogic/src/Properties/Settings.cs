/*
 * Exposes MixLogic's read-only application settings through one shared, thread-synchronized
 * instance. Each property reads its value by name from the ApplicationSettingsBase indexer and
 * casts it to the declared type. The properties cover the unit list, the scale options, the
 * migration endpoint and the internet check address.
 */
namespace MixLogic.Properties {

    /// <summary>
    /// MixLogic's application settings, as its callers read them. Values come from MixLogic.exe.config
    /// (applicationSettings/MixLogic.Properties.Settings), else from the defaults below.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Created once, when the type is initialised. The instance is wrapped by
        /// ApplicationSettingsBase.Synchronized, so several threads can read it through the same
        /// object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Every call returns that same synchronized instance. Code that builds its own Settings
        /// gets an object without the wrapper.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        // Same list as ScaleMixing's Measures setting.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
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
            // The default is one string: records are separated by semicolons and fields within a
            // record by commas as Key=Value pairs. In this default, Liter and Gram are the only
            // entries with a ConversionToBase of 1.0, and every entry has DatabaseId 0.
            get {
                // Application-scoped settings have no setter, so this value can only be changed in
                // the config file.
                return ((global::SettingsClasses.MeasureList)(this["Measures"]));
            }
        }

        // The scales a workstation can be set up with (settings page, legacy import by id).
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfScaleOption xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <ScaleOption><ScaleOptionId>S001</ScaleOptionId><Category>Scale</Category><Communications>Network</Communications><Description>PMA.NET network scale</Description><InterfaceClass>ScaleMixing</InterfaceClass><MaximumWeight>7500</MaximumWeight><Model>PMA.NET</Model><Params></Params></ScaleOption>
  <ScaleOption><ScaleOptionId>S007</ScaleOptionId><Category>Scale</Category><Communications>Serial</Communications><Description>Panda serial scale</Description><InterfaceClass>ScaleMixing</InterfaceClass><MaximumWeight>6000</MaximumWeight><Model>Panda</Model><Params>1</Params></ScaleOption>
  <ScaleOption><ScaleOptionId>S008</ScaleOptionId><Category>Scale</Category><Communications>Serial</Communications><Description>BBA serial scale</Description><InterfaceClass>ScaleMixing</InterfaceClass><MaximumWeight>6000</MaximumWeight><Model>BBA</Model><Params>1</Params></ScaleOption>
  <ScaleOption><ScaleOptionId>S010</ScaleOptionId><Category>Scale</Category><Communications>Serial</Communications><Description>EU-C serial scale</Description><InterfaceClass>ScaleMixing</InterfaceClass><MaximumWeight>6000</MaximumWeight><Model>EU-C</Model><Params>1</Params></ScaleOption>
</ArrayOfScaleOption>")]
        public global::System.Collections.Generic.List<global::SettingsClasses.ScaleOption> MixingScales {
            // Marked SettingsSerializeAs.Xml, so the default text is XML-deserialized into a List
            // of ScaleOption. The default holds four options, and any override in the config file
            // must use the same ArrayOfScaleOption shape.
            get {
                // The cast only succeeds if the stored value is already a List of ScaleOption.
                return ((global::System.Collections.Generic.List<global::SettingsClasses.ScaleOption>)(this["MixingScales"]));
            }
        }

        /// <summary>
        /// Paired with Migration_Port. The default of localhost points at the local machine.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string Migration_Server {
            get {
                return ((string)(this["Migration_Server"]));
            }
        }

        /// <summary>
        /// The default is written as the text "23005" and converted to an int when the setting is
        /// loaded.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("23005")]
        public int Migration_Port {
            get {
                // The indexer returns an object, so this cast unboxes the converted int.
                return ((int)(this["Migration_Port"]));
            }
        }

        /// <summary>The address Program.CheckForDatabaseUpdate pings to tell whether the internet can be reached.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8.8.8.8")]
        public string InternetCheckAddress {
            get {
                // The address is returned exactly as configured. Nothing here checks that it is a
                // valid host name or IP address.
                return ((string)(this["InternetCheckAddress"]));
            }
        }
    }
}
