namespace iSN71xMRTUUtility
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvDeviceList;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.Button btnDiagnostic;
        public static int IDX_COLUMN_CHANNEL = 0;
        public static int IDX_COLUMN_TYPE = 1;
        public static int IDX_COLUMN_VALUE = 2;
        public static int IDX_COLUMN_CH_STATUS = 3;
        public static int NUM_DATACOLUMN = 4;
        private System.Windows.Forms.ToolStripMenuItem networkScanToolStripMenuItem;
        private System.Windows.Forms.Button btn_ComportOption;
        private System.Windows.Forms.Button btnStartScan;
        private System.Windows.Forms.NumericUpDown UpDownStartAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown UpDownEndAddress;
        private System.Windows.Forms.Button btnStopScan;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnWriteDefault;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_File;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_Comport;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_Help;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_WriteDefault;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_StopBit;
        private System.Windows.Forms.TextBox tb_ComPort;
        private System.Windows.Forms.TextBox tb_Address;
        private System.Windows.Forms.TextBox tb_Baudrate;
        private System.Windows.Forms.TextBox tb_Parity;
        private System.Windows.Forms.TextBox tb_DataBit;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_Connection;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_LastConnection;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.networkScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvDeviceList = new System.Windows.Forms.DataGridView();
            this.btnDiagnostic = new System.Windows.Forms.Button();
            this.btn_ComportOption = new System.Windows.Forms.Button();
            this.btnStartScan = new System.Windows.Forms.Button();
            this.UpDownStartAddress = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.UpDownEndAddress = new System.Windows.Forms.NumericUpDown();
            this.btnStopScan = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.btnWriteDefault = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.Menuitem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_Comport = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_Connection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_LastConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_WriteDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_ComPort = new System.Windows.Forms.TextBox();
            this.tb_Address = new System.Windows.Forms.TextBox();
            this.tb_Baudrate = new System.Windows.Forms.TextBox();
            this.tb_Parity = new System.Windows.Forms.TextBox();
            this.tb_DataBit = new System.Windows.Forms.TextBox();
            this.tb_StopBit = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownStartAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownEndAddress)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem1
            // 
            resources.ApplyResources(this.deviceToolStripMenuItem1, "deviceToolStripMenuItem1");
            this.deviceToolStripMenuItem1.Name = "deviceToolStripMenuItem1";
            // 
            // networkScanToolStripMenuItem
            // 
            this.networkScanToolStripMenuItem.Name = "networkScanToolStripMenuItem";
            resources.ApplyResources(this.networkScanToolStripMenuItem, "networkScanToolStripMenuItem");
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            resources.ApplyResources(this.downloadToolStripMenuItem, "downloadToolStripMenuItem");
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // dgvDeviceList
            // 
            this.dgvDeviceList.AllowUserToAddRows = false;
            this.dgvDeviceList.AllowUserToDeleteRows = false;
            this.dgvDeviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvDeviceList, "dgvDeviceList");
            this.dgvDeviceList.Name = "dgvDeviceList";
            this.dgvDeviceList.ReadOnly = true;
            this.dgvDeviceList.RowTemplate.Height = 24;
            this.dgvDeviceList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeviceList_CellMouseClick);
            // 
            // btnDiagnostic
            // 
            resources.ApplyResources(this.btnDiagnostic, "btnDiagnostic");
            this.btnDiagnostic.Name = "btnDiagnostic";
            this.btnDiagnostic.UseVisualStyleBackColor = true;
            this.btnDiagnostic.Click += new System.EventHandler(this.btnDiagnostic_Click);
            // 
            // btn_ComportOption
            // 
            resources.ApplyResources(this.btn_ComportOption, "btn_ComportOption");
            this.btn_ComportOption.Name = "btn_ComportOption";
            this.btn_ComportOption.UseVisualStyleBackColor = true;
            this.btn_ComportOption.Click += new System.EventHandler(this.btn_ComportOption_Click);
            // 
            // btnStartScan
            // 
            resources.ApplyResources(this.btnStartScan, "btnStartScan");
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.UseVisualStyleBackColor = true;
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // UpDownStartAddress
            // 
            resources.ApplyResources(this.UpDownStartAddress, "UpDownStartAddress");
            this.UpDownStartAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.UpDownStartAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownStartAddress.Name = "UpDownStartAddress";
            this.UpDownStartAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownStartAddress.ValueChanged += new System.EventHandler(this.UpDownStartAddress_ValueChanged);
            this.UpDownStartAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownStartAddress_KeyUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // UpDownEndAddress
            // 
            resources.ApplyResources(this.UpDownEndAddress, "UpDownEndAddress");
            this.UpDownEndAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.UpDownEndAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownEndAddress.Name = "UpDownEndAddress";
            this.UpDownEndAddress.Value = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.UpDownEndAddress.ValueChanged += new System.EventHandler(this.UpDownEndAddress_ValueChanged);
            this.UpDownEndAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownEndAddress_KeyUp);
            // 
            // btnStopScan
            // 
            resources.ApplyResources(this.btnStopScan, "btnStopScan");
            this.btnStopScan.Name = "btnStopScan";
            this.btnStopScan.UseVisualStyleBackColor = true;
            this.btnStopScan.Click += new System.EventHandler(this.btnStopScan_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnWriteDefault
            // 
            resources.ApplyResources(this.btnWriteDefault, "btnWriteDefault");
            this.btnWriteDefault.Name = "btnWriteDefault";
            this.btnWriteDefault.UseVisualStyleBackColor = true;
            this.btnWriteDefault.Click += new System.EventHandler(this.btnWriteDefault_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menuitem_File,
            this.Menuitem_Comport,
            this.Menuitem_Connection,
            this.Menuitem_Help});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // Menuitem_File
            // 
            this.Menuitem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Exit});
            this.Menuitem_File.Name = "Menuitem_File";
            resources.ApplyResources(this.Menuitem_File, "Menuitem_File");
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            resources.ApplyResources(this.MenuItem_Exit, "MenuItem_Exit");
            this.MenuItem_Exit.Click += new System.EventHandler(this.MenuItem_Exit_Click);
            // 
            // Menuitem_Comport
            // 
            this.Menuitem_Comport.Name = "Menuitem_Comport";
            resources.ApplyResources(this.Menuitem_Comport, "Menuitem_Comport");
            this.Menuitem_Comport.Click += new System.EventHandler(this.Menuitem_Comport_Click);
            // 
            // Menuitem_Connection
            // 
            this.Menuitem_Connection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_LastConnection});
            resources.ApplyResources(this.Menuitem_Connection, "Menuitem_Connection");
            this.Menuitem_Connection.Name = "Menuitem_Connection";
            // 
            // MenuItem_LastConnection
            // 
            this.MenuItem_LastConnection.Name = "MenuItem_LastConnection";
            resources.ApplyResources(this.MenuItem_LastConnection, "MenuItem_LastConnection");
            this.MenuItem_LastConnection.Click += new System.EventHandler(this.MenuItem_LastConnection_Click);
            // 
            // Menuitem_Help
            // 
            this.Menuitem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_WriteDefault});
            this.Menuitem_Help.Name = "Menuitem_Help";
            resources.ApplyResources(this.Menuitem_Help, "Menuitem_Help");
            // 
            // MenuItem_WriteDefault
            // 
            this.MenuItem_WriteDefault.Name = "MenuItem_WriteDefault";
            resources.ApplyResources(this.MenuItem_WriteDefault, "MenuItem_WriteDefault");
            this.MenuItem_WriteDefault.Click += new System.EventHandler(this.MenuItem_WriteDefault_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_ComPort);
            this.groupBox1.Controls.Add(this.tb_Address);
            this.groupBox1.Controls.Add(this.tb_Baudrate);
            this.groupBox1.Controls.Add(this.tb_Parity);
            this.groupBox1.Controls.Add(this.tb_DataBit);
            this.groupBox1.Controls.Add(this.tb_StopBit);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tb_ComPort
            // 
            resources.ApplyResources(this.tb_ComPort, "tb_ComPort");
            this.tb_ComPort.Name = "tb_ComPort";
            // 
            // tb_Address
            // 
            resources.ApplyResources(this.tb_Address, "tb_Address");
            this.tb_Address.Name = "tb_Address";
            // 
            // tb_Baudrate
            // 
            resources.ApplyResources(this.tb_Baudrate, "tb_Baudrate");
            this.tb_Baudrate.Name = "tb_Baudrate";
            // 
            // tb_Parity
            // 
            resources.ApplyResources(this.tb_Parity, "tb_Parity");
            this.tb_Parity.Name = "tb_Parity";
            // 
            // tb_DataBit
            // 
            resources.ApplyResources(this.tb_DataBit, "tb_DataBit");
            this.tb_DataBit.Name = "tb_DataBit";
            // 
            // tb_StopBit
            // 
            resources.ApplyResources(this.tb_StopBit, "tb_StopBit");
            this.tb_StopBit.Name = "tb_StopBit";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.UpDownEndAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UpDownStartAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnStopScan);
            this.Controls.Add(this.btnStartScan);
            this.Controls.Add(this.dgvDeviceList);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btn_ComportOption);
            this.Controls.Add(this.btnWriteDefault);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnDiagnostic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownStartAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownEndAddress)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
