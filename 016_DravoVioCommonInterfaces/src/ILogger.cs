/*
 * Logs text at six levels, from Trace to Fatal, each as a task. The compiler fills callerFilePath
 * with the calling source file's path unless the caller passes one.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace DravoVio.CommonInterfaces
{
    public interface ILogger
    {
        Task Debug(string text, [CallerFilePath] string callerFilePath = "");
        Task Error(string text, [CallerFilePath] string callerFilePath = "");
        Task Fatal(string text, [CallerFilePath] string callerFilePath = "");
        Task Info(string text, [CallerFilePath] string callerFilePath = "");
        Task Trace(string text, [CallerFilePath] string callerFilePath = "");
        Task Warn(string text, [CallerFilePath] string callerFilePath = "");
    }
}
