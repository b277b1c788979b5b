/*
 * Runs FenneTix.exe under mono twice and checks that it starts the TELDADORSpool process only when
 * none is running. The second run must leave the spooler from the first in place.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

namespace Tests
{
    public class FenneTixTests
    {
        private static void RunFenneTix()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "FenneTix.exe")
            {
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            // Each run must finish within 30 seconds, or the test fails instead of hanging.
            Assert.True(Process.Start(start).WaitForExit(30000));
        }

        [Fact]
        public void StartsTheSpoolerOnlyWhenNoneRuns()
        {
            // Spoolers left from earlier runs are killed first, so the first run has none to find
            // and must start one.
            foreach (Process old in Process.GetProcessesByName("TELDADORSpool"))
            {
                old.Kill();
                old.WaitForExit();
            }
            try
            {
                RunFenneTix();
                Process spooler = Process.GetProcessesByName("TELDADORSpool").Single();

                RunFenneTix();
                // Same process Id after the second run: no second spooler was started and the
                // first was not replaced.
                Assert.Equal(spooler.Id, Process.GetProcessesByName("TELDADORSpool").Single().Id);
            }
            finally
            {
                // Runs whether or not the asserts pass, so no spooler outlives the test.
                foreach (Process spooler in Process.GetProcessesByName("TELDADORSpool"))
                {
                    spooler.Kill();
                }
            }
        }
    }
}
