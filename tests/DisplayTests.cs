/*
 * Tests Form1's display setup and marketing rotation on the real form. Each test sets the form's
 * settings fields directly and calls its private methods through Station's reflection helpers,
 * skipping Form1_Load. Skin pictures, order-port numbers and the clock come from
 * InitializeElements. The pictures and videos that take turns in picBoxMarketing and the media
 * player come from Marketing. Clicks on the main controls end the program and send a "killed"
 * report.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AxWMPLib;
using SimpleSerial;
using Xunit;

namespace Tests
{
    // InitializeElements and the marketing rotation, behind the SYSCNFG check: the real Form1
    // with its settings fields set, as Form1_Load leaves them.
    public class DisplayTests
    {
        /// <summary>
        /// Each row pairs a syscolor code with its skin folder, the list box colour expected for
        /// it, an ocdmode and the place txtLargeItem is moved to. Mode "M" moves it to (-5000,
        /// -5000).
        /// </summary>
        [Theory]
        [InlineData("Y", "yellow", 254, 211, 80, "L", 3, 0)]
        [InlineData("W", "white", 254, 254, 254, "7", 40, 235)]
        [InlineData("B", "brown", 36, 6, 3, "M", -5000, -5000)]
        public void SkinAndLayoutAreApplied(string color, string skin, int red, int green, int blue, string mode, int itemX, int itemY)
        {
            Station.NewFolder("1");
            // All three skin pictures are 7 pixels wide, so a panel background of width 7 proves
            // the picture came from the skin folder chosen by syscolor.
            Station.Picture("C:\\ocdimages\\system\\skins\\" + skin + "\\ocdbackgnd.jpg", 7);
            Station.Picture("C:\\ocdimages\\system\\skins\\" + skin + "\\guestcheck.jpg", 7);
            Station.Picture("C:\\ocdimages\\system\\skins\\" + skin + "\\thankyou.jpg", 7);
            Station.OnUiThread(() =>
            {
                using (Form1 form = new Form1 { syscolor = color, ocdmode = mode, localdrive = "C", ocdin = "0", cpdin = "0", display_name = "Main St" })
                {
                    Station.Call(form, "InitializeElements");

                    Assert.Equal(7, Station.Get<Panel>(form, "panel1").BackgroundImage.Width);
                    Assert.Equal(Color.FromArgb(red, green, blue).ToArgb(), Station.Get<ListBox>(form, "listOrderItems").BackColor.ToArgb());
                    Assert.Equal(new Point(itemX, itemY), Station.Get<Label>(form, "txtLargeItem").Location);
                    Assert.Equal("Main St", Station.Get<Label>(form, "txtWelcome").Text);
                    Assert.Equal("0", Station.Get<Label>(form, "txtOcdPort").Text);
                    // The clock label starts at "00:00:00". A different text within 3000 ms shows
                    // that InitializeElements started the clock timer.
                    Assert.True(Station.Pump(() => Station.Get<Label>(form, "lblClock").Text != "00:00:00", 3000));
                }
            });
        }

        [Fact]
        public void ClickOnThePicturesOrTheWelcomeExits()
        {
            using (LoggingService service = new LoggingService())
            {
                foreach (string control in new[] { "picMain", "txtWelcome", "picBoxMarketing" })
                {
                    // A fresh folder and a new Rmccd1UP.txt for each control, so every click must
                    // delete that file on its own.
                    Station.NewFolder("1");
                    File.WriteAllText("Rmccd1UP.txt", "");
                    Station.OnUiThread(() =>
                    {
                        // Laid out in mode L, with logging on, as Form1_Load leaves it.
                        using (Form1 form = new Form1 { ocdmode = "L", localdrive = "C", ocdin = "0", cpdin = "0" })
                        {
                            Station.Call(form, "InitializeElements");
                            Station.Set(form, "client", new POSLoggingClient());
                            Station.Set(form, "bAllowLogging", true);
                            Control clicked = Station.Get<Control>(form, control);
                            // Control.OnClick is protected, so it is reached through reflection to
                            // raise Click as a user's click would.
                            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

                            Assert.True(Station.RunsUntilExit(() => onClick.Invoke(clicked, new object[] { EventArgs.Empty })), control);
                            // The exit path deletes Rmccd1UP.txt before the program ends.
                            Assert.False(File.Exists("Rmccd1UP.txt"), control);
                        }
                    });
                }
                // One report with msg_id 3 per clicked control: three clicks, three reports.
                Assert.Equal(3, service.Received.Count(m => m.msg_id == 3));
            }
        }

        // The marketing folder, named literally as Directory calls take it under Mono, holding
        // a.jpg, five pixels wide.
        private static string MarketingFolderWithAPicture()
        {
            string marketing = "C:\\ocdimages\\marketing";
            Directory.CreateDirectory(marketing);
            Station.Picture(Path.Combine(marketing, "a.jpg"), 5);
            return marketing;
        }

        [Fact]
        public void PicturesAndVideosTakeTurns()
        {
            Station.NewFolder("1");
            string marketing = MarketingFolderWithAPicture();
            // The rotation goes by file name here: b.mp4 is played by the media player although
            // Station.Picture writes it.
            Station.Picture(Path.Combine(marketing, "b.mp4"), 1);
            Station.OnUiThread(() =>
            {
                using (Form1 form = Station.Shown(new Form1 { mktsec = "1", localdrive = "C", image_set = "0" }))
                {
                    PictureBox picture = Station.Get<PictureBox>(form, "picBoxMarketing");
                    AxWindowsMediaPlayer player = Station.Get<AxWindowsMediaPlayer>(form, "axWindowsMediaPlayer1");
                    // Marketing reads the folder once. It shows a.jpg first (5 pixels wide) and
                    // moves on to b.mp4, hiding the picture box and stopping timerImage while the
                    // video plays.
                    Station.Call(form, "Marketing");

                    Assert.Equal(5, picture.Image.Width);
                    Assert.True(Station.Pump(() => player.URL != null, 2000));
                    Assert.EndsWith("b.mp4", player.URL);
                    Assert.False(picture.Visible);
                    Assert.False(Station.Get<Timer>(form, "timerImage").Enabled);

                    // A file added while the last entry plays joins the rotation when it ends.
                    Station.Picture(Path.Combine(marketing, "c.avi"), 1);
                    // When the video ends, the folder is read again: folderFile then holds a.jpg,
                    // b.mp4 and c.avi, and the picture timer runs again.
                    Assert.True(Station.Pump(() => picture.Visible, 3000));
                    Assert.Equal(3, Station.Get<string[]>(form, "folderFile").Length);
                    Assert.True(Station.Get<Timer>(form, "timerImage").Enabled);
                }
            });
        }

        [Fact]
        public void MissingStationFolderIsReportedAndZeroSecondsTurnsMarketingOff()
        {
            Station.NewFolder("1");
            MarketingFolderWithAPicture();
            Station.OnUiThread(() =>
            {
                // With image_set "1", Marketing looks for a folder of this station's own. Only the
                // general marketing folder exists, so a single error box names station 1.
                using (Form1 form = new Form1 { mktsec = "6", localdrive = "C", image_set = "1" })
                {
                    Station.Call(form, "Marketing");
                    Assert.StartsWith("Station Marketing Images Error: This is Station #1", Station.Boxes.Single());
                }
                // An mktsec of "0" turns marketing off by disposing both the picture box and the
                // media player.
                using (Form1 form = new Form1 { mktsec = "0", localdrive = "C", image_set = "0" })
                {
                    Station.Call(form, "Marketing");
                    Assert.True(Station.Get<PictureBox>(form, "picBoxMarketing").IsDisposed);
                    Assert.True(Station.Get<AxWindowsMediaPlayer>(form, "axWindowsMediaPlayer1").IsDisposed);
                }
            });
        }
    }
}
