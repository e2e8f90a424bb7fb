using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Reports.View;
using DravoVio.Reports.View.Phone;
using Xamarin.Forms;

namespace DravoVio.Helpers
{
    public class NavigationToDCXManager
    {
        /// <summary>
        /// Expects a DataManagerFileInfo; for any other object info is null and the copy below
        /// throws.
        /// </summary>
        public void NaviagteToDCXManager(object attachedFileInfo)
        {
            DataManagerFileInfo info = new DataManagerFileInfo();
            info = (attachedFileInfo as DataManagerFileInfo);


            // To prevent overwriting the existing attachment info, a new dcx manager instance is created
            // and shown as the details page in the master detail.
            var objdcxMngr = DCXManager.GetInstance(true);
            NavigationPage objNavPage = new NavigationPage(objdcxMngr);

            // Only the name and path are copied into a new info object, so the page does not share
            // the caller's object.
            objdcxMngr.AttachedFileInfo = new DataManagerFileInfo();
            objdcxMngr.AttachedFileInfo.FileName = info.FileName;
            objdcxMngr.AttachedFileInfo.FilePath = info.FilePath;

            // Detail is replaced only when one is already set.
            if ((MainPage.MainPageview.Detail) != null)
            {
                MainPage.MainPageview.Detail = objNavPage;
            }

            // Resets the remembered page type to the base Page type, but only when one was
            // recorded.
            if (MainPage.PreviouslySelectedPageType != null)
            {
                MainPage.PreviouslySelectedPageType = typeof(Page);
            }

        }

        /// <summary>
        /// phone version of the dcxmanager navigation
        /// </summary>
        /// <param name="attachedFileInfo"></param>
        public void NaviagteToPhoneDCXManager(object attachedFileInfo)
        {
            // Phone counterpart; expects the application's main page to be a MasterDetailPage and
            // sets its Detail directly.
            DataManagerFileInfo info = new DataManagerFileInfo();
            info = (attachedFileInfo as DataManagerFileInfo);


            // To prevent overwriting the existing attachment info, a new dcx manager instance is created
            // and shown as the details page in the master detail.
            var objdcxMngr = Phone_DCXManager.GetInstance(true);
            NavigationPage objNavPage = new NavigationPage(objdcxMngr);

            objdcxMngr.AttachedFileInfo = new DataManagerFileInfo();
            objdcxMngr.AttachedFileInfo.FileName = info.FileName;
            objdcxMngr.AttachedFileInfo.FilePath = info.FilePath;

            (Application.Current.MainPage as MasterDetailPage).Detail = objNavPage;

        }
    }
}
