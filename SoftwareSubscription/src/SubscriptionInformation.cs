/*
 * Holds process-wide subscription settings in one static Properties instance that Subscription
 * reads and writes, such as the trial flag and the switches for the legacy id search and the
 * server standing check. The static properties and the explicit ISubscriptionInformation members
 * read and write the same fields. A change made through an interface reference is therefore seen
 * by static callers, and the reverse.
 */
namespace SoftwareSubscription
{
	public class SubscriptionInformation : ApplicationIntegration.Subscription.ISubscriptionInformation
	{
		/// <summary>
		/// Defaults: the three switches are off, the prefix is empty, and IsTrialVersion is true
		/// until a key is decoded.
		/// </summary>
		private class Properties
		{
			public bool SearchForOldSystemId = false;
			public bool AllowMixLogicBusinessServer = false;
			public bool CheckAdminLogicForSubscriptionStatus = false;
			public string PrefixForSystemId = string.Empty;
			public bool IsTrialVersion = true;
			public string LiteVersionCustomerSolutionsNumber = "1-800-555-0100";
			public string FullVersionCustomerSolutionsNumber = "1-800-555-0101";
		}

		/// <summary>
		/// The single shared instance; its initializer repeats two of the field defaults.
		/// </summary>
		private static Properties Property = new Properties
		{
			IsTrialVersion = true,
			PrefixForSystemId = string.Empty
		};

		public static string PrefixForSystemId
		{
			get { return Property.PrefixForSystemId; }
			set { Property.PrefixForSystemId = value; }
		}
		public static bool CheckAdminLogicForSubscriptionStatus
		{
			get { return Property.CheckAdminLogicForSubscriptionStatus; }
			set { Property.CheckAdminLogicForSubscriptionStatus = value; }
		}
		public static string LiteVersionCustomerSolutionNumber
		{
			get { return Property.LiteVersionCustomerSolutionsNumber; }
			set { Property.LiteVersionCustomerSolutionsNumber = value; }
		}
		public static string FullVersionCustomerSolutionsNumber
		{
			get { return Property.FullVersionCustomerSolutionsNumber; }
			set { Property.FullVersionCustomerSolutionsNumber = value; }
		}
		/// <summary>
		/// Set by Subscription's constructor and by LoadSubscriptionInfo from the decoded key type;
		/// LoadSubscriptionInfo skips the server standing check while this is true.
		/// </summary>
		public static bool IsTrialVersion
		{
			get { return Property.IsTrialVersion; }
			set { Property.IsTrialVersion = value; }
		}
		/// <summary>
		/// When false, GetOldSystemId returns null without touching the registry, but it still
		/// writes the migration status file.
		/// </summary>
		public static bool SearchForOldSystemId
		{
			get { return Property.SearchForOldSystemId; }
			set { Property.SearchForOldSystemId = value; }
		}
		public static bool AllowMixLogicBusinessServer
		{
			get { return Property.AllowMixLogicBusinessServer; }
			set { Property.AllowMixLogicBusinessServer = value; }
		}

		string ApplicationIntegration.Subscription.ISubscriptionInformation.PrefixForSystemId
		{
			get { return Property.PrefixForSystemId; }
			set { Property.PrefixForSystemId = value; }
		}

		bool ApplicationIntegration.Subscription.ISubscriptionInformation.IsTrialVersion
		{
			get { return Property.IsTrialVersion; }
			set { Property.IsTrialVersion = value; }
		}

		bool ApplicationIntegration.Subscription.ISubscriptionInformation.AllowMixLogicBusinessServer
		{
			get { return Property.AllowMixLogicBusinessServer; }
			set { Property.AllowMixLogicBusinessServer = value; }
		}
	}
}
