/*
 * Runs SimpleSerial.exe as a separate mono process in the test's working folder. It then polls the
 * file system and /proc for what the program leaves behind: the Rmccd1UP.txt file removed, a
 * restarted process, or ErrorCCD.txt. Dispose removes the lock file and kills every instance of
 * this build, so no program outlives a test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    // SimpleSerial.exe run as the README starts it, in a working folder of the test's own.
    public class ProgramTests : IDisposable
    {
        private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimpleSerial.exe");

        private static Process Start(string arguments)
        {
            return Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" " + arguments)
            {
                UseShellExecute = false,
                WorkingDirectory = Environment.CurrentDirectory
            });
        }

        // Every running SimpleSerial.exe of this build, with its arguments.
        private static int[] Running(string arguments)
        {
            // Every numeric /proc entry is a process. Its cmdline holds its arguments separated by
            // NUL characters, so Exe + "\0" + arguments matches this build run with those
            // arguments. With "" it matches any arguments.
            return Directory.GetDirectories("/proc")
                .Select(d => Path.GetFileName(d))
                .Where(id => id.All(char.IsDigit))
                .Where(id =>
                {
                    // A process that exits between the listing and the read makes the read throw
                    // IOException, and it is skipped.
                    try { return File.ReadAllText("/proc/" + id + "/cmdline").Contains(Exe + "\0" + arguments); }
                    catch (IOException) { return false; }
                })
                .Select(int.Parse).ToArray();
        }

        private static bool Within(int milliseconds, Func<bool> done)
        {
            // Polls every 100 ms until done or the deadline passes. The last done() call is still
            // made after the deadline.
            for (DateTime until = DateTime.Now.AddMilliseconds(milliseconds); !done() && DateTime.Now < until;)
            {
                Thread.Sleep(100);
            }
            return done();
        }

        public void Dispose()
        {
            File.Delete("RMCCDLock1.txt");
            foreach (int id in Running(""))
            {
                Process.GetProcessById(id).Kill();
            }
        }

        [Fact]
        public void LockFileRestartsTheProgram()
        {
            Station.NewFolder();
            Station.Settings("rmccd.xml");
            File.WriteAllText("RMCCDLock1.txt", "");
            File.WriteAllText("Rmccd1UP.txt", "");

            // timerRestart runs from the start, so it finds the lock file while the failed
            // SYSCNFG check's box waits for its OK.
            Process first = Start("1");

            // The program deletes Rmccd1UP.txt when it exits on finding the lock file.
            Assert.True(Within(20000, () => !File.Exists("Rmccd1UP.txt")));
            // A SimpleSerial.exe with argument "1" whose Id differs from the first proves a new
            // instance was started.
            Assert.True(Within(10000, () => Running("1").Any(id => id != first.Id)));
        }

        [Fact]
        public void StartWithoutStationLogsTheError()
        {
            Station.NewFolder();
            Start("");

            Assert.True(Within(20000, () => File.Exists("ErrorCCD.txt")));
            Thread.Sleep(500);
            string log = File.ReadAllText("ErrorCCD.txt");
            // Without a station argument, Form1_Load reads past the end of the argument array, and
            // the exception text and method name reach ErrorCCD.txt.
            Assert.Contains("Index was outside the bounds of the array.", log);
            Assert.Contains("Form1_Load", log);
        }
    }
}
