namespace MVC.Actions {
    /// <summary>
    /// HandleStandardAction reacts only to these three ids. Any other id returns false.
    /// </summary>
    public class Standard {
        // Cancelled workflow.
        public const int CancelledWorkFlow = -1;

        // Navigate backwards to previous views
        public const int NavigateBack = -2;

        // Close all views, using a callback.
        public const int CloseAllWithCallback = -3;
    }
}
