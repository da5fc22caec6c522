namespace MVC {
    // Interface for the Controllers, not all controllers will take advantage of this, but any
    // that do, will allow data centralization and shared data.
    // Controllers form the Link strategy between models and views. No other method should be enough
    // for a Link strategy as it will allow either the model or the controller to make
    // decisions about when things need to be updated.
    public interface IController {

        // Read/write access to the View being controlled.
        IView View {
            // The controller calls CloseView and ShowView on this view. It must be set before a
            // standard action or status is processed.
            set;
            get;
        }


        // Access to the Model. This can be read only for most models, but some Controllers
        // need to take a copy of the model, as old values in the original might be used.
        // Controllers typesically listen to changes in the model (data changed)
        // and update the view. Only models that must take a copy would use a Read/write
        // model.
        IModel Model {
            set;
            get;
        }

        // Status
        ControllerStatus Status {
            // The setter replaces the whole status object, including its recorded outcome and any
            // step-back count.
            set;
            get;
        }

    }
}
