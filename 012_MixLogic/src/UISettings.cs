namespace MixLogic
{
  public class UISettings
  {
    private class Properties
    {
      public string GramFormat = "N1";
    }
    private static Properties Property = new Properties();

    public UISettings()
    {
    }

    /// <summary>
    /// When no user-information provider is registered, prices are shown by default.
    /// </summary>
    public static bool CanViewMixPrice
    {
      get
      {
        bool canViewMixPrice = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().CanViewMixPrice : true;
        return canViewMixPrice;
      }
    }

    public static string GramFormat
    {
      get
      {
        return Property.GramFormat;
      }
    }

    /// <summary>
    /// When no provider is registered, color RTS is not skipped.
    /// </summary>
    public static bool SkipColorRts
    {
      get
      {
        bool getSkipColorRts = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().SkipColorRTS : false;
        return getSkipColorRts;
      }
    }

    /// <summary>
    /// When no provider is registered, usage results are read-only.
    /// </summary>
    public static bool CanEditUsageResults
    {
      get
      {
        bool canEdit = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().CanEditUsageResults : false;
        return canEdit;
      }
    }
  }
}
