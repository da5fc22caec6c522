namespace ConfigurationSettings
{
    public class Config
    {
        // The program configuration of a sales representative's install.
        public const Configuration.eProgramConfiguration Sales_Rep = Configuration.eProgramConfiguration.Sales_Rep;
    }
}
