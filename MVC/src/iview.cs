namespace MVC {
    // Interface for the Views in the MVC Paradigm

    public interface IView {

        // Red/wite access to the data item. This form of data can be passed in cases where the
        // controller can't be relied on to provide the data. The action data may include the item
        // passed in by the controller, but there's no guarantee. use this object AND the set / get
        // properties at the bottom of this interface to get unambiguous data for view.

        object ActionData {
            // For the NavigateBack action, this must hold an int screen count before OnAction is
            // raised, because the Controller casts it directly.
            set;
            get;
        }


        // Navigation Title
        string NavigationTitle {
            get;
        }

        // Pass access to overall model
        IBindingSource BindingSource1 {
            set;
            get;
        }

        IBindingSource BindingSource2 {
            set;
            get;
        }

        IBindingSource BindingSource3 {
            set;
            get;
        }


        // Events: User Actions
        // OnAction: user issues action, say they press a button.
        event ActionEventHandler OnAction;

        // OnSelectionChanged: User has highlighted a different item.
        event SelectionChangedEventHandler OnSelectionChanged;


        // Events: change in view status.
        // OnUpdateViewState: Allow controller to decide if the view's update to current state.
        event UpdateViewStateEventHandler OnUpdateViewState;

        // OnViewShown:
        //    Allows the controller code to process any data that needs to be
        //    displayed, normally the BindingSource is already update at this point.
        event ViewShown OnViewShown;


        // Communication between controller and view.
        void ShowMessage(string title, string description, string text);
        /// <summary>
        /// The view shows its own message when a search or list has nothing to show.
        /// </summary>
        void ShowMessageNoResults();


        // Updated 9/1/2018 - call explicitly.
        void RefreshBindingSource1();
        /// <summary>
        /// Refreshes are not automatic, so the controller calls these after changing bound data.
        /// </summary>
        void RefreshBindingSource2();
        void RefreshBindingSource3();


        // View commands.
        void CloseView();
        void HideView();
        /// <summary>
        /// Used when navigating back reaches its target screen, to reshow it.
        /// </summary>
        void ShowView();

        // Properties
        bool IsVisible();


        // Display an adjusted view.
        void ViewAdjust(int adjustcode);

    }
}
