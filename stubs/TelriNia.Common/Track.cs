// Stand-in for the maker's TelriNia.Common library (not served by any registry): logging.
using System.Diagnostics;

namespace TelriNia.Common.Log
{
    /// <summary>
    /// Writes log lines to the trace listeners.
    /// </summary>
    public class Track
    {
        private Track() { }

        public static void Log(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
