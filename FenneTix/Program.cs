using System.Diagnostics;

namespace FenneTix
{
    class Program
    {
        static void Main(string[] args)
        {
            // Matches by process name without ".exe"; any process with this name counts, whatever
            // its folder.
            var runningInstances = Process.GetProcessesByName("TELDADORSpool");
            if (runningInstances.Length == 0)
            {
                // Relative path resolves against the current working directory, not necessarily
                // the launcher's folder.
                Process.Start("TELDADORSpool.exe");
            }
        }
    }
} // namespace
