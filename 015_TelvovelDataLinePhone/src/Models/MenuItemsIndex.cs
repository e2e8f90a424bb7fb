namespace Telvovel.DataLinePhone.Models
{
    /// <summary>
    /// Menu item ids; each value is the case that MasterPage.SelectPage opens for it.
    /// </summary>
    internal enum MenuItemsIndex
    {
        WiFiSettings = 0,
        LoginPage = 1,
        Status = 2,
        SysConfig = 3,
        Settings = 4,
        About = 5,
        DataDownload = 6,
        DataManager = 7,
        Monitor = 8
    }
}
