using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace iSN71xMRTUUtility.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Ui.ClearRegistry();
        }

        [Fact]
        public void StartShowsTheDeviceListAndWaitsForAPort()
        {
            MainForm main = Ui.ShowMainForm();

            DataGridView list = Ui.Get<DataGridView>(main, "dgvDeviceList");
            Assert.Equal(new[] { "Module", "Address", "Baud Rate", "Format", "Description", "Firmware Ver." },
                list.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.False(Ui.Get<Button>(main, "btnStartScan").Enabled);
            Assert.False(Ui.Get<ToolStripMenuItem>(main, "MenuItem_LastConnection").Enabled);
            main.Hide();
        }

        [Fact]
        public void ComportOptionFillsComAndEnablesStartScan()
        {
            MainForm main = Ui.ShowMainForm();

            Ui.ChooseComport(main, 7, "chbx19200", "chbxE81", 250);

            COMPar com = Ui.Get<COMPar>(main, "COM");
            Assert.Equal(7, com.ComPort);
            Assert.True(com.ComEnable);
            Assert.Equal(250u, com.Timeout);
            Assert.Equal(new byte[] { 0, 1, 0, 0, 0 }, com.Baudrate);
            Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 0 }, com.DataFormat);
            Assert.True(Ui.Pump(() => Ui.Get<Button>(main, "btnStartScan").Enabled));
            main.Hide();
        }

        [Fact]
        public void WriteDefaultTellsWhetherTheModuleAnswers()
        {
            MainForm main = Ui.ShowMainForm();
            string status = null;
            System.Action<Form> connect = dialog =>
            {
                Assert.Equal("192.168.255.1", Ui.Get<TextBox>(dialog, "tbIPAddress").Text);
                Ui.Get<TextBox>(dialog, "tbIPAddress").Text = "127.0.0.1";
                Ui.Click(Ui.Get<Button>(dialog, "btnConnect"));
                status = Ui.Get<Label>(dialog, "lbStatus").Text;
                dialog.Close();
            };

            TcpListener module = new TcpListener(IPAddress.Loopback, 502);
            module.Start();
            try
            {
                Ui.Answer(() => Ui.Click(Ui.Get<Button>(main, "btnWriteDefault")), connect);
            }
            finally
            {
                module.Stop();
            }
            Assert.Equal("The module answered.", status);

            Ui.Answer(() => Ui.Click(Ui.Get<ToolStripMenuItem>(main, "MenuItem_WriteDefault")), connect);
            Assert.Equal("The module did not answer.", status);
            main.Hide();
        }
    }
}
