/*
 * Base for view models: raises PropertyChanged for a named property and offers empty virtual
 * page-lifecycle and refresh hooks for subclasses to override.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Telvovel.DataLinePhone.ViewModels
{
    internal class BaseViewModel : INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

        /// <summary>
        /// CallerMemberName fills in the calling property's name when the argument is omitted; with
        /// no subscribers nothing is raised.
        /// </summary>
        public void RaisePropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        internal virtual void OnPageAppear()
        {

        }

        internal virtual void OnPageDisappear()
        {

        }

        internal virtual void RefreshContent()
        {

        }

        #endregion Methods
    }
}
