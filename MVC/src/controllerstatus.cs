using System.Collections;

namespace MVC {
    // Status of the controllers this is used to pass information back from the controller to the code
    // managing the workflow. It can be expanded upon if needed.
    public class ControllerStatus {

        /// <summary>
        /// Records one outcome per workflow. NoStatus means nothing has happened yet.
        /// </summary>
        public enum eStatus {
            CancelledWorkFlow,
            CompletedWorkFlow,
            CompletedWorkFlowWithActionCode,
            NoResults,
            NoStatus,
            CloseAllWithCallback,
            NavigateBack,

            // Names callers use for the outcomes above.
            Next = CompletedWorkFlow, Done = CompletedWorkFlow, Success = CompletedWorkFlow, SUCCESS = CompletedWorkFlow,
            Successful = CompletedWorkFlow, Continue = CompletedWorkFlow, ActionComplete = CompletedWorkFlow,
            FinishWorkFlow = CompletedWorkFlow, Close = CompletedWorkFlow, TaskOk = CompletedWorkFlow,
            Finished = CompletedWorkFlow, Finish = CompletedWorkFlow, WorkFlowCompletionSuccess = CompletedWorkFlow,
            Cancel = CancelledWorkFlow, Cancelled = CancelledWorkFlow, Failed = CancelledWorkFlow, Stop = CancelledWorkFlow,
            Back = NavigateBack, BackUp = NavigateBack, Previous = NavigateBack, CancelAll = NavigateBack,
            ContinueWithOutError = NavigateBack,
            Exit = CloseAllWithCallback, Print = CloseAllWithCallback, eExitAppNow = CloseAllWithCallback,
            WorkFlowProcessing = NoStatus
        }

        // Action codes that a callee leaves in ActionCode, and action ids the ratio selector handles.
        public enum Actions {
            ConversionRatioDefault = 2,
            EditDefault = 3,
            RemoveDefault = 4,
            EditConversionRatioSelected = 13
        }

        public delegate void CallbackFunction();

        // Optional callback. Typically used for things that affect the whole site, like change
        // theme.
        public CallbackFunction Callback {
            get; set;
        }

        // If we navigate back several screens, this tells us when we have reached the right one.
        public int NavigateBackCount {
            // Screens still to close before one is reshown. Zero means this screen is the target.
            get; set;
        }

        // Result, this can be ANYTHING or nothing.
        public object Result {
            get;
            set;
        }

        // Status, show what happened during the controllers activity.
        public eStatus WorkFlowStatus {
            get;
            set;
        }

        // This is used if an action method must somehow communicate with the calling code
        // that isn't covered by anything else. It's more likely to be used if the calling
        // method is generic (say for finding a list of items in something).
        public int ActionCode {
            get;
            set;
        }


        // empty, user can add anything they need.
        public Hashtable ExtraStatusInformation = new Hashtable();

        public ControllerStatus() {
            // Needed because the enum's default value is CancelledWorkFlow, not NoStatus.
            WorkFlowStatus = eStatus.NoStatus;
        }


    }
}
