/*
 * Checks the reports Form1 sends to the logging service: the failed check (-1), the alive tick (2)
 * and the kill on a click (3), all in that order. It then repeats the alive tick after the service
 * is disposed. The failed send must leave bOpenConnection false and throw nothing out of the tick.
 */
using System;
using System.Linq;
using SimpleSerial;
using Xunit;

namespace Tests
{
    public class LoggingTests
    {
        [Fact]
        public void AliveAndKilledAreReportedAndAServiceThatIsDownIsBorne()
        {
            Station.NewFolder("1");
            Station.Settings("rmccd.xml", logging: "Yes");
            using (LoggingService service = new LoggingService())
            {
                Station.OnUiThread(() =>
                {
                    using (Form1 form = Station.Load())
                    {
                        // Form1_Load reported the failed check and closed its client; past the
                        // check the client stays open.
                        Station.Set(form, "client", new POSLoggingClient());
                        // With the settings Station writes, the alive timer fires every 5 minutes:
                        // 5 × 60 × 1000 = 300000 ms.
                        Assert.Equal(5 * 60 * 1000, Station.Get<System.Windows.Forms.Timer>(form, "timerAlive").Interval);
                        Station.Call(form, "timerAlive_Tick", form, EventArgs.Empty);
                        Station.Call(form, "picMain_Click", form, EventArgs.Empty);
                    }
                });
                // The service keeps reports in arrival order, so this also proves the order:
                // check, alive, killed.
                Assert.Equal(new[] { "-1 SYSCNFG Check Failed", "2 Station 1 is alive", "3 Station 1 has been killed." },
                    service.Received.Select(m => m.msg_id + " " + m.mod_data));
            }

            // The service is down now: the sends fail and the program carries on.
            Station.OnUiThread(() =>
            {
                using (Form1 form = Station.Load())
                {
                    Station.Set(form, "client", new POSLoggingClient());
                    Station.Call(form, "timerAlive_Tick", form, EventArgs.Empty);
                    // The send to the stopped service fails, and the form records that it has no
                    // open connection.
                    Assert.False(Station.Get<bool>(form, "bOpenConnection"));
                }
            });
        }
    }
}
