/*
 * Adds a typed content value to the GeneralStringViewModel base and raises a change notification
 * whenever that value is replaced. A geometry variant keeps the raw key, derives a display name
 * from it, and adds move and default lock flags plus an optional index list. A default lock forces
 * the move lock on when the object is built.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;

namespace RalbeRex.Program
{
    public class GeneralGenericStringViewModel<T> : GeneralStringViewModel, INotifyPropertyChanged
    {
        private T _model_content;

        #region Constructor

        public GeneralGenericStringViewModel(string m_model_name, T m_model_content, bool m_is_selected)
        {
            this.model_name = m_model_name;
            this.model_content = m_model_content;
            this.is_selected = m_is_selected;
        }

        #endregion Constructor

        #region Property

        /// <summary>
        /// The setter notifies on every assignment, including one that stores the same value again.
        /// </summary>
        public T model_content
        {
            get
            {
                return _model_content;
            }

            set
            {
                _model_content = value;
                NotifyPropertyChanged("model_content");
            }
        }

        #endregion Property
    }

    public class GeometryInfoStringViewModel<T> : GeneralGenericStringViewModel<T>, INotifyPropertyChanged
    {
        private string _model_key;
        private bool _is_move_locked;
        private bool _is_default_locked;
        private List<int> _node_indexer;

        #region Constructor

        public GeometryInfoStringViewModel(string m_model_name, T m_model_content, bool m_is_selected, bool m_is_default_locked = false, bool m_is_move_locked = false, List<int> node_indexer = null)
            : base("", m_model_content, m_is_selected)
        {
            // The raw name is kept as the key, then the display name drops every "G_" (anywhere in
            // the string, not only at the start) and turns the remaining underscores into spaces,
            // so "G_Board_Outline" becomes "Board Outline".
            this.model_key = m_model_name;
            this.model_name = model_key.Replace("G_", string.Empty);
            this.model_name = model_name.Replace("_", " ");
            _is_default_locked = m_is_default_locked;
            // A default lock forces the move lock on regardless of m_is_move_locked; afterwards
            // the public setter can still change is_move_locked.
            this._is_move_locked = _is_default_locked ? true : m_is_move_locked;
            _node_indexer = node_indexer;
            // Raised by hand because the field was written directly and the private
            // is_default_locked setter sends no notification.
            NotifyPropertyChanged("is_default_locked");
        }

        #endregion Constructor

        #region Property

        public string model_key
        {
            get { return _model_key; }
            set
            {
                _model_key = value;
                NotifyPropertyChanged("model_key");
            }
        }

        public bool is_move_locked
        {
            get { return _is_move_locked; }
            set
            {
                _is_move_locked = value;
                NotifyPropertyChanged("is_move_locked");
            }
        }

        /// <summary>
        /// Can only be set inside this class and raises no notification; the constructor fixes its
        /// value when the object is built.
        /// </summary>
        public bool is_default_locked
        {
            get { return _is_default_locked; }
            private set
            {
                _is_default_locked = value;
            }
        }

        /// <summary>
        /// Returns the list that was passed in, not a copy, and it is null when none was given.
        /// </summary>
        public List<int> m_node_indexer
        {
            get
            {
                return this._node_indexer;
            }
        }

        #endregion Property
    }
}
