/*
 * Holds the fixed display text the inventory screens show and compare against. Most public status
 * properties return a private English constant from the region below, so each wording lives in one
 * place. Each plural property builds a fresh, ordered array of those values. The Get... methods
 * turn a display string back into a nested enum by comparing it without regard to case, and they
 * fall back to a default when nothing matches. The message constants are used as written; one of
 * them carries a {0} placeholder.
 */
namespace InventoryManagement
{
    public class GlobalStrings
    {
        // Business Server strings
        public const string MBS_TITLE = "MixLogic Business Server";
        public const string MBS_MSG_WANT_TO_DISCONNECT = "Are you sure you want to disconnect to the business server?";
        /// <summary>
        /// The {0} placeholder has to be filled through String.Format or a similar call; if this
        /// text is shown directly, the braces appear literally.
        /// </summary>
        public const string MBS_MSG_CONNECTED_TO_MBS_IP_HOSTNAME = "Connected to the MixLogic Business Server ({0}).";
        public const string MBS_MSG_A_CONNECTION_MADE_TO_MBS = "A connection has been successfully made to the MixLogic Business Server.";
        public const string MBS_MSG_UNABLE_CONNECT_TO_MBS = "Unable to connect to the MixLogic Business Server.";
        public const string MBS_MSG_COULD_NOT_BE_MADE_TO_MBS = "A connection could not be made to the MixLogic Business Server. Please check your ip address / network name along with the firewall settings on the server. You may need to open ports 23001 and 23002 on your firewall where the MixLogic Business Server is installed.";
        public const string MBS_MSG_NO_LONGER_CONNECTED_TO_MBS = "No longer connected to the MixLogic Business Server.";
        public const string MBS_MSG_YOU_ARE_NO_LONGER_CONNECTED_TO_MBS = "You are no longer connected to the MixLogic Business Server.";
        public const string MBS_MSG_CONT_WITHOUT_CONNECTING_TO_MBS = "Do you wish to continue without connecting to the MixLogic Business Server?";
        public const string MBS_MSG_EXIT_MIXLOGC_APP_AND_RELAUNCH = "The MixLogic application will be exited and you should launch again.";
        public const string MBS_MSG_INIT_DB_IMPORT_PRODUCTS = "Initialize database, import products, etc.";

        /// <summary>
        /// Unlike the status properties, this is a const, so any other assembly that references it
        /// keeps the value it was compiled with until it is rebuilt.
        /// </summary>
        public const string DEFAULT_PRODUCT_CATEGORY = "Ancillary Product";
        /// <summary>
        /// The status text is exposed through static properties over private constants rather than
        /// as public constants, so callers read the value at run time instead of inlining it.
        /// </summary>
        public static string JobStatus_InProgress { get { return English_JobStatus_InProgress; } }
        public static string JobStatus_Completed { get { return English_JobStatus_Completed; } }
        /// <summary>
        /// Builds a new array on every read, so a caller may sort or change it without affecting
        /// other callers. The order of the items is the order of this initializer.
        /// </summary>
        public static string[] JobStatuses
        {
            get
            {
                return new string[]
                {
                    JobStatus_InProgress,
                    JobStatus_Completed
                };
            }
        }
        public static string InventoryItemStatus_Active { get { return English_InventoryItemStatus_Active; } }
        /// <summary>
        /// This text is "In Active", with a space, while ProductStatus_InActive and
        /// EmployeeStatus_Inactive are "Inactive". The inventory-item strings therefore won't match
        /// the product or employee ones in a comparison.
        /// </summary>
        public static string InventoryItemStatus_InActive { get { return English_InventoryItemStatus_InActive; } }
        public static string[] InventoryItemStatuses
        {
            get
            {
                return new string[]
                {
                    InventoryItemStatus_Active,
                    InventoryItemStatus_InActive,
                };
            }
        }
        public static string PurchaseOrderStatus_Draft { get { return English_PurchaseOrderStatus_Draft; } }
        public static string PurchaseOrderStatus_Submitted { get { return English_PurchaseOrderStatus_Submitted; } }
        public static string PurchaseOrderStatus_Received { get { return English_PurchaseOrderStatus_Received; } }
        public static string PurchaseOrderStatus_Backordered { get { return English_PurchaseOrderStatus_Backordered; } }
        public static string PurchaseOrderStatus_BackOrderReceived { get { return English_PurchaseOrderStatus_BackOrderReceived; } }
        public static string PurchaseOrderStatus_Confirmed { get { return English_PurchaseOrderStatus_Confirmed; } }
        public static string PurchaseOrderStatus_Cancelled { get { return English_PurchaseOrderStatus_Cancelled; } }
        /// <summary>
        /// Tests each known status in turn with a case-insensitive compare, so "received" or
        /// "RECEIVED" both map to Received. Whole strings are compared, so "Back Ordered" and "Back
        /// Order Received" never match each other. Null never compares equal to these non-null
        /// values. Null or unrecognised text such as "Pending" drops through to Draft, so the
        /// result never signals that parsing failed.
        /// </summary>
        public static ePurchaseOrderStatus GetPurchaseOrderStatus(string status)
        {
            if (0 == string.Compare(status, PurchaseOrderStatus_Draft, true))
            {
                return ePurchaseOrderStatus.Draft;
            }
            if (0 == string.Compare(status, PurchaseOrderStatus_Submitted, true))
            {
                return ePurchaseOrderStatus.Submitted;
            }
            if (0 == string.Compare(status, PurchaseOrderStatus_Received, true))
            {
                return ePurchaseOrderStatus.Received;
            }
            if (0 == string.Compare(status, PurchaseOrderStatus_Backordered, true))
            {
                return ePurchaseOrderStatus.Backordered;
            }
            if (0 == string.Compare(status, PurchaseOrderStatus_BackOrderReceived, true))
            {
                return ePurchaseOrderStatus.BackOrderReceived;
            }
            if (0 == string.Compare(status, PurchaseOrderStatus_Confirmed, true))
            {
                return ePurchaseOrderStatus.Confirmed;
            }
            if (0 == string.Compare(status, PurchaseOrderStatus_Cancelled, true))
            {
                return ePurchaseOrderStatus.Cancelled;
            }

            // This is the default for anything unmatched, so a Draft result can't be told apart
            // from a bad input.
            return ePurchaseOrderStatus.Draft;
        }
        /// <summary>
        /// The array order differs from the enum order: Confirmed is third here, while the enum
        /// value Received is 2 and Confirmed is 5. An index into this array is therefore not the
        /// enum value.
        /// </summary>
        public static string[] PurchaseOrderStatuses
        {
            get
            {
                return new string[]
                {
                    PurchaseOrderStatus_Draft,
                    PurchaseOrderStatus_Submitted,
                    PurchaseOrderStatus_Confirmed,
                    PurchaseOrderStatus_Backordered,
                    PurchaseOrderStatus_Received,
                    PurchaseOrderStatus_BackOrderReceived,
                    PurchaseOrderStatus_Cancelled,
                };
            }
        }

        /// <summary>
        /// The audit strings "Draft", "Submitted" and "Cancelled" equal the purchase-order ones.
        /// The same text maps to a different enum type depending on which Get... method is called.
        /// </summary>
        public static string AuditStatus_Draft { get { return English_AuditStatus_Draft; } }
        public static string AuditStatus_Submitted { get { return English_AuditStatus_Submitted; } }
        public static string AuditStatus_Posted { get { return English_AuditStatus_Posted; } }
        public static string AuditStatus_Cancelled { get { return English_AuditStatus_Cancelled; } }
        /// <summary>
        /// Uses the same case-insensitive, first-match approach as GetPurchaseOrderStatus, and
        /// falls back to Draft when nothing matches.
        /// </summary>
        public static eAuditStatus GetAuditStatus(string status)
        {
            if (0 == string.Compare(status, AuditStatus_Draft, true))
            {
                return eAuditStatus.Draft;
            }
            if (0 == string.Compare(status, AuditStatus_Submitted, true))
            {
                return eAuditStatus.Submitted;
            }
            if (0 == string.Compare(status, AuditStatus_Posted, true))
            {
                return eAuditStatus.Posted;
            }
            if (0 == string.Compare(status, AuditStatus_Cancelled, true))
            {
                return eAuditStatus.Cancelled;
            }

            return eAuditStatus.Draft;
        }
        /// <summary>
        /// Unlike PurchaseOrderStatuses, this array lists the values in the same order as
        /// eAuditStatus, so index 2 is Posted in both.
        /// </summary>
        public static string[] AuditStatuses
        {
            get
            {
                return new string[]
                {
                    AuditStatus_Draft,
                    AuditStatus_Submitted,
                    AuditStatus_Posted,
                    AuditStatus_Cancelled,
                };
            }
        }

        /// <summary>
        /// The back-order choices are exposed only as text; there is no Get... method here that
        /// turns them into an enum.
        /// </summary>
        public static string BackOrderMethod_PromptForBackOrder { get { return English_BackOrderMethod_PromptForBackOrder; } }
        public static string BackOrderMethod_AlwaysBackOrder { get { return English_BackOrderMethod_AlwaysBackOrder; } }
        public static string BackOrderMethod_NeverBackOrder { get { return English_BackOrderMethod_NeverBackOrder; } }
        public static string[] BackOrderMethods
        {
            get
            {
                return new string[]
                {
                    BackOrderMethod_PromptForBackOrder,
                    BackOrderMethod_AlwaysBackOrder,
                    BackOrderMethod_NeverBackOrder,
                };
            }
        }
        public static string ProductStatus_Active { get { return English_ProductStatus_Active; } }
        public static string ProductStatus_InActive { get { return English_ProductStatus_InActive; } }
        public static string[] ProductStatuses
        {
            get
            {
                return new string[]
                {
                    ProductStatus_Active,
                    ProductStatus_InActive,
                };
            }
        }

        public static string EmployeeType_Standard { get { return English_EmployeeType_Standard; } }
        public static string EmployeeType_Manager { get { return English_EmployeeType_Manager; } }
        public static string EmployeeType_Administrator { get { return English_EmployeeType_Administrator; } }

        public static string[] EmployeeTypes
        {
            get
            {
                return new string[]
                {
                    EmployeeType_Standard,
                    EmployeeType_Manager,
                    EmployeeType_Administrator,
                };
            }
        }

        public static string EmployeeStatus_Active { get { return English_EmployeeStatus_Active; } }
        public static string EmployeeStatus_Inactive { get { return English_EmployeeStatus_Inactive; } }

        public static string[] EmployeeStatuses
        {
            get
            {
                return new string[]
                {
                    EmployeeStatus_Active,
                    EmployeeStatus_Inactive,
                };
            }
        }

        /// <summary>
        /// The scanner operations, like the back-order methods, are returned as display text only.
        /// </summary>
        public static string ScannerOp_AddToOrder { get { return English_ScannerOp_AddToOrder; } }
        public static string ScannerOp_ReceiveOne { get { return English_ScannerOp_ReceiveOne; } }
        public static string ScannerOp_ReceiveAll { get { return English_ScannerOp_ReceiveAll; } }
        public static string[] ScannerOps
        {
            get
            {
                return new string[]
                {
                    ScannerOp_AddToOrder,
                    ScannerOp_ReceiveOne,
                    ScannerOp_ReceiveAll,
                };
            }
        }
        /// <summary>
        /// This property reads English_SubmitToPerfection, the one method constant that does not
        /// follow the English_PurchaseOrderMethod_ naming pattern.
        /// </summary>
        public static string PurchaseOrderMethod_SubmitToPerfection { get { return English_SubmitToPerfection; } }
        public static string PurchaseOrderMethod_Email { get { return English_PurchaseOrderMethod_Email; } }
        public static string PurchaseOrderMethod_Print { get { return English_PurchaseOrderMethod_Print; } }
        public static string PurchaseOrderMethod_NoAction { get { return English_PurchaseOrderMethod_NoAction; } }
        /// <summary>
        /// The numeric values follow declaration order: Email = 0, Print = 1, NoAction = 2 and
        /// SubmitToPerfection = 3. This differs from the order of the PurchaseOrderMethods list,
        /// where Print comes first.
        /// </summary>
        public enum ePurchaseOrderMethod
        {
            Email,
            Print,
            NoAction,
            SubmitToPerfection,
        }
        /// <summary>
        /// Matches the text without regard to case and falls back to NoAction. It still recognises
        /// the electronic-order text even when PurchaseOrderMethods leaves that option out.
        /// </summary>
        public static ePurchaseOrderMethod GetPurchaseOrderMethod(string method)
        {
            if (0 == string.Compare(method, PurchaseOrderMethod_Email, true))
            {
                return ePurchaseOrderMethod.Email;
            }
            if (0 == string.Compare(method, PurchaseOrderMethod_Print, true))
            {
                return ePurchaseOrderMethod.Print;
            }
            if (0 == string.Compare(method, PurchaseOrderMethod_NoAction, true))
            {
                return ePurchaseOrderMethod.NoAction;
            }
            if (0 == string.Compare(method, PurchaseOrderMethod_SubmitToPerfection, true))
            {
                return ePurchaseOrderMethod.SubmitToPerfection;
            }

            return ePurchaseOrderMethod.NoAction;
        }
        public static string[] PurchaseOrderMethods
        {
            get
            {
                // File.Exists with a bare file name resolves it against the current working
                // directory, and the check runs on every read. With the file present, four methods
                // are returned with the electronic option third; without it, three are returned.
                // In both cases Print is first and NoAction last.
                if (System.IO.File.Exists("AllowPerfection_Yes.txt"))
                {
                    return new string[]
                {
                    PurchaseOrderMethod_Print,
                    PurchaseOrderMethod_Email,
                    PurchaseOrderMethod_SubmitToPerfection,
                    PurchaseOrderMethod_NoAction,
                };
                }
                else
                {
                    return new string[]
                {
                    PurchaseOrderMethod_Print,
                    PurchaseOrderMethod_Email,
                    PurchaseOrderMethod_NoAction,
                };
                }
            }
        }

        #region translated english strings
        /// <summary>
        /// These constants are private, so the public properties above are the only way to read
        /// them.
        /// </summary>
        private const string English_JobStatus_InProgress = "In Progress";
        private const string English_JobStatus_Completed = "Complete";

        private const string English_InventoryItemStatus_Active = "Active";
        private const string English_InventoryItemStatus_InActive = "In Active";

        private const string English_PurchaseOrderStatus_Draft = "Draft";
        private const string English_PurchaseOrderStatus_Submitted = "Submitted";
        private const string English_PurchaseOrderStatus_Received = "Received";
        private const string English_PurchaseOrderStatus_Backordered = "Back Ordered";
        private const string English_PurchaseOrderStatus_BackOrderReceived = "Back Order Received";
        private const string English_PurchaseOrderStatus_Confirmed = "Confirmed";
        private const string English_PurchaseOrderStatus_Cancelled = "Cancelled";

        private const string English_AuditStatus_Draft = "Draft";
        private const string English_AuditStatus_Submitted = "Submitted";
        private const string English_AuditStatus_Posted = "Posted";
        private const string English_AuditStatus_Cancelled = "Cancelled";

        private const string English_BackOrderMethod_PromptForBackOrder = "Prompt for Back Order";
        private const string English_BackOrderMethod_AlwaysBackOrder = "Always Back Order";
        private const string English_BackOrderMethod_NeverBackOrder = "Never Back Order";

        private const string English_ProductStatus_Active = "Active";
        private const string English_ProductStatus_InActive = "Inactive";

        private const string English_EmployeeType_Standard = "Standard";
        private const string English_EmployeeType_Manager = "Manager";
        private const string English_EmployeeType_Administrator = "Administrator";

        private const string English_EmployeeStatus_Active = "Active";
        private const string English_EmployeeStatus_Inactive = "Inactive";

        private const string English_ScannerOp_AddToOrder = "Add to Order";
        private const string English_ScannerOp_ReceiveOne = "Receive One";
        private const string English_ScannerOp_ReceiveAll = "Receive All";

        private const string English_SubmitToPerfection = "EPO (Electronic Purchase Order)";
        private const string English_PurchaseOrderMethod_Email = "Email";
        private const string English_PurchaseOrderMethod_Print = "Print";
        private const string English_PurchaseOrderMethod_NoAction = "No Default Action";
        #endregion
        /// <summary>
        /// The numeric values follow declaration order, from Draft = 0 to Cancelled = 6.
        /// </summary>
        public enum ePurchaseOrderStatus
        {
            Draft,
            Submitted,
            Received,
            Backordered,
            BackOrderReceived,
            Confirmed,
            Cancelled,
        }
        public enum eAuditStatus
        {
            Draft,
            Submitted,
            Posted,
            Cancelled,
        }
    }
}
