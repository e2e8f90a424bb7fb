// A logger that drops what it is given, for the test projects that register one in place of the app's.
using System.Threading.Tasks;
using DravoVio.CommonInterfaces;

namespace DravoVio.Tests
{
    class NullLogger : ILogger
    {
        public Task Debug(string text, string callerFilePath = "") => Task.CompletedTask;
        public Task Error(string text, string callerFilePath = "") => Task.CompletedTask;
        public Task Fatal(string text, string callerFilePath = "") => Task.CompletedTask;
        public Task Info(string text, string callerFilePath = "") => Task.CompletedTask;
        public Task Trace(string text, string callerFilePath = "") => Task.CompletedTask;
        public Task Warn(string text, string callerFilePath = "") => Task.CompletedTask;
    }
}
