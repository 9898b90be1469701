/*
 * A list item's name and tick state; each setter raises PropertyChanged under the property's own
 * name.
 */
using System.ComponentModel;

namespace RalbeRex.Program
{
    /// <summary>
    /// Base of the list-item view models: a name shown in a list and whether it is ticked.
    /// </summary>
    public class GeneralStringViewModel : INotifyPropertyChanged
    {
        private string _model_name;
        private bool _is_selected;

        public GeneralStringViewModel()
        {
            // The name starts empty, not null; the tick starts false.
            _model_name = string.Empty;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string model_name
        {
            get { return _model_name; }
            set
            {
                _model_name = value;
                // Raised even when the value is unchanged.
                NotifyPropertyChanged("model_name");
            }
        }

        public bool is_selected
        {
            get { return _is_selected; }
            set
            {
                _is_selected = value;
                NotifyPropertyChanged("is_selected");
            }
        }

        /// <summary>
        /// The name passed must match the property exactly or bindings miss the change; without
        /// subscribers nothing happens.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
