using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SimpleSerial;
using Xunit;

namespace Tests
{
    // The order port and the pole-display port, opened by InitializeElements on virtual ports,
    // behind the SYSCNFG check.
    public class PortTests
    {
        [Fact]
        public void OrderLinesTaxAndTotalAreShown()
        {
            Station.NewFolder("1");
            Station.Picture("C:\\ocdimages\\Burger.jpg", 3);
            Station.Picture("C:\\ocdimages\\system\\welcome.jpg", 2);
            // An item record is a 5-character code ("I0001") followed by the text the list shows.
            // Substring(5) below drops the code.
            string burger = "I0001" + "1" + "Burger".PadRight(25) + "4.99".PadLeft(8);
            string fries = "I0002" + "Fries".PadRight(16) + "1.99".PadLeft(12);
            using (VirtualPort order = new VirtualPort("9"))
            {
                Station.OnUiThread(() =>
                {
                    using (Form1 form = Station.Shown(new Form1 { ocdin = "9", cpdin = "0", localdrive = "C", ocdmode = "L", ocdregion = "O", modmode = "N" }))
                    {
                        Station.Call(form, "InitializeElements");
                        ListBox items = Station.Get<ListBox>(form, "listOrderItems");
                        PictureBox picture = Station.Get<PictureBox>(form, "picMain");
                        Label total = Station.Get<Label>(form, "txtTotal");

                        order.Write("\x02" + burger + "\x03");
                        Assert.True(Station.Pump(() => items.Items.Count == 1));
                        // Burger.jpg is 3 pixels wide, so width 3 shows the picture was picked by
                        // the item's name.
                        Assert.Equal(3, picture.Image.Width);

                        // Three frames in one write: the fries item, a W98 tax record and a W99
                        // total record. The form must split them at each STX/ETX pair.
                        order.Write("\x02" + fries + "\x03\x02W98  " + "Tax".PadRight(29) + "0.65\x03\x02" + "W99".PadRight(24) + "6.98\x03");
                        Assert.True(Station.Pump(() => total.Text == "6.98"));
                        Assert.Equal(new[] { burger.Substring(5), fries.Substring(5) }, items.Items.Cast<string>());
                        Assert.Equal("Fries".PadRight(16), Station.Get<Label>(form, "txtLargeItem").Text);
                        // No Fries.jpg exists, so picMain falls back to welcome.jpg, which is 2
                        // pixels wide.
                        Assert.Equal(2, picture.Image.Width);
                        Assert.Equal("HST: 0.65", Station.Get<Label>(form, "txtTax").Text);

                        // A "C" frame clears the order: the list empties and the total goes blank.
                        order.Write("\x02" + "C\x03");
                        Assert.True(Station.Pump(() => items.Items.Count == 0));
                        Assert.Equal("", total.Text);
                    }
                });
            }
        }

        // The program's window thread carries WinForms' context when it opens the ports, and the
        // stand-in raises the port's events through it; the real port raises them on a thread of
        // its own, as the stand-in does without that context.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TenderAndChangeAreShownUntilTheDelayEnds(bool windowsContext)
        {
            Station.NewFolder("1");
            Station.Picture("C:\\ocdimages\\system\\currency.jpg", 4);
            using (new VirtualPort("9"))
            using (VirtualPort pole = new VirtualPort("7"))
            {
                Station.OnUiThread(() =>
                {
                    // change_due_delay is in seconds: "1" becomes the 1000 ms shown as "Chg Delay
                    // = 1000". diagmode "Y" turns on the txtPoleDiag echo checked below.
                    using (Form1 form = Station.Shown(new Form1 { ocdin = "9", cpdin = "7", localdrive = "C", ocdmode = "7", change_due_delay = "1", diagmode = "Y" }))
                    {
                        if (windowsContext)
                        {
                            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        }
                        Station.Call(form, "InitializeElements");
                        // The context is cleared right after InitializeElements, so only the port
                        // opening sees it.
                        SynchronizationContext.SetSynchronizationContext(null);
                        TextBox change = Station.Get<TextBox>(form, "txtChange");
                        PictureBox tender = Station.Get<PictureBox>(form, "picTender");
                        Panel panel = Station.Get<Panel>(form, "panelChange");
                        // Mono's WinForms hangs now and then when a scrolled text box is touched from
                        // another thread, so the panel must be shown and hidden on this one.
                        List<Thread> threads = new List<Thread>();
                        panel.VisibleChanged += delegate { threads.Add(Thread.CurrentThread); };

                        pole.Write("Cash    20.00\r\n");
                        // A "Cash" line shows currency.jpg, 4 pixels wide, in picTender.
                        Assert.True(Station.Pump(() => tender.Image != null));
                        Assert.Equal(4, tender.Image.Width);

                        pole.Write("Change   5.00");
                        // A "Change" line shows panelChange at (39, 280) while the tender picture
                        // stays up.
                        Assert.True(Station.Pump(() => panel.Visible && panel.Location == new Point(39, 280)));
                        Assert.True(tender.Visible);
                        Assert.EndsWith("Cash    20.00\r\nChange   5.00", change.Text);
                        Assert.EndsWith("Cash    20.00\r\nChange   5.00Chg Delay = 1000", Station.Get<TextBox>(form, "txtPoleDiag").Text);

                        // A second tender within the delay.
                        pole.Write("Change   1.00");
                        Assert.True(Station.Pump(() => change.Text.EndsWith("Change   1.00")));

                        // About one second after the last change line, the panel hides, the text
                        // clears, the tender picture hides and the picture timer restarts. The
                        // 3000 ms wait leaves room for that delay.
                        Assert.True(Station.Pump(() => !panel.Visible, 3000));
                        Assert.Equal("", change.Text);
                        Assert.False(tender.Visible);
                        Assert.True(Station.Get<System.Windows.Forms.Timer>(form, "timerImage").Enabled);
                        // Exactly two visibility changes, shown then hidden, both on the test's
                        // own thread in either context case.
                        Assert.Equal(new[] { Thread.CurrentThread, Thread.CurrentThread }, threads);

                        // No timer of an earlier tender clears the next one's lines.
                        pole.Write("Visa     6.21\r\n");
                        Assert.True(Station.Pump(() => change.Text == "Visa     6.21\r\n"));
                        // Waits 1500 ms, longer than the 1000 ms delay, so a timer from the
                        // earlier tender would have fired by now.
                        Station.Pump(() => false, 1500);
                        Assert.Equal("Visa     6.21\r\n", change.Text);
                    }
                });
            }
        }
    }
}
