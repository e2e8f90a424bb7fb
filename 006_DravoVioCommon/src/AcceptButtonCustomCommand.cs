/*
 * Command whose execution sets a static flag shared by all instances, recording that the user
 * accepted; CanExecute always returns true and nothing here resets the flag.
 */
using System;
using System.Windows.Input;

namespace DravoVio.Common
{
    public class AcceptButtonCustomCommand : ICommand
    {
        public static bool IsAcceptedByUser;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            IsAcceptedByUser = true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
