/*
 * Drives a customer-facing order display for one point-of-sale station, identified by the first
 * command-line argument. At load it reads settings from an XML file chosen by that station number
 * and checks the system configuration. It can report start, alive and kill messages to a logging
 * service, then lays out and colors the screen by skin and mode. Order packets arrive on one
 * serial port, are read up to an end marker into a synchronized queue, and a 500 ms UI timer
 * drains that queue into the item list, the large item label, the tax label and the total label. A
 * second port carries tender text that picks a tender image and shows a change panel, which a
 * timer hides after the configured delay; between sales another timer cycles images and videos
 * from a marketing folder copied to a local drive at start. A lock file named by station number
 * triggers a restart, and an "UP" file exists from start until exit or restart.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Timers;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using UsageLoggingExample;
namespace SimpleSerial
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts true and is cleared when the start message finds no logging endpoint; while
        /// false, the spooler check, the kill message and alive sends are skipped. timerAlive_Tick
        /// sets it back to true after every try that does not fail, so a tick that skips the send
        /// still lets the next tick send.
        /// </summary>
        private bool bOpenConnection = true;
        /// <summary>
        /// Check fills store_name and serial_number by reference; a false result makes Form1_Load
        /// log an error and exit before any display setup runs.
        /// </summary>
        private VSUtilWrapper g_UtilWrapper = new VSUtilWrapper();
        /// <summary>
        /// q is filled by the serial receive thread and emptied by the UI dequeue timer, so it is
        /// created as a synchronized wrapper in InitializeElements; until then it is null, which
        /// dequeue_items tests for.
        /// </summary>
        public static System.Collections.Queue q, qC;
        /// <summary>
        /// Holds the last packet read by serialPort1_DataReceived; ReadTo consumes the end marker
        /// but does not return it, while a leading start marker stays in the text.
        /// </summary>
        public string RxString;
        /// <summary>
        /// The packet dequeue_items is working on; imagehandler reads this field too, so it must be
        /// called while output still holds the packet with its leading prefix, before the mode L
        /// block cuts it.
        /// </summary>
        public string output;
        /// <summary>
        /// The latest chunk read from the pole display port; the keyword checks in
        /// serialPort3_DataReceived look only at this chunk, not at the accumulated txtChange text.
        /// </summary>
        public string ChangeDue;
        public string itemname;
        public int bytes;
        /// <summary>
        /// Each of these strings is read from the XML element of the matching name (for example
        /// mktsec from marketing_seconds, ocdin from ocd_input_port, cpdin from cpd_input_port),
        /// and the code compares them with single-letter or digit values such as "Y", "W", "B",
        /// "L", "7", "M" and "0".
        /// </summary>
        public string mktsec, ocdin, cpdin, syscolor, ocdmode, ocdregion, modmode, localdrive, diagmode, change_due_delay;
        /// <summary>
        /// store_name and serial_number come from the configuration check, display_name becomes the
        /// welcome label text, and allowLogging keeps its "No" default when XML parsing fails
        /// before the logging element is reached.
        /// </summary>
        public string store_name, display_name, serial_number, allowLogging = "No";
        /// <summary>
        /// "1" switches marketing to a per-station subfolder named after the station number; any
        /// other value uses the shared marketing folder.
        /// </summary>
        public string image_set;
        /// <summary>
        /// Either empty or a backslash plus the station number, appended to the marketing path in
        /// Marketing.
        /// </summary>
        public string stationFolder;
        /// <summary>
        /// Minutes between alive messages when logging is on; Convert.ToInt32 throws on non-numeric
        /// text, and the load's catch then skips displayname, imageset and logging, which come
        /// after it.
        /// </summary>
        public int aliveTimer;
        /// <summary>
        /// The marketing playlist: every jpg, then mp4, bmp, swf, avi, wmv, mpg and mpeg file, each
        /// group in the order GetFiles returns it.
        /// </summary>
        private string[] folderFile;
        /// <summary>
        /// Index into folderFile of the file on screen; nextImage wraps it back to 0 after the last
        /// entry.
        /// </summary>
        private int selected;
        private int end;
        /// <summary>
        /// Set when the configuration check fails, so timerDequeItems_Tick stops processing packets
        /// while the application shuts down.
        /// </summary>
        private bool bFailed;
        /// <summary>
        /// True for any logging setting other than exactly "No"; gates every call to the logging
        /// service and the alive timer.
        /// </summary>
        private bool bAllowLogging;
        /// <summary>
        /// Static and replaced on each change tender by CCTimer, which disposes the previous one
        /// first so only the newest tender's delay clears the change panel.
        /// </summary>
        private static System.Timers.Timer changeTimer;
        /// <summary>
        /// Has no SynchronizingObject, so OnSyncTimerElapsed runs on a thread-pool thread and works
        /// only with files.
        /// </summary>
        private static System.Timers.Timer SyncTimer;
        /// <summary>
        /// Synchronized to the form, so OnMktRestartTimerElapsed runs on the window's thread and
        /// may call Marketing, which touches controls.
        /// </summary>
        private static System.Timers.Timer MktRestartTimer;
        /// <summary>
        /// Element 0 is the program path, so args[1] is the station number used in file names, log
        /// messages and the station label; the program must be started with that argument, or the
        /// first args[1] throws IndexOutOfRangeException.
        /// </summary>
        static string[] args = Environment.GetCommandLineArgs();
        /// <summary>
        /// One message object is reused for every send: store, serial, IP and gateway are set once
        /// at load, while each send overwrites mod_data and msg_id before calling the service.
        /// </summary>
        private UsageLoggingMessage rlm = new UsageLoggingMessage();

        [TimersDescription("TimerAutoReset")]
        public bool AutoReset { get; set; }

        /// <summary>
        /// Created in Form1_Load whether or not logging is on, so the Close calls on exit always
        /// have an object to close.
        /// </summary>
        private static POSLoggingClient client;
        /// <summary>
        /// Cleared when the display is closed by a click, so a pending alive tick does not report
        /// the station as running.
        /// </summary>
        private bool bIsAlive = true;
        /// <summary>
        /// The first address of the host's DNS entry, copied into every log message.
        /// </summary>
        private string localIP;
        public Form1()
        {
            // Builds the controls, ports and timers and attaches their handlers; it must run
            // before anything here touches a control.
            InitializeComponent();
            // The pole-display handler and the System.Timers handlers that touch controls run on
            // the window's thread. This switch turns off the WinForms cross-thread check.
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Order matters: settings are read first because InitializeElements uses localdrive,
        /// ocdin, cpdin, syscolor and ocdmode, and the UP file is written and the lock file removed
        /// only after setup finishes.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //load XML file
            if (!File.Exists(".\\\\rmccd.xml")
            && !File.Exists(".\\\\rmccd" + args[1] + ".xml"))
            {
                // Defaults are written only when neither the shared file nor the station file
                // exists, and always under the shared name, so a station without its own file then
                // loads these values through the else branch below.
                XElement plist = new XElement("appsettings",
                        new XElement("marketing_seconds", "6"),
                        new XElement("ocd_input_port", "9"),
                        new XElement("cpd_input_port", "7"),
                        new XElement("color", "B"),
                        new XElement("ocd_mode", "S"),
                        new XElement("region", "U"),
                        new XElement("images_on_mods", "N"),
                        new XElement("localdrive", "C"),
                        new XElement("change_due_delay", "15"),
                        new XElement("diagmode", "N"),
                        new XElement("aliveTimer", "60"),
                        new XElement("displayname", "Customize Name Here"),
                        new XElement("imageset", "0"),
                        new XElement("logging", "No")
                    );
                // Saved with the values above, for example marketing_seconds 6, change_due_delay
                // 15 and aliveTimer 60, so a first start gets six-second images, a 15-second
                // change panel and hourly alive messages.
                plist.Save(".\\rmccd.xml");
            }
            // A station file such as rmccd3.xml for station 3 takes precedence; the shared file is
            // read only when the station file is absent.
            if (File.Exists(".\\\\rmccd" + args[1] + ".xml"))
            {
                try
                {
                    Console.WriteLine("using Rmccd_STATION.xml");
                    // The load path capitalises the name while the existence check does not;
                    // Windows file names are case-insensitive, so both refer to the same file.
                    XDocument plist = XDocument.Load(".\\Rmccd" + args[1] + ".xml");
                    // Each setting is the first element of that name anywhere under the root;
                    // First throws InvalidOperationException when it is missing, and the catch
                    // leaves that field and every later one at its earlier value.
                    mktsec = plist.Root
                        .Descendants("marketing_seconds")
                        .First().Value;

                    ocdin = plist.Root
                        .Descendants("ocd_input_port")
                        .First().Value;

                    cpdin = plist.Root
                        .Descendants("cpd_input_port")
                        .First().Value;

                    syscolor = plist.Root
                        .Descendants("color")
                        .First().Value;

                    ocdmode = plist.Root
                        .Descendants("ocd_mode")
                        .First().Value;

                    ocdregion = plist.Root
                        .Descendants("region")
                        .First().Value;

                    modmode = plist.Root
                        .Descendants("images_on_mods")
                        .First().Value;

                    localdrive = plist.Root
                        .Descendants("localdrive")
                        .First().Value;

                    change_due_delay = plist.Root
                        .Descendants("change_due_delay")
                        .First().Value;

                    diagmode = plist.Root
                        .Descendants("diagmode")
                        .First().Value;

                    // A value of "60" becomes 60 minutes, converted below to a timer interval of
                    // 3,600,000 ms when logging is on.
                    aliveTimer = Convert.ToInt32(plist.Root
                        .Descendants("aliveTimer")
                        .First().Value);

                    display_name = plist.Root
                        .Descendants("displayname")
                        .First().Value;

                    image_set = plist.Root
                        .Descendants("imageset")
                        .First().Value;

                    // Read last, so any earlier missing or bad element leaves logging at its "No"
                    // default.
                    allowLogging = plist.Root
                        .Descendants("logging")
                        .First().Value;

                }
                catch (Exception exc)
                {
                    // The exception text goes on the welcome label; InitializeElements later
                    // assigns display_name to the same label.
                    txtWelcome.Text = exc.ToString();
                    Console.WriteLine("Xml Parse Exception: " + exc);
                }
            }
            else
            {
                Console.WriteLine("using Rmccd.xml");
                // Normally true here, because the defaults block above creates the shared file
                // when neither file exists.
                if (File.Exists(".\\\\rmccd.xml"))
                {
                    try
                    {
                        // Same element names and order as the station branch, with the same rule
                        // that one failure stops all later reads.
                        XDocument plist = XDocument.Load(".\\rmccd.xml");
                        mktsec = plist.Root
                            .Descendants("marketing_seconds")
                            .First().Value;

                        ocdin = plist.Root
                            .Descendants("ocd_input_port")
                            .First().Value;

                        cpdin = plist.Root
                            .Descendants("cpd_input_port")
                            .First().Value;

                        syscolor = plist.Root
                            .Descendants("color")
                            .First().Value;

                        ocdmode = plist.Root
                            .Descendants("ocd_mode")
                            .First().Value;

                        ocdregion = plist.Root
                            .Descendants("region")
                            .First().Value;

                        modmode = plist.Root
                            .Descendants("images_on_mods")
                            .First().Value;

                        localdrive = plist.Root
                            .Descendants("localdrive")
                            .First().Value;

                        change_due_delay = plist.Root
                            .Descendants("change_due_delay")
                            .First().Value;

                        diagmode = plist.Root
                            .Descendants("diagmode")
                            .First().Value;

                        aliveTimer = Convert.ToInt32(plist.Root
                            .Descendants("aliveTimer")
                            .First().Value);

                        display_name = plist.Root
                            .Descendants("displayname")
                            .First().Value;

                        image_set = plist.Root
                            .Descendants("imageset")
                            .First().Value;

                        allowLogging = plist.Root
                            .Descendants("logging")
                            .First().Value;

                    }
                    catch (Exception exc)
                    {
                        txtWelcome.Text = exc.ToString();
                        Console.WriteLine("Xml Parse Exception: " + exc);
                    }
                }
            }

            // The local copy of the images, for example C:\ocdimages when localdrive is "C", is
            // deleted with its contents at every start; CopyDirectory in InitializeElements then
            // rebuilds it from the program's own ocdimages folder.
            string dpath = localdrive + ":" + "\\ocdimages";
            if (Directory.Exists(dpath))
            {
                Directory.Delete(dpath, true);
                System.Console.WriteLine("Deleting: " + dpath);
            }


            //start of logging calls to service
            System.Console.WriteLine("Logging Value= " + allowLogging);
            // Any value but "No" turns logging and the alive timer on.
            bAllowLogging = !this.allowLogging.Equals("No");
            // TimeSpan converts minutes to milliseconds: 60 minutes gives 3,600,000, which fits
            // the Int32 interval.
            if (bAllowLogging)
            {
                //set the TimeSpan internal.  Default is set to 60 minutes.
                this.timerAlive.Interval = (Int32)TimeSpan.FromMinutes(this.aliveTimer).TotalMilliseconds;
            }
            else
            {
                //disable the timer;
                this.timerAlive.Enabled = false;

            }

            // The client exists even with logging off, because the exit paths call Close on it
            // without testing bAllowLogging.
            client = new POSLoggingClient();
            string strHostName = Dns.GetHostName();
            IPHostEntry IPEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] Addr = IPEntry.AddressList;
            // Uses the first address of the host entry; the last one is taken only when the first
            // prints as an empty string.
            localIP = Addr[0].ToString().Length == 0 ? Addr[Addr.Length - 1].ToString() : Addr[0].ToString();
            rlm.mod_id = "CCD";
            rlm.local_ip = localIP;
            
            IPGlobalProperties.GetIPGlobalProperties();

            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (GatewayIPAddressInformation gateway in n.GetIPProperties().GatewayAddresses)
                {
                    if (!gateway.Address.ToString().Equals("0.0.0.0"))
                    {
                        rlm.pos_gateway += gateway.Address.ToString() + " ";
                    }
                }
            }

            // bFailed is set before the dialog so the dequeue timer stops handling packets; the
            // return skips InitializeElements, so no port is opened on this path.
            if (!g_UtilWrapper.Check(ref store_name, ref serial_number))
            {
                bFailed = true;
                MessageBox.Show("SYSCNFG Check Failed. Exiting.", "RMCCD", MessageBoxButtons.OK);
                rlm.store_name = store_name;
                rlm.serial = serial_number;
                // Empty values from the check are replaced with placeholder text so the error
                // message still names something.
                if (rlm.store_name.Length == 0)
                {
                    rlm.store_name = "No Syscnfg found.";
                }
                if (rlm.serial.Length == 0)
                {
                    rlm.serial = "No syscnfg found.";
                }
                rlm.mod_data = "SYSCNFG Check Failed";
                rlm.msg_id = Constants.MSG_GENERIC_ERR;
                // Only EndpointNotFoundException is caught; any other exception from the service
                // call is not handled here.
                if (bAllowLogging)
                {
                    try
                    {
                        client.messageReceived(rlm);
                    }
                    catch (EndpointNotFoundException)
                    {

                    }
                }
                client.Close();
                Application.Exit();
                return;
            }
            // Success path: the start message carries the store, serial and station number
            // returned by the check.
            rlm.store_name = store_name;
            rlm.serial = serial_number;
            rlm.mod_data = "Station " + args[1] + " Started";
            rlm.msg_id = Constants.MSG_STARTED;
            if (bAllowLogging)
            {
                try
                {
                    client.messageReceived(rlm);
                }
                catch (EndpointNotFoundException)
                {
                    // A missing endpoint turns off the spooler check below and the alive sends
                    // until timerAlive_Tick resets the flag.
                    bOpenConnection = false;
                }
            }
            if (bOpenConnection)
            {
                // Looks for a running process with the spooler's name; when none is found and
                // logging is on, a missing-program message is sent, but the display still starts.
                Process[] p = Process.GetProcessesByName("OCDSpool");
                if (p.Length == 0)
                {
                    rlm.mod_data = "Ocd Spooler not running!";
                    rlm.msg_id = Constants.MSG_REQ_PROG_MISSING;
                    if (bAllowLogging)
                    {
                        try
                        {
                            client.messageReceived(rlm);
                        }
                        catch (EndpointNotFoundException)
                        {
                        }
                    }
                }
            }

            // Runs only after settings, logging and the configuration check, since it opens ports
            // and loads images from paths built from the settings.
            InitializeElements();
            txtStationNum.Text = args[1];
            // The UP file is created empty and its handle closed at once; timerRestart_Tick and
            // picMain_Click delete it.
            System.IO.File.Create("Rmccd" + args[1] + "UP.txt").Dispose();
            try
            {
                // The lock file is removed at start so the restart timer in this new instance does
                // not restart it again five seconds later; File.Delete does nothing when the file
                // is absent.
                System.IO.File.Delete(".\\\\RMCCDLock" + args[1] + ".txt");
            }
            catch (System.IO.IOException ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }


        //Copy .ocdimages directory

        private static bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting)
        {
            // Recursive copy: the files of a folder go first, then each subfolder is copied by a
            // call to this method; an exception stops the copy and returns false, with the files
            // already copied kept.
            bool ret = false;
            try
            {
                // A trailing backslash is added when missing so file and folder names can be
                // appended directly: "C:\ocdimages" becomes "C:\ocdimages\".
                SourcePath = SourcePath.EndsWith(@"\") ? SourcePath : SourcePath + @"\";
                DestinationPath = DestinationPath.EndsWith(@"\") ? DestinationPath : DestinationPath + @"\";

                // A missing source folder leaves the destination untouched and creates nothing.
                if (Directory.Exists(SourcePath))
                {
                    if (Directory.Exists(DestinationPath) == false)
                        Directory.CreateDirectory(DestinationPath);

                    // CopyTo replaces a file of the same name only when overwriteexisting is true;
                    // InitializeElements and OnSyncTimerElapsed both pass true.
                    foreach (string fls in Directory.GetFiles(SourcePath))
                    {
                        FileInfo flinfo = new FileInfo(fls);
                        flinfo.CopyTo(DestinationPath + flinfo.Name, overwriteexisting);
                    }
                    // Each subfolder is copied to a folder of the same name under the destination,
                    // so the whole tree is reproduced.
                    foreach (string drs in Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo drinfo = new DirectoryInfo(drs);
                        if (CopyDirectory(drs, DestinationPath + drinfo.Name, overwriteexisting) == false)
                            ret = false;
                    }
                }
                ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        //Copy .ocdimages directory

        private void InitializeElements()//initialize on form_Load
        {
            //code to prevent the application from opening more than once
            Process[] processes = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            // Any other running process with the same name as this one leads to Application.Exit.
            foreach (Process p in processes)
            {
                if (p.Id != Process.GetCurrentProcess().Id)
                {
                    Application.Exit();
                }
            }
            //end code
            //this copies all images from local ocdimages folder to pos machine

            CopyDirectory(".\\\\ocdimages", localdrive + ":" + "\\ocdimages", true);

            //load images into picturebox:marketing
            Marketing();

            // The change panel stays hidden until a pole-display chunk containing "Change"
            // arrives.
            panelChange.Visible = false;
            // Created before serialPort1 is opened below, so the receive handler always finds a
            // queue; the initial capacity of 4096 is not a limit, as a Queue grows as needed.
            q = Queue.Synchronized(new Queue(4096));
            qC = new Queue(2048);
            // The change text is moved off-screen rather than hidden; serialPort3_DataReceived
            // moves it back into view, and ClearChange moves it away again.
            txtChange.Location = new Point(-5000, -5000);
            picTender.Visible = false;
            // An assignment of a null display_name sets empty text rather than throwing.
            try { txtWelcome.Text = display_name; }
            catch { txtWelcome.Text = "Site Name Errro In XML"; }
            ChangeDue = "";
            txtTotal.Text = "";
            listOrderItems.Visible = false;
            txtLargeItem.Visible = false;
            txtTax.Visible = false;
            // The designer leaves the clock timer off; it starts here so the clock begins only
            // after setup.
            timerClock.Enabled = true;
            timerClock.Start();
            timerDequeItems.Enabled = true;
            timerDequeItems.Start();

            // The welcome image is shown only when the file exists, so a missing file leaves
            // picMain empty instead of throwing.
            if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg"))
            {
                picMain.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg");
            }

            // The small port labels show the configured port numbers, for example 9 and 7 with the
            // default settings.
            txtOcdPort.Text = ocdin;
            txtPoleDispPort.Text = cpdin;

            // "0" disables the order port; the pole display port is opened only inside this
            // branch, so ocdin "0" leaves both ports closed. With "9", COM9 is opened at 57600
            // baud with DTR and RTS raised.
            if (ocdin != "0")
            {
                serialPort1.PortName = "COM" + ocdin;
                serialPort1.BaudRate = 57600;
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                try
                {
                    // A failed Open shows a message and setup continues, so the display still
                    // runs, but without order data.
                    serialPort1.Open();
                }
                catch
                {
                    MessageBox.Show("Com"+ocdin+" Error.  Are Virtual Ports Installed?");
                }
                RxString = "";
                // The large item label gets this text whether or not Open succeeded; the first
                // item packet or the mode L setup below replaces it.
                txtLargeItem.Text = "OCDPortErrorCOM" + ocdin;


                if (cpdin != "0")
                {
                    serialPort3.PortName = "COM" + cpdin;
                    serialPort3.BaudRate = 57600;
                    serialPort3.DtrEnable = true;
                    serialPort3.RtsEnable = true;
                    try { serialPort3.Open(); }
                    catch
                    {
                        MessageBox.Show("Com"+cpdin+" Error.  Are Virtual Ports Installed?");
                    }
                    // Set after the order-port text, so when both ports are configured the pole
                    // port text is the one shown.
                    txtLargeItem.Text = "PoleDispPortErrorCOM" + cpdin;
                }
            }

            /*
             *  Select background
             */
            try
            {
                // Each skin has its own try because a missing skin image makes the Bitmap
                // constructor throw; the background image comes first, so the colors of that skin
                // are then left unchanged too.
                if (syscolor == "Y")
                {
                    //artwork
                    panel1.BackgroundImage = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\yellow\\ocdbackgnd.jpg");
                    pictureBox1.BackgroundImage = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\yellow\\guestcheck.jpg");

                    //colors and fonts
                    listOrderItems.BackColor = Color.FromArgb(254, 211, 80);
                    listOrderItems.ForeColor = Color.FromArgb(9, 54, 51);
                    listOrderItems.Font = new Font("PrimaSansMono BT", 10.75F, FontStyle.Bold);
                    txtWelcome.ForeColor = Color.FromArgb(4, 4, 1);
                    txtLargeItem.BackColor = Color.FromArgb(254, 211, 80);
                    txtLargeItem.ForeColor = Color.FromArgb(35, 31, 32);
                    txtChange.BackColor = Color.FromArgb(254, 211, 80);
                    txtChange.ForeColor = Color.FromArgb(35, 31, 32);
                    txtPoleDispPort.BackColor = Color.FromArgb(254, 211, 80);
                    txtStationNum.BackColor = Color.FromArgb(254, 211, 80);
                    txtOcdPort.BackColor = Color.FromArgb(254, 211, 80);
                    lblClock.BackColor = Color.FromArgb(254, 211, 80);
                    txtTax.ForeColor = Color.FromArgb(35, 31, 32);
                    txtTax.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\yellow\\thankyou.jpg");
                    txtTotal.BackColor = Color.FromArgb(254, 211, 80);
                    txtTotal.ForeColor = Color.FromArgb(35, 31, 32);
                }
            }
            catch (Exception)
            {

            }
            //white
            try
            {
                // The white skin uses the same file layout under skins\white and does not change
                // the total label's back color.
                if (syscolor == "W")
                {
                    panel1.BackgroundImage = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\white\\ocdbackgnd.jpg");
                    pictureBox1.BackgroundImage = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\white\\guestcheck.jpg");

                    //colors and fonts
                    listOrderItems.BackColor = Color.FromArgb(254, 254, 254);
                    listOrderItems.ForeColor = Color.FromArgb(12, 18, 20);
                    txtWelcome.ForeColor = Color.FromArgb(64, 64, 64);
                    txtLargeItem.BackColor = Color.FromArgb(236, 236, 222);
                    txtLargeItem.ForeColor = Color.FromArgb(35, 31, 32);
                    txtChange.BackColor = Color.FromArgb(254, 254, 254);
                    txtChange.ForeColor = Color.FromArgb(35, 31, 32);
                    txtPoleDispPort.BackColor = Color.FromArgb(254, 254, 254);
                    txtStationNum.BackColor = Color.FromArgb(254, 254, 254);
                    txtOcdPort.BackColor = Color.FromArgb(254, 254, 254);
                    lblClock.BackColor = Color.FromArgb(254, 254, 254);
                    txtTax.ForeColor = Color.FromArgb(35, 31, 32);
                    txtTax.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\white\\thankyou.jpg");
                    txtTotal.ForeColor = Color.FromArgb(35, 31, 32);
                }
            }
            catch (Exception)
            {

            }
            //brown
            try
            {
                // "B" is the default color written to a new settings file, so this skin is the one
                // a fresh install uses.
                if (syscolor == "B")
                {
                    panel1.BackgroundImage = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\brown\\ocdbackgnd.jpg");
                    pictureBox1.BackgroundImage = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\brown\\guestcheck.jpg");

                    //colors and fonts
                    listOrderItems.BackColor = Color.FromArgb(36, 6, 3);
                    listOrderItems.ForeColor = Color.FromArgb(229, 209, 75);
                    txtWelcome.BackColor = Color.FromArgb(61, 15, 3);
                    txtWelcome.ForeColor = Color.FromArgb(229, 179, 75);
                    txtLargeItem.BackColor = Color.FromArgb(61, 15, 3);
                    txtLargeItem.ForeColor = Color.FromArgb(229, 209, 75);
                    txtChange.BackColor = Color.FromArgb(61, 15, 3);
                    txtChange.ForeColor = Color.FromArgb(229, 209, 75);
                    txtPoleDispPort.BackColor = Color.FromArgb(3, 3, 3);
                    txtStationNum.BackColor = Color.FromArgb(3, 3, 3);
                    txtOcdPort.BackColor = Color.FromArgb(3, 3, 3);
                    lblClock.BackColor = Color.FromArgb(3, 3, 3);
                    txtPoleDispPort.ForeColor = Color.FromArgb(229, 209, 75);
                    txtStationNum.ForeColor = Color.FromArgb(229, 209, 75);
                    txtOcdPort.ForeColor = Color.FromArgb(229, 209, 75);
                    lblClock.ForeColor = Color.FromArgb(229, 209, 75);
                    txtTax.ForeColor = Color.FromArgb(209, 179, 75);
                    txtTax.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\skins\\brown\\thankyou.jpg");
                    // Only the brown skin moves and narrows the tax label, to fit its own
                    // background art.
                    txtTax.Location = new Point(469, 506);
                    txtTax.Size = new Size(324, 30);
                    txtTotal.ForeColor = Color.FromArgb(229, 209, 75);
                }
            }
            catch (Exception)
            {

            }
            //ocdmode handler
            try
            {
                // Mode L moves the large item text across the top at 50 pt and shifts the other
                // controls down.
                if (ocdmode == "L")
                {
                    // The label is widened to the full 794 pixels and set to AutoSize, so the
                    // 50-point text can grow past the designer size.
                    txtLargeItem.AutoSize = true;
                    txtLargeItem.BackColor = Color.FromArgb(0, 0, 64);
                    txtLargeItem.BorderStyle = BorderStyle.FixedSingle;
                    txtLargeItem.Font = new Font("Arial", 50, FontStyle.Bold);
                    txtLargeItem.ForeColor = Color.FromArgb(255, 255, 192);
                    txtLargeItem.Location = new System.Drawing.Point(3, 0);
                    txtLargeItem.MinimumSize = new System.Drawing.Size(794, 80);
                    txtLargeItem.Name = "txtLargeItem";
                    txtLargeItem.Size = new System.Drawing.Size(794, 80);
                    txtLargeItem.TabIndex = 33;
                    txtLargeItem.Text = "DOMESTIC";
                    txtLargeItem.TextAlign = System.Drawing.ContentAlignment.TopCenter;

                    // The list is moved down to y 100 and shortened so it starts below the
                    // 80-pixel-high large item label.
                    listOrderItems.Size = new Size(326, 414);
                    listOrderItems.Location = new Point(468, 100);

                    txtWelcome.AutoSize = true;
                    txtWelcome.BackColor = System.Drawing.Color.Transparent;
                    // The welcome label moves to y 80, just under the large item band.
                    txtWelcome.Location = new System.Drawing.Point(43, 80);

                    txtWelcome.MinimumSize = new System.Drawing.Size(380, 24);
                    txtWelcome.Name = "txtWelcome";
                    txtWelcome.Size = new System.Drawing.Size(380, 24);
                    txtWelcome.TabIndex = 52;
                    txtWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                    picMain.BackColor = System.Drawing.Color.SlateGray;
                    picMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    // The main picture moves down to y 107 to clear the welcome label.
                    picMain.Location = new System.Drawing.Point(70, 107);
                    picMain.Name = "picMain";
                    picMain.Size = new System.Drawing.Size(331, 233);
                    picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    picMain.TabIndex = 14;
                    picMain.TabStop = false;
                    picMain.Tag = "Click to exit RmCustomer Display";

                }
            }

            catch (Exception)
            {

            }
            // mode 7
            try
            {
                // Mode 7 lays the screen out for 800 by 480: the panel and client area are cut to
                // 480 pixels high and each control is moved and resized to fit.
                if (ocdmode == "7")
                {
                    axWindowsMediaPlayer1.Location = new Point(95, 290);
                    axWindowsMediaPlayer1.Size = new Size(271, 173);

                    listOrderItems.Location = new Point(468, 68);
                    listOrderItems.Size = new Size(326, 324);
                    listOrderItems.TabIndex = 5;
                    listOrderItems.UseWaitCursor = true;

                    pictureBox1.Location = new Point(463, 0);
                    pictureBox1.Size = new Size(334, 598);

                    picMain.Location = new Point(95, 37);
                    picMain.Size = new Size(271, 178);

                    panel1.Location = new Point(0, 0);
                    panel1.MaximumSize = new Size(800, 480);
                    panel1.MinimumSize = new Size(800, 480);
                    panel1.Size = new Size(800, 480);
                    //whats new label
                    txtWelcome.Font = new Font("Arial", 14.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
                    txtWelcome.Location = new Point(46, 4);
                    txtWelcome.Size = new Size(380, 24);

                    //currency/Item name
                    txtLargeItem.Font = new Font("Arial", 18F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
                    txtLargeItem.Location = new Point(34, 218);
                    txtLargeItem.MaximumSize = new Size(392, 32);
                    txtLargeItem.MinimumSize = new Size(392, 48);
                    txtLargeItem.Size = new Size(392, 48);
                    //currency/Item name


                    //Total
                    txtTotal.Location = new Point(473, 424);
                    // The total moves up to y 424 so it stays inside the 480-pixel height.
                    txtTotal.MinimumSize = new Size(320, 42);
                    txtTotal.Size = new Size(320, 46);

                    //Tax
                    txtTax.Location = new Point(464, 392);
                    txtTax.Size = new Size(329, 30);
                    //Tax

                    //Marketing items
                    picBoxMarketing.Location = new Point(95, 290);
                    // The marketing picture and the media player share the same spot, so whichever
                    // is visible fills it.
                    picBoxMarketing.Size = new Size(271, 178);
                    picBoxMarketing.SizeMode = PictureBoxSizeMode.StretchImage;
                    //Marketing items

                    //Change due
                    picTender.Location = new Point(4, 4);
                    // This tender image position is replaced by serialPort3_DataReceived when a
                    // change chunk arrives in mode 7.
                    picTender.Size = new Size(168, 115);
                    //Change due

                    //item label
                    picboxWelcome.Location = new Point(3, 0);//disable for whats new label
                    picboxWelcome.Size = new Size(459, 32);

                    AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                    // The client area is reduced to match the 480-pixel panel.
                    ClientSize = new System.Drawing.Size(800, 480);
                }
            }
            catch
            {

            }


            // Mode M gives the media area most of the left side, 460 by 388 pixels at (2, 100),
            // hides the main picture and shrinks the large item label to nothing, off-screen.
            if (ocdmode == "M")
            {
                axWindowsMediaPlayer1.Location = new System.Drawing.Point(2, 100);
                axWindowsMediaPlayer1.Size = new System.Drawing.Size(460, 388);
                picBoxMarketing.Size = new System.Drawing.Size(461, 388);
                picBoxMarketing.Location = new System.Drawing.Point(2, 100);
                picMain.Visible = false;
                txtLargeItem.Location = new System.Drawing.Point(-5000, -5000);
                txtLargeItem.MinimumSize = new System.Drawing.Size(0, 0);
                txtLargeItem.MaximumSize = new System.Drawing.Size(0, 0);
                txtLargeItem.Size = new System.Drawing.Size(0, 0);
                txtLargeItem.Visible = false;
            }


            /*
             * This code will allow you to put this form on a specified monitor
             */
            Screen[] screens = Screen.AllScreens;
            // With one screen the form goes on the primary one; with more, it goes on the first
            // non-primary screen in AllScreens order.
            Screen displayScreen = null;
            if (screens.Length == 1)
            {
                displayScreen = Screen.PrimaryScreen;
            }
            else
            {
                foreach (var scn in screens)
                {
                    if (!scn.Primary)
                    {
                        displayScreen = scn;
                        break;
                    }
                }
            }
            // The borderless form is placed at the top-left corner of the chosen screen's bounds.
            this.Location = displayScreen.Bounds.Location;
            /*
             * End monitor code
             */
        }


        private void Marketing()
        {
            //fix the backgrounds for the exe images
            try
            {
                // Only the yellow and white skins change the form's back color; brown keeps the
                // designer color.
                if (syscolor == "Y")
                {
                    this.BackColor = Color.FromArgb(254, 211, 80);


                }
            }
            catch { }
            try
            {
                if (syscolor == "W")
                {
                    this.BackColor = Color.FromArgb(254, 254, 254);
                }
            }
            catch { }

            //fix the backgrounds for the exe images

            int value;
            try
            {
                // mktsec "6" gives a 6000 ms image interval; text that does not parse leaves the
                // designer's 4000 ms interval.
                if (Int32.TryParse(mktsec, out value))
                {
                    timerImage.Interval = value * 1000;
                }
            }
            catch { }

            //marketing code
            string[] jpgFiles = null;
            // All eight lists start null and are filled inside the try, so any failure before the
            // combine step leaves folderFile as it was.
            string[] mp4Files = null;
            string[] bmpFiles = null;
            string[] flaFiles = null;
            string[] aviFiles = null;
            string[] wmvFiles = null;
            string[] mpgFiles = null;
            string[] mpegFiles = null;


            // One try covers the whole scan: a missing marketing folder makes GetFiles throw, the
            // catch swallows it, and timerImage is not started by this call.
            try //marketing try
            {//try
                
                //----------begin station code---------

                //check for station enable
                if (image_set == "1")
                {
                    // Station "3" gives "\3", so the folder becomes for example
                    // C:\ocdimages\marketing\3.
                    stationFolder = "\\" + args[1];
                    if (!System.IO.Directory.Exists(this.localdrive + ":" + "\\ocdimages\\marketing" + this.stationFolder))
                    {
                        // After the message, Application.Exit only asks the message loop to end;
                        // the following GetFiles then throws for the missing folder and the catch
                        // ends this method.
                        System.Windows.Forms.MessageBox.Show("This is Station #" + args[1] + "\nImages Folder is Missing. Station Images is enabled but\n \\ocdimages\\marketing\\" + args[1] +
                            "  does not exist.\n\n\r\nActions:\na. Disable 'Station Images' in RmCCDsetup, OR \nb. Create image folder: \\ocdimages\\marketing\\" + args[1] + "\n\nTerminating application", "Station Marketing Images Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Application.Exit();
                    }
                }
                else
                {
                    // An empty folder suffix makes every station share the common marketing
                    // folder.
                    stationFolder = "";
                }
                
                //----------end station code-----------

                //----------begin code for jpg ---------

                jpgFiles = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.jpg");

                //----------end code for jpg -----------

                //----------begin code for mp4 ---------

                mp4Files = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.mp4");

                //----------end code for mp4 -----------

                //----------begin code for bmp ---------

                bmpFiles = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.bmp");

                //----------end code for bmp -----------

                //----------begin code for fla ---------

                flaFiles = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.swf");

                //---------#####begin code for avi, wmv, mpg, mpeg-----------

                aviFiles = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.avi");
                wmvFiles = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.wmv");
                mpgFiles = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.mpg");
                mpegFiles = System.IO.Directory.GetFiles(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.mpeg");
                System.Console.WriteLine(localdrive + ":" + "\\ocdimages\\marketing" + stationFolder, "*.mpeg");

                //---------#####end code for avi, wmv, mpg, mpeg-----------
                folderFile = new string[jpgFiles.Length + mp4Files.Length + bmpFiles.Length + flaFiles.Length + aviFiles.Length + wmvFiles.Length + mpgFiles.Length + mpegFiles.Length];
                // Each group is copied right after the previous ones: with 2 jpg files, 1 mp4 and
                // 3 bmp files, the jpgs fill indexes 0 and 1, the mp4 index 2 and the bmps 3 to 5.
                Array.Copy(jpgFiles, 0, folderFile, 0, jpgFiles.Length);
                Array.Copy(mp4Files, 0, folderFile, jpgFiles.Length,
                    mp4Files.Length);
                Array.Copy(bmpFiles, 0, folderFile, jpgFiles.Length + mp4Files.Length, bmpFiles.Length);
                Array.Copy(flaFiles, 0, folderFile, jpgFiles.Length + mp4Files.Length + bmpFiles.Length, flaFiles.Length);
                Array.Copy(aviFiles, 0, folderFile, jpgFiles.Length + mp4Files.Length + bmpFiles.Length + flaFiles.Length, aviFiles.Length);
                Array.Copy(wmvFiles, 0, folderFile, jpgFiles.Length + mp4Files.Length + bmpFiles.Length + flaFiles.Length + aviFiles.Length, wmvFiles.Length);
                Array.Copy(mpgFiles, 0, folderFile, jpgFiles.Length + mp4Files.Length + bmpFiles.Length + flaFiles.Length + aviFiles.Length + wmvFiles.Length, mpgFiles.Length);
                Array.Copy(mpegFiles, 0, folderFile, jpgFiles.Length + mp4Files.Length + bmpFiles.Length + flaFiles.Length + aviFiles.Length + wmvFiles.Length + mpgFiles.Length, mpegFiles.Length);
                // Every call restarts the playlist at the first file, so a rescan also shows files
                // added since the last one.
                selected = 0;
                end = folderFile.Length;


                // An empty folder makes folderFile[0] throw IndexOutOfRangeException, which the
                // catch swallows, so nothing is shown and the timer is not started.
                showImage(folderFile[selected]);

                // The timer is started after the first file is shown; showImage stops it again
                // when that file is a video or swf.
                timerImage.Start();
            }//try

            catch
            {

            }//catch marketing try
        }

        private void showImage(String path)
        {
            // mktsec "0" turns marketing off; any other value, including text that does not parse,
            // shows the file.
            if (mktsec != "0")
            {
                string fileExtension = Path.GetExtension(path);
                // Extensions are compared case-sensitively with the listed spellings only, so
                // ".Mp4" matches nothing and the file is skipped with no change on screen. Videos
                // stop the image timer; the player's state events restart it.
                if (fileExtension == ".MPG" || fileExtension == ".MOV" || fileExtension == ".AVI" || fileExtension == ".mpg" || fileExtension == ".mp4" || fileExtension == ".MP4" || fileExtension == ".mov" || fileExtension == ".avi" || fileExtension == ".wmv" || fileExtension == ".WMV" || fileExtension == ".mpeg" || fileExtension == ".MPEG")
                {
                    timerImage.Stop();
                    picBoxMarketing.Visible = false;
                    axWindowsMediaPlayer1.uiMode = "none";
                    axWindowsMediaPlayer1.URL = path;
                    axWindowsMediaPlayer1.Visible = true;
                }
                // This is a separate if, so after a video the else-if below is still tested, but
                // it cannot match the same extension.
                if (fileExtension == ".swf" || fileExtension == ".FLA")
                {
                    timerImage.Stop();
                    picBoxMarketing.Visible = false;
                    axWindowsMediaPlayer1.uiMode = "none";
                    axWindowsMediaPlayer1.URL = path;
                    axWindowsMediaPlayer1.Visible = true;
                    // timerFlash advances to the next file after its 5000 ms interval, whatever
                    // the length of the swf.
                    timerFlash.Start();
                }
                else if (fileExtension == ".jpg" || fileExtension == ".JPG" || fileExtension == ".bmp" || fileExtension == ".BMP")
                {
                    // Image.FromFile keeps the file open until the image is disposed, so the
                    // previous image is disposed when the new one replaces it.
                    picBoxMarketing.Visible = true;
                    Image image = Image.FromFile(path);
                    if (picBoxMarketing.Image != null) { picBoxMarketing.Image.Dispose(); }
                    picBoxMarketing.Image = image;

                }
            }
            // With marketing off, both marketing controls are hidden and disposed and the image
            // timer stops for good.
            if (mktsec == "0")
            {
                picBoxMarketing.Visible = false;
                picBoxMarketing.Dispose();
                axWindowsMediaPlayer1.Visible = false;
                axWindowsMediaPlayer1.Dispose();
                Control.CheckForIllegalCrossThreadCalls = false;
                timerImage.Stop();
                timerImage.Enabled = false;
            }
        }

        private void nextImage()
        {
            try
            {
                // With 3 files and selected at 2, the index wraps to 0; otherwise it moves up by
                // one. An empty or null folderFile throws and the catch swallows it.
                if (selected == folderFile.Length - 1)//last image in the collection
                {
                    selected = 0;
                    showImage(folderFile[selected]);
                }
                else
                {
                    //select index of next image to be put on screen
                    selected = selected + 1;
                    showImage(folderFile[selected]);
                }
            }
            catch {
                
            }
        }
        //video events
        private void axWindowsMediaPlayer1_PlayStateChange_1(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // While a video plays, the image timer stays stopped so it cannot skip to the next
            // file.
            if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                timerImage.Stop();
            }
            // Compares the player's status text with "Stopped". At the last file, Marketing
            // rescans the folder and starts over; otherwise the image timer is restarted and its
            // next tick moves on.
            if (axWindowsMediaPlayer1.status.Equals("Stopped"))
            {
                if (selected == folderFile.Length - 1)//last image in the collection
                {
                    Marketing();
                }
                else
                {
                    timerImage.Start();
                }

            }
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadTo blocks until the end marker arrives; the loop repeats while bytes remain, so
            // a buffer holding two complete packets produces two queue entries, and a trailing
            // partial packet waits for its own marker.
            do
            {
                RxString = serialPort1.ReadTo("\x03");//read RxString//this returns first Rxstring after bytestoread>0
                // The synchronized queue hands packets from the serial thread to the UI thread,
                // where timerDequeItems drains it every 500 ms. The queue is created in
                // InitializeElements, which runs after the port settings are applied.
                q.Enqueue(RxString);//binds RxString to thread
                
            }
            while (serialPort1.BytesToRead > 0);//this is the loop when the RxString consists of multiple data packages
        }

        public void serialPort3_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // ReadExisting returns whatever bytes have arrived, which may be part of a message.
            // The text is appended to txtChange, and the keyword checks below look only at this
            // chunk, so a word split across two reads is not matched. The port raises this on a
            // serial-port thread; it runs again on the window's thread.
            if (InvokeRequired)
            {
                BeginInvoke(new SerialDataReceivedEventHandler(serialPort3_DataReceived), sender, e);
                return;
            }
            // ReadExisting returns whatever text has arrived and empties the receive buffer.
            ChangeDue = serialPort3.ReadExisting();
            // Chunks accumulate in txtChange until ClearChange clears it.
            txtChange.Text = txtChange.Text + ChangeDue;
            // Diagnostic mode shows the raw pole-display text and keeps the box scrolled to the
            // end.
            if (diagmode == "Y")
            {
                txtPoleDiag.Visible = true;
                txtPoleDiag.Text = txtPoleDiag.Text + ChangeDue;
                this.txtPoleDiag.SelectionStart = txtPoleDiag.Text.Length;
                this.txtPoleDiag.ScrollToCaret();
            }
            // Each keyword is a case-sensitive substring test, checked in turn; when several match
            // in one chunk, the last match sets the image, so a chunk with both "Cred" and
            // "Master" shows the mastercard image.
            if (ChangeDue.Contains("Cash"))
            {
                if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\currency.jpg"))
                {
                    picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\currency.jpg");
                }
            }
            if (ChangeDue.Contains("Visa")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\visa.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\visa.jpg"); } }
            // "Am" matches any chunk containing those two letters, not only a whole word.
            if (ChangeDue.Contains("Am")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\amex.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\amex.jpg"); } }
            if (ChangeDue.Contains("Disc")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\disc.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\disc.jpg"); } }
            if (ChangeDue.Contains("Cred")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\creditcard.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\creditcard.jpg"); } }
            if (ChangeDue.Contains("Master")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\mastercard.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\mastercard.jpg"); } }
            if (ChangeDue.Contains("Gift")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\giftcard.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\giftcard.jpg"); } }
            if (ChangeDue.Contains("Account")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\account.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\account.jpg"); } }
            // Debit tenders use the same account image as "Account".
            if (ChangeDue.Contains("Debit")) { if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\account.jpg")) { picTender.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\account.jpg"); } }
            // A chunk containing "Change" resets the main picture, starts the timer that hides the
            // change panel after the delay, shows the panel and tender image, and blanks the large
            // item label.
            if (ChangeDue.Contains("Change"))
            {
                if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg"))
                {
                    picMain.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg");
                }
                CCTimer();
                panelChange.Visible = true;
                picTender.Visible = true;
                txtLargeItem.Text = " ";

                // Mode M puts the change panel at the lower left, 462 by 168 pixels at (3, 430);
                // other modes use 464 by 322 at (3, 353).
                if (ocdmode == "M")
                {
                    System.Console.WriteLine("Ocdmode is: " + modmode);
                    panelChange.Size = new Size(462, 168);
                    panelChange.Location = new Point(3, 430);
                    txtChange.Location = new System.Drawing.Point(149, 432);
                }
                else
                {
                    panelChange.Size = new System.Drawing.Size(464, 322);
                    panelChange.Location = new System.Drawing.Point(3, 353);
                    txtChange.Location = new System.Drawing.Point(145, 432);
                }
                // The caret is moved to the end so the newest change text is in view.
                txtChange.SelectionStart = txtChange.Text.Length;
                this.txtChange.ScrollToCaret();

                //Change due
                if (ocdmode == "7")
                {
                    // Mode 7 overrides the positions set just above to fit its 480-pixel layout
                    // and uses a smaller font for the change text.
                    txtChange.Location = new System.Drawing.Point(146, 298);
                    txtChange.Size = new System.Drawing.Size(314, 115);

                    txtChange.Font = new System.Drawing.Font("PrimaSansMono BT", 19.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

                    picTender.Location = new System.Drawing.Point(0, 298);
                    picTender.Size = new System.Drawing.Size(144, 145);

                    panelChange.Location = new System.Drawing.Point(39, 280);
                    panelChange.Size = new System.Drawing.Size(423, 245);

                    //mode 7
                    txtTax.Location = new System.Drawing.Point(465, 392);
                    // The tax label is narrowed here to 320 pixels for mode 7.
                    txtTax.Size = new System.Drawing.Size(320, 30);

                    txtChange.SelectionStart = txtChange.Text.Length;
                    this.txtChange.ScrollToCaret();
                }

                //Change due
            }
        }  //serialPort3_DataReceived

        public void dequeue_items()
        {
            // Returns at once when the queue exists but is empty; a null queue falls through both
            // checks and nothing happens.
            if (q != null && q.Count == 0)
            {
                return;
            }

            if (q != null)
            {
                // The whole queue is drained in one tick, so a burst of packets is shown together;
                // this is the only consumer, so Count above zero means Dequeue has an item.
                do
                {
                    output = q.Dequeue().ToString();//binds queue to output
                    // The start marker is trimmed here; ReadTo has already consumed the end
                    // marker, so the second trim normally finds nothing.
                    output = output.TrimStart(new Char[] { '\x02' });//this removes the stx bracket from the RXstring
                    output = output.TrimEnd(new Char[] { '\x03' });//this removes the etx bracket from the RXstring
                    // Packet type comes from the first characters: "C" clears, "W98" is tax, "W99"
                    // is total, anything else is an item. The "C" test comes first, so every
                    // packet starting with C clears the screen.
                    if (output.StartsWith("C"))//clear transaction
                    {
                        ClearAll();
                    }//clear transaction

                    else if (output.StartsWith("W98"))//tax
                    {
                        // The tax label keeps everything after the first five characters; a packet
                        // shorter than five throws ArgumentOutOfRangeException out of this method.
                        txtTax.Text = output.Remove(0, 5);
                        #region canada handler
                        try 
                        {
                            // Region "O" keeps the text after the first 34 characters with an
                            // "HST: " prefix; a shorter packet throws, the catch swallows it, and
                            // the label keeps the five-character cut.
                            if(ocdregion=="O"){
                                txtTax.Text = "HST: " + output.Remove(0, 34);
                            }
                        }
                        catch { }
                        #endregion
                    }
                    else if (output.StartsWith("W99"))//tot - end of transaction
                    {
                        txtTotal.Visible = true;
                        // The total label keeps everything after the first 24 characters of the
                        // packet.
                        txtTotal.Text = output.Remove(0, 24);
                    }
                    else//item
                    {
                        //set controls to visible
                        listOrderItems.Visible = true;
                        // The first item of a sale makes the list and tax label visible; ClearAll
                        // hides them again.
                        txtTax.Visible = true;

                        //show item on screen
                        listOrderItems.Items.Add(output.Remove(0, 5));
                        // Selecting the last entry scrolls the list to the newest item.
                        listOrderItems.SelectedIndex = listOrderItems.Items.Count - 1;

                        //show the item on the big ole text box
                        txtLargeItem.Visible = true;
                        txtLargeItem.Text = output.Remove(0, 5);

                        //image handler for mode M
                        if (modmode == "Y") { imagehandler(); }

                        //this is the new code 4/29/2016
                        if (!(output.Remove(0, 5)).StartsWith(" "))//if this is not a dept of item sale carry out handler
                        {
                            // Runs for items whose text after the prefix does not start with a
                            // space; with images_on_mods "Y", imagehandler can run twice for the
                            // same packet.
                            imagehandler();
                        }

                        try
                        {
                            #region big text window ocdmode L

                            // Mode L shows a shortened line: the five-character prefix is removed,
                            // then 12 characters from index 16. A 40-character packet becomes 35
                            // and then 23 characters; text shorter than 28 after the prefix
                            // throws, the catch swallows it, and the label keeps the full item
                            // text set above.
                            if (ocdmode == "L")
                            {
                                txtLargeItem.Visible = true;
                                output = output.Remove(0, 5);
                                output = output.Remove(16, 12);//remove dollar func tax etc
                                txtLargeItem.Text = output;
                            }
                            #endregion
                        }
                        catch { }


                    }  //item


                } while (q.Count > 0);
            }
        }//dequeue_items


        private void imagehandler()
        {
            //code to display items on picturebox
            try
            {
                // The name is cut from output as it is now: the first 6 characters are dropped,
                // then 8 characters at index 25, which are characters 31 to 38 of the packet, and
                // the rest is trimmed. Text shorter than 33 after the first cut throws and the
                // catch shows the welcome image.
                string itemname = output.Remove(0, 6);
                itemname = itemname.Remove(25, 8);
                itemname = itemname.Trim();
                txtLargeItem.Visible = true;
                // A trimmed name such as BURGER looks for C:\ocdimages\BURGER.jpg when localdrive
                // is "C"; without it, the welcome image is shown.
                if (File.Exists(localdrive + ":" + "\\ocdimages\\" + itemname + ".jpg"))
                {
                    picMain.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\" + itemname + ".jpg");//sets the picture tp the appropriate .jpg in ocdimages
                }
                else if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg"))
                {
                    picMain.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg");
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc);
                if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg"))
                {
                    picMain.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg");
                }
                else
                {
                    // With no welcome image either, the welcome label is made visible instead.
                    txtWelcome.Visible = true;
                }
            }
            //code to display items on picturebox
        }

        public void ClearChange()
        {
            //Setup Change Due
            txtChange.Location = new Point(-5000, -5000);
            // Called on the window's thread by OnTimerElapsed, so it can hide the controls
            // directly.
            picTender.Visible = false;
            panelChange.Visible = false;
            txtChange.Clear();
            // Once started, timerMarketing rescans the marketing folder on every 12000 ms tick.
            timerMarketing.Start();
            timerImage.Start();
        }

        public void ClearAll()
        {
            // Resets the display for a new transaction: items, tax and total go away and the
            // welcome label and image return; the change panel has its own timer.
            listOrderItems.Items.Clear();
            listOrderItems.Visible = false;
            txtTax.Visible = false;
            txtTotal.Text = "";
            txtWelcome.Visible = true;
            //whats new
            txtLargeItem.Text = "";
            txtLargeItem.Visible = false;
            //whats new
            try
            {
                // A missing welcome file makes the Bitmap constructor throw; the catch then keeps
                // the welcome label visible.
                picMain.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg");
            }
            catch (Exception)
            {
                if (File.Exists(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg"))
                {
                    picMain.Image = new Bitmap(localdrive + ":" + "\\ocdimages\\system\\welcome.jpg");
                }
                else
                {
                    txtWelcome.Visible = true;
                }
            }

            // Redraws the change text and tender image at once.
            txtChange.Refresh();
            picTender.Refresh();
        }//ClearAll

        private void timerDequeItems_Tick(object sender, EventArgs e)
        {

            // After a failed configuration check, queued packets are left unprocessed.
            if (!bFailed)
            {
                dequeue_items();
            }

        }

        private void timerClock_Tick_1(object sender, EventArgs e)
        {
            // A 12-hour time with seconds, for example "3:07:05 PM".
            lblClock.Text = DateTime.Now.ToString("h:mm:ss tt");
        }


        private void timerImage_Tick(object sender, EventArgs e)
        {
            // Each tick shows the next playlist file; video and swf files stop this timer while
            // they play.
            nextImage();
        }

        private void timerFlash_Tick(object sender, EventArgs e)
        {
            // The swf is shown for one 5000 ms interval, then the next file is shown and this
            // timer stops itself until showImage starts it again.
            nextImage();
            timerFlash.Stop();
            timerImage.Start();
        }

        private void timerMarketing_Tick(object sender, EventArgs e)
        {

            // Rescans the folder and restarts the playlist from its first file.
            Marketing();
            timerImage.Start();

        }

        public void CCTimer()
        {
            int value;
            // "15" gives 15000 ms. Text that does not parse leaves value at 0, and the
            // System.Timers.Timer constructor throws ArgumentException for an interval of zero or
            // less.
            if (Int32.TryParse(change_due_delay, out value))
            {
                value = value * 1000;
            }
            // The timer of an earlier tender still running is stopped, so only the newest clears.
            if (changeTimer != null) { changeTimer.Dispose(); }
            changeTimer = new System.Timers.Timer(value);
            changeTimer.AutoReset = true;
            changeTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
            // With SynchronizingObject set to the form, Elapsed is raised on the window's thread,
            // so OnTimerElapsed may touch controls.
            changeTimer.SynchronizingObject = this;
            changeTimer.Interval = value;
            changeTimer.Enabled = true;
            changeTimer.Start();

            if (diagmode == "Y")
            {
                // Diagnostic mode logs the delay in milliseconds, for example "Chg Delay = 15000".
                txtPoleDiag.Text = txtPoleDiag.Text + "Chg Delay = " + value;
                txtPoleDiag.SelectionStart = txtPoleDiag.Text.Length;
                this.txtPoleDiag.ScrollToCaret();
            }
        }

        /// <summary>
        /// This runs on the form's thread. The timer disposes itself after the first tick, so the
        /// change panel is hidden once, after the newest tender's delay.
        /// </summary>
        private void OnTimerElapsed(Object source, ElapsedEventArgs e)
        {
            // The panel is cleared first, then the timer is stopped and disposed; CCTimer disposes
            // it again before replacing it, and a second Dispose has no effect.
            ClearChange();
            changeTimer.Enabled = false;
            changeTimer.Stop();
            changeTimer.Close();
            changeTimer.Dispose();
        }

        public void SyncImagesTimer()
        {
            // Ticks every 6000 ms and repeats, since AutoReset defaults to true.
            SyncTimer = new System.Timers.Timer(6000);
            SyncTimer.Elapsed += new ElapsedEventHandler(OnSyncTimerElapsed);
            SyncTimer.Interval = 6000;
            SyncTimer.Enabled = true;
        }

        private void OnSyncTimerElapsed(Object source, ElapsedEventArgs e)
        {
            // Check if directories are the same.
            string dir1 = ".\\\\ocdimages\\";
            // Compares the program's ocdimages tree with the local copy on localdrive, for example
            // C:\ocdimages\.
            string dir2 = localdrive + ":" + "\\ocdimages\\";

            //Create “dir1” directory object.
            DirectoryInfo dir1Info = new DirectoryInfo(dir1);

            //Create “dir2” directory object.
            DirectoryInfo dir2Info = new DirectoryInfo(dir2);

            //Get the list of files within BOTH folders
            IEnumerable<FileInfo> list1 = dir1Info.GetFiles("*.*", SearchOption.AllDirectories);
            // Both lists include every file in all subfolders.
            IEnumerable<FileInfo> list2 = dir2Info.GetFiles("*.*", SearchOption.AllDirectories);

            //A custom file comparer defined below
            FileCompare myFileCompare = new FileCompare();

            // SequenceEqual also compares order, so the same files listed in a different order
            // count as different. Files match on name and size only, so a same-size edit is not
            // detected.
            bool areIdentical = list1.SequenceEqual(list2, myFileCompare);

            //If the folders differ, copy the local images again
            if (areIdentical == true)
            {
                Console.WriteLine("FOLDERS SAME");
            }
            else
            {
                Console.WriteLine("FOLDERS NOT SAME");
                // Any difference copies the whole tree again with overwrite, not just the changed
                // files.
                CopyDirectory(".\\\\ocdimages", localdrive + ":" + "\\ocdimages", true);
            }
        }

        private void timerRestart_Tick(object sender, EventArgs e)
        {
            // Checked every 5000 ms. When the lock file exists, the UP file is removed and
            // Application.Restart starts a new instance with the same command line, whose
            // Form1_Load deletes the lock file.
            if (System.IO.File.Exists(".\\\\RMCCDLock" + args[1] + ".txt"))
            {
                try
                {
                    System.IO.File.Delete("Rmccd" + args[1] + "UP.txt");
                    
                    System.Windows.Forms.Application.Restart();
                }
                catch (System.IO.IOException ex)
                {
                    System.Console.WriteLine(ex.Message + "@ ln 1552");
                }
            }
        }

        public void FileCopy()
        {
            // Copies only the top-level jpg files, without overwrite; an existing target file
            // makes File.Copy throw, and the catch ends the loop at that file.
            try
            {
                string sourcePath = ".\\\\ocdimages\\marketing";
                string targetPath = localdrive + ":\\ocdimages\\marketing";
                string[] files = System.IO.Directory
                          .GetFiles(sourcePath, "*.jpg");


                foreach (string s in files)
                {
                    // GetFiles returns paths that begin with sourcePath and a backslash, so
                    // cutting that length plus one leaves the bare file name, for example
                    // promo.jpg.
                    string fileName = s.Substring(sourcePath.Length + 1);
                    File.Copy(Path.Combine(sourcePath, fileName), Path.Combine(targetPath, fileName), false);
                }
            }
            catch { }
        }

        #region timer for restart marketing

        public void RestartMktgTimer()
        {
            // Each call creates a new 5000 ms timer and replaces the static field; the handler
            // stops it after its first tick.
            MktRestartTimer = new System.Timers.Timer(5000);
            MktRestartTimer.Elapsed += new ElapsedEventHandler(OnMktRestartTimerElapsed);
            MktRestartTimer.SynchronizingObject = this;
            MktRestartTimer.Interval = 5000;
            MktRestartTimer.Enabled = true;
        }

        private void OnMktRestartTimerElapsed(Object source, ElapsedEventArgs e)
        {
            // Runs on the window's thread because of the SynchronizingObject, then stops the timer
            // so Marketing runs once.
            Marketing();
            MktRestartTimer.Stop();
        }
        #endregion
//***LOGGING METHODS START HERE***//

        private void picMain_Click(object sender, EventArgs e)
        {           
            // A click on the main picture closes the display; the kill message is sent only when
            // logging is on and the last service call found an endpoint.
            if (bOpenConnection && bAllowLogging)
            {
                rlm.mod_data = "Station " + args[1] + " has been killed.";
                rlm.msg_id = Constants.MSG_KILLED;
                try
                {
                    client.messageReceived(rlm);
                }
                catch (EndpointNotFoundException)
                {
                }
            }
            // Cleared before exit so an alive tick that is still pending sends nothing.
            bIsAlive = false;
            client.Close();
            // The UP file is removed so its absence shows the display is no longer running.
            System.IO.File.Delete("Rmccd" + args[1] + "UP.txt");
            Application.Exit();

        }

        private void timerAlive_Tick(object sender, EventArgs e)
        {
            // With logging on and aliveTimer 60, this sends a message once an hour.
            if (this.bIsAlive && this.bAllowLogging)
            {
                rlm.mod_data = "Station " + args[1] + " is alive";
                rlm.msg_id = Constants.MSG_ALIVE;
                try
                {
                    if (this.bOpenConnection)
                    {
                        client.messageReceived(rlm);
                    }
                    this.bOpenConnection = true;
                }
                catch (EndpointNotFoundException)
                {
                    this.bOpenConnection = false;
                }
            }
        }

        private void txtWelcome_Click_1(object sender, EventArgs e)
        {
            // A click on the welcome label closes the display the same way as the main picture.
            this.picMain_Click(sender, e);
        }

        private void picBoxMarketing_Click(object sender, EventArgs e)
        {
            // A click on the marketing picture also closes the display.
            this.picMain_Click(sender, e);
        }
        //***LOGGING METHODS END HERE***//

        private class FileCompare : IEqualityComparer<FileInfo>
        {
            public FileCompare() { }

            public bool Equals(FileInfo f1, FileInfo f2)
            {
                // Files are equal when name and length match; the folder path is ignored, so
                // same-named files of the same size in different subfolders compare equal.
                return (f1.Name == f2.Name && f1.Length == f2.Length);
            }

            public int GetHashCode(FileInfo fi)
            {
                // The hash comes from the same name and length as Equals, so equal files always
                // get equal hashes.
                return String.Format("{0}{1}", fi.Name, fi.Length).GetHashCode();
            }
        }
    }
}
