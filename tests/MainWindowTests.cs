/*
 * Drives the main window end to end through its named controls: each test picks port options,
 * often runs a scan against ModuleSim modules on a free port, and checks the table rows, progress
 * bar, button states and saved registry values. Tests that start a bus stop it in a finally block,
 * so a failed assertion still releases the port. The diagnose and registry tests share one
 * registry key, which one writes and the other reads back.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using ModuleSim;
using Xunit;

namespace iSN71xMRTUUtility.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this call runs ahead of each one.
        /// </summary>
        public MainWindowTests()
        {
            Ui.ClearRegistry();
        }

        [Fact]
        public void StartShowsTheDeviceListAndWaitsForAPort()
        {
            MainForm main = Ui.ShowMainForm();

            DataGridView list = Ui.Get<DataGridView>(main, "dgvDeviceList");
            // The six column headers, in this order, are the row layout that the scan tests below
            // compare whole rows against.
            Assert.Equal(new[] { "Module", "Address", "Baud Rate", "Format", "Description", "Firmware Ver." },
                list.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // With no port chosen, scanning is not offered. Last Connection stays disabled until a
            // module has been opened, as the diagnose test shows.
            Assert.False(Ui.Get<Button>(main, "btnStartScan").Enabled);
            Assert.False(Ui.Get<ToolStripMenuItem>(main, "MenuItem_LastConnection").Enabled);
            main.Hide();
        }

        [Fact]
        public void ComportOptionFillsComAndEnablesStartScan()
        {
            MainForm main = Ui.ShowMainForm();

            // The arguments are port 7, the 19200 and E81 check box names, and timeout 250; the
            // assertions below check that each one reaches the form's COM settings.
            Ui.ChooseComport(main, 7, "chbx19200", "chbxE81", 250);

            COMPar com = Ui.Get<COMPar>(main, "COM");
            Assert.Equal(7, com.ComPort);
            Assert.True(com.ComEnable);
            Assert.Equal(250u, com.Timeout);
            // Baud rate and data format are kept as byte arrays; these pin the exact arrays that
            // the 19200 and E81 boxes produce.
            Assert.Equal(new byte[] { 0, 1, 0, 0, 0 }, com.Baudrate);
            Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 0 }, com.DataFormat);
            Assert.True(Ui.Pump(() => Ui.Get<Button>(main, "btnStartScan").Enabled));

            // A name with no port number in it names no port; the other settings are still kept.
            Ui.Answer(() => Ui.Click(Ui.Get<Button>(main, "btn_ComportOption")), dialog =>
            {
                Ui.Get<ComboBox>(dialog, "cbxCOM").Text = "COMX";
                Ui.Get<NumericUpDown>(dialog, "UpDownCommTO").Value = 300;
                dialog.Close();
            });
            // Turning the port off also turns Start Scan off, so a scan cannot begin on a port
            // that was never named.
            Assert.False(com.ComEnable);
            Assert.Equal(300u, com.Timeout);
            Assert.True(Ui.Pump(() => !Ui.Get<Button>(main, "btnStartScan").Enabled));
            main.Hide();
        }

        [Fact]
        public void WriteDefaultTellsWhetherTheModuleAnswers()
        {
            MainForm main = Ui.ShowMainForm();
            // The dialog is closed inside the callback, so its status text is captured here before
            // control returns.
            string status = null;
            System.Action<Form> connect = dialog =>
            {
                // The connect dialog opens with a default address; the test checks it and then
                // points it at loopback, where the listener below waits.
                Assert.Equal("192.168.255.1", Ui.Get<TextBox>(dialog, "tbIPAddress").Text);
                Ui.Get<TextBox>(dialog, "tbIPAddress").Text = "127.0.0.1";
                Ui.Click(Ui.Get<Button>(dialog, "btnConnect"));
                status = Ui.Get<Label>(dialog, "lbStatus").Text;
                dialog.Close();
            };

            // A loopback listener on port 502 gives the first connect attempt something that
            // accepts it.
            TcpListener module = new TcpListener(IPAddress.Loopback, 502);
            module.Start();
            try
            {
                Ui.Answer(() => Ui.Click(Ui.Get<Button>(main, "btnWriteDefault")), connect);
            }
            finally
            {
                // Stopping the listener before the second attempt is what makes the same dialog
                // report no answer. The finally block also frees the port if the first attempt
                // throws.
                module.Stop();
            }
            Assert.Equal("The module answered.", status);

            // The menu item reaches the same dialog as the button, this time with nothing
            // listening.
            Ui.Answer(() => Ui.Click(Ui.Get<ToolStripMenuItem>(main, "MenuItem_WriteDefault")), connect);
            Assert.Equal("The module did not answer.", status);
            main.Hide();
        }

        [Fact]
        public void ScanListsTheModulesOnTheLineInAddressOrder()
        {
            byte com = Ui.FreeCom();
            // The modules sit at addresses 3 and 1, with product codes 711 and 713 and firmware
            // 1.20 and 2.00. They are given out of order, so a first row with address 1 proves
            // that rows come out in address order.
            Bus bus = Ui.StartBus(com, new ModuleSim.Module(3, 711, 1.20), new ModuleSim.Module(1, 713, 2.00));
            try
            {
                MainForm main = Ui.ShowMainForm();
                // 38400 and O82 show up in every row as the baud and format columns, "38400" and
                // "8,O,2".
                Ui.ChooseComport(main, com, "chbx38400", "chbxO82");
                // Ending at 3 gives a progress maximum of 4, and the registry test's end of 2
                // gives 3. For the default start, the maximum is one more than the end address.
                Ui.Get<NumericUpDown>(main, "UpDownEndAddress").Value = 3;

                Ui.Click(Ui.Get<Button>(main, "btnStartScan"));

                Assert.Equal(2, main.mDataTable.Rows.Count);
                Assert.Equal(new object[] { "iSN-713-MRTU", "1", "38400", "8,O,2", "Three-axis vibration sensor module", "2.00" }, main.mDataTable.Rows[0].ItemArray);
                Assert.Equal(new object[] { "iSN-711-MRTU", "3", "38400", "8,O,2", "Single axis vibration sensor module", "1.20" }, main.mDataTable.Rows[1].ItemArray);
                ProgressBar progress = Ui.Get<ProgressBar>(main, "progressBar");
                Assert.Equal(4, progress.Maximum);
                // A value equal to Maximum shows the scan ran to the end rather than stopping
                // early.
                Assert.Equal(progress.Maximum, progress.Value);
                Assert.True(Ui.Get<Button>(main, "btnStartScan").Enabled);
                main.Hide();
            }
            finally
            {
                bus.Stop();
            }
        }

        [Fact]
        public void ScanNamesTheConvertersAndSkipsOtherProductCodes()
        {
            byte com = Ui.FreeCom();
            // Code 999 sits at address 2, between the two converter codes. Only addresses 1 and 3
            // appear in the table, so the unknown code is left out rather than shown as a blank
            // row.
            Bus bus = Ui.StartBus(com, new ModuleSim.Module(1, 701, 2.10), new ModuleSim.Module(2, 999, 1.00), new ModuleSim.Module(3, 702, 2.00));
            try
            {
                MainForm main = Ui.ShowMainForm();
                Ui.ChooseComport(main, com);
                Ui.Get<NumericUpDown>(main, "UpDownEndAddress").Value = 3;

                Ui.Click(Ui.Get<Button>(main, "btnStartScan"));

                // Codes 701 and 702 map to the two converter model names in column 0, still in
                // address order.
                Assert.Equal(new[] { "iSN-701X", "iSN-701X-mA" }, main.mDataTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]));
                Assert.Equal("Single-axis vibration signal converter with current output", main.mDataTable.Rows[1][4]);
                // Firmware 2.10 is shown as a two-decimal string.
                Assert.Equal("2.10", main.mDataTable.Rows[0][5]);
                main.Hide();
            }
            finally
            {
                bus.Stop();
            }
        }

        [Fact]
        public void ScanOnAPortWithNothingBehindItSaysSoAndEnds()
        {
            byte com = Ui.FreeCom();
            MainForm main = Ui.ShowMainForm();
            Ui.ChooseComport(main, com);

            var messages = Ui.Answer(() => Ui.Click(Ui.Get<Button>(main, "btnStartScan")));

            // The only message expected is the open error naming the chosen port number. After it
            // the table is empty and the buttons are back in their idle states.
            Assert.Equal(new[] { "Can't open COM" + com + "!" }, messages);
            Assert.Equal(0, main.mDataTable.Rows.Count);
            Assert.True(Ui.Get<Button>(main, "btnStartScan").Enabled);
            Assert.False(Ui.Get<Button>(main, "btnStopScan").Enabled);
            main.Hide();
        }

        [Fact]
        public void StopEndsTheScanAfterTheCurrentTry()
        {
            byte com = Ui.FreeCom();
            Bus bus = Ui.StartBus(com, new ModuleSim.Module(1, 713, 2.00));
            try
            {
                MainForm main = Ui.ShowMainForm();
                Ui.ChooseComport(main, com);
                // A Windows Forms timer ticks on the UI thread, so the Stop click lands while the
                // scan started by the Start click is still running. The 400 ms gap leaves time for
                // the module at address 1 to be found first.
                Timer stop = new Timer { Interval = 400 };
                stop.Tick += (s, e) =>
                {
                    // Stopping the timer first keeps it from clicking Stop a second time.
                    stop.Stop();
                    Ui.Click(Ui.Get<Button>(main, "btnStopScan"));
                };
                stop.Start();

                Ui.Click(Ui.Get<Button>(main, "btnStartScan"));

                // The address box shows where the scan had reached when it stopped; the range of 1
                // to 10 leaves room for timing.
                Assert.InRange(int.Parse(Ui.Get<TextBox>(main, "tb_Address").Text), 1, 10);
                // One row means the address-1 module was found before the stop took effect.
                Assert.Equal(1, main.mDataTable.Rows.Count);
                Assert.True(Ui.Get<Button>(main, "btnStartScan").Enabled);
                Assert.False(Ui.Get<ProgressBar>(main, "progressBar").Visible);
                main.Hide();
            }
            finally
            {
                bus.Stop();
            }
        }

        [Fact]
        public void EndAddressIsNeverBelowStart()
        {
            MainForm main = Ui.ShowMainForm();
            NumericUpDown start = Ui.Get<NumericUpDown>(main, "UpDownStartAddress");
            NumericUpDown end = Ui.Get<NumericUpDown>(main, "UpDownEndAddress");

            end.Value = 10;
            // Raising start above end pulls end up to 50. Setting end below start is then refused,
            // and end stays at 50.
            start.Value = 50;
            Assert.Equal(50, end.Value);
            end.Value = 20;
            Assert.Equal(50, end.Value);

            // A Backspace key-up must not empty the box or change its value: both Value and Text
            // stay at 50.
            Ui.Raise(start, "OnKeyUp", new KeyEventArgs(Keys.Back));
            Assert.Equal(50, start.Value);
            Assert.Equal("50", start.Text);
            main.Hide();
        }

        [Fact]
        public void DiagnoseOpensTheModuleAndSavesTheConnection()
        {
            byte com = Ui.FreeCom();
            // The 711 module is at address 3, so after an address-ordered scan it is row 1.
            Bus bus = Ui.StartBus(com, new ModuleSim.Module(1, 713, 2.00), new ModuleSim.Module(3, 711, 1.20));
            try
            {
                MainForm main = Ui.ShowMainForm();
                Ui.ChooseComport(main, com, "chbx19200", "chbxE81", 150);
                Ui.Get<NumericUpDown>(main, "UpDownEndAddress").Value = 3;
                Ui.Click(Ui.Get<Button>(main, "btnStartScan"));
                DataGridView list = Ui.Get<DataGridView>(main, "dgvDeviceList");
                // The current cell is set before the click is raised, so the click opens the
                // module of the selected row.
                list.CurrentCell = list.Rows[1].Cells[0];
                string title = null;

                Ui.Answer(() => Ui.Raise(list, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(0, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))), screen =>
                {
                    title = screen.Text;
                    screen.Close();
                });

                // The diagnostic screen's title carries the row's model name and address.
                Assert.Equal("iSN-711-MRTU Diagnostic Screen, Address:3", title);
                string key = @"HKEY_CURRENT_USER\iSN700";
                // The values are read back as longs: address 3, the chosen port, 19200, format 4
                // (how E81 is stored here), timeout 150 and LastCNT 1.
                Assert.Equal(new object[] { 3L, (long)com, 19200L, 4L, 150L, 1L },
                    new[] { "ID", "COM", "Baudrate", "Format", "Timeout", "LastCNT" }.Select(v => Registry.GetValue(key, v, null)));
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "MenuItem_LastConnection").Enabled);
                main.Hide();

                // A second window starts from the saved settings. Its scan shows 19200 in every
                // row without the options dialog ever being opened.
                MainForm next = Ui.ShowMainForm();
                // Before a scan there is no row to open: Last Connection does nothing.
                Ui.Click(Ui.Get<ToolStripMenuItem>(next, "MenuItem_LastConnection"));
                Ui.Get<NumericUpDown>(next, "UpDownEndAddress").Value = 3;
                Ui.Click(Ui.Get<Button>(next, "btnStartScan"));
                Assert.Equal(4, Ui.Get<ProgressBar>(next, "progressBar").Maximum);
                Assert.Equal(new[] { "19200", "19200" }, next.mDataTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[2]));
                // Once the scan has filled the table, Last Connection opens a diagnostic screen,
                // here for the address-1 module.
                Ui.Answer(() => Ui.Click(Ui.Get<ToolStripMenuItem>(next, "MenuItem_LastConnection")), screen =>
                {
                    title = screen.Text;
                    screen.Close();
                });
                Assert.Equal("iSN-713-MRTU Diagnostic Screen, Address:1", title);
                next.Hide();
            }
            finally
            {
                bus.Stop();
            }
        }

        [Fact]
        public void ReadRegistryReloadsTheSavedConnection()
        {
            byte com = Ui.FreeCom();
            Bus bus = Ui.StartBus(com, new ModuleSim.Module(2, 713, 2.00));
            try
            {
                MainForm main = Ui.ShowMainForm();
                string key = @"HKEY_CURRENT_USER\iSN700";
                // The values are written as QWord, the same kind the diagnose test reads back.
                // Format 2 comes out as "8,O,1" and 57600 as the baud column.
                Registry.SetValue(key, "COM", (long)com, RegistryValueKind.QWord);
                Registry.SetValue(key, "Baudrate", 57600L, RegistryValueKind.QWord);
                Registry.SetValue(key, "Format", 2L, RegistryValueKind.QWord);
                Registry.SetValue(key, "LastCNT", 1L, RegistryValueKind.QWord);

                // Clicking button2 picks up these values, and the scan then runs on the saved port
                // without the options dialog.
                Ui.Click(Ui.Get<Button>(main, "button2"));
                Ui.Get<NumericUpDown>(main, "UpDownEndAddress").Value = 2;
                Ui.Click(Ui.Get<Button>(main, "btnStartScan"));

                // End address 2 gives a maximum of 3.
                Assert.Equal(3, Ui.Get<ProgressBar>(main, "progressBar").Maximum);
                Assert.Equal(new object[] { "iSN-713-MRTU", "2", "57600", "8,O,1", "Three-axis vibration sensor module", "2.00" }, main.mDataTable.Rows[0].ItemArray);
                main.Hide();
            }
            finally
            {
                bus.Stop();
            }
        }
    }
}
