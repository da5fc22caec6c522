/*
 * Exposes UI settings as static properties: three permission flags fetched through the user
 * information delegate on every access, and a fixed gram number format.
 */
namespace MixLogic
{
  public class UISettings
  {
    private class Properties
    {
      /// <summary>
      /// N1 is the .NET numeric format with one decimal place, so 12.345 shows as 12.3.
      /// </summary>
      public string GramFormat = "N1";
    }
    private static Properties Property = new Properties();

    public UISettings()
    {
    }

    public static bool CanViewMixPrice
    {
      get
      {
        // Falls back to true when no user information delegate is set, so prices show by default;
        // the other two flags fall back to false.
        return ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().CanViewMixPrice : true;
      }
    }

    public static string GramFormat
    {
      get
      {
        return Property.GramFormat;
      }
    }

    public static bool SkipColorRts
    {
      get
      {
        return ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().SkipColorRTS : false;
      }
    }

    public static bool CanEditUsageResults
    {
      get
      {
        return ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().CanEditUsageResults : false;
      }
    }
  }
}
