using System;
using System.ComponentModel;

namespace DravoVio.Common
{
    /// <summary>
    /// View Model base class for all ML2 App pages - provides base funcitonality for Busy indicator and reload after background task
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region Public Fields
        /// <summary>
        /// Public flags with no notification: changing them does not update bindings.
        /// </summary>
        public bool IsPageDisappeared;
        public Action UpdateReattemptCounter;
        #endregion

        #region Private Fields
        private bool _isBusy;
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This only raises PropertyChanged. Derived setters store the value and then call it with
        /// their own property name, which must match the bound name exactly.
        /// </summary>
        protected virtual void NotifyPropertyChanged(String propertyName)
        {
            // If nothing is subscribed, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Public Properties
        public bool ShowBusyIndicator
        {
            get
            {
                return _isBusy;
            }
            set
            {
                // The event fires even when the value has not changed.
                _isBusy = value;
                NotifyPropertyChanged("ShowBusyIndicator");
            }
        }
        #endregion
    }
}
