/*
 * Polls a serial module for spectrum peaks on each timer tick and shows them on the form. Each
 * tick opens the port if it is closed. For each axis the module has, it builds a
 * read-input-register request with a CRC, checks the CRC of the reply, fills five frequency,
 * amplitude and unit fields for that axis, and redraws that axis's bar chart. DP.ModuleName and
 * DP.FWVer choose the register layout: the older one returns 10 whole-hertz peaks per axis, and
 * the newer one returns 20 peaks in tenths of a hertz for each of three spectrum types in a single
 * reply. The request, reply, CRC and status values pass through shared fields such as SendBuf,
 * RecvBuf, CRC16, iRet, RxDatalen and IsOpenCOM. Every path that keeps the port open to the end
 * closes it there, so a normal tick starts with a closed port.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Iocomp.Classes;
using UART_NET;

namespace iSN71xMRTUUtility
{
    public partial class DiagScreen : Form
    {
        /// <summary>
        /// Runs on every timer tick: opens the port if needed, reads the spectrum peaks for each
        /// axis the module has, fills the 5 peak boxes per axis, redraws the axis bar chart, then
        /// closes the port so the next tick opens it again.
        /// </summary>
        private void timerVIBFFTReqCmd_Tick(object sender, EventArgs e)
        {
            // Axis index of the reply being handled, from 0 to 2. It chooses the group of text
            // boxes, the register offset and which of plotX, plotY and plotZ is redrawn.
            byte myAxis = 0;

            // Loop bounds: the loop runs over axes from j up to but not including k. Both are set
            // for each module and firmware before their loop runs.
            byte j = 0;
            byte k = 0;
            // Start register split into two bytes, high byte first, as it is copied into the
            // request.
            byte[] StartReg = new byte[2];
            // Chart work arrays of peak frequencies and their amplitudes, matched by index. Twenty
            // slots hold the largest count used, the 20 peaks of the new layout.
            double[] myFreqBase = new double[20], myFreqSamp = new double[20];
            // X-axis minimum and span and the Y-axis reference amplitude, worked out again for
            // each axis from its own reply.
            double xAxesMin = 0, xAxesEnd = 0, yAxesEnd = 0;
            // Number of peaks taken from a reply for the chart: FinalNumber in the old layout and
            // 20 in the new one.
            byte mySpecNumber = 0;

            // A title that already carries the offline message is not taken, so the message
            // neither piles up nor stays.
            if (!this.Text.Contains(". Off Line"))
                Orgtitle = this.Text;

            // Peak count for the old register layout, matching the 10 frequency and 10 amplitude
            // words that layout returns.
            byte FinalNumber = 10;

            // Frequency boxes in axis order, five per axis, so axis * 5 + n picks peak n of that
            // axis: X uses 0..4, Y uses 5..9 and Z uses 10..14. The amplitude and unit arrays
            // below follow the same order, so all three must keep the same length and ordering.
            TextBox[] TextBoxFreq = { tbFreqX_1, tbFreqX_2, tbFreqX_3, tbFreqX_4, tbFreqX_5,
                                      tbFreqY_1, tbFreqY_2, tbFreqY_3, tbFreqY_4, tbFreqY_5,
                                      tbFreqZ_1, tbFreqZ_2, tbFreqZ_3, tbFreqZ_4, tbFreqZ_5, };

            TextBox[] TextBoxAmp = { tbAmpX_1, tbAmpX_2, tbAmpX_3, tbAmpX_4, tbAmpX_5,
                                     tbAmpY_1, tbAmpY_2, tbAmpY_3, tbAmpY_4, tbAmpY_5,
                                     tbAmpZ_1, tbAmpZ_2, tbAmpZ_3, tbAmpZ_4, tbAmpZ_5, };

            Label[] LabelUnit = { lbUnitX_1, lbUnitX_2, lbUnitX_3, lbUnitX_4, lbUnitX_5,
                                    lbUnitY_1, lbUnitY_2, lbUnitY_3, lbUnitY_4, lbUnitY_5,
                                    lbUnitZ_1, lbUnitZ_2, lbUnitZ_3, lbUnitZ_4, lbUnitZ_5 };

            int wtype;
            // SelectedIndex is -1 when nothing is selected. The range check below turns that into
            // 0, just as it does any index above 2.
            wtype = cbxSpectrumType.SelectedIndex;
            // Any index outside 0..2 is reset to 0, because SpecType indexes strunit and
            // drawYtitle and sets the offset into the reply.
            if ((wtype < 0) || (wtype > 2))
            {
                wtype = 0;
                // Writing the corrected index back keeps the combo box on a valid entry.
                cbxSpectrumType.SelectedIndex = wtype;
            }

            // SpecType changes only when the selection-change flag is set. A new choice therefore
            // takes effect on the next tick, and the flag is cleared so it is applied once.
            if (SpecType_SelChg == true)
            {
                // SpecType is a field, so it lasts between ticks. Until the flag is set again,
                // every tick keeps using the last type accepted here.
                SpecType = wtype;
                SpecType_SelChg = false;
            }

            // Any exception in this block is caught and ignored by the empty catch at the end. The
            // tick then ends silently and skips the end-of-tick close, so IsOpenCOM keeps whatever
            // value it had and the next tick's open check starts from that.
            try
            {
                #region ----//Read FFT Info & Display by Timer
                // Polling happens only while the vibration tab is shown and scanning is not
                // stopped. Otherwise the tick does nothing except the final close.
                if ((tabControlMain.SelectedTab == tabPageVibration) && (StopScan != true))
                {

                    // The end of every tick closes the port, so on a normal tick this is false and
                    // the port is opened here. It is true only when an earlier tick stopped before
                    // reaching that close.
                    if (IsOpenCOM != true)
                    {
                        // Get_Com_Status returning anything other than 0 is treated as the port
                        // being unavailable. The title shows the offline message and the tick
                        // ends.
                        if (UART.Get_Com_Status(DP.ComPort) == 0)
                        {
                            // The open result goes into the shared iRet field. cData, cParity and
                            // cStop give the frame settings, together with DP.Baudrate.
                            iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);
                            // Open_Com returning a positive value means the open failed. IsOpenCOM
                            // stays false, so the next tick tries again.
                            if (iRet > 0)
                            {
                                // For example, with DP.ComPort at 3 the title becomes the saved
                                // title followed by ". Off Line, Can't open COM3!".
                                this.Text = Orgtitle + ". Off Line, Can't open COM" + System.Convert.ToString(DP.ComPort) + "!";
                                return;
                            }
                            IsOpenCOM = true;
                        }
                        else
                        {
                            // This is the same message as a failed open. The status check alone
                            // decides that the port cannot be used on this tick, and Open_Com is
                            // not tried.
                            this.Text = Orgtitle + ". Off Line, Can't open COM" + System.Convert.ToString(DP.ComPort) + "!";
                            return;
                        }
                    }

                    // Every failing case above returns, so reaching this point means the port is
                    // open.
                    if (IsOpenCOM == true)
                    {
                        // Restoring the saved title removes any offline message left by an earlier
                        // tick once the port opens again.
                        this.Text = Orgtitle;

                        // Module names are compared as exact strings. A name that matches neither
                        // this branch nor the 701X branch reads nothing, and the tick only closes
                        // the port.
                        if ((DP.ModuleName == "iSN-711-MRTU") || (DP.ModuleName == "iSN-713-MRTU"))
                        {
                            // Firmware below 2 uses the old register layout, which has a single
                            // spectrum. The type selector is therefore forced to index 1 and
                            // locked.
                            if (DP.FWVer < 2)
                            {
                                // In this layout the reply offsets do not depend on SpecType.
                                // SpecType still chooses the unit labels and the Y-axis title
                                // below, so those follow the last accepted type, not this forced
                                // index.
                                cbxSpectrumType.SelectedIndex = 1;
                                cbxSpectrumType.Enabled = false;

                                // The 711 reads only one axis. The 713 reads all three, from 0 to
                                // 2.
                                if (DP.ModuleName == "iSN-711-MRTU")
                                {
                                    if (DP.FWVer < 2)
                                    {
                                        // With j = 0 and k = 1 the loop runs once, for axis 0
                                        // only, so only the X boxes and plotX change.
                                        k = 1;
                                        j = 0;
                                    }
                                    else
                                    {
                                        k = 3;
                                        j = 2;
                                    }
                                }
                                else
                                {
                                    // With j = 0 and k = 3 the loop runs for axes 0, 1 and 2 in
                                    // that order, with one request and one reply each.
                                    k = 3;
                                    j = 0;
                                }

                                // The loop variable is the axis index: 0 is X, 1 is Y, 2 is Z. It
                                // selects the start register, the text boxes (axis * 5, so Z uses
                                // 10..14) and the plot. It is not put into the frame as an
                                // address.
                                for (byte axis = j; axis < k; axis++)
                                {
                                    // myAxis carries the loop value into the register, box and
                                    // plot arithmetic below.
                                    myAxis = axis;

                                    // Old-layout start register is 16 + axis * 30, sent high byte
                                    // first. For example, axis 2 gives 76, so the bytes are 0 and
                                    // 76.
                                    StartReg[0] = System.Convert.ToByte(((16 + (myAxis * 30))) >> 8 & 0xff);
                                    // The & 0xff keeps each part in range for Convert.ToByte. The
                                    // largest start register in this path is 16 + 2 * 30 = 76, so
                                    // the high byte is always 0 here.
                                    StartReg[1] = System.Convert.ToByte(((16 + (myAxis * 30))) & 0xff);

                                    // The request body is 6 bytes: slave address, function code,
                                    // start register high and low bytes, and register count high
                                    // and low bytes. The CRC is appended after the body, so 8
                                    // bytes are sent.
                                    cmdLenth = 6;
                                    SendBuf[0] = DP.Address;
                                    // rd_input_register is the function code byte, and every
                                    // request in this handler uses it.
                                    SendBuf[1] = rd_input_register;
                                    SendBuf[2] = StartReg[0];
                                    SendBuf[3] = StartReg[1];
                                    // The high byte of the register count is 0, so the count is
                                    // just the value in SendBuf[5].
                                    SendBuf[4] = 0;
                                    // The old layout requests 20 registers: 10 frequencies and 10
                                    // amplitudes.
                                    SendBuf[5] = 20;

                                    // Only the first two bytes of the CRC value are appended,
                                    // least significant byte first, as BitConverter returns them
                                    // on little-endian Windows.
                                    CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                                    // The CRC goes into bytes 6 and 7, right after the six body
                                    // bytes. That is why the send length below is cmdLenth + 2.
                                    SendBuf[cmdLenth] = CRC16[0];
                                    SendBuf[cmdLenth + 1] = CRC16[1];

                                    // Send_Binary receives the port, the buffer and the byte count
                                    // as a short. A return of 0 is the only value treated as a
                                    // failure.
                                    iRet = UART.Send_Binary(DP.ComPort, SendBuf, System.Convert.ToInt16(cmdLenth + 2));
                                    // Send_Binary returning 0 counts as a failed write. The port
                                    // is closed and the remaining axes are not polled on this
                                    // tick.
                                    if (iRet == 0)
                                    {
                                        // A dialog reports the failed write before the port is
                                        // released.
                                        MessageBox.Show("Read Register Failed !");
                                        if (IsOpenCOM == true)
                                        {
                                            UART.Close_Com(DP.ComPort);
                                            IsOpenCOM = false;
                                        }
                                        // After this break, the end-of-tick close finds IsOpenCOM
                                        // already false and does nothing.
                                        break;
                                    }

                                    // The receive buffer is cleared first, so bytes from an
                                    // earlier or longer reply cannot show up in this parse.
                                    Array.Clear(RecvBuf, 0, 512);
                                    // The reply holds the requested register count times LenBased
                                    // data bytes, plus 5 framing bytes: 3 before the data (data
                                    // starts at RecvBuf[3]) and 2 CRC bytes at the end. The (byte)
                                    // cast keeps the result within 0..255, so the register count
                                    // must stay small enough to fit.
                                    RxDatalen = (byte)(System.Convert.ToByte(SendBuf[5] * LenBased) + 5);   //Add Byte..Slave Addr. Function Code. CRC2Byte..
                                    // Waits 100 ms after sending in this path, before starting the
                                    // read.
                                    Thread.Sleep(100);
                                    // Receive_Binary must return 0 before the buffer is used. Any
                                    // other value closes the port and ends the loop, as there is
                                    // no port left to poll the next axis on.
                                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (System.UInt16)(DP.Timeout), (System.UInt16)RxDatalen, ref wT);
                                    if (iRet != 0)
                                    {
                                        if (IsOpenCOM == true)
                                        {
                                            UART.Close_Com(DP.ComPort);
                                            // Pauses 500 ms after closing the port, before
                                            // continuing.
                                            Thread.Sleep(500);
                                            IsOpenCOM = false;
                                        }
                                        // The port is already closed here, so the close at the end
                                        // of the tick is skipped and the axes after this one wait
                                        // for the next tick.
                                        break;
                                    }

                                    // The CRC covers everything except its own two trailing bytes.
                                    // A mismatch skips this axis, so its boxes and chart keep the
                                    // values from the last good reply.
                                    CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                                    // RxDatalen - 2 and RxDatalen - 1 are the last two reply
                                    // bytes. They are compared low byte first, the same order used
                                    // when the request CRC was appended.
                                    if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1]))
                                    {
                                        // The port stays open and the loop moves to the next axis.
                                        // Its request overwrites SendBuf, and RecvBuf is cleared
                                        // again before the next reply arrives.
                                        continue;
                                    }

                                    // In the old layout the reply holds 10 frequency words from
                                    // byte 3, then 10 amplitude words from byte 23. Frequencies
                                    // are whole hertz with no scaling.
                                    TextBoxFreq[(myAxis * 5) + 0].Text = Convert.ToString(System.Convert.ToSingle((RecvBuf[3] << 8) + RecvBuf[4])); //X_Freq_1 
                                    TextBoxFreq[(myAxis * 5) + 1].Text = Convert.ToString(System.Convert.ToSingle((RecvBuf[5] << 8) + RecvBuf[6])); //X_Freq_2 
                                    TextBoxFreq[(myAxis * 5) + 2].Text = Convert.ToString(System.Convert.ToSingle((RecvBuf[7] << 8) + RecvBuf[8])); //X_Freq_3 
                                    TextBoxFreq[(myAxis * 5) + 3].Text = Convert.ToString(System.Convert.ToSingle((RecvBuf[9] << 8) + RecvBuf[10])); //X_Freq_4 
                                    TextBoxFreq[(myAxis * 5) + 4].Text = Convert.ToString(System.Convert.ToSingle((RecvBuf[11] << 8) + RecvBuf[12])); //X_Freq_5 

                                    // Amplitudes are shown as plain integers from 0 to 65535, with
                                    // no scaling and no conversion to float, unlike the
                                    // frequencies above.
                                    TextBoxAmp[(myAxis * 5) + 0].Text = Convert.ToString((RecvBuf[23] << 8) + RecvBuf[24]);  //X_Peak_1 
                                    TextBoxAmp[(myAxis * 5) + 1].Text = Convert.ToString((RecvBuf[25] << 8) + RecvBuf[26]);  //X_Peak_2 
                                    TextBoxAmp[(myAxis * 5) + 2].Text = Convert.ToString((RecvBuf[27] << 8) + RecvBuf[28]);  //X_Peak_3 
                                    TextBoxAmp[(myAxis * 5) + 3].Text = Convert.ToString((RecvBuf[29] << 8) + RecvBuf[30]);  //X_Peak_4 
                                    TextBoxAmp[(myAxis * 5) + 4].Text = Convert.ToString((RecvBuf[31] << 8) + RecvBuf[32]);  //X_Peak_5 

                                    // All five unit labels of the axis show the strunit text for
                                    // the current SpecType.
                                    LabelUnit[(myAxis * 5) + 0].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 1].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 2].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 3].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 4].Text = strunit[SpecType];//X_Unit 

                                    Thread.Sleep(10);

                                    // The old layout passes FinalNumber peaks, which is 10, to the
                                    // chart.
                                    mySpecNumber = FinalNumber;
                                    // Only the first mySpecNumber slots are cleared and used. The
                                    // arrays hold 20 entries, so mySpecNumber must not go above
                                    // 20.
                                    Array.Clear(myFreqBase, 0, mySpecNumber);
                                    Array.Clear(myFreqSamp, 0, mySpecNumber);

                                    // Both the sort and the plot below read exactly mySpecNumber
                                    // entries. That count must match how many words the reply
                                    // layout holds: 10 in the old layout, 20 in the new one.
                                    for (int x = 0; x < mySpecNumber; x++)
                                    {
                                        // Frequency word x sits at bytes 3 + 2x and 4 + 2x, and
                                        // its amplitude at 23 + 2x and 24 + 2x. For x = 9 these
                                        // are bytes 21..22 and 41..42. The CRC follows at 43..44,
                                        // so with LenBased at 2 the 45-byte reply to the
                                        // 20-register request ends exactly there.
                                        myFreqBase[x] = System.Convert.ToSingle(((RecvBuf[3 + (x * 2)]) << 8) + RecvBuf[4 + (x * 2)]);
                                        myFreqSamp[x] = ((RecvBuf[23 + (x * 2)]) << 8) + RecvBuf[24 + (x * 2)];
                                    }

                                    // The Y-axis span is taken from the first amplitude before
                                    // sorting, so it follows the peak in reply order, not the
                                    // largest value. For example, a first amplitude of 200 gives a
                                    // span of 300.
                                    yAxesEnd = myFreqSamp[0];

                                    double Swap_Temp1 = 0;
                                    double Swap_Temp2 = 0;
                                    // This bubble sort orders the peaks by frequency and moves
                                    // each amplitude with its frequency, so every pair stays
                                    // matched for the bar chart.
                                    for (int i = mySpecNumber - 1; i > 0; i--)
                                    {
                                        for (int j1 = 0; j1 <= (i - 1); j1++)
                                        {
                                            // The strict greater-than never swaps equal
                                            // frequencies, so peaks with the same frequency keep
                                            // their reply order. For example, frequencies 50, 20,
                                            // 50 become 20, 50, 50, with the first 50's amplitude
                                            // still ahead of the second's.
                                            if (myFreqBase[j1] > myFreqBase[j1 + 1])
                                            {
                                                Swap_Temp1 = myFreqBase[j1];
                                                Swap_Temp2 = myFreqSamp[j1];

                                                myFreqBase[j1] = myFreqBase[j1 + 1];
                                                myFreqSamp[j1] = myFreqSamp[j1 + 1];

                                                myFreqBase[j1 + 1] = Swap_Temp1;
                                                myFreqSamp[j1 + 1] = Swap_Temp2;
                                            }
                                        }
                                    }

                                    // After sorting, the first entry is the lowest frequency and
                                    // the last entry is the highest. These two values set the
                                    // X-axis range.
                                    xAxesMin = myFreqBase[0];

                                    // Every slot up to mySpecNumber comes from the reply, so peaks
                                    // reported as 0 Hz also sort to the front. A reply with any
                                    // zero frequency therefore gives an xAxesMin of 0.
                                    xAxesEnd = myFreqBase[mySpecNumber - 1];

                                    // Only the plot for the current axis is rebuilt. The other two
                                    // plots keep the bars from their own last good reply.
                                    switch (myAxis)
                                    {
                                        case 0:
                                            // The bar channel and the plot data are cleared before
                                            // adding points, so each tick shows only the current
                                            // peaks and does not add to the previous ones.
                                            plotX.Channels.Bar["Channel 2"].Clear();
                                            plotX.ClearAllData();

                                            for (int i = 0; i < mySpecNumber; i++)
                                            {
                                                // Bars are added in sorted frequency order, one per
                                                // peak, so the plot always gets mySpecNumber bars,
                                                // zero-frequency peaks included.
                                                plotX.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                            }
                                            break;
                                        case 1:
                                            plotY.Channels.Bar["Channel 2"].Clear();
                                            plotY.ClearAllData();

                                            for (int i = 0; i < mySpecNumber; i++)
                                            {
                                                plotY.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                            }
                                            break;
                                        case 2:
                                            plotZ.Channels.Bar["Channel 2"].Clear();
                                            plotZ.ClearAllData();

                                            for (int i = 0; i < mySpecNumber; i++)
                                            {
                                                plotZ.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                            }
                                            break;
                                        default:
                                            break;
                                    }

                                    // The axes are set after the bars are added, using the
                                    // minimum, span and amplitude worked out before the switch
                                    // above.
                                    switch (myAxis)
                                    {
                                        case 0:
                                            plotX.XAxes["X-Axis 1"].Min = xAxesMin;
                                            // Span is given the highest frequency itself, not the
                                            // difference between the highest and lowest.
                                            plotX.XAxes["X-Axis 1"].Span = xAxesEnd;
                                            // For example, sorted frequencies from 12 to 480 give
                                            // Min 12 and Span 480.
                                            plotX.XAxes["X-Axis 1"].TitleText = "Hz";
                                            plotX.XAxes["X-Axis 1"].Title.Visible = true;
                                            plotX.YAxes["Y-Axis 1"].Min = 0;
                                            // The Y-axis starts at 0, with 50 % headroom above the
                                            // first amplitude read.
                                            plotX.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                            // drawYtitle is indexed by SpecType, the same index
                                            // used for strunit, so the Y title and the unit labels
                                            // always come from the same type.
                                            plotX.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                            plotX.YAxes["Y-Axis 1"].Title.Visible = true;
                                            break;
                                        case 1:
                                            // plotY gets the same settings as plotX, taken from
                                            // this axis's own reply.
                                            plotY.XAxes["X-Axis 1"].Min = xAxesMin;
                                            plotY.XAxes["X-Axis 1"].Span = xAxesEnd;
                                            plotY.XAxes["X-Axis 1"].TitleText = "Hz";
                                            plotY.XAxes["X-Axis 1"].Title.Visible = true;
                                            plotY.YAxes["Y-Axis 1"].Min = 0;
                                            plotY.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                            plotY.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                            plotY.YAxes["Y-Axis 1"].Title.Visible = true;
                                            break;
                                        case 2:
                                            plotZ.XAxes["X-Axis 1"].Min = xAxesMin;
                                            plotZ.XAxes["X-Axis 1"].Span = xAxesEnd;
                                            plotZ.XAxes["X-Axis 1"].TitleText = "Hz";
                                            plotZ.XAxes["X-Axis 1"].Title.Visible = true;
                                            plotZ.YAxes["Y-Axis 1"].Min = 0;
                                            plotZ.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                            plotZ.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                            plotZ.YAxes["Y-Axis 1"].Title.Visible = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Newer firmware returns all spectrum types in one reply, so the
                                // selector stays usable and SpecType picks the 80-byte block.
                                cbxSpectrumType.Enabled = true;

                                // On this firmware the 711 reads only axis 2, so only the Z boxes
                                // and plotZ update.
                                if (DP.ModuleName == "iSN-711-MRTU")
                                {
                                    k = 3;
                                    j = 2;
                                }
                                else
                                {
                                    // Any other module that reaches this branch reads axes 0, 1
                                    // and 2 in turn.
                                    k = 3;
                                    j = 0;
                                }

                                // cmdLenth is set once before the loop, because the request length
                                // is the same for every axis.
                                cmdLenth = 6;
                                for (byte axis = j; axis < k; axis++)
                                {
                                    myAxis = axis;

                                    // New-layout start register is 30 + axis * 140, sent high byte
                                    // first. For example, axis 2 gives 310, so the bytes are 1 and
                                    // 54.
                                    StartReg[0] = System.Convert.ToByte(((30) + (myAxis * 140)) >> 8 & 0xff);
                                    // The largest start register here is 30 + 2 * 140 = 310, which
                                    // needs both bytes.
                                    StartReg[1] = System.Convert.ToByte(((30) + (myAxis * 140)) & 0xff);

                                    // The request is built the same way as in the old layout. Only
                                    // the start register and the register count differ.
                                    SendBuf[0] = DP.Address;
                                    SendBuf[1] = rd_input_register;
                                    SendBuf[2] = StartReg[0];
                                    SendBuf[3] = StartReg[1];
                                    SendBuf[4] = 0;
                                    // A count of 120 fits in the low byte, and the high byte above
                                    // stays 0.
                                    SendBuf[5] = 120;

                                    CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                                    SendBuf[cmdLenth] = CRC16[0];
                                    SendBuf[cmdLenth + 1] = CRC16[1];

                                    iRet = UART.Send_Binary(DP.ComPort, SendBuf, System.Convert.ToInt16(cmdLenth + 2));
                                    // In this path a failed write shows the dialog, closes the
                                    // port and returns at once, so the remaining axes are not
                                    // polled on this tick.
                                    if (iRet == 0)
                                    {
                                        MessageBox.Show("Read Register Failed !");
                                        if (IsOpenCOM == true)
                                        {
                                            UART.Close_Com(DP.ComPort);
                                            IsOpenCOM = false;
                                        }
                                        return;
                                    }

                                    // RxDatalen is computed here as an int, without the byte cast
                                    // used in the old path, so the larger value is kept. With
                                    // LenBased at 2 it is 120 * 2 + 5 = 245, which fits in the
                                    // 512-byte buffer.
                                    Array.Clear(RecvBuf, 0, 512);
                                    // The new layout requests 120 registers: 3 spectrum types of
                                    // 40 registers each.
                                    RxDatalen = SendBuf[5] * LenBased + 5;

                                    // Unlike the old layout, no pause comes between the send and
                                    // the receive here. DP.Timeout is passed as the timeout
                                    // argument, cast to UInt16.
                                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (System.UInt16)(DP.Timeout), (System.UInt16)RxDatalen, ref wT);
                                    if (iRet != 0)
                                    {
                                        if (IsOpenCOM == true)
                                        {
                                            UART.Close_Com(DP.ComPort);
                                            Thread.Sleep(500);
                                            IsOpenCOM = false;
                                        }
                                        // A failed receive closes the port and ends the loop. The
                                        // later axes wait for the next tick.
                                        break;
                                    }

                                    CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                                    if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1]))
                                    {
                                        // A bad CRC skips only this axis. The port stays open for
                                        // the next one.
                                        continue;
                                    }

                                    // Each spectrum type has its own 80-byte block (40 registers):
                                    // 20 frequency words, then 20 amplitude words. Frequencies are
                                    // stored in tenths of a hertz. For example, with SpecType 1
                                    // the first frequency is at bytes 83..84, and a raw value of
                                    // 1234 shows as 123.4.
                                    TextBoxFreq[(myAxis * 5) + 0].Text = Convert.ToString(((RecvBuf[3 + (SpecType * 80)] << 8) + RecvBuf[(4 + (SpecType * 80))]) / 10.0f);	//X_Freq_1 
                                    TextBoxFreq[(myAxis * 5) + 1].Text = Convert.ToString(((RecvBuf[5 + (SpecType * 80)] << 8) + RecvBuf[(6 + (SpecType * 80))]) / 10.0f);	//X_Freq_2 
                                    TextBoxFreq[(myAxis * 5) + 2].Text = Convert.ToString(((RecvBuf[7 + (SpecType * 80)] << 8) + RecvBuf[(8 + (SpecType * 80))]) / 10.0f);	//X_Freq_3 
                                    TextBoxFreq[(myAxis * 5) + 3].Text = Convert.ToString(((RecvBuf[9 + (SpecType * 80)] << 8) + RecvBuf[(10 + (SpecType * 80))]) / 10.0f);	//X_Freq_4 
                                    TextBoxFreq[(myAxis * 5) + 4].Text = Convert.ToString(((RecvBuf[11 + (SpecType * 80)] << 8) + RecvBuf[(12 + (SpecType * 80))]) / 10.0f);	//X_Freq_5 

                                    // The amplitude words start 40 bytes after the frequency words
                                    // in the same block (3 + 40 = 43). They are shown raw, without
                                    // scaling.
                                    TextBoxAmp[(myAxis * 5) + 0].Text = Convert.ToString((RecvBuf[43 + (SpecType * 80)] << 8) + RecvBuf[(44 + (SpecType * 80))]);		//X_Peak_1 
                                    TextBoxAmp[(myAxis * 5) + 1].Text = Convert.ToString((RecvBuf[45 + (SpecType * 80)] << 8) + RecvBuf[(46 + (SpecType * 80))]);		//X_Peak_2 
                                    TextBoxAmp[(myAxis * 5) + 2].Text = Convert.ToString((RecvBuf[47 + (SpecType * 80)] << 8) + RecvBuf[(48 + (SpecType * 80))]);		//X_Peak_3 
                                    TextBoxAmp[(myAxis * 5) + 3].Text = Convert.ToString((RecvBuf[49 + (SpecType * 80)] << 8) + RecvBuf[(50 + (SpecType * 80))]);		//X_Peak_4 
                                    TextBoxAmp[(myAxis * 5) + 4].Text = Convert.ToString((RecvBuf[51 + (SpecType * 80)] << 8) + RecvBuf[(52 + (SpecType * 80))]);		//X_Peak_5 

                                    LabelUnit[(myAxis * 5) + 0].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 1].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 2].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 3].Text = strunit[SpecType];//X_Unit 
                                    LabelUnit[(myAxis * 5) + 4].Text = strunit[SpecType];//X_Unit 

                                    Thread.Sleep(10);

                                    // The 20 peaks of one type block fill the 20-slot arrays
                                    // exactly.
                                    mySpecNumber = 20;
                                    Array.Clear(myFreqBase, 0, mySpecNumber);
                                    Array.Clear(myFreqSamp, 0, mySpecNumber);

                                    for (int x = 0; x < mySpecNumber; x++)
                                    {
                                        // The plot frequencies use the same tenths-of-hertz
                                        // scaling as the text boxes, so the X axis is in hertz.
                                        myFreqBase[x] = System.Convert.ToSingle(((RecvBuf[3 + (x * 2) + (SpecType * 80)]) << 8) + RecvBuf[4 + (x * 2) + (SpecType * 80)]) / 10;
                                        // Amplitude x comes from byte 43 + 2x + SpecType * 80. For
                                        // x = 19 and SpecType 2 these are bytes 241 and 242, the
                                        // last data bytes. The CRC is then at 243..244, and
                                        // RxDatalen is 245 when LenBased is 2.
                                        myFreqSamp[x] = ((RecvBuf[43 + (x * 2) + (SpecType * 80)]) << 8) + RecvBuf[44 + (x * 2) + (SpecType * 80)];
                                    }

                                    // As in the old path, the Y span is based on the first
                                    // amplitude in reply order, taken before sorting.
                                    yAxesEnd = myFreqSamp[0];

                                    double Swap_Temp1 = 0;
                                    double Swap_Temp2 = 0;
                                    // The same frequency sort as above, moving each amplitude with
                                    // its frequency.
                                    for (int i = mySpecNumber - 1; i > 0; i--)
                                    {
                                        for (int j1 = 0; j1 <= (i - 1); j1++)
                                        {
                                            if (myFreqBase[j1] > myFreqBase[j1 + 1])
                                            {
                                                Swap_Temp1 = myFreqBase[j1];
                                                Swap_Temp2 = myFreqSamp[j1];

                                                myFreqBase[j1] = myFreqBase[j1 + 1];
                                                myFreqSamp[j1] = myFreqSamp[j1 + 1];

                                                myFreqBase[j1 + 1] = Swap_Temp1;
                                                myFreqSamp[j1 + 1] = Swap_Temp2;
                                            }
                                        }
                                    }

                                    // Lowest and highest sorted frequencies, already in hertz
                                    // after the division by 10.
                                    xAxesMin = myFreqBase[0];

                                    xAxesEnd = myFreqBase[mySpecNumber - 1];

                                    switch (myAxis)
                                    {
                                        case 0:
                                            plotX.Channels.Bar["Channel 2"].Clear();
                                            plotX.ClearAllData();

                                            for (int i = 0; i < mySpecNumber; i++)
                                            {
                                                plotX.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                            }
                                            break;
                                        case 1:
                                            plotY.Channels.Bar["Channel 2"].Clear();
                                            plotY.ClearAllData();

                                            for (int i = 0; i < mySpecNumber; i++)
                                            {
                                                plotY.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                            }
                                            break;
                                        case 2:
                                            plotZ.Channels.Bar["Channel 2"].Clear();
                                            plotZ.ClearAllData();

                                            for (int i = 0; i < mySpecNumber; i++)
                                            {
                                                plotZ.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                            }
                                            break;
                                        default:
                                            break;
                                    }

                                    // The axis settings match the old path. The only difference is
                                    // that xAxesMin and xAxesEnd come from values divided by 10.
                                    switch (myAxis)
                                    {
                                        case 0:
                                            plotX.XAxes["X-Axis 1"].Min = xAxesMin;
                                            plotX.XAxes["X-Axis 1"].Span = xAxesEnd;
                                            plotX.XAxes["X-Axis 1"].TitleText = "Hz";
                                            plotX.XAxes["X-Axis 1"].Title.Visible = true;
                                            plotX.YAxes["Y-Axis 1"].Min = 0;
                                            plotX.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                            plotX.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                            plotX.YAxes["Y-Axis 1"].Title.Visible = true;
                                            break;
                                        case 1:
                                            plotY.XAxes["X-Axis 1"].Min = xAxesMin;
                                            plotY.XAxes["X-Axis 1"].Span = xAxesEnd;
                                            plotY.XAxes["X-Axis 1"].TitleText = "Hz";
                                            plotY.XAxes["X-Axis 1"].Title.Visible = true;
                                            plotY.YAxes["Y-Axis 1"].Min = 0;
                                            plotY.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                            plotY.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                            plotY.YAxes["Y-Axis 1"].Title.Visible = true;
                                            break;
                                        case 2:
                                            plotZ.XAxes["X-Axis 1"].Min = xAxesMin;
                                            plotZ.XAxes["X-Axis 1"].Span = xAxesEnd;
                                            plotZ.XAxes["X-Axis 1"].TitleText = "Hz";
                                            plotZ.XAxes["X-Axis 1"].Title.Visible = true;
                                            plotZ.YAxes["Y-Axis 1"].Min = 0;
                                            plotZ.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                            plotZ.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                            plotZ.YAxes["Y-Axis 1"].Title.Visible = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                cmdLenth = 6;
                            }
                        }
                        else if ((DP.ModuleName == "iSN-701X") || (DP.ModuleName == "iSN-701X-mA"))
                        {
                            // Single-axis module: the type selector stays enabled, and one
                            // 120-register read covers all three spectrum types.
                            cbxSpectrumType.Enabled = true;
                            // Axis 0 fixes the start register at 30, sent as bytes 0 and 30, and
                            // routes the values to the X boxes and plotX.
                            myAxis = 0;

                            cmdLenth = 6;

                            StartReg[0] = System.Convert.ToByte(((30) + (myAxis * 140)) >> 8 & 0xff);
                            StartReg[1] = System.Convert.ToByte(((30) + (myAxis * 140)) & 0xff);

                            SendBuf[0] = DP.Address;
                            SendBuf[1] = rd_input_register;
                            SendBuf[2] = StartReg[0];
                            SendBuf[3] = StartReg[1];
                            SendBuf[4] = 0;
                            SendBuf[5] = 120;

                            CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                            SendBuf[cmdLenth] = CRC16[0];
                            SendBuf[cmdLenth + 1] = CRC16[1];

                            // There is one request per tick here, so a failed write closes the
                            // port and ends the tick at once.
                            iRet = UART.Send_Binary(DP.ComPort, SendBuf, System.Convert.ToInt16(cmdLenth + 2));
                            if (iRet == 0)
                            {
                                MessageBox.Show("Read Register Failed !");
                                if (IsOpenCOM == true)
                                {
                                    UART.Close_Com(DP.ComPort);
                                    IsOpenCOM = false;
                                }
                                return;
                            }

                            Array.Clear(RecvBuf, 0, 512);
                            // The reply length is computed as in the multi-axis new-layout path.
                            RxDatalen = SendBuf[5] * LenBased + 5;

                            iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (System.UInt16)(DP.Timeout), (System.UInt16)RxDatalen, ref wT);
                            // A failed receive closes the port and ends the tick, as in the
                            // multi-axis path. Unlike there, a CRC mismatch does too, because there
                            // is no other axis to try.
                            if (iRet != 0)
                            {
                                if (IsOpenCOM == true)
                                {
                                    UART.Close_Com(DP.ComPort);
                                    Thread.Sleep(500);
                                    IsOpenCOM = false;
                                }
                                return;
                            }

                            CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                            if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1]))
                            {
                                if (IsOpenCOM == true)
                                {
                                    UART.Close_Com(DP.ComPort);
                                    IsOpenCOM = false;
                                }
                                return;
                            }

                            // Decoding matches the multi-axis new-layout path: offsets shift by
                            // SpecType * 80, and the values always go to X slots 0..4.
                            TextBoxFreq[(myAxis * 5) + 0].Text = Convert.ToString(((RecvBuf[3 + (SpecType * 80)] << 8) + RecvBuf[(4 + (SpecType * 80))]) / 10.0f);	//X_Freq_1 
                            TextBoxFreq[(myAxis * 5) + 1].Text = Convert.ToString(((RecvBuf[5 + (SpecType * 80)] << 8) + RecvBuf[(6 + (SpecType * 80))]) / 10.0f);	//X_Freq_2 
                            TextBoxFreq[(myAxis * 5) + 2].Text = Convert.ToString(((RecvBuf[7 + (SpecType * 80)] << 8) + RecvBuf[(8 + (SpecType * 80))]) / 10.0f);	//X_Freq_3 
                            TextBoxFreq[(myAxis * 5) + 3].Text = Convert.ToString(((RecvBuf[9 + (SpecType * 80)] << 8) + RecvBuf[(10 + (SpecType * 80))]) / 10.0f);	//X_Freq_4 
                            TextBoxFreq[(myAxis * 5) + 4].Text = Convert.ToString(((RecvBuf[11 + (SpecType * 80)] << 8) + RecvBuf[(12 + (SpecType * 80))]) / 10.0f);	//X_Freq_5 

                            TextBoxAmp[(myAxis * 5) + 0].Text = Convert.ToString((RecvBuf[43 + (SpecType * 80)] << 8) + RecvBuf[(44 + (SpecType * 80))]);		//X_Peak_1 
                            TextBoxAmp[(myAxis * 5) + 1].Text = Convert.ToString((RecvBuf[45 + (SpecType * 80)] << 8) + RecvBuf[(46 + (SpecType * 80))]);		//X_Peak_2 
                            TextBoxAmp[(myAxis * 5) + 2].Text = Convert.ToString((RecvBuf[47 + (SpecType * 80)] << 8) + RecvBuf[(48 + (SpecType * 80))]);		//X_Peak_3 
                            TextBoxAmp[(myAxis * 5) + 3].Text = Convert.ToString((RecvBuf[49 + (SpecType * 80)] << 8) + RecvBuf[(50 + (SpecType * 80))]);		//X_Peak_4 
                            TextBoxAmp[(myAxis * 5) + 4].Text = Convert.ToString((RecvBuf[51 + (SpecType * 80)] << 8) + RecvBuf[(52 + (SpecType * 80))]);		//X_Peak_5 

                            LabelUnit[(myAxis * 5) + 0].Text = strunit[SpecType];//X_Unit 
                            LabelUnit[(myAxis * 5) + 1].Text = strunit[SpecType];//X_Unit 
                            LabelUnit[(myAxis * 5) + 2].Text = strunit[SpecType];//X_Unit 
                            LabelUnit[(myAxis * 5) + 3].Text = strunit[SpecType];//X_Unit 
                            LabelUnit[(myAxis * 5) + 4].Text = strunit[SpecType];//X_Unit 

                            Thread.Sleep(10);

                            // The 20 peaks of the chosen type go to the chart.
                            mySpecNumber = 20;
                            Array.Clear(myFreqBase, 0, mySpecNumber);
                            Array.Clear(myFreqSamp, 0, mySpecNumber);

                            for (int x = 0; x < mySpecNumber; x++)
                            {
                                myFreqBase[x] = System.Convert.ToSingle(((RecvBuf[3 + (x * 2) + (SpecType * 80)]) << 8) + RecvBuf[4 + (x * 2) + (SpecType * 80)]) / 10;
                                myFreqSamp[x] = ((RecvBuf[43 + (x * 2) + (SpecType * 80)]) << 8) + RecvBuf[44 + (x * 2) + (SpecType * 80)];
                            }

                            // The Y span comes from the first amplitude in reply order, before
                            // sorting.
                            yAxesEnd = myFreqSamp[0];

                            double Swap_Temp1 = 0;
                            double Swap_Temp2 = 0;
                            // The frequency sort with paired amplitudes, as in the other paths.
                            for (int i = mySpecNumber - 1; i > 0; i--)
                            {
                                for (int j1 = 0; j1 <= (i - 1); j1++)
                                {
                                    if (myFreqBase[j1] > myFreqBase[j1 + 1])
                                    {
                                        Swap_Temp1 = myFreqBase[j1];
                                        Swap_Temp2 = myFreqSamp[j1];

                                        myFreqBase[j1] = myFreqBase[j1 + 1];
                                        myFreqSamp[j1] = myFreqSamp[j1 + 1];

                                        myFreqBase[j1 + 1] = Swap_Temp1;
                                        myFreqSamp[j1 + 1] = Swap_Temp2;
                                    }
                                }
                            }

                            // After the sort, the first and last entries are the lowest and
                            // highest frequencies, in hertz.
                            xAxesMin = myFreqBase[0];

                            xAxesEnd = myFreqBase[mySpecNumber - 1];

                            // myAxis is 0 in this branch, so only case 0 draws, on plotX.
                            switch (myAxis)
                            {
                                case 0:
                                    plotX.Channels.Bar["Channel 2"].Clear();
                                    plotX.ClearAllData();

                                    for (int i = 0; i < mySpecNumber; i++)
                                    {
                                        plotX.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                    }
                                    break;
                                case 1:
                                    plotY.Channels.Bar["Channel 2"].Clear();
                                    plotY.ClearAllData();

                                    for (int i = 0; i < mySpecNumber; i++)
                                    {
                                        plotY.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                    }
                                    break;
                                case 2:
                                    plotZ.Channels.Bar["Channel 2"].Clear();
                                    plotZ.ClearAllData();

                                    for (int i = 0; i < mySpecNumber; i++)
                                    {
                                        plotZ.Channels.Bar["Channel 2"].AddXY(myFreqBase[i], myFreqSamp[i]);
                                    }
                                    break;
                                default:
                                    break;
                            }

                            // Likewise only plotX has its axes set. The X range comes from the
                            // sorted frequencies, and the Y span is 1.5 times the first amplitude.
                            switch (myAxis)
                            {
                                case 0:
                                    plotX.XAxes["X-Axis 1"].Min = xAxesMin;
                                    plotX.XAxes["X-Axis 1"].Span = xAxesEnd;
                                    plotX.XAxes["X-Axis 1"].TitleText = "Hz";
                                    plotX.XAxes["X-Axis 1"].Title.Visible = true;
                                    plotX.YAxes["Y-Axis 1"].Min = 0;
                                    plotX.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                    plotX.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                    plotX.YAxes["Y-Axis 1"].Title.Visible = true;
                                    break;
                                case 1:
                                    plotY.XAxes["X-Axis 1"].Min = xAxesMin;
                                    plotY.XAxes["X-Axis 1"].Span = xAxesEnd;
                                    plotY.XAxes["X-Axis 1"].TitleText = "Hz";
                                    plotY.XAxes["X-Axis 1"].Title.Visible = true;
                                    plotY.YAxes["Y-Axis 1"].Min = 0;
                                    plotY.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                    plotY.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                    plotY.YAxes["Y-Axis 1"].Title.Visible = true;
                                    break;
                                case 2:
                                    plotZ.XAxes["X-Axis 1"].Min = xAxesMin;
                                    plotZ.XAxes["X-Axis 1"].Span = xAxesEnd;
                                    plotZ.XAxes["X-Axis 1"].TitleText = "Hz";
                                    plotZ.XAxes["X-Axis 1"].Title.Visible = true;
                                    plotZ.YAxes["Y-Axis 1"].Min = 0;
                                    plotZ.YAxes["Y-Axis 1"].Span = yAxesEnd * 1.5;
                                    plotZ.YAxes["Y-Axis 1"].TitleText = drawYtitle[SpecType];
                                    plotZ.YAxes["Y-Axis 1"].Title.Visible = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            #endregion

                // The port is closed at the end of every tick that reaches this point, so each
                // poll opens a fresh connection.
                if (IsOpenCOM == true)
                {
                    // IsOpenCOM is cleared together with the close, so the next tick's open check
                    // sees a closed port and opens it again.
                    UART.Close_Com(DP.ComPort);
                    IsOpenCOM = false;
                }
            }
            catch
            { }
        }
    }
}
