/*
 * Builds the fixed list of navigation entries that the master page menu binds to. Each entry pairs
 * a title and an icon file with the page type it opens. The list is filled once in the
 * constructor, and nothing else in the class changes it.
 */
namespace DravoVio
{
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using DravoVio.View;
    using DravoVio.Reports.View;

    /// <summary>
    /// MenuItems is an ObservableCollection, so adding or removing entries updates a bound list.
    /// Assigning a new collection raises no change event, because its setter does not call
    /// OnPropertyChanged.
    /// </summary>
    public class MasterPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// UI list of Master Page Menu Items
        /// </summary>
        public ObservableCollection<MasterPageMenuItem> MenuItems { get; set; }
        //ID legend: 0 = Home, 1 = SystemTools, 3 = SystemValues,
        //           4 = Interrogator, 5 = DataManager, 6 = ProgramOptions, 7 = About
        //           8 = Status

        /// <summary>
        /// Class constructor
        /// </summary>
        public MasterPageViewModel()
        {
            // The menu follows list order, not Id order. Status (Id 8) comes second, right after
            // Home, and no entry uses Id 2. Every entry starts enabled.
            MenuItems = new ObservableCollection<MasterPageMenuItem>(new[]
            {
                new MasterPageMenuItem { Id = 0, Title = "Home", TargetType = typeof(LaunchPad), IconSource="Navigation_Home.png", EnableItem = true},
                new MasterPageMenuItem { Id = 8, Title = "Status", TargetType = typeof(StatusPage), IconSource="Navigation_Status.png", EnableItem = true},
                new MasterPageMenuItem { Id = 1, Title = "System Configuration", TargetType = typeof(SystemTools), IconSource="Navigation_systemtools.png", EnableItem = true},

                new MasterPageMenuItem { Id = 3, Title = "System Values", TargetType = typeof(Monitor), IconSource="Navigation_monitor.png", EnableItem = true },
                new MasterPageMenuItem { Id = 4, Title = "Data Download", TargetType = typeof(Interrogator), IconSource="Navigation_Interrogator.png", EnableItem = true },
                new MasterPageMenuItem { Id = 5, Title = "Data Manager", TargetType = typeof(DCXManager), IconSource="Navigation_Datamanager.png", EnableItem = true},
                new MasterPageMenuItem { Id = 6, Title = "Settings", TargetType = typeof(ProgramOptions), IconSource="Navigation_programoptions.png", EnableItem = true},
                new MasterPageMenuItem { Id = 7, Title = "About", TargetType = typeof(AboutPage), IconSource="Navigation_about.png", EnableItem = true},
            });
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name, so a property setter can call this
        /// with no argument.
        /// </summary>
        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // The null-conditional call does nothing when no listener is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
