/*
 * Checks how Form1_Load reads its settings. On a first run it writes and reads rmccd.xml with
 * default values. A station file rmccd1.xml is read before the general rmccd.xml, and the general
 * file is left unchanged. An aliveTimer that is not a number stops the reading at that setting,
 * shows the FormatException and keeps the values read before it.
 */
using System.IO;
using System.Windows.Forms;
using SimpleSerial;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void FirstRunWritesAndReadsTheDefaultSettings()
        {
            Station.NewFolder("1");
            Station.OnUiThread(() =>
            {
                using (Form1 form = Station.Load())
                {
                    Assert.True(File.Exists("rmccd.xml"));
                    // The defaults in the order they are read: mktsec, ocdin, cpdin, syscolor,
                    // ocdmode, ocdregion, modmode, localdrive, change_due_delay, diagmode,
                    // display_name, image_set, allowLogging.
                    Assert.Equal(new[] { "6", "9", "7", "B", "S", "U", "N", "C", "15", "N", "Customize Name Here", "0", "No" },
                        new[] { form.mktsec, form.ocdin, form.cpdin, form.syscolor, form.ocdmode, form.ocdregion, form.modmode,
                            form.localdrive, form.change_due_delay, form.diagmode, form.display_name, form.image_set, form.allowLogging });
                    Assert.Equal(60, form.aliveTimer);
                    // Logging defaults to "No", so the alive timer is never started.
                    Assert.False(Station.Get<Timer>(form, "timerAlive").Enabled);
                }
            });
        }

        [Fact]
        public void StationFileIsReadBeforeTheGeneralOne()
        {
            Station.NewFolder("1");
            // A general file with no settings: the values read below can only come from
            // rmccd1.xml.
            File.WriteAllText("rmccd.xml", "<appsettings />");
            Station.Settings("rmccd1.xml");
            Station.OnUiThread(() =>
            {
                using (Form1 form = Station.Load())
                {
                    Assert.Equal(new[] { "8", "4", "W", "Station Test", "No" }, new[] { form.mktsec, form.ocdin, form.syscolor, form.display_name, form.allowLogging });
                    Assert.Equal("<appsettings />", File.ReadAllText("rmccd.xml"));
                }
            });
        }

        [Fact]
        public void BadAliveTimerIsShownAndKeepsTheSettingsBeforeIt()
        {
            Station.NewFolder("1");
            Station.Settings("rmccd1.xml", aliveTimer: "hourly");
            Station.OnUiThread(() =>
            {
                using (Form1 form = Station.Load())
                {
                    // allowLogging, after aliveTimer, is left unread: logging stays off, and
                    // Form1_Load goes on to the check.
                    Assert.Equal(new[] { "RMCCD: SYSCNFG Check Failed. Exiting." }, Station.Boxes);
                    Assert.False(Station.Get<Timer>(form, "timerAlive").Enabled);
                    // The exception text replaces the welcome label. diagmode, read before
                    // aliveTimer, keeps its value, and display_name, read after it, stays null.
                    Assert.Contains("FormatException", Station.Get<Label>(form, "txtWelcome").Text);
                    Assert.Equal("Y", form.diagmode);
                    Assert.Null(form.display_name);
                }
            });
        }
    }
}
