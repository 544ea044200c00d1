/*
 * Drives the diagnostic screen against six simulated modules on a bus bound to a free COM number,
 * and asserts both what the screen shows and what the simulator's input and holding registers hold
 * afterwards. Each test runs on a fresh instance, so registers a test seeds before opening a
 * screen are what that screen's first poll sees. Helpers read controls and plot points by name
 * through Ui, step timers with Ui.Tick and collect raised message texts with Ui.Answer.
 * GarbledLine stands in for the bus in one test, answering writes with a CRC that does not match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Iocomp.Instrumentation.Plotting;
using ModuleSim;
using Xunit;

namespace iSN71xMRTUUtility.Tests
{
    /// <summary>
    /// The diagnostic screen opened as MainForm opens it, against modules on the stand-in line.
    /// </summary>
    public class DiagScreenTests : IDisposable
    {
        /// <summary>
        /// Every DevicePar the tests build uses this COM number, and GarbledLine derives its
        /// loopback port from it.
        /// </summary>
        private readonly byte com = Ui.FreeCom();
        /// <summary>
        /// Started in the constructor; xUnit builds a new instance of the class for every test, so
        /// each test gets fresh modules with fresh registers.
        /// </summary>
        private readonly Bus bus;
        /// <summary>
        /// Every screen a test opens, so Dispose can close them all even when an assertion fails
        /// midway.
        /// </summary>
        private readonly List<DiagScreen> screens = new List<DiagScreen>();

        public DiagScreenTests()
        {
            // Each module is built from its address, a model number and a firmware version.
            // Addresses 1 to 4 run firmware 2.00, while 5 and 6 run 1.20 and repeat the models of
            // 1 and 2. Address 4 is opened under the mA name. No module sits at 99, which the
            // tests use for a device that never answers.
            bus = Ui.StartBus(com, new ModuleSim.Module(1, 713, 2.00), new ModuleSim.Module(2, 711, 2.00), new ModuleSim.Module(3, 701, 2.00),
                new ModuleSim.Module(4, 702, 2.00), new ModuleSim.Module(5, 713, 1.20), new ModuleSim.Module(6, 711, 1.20));
        }

        public void Dispose()
        {
            // xUnit runs this after every test, pass or fail; screens close first and the bus
            // stops last.
            screens.ForEach(s => s.Close());
            bus.Stop();
        }

        private ModuleSim.Module Module(byte address)
        {
            // List.Find gives null when no module has the address, so this is only called with
            // addresses 1 to 6.
            return bus.Modules.Find(m => m.Address == address);
        }

        /// <summary>
        /// A DevicePar filled as btnDiagnostic_Click fills it, and the screen shown.
        /// </summary>
        private DiagScreen Open(string name, byte address, double firmware)
        {
            DevicePar dp = new DevicePar { ModuleName = name, ComPort = com, Timeout = 200, Address = address, Baudrate = 9600, DataFormat = 0, FWVer = firmware };
            DiagScreen screen = new DiagScreen(dp);
            // The polling test reads this title back and expects an offline notice to be appended
            // to it and later removed.
            screen.Text = name + " Diagnostic Screen, Address:" + address;
            screens.Add(screen);
            // Show returns at once, so the test thread carries on and drives the screen's timers
            // through Ui.Pump and Ui.Tick.
            screen.Show();
            return screen;
        }

        /// <summary>
        /// Opens the screen and waits for the parameter timer's first good reply.
        /// </summary>
        private DiagScreen OpenPolled(string name, byte address, double firmware)
        {
            DiagScreen screen = Open(name, address, firmware);
            // The result of Ui.Pump is asserted, so a screen that never gets a good reply fails
            // the test here.
            Assert.True(Ui.Pump(() => Ui.Get<TabControl>(screen, "tabControlMain").Enabled));
            return screen;
        }

        private static T Get<T>(DiagScreen screen, string name)
        {
            return Ui.Get<T>(screen, name);
        }

        private static string[] Boxes(DiagScreen screen, string axis)
        {
            // The six boxes come in a fixed order: acceleration RMS, MAX, P2P and CF, then
            // velocity RMS and displacement P2P. Axis "" names the X boxes, whose names carry no
            // letter. The tests match this order against consecutive registers, so X starting at
            // register 22 fills the boxes from registers 22 to 27.
            return new[] { "tbAcc" + axis + "_RMS", "tbAcc" + axis + "_MAX", "tbAcc" + axis + "_P2P", "tbAcc" + axis + "_CF", "tbVelocity" + axis + "_RMS", "tbDis" + axis + "_P2P" }
                .Select(n => Get<TextBox>(screen, n).Text).ToArray();
        }

        private static string[] Registers(ushort[] registers, int first, int count)
        {
            // Gives the registers as decimal strings, the form the boxes show. Skip and Take
            // shorten the result instead of throwing when the range runs past the array.
            return registers.Skip(first).Take(count).Select(v => v.ToString()).ToArray();
        }

        private static int Points(PlotChannel channel)
        {
            // Reads the channel's Points list by name, so the count covers every point added since
            // the channel was last cleared.
            return Ui.Get<List<PointF>>(channel, "Points").Count;
        }

        private static void Configure(DiagScreen screen)
        {
            // Every configuration check selects this tab first, before reading or setting its
            // controls.
            Get<TabControl>(screen, "tabControlMain").SelectedTab = Get<TabPage>(screen, "tabPageConfig");
        }

        [Fact]
        public void ParametersShowTheAxesEachModulePollsAndDrawTheTrend()
        {
            // On module 1 the axis blocks lie 140 registers apart: X from input 22, Y from 162 and
            // Z from 302. The first poll puts one point on the Z trend.
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            Assert.Equal(Registers(Module(1).Input, 22, 6), Boxes(screen, ""));
            Assert.Equal(Registers(Module(1).Input, 162, 6), Boxes(screen, "Y"));
            Assert.Equal(Registers(Module(1).Input, 302, 6), Boxes(screen, "Z"));
            Assert.Equal(1, Points(Get<Plot>(screen, "plotZ_Par").Channels[0]));
            Assert.Equal("Velocity(\u03bcm/s)", Get<Plot>(screen, "plotX_Par").YAxes[0].TitleText);

            // Module 2 shows only Z, read from the same register 302, and leaves every X box
            // empty.
            screen = OpenPolled("iSN-711-MRTU", 2, 2.00);
            Assert.Equal(Registers(Module(2).Input, 302, 6), Boxes(screen, "Z"));
            Assert.All(Boxes(screen, ""), Assert.Empty);

            // Module 3 shows only X.
            screen = OpenPolled("iSN-701X", 3, 2.00);
            Assert.Equal(Registers(Module(3).Input, 22, 6), Boxes(screen, ""));
            Assert.All(Boxes(screen, "Y"), Assert.Empty);

            // On firmware 1.20 each axis has only five values, so the sixth box, displacement P2P,
            // stays empty. X comes from input 11 and Z from 71, 60 registers apart.
            screen = OpenPolled("iSN-713-MRTU", 5, 1.20);
            Assert.Equal(Registers(Module(5).Input, 11, 5).Concat(new[] { "" }), Boxes(screen, ""));
            Assert.Equal(Registers(Module(5).Input, 71, 5).Concat(new[] { "" }), Boxes(screen, "Z"));

            // Module 6 on firmware 1.20 shows X from input 11 and leaves Z empty.
            screen = OpenPolled("iSN-711-MRTU", 6, 1.20);
            Assert.Equal(Registers(Module(6).Input, 11, 5).Concat(new[] { "" }), Boxes(screen, ""));
            Assert.All(Boxes(screen, "Z"), Assert.Empty);
        }

        [Fact]
        public void ParametersColourTheMonitoredAlarmAndDrawTheThreshold()
        {
            // Holding 28 and 29 give X monitor type 1 with threshold 50, and holding 30 and 31
            // give Y type 4 with threshold 500. The monitoring write test confirms this layout.
            ushort[] holding = Module(1).Holding;
            holding[28] = 1;
            holding[29] = 50;
            holding[30] = 4;
            holding[31] = 500;

            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);

            // The simulator has raised X's alarm in input 20. The X acceleration RMS alarm box
            // therefore turns red and shows input 21, while the Y box, with no alarm, stays green
            // and empty.
            Assert.Equal(1, Module(1).Input[20]);
            Assert.Equal(Color.FromArgb(255, 192, 192), Get<TextBox>(screen, "tbAcc_RMS_ALM_MAX").BackColor);
            Assert.Equal(Module(1).Input[21].ToString(), Get<TextBox>(screen, "tbAcc_RMS_ALM_MAX").Text);
            Assert.Equal(Color.FromArgb(192, 255, 192), Get<TextBox>(screen, "tbVelocityY_RMS_ALM_MAX").BackColor);
            Assert.Equal("", Get<TextBox>(screen, "tbVelocityY_RMS_ALM_MAX").Text);
            // Y monitors type 4, a μm/s type, so its velocity trend gets a visible limit line at
            // the threshold of 500. X monitors type 1, in mg, and draws no line on its velocity
            // trend.
            PlotLimitLineY limit = Get<Plot>(screen, "plotY_Par").Limits.LineY[0];
            Assert.True(limit.Visible);
            Assert.Equal(500, limit.YReference);
            Assert.False(Get<Plot>(screen, "plotX_Par").Limits.LineY[0].Visible);
        }

        [Fact]
        public void ParameterTypeClearsAndRetitlesTheTrend()
        {
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            // After the opening poll and one more tick, the velocity trend holds two points on
            // channel 0 and none on channel 2.
            Ui.Tick(Get<Timer>(screen, "timerVIBParReqCmd"));
            Plot plot = Get<Plot>(screen, "plotX_Par");
            Assert.Equal(2, Points(plot.Channels[0]));
            Assert.Equal(0, Points(plot.Channels[2]));

            // Choosing type 0 clears the trend. After one tick each of the three channels holds
            // exactly one point, and the axis title and label switch to acceleration.
            Get<ComboBox>(screen, "cbxParameterType").SelectedIndex = 0;
            Ui.Tick(Get<Timer>(screen, "timerVIBParReqCmd"));

            Assert.Equal("Acceleration(mg)", plot.YAxes[0].TitleText);
            Assert.Equal(new[] { 1, 1, 1 }, new[] { Points(plot.Channels[0]), Points(plot.Channels[1]), Points(plot.Channels[2]) });
            Assert.Equal("MAX", Get<Label>(screen, "lb_max_x").Text);
        }

        [Fact]
        public void SpectrumShowsThePeaksOfEachAxisInTheChosenType()
        {
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            // Moving to the spectrum tab stops the parameter timer; the spectrum poll then fills
            // the Z peaks.
            Get<TabControl>(screen, "tabControlSub").SelectedTab = Get<TabPage>(screen, "tabPageSpectrum");
            Assert.False(Get<Timer>(screen, "timerVIBParReqCmd").Enabled);
            Assert.True(Ui.Pump(() => Get<TextBox>(screen, "tbFreqZ_5").Text != ""));

            ushort[] input = Module(1).Input;
            foreach (var axis in new[] { Tuple.Create("X", 0), Tuple.Create("Y", 1), Tuple.Create("Z", 2) })
            {
                // Velocity peaks start at input 70 and lie 140 apart per axis, so X uses 70, Y 210
                // and Z 350. Each frequency is the register divided by 10, shown as a float
                // string, so 1234 shows as 123.4. The amplitudes are the five registers 20 further
                // on.
                int velocity = 70 + 140 * axis.Item2;
                Assert.Equal(input.Skip(velocity).Take(5).Select(v => (v / 10.0f).ToString()), Enumerable.Range(1, 5).Select(i => Get<TextBox>(screen, "tbFreq" + axis.Item1 + "_" + i).Text));
                Assert.Equal(Registers(input, velocity + 20, 5), Enumerable.Range(1, 5).Select(i => Get<TextBox>(screen, "tbAmp" + axis.Item1 + "_" + i).Text));
                Assert.Equal("\u03bcm/s", Get<Label>(screen, "lbUnit" + axis.Item1 + "_5").Text);
            }
            Assert.Equal(20, Points(Get<Plot>(screen, "plotY").Channels[1]));

            // Type 0 switches to acceleration peaks, which start at input 30 for X and are shown
            // in mg.
            Get<ComboBox>(screen, "cbxSpectrumType").SelectedIndex = 0;
            Ui.Tick(Get<Timer>(screen, "timerVIBFFTReqCmd"));
            Assert.Equal((input[30] / 10.0f).ToString(), Get<TextBox>(screen, "tbFreqX_1").Text);
            Assert.Equal("mg", Get<Label>(screen, "lbUnitX_1").Text);

            // On firmware 1.20 the frequencies are shown raw, not divided by 10: Y comes from
            // input 46 and its amplitudes from 56. The type box is disabled, and the Z spectrum
            // has 10 points where the newer firmware's Y spectrum had 20.
            screen = OpenPolled("iSN-713-MRTU", 5, 1.20);
            Get<TabControl>(screen, "tabControlSub").SelectedTab = Get<TabPage>(screen, "tabPageSpectrum");
            Ui.Tick(Get<Timer>(screen, "timerVIBFFTReqCmd"));
            Assert.Equal(Registers(Module(5).Input, 46, 5), Enumerable.Range(1, 5).Select(i => Get<TextBox>(screen, "tbFreqY_" + i).Text));
            Assert.Equal(Registers(Module(5).Input, 56, 5), Enumerable.Range(1, 5).Select(i => Get<TextBox>(screen, "tbAmpY_" + i).Text));
            Assert.False(Get<ComboBox>(screen, "cbxSpectrumType").Enabled);
            Assert.Equal(10, Points(Get<Plot>(screen, "plotZ").Channels[1]));
        }

        [Fact]
        public void ConfigurationReadsTheHoldingRegistersWithTheCodesFallbacks()
        {
            ushort[] holding = Module(1).Holding;
            // Holding 8 and 9 hold the high filter and the low filter index. Holding 27 to 33 hold
            // the fault tolerance, then the type and threshold for X, Y and Z.
            new ushort[] { 40, 2 }.CopyTo(holding, 8);
            new ushort[] { 9, 3, 700, 4, 800, 5, 900 }.CopyTo(holding, 27);
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            Configure(screen);
            Assert.Equal(40, Get<NumericUpDown>(screen, "UpDownFilter71x_H").Value);
            Assert.Equal(2, Get<ComboBox>(screen, "cbxFilter71x_L").SelectedIndex);
            Assert.Equal(9, Get<NumericUpDown>(screen, "UpDownFaultTolerance").Value);
            Assert.Equal(new[] { 3, 4, 5 }, new[] { "X", "Y", "Z" }.Select(a => Get<ComboBox>(screen, "cbxSetMonitorType_" + a).SelectedIndex));
            Assert.Equal(new decimal[] { 700, 800, 900 }, new[] { "X", "Y", "Z" }.Select(a => Get<NumericUpDown>(screen, "UpDownMonitorTH_" + a).Value));
            Assert.Equal("\u03bcm", Get<Label>(screen, "lb_th_unit_z").Text);

            holding = Module(4).Holding;
            // For module 4, holding 7 to 10 hold the sample rate, high filter, low filter and
            // sensitivity. Holding 16 holds the output range index and 17 the conversion factor; a
            // rate of 64 maps to index 1.
            new ushort[] { 64, 20, 3000, 250 }.CopyTo(holding, 7);
            new ushort[] { 7, 1234 }.CopyTo(holding, 16);
            screen = OpenPolled("iSN-701X-mA", 4, 2.00);
            Configure(screen);
            Assert.Equal(1, Get<ComboBox>(screen, "cbxSetSampleRate").SelectedIndex);
            Assert.Equal(new decimal[] { 20, 3000, 250, 1234 }, new[] { "UpDownFilter701_H", "UpDownFilter701_L", "UpDownSetAccSensitivity", "UpDownSetConverFactor" }.Select(n => Get<NumericUpDown>(screen, n).Value));
            Assert.Equal(7, Get<ComboBox>(screen, "cbxSetAOrange").SelectedIndex);

            // Values out of range fall back to defaults. Rate 50 still gives index 1, high filter
            // 4 becomes 5, low filter 9000 becomes 6400 and sensitivity 20000 becomes 100. Range
            // 11 becomes 0, factor 0 becomes 65535 and fault tolerance 0 becomes 3.
            new ushort[] { 50, 4, 9000, 20000 }.CopyTo(holding, 7);
            new ushort[] { 11, 0 }.CopyTo(holding, 16);
            holding[27] = 0;
            screen = OpenPolled("iSN-701X-mA", 4, 2.00);
            Configure(screen);
            Assert.Equal(1, Get<ComboBox>(screen, "cbxSetSampleRate").SelectedIndex);
            Assert.Equal(new decimal[] { 5, 6400, 100, 65535, 3 }, new[] { "UpDownFilter701_H", "UpDownFilter701_L", "UpDownSetAccSensitivity", "UpDownSetConverFactor", "UpDownFaultTolerance" }.Select(n => Get<NumericUpDown>(screen, n).Value));
            Assert.Equal(0, Get<ComboBox>(screen, "cbxSetAOrange").SelectedIndex);

            // Firmware 1.20 keeps the low filter index in holding 4 instead of 9.
            Module(6).Holding[4] = 2;
            screen = OpenPolled("iSN-711-MRTU", 6, 1.20);
            Configure(screen);
            Assert.Equal(2, Get<ComboBox>(screen, "cbxFilter71x_L").SelectedIndex);
        }

        [Fact]
        public void SetConfigurationWritesTheModulesLayoutThenResets()
        {
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            Configure(screen);
            Get<NumericUpDown>(screen, "UpDownSetAddress").Value = 9;
            Get<ComboBox>(screen, "cbxSetBaudrate").SelectedIndex = 2;
            Get<ComboBox>(screen, "cbxSetFormat").SelectedIndex = 3;
            Get<ComboBox>(screen, "cbxFilter71x_L").SelectedIndex = 0;
            Get<NumericUpDown>(screen, "UpDownFilter71x_H").Value = 50;

            List<string> messages = Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfig")));

            Assert.Equal(new[] { "Setting Successful.\r\rThe device will restart, please reconnect." }, messages);
            // Holding 1 gets 1, the reset the message announces. Then come address 9 at 2, baud
            // index 2 at 3, the values 1 and 2 at 4 and 5 for format index 3, and the filters at 8
            // and 9. The screen then closes itself.
            Assert.Equal(new ushort[] { 1, 9, 2, 1, 2, 0, 0, 50, 0 }, Module(1).Holding.Skip(1).Take(9));
            Assert.True(screen.IsDisposed);

            screen = OpenPolled("iSN-701X-mA", 4, 2.00);
            Configure(screen);
            Get<ComboBox>(screen, "cbxSetSampleRate").SelectedIndex = 1;
            Get<NumericUpDown>(screen, "UpDownFilter701_H").Value = 100;
            Get<NumericUpDown>(screen, "UpDownFilter701_L").Value = 2000;
            Get<NumericUpDown>(screen, "UpDownSetAccSensitivity").Value = 300;
            Get<ComboBox>(screen, "cbxSetAOrange").SelectedIndex = 5;
            Get<NumericUpDown>(screen, "UpDownSetConverFactor").Value = 4321;

            messages = Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfig")));

            Assert.Single(messages);
            // Module 4 gets the reset flag, its unchanged address 4 and rate 64 for index 1 at
            // holding 7. The filters and sensitivity go to 8 to 10, range 5 to 16 and factor 4321
            // to 17.
            Assert.Equal(new ushort[] { 1, 4, 0, 0, 0, 0, 64, 100, 2000, 300, 0, 0, 0, 0, 0, 5, 4321 }, Module(4).Holding.Skip(1).Take(17));

            screen = OpenPolled("iSN-711-MRTU", 6, 1.20);
            Configure(screen);
            Get<NumericUpDown>(screen, "UpDownSetAddress").Value = 12;
            Get<ComboBox>(screen, "cbxSetFormat").SelectedIndex = 4;
            Get<ComboBox>(screen, "cbxFilter71x_L").SelectedIndex = 2;

            messages = Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfig")));

            Assert.Equal(new[] { "Setting configuration is Successful." + Environment.NewLine + Environment.NewLine + "Please restart the device !" }, messages);
            // Firmware 1.20 writes from holding 0: address 12 at 0, 2 at holding 2 for format
            // index 4, and filter index 2 at 4. The screen stays open and asks for a manual
            // restart.
            Assert.Equal(new ushort[] { 12, 0, 2, 0, 2 }, Module(6).Holding.Take(5));
            Assert.False(screen.IsDisposed);
        }

        [Fact]
        public void SetBandwidthWritesRegisterFour()
        {
            DiagScreen screen = OpenPolled("iSN-711-MRTU", 6, 1.20);
            Configure(screen);
            // Index 2 goes to holding 4, the low filter register that firmware 1.20 uses in the
            // configuration test.
            Get<ComboBox>(screen, "cbxFilter71x_L").SelectedIndex = 2;

            List<string> messages = Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetBandwidth")));

            Assert.Equal(new[] { "Setting Bandwidth is Successful." + Environment.NewLine + Environment.NewLine + "Please restart the device !" }, messages);
            Assert.Equal(2, Module(6).Holding[4]);
        }

        [Fact]
        public void SetMonitoringWritesRegisters27To33ThenResets()
        {
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            Configure(screen);
            Get<NumericUpDown>(screen, "UpDownFaultTolerance").Value = 7;
            Get<ComboBox>(screen, "cbxSetMonitorType_X").SelectedIndex = 1;
            Get<NumericUpDown>(screen, "UpDownMonitorTH_X").Value = 111;
            Get<ComboBox>(screen, "cbxSetMonitorType_Y").SelectedIndex = 4;
            Get<NumericUpDown>(screen, "UpDownMonitorTH_Y").Value = 222;
            Get<ComboBox>(screen, "cbxSetMonitorType_Z").SelectedIndex = 5;
            Get<NumericUpDown>(screen, "UpDownMonitorTH_Z").Value = 333;
            // The unit labels follow the chosen types as soon as they change: type 1 is mg, 4 is
            // μm/s and 5 is μm.
            Assert.Equal(new[] { "mg", "\u03bcm/s", "\u03bcm" }, new[] { "x", "y", "z" }.Select(a => Get<Label>(screen, "lb_th_unit_" + a).Text));

            List<string> messages = Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfigVIBMonitor")));

            Assert.Equal(new[] { "Setting Successful.\r\rThe device will restart, please reconnect." }, messages);
            // Holding 27 to 33 hold the tolerance, then the type and threshold for each axis;
            // holding 1 gets the reset flag.
            Assert.Equal(new ushort[] { 7, 1, 111, 4, 222, 5, 333 }, Module(1).Holding.Skip(27).Take(7));
            Assert.Equal(1, Module(1).Holding[1]);
            Assert.True(screen.IsDisposed);
        }

        [Fact]
        public void ClearAlarmResetsTheModulesAlarmAndEmptiesTheBoxes()
        {
            // X monitors type 1 with threshold 50, enough for the simulator to raise X's alarm,
            // which the status box shows as 1.
            Module(1).Holding[28] = 1;
            Module(1).Holding[29] = 50;
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            Configure(screen);
            Assert.Equal("1", Get<TextBox>(screen, "tbALM_Status_X").Text);

            List<string> messages = Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnClearAlarm")));

            Assert.Equal(new[] { "Clear successfully." + Environment.NewLine + Environment.NewLine }, messages);
            // Clearing zeroes the alarm status and max value in inputs 20 and 21, and sets all six
            // alarm boxes to 0.
            Assert.Equal(new ushort[] { 0, 0 }, Module(1).Input.Skip(20).Take(2));
            Assert.Equal(new[] { "0", "0", "0", "0", "0", "0" }, new[] { "Status_X", "MaxValue_X", "Status_Y", "MaxValue_Y", "Status_Z", "MaxValue_Z" }.Select(n => Get<TextBox>(screen, "tbALM_" + n).Text));

            screen = OpenPolled("iSN-701X", 3, 2.00);
            Configure(screen);
            Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnClearAlarm")));
            // Module 3 has only X, so only X's box is set and Y's stays empty.
            Assert.Equal(new[] { "0", "" }, new[] { "Status_X", "Status_Y" }.Select(n => Get<TextBox>(screen, "tbALM_" + n).Text));
        }

        [Fact]
        public void SetsAndClearSaySoWhenTheModuleDoesNotAnswer()
        {
            // This uses Open, not OpenPolled, because address 99 never answers and the first poll
            // never succeeds.
            DiagScreen screen = Open("iSN-711-MRTU", 99, 1.20);
            Configure(screen);
            Get<ComboBox>(screen, "cbxFilter71x_L").SelectedIndex = 1;
            Assert.Equal(new[] { "Setting configuration is Failed !" }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfig"))));
            Assert.Equal(new[] { "Setting Bandwidth is Failed !" }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetBandwidth"))));
            Assert.Equal(new[] { "Clear failed !" }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnClearAlarm"))));

            screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            Configure(screen);
            // With the bus stopped, every action reports that the COM port cannot be opened,
            // naming the port number from com.
            bus.Stop();
            string cannotOpen = "Can't open COM" + com + "!";
            Assert.Equal(new[] { cannotOpen }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfig"))));
            Assert.Equal(new[] { cannotOpen }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfigVIBMonitor"))));
            Assert.Equal(new[] { cannotOpen }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnClearAlarm"))));

            // A settings write whose reply fails its CRC is a failure: the device is not reset.
            List<byte[]> requests = new List<byte[]>();
            // The listener takes the port the screen's COM number leads to, so the screen's next
            // writes reach it.
            TcpListener line = GarbledLine(requests);
            try
            {
                Assert.Equal(new[] { "Setting configuration is Failed !" }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfigVIBMonitor"))));
                Assert.Equal(new[] { "Setting configuration is Failed !" }, Ui.Answer(() => Ui.Click(Get<Button>(screen, "btnSetConfig"))));
            }
            finally
            {
                line.Stop();
            }
            // Byte 3 of a Modbus request is the low byte of its start register. So exactly one
            // request arrived for each click, starting at 27 and at 2, and no write to register 1
            // followed.
            Assert.Equal(new[] { 27, 2 }, requests.Select(r => (int)r[3]));
            Assert.False(screen.IsDisposed);
            bus.Start();
        }

        /// <summary>
        /// The line in place of the bus: a module that echoes each write with a CRC that does not
        /// match, and keeps the requests.
        /// </summary>
        private TcpListener GarbledLine(List<byte[]> requests)
        {
            // Listens on 5000 + com; for example, com 3 gives port 5003.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 5000 + com);
            listener.Start();
            new System.Threading.Thread(() =>
            {
                try
                {
                    // Serves one client at a time while the listener runs. line.Stop makes the
                    // pending accept or read throw, and the filtered catch then ends the thread
                    // quietly.
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            byte[] request = new byte[64];
                            int length;
                            // Each read is treated as one whole request of up to 64 bytes, and
                            // length - 2 locates its trailing CRC.
                            while ((length = stream.Read(request, 0, request.Length)) > 0)
                            {
                                // Locked because this thread adds to the list while the test
                                // thread reads it later.
                                lock (requests)
                                {
                                    requests.Add(request.Take(length).ToArray());
                                }
                                // The request's own CRC, which is not the echo's.
                                stream.Write(request.Take(6).Concat(request.Skip(length - 2).Take(2)).ToArray(), 0, 8);
                            }
                        }
                    }
                }
                catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void PollingSaysOfflineAndStaysQuietWhenTheModuleDoesNotAnswer()
        {
            DiagScreen screen = OpenPolled("iSN-713-MRTU", 1, 2.00);
            Timer parameters = Get<Timer>(screen, "timerVIBParReqCmd");
            string title = screen.Text;
            bus.Stop();
            // Two failed ticks still leave a single offline notice on the title, not two.
            Ui.Tick(parameters);
            Ui.Tick(parameters);
            Assert.Equal(title + ". Off Line, Can't open COM" + com + "!", screen.Text);
            // One good tick after the bus restarts puts the original title back.
            bus.Start();
            Ui.Tick(parameters);
            Assert.Equal(title, screen.Text);

            // No module at the address: each read times out, and no error box is raised.
            foreach (var module in new[] { Tuple.Create("iSN-713-MRTU", 1.20), Tuple.Create("iSN-713-MRTU", 2.00), Tuple.Create("iSN-701X", 2.00) })
            {
                screen = Open(module.Item1, 99, module.Item2);
                // For each firmware and type, both timers fail quietly: the captured message list
                // stays empty.
                Assert.Empty(Ui.Answer(() => Ui.Tick(Get<Timer>(screen, "timerVIBParReqCmd"))));
                Assert.Empty(Ui.Answer(() => Ui.Tick(Get<Timer>(screen, "timerVIBFFTReqCmd"))));
            }
        }

        [Fact]
        public void OfflineFileShorterThanTheDefaultFftIsAnalysed()
        {
            DiagScreen screen = Open("iSN-713-MRTU", 1, 2.00);
            // A fresh temp folder, whose work subfolder becomes the current directory during the
            // click.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "work"));
            // 3000 samples of a 50 Hz sine at 2.048 kHz, after the 8-byte header (2 kHz).
            byte[] file = new byte[8 + 2 * 3000 + 2];
            file[1] = 2;
            for (int i = 0; i < 3000; i++)
            {
                short sample = (short)(1000 * Math.Sin(2 * Math.PI * 50 * i / 2048.0));
                // Low byte first: a sample of -1000, 0xFC18, is written as 0x18 and then 0xFC.
                file[8 + 2 * i] = (byte)sample;
                file[9 + 2 * i] = (byte)(sample >> 8);
            }
            File.WriteAllBytes(Path.Combine(folder, "short.AR"), file);
            Get<OpenFileDialog>(screen, "openFileDialog1").FileName = Path.Combine(folder, "short.AR");
            // offlinefilename is set by reflection to the file's name without its extension.
            typeof(DiagScreen).GetField("offlinefilename", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(screen, "short");
            string directory = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.Combine(folder, "work"));
            try
            {
                Ui.Click(Get<Button>(screen, "button2"));
            }
            finally
            {
                // Done in finally, so a click that throws still restores the process's directory
                // and removes the temp folder.
                Directory.SetCurrentDirectory(directory);
                Directory.Delete(folder, true);
            }
            // All 3000 samples are plotted and the peak lands on 50 Hz to three decimals, even
            // though 3000 is fewer samples than the default FFT length.
            Assert.Equal(3000, Points(Get<Plot>(screen, "plot_X1").Channels[0]));
            Assert.Equal(50.0, Get<double>(screen, "g_fft"), 3);
        }
    }
}
