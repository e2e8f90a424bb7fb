/*
 * Moves to a page given by its type, with or without a parameter, or goes back.
 */
using System;

namespace DravoVio.CommonInterfaces
{
    public interface INavigationService
    {
        void Navigate(Type sourcePage);
        void Navigate(Type sourcePage, object parameter);
        void GoBack();
    }
}
