/*
 * Attaches to a Syncfusion SfListView and ties it to a DCXManagerViewModel. On attach it
 * subscribes to swipe, hold and selection events, gives the view model the list, its navigation,
 * binding context and item source, then fills the file list. Swiping an item makes it the view
 * model's current file. Holding an item toggles the list between Multiple selection, for picking
 * several files, and None. In Multiple mode each selection change is copied onto the files'
 * Selected flags, and those flags decide which buttons the view model enables. Detaching
 * unsubscribes the same four handlers and drops the stored references.
 */
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using DravoVio.Reports.ViewModel;
using DravoVio.CommonInterfaces;
using DravoVio.Reports.Helpers;
using DravoVio.BaseViewModelCode.DataManager;
using SelectionMode = Syncfusion.ListView.XForms.SelectionMode;
using SwipeEndedEventArgs = Syncfusion.ListView.XForms.SwipeEndedEventArgs;
using SwipeStartedEventArgs = Syncfusion.ListView.XForms.SwipeStartedEventArgs;
namespace DravoVio.Reports
{
    /// <summary>
    /// This Class implements SwipeTemplates menu for Swiping
    /// </summary>
    public class ListViewSwipingBehavior : Behavior<SfListView>
    {
        /// <summary>
        /// Member fields
        /// </summary>
        DravoVio.Reports.ViewModel.DCXManagerViewModel viewModel;
        SfListView ListView;
        IMessageBoxService messageBoxService;

        protected override void OnAttachedTo(SfListView bindable)
        {
            ListView = bindable;
            ListView.SwipeStarted += ListView_SwipeStarted;
            ListView.SwipeEnded += ListView_SwipeEnded;
            ListView.ItemHolding += ListView_ItemHolding;
            ListView.SelectionChanged += ListView_SelectionChanged;
            // Every platform except UWP gets a locally created MessageBoxService, while UWP
            // resolves its implementation through DependencyService.
            if (Device.RuntimePlatform != "UWP")
            {
                messageBoxService = new MessageBoxService();
            }
            else
            {
                messageBoxService = DependencyService.Get<IMessageBoxService>();
            }
            // The service is chosen first because GetInstance takes it. PopulateFileInfo runs
            // last, after the view model already holds this list, its navigation and the item
            // source.
            this.viewModel = DCXManagerViewModel.GetInstance(messageBoxService);
            this.viewModel.Navigation = bindable.Navigation;
            this.viewModel.sfListView = ListView;
            bindable.BindingContext = this.viewModel;
            ListView.ItemsSource = this.viewModel.DataManagerFileInfoList;
            this.viewModel.PopulateFileInfo();
            base.OnAttachedTo(bindable);
        }


        private void ListView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            if (this.ListView.SelectionMode == SelectionMode.Multiple)
            {
                bool found;
                for (int i = 0; i < e.AddedItems.Count; i++)
                {
                    (e.AddedItems[i] as DataManagerFileInfo).Selected = true;
                }
                for (int i = 0; i < e.RemovedItems.Count; i++)
                {
                    (e.RemovedItems[i] as DataManagerFileInfo).Selected = false;
                }


                // Found becomes true if any file in the whole list, not just this event's items,
                // still has Selected set. When none is left, the list's selection and the current
                // file are cleared.
                found = false;
                foreach (var item in viewModel.DataManagerFileInfoList)
                {
                    if (item.Selected)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    this.ListView.SelectedItems.Clear();
                    viewModel.SelectedFileInfo = null;
                }
                // For example, after two files are picked SelectedItems has 2, so
                // PopulateButtons(false) runs while the delete button stays enabled because found
                // is true. Single-file buttons need exactly one item.
                if (this.ListView.SelectedItems.Count == 1)
                {
                    viewModel.PopulateButtons(true);
                }
                else
                {
                    viewModel.PopulateButtons(false);
                }
                viewModel.PopulateDeleteButton(found);
            }
            // In None mode this relies on SelectedFileInfo having been set already, as the swipe
            // handlers do.
            if (this.ListView.SelectionMode == SelectionMode.None)
            {
                viewModel.SelectedFileInfo.Selected = true;
                viewModel.PopulateButtons(true);
            }
        }

        /// <summary>
        /// Toggles the ListView selection mode.
        /// </summary>
        public void UpdateSelectionTemplate()
        {
            // Entering Multiple clears any earlier selection and uses a transparent highlight. Any
            // other mode, Single included, switches to None with a DeepSkyBlue highlight.
            if (this.ListView.SelectionMode == SelectionMode.None)
            {
                this.ListView.SelectionMode = SelectionMode.Multiple;
                this.ListView.SelectionBackgroundColor = Color.Transparent;
                this.ListView.SelectedItems.Clear();

            }
            else
            {
                this.ListView.SelectionMode = SelectionMode.None;
                this.ListView.SelectionBackgroundColor = Color.DeepSkyBlue;
            }            
        }

        protected override void OnDetachingFrom(SfListView bindable)
        {
            // Removes exactly the four handlers OnAttachedTo added, then releases this behavior's
            // list, view model and service references.
            ListView.SwipeStarted -= ListView_SwipeStarted;
            ListView.SwipeEnded -= ListView_SwipeEnded;
            ListView.SelectionChanged -= ListView_SelectionChanged;
            ListView.ItemHolding -= ListView_ItemHolding;
            this.ListView = null;
            viewModel = null;
            messageBoxService = null;
            base.OnDetachingFrom(bindable);
        }

        /// <summary>
        /// ListView swipe ended event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_SwipeEnded(object sender, SwipeEndedEventArgs e)
        {
            // The swiped item becomes the current file here, at the end of a swipe, and again at
            // its start in the handler below.
            if (e.ItemData != null && e.ItemData is DataManagerFileInfo)
            {
                this.viewModel.SelectedFileInfo = (DataManagerFileInfo)e.ItemData;
            }
        }

        /// <summary>
        /// ListView swipe started event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_SwipeStarted(object sender, SwipeStartedEventArgs e)
        {
            if (e.ItemData != null && e.ItemData is DataManagerFileInfo)
            {
                this.viewModel.SelectedFileInfo = (DataManagerFileInfo)e.ItemData;
            }
        }
        /// <summary>
        /// ItemHolding Event listener.
        /// It toggles the listview selection mode between Multiple (for deletion of files) and None.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_ItemHolding(object sender, ItemHoldingEventArgs e)
        {
            // Outside Multiple, the buttons are turned off before toggling, so coming from None a
            // hold enters Multiple mode.
            if (this.ListView.SelectionMode != SelectionMode.Multiple)
            {
                viewModel.PopulateButtons(false);
                UpdateSelectionTemplate();
            }
            else
            {
                // Each Selected flag is reset before SelectedItems is cleared, because clearing
                // first would lose the items to reset. The static SelectedFile is then dropped,
                // the mode toggles back, and the delete and share enables are inverted.
                for (int i = 0; i < this.ListView.SelectedItems.Count; i++)
                {
                    (this.ListView.SelectedItems[i] as DataManagerFileInfo).Selected = false;
                }
                this.ListView.SelectedItems.Clear();
                DCXManagerViewModel.SelectedFile = null;

                UpdateSelectionTemplate();
                viewModel.DeleteButtonEnable = !viewModel.DeleteButtonEnable;
                viewModel.ShareButtonEnable = !viewModel.ShareButtonEnable;
            }
        }
    }
}
