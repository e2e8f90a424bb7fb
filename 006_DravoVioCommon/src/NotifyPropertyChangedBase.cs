/*
 * Base for bindable classes: OnPropertyChanged raises PropertyChanged with this instance as
 * sender, and does nothing when no handler is attached.
 */
using System.ComponentModel;

namespace DravoVio.Common
{
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
