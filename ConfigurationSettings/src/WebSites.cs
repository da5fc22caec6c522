namespace ConfigurationSettings
{
    /// <summary>
    /// Null until FilesAndFolders.ConfigureSettings copies the URLs passed to it.
    /// </summary>
    public class WebSites
    {
        /// <summary>
        /// base url for software update data  
        /// </summary>
        public static string UpdateSoftwareServerAddress { get; set; }

        /// <summary>
        /// base url for mixlogic database product update data
        /// </summary>
        public static string UpdateMixLogicDatabaseServerAddress { get; set; }

        /// <summary>
        /// base url for Extra documentation files
        /// </summary>
        public static string UpdateExtraDocumentationServerAddress { get; set; }

    }
}
