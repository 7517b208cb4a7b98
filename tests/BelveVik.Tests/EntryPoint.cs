using System.Threading;
using Xunit.Runner.InProc.SystemConsole;

namespace BelveVik.Tests
{
    /// <summary>
    /// The test exe's entry point: xunit's console runner, then a short wait. The runner queues a
    /// watchdog on the thread pool when it ends; Mono aborts when it shuts down while that watchdog
    /// is still starting its timer, so the process returns once the watchdog is waiting.
    /// </summary>
    internal static class EntryPoint
    {
        public static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Thread.Sleep(500);
            return result;
        }
    }
}
