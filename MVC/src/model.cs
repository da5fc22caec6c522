/*
 * Base model that notifies PropertyChanged listeners when OnPropertyChanged is called with a
 * property name.
 */
using System;
using System.ComponentModel;

namespace MVC {
    // Model
    [Serializable]
    public class Model: IModel {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name) {
            // Reading the event into a local first keeps the null check and the call on the same
            // delegate, even if handlers unsubscribe meanwhile.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        public Model() {
        }


    }
}
