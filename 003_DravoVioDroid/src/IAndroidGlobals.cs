using Android.App;
using Android.Content;

namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// The application and activity contexts that MainActivity sets for code that needs them.
    /// Its members are Android types, so it lives in the Android head, its only user.
    /// </summary>
    public interface IAndroidGlobals
    {
        Context ApplicationContext { get; set; }
        Activity ActivityContext { get; set; }
    }
}
