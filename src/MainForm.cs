/*
 * Scans a serial port for sensor modules and opens a diagnostic dialog for the one the user picks.
 * Form1_Load reads the last connection from HKEY_CURRENT_USER and binds mDataTable to the grid.
 * btnStartScan_Click then probes every address, baud rate and data format that is flagged in the
 * shared COM settings, and adds a row for each module that sends back a valid reply. A click on a
 * row, Diagnostic or Last Connection runs btnDiagnostic_Click, which turns that row into DP, shows
 * DiagScreen and writes the connection back to the registry. StopScan, COM, DP and the Reg* fields
 * are the state these handlers share.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Runtime.InteropServices;
using System.IO.Ports;
using UART_NET;
using Microsoft.Win32;

namespace iSN71xMRTUUtility
{
    public partial class MainForm : Form
    {
        [DllImport("kernel32.dll", SetLastError = true)] 
        static extern bool AllocConsole();
        [DllImport("Kernel32")]public static extern void FreeConsole();
        
        public int DO_Value = -1;
        public TcpSocketHoster mTcpSocketHoster;
        public Crc16 mCrc16;
        private TUdpSocketHoster mTUdpSocketHoster;
        private PublicFun PubFun;
        private UDPPacketBuffer mUDPPacketBuffer;
        /// <summary>
        /// Rows hold the scan results. The grid and btnDiagnostic_Click read the cells by column
        /// index 0 to 5, so the column order set in Form1_Load is part of the contract.
        /// </summary>
        public readonly System.Data.DataTable mDataTable = new System.Data.DataTable();


        /// <summary>
        /// Sets the size of srhBuffer and of the three tmp arrays. ReceiveUDPSearch writes SSIDNum
        /// entries into each tmp array, so at most this many fit.
        /// </summary>
        private const int SEARCH_BUFFER_SIZE = 20;
        byte[][] srhBuffer;

        public string[] tmpSSID = new string[SEARCH_BUFFER_SIZE];
        public string[] tmpRSSI = new string[SEARCH_BUFFER_SIZE];
        public string[] tmpSECU = new string[SEARCH_BUFFER_SIZE];

        /// <summary>
        /// Filled by ReceiveUDPSearch, one field per key, when the reply header and the name prefix
        /// are accepted.
        /// </summary>
        public string NAME, ALIAS, LOCK, DHCP, IP, MASK, GATEWAY, MAC, MBID;
        private int SSIDNum;
        /// <summary>
        /// Set by the Stop button and by btnDiagnostic_Click. The scan loop reads it after each
        /// probe; a click can run mid-scan because the loop calls Application.DoEvents.
        /// </summary>
        public bool StopScan = false;

        /// <summary>
        /// The same DevicePar instance goes to DiagScreen and to NetworkConfig. Fields set in
        /// btnDiagnostic_Click stay on it for later dialogs.
        /// </summary>
        DevicePar DP = new DevicePar();
        TCPSocket TCPSoc = new TCPSocket();
        /// <summary>
        /// Shared with the ComportOption dialog. Baudrate holds five 0/1 flags (9600 to 115200) and
        /// DataFormat holds six 0/1 flags, indexed as in the scan loop. timer1_Tick polls ComEnable
        /// and ComConfig.
        /// </summary>
        COMPar COM = new COMPar();
        private const string userRoot = "HKEY_CURRENT_USER";
        private const string subkey = "iSN700";
        /// <summary>
        /// The static Registry.SetValue/GetValue calls need the full path including the root name.
        /// OpenSubKey on Registry.CurrentUser takes only subkey.
        /// </summary>
        private const string keyName = userRoot + "\\" + subkey;
        /// <summary>
        /// In-memory copies of the registry values. RegLastCNT == 1 marks that a diagnostic session
        /// was opened before, and the Reg* values then describe that connection.
        /// </summary>
        private Int64 RegID, RegCOM, RegBaudrate, RegFormat, RegLastCNT, RegTimeout;
        /// <summary>
        /// Hold each address box's value at the moment a key is released, so the KeyUp handlers can
        /// put it back.
        /// </summary>
        decimal StartUpDownValue, EndUpDownValue;
        NetworkConfig Diagnostic_NetworkConfig = null;
        DiagScreen FormDiagScreen = null;
        ComportOption FormComportOption = null;

        public MainForm()
        {
            InitializeComponent();
        }

        public void AddMenuItemForTester(int itemCount, string ipAddress)
        {
        }

        private void AdapterEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns 1 as soon as the system reports at least one serial port name, and 0 when there
        /// are none. The loop never looks past the first entry.
        /// </summary>
        private int Check_COM()
        {
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                return 1;

            }
            return 0;
        }

        /// <summary>
        /// Loads or creates the saved connection, builds the result table and grid, and sets the
        /// starting enabled state of the scan controls.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Opened writable and relative to HKEY_CURRENT_USER. A null result means the key does
            // not exist yet, which is treated as a first run.
            RegistryKey savedKey = Registry.CurrentUser.OpenSubKey(subkey, true);
            if (savedKey == null)
            {
                // On a first run every value is written as a QWord zero except Timeout. RegLastCNT
                // keeps its default of 0, so Last Connection stays disabled below.
                RegTimeout = 500;
                Registry.SetValue(keyName, "ID", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "COM", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "Baudrate", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "Format", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "LastCNT", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "Timeout", RegTimeout, RegistryValueKind.QWord);
                RegID = 0;
                RegCOM = 0;
                RegBaudrate = 0;
                RegFormat = 0;
            }
            else
            {
                // Each value is read back through GetValue. The cast to Int64 needs the values to
                // be stored as QWord. A missing value comes back as Int64.MinValue.
                savedKey.Close();
                RegID = (Int64)(Registry.GetValue(keyName, "ID", Int64.MinValue));
                RegCOM = (Int64)(Registry.GetValue(keyName, "COM", Int64.MinValue));
                RegBaudrate = (Int64)(Registry.GetValue(keyName, "Baudrate", Int64.MinValue));
                RegFormat = (Int64)(Registry.GetValue(keyName, "Format", Int64.MinValue));
                RegLastCNT = (Int64)(Registry.GetValue(keyName, "LastCNT", Int64.MinValue));
                RegTimeout = (Int64)(Registry.GetValue(keyName, "Timeout", Int64.MinValue));
            }
            // Starts the 500 ms polling in timer1_Tick, which follows the COM settings dialog.
            timer1.Enabled = true;

            PubFun = new PublicFun();
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            mTcpSocketHoster = new TcpSocketHoster(0);
            mTUdpSocketHoster = new TUdpSocketHoster(54321);
            byte[] sendBytes = asciiEncoding.GetBytes("LANNOTRA7188E,00\x0D");
            // Holds the ASCII command bytes and sends them to the broadcast address on UDP port
            // 57188, the datagram form that ReceiveUDPSearch parses.
            mUDPPacketBuffer = new UDPPacketBuffer(sendBytes, "255.255.255.255", 57188);

            // Column order fixes the indexes used elsewhere: 0 name, 1 address, 2 baud, 3 format,
            // 4 description, 5 firmware.
            mDataTable.Columns.Add("Module", typeof(string));
            mDataTable.Columns.Add("Address", typeof(string));
            mDataTable.Columns.Add("Baud Rate", typeof(string));
            mDataTable.Columns.Add("Format", typeof(string));
            mDataTable.Columns.Add("Description", typeof(string));
            mDataTable.Columns.Add("Firmware Ver.", typeof(string));
            srhBuffer = new byte[SEARCH_BUFFER_SIZE][];
            dgvDeviceList.DataSource = mDataTable;
            // The widths can be set only after DataSource is assigned, because the grid builds its
            // columns from the table at that point.
            this.dgvDeviceList.Columns[5].Width = 100;
            this.dgvDeviceList.Columns[4].Width = 230;
            this.dgvDeviceList.Columns[3].Width = 110;
            this.dgvDeviceList.Columns[2].Width = 110;
            this.dgvDeviceList.Columns[1].Width = 100;
            this.dgvDeviceList.Columns[0].Width = 100;
            btnDiagnostic.Enabled = false;
            // With sorting off, rows stay in the order the scan found them.
            for (int i = 0; i < this.dgvDeviceList.Columns.Count; i++)
            {
                this.dgvDeviceList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (!COM.ComEnable)
            {
                btnStartScan.Enabled = false;
                Menuitem_Connection.Enabled = false;
            }
            else
            {
                btnStartScan.Enabled = true;
                Menuitem_Connection.Enabled = true;
            }

            // A saved session plus at least one serial port on the system enables scanning even
            // when ComEnable is false. Otherwise Stop and Last Connection start disabled.
            if (RegLastCNT == 1 && Check_COM() == 1) //if had valid connect once
            {
                btnStartScan.Enabled = true;
                Menuitem_Connection.Enabled = true;
            }
            else
            {
                btnStopScan.Enabled = false;
                MenuItem_LastConnection.Enabled = false;
            }
        }


        /// <summary>
        /// Runs cARP.bat from the application folder without a console window. The call does not
        /// wait for the batch file to finish.
        /// </summary>
        public void ClearARP()
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo(Application.StartupPath + @"\cARP.bat");

            using (Process clearArpProcess = new Process())
            {
                clearArpProcess.StartInfo = processStartInfo;
                clearArpProcess.StartInfo.CreateNoWindow = true;
                clearArpProcess.Start();
            }
        }

        /// <summary>
        /// Runs the whole scan on the UI thread. It builds the baud/format flag sets, then for each
        /// address in the range tries every flagged baud rate with every flagged format. A module
        /// counts as found when its reply arrives in time and carries a valid CRC.
        /// </summary>
        public void btnStartScan_Click(object sender, EventArgs e)
        {
            UInt16 ReceiveLength = 0;

            // Only the first 8 bytes of TxBuffer are sent: a 6-byte request plus 2 CRC bytes. 255
            // bytes is more than the 9-byte reply needs.
            const int HEADER_LENGTH = 32;
            const int DATA_LENGTH = 255;
            const Byte MB_Transmission_STDFN_L = 6;
            Byte[] TxBuffer = new byte[HEADER_LENGTH];
            Byte[] RxBuffer = new Byte[DATA_LENGTH];
            Byte[] CRC16Byte = new Byte[2];
            UInt16 CheckSum;
            bool PortOpen = false;
            bool ScanAborted = false;
            Byte i;
            Byte j;
            Byte k;
            UInt32 Baudrate;
            Byte DataBit = 0;
            Byte Parity = 0;
            Byte StopBit = 0;
            double TmpValueFloat;
            Byte RxIndex;
            // Number of bytes per register in the reply, used to work out the reply length.
            Byte Multiple = 2;

            int CurrentProductCode;
            int totalSearchCnt;

            int BaudrateLength = 0;
            int DataFormatLength = 0;

            string DataFormatVal = "N,8,1"; //Default
            // Description and newName keep the last matched module's values between probes. Each
            // match assigns both of them before its row is added.
            string Description = "Three-axis vibration sensor module"; // Default = iSN-713-MRTU

            string newName = "iSN-711-MRTU"; // Default = iSN-711-MRTU

            mCrc16 = new Crc16();

            // Start is disabled for the whole run, so a DoEvents-driven click cannot start a
            // second scan inside this one.
            StopScan = false;
            this.btnStartScan.Enabled = false;
            this.btnStopScan.Enabled = true;
            mDataTable.Clear();
            // A saved session whose settings were not reconfigured is restored as exactly one baud
            // flag and one format flag. A saved baud rate that is not one of the five listed
            // leaves the existing flags as they are.
            if (RegLastCNT == 1 && !COM.ComEnable) //if had valid connect once
            {
                COM.Timeout = Convert.ToUInt16(RegTimeout);

                COM.ComPort = Convert.ToByte(RegCOM);

                switch (RegBaudrate)
                {
                    case 9600:
                        COM.Baudrate[0] = 1;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 0;
                        break;
                    case 19200:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 1;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 0;
                        break;
                    case 38400:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 1;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 0;
                        break;
                    case 57600:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 1;
                        COM.Baudrate[4] = 0;
                        break;
                    case 115200:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 1;
                        break;
                    default:
                        break;
                }

                // RegFormat uses the same index as the format loop below (0 = 8,N,1 up to 5 =
                // 8,E,2). btnDiagnostic_Click writes it in that form.
                switch (RegFormat)
                {
                    case 0:
                        COM.DataFormat[0] = 1;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 1:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 1;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 2:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 1;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 3:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 1;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 4:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 1;
                        COM.DataFormat[5] = 0;
                        break;
                    case 5:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 1;
                        break;
                    default:
                        break;
                }

                for (i = 0; i < 5; i++)
                {
                    if (COM.Baudrate[i] == 1)
                    {
                        BaudrateLength++;
                    }
                }
                for (j = 0; j < 6; j++)
                {
                    if (COM.DataFormat[j] == 1)
                    {
                        DataFormatLength++;
                    }
                }
            }
            else //first time connect
            {
                // First run or settings from the dialog. Missing values fall back to a 200 ms
                // timeout, COM1, baud rates 9600 and 115200, and format 8,N,1.
                if (COM.Timeout == 0)
                {
                    COM.Timeout = 200;
                }
                if (COM.ComPort == 0)
                {
                    COM.ComPort = 1;
                }
                for (i = 0; i < 5; i++)
                {
                    if (COM.Baudrate[i] == 1)
                    {
                        BaudrateLength++;
                    }
                }
                if (BaudrateLength == 0)
                {
                    COM.Baudrate[0] = 1;
                    COM.Baudrate[4] = 1;
                    BaudrateLength = 2;
                }
                for (j = 0; j < 6; j++)
                {
                    if (COM.DataFormat[j] == 1)
                    {
                        DataFormatLength++;
                    }
                }
                if (DataFormatLength == 0)
                {
                    COM.DataFormat[0] = 1;
                    DataFormatLength = 1;
                }
            }

            // One step per probe plus one. With the defaults (2 baud rates × 1 format) and
            // addresses 1 to 247: 2 × 1 × 247 + 1 = 495. Maximum is 495, and the bar starts at
            // Minimum 1.
            totalSearchCnt = ((BaudrateLength * DataFormatLength) * ((Byte)UpDownEndAddress.Value - (Byte)(UpDownStartAddress.Value) + 1)) + 1;
            progressBar.Visible = true;
            progressBar.Minimum = 1;
            progressBar.Maximum = totalSearchCnt;
            progressBar.Value = 1;

            // Set the Step property to a value of 1 to represent each searchment.
            progressBar.Step = 1;

            // The designer caps both address boxes at 247, so the byte counter k never has to pass
            // 255. Address is the outer loop, so each address is tried with every flagged
            // combination before the next one.
            for (k = (Byte)(UpDownStartAddress.Value); k <= (Byte)(UpDownEndAddress.Value); k++)
            {
                for (i = 0; i < 5; i++)
                {
                    if (COM.Baudrate[i] == 1)
                    {
                        // The flag index maps to the rate: 0 → 9600, 1 → 19200, 2 → 38400, 3 →
                        // 57600, 4 → 115200.
                        if (i == 0)
                        {
                            Baudrate = 9600U;
                        }
                        else if (i == 1)
                        {
                            Baudrate = 19200U;
                        }
                        else if (i == 2)
                        {
                            Baudrate = 38400U;
                        }
                        else if (i == 3)
                        {
                            Baudrate = 57600U;
                        }
                        else if (i == 4)
                        {
                            Baudrate = 115200U;
                        }
                        else
                        {
                            Baudrate = 9600U;
                        }

                        for (j = 0; j < 6; j++)
                        {
                            if (COM.DataFormat[j] == 1)
                            {
                                // The format index maps to the line settings. Parity codes are 0
                                // none, 1 odd, 2 even. StopBit code 0 means one stop bit and 2
                                // means two, matching the text shown below.
                                if (j == 0)
                                {
                                    DataBit = 8;
                                    Parity = 0; //None
                                    StopBit = 0; //1
                                    DataFormatVal = "8,N,1";
                                }
                                else if (j == 1)
                                {
                                    DataBit = 8;
                                    Parity = 0; //None
                                    StopBit = 2; //2
                                    DataFormatVal = "8,N,2";
                                }
                                else if (j == 2)
                                {
                                    DataBit = 8;
                                    Parity = 1; //Odd
                                    StopBit = 0;
                                    DataFormatVal = "8,O,1";
                                }
                                else if (j == 3)
                                {
                                    DataBit = 8;
                                    Parity = 1; //Odd
                                    StopBit = 2;
                                    DataFormatVal = "8,O,2";
                                }
                                else if (j == 4)
                                {
                                    DataBit = 8;
                                    Parity = 2; //Even
                                    StopBit = 0;
                                    DataFormatVal = "8,E,1";
                                }
                                else if (j == 5)
                                {
                                    DataBit = 8;
                                    Parity = 2;
                                    StopBit = 2;
                                    DataFormatVal = "8,E,2";
                                }

                                // The port is opened once, on the first probe; later probes only
                                // reconfigure it. A non-zero result from Open_Com ends the whole
                                // scan.
                                if (UART.Get_Com_Status(COM.ComPort) == 0)
                                {
                                    if (UART.Open_Com(COM.ComPort, Baudrate, DataBit, Parity, StopBit) > 0)
                                    {
                                        MessageBox.Show("Can't open COM" + Convert.ToString(COM.ComPort) + "!", "Error", MessageBoxButtons.OK);
                                        ScanAborted = true;
                                        break;
                                    }
                                    PortOpen = true;
                                }
                                else
                                {
                                    UART.Change_Config(COM.ComPort, Baudrate, DataBit, Parity, StopBit);
                                }

                                // The group box shows the settings of the probe in progress.
                                tb_ComPort.Text = "COM" + COM.ComPort.ToString();
                                tb_Baudrate.Text = Baudrate.ToString();
                                
                                if (Parity == 0)
                                {
                                    tb_Parity.Text = "NONE";
                                }
                                else if (Parity == 1)
                                {
                                    tb_Parity.Text = "ODD";
                                }
                                else if (Parity == 2)
                                {
                                    tb_Parity.Text = "EVEN";                                
                                }
                                else
                                {
                                    tb_Parity.Text = "NONE";
                                }

                                tb_DataBit.Text = DataBit.ToString();

                                if (StopBit == 0)
                                {
                                    tb_StopBit.Text = "1";
                                }
                                else if (StopBit == 1)
                                {
                                    tb_StopBit.Text = "1.5";
                                }
                                else if (StopBit == 2)
                                {
                                    tb_StopBit.Text = "2";
                                }
                                else
                                {
                                    tb_StopBit.Text = "1";
                                }

                                tb_Address.Text = k.ToString();

                                // A Modbus RTU read-input-registers request (function 0x04) for
                                // two registers starting at register 1, sent to address k.
                                TxBuffer[0] = k;
                                TxBuffer[1] = 0x04;
                                TxBuffer[2] = 0x00;
                                TxBuffer[3] = 0x01;
                                TxBuffer[4] = 0x00;
                                TxBuffer[5] = 0x02;
                                // CRC over the 6 request bytes. With BitConverter on a
                                // little-endian host the low byte comes first, which is the order
                                // the frame puts on the wire.
                                CRC16Byte = BitConverter.GetBytes(mCrc16.Start(TxBuffer, 0, MB_Transmission_STDFN_L));
                                TxBuffer[MB_Transmission_STDFN_L + 0] = CRC16Byte[0];
                                TxBuffer[MB_Transmission_STDFN_L + 1] = CRC16Byte[1];


                                // The code treats a return of 0 from Send_Binary as a failure. The
                                // port is closed and every loop is left.
                                if (UART.Send_Binary(COM.ComPort, TxBuffer,(Convert.ToInt16(MB_Transmission_STDFN_L +2))) == 0)
                                {
                                    MessageBox.Show("Search failed !");
                                    if (PortOpen == true)
                                    {
                                        UART.Close_Com(COM.ComPort);
                                    }
                                    ScanAborted = true;
                                    break;
                                }

                                // Cleared before each receive, so bytes left from an earlier probe
                                // cannot pass the CRC check.
                                Array.Clear(RxBuffer, 0, DATA_LENGTH);
                                // Expected reply length: 2 registers × 2 bytes + 5 = 9, that is
                                // address, function, byte count, 4 data bytes and 2 CRC bytes.
                                RxIndex = Convert.ToByte(TxBuffer[5] * Multiple + 5);

                                // A return of 0 is taken as success. A timeout or other result
                                // just moves on to the next probe.
                                if (UART.Receive_Binary(COM.ComPort, RxBuffer, Convert.ToUInt16(COM.Timeout),
                                      Convert.ToUInt16(RxIndex), ref ReceiveLength) == 0)
                                {
                                    // The CRC is computed over the first 7 bytes and compared with
                                    // bytes 7 and 8, low byte first.
                                    CheckSum = mCrc16.Start(RxBuffer, 0, RxIndex - 2);
                                    CRC16Byte = BitConverter.GetBytes(CheckSum);

                                    if (RxBuffer[RxIndex - 2] == CRC16Byte[0] && RxBuffer[RxIndex - 1] == CRC16Byte[1]) // valid CRC
                                    {
                                        // The first register is the firmware version in
                                        // hundredths. Bytes 0x01, 0x2C give 300, which prints as
                                        // "3.00".
                                        TmpValueFloat = RxBuffer[3] * 256 + RxBuffer[4];
                                        TmpValueFloat = TmpValueFloat / 100;

                                        String FirmwareVersionStr = TmpValueFloat.ToString("#0.00");
                                        // The second register is the product code. Only the four
                                        // listed codes add a row; any other valid reply is
                                        // ignored.
                                        CurrentProductCode = RxBuffer[5] * 256 + RxBuffer[6];
                                        if (CurrentProductCode == 711 || CurrentProductCode == 713 || CurrentProductCode == 701 || CurrentProductCode == 702)
                                        {
                                            if (CurrentProductCode == 711)
                                            {
                                                Description = "Single axis vibration sensor module";
                                                newName = "iSN-711-MRTU";
                                            }
                                            else if (CurrentProductCode == 713)
                                            {
                                                Description = "Three-axis vibration sensor module";
                                                newName = "iSN-713-MRTU";
                                            }
                                            else if (CurrentProductCode == 701)
                                            {
                                                Description = "Single-axis vibration signal converter";
                                                newName = "iSN-701X";
                                            }
                                            else if (CurrentProductCode == 702)
                                            {
                                                Description = "Single-axis vibration signal converter with current output";
                                                newName = "iSN-701X-mA";
                                            }

                                            mDataTable.Rows.Add(new object[] { newName, Convert.ToString(k), Convert.ToString(Baudrate), DataFormatVal, Description, FirmwareVersionStr });
                                            Application.DoEvents();
                                        }
                                        Application.DoEvents();
                                    }
                                }
                                // Lets the grid repaint and lets Stop or a row click run during
                                // the scan. That is the only way StopScan can change while this
                                // loop runs.
                                Application.DoEvents();
                                // PerformStep is guarded so that one step too many cannot push
                                // Value past Maximum.
                                if (progressBar.Value < progressBar.Maximum)
                                {
                                    progressBar.PerformStep();
                                }
                                if (StopScan == true)
                                {
                                    ScanAborted = true;
                                    break;
                                }
                            }
                        }
                        // Breaks leave only the innermost loop, so ScanAborted is checked again at
                        // each outer level to end the scan at once.
                        if (ScanAborted)
                            break;
                    }
                }
                if (ScanAborted)
                    break;
            }
            if (!ScanAborted)
            {
                if (mDataTable.Rows.Count == 0)
                {
                    // Clears the saved-session marker in memory only; nothing is written to the
                    // registry here. The next scan then uses the flags from the dialog.
                    RegLastCNT = 0;              
                }

                progressBar.Value = progressBar.Maximum;
            }
            // Mono's grid does not follow the binding to its first row as Windows' does, and Last
            // Connection opens the current row.
            if (dgvDeviceList.CurrentRow == null && dgvDeviceList.Rows.Count > 0)
            {
                dgvDeviceList.CurrentCell = dgvDeviceList.Rows[0].Cells[0];
            }
            // Closes the port only if this scan opened it.
            if (PortOpen)
            {
                UART.Close_Com(COM.ComPort);
            }
            this.btnStartScan.Enabled = true;
            this.btnStopScan.Enabled = false;

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the About dialog modally.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About form = new About();
            form.ShowDialog();
        }

        /// <summary>
        /// Any click on a row stops a running scan, hides the progress bar and opens the diagnostic
        /// dialog for the current row.
        /// </summary>
        private void dgvDeviceList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            StopScan = true;
            progressBar.Visible = false;

            btnDiagnostic_Click(sender, e);
        }

        /// <summary>
        /// Parses an ASCII reply by splitting on each "KEY=" marker and taking the text up to the
        /// next comma. Returns 1 for a device reply whose NAME starts with "WF" or "WFM", 2 for a
        /// Wi-Fi list reply, and 0 for anything else.
        /// </summary>
        public int ReceiveUDPSearch(byte[] rxbuf)
        {
            string RxStr = Encoding.ASCII.GetString(rxbuf);
            string[] s = RxStr.Split(new string[] { "NAME=" },
                                     StringSplitOptions.RemoveEmptyEntries);
            // After splitting on "NAME=", s[0] is everything before the name. For
            // "LANNOTRA7188E,80,NAME=WF-X,ALIAS=..." it equals the header compared here, and s[1]
            // starts with "WF-X,".
            if (s[0] == "LANNOTRA7188E,80,")
            {
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                NAME = s[0];
                s = NAME.Split(new string[] { "-" },
                               StringSplitOptions.RemoveEmptyEntries);
                // The name is split on '-', and only the part before the first dash is checked.
                // "WF-X" passes; any other prefix returns 0 and leaves the rest of the fields
                // unchanged.
                if ((s[0] != "WF") && (s[0] != "WFM"))
                    return 0;

                s = RxStr.Split(new string[] { "ALIAS=" },
                                StringSplitOptions.RemoveEmptyEntries);
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                ALIAS = s[0];

                s = RxStr.Split(new string[] { "LOCK=" },
                                StringSplitOptions.RemoveEmptyEntries);
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                LOCK = s[0];

                s = RxStr.Split(new string[] { "DHCP=" },
                                StringSplitOptions.RemoveEmptyEntries);
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                DHCP = s[0];

                s = RxStr.Split(new string[] { "IP=" },
                                StringSplitOptions.RemoveEmptyEntries);
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                IP = s[0];

                s = RxStr.Split(new string[] { "MASK=" },
                                StringSplitOptions.RemoveEmptyEntries);
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                MASK = s[0];

                s = RxStr.Split(new string[] { "GATEWAY=" },
                                StringSplitOptions.RemoveEmptyEntries);
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                GATEWAY = s[0];

                s = RxStr.Split(new string[] { "MAC=" },
                                StringSplitOptions.RemoveEmptyEntries);
                s = s[1].Split(new string[] { "," },
                               StringSplitOptions.RemoveEmptyEntries);
                MAC = s[0];

                s = RxStr.Split(new string[] { "MBID=" },
                                StringSplitOptions.RemoveEmptyEntries);
                // MBID is the last field, so it ends at CR LF instead of a comma.
                s = s[1].Split(new string[] { "\x0D\x0A" },
                               StringSplitOptions.RemoveEmptyEntries);
                MBID = s[0];

                return 1;
            }
            else
            {
                RxStr = Encoding.ASCII.GetString(rxbuf);
                s = RxStr.Split(new string[] { "SSIDNum=" },
                                StringSplitOptions.RemoveEmptyEntries);

                // Header for the list reply. SSIDNum is the text between "SSIDNum=" and the next
                // ';'.
                if (s[0] == "LANNOTRA7188E,60,")
                {
                    s = s[1].Split(new string[] { ";" },
                                   StringSplitOptions.RemoveEmptyEntries);
                    SSIDNum = Convert.ToInt32(s[0]);

                    s = RxStr.Split(new string[] { "SSID=" },
                                    StringSplitOptions.RemoveEmptyEntries);
                    s = s[1].Split(new string[] { ";" },
                                   StringSplitOptions.RemoveEmptyEntries);
                    // The SSID, RSSI and SECU lists are each ';'-separated. Entry i of every list
                    // describes the same network.
                    for (int i = 0; i < SSIDNum; i++)
                    {
                        tmpSSID[i] = s[i];
                    }

                    s = RxStr.Split(new string[] { "RSSI=" },
                                    StringSplitOptions.RemoveEmptyEntries);
                    s = s[1].Split(new string[] { ";" },
                                   StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < SSIDNum; i++)
                    {
                        tmpRSSI[i] = s[i];
                    }

                    s = RxStr.Split(new string[] { "SECU=" },
                                    StringSplitOptions.RemoveEmptyEntries);
                    s = s[1].Split(new string[] { ";" },
                                   StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < SSIDNum; i++)
                    {
                        tmpSECU[i] = s[i];
                    }

                    return 2;
                }
                return 0;
            }
        }

        /// <summary>
        /// Builds DP from the selected grid row, shows DiagScreen modally, and once it closes saves
        /// that connection as the last one. Any exception (no row, a cell that does not parse) is
        /// swallowed, so the click simply does nothing.
        /// </summary>
        private void btnDiagnostic_Click(object sender, EventArgs e)
        {
            // Stops a running scan and closes the scan's COM port before the diagnostic dialog is
            // created.
            StopScan = true;
            UART.Close_Com(COM.ComPort);

            try
            {
                // With no row, as before any scan, CurrentRow is null and the catch ends the click.
                string tmpProductName = dgvDeviceList.CurrentRow.Cells[0].Value.ToString();
                // Rows whose name is not one of the four module names are ignored without a
                // message.
                if (tmpProductName.Equals("iSN-711-MRTU") || tmpProductName.Equals("iSN-713-MRTU") || tmpProductName.Equals("iSN-701X-mA") || tmpProductName.Equals("iSN-701X"))
                {
                    // The titles below show the address, so it is read from the row first.
                    DP.Address = Convert.ToByte(dgvDeviceList.CurrentRow.Cells[1].Value.ToString());
                    // The dialog receives DP before ComPort, Baudrate and the other fields below
                    // are filled in. They are all set on the same object before ShowDialog.
                    FormDiagScreen = new DiagScreen(DP);
                    if (tmpProductName.Equals("iSN-711-MRTU"))
                    {
                        DP.ModuleName = "iSN-711-MRTU";
                        FormDiagScreen.Text = "iSN-711-MRTU Diagnostic Screen, Address:" + DP.Address.ToString();
                    }
                    else if (tmpProductName.Equals("iSN-713-MRTU"))
                    {
                        DP.ModuleName = "iSN-713-MRTU";
                        FormDiagScreen.Text = "iSN-713-MRTU Diagnostic Screen, Address:" + DP.Address.ToString();
                    }
                    else if (tmpProductName.Equals("iSN-701X-mA"))
                    {
                        DP.ModuleName = "iSN-701X-mA";
                        FormDiagScreen.Text = "iSN-701X-mA Diagnostic Screen, Address:" + DP.Address.ToString();
                    }
                    else if (tmpProductName.Equals("iSN-701X"))
                    {
                        DP.ModuleName = "iSN-701X";
                        FormDiagScreen.Text = "iSN-701X Diagnostic Screen, Address:" + DP.Address.ToString();
                    }
                    DP.ComPort = COM.ComPort;
                    DP.Timeout = COM.Timeout;

                    // Address and baud rate come back from the strings the scan stored, so they
                    // parse as whole numbers.
                    DP.Baudrate = Convert.ToUInt32(dgvDeviceList.CurrentRow.Cells[2].Value.ToString());


                    // Maps the format text back to the scan's format index. A text that matches
                    // none of them leaves DP.DataFormat unchanged.
                    string tmpFormat = dgvDeviceList.CurrentRow.Cells[3].Value.ToString();

                    if (tmpFormat.Equals("8,N,1"))
                    {
                        DP.DataFormat = 0;
                    }
                    else if (tmpFormat.Equals("8,N,2"))
                    {
                        DP.DataFormat = 1;
                    }
                    else if (tmpFormat.Equals("8,O,1"))
                    {
                        DP.DataFormat = 2;
                    }
                    else if (tmpFormat.Equals("8,O,2"))
                    {
                        DP.DataFormat = 3;
                    }
                    else if (tmpFormat.Equals("8,E,1"))
                    {
                        DP.DataFormat = 4;
                    }
                    else if (tmpFormat.Equals("8,E,2"))
                    {
                        DP.DataFormat = 5;
                    }

                    DP.FWVer = Convert.ToDouble(dgvDeviceList.CurrentRow.Cells[5].Value.ToString());
                    FormDiagScreen.ShowDialog();

                    // These lines run only after the dialog closes. The saved values are the ones
                    // the user opened, and RegLastCNT = 1 marks a valid session.
                    RegID = DP.Address;
                    RegCOM = DP.ComPort;
                    RegBaudrate = DP.Baudrate;
                    RegFormat = DP.DataFormat;
                    RegTimeout = DP.Timeout;
                    RegLastCNT = 1;

                    Registry.SetValue(keyName, "ID", RegID, RegistryValueKind.QWord);
                    Registry.SetValue(keyName, "COM", RegCOM, RegistryValueKind.QWord);
                    Registry.SetValue(keyName, "Baudrate", RegBaudrate, RegistryValueKind.QWord);
                    Registry.SetValue(keyName, "Format", RegFormat, RegistryValueKind.QWord);
                    Registry.SetValue(keyName, "LastCNT", RegLastCNT, RegistryValueKind.QWord);
                    Registry.SetValue(keyName, "Timeout", RegTimeout, RegistryValueKind.QWord);
                    MenuItem_LastConnection.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores the saved baud and format flags into COM when a session exists and COM has not
        /// been enabled, then opens the COM options dialog on the shared COM object.
        /// </summary>
        private void btn_ComportOption_Click(object sender, EventArgs e)
        {
            if (RegLastCNT == 1 && !COM.ComEnable) //if had valid connect once
            {
                switch (RegBaudrate)
                {
                    case 9600:
                        COM.Baudrate[0] = 1;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 0;
                        break;
                    case 19200:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 1;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 0;
                        break;
                    case 38400:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 1;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 0;
                        break;
                    case 57600:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 1;
                        COM.Baudrate[4] = 0;
                        break;
                    case 115200:
                        COM.Baudrate[0] = 0;
                        COM.Baudrate[1] = 0;
                        COM.Baudrate[2] = 0;
                        COM.Baudrate[3] = 0;
                        COM.Baudrate[4] = 1;
                        break;
                    default:
                        break;
                }

                switch (RegFormat)
                {
                    case 0:
                        COM.DataFormat[0] = 1;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 1:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 1;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 2:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 1;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 3:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 1;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 0;
                        break;
                    case 4:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 1;
                        COM.DataFormat[5] = 0;
                        break;
                    case 5:
                        COM.DataFormat[0] = 0;
                        COM.DataFormat[1] = 0;
                        COM.DataFormat[2] = 0;
                        COM.DataFormat[3] = 0;
                        COM.DataFormat[4] = 0;
                        COM.DataFormat[5] = 1;
                        break;
                    default:
                        break;
                }
            }

            // RegTimeout must lie between 0 and 65535, or Convert.ToUInt16 throws. A value missing
            // from the registry is read as Int64.MinValue.
            COM.Timeout = Convert.ToUInt16(RegTimeout);

            FormComportOption = new ComportOption(COM);
            FormComportOption.Text = "Comport Option ";
            FormComportOption.ShowDialog();

        }

        /// <summary>
        /// Keeps End ≥ Start: lowering End below Start snaps it back to Start.
        /// </summary>
        private void UpDownEndAddress_ValueChanged(object sender, EventArgs e)
        {
            if (UpDownEndAddress.Value < UpDownStartAddress.Value)
            {
                UpDownEndAddress.Value = UpDownStartAddress.Value;
            }
        }

        /// <summary>
        /// Raising Start above End pulls End up to match, so the scan range is never empty.
        /// </summary>
        private void UpDownStartAddress_ValueChanged(object sender, EventArgs e)
        {
            if (UpDownEndAddress.Value < UpDownStartAddress.Value)
            {
                UpDownEndAddress.Value = UpDownStartAddress.Value;
            }
        }

        /// <summary>
        /// Only sets the flag; the scan loop checks it after its current probe and then ends.
        /// </summary>
        private void btnStopScan_Click(object sender, EventArgs e)
        {
            StopScan = true;
            progressBar.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the NetworkConfig dialog with a fixed IP string and the shared DP and TCPSoc
        /// objects.
        /// </summary>
        private void btnWriteDefault_Click(object sender, EventArgs e)
        {
            Diagnostic_NetworkConfig = new NetworkConfig("192.168.255.1", DP, TCPSoc);
            Diagnostic_NetworkConfig.ShowDialog();
        }

        /// <summary>
        /// Treats ComConfig as a one-shot signal. Each tick on which it is set enables or disables
        /// Start according to ComEnable, then clears the flag, so a later change of settings is
        /// noticed again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (COM.ComEnable && COM.ComConfig)
            {
                btnStartScan.Enabled = true;
                COM.ComConfig = false;
            }
            else if (!COM.ComEnable && COM.ComConfig)
            {
                btnStartScan.Enabled = false;
                COM.ComConfig = false;
            }
        }

        private void Menuitem_Comport_Click(object sender, EventArgs e)
        {
            btn_ComportOption_Click(sender, e);
        }

        private void MenuItem_WriteDefault_Click(object sender, EventArgs e)
        {
            btnWriteDefault_Click(sender, e);
        }

        /// <summary>
        /// Both the menu exit and closing the window end the whole process with exit code 0.
        /// </summary>
        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Reopens the diagnostic dialog for the grid's current row, using the same path as a row
        /// click.
        /// </summary>
        private void MenuItem_LastConnection_Click(object sender, EventArgs e)
        {
            btnDiagnostic_Click(sender, e);
        }

        /// <summary>
        /// After Backspace or Delete, the captured value is put back. Up then Down makes the
        /// control process its text, so an emptied box shows the last value again.
        /// </summary>
        private void UpDownEndAddress_KeyUp(object sender, KeyEventArgs e)
        {
            
            string keyCode = e.KeyData.ToString();
            EndUpDownValue = UpDownEndAddress.Value;
            if ((keyCode == "Back") || (keyCode == "Delete"))
            {
                // At the maximum of 247, Up leaves 247 and Down gives 246; reassigning the
                // captured value restores 247. At the minimum of 1, Up gives 2 and Down returns 1.
                UpDownEndAddress.UpButton();
                UpDownEndAddress.DownButton();
                UpDownEndAddress.Value = EndUpDownValue;
            }
        }

        /// <summary>
        /// Same handling as UpDownEndAddress_KeyUp, for the start address.
        /// </summary>
        private void UpDownStartAddress_KeyUp(object sender, KeyEventArgs e)
        {
            
            string keyCode = e.KeyData.ToString();
            StartUpDownValue = UpDownStartAddress.Value;
            if ((keyCode == "Back") || (keyCode == "Delete"))
            {
                UpDownStartAddress.UpButton();
                UpDownStartAddress.DownButton();
                UpDownStartAddress.Value = StartUpDownValue;
            }

        }

        /// <summary>
        /// Reloads the saved connection into the Reg* fields, or creates the registry values with
        /// zero if the key is missing. Timeout is neither created nor reread here.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) //Read Registry
        {
            RegistryKey savedKey = Registry.CurrentUser.OpenSubKey(subkey, true);
            if (savedKey == null)
            {
                Registry.SetValue(keyName, "ID", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "COM", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "Baudrate", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "Format", 0, RegistryValueKind.QWord);
                Registry.SetValue(keyName, "LastCNT", 0, RegistryValueKind.QWord);
            }
            else
            {
                // Same read as in Form1_Load: every value is cast from QWord, and a missing value
                // becomes Int64.MinValue.
                savedKey.Close();
                RegID = (Int64)(Registry.GetValue(keyName, "ID", Int64.MinValue));
                RegCOM = (Int64)(Registry.GetValue(keyName, "COM", Int64.MinValue));
                RegBaudrate = (Int64)(Registry.GetValue(keyName, "Baudrate", Int64.MinValue));
                RegFormat = (Int64)(Registry.GetValue(keyName, "Format", Int64.MinValue));
                RegLastCNT = (Int64)(Registry.GetValue(keyName, "LastCNT", Int64.MinValue));
            }
        }
    }
}
