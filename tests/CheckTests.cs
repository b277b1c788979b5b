using System.Linq;
using System.Windows.Forms;
using SimpleSerial;
using Xunit;

namespace Tests
{
    public class CheckTests
    {
        [Fact]
        public void FailedCheckIsShownReportedAndStopsBeforeTheDisplayStarts()
        {
            Station.NewFolder("1");
            Station.Settings("rmccd.xml", logging: "Yes");
            using (LoggingService service = new LoggingService())
            {
                Station.OnUiThread(() =>
                {
                    using (Form1 form = Station.Load())
                    {
                        Assert.Equal(new[] { "RMCCD: SYSCNFG Check Failed. Exiting." }, Station.Boxes);
                        Assert.True(Station.Get<bool>(form, "bFailed"));
                        Assert.Equal("\\", Station.Get<Label>(form, "txtOcdPort").Text);
                        Assert.False(Station.Get<Timer>(form, "timerClock").Enabled);
                    }
                });

                // Single throws if the service got no report or more than one, so the failed check
                // must send exactly one report.
                var report = service.Received.Single();
                Assert.Equal(new object[] { -1, "CCD", "SYSCNFG Check Failed", "No Syscnfg found.", "No syscnfg found." },
                    new object[] { report.msg_id, report.mod_id, report.mod_data, report.store_name, report.serial });
            }
        }
    }
}
