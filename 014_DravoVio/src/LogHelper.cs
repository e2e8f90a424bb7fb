using DravoVio.CommonInterfaces;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace DravoVio
{
    public enum LogType
    {
        Info,
        Debug,
        Trace,
        Error,
        // Names the callers use for the same four levels.
        INFO = Info, Information = Info, Normal = Info, FunctionEntry = Trace,
        ERROR = Error, Exception = Error, EXCEPTION = Error, Fatal = Error, FATAL = Error, Crash = Error, BugTrackerLogType = Error,
    }

    /// <summary>
    /// This will be used to generate log messages
    /// </summary>
    public class LogHelper
    {
        // Looked up at each call: the platform registers its logger only once Xamarin.Forms has started.
        private static ILogger logger => DependencyService.Get<ILogger>();

        /// <summary>
        /// The caller path is filled in by the compiler but never reaches the message; only the
        /// level name and text are logged.
        /// </summary>
        public static void WriteLog(LogType logType, string message, [CallerFilePath] string callerFilePath = "")
        {
            // Each message is prefixed with its level name, so an Info call logs "Info " followed
            // by the text.
            if (logType == LogType.Info)            
                logger.Info(logType.ToString() + " " + message);            
            else if (logType == LogType.Error)            
                logger.Error(logType.ToString() + " " + message);                          
            else if (logType == LogType.Debug)            
                logger.Debug(logType.ToString() + " " + message);            
            else if(logType == LogType.Trace)            
                logger.Trace(logType.ToString() + " " + message);            
        }
    }
}
