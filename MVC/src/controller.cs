using System;
using MVC.Actions;

namespace MVC {
    /// <summary>
    /// Runs one screen's workflow. HandleStandardAction records how it ended in Status, and
    /// ProcessStandardStatus later closes or reshows the View based on that record.
    /// </summary>
    public class Controller: IController {
        // Controller status
        private ControllerStatus m_Status = new ControllerStatus();


        private IView m_View = null;
        private IModel m_Model = null;

        // Result
        public object Result {
            get;
            set;
        }

        // Access to the View. Normally read only, but can be set by
        // the VDM if it wants.
        // The Controller listens to events in the view
        // and manipulates the properties.
        public IView View {
            set => m_View = value;
            get => m_View;
        }


        // Access to the Model. This can be read only for most models, but some Controllers
        // need to take a copy of the model, as old values in the original might be used.
        // Controllers typesically listen to changes in the model (data changed)
        // and update the view. Only models that must take a copy would use a Read/write
        // model.
        public IModel Model { 
            set => m_Model = value;
            get => m_Model;
        }

        // Status
        public ControllerStatus Status {
            set => m_Status = value;
            get => m_Status;
        }


        // Generic Processing of actions.
        public bool HandleStandardAction(int ActionId) {


            // Standard actions count only while no outcome is recorded. After that, a second
            // cancel or back returns false and does not close the view again.
            if (Status.WorkFlowStatus == ControllerStatus.eStatus.NoStatus) {

                switch (ActionId) {

                    // Cancel
                    case Standard.CancelledWorkFlow:
                        // The status is set before CloseView, so code that runs on close already
                        // sees the outcome.
                        Status.WorkFlowStatus = ControllerStatus.eStatus.CancelledWorkFlow;
                        View.CloseView();
                        return true;

                    // Navigate Back
                    case Standard.NavigateBack:
                        Status.WorkFlowStatus = ControllerStatus.eStatus.NavigateBack;
                        // ActionData must hold a boxed int, the number of screens to step back.
                        // Null or any other type makes this cast throw.
                        Status.NavigateBackCount = (int)(View.ActionData);
                        View.CloseView();
                        return true;

                    // Close all views, callback.
                    case Standard.CloseAllWithCallback:
                        Status.WorkFlowStatus = ControllerStatus.eStatus.CloseAllWithCallback;
                        View.CloseView();
                        return true;
                }

            }

            return false;
        }

        // Generic processing of standard statuses
        public bool ProcessStandardStatus() {
            // With no view there is nothing to close or show, so this counts as handled.
            if (View == null) {
                // Succeeded,
                return true;
            }

            // Get status.
            ControllerStatus.eStatus CurrStatus = Status.WorkFlowStatus;

            // Don't reset status until we return from a view.

            // Handle the status
            switch (CurrStatus) {

                // Typically when user has not taken action but wants to exit 
                // the view.
                case ControllerStatus.eStatus.NoStatus:
                    View.CloseView();
                    return true;

                case ControllerStatus.eStatus.NoResults:
                    View.CloseView();
                    return true;

                case ControllerStatus.eStatus.CancelledWorkFlow:
                    // finish the workflow.
                    View.CloseView();
                    return true;

                case ControllerStatus.eStatus.NavigateBack:
                    // Each call on the same Status takes one off the count and closes. At zero the
                    // screen reshows itself and clears the status. Example: a count of 2 closes
                    // twice, then the third call shows.
                    if (Status.NavigateBackCount == 0) {
                        // Continue.
                        Status.WorkFlowStatus = ControllerStatus.eStatus.NoStatus;
                        View.ShowView();
                        return true;
                    } else {
                        // Still going back.
                        Status.NavigateBackCount--;
                        View.CloseView();
                        return true;
                    }

                case ControllerStatus.eStatus.CompletedWorkFlow:
                    View.CloseView();
                    return true;

                case ControllerStatus.eStatus.CloseAllWithCallback:
                    View.CloseView();
                    return true;
            }


            // CompletedWorkFlowWithActionCode is not handled here and returns false, leaving it to
            // the caller.
            return false;
        }



        // Sudden ending of the code.
        protected void UnknownActionId(int id) {
            // Helpers for derived controllers to stop on an action id or status they cannot
            // handle.
            throw new Exception(string.Format("Unhandled action id {0} in {1}.", id, GetType().Name));
        }

        protected void UnknownWorkFlowStatus(ControllerStatus.eStatus Status) {
            throw new Exception(string.Format("Unexpected workflow status {0} in {1}.", Status.ToString(), GetType().Name));
        }


    }

}
