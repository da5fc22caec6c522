namespace SoftwareSubscription
{
	// Key types as DecodeSubscriptionKey reads them (1 = Trial, 5 = Normal); the capitalised names are
	// the ones InventoryManagement uses for the same types.
	public enum eSubscriptionType
	{
		Unknown,
		Trial,
		Normal,
		TRIAL = Trial,
		DEVELOPMENT_MODE = Normal,
		MixLogic = Normal
	}

	public enum eSubscriptionStatus
	{
		Unknown,
		Current,
		Expired,
		InvalidSubscriptionKey,
		SystemDateError,
		ACTIVE = Current
	}
}
