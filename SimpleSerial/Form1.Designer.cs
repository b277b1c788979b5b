namespace SimpleSerial
{
    partial class Form1 : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        System.IO.Ports.SerialPort serialPort1;
        System.Windows.Forms.ListBox listOrderItems;
        System.Windows.Forms.PictureBox pictureBox1;
        System.Windows.Forms.PictureBox picMain;
        System.Windows.Forms.Label lblClock;
        System.Windows.Forms.Panel panel1;
        System.Windows.Forms.Label txtLargeItem;
        System.Windows.Forms.Label txtStationNum;
        System.Windows.Forms.Label txtOcdPort;
        System.Windows.Forms.Label txtTax;
        System.IO.Ports.SerialPort serialPort2;
        System.Windows.Forms.Label txtPoleDispPort;
        System.Windows.Forms.Label txtTotal;
        System.IO.Ports.SerialPort serialPort3;
        System.Windows.Forms.PictureBox picboxWelcome;
        System.Windows.Forms.Timer timerImage;
        AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        System.Windows.Forms.Timer timerFlash;
        System.Windows.Forms.PictureBox picBoxMarketing;
        System.Windows.Forms.Label txtWelcome;
        System.Windows.Forms.Timer timerMarketing;
        System.Windows.Forms.TextBox txtChange;
        System.Windows.Forms.PictureBox picTender;
        System.Windows.Forms.Panel panelChange;
        System.Windows.Forms.Timer timerDequeItems;
        System.Windows.Forms.Timer timerClock;
        System.Windows.Forms.Timer timerAlive;
        System.Windows.Forms.TextBox txtPoleDiag;
        System.Windows.Forms.Timer timerRestart;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.listOrderItems = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.lblClock = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtChange = new System.Windows.Forms.TextBox();
            this.txtPoleDiag = new System.Windows.Forms.TextBox();
            this.picTender = new System.Windows.Forms.PictureBox();
            this.txtWelcome = new System.Windows.Forms.Label();
            this.txtLargeItem = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.Label();
            this.txtPoleDispPort = new System.Windows.Forms.Label();
            this.txtTax = new System.Windows.Forms.Label();
            this.txtOcdPort = new System.Windows.Forms.Label();
            this.txtStationNum = new System.Windows.Forms.Label();
            this.picboxWelcome = new System.Windows.Forms.PictureBox();
            this.panelChange = new System.Windows.Forms.Panel();
            this.picBoxMarketing = new System.Windows.Forms.PictureBox();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.serialPort3 = new System.IO.Ports.SerialPort(this.components);
            this.timerImage = new System.Windows.Forms.Timer(this.components);
            this.timerFlash = new System.Windows.Forms.Timer(this.components);
            this.timerMarketing = new System.Windows.Forms.Timer(this.components);
            this.timerDequeItems = new System.Windows.Forms.Timer(this.components);
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.timerAlive = new System.Windows.Forms.Timer(this.components);
            this.timerRestart = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxWelcome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMarketing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.DiscardNull = true;
            this.serialPort1.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff;
            this.serialPort1.PortName = "3";
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // listOrderItems
            // 
            this.listOrderItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.listOrderItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listOrderItems.Font = new System.Drawing.Font("PrimaSansMono BT", 9.75F, System.Drawing.FontStyle.Bold);
            this.listOrderItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.listOrderItems.FormattingEnabled = true;
            this.listOrderItems.ItemHeight = 17;
            this.listOrderItems.Location = new System.Drawing.Point(468, 68);
            this.listOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.listOrderItems.Name = "listOrderItems";
            this.listOrderItems.Size = new System.Drawing.Size(326, 425);
            this.listOrderItems.TabIndex = 5;
            this.listOrderItems.UseWaitCursor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = (System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage"));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(463, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(334, 598);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // picMain
            // 
            this.picMain.BackColor = System.Drawing.Color.SlateGray;
            this.picMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picMain.Location = new System.Drawing.Point(39, 35);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(392, 265);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMain.TabIndex = 14;
            this.picMain.TabStop = false;
            this.picMain.Tag = "Click to exit RmCustomer Display";
            this.picMain.Click += new System.EventHandler(this.picMain_Click);
            // 
            // lblClock
            // 
            this.lblClock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(220)))), ((int)(((byte)(240)))));
            this.lblClock.Font = new System.Drawing.Font("Arial", 7F);
            this.lblClock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblClock.Location = new System.Drawing.Point(548, 36);
            this.lblClock.Margin = new System.Windows.Forms.Padding(0);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(49, 10);
            this.lblClock.TabIndex = 20;
            this.lblClock.Text = "00:00:00";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = (System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage"));
            this.panel1.Controls.Add(this.txtChange);
            this.panel1.Controls.Add(this.txtPoleDiag);
            this.panel1.Controls.Add(this.picTender);
            this.panel1.Controls.Add(this.txtWelcome);
            this.panel1.Controls.Add(this.txtLargeItem);
            this.panel1.Controls.Add(this.txtTotal);
            this.panel1.Controls.Add(this.txtPoleDispPort);
            this.panel1.Controls.Add(this.txtTax);
            this.panel1.Controls.Add(this.txtOcdPort);
            this.panel1.Controls.Add(this.lblClock);
            this.panel1.Controls.Add(this.txtStationNum);
            this.panel1.Controls.Add(this.picMain);
            this.panel1.Controls.Add(this.picboxWelcome);
            this.panel1.Controls.Add(this.listOrderItems);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.panelChange);
            this.panel1.Controls.Add(this.picBoxMarketing);
            this.panel1.Controls.Add(this.axWindowsMediaPlayer1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.MaximumSize = new System.Drawing.Size(800, 600);
            this.panel1.MinimumSize = new System.Drawing.Size(800, 600);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 600);
            this.panel1.TabIndex = 34;
            // 
            // txtChange
            // 
            this.txtChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 23.75F, System.Drawing.FontStyle.Bold);
            this.txtChange.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.txtChange.Location = new System.Drawing.Point(149, 432);
            this.txtChange.Margin = new System.Windows.Forms.Padding(0);
            this.txtChange.Multiline = true;
            this.txtChange.Name = "txtChange";
            this.txtChange.Size = new System.Drawing.Size(311, 145);
            this.txtChange.TabIndex = 53;
            this.txtChange.Text = "Total:  $150\r\nCash    $200\r\nChange    $50";
            this.txtChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPoleDiag
            // 
            this.txtPoleDiag.BackColor = System.Drawing.Color.Black;
            this.txtPoleDiag.ForeColor = System.Drawing.Color.Lime;
            this.txtPoleDiag.Location = new System.Drawing.Point(467, 432);
            this.txtPoleDiag.Multiline = true;
            this.txtPoleDiag.Name = "txtPoleDiag";
            this.txtPoleDiag.Size = new System.Drawing.Size(330, 85);
            this.txtPoleDiag.TabIndex = 57;
            this.txtPoleDiag.Text = "PoleDisplay Diagnostic Windows\r\n\r\nPoleDisplay Output will be shown here\r\n";
            this.txtPoleDiag.Visible = false;
            // 
            // picTender
            // 
            this.picTender.BackColor = System.Drawing.Color.White;
            this.picTender.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picTender.Location = new System.Drawing.Point(3, 432);
            this.picTender.Name = "picTender";
            this.picTender.Size = new System.Drawing.Size(145, 144);
            this.picTender.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTender.TabIndex = 44;
            this.picTender.TabStop = false;
            // 
            // txtWelcome
            // 
            this.txtWelcome.AutoSize = true;
            this.txtWelcome.BackColor = System.Drawing.Color.Transparent;
            this.txtWelcome.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWelcome.ForeColor = System.Drawing.Color.Khaki;
            this.txtWelcome.Location = new System.Drawing.Point(44, 8);
            this.txtWelcome.MinimumSize = new System.Drawing.Size(380, 24);
            this.txtWelcome.Name = "txtWelcome";
            this.txtWelcome.Size = new System.Drawing.Size(380, 24);
            this.txtWelcome.TabIndex = 52;
            this.txtWelcome.Text = "Site Name Error in XML";
            this.txtWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtWelcome.Click += new System.EventHandler(this.txtWelcome_Click_1);
            // 
            // txtLargeItem
            // 
            this.txtLargeItem.AutoSize = true;
            this.txtLargeItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(185)))), ((int)(((byte)(210)))));
            this.txtLargeItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLargeItem.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLargeItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtLargeItem.Location = new System.Drawing.Point(39, 302);
            this.txtLargeItem.MaximumSize = new System.Drawing.Size(392, 32);
            this.txtLargeItem.MinimumSize = new System.Drawing.Size(392, 48);
            this.txtLargeItem.Name = "txtLargeItem";
            this.txtLargeItem.Size = new System.Drawing.Size(392, 48);
            this.txtLargeItem.TabIndex = 33;
            this.txtLargeItem.Text = "~";
            this.txtLargeItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTotal
            // 
            this.txtTotal.AutoSize = true;
            this.txtTotal.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal.Font = new System.Drawing.Font("Arial", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.ForeColor = System.Drawing.Color.White;
            this.txtTotal.Location = new System.Drawing.Point(472, 550);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotal.MinimumSize = new System.Drawing.Size(320, 42);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(320, 46);
            this.txtTotal.TabIndex = 39;
            this.txtTotal.Text = "Total";
            this.txtTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoleDispPort
            // 
            this.txtPoleDispPort.AutoSize = true;
            this.txtPoleDispPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(220)))), ((int)(((byte)(240)))));
            this.txtPoleDispPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPoleDispPort.ForeColor = System.Drawing.Color.Navy;
            this.txtPoleDispPort.Location = new System.Drawing.Point(519, 35);
            this.txtPoleDispPort.MinimumSize = new System.Drawing.Size(15, 12);
            this.txtPoleDispPort.Name = "txtPoleDispPort";
            this.txtPoleDispPort.Size = new System.Drawing.Size(15, 12);
            this.txtPoleDispPort.TabIndex = 38;
            this.txtPoleDispPort.Text = "\\";
            // 
            // txtTax
            // 
            this.txtTax.BackColor = System.Drawing.Color.Transparent;
            this.txtTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax.Image = ((System.Drawing.Image)(resources.GetObject("txtTax.Image")));
            this.txtTax.Location = new System.Drawing.Point(465, 520);
            this.txtTax.Margin = new System.Windows.Forms.Padding(0);
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(330, 30);
            this.txtTax.TabIndex = 36;
            this.txtTax.Text = "Tax";
            this.txtTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOcdPort
            // 
            this.txtOcdPort.AutoSize = true;
            this.txtOcdPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(220)))), ((int)(((byte)(240)))));
            this.txtOcdPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOcdPort.ForeColor = System.Drawing.Color.Navy;
            this.txtOcdPort.Location = new System.Drawing.Point(499, 35);
            this.txtOcdPort.MaximumSize = new System.Drawing.Size(12, 12);
            this.txtOcdPort.MinimumSize = new System.Drawing.Size(8, 12);
            this.txtOcdPort.Name = "txtOcdPort";
            this.txtOcdPort.Size = new System.Drawing.Size(8, 12);
            this.txtOcdPort.TabIndex = 35;
            this.txtOcdPort.Text = "\\";
            // 
            // txtStationNum
            // 
            this.txtStationNum.AutoSize = true;
            this.txtStationNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(220)))), ((int)(((byte)(240)))));
            this.txtStationNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStationNum.ForeColor = System.Drawing.Color.Navy;
            this.txtStationNum.Location = new System.Drawing.Point(480, 35);
            this.txtStationNum.MaximumSize = new System.Drawing.Size(8, 12);
            this.txtStationNum.MinimumSize = new System.Drawing.Size(8, 12);
            this.txtStationNum.Name = "txtStationNum";
            this.txtStationNum.Size = new System.Drawing.Size(8, 12);
            this.txtStationNum.TabIndex = 34;
            this.txtStationNum.Text = "-";
            // 
            // picboxWelcome
            // 
            this.picboxWelcome.BackColor = System.Drawing.Color.Transparent;
            this.picboxWelcome.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picboxWelcome.Location = new System.Drawing.Point(39, 3);
            this.picboxWelcome.Name = "picboxWelcome";
            this.picboxWelcome.Size = new System.Drawing.Size(392, 32);
            this.picboxWelcome.TabIndex = 45;
            this.picboxWelcome.TabStop = false;
            // 
            // panelChange
            // 
            this.panelChange.BackColor = System.Drawing.Color.Transparent;
            this.panelChange.Location = new System.Drawing.Point(3, 353);
            this.panelChange.Name = "panelChange";
            this.panelChange.Size = new System.Drawing.Size(464, 322);
            this.panelChange.TabIndex = 55;
            // 
            // picBoxMarketing
            // 
            this.picBoxMarketing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxMarketing.BackColor = System.Drawing.Color.Transparent;
            this.picBoxMarketing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBoxMarketing.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBoxMarketing.ImageLocation = "";
            this.picBoxMarketing.Location = new System.Drawing.Point(70, 355);
            this.picBoxMarketing.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxMarketing.Name = "picBoxMarketing";
            this.picBoxMarketing.Size = new System.Drawing.Size(331, 223);
            this.picBoxMarketing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxMarketing.TabIndex = 51;
            this.picBoxMarketing.TabStop = false;
            this.picBoxMarketing.Click += new System.EventHandler(this.picBoxMarketing_Click);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(71, 357);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(328, 219);
            this.axWindowsMediaPlayer1.TabIndex = 50;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange_1);
            // 
            // serialPort2
            // 
            this.serialPort2.DiscardNull = true;
            this.serialPort2.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff;
            // 
            // serialPort3
            // 
            this.serialPort3.DiscardNull = true;
            this.serialPort3.Handshake = System.IO.Ports.Handshake.RequestToSend;
            this.serialPort3.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort3_DataReceived);
            // 
            // timerImage
            // 
            this.timerImage.Enabled = true;
            this.timerImage.Interval = 4000;
            this.timerImage.Tick += new System.EventHandler(this.timerImage_Tick);
            // 
            // timerFlash
            // 
            this.timerFlash.Enabled = true;
            this.timerFlash.Interval = 5000;
            this.timerFlash.Tick += new System.EventHandler(this.timerFlash_Tick);
            // 
            // timerMarketing
            // 
            this.timerMarketing.Interval = 12000;
            this.timerMarketing.Tick += new System.EventHandler(this.timerMarketing_Tick);
            // 
            // timerDequeItems
            // 
            this.timerDequeItems.Enabled = true;
            this.timerDequeItems.Interval = 500;
            this.timerDequeItems.Tick += new System.EventHandler(this.timerDequeItems_Tick);
            // 
            // timerClock
            // 
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick_1);
            // 
            // timerAlive
            // 
            this.timerAlive.Enabled = true;
            this.timerAlive.Interval = 10000;
            this.timerAlive.Tick += new System.EventHandler(this.timerAlive_Tick);
            // 
            // timerRestart
            // 
            this.timerRestart.Enabled = true;
            this.timerRestart.Interval = 5000;
            this.timerRestart.Tick += new System.EventHandler(this.timerRestart_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(211)))), ((int)(((byte)(80)))));
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RM CUSTOMER DISPLAY";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxWelcome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMarketing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
