using System.ComponentModel;

namespace MVC {
    // Interface for the Values in the MVC Paradigm.
    //
    // A Model is designed to hold one or more related pieces of data which are potentially
    // shared with other parts of the code. Models must be used to hold information about
    // things that might need to be accessed from different views. A Model can center around
    // one entity (like an Account) or many (like a List of all non-active accounts). 
    // A Model in one part of the MVC system can inherit from another
    // (ie. a Customer Model inherits from a generic 'Account' Model) if there are common
    // shared characteristics.

    // This model does not have any explicit fields, so the only way to send information
    // between models is to write a new model.
    public interface IModel {
        // Most models will implement this event, but only if they are accessed by some part of the GUI.
        event PropertyChangedEventHandler PropertyChanged;
    }
}
