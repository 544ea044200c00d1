/*
 * Handles the diagnostic form's tab switching, its configuration read and its configuration writes
 * for a device reached over a serial port with Modbus RTU framing. The tab handlers start or stop
 * the two vibration polling timers. Entering the configuration tab opens the port, reads holding
 * registers with function 03 and loads them, range-checked, into the controls. Each of the two set
 * buttons stops polling, opens the port, builds a function 16 write in the shared SendBuf with a
 * CRC appended, and checks the 8-byte echo reply in RecvBuf. Each exchange opens the port itself
 * and closes it on the way out, tracked through the shared IsOpenCOM flag.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using UART_NET;                                         //因為要使用UART.dll，所以一定要載入。
using Iocomp.Instrumentation.Plotting;                  //Plot要用到。

using System.Collections.Generic;   //建立Dictionary<,>物件　需要使用到的物件


namespace iSN71xMRTUUtility
{
    /// <summary>
    /// Summary description for DiagScreen.
    /// </summary>
    public partial class DiagScreen : System.Windows.Forms.Form
    {

        /// <summary>
        /// Runs when a sub tab is chosen. It acts only while the main tab is the vibration page, so
        /// that at most one of the two polling timers is switched on. Picking any other sub tab
        /// leaves both timers as they were.
        /// </summary>
        private void tabControlSub_Selected(object sender, TabControlEventArgs e) //在切換頁面時，會動作的事件
        {
            if (this.tabControlMain.SelectedTab == this.tabPageVibration)   //如果現在頁面是震動頁面
            {
                if (this.tabControlSub.SelectedTab == this.tabPageParameters)
                {
                    // Choosing the parameters page turns on the parameter request timer and clears
                    // plot_Par_TH_FirstLoad, then stops the spectrum timer.
                    timerVIBParReqCmd.Enabled = true;
                    plot_Par_TH_FirstLoad = false;

                    timerVIBFFTReqCmd.Enabled = false;
                    return;
                }
                else if (this.tabControlSub.SelectedTab == this.tabPageSpectrum)
                {
                    // Choosing the spectrum page swaps the two timers: the parameter timer stops
                    // and the FFT request timer starts.
                    timerVIBParReqCmd.Enabled = false;
                    timerVIBFFTReqCmd.Enabled = true;
                    return;
                }

            }//如果現在頁面是震動頁面
                         
        }



        /// <summary>
        /// Only raises the ParaType_SelChg flag; nothing is sent to the device from this handler.
        /// </summary>
        private void cbxParameterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParaType_SelChg = true;
        }

        /// <summary>
        /// Writes fault tolerance and the X, Y and Z monitor type and threshold as seven registers
        /// starting at register 27. Only if that write's reply passes its CRC check does it go on
        /// to write 1 to register 1, and it closes the form once that second reply also checks out.
        /// </summary>
        private void btnSetConfigVIBMonitor_Click(object sender, EventArgs e)
        {


            // Both polling timers are stopped before the port is used, and this handler never
            // turns them back on.
            timerVIBParReqCmd.Enabled = false;
            timerVIBFFTReqCmd.Enabled = false;

            
            // The control values are copied into the shared fields first. Convert.ToByte and
            // Convert.ToUInt16 throw if a control holds a value above 255 or 65535.
            FaultTolerance = Convert.ToByte(UpDownFaultTolerance.Value);

            // Monitor types are sent as the combo box indexes. A SelectedIndex of -1, meaning
            // nothing is selected, would make Convert.ToByte throw.
            MonitorType_X = Convert.ToByte(cbxSetMonitorType_X.SelectedIndex);
            MonitorTH_X = Convert.ToUInt16(UpDownMonitorTH_X.Value);

            MonitorType_Y = Convert.ToByte(cbxSetMonitorType_Y.SelectedIndex);
            MonitorTH_Y = Convert.ToUInt16(UpDownMonitorTH_Y.Value);

            MonitorType_Z = Convert.ToByte(cbxSetMonitorType_Z.SelectedIndex);
            MonitorTH_Z = Convert.ToUInt16(UpDownMonitorTH_Z.Value);

            // 打開COM Port
            if (UART.Get_Com_Status(DP.ComPort) == 0)//檢查COM Port是否可以開啟
            {
                // The port is opened only when Get_Com_Status reports 0. An Open_Com result above
                // zero counts as failure, and either failure shows an error and returns before
                // anything is sent.
                iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);               //開啟COM Port
                if (iRet > 0)
                {                                           //如果COM Port不能開啟
                    System.Windows.Forms.MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else
                    IsOpenCOM = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // IsOpenCOM is always true at this point, because every failed open has already
            // returned.
            if (IsOpenCOM)  //開啟成功
            {
                // Frame layout: address, function 16, start register 27, quantity 7, byte count
                // 14, then 14 data bytes at indexes 7 through 20. So cmdLenth is 7 + 14 = 21, and
                // the two CRC bytes go at indexes 21 and 22, making 23 bytes sent.
                cmdLenth = 21;
                SendBuf[0] = DP.Address;   //Device Address
                SendBuf[1] = 0x10;	//Function 16
                SendBuf[2] = 0x00;   //Start Address High
                SendBuf[3] = 27;   //Start Address Low
                SendBuf[4] = 0x00;   //Quantity Of Registers High
                SendBuf[5] = 7;	//Quantity Of Registers Low
                SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);    //Byte Counter

                // Each register goes high byte first. Fault tolerance and the monitor types fit in
                // one byte, so their high byte is 0.
                SendBuf[7] = 0x00;
                SendBuf[8] = FaultTolerance;

                SendBuf[9] = 0x00;
                SendBuf[10] = MonitorType_X;
                // Each threshold is split into two bytes; for example, 1000 (0x03E8) becomes 0x03
                // followed by 0xE8.
                SendBuf[11] = Convert.ToByte((MonitorTH_X >> 8) & 0xFF);
                SendBuf[12] = Convert.ToByte((MonitorTH_X>>0) & 0xFF);

                SendBuf[13] = 0x00;
                SendBuf[14] = MonitorType_Y;
                SendBuf[15] = Convert.ToByte((MonitorTH_Y >> 8) & 0xFF);
                SendBuf[16] = Convert.ToByte((MonitorTH_Y >> 0) & 0xFF);

                SendBuf[17] = 0x00;
                SendBuf[18] = MonitorType_Z;
                SendBuf[19] = Convert.ToByte((MonitorTH_Z >> 8) & 0xFF);
                SendBuf[20] = Convert.ToByte((MonitorTH_Z >> 0) & 0xFF);



                // The CRC covers bytes 0 through cmdLenth - 1. It is appended in the byte order
                // that BitConverter.GetBytes returns, which is low byte first on little-endian
                // machines, the order Modbus RTU sends it.
                CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));  //將Crc16.Start()計算出來的結果。
                SendBuf[cmdLenth] = CRC16[0];
                SendBuf[cmdLenth + 1] = CRC16[1];

                
                // Send_Binary returning 0 counts as failure, while Receive_Binary below counts as
                // successful when it returns 0, so the two calls are checked with opposite tests.
                iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                if (iRet == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Set failed !");
                    if (IsOpenCOM) UART.Close_Com(COM.ComPort);
                    goto end;
                }
                else
                {
                    // Waits 500 ms on the UI thread before reading, then clears RecvBuf so bytes
                    // left from an earlier reply are not mistaken for this one.
                    System.Threading.Thread.Sleep(500);
                    System.Array.Clear(RecvBuf, 0, 255);
                    // A function 16 reply echoes address, function, start register and quantity (6
                    // bytes), plus 2 CRC bytes, hence 8.
                    RxDatalen = 8;
                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (ushort)DP.Timeout, (ushort)RxDatalen, ref wT);
                    if (iRet == 0)
                    {
                        // The CRC is recomputed over the first 6 reply bytes and compared with
                        // bytes 6 and 7. A mismatch or a receive error jumps to end, which closes
                        // the port and skips the second write. A matching reply shows no message
                        // and falls through to that write.
                        CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));  //將Crc16.Start()計算出來的結果。
                        if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1]))   //檢查CRC16
                        {
                            System.Windows.Forms.MessageBox.Show("Setting configuration is Failed !", "Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                            goto end;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Setting configuration is Failed !", "Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        
                        goto end;
                    }
                }


            }


            // Second write, sent only after a confirmed settings write, on the same open port. It
            // puts value 1 into register 1. On a CRC-valid reply the user is told the device
            // restarts, and the form closes.
            cmdLenth = 9;
            // Same frame shape as the first write, but with a single register: 7 header bytes plus
            // 2 data bytes gives cmdLenth 9, with the CRC at indexes 9 and 10 and 11 bytes sent.
            SendBuf[0] = DP.Address;   //Device Address
            SendBuf[1] = 0x10;	//Function 16
            SendBuf[2] = 0x00;   //Start Address High
            SendBuf[3] = 1;   //Start Address Low
            SendBuf[4] = 0x00;   //Quantity Of Registers High
            SendBuf[5] = 1;	//Quantity Of Registers Low
            SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);    //Byte Counter
            SendBuf[7] = 0x00;
            SendBuf[8] = 0x01;

            CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));  //將Crc16.Start()計算出來的結果。
            SendBuf[cmdLenth] = CRC16[0];
            SendBuf[cmdLenth + 1] = CRC16[1];


            // A failure here shows a message but does not jump; control reaches end either way.
            iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
            if (iRet == 0)
            {
                System.Windows.Forms.MessageBox.Show("Setting Failed !");
                if (IsOpenCOM) UART.Close_Com(COM.ComPort);
            }
            else
            {
                // Reply handling matches the first write: an 8-byte reply with the CRC taken over
                // its first 6 bytes.
                System.Threading.Thread.Sleep(500);
                System.Array.Clear(RecvBuf, 0, 255);
                RxDatalen = 8;
                iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (ushort)DP.Timeout, (ushort)RxDatalen, ref wT);
                if (iRet == 0)
                {
                    CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));  //將Crc16.Start()計算出來的結果。
                    if ((RecvBuf[RxDatalen - 2] == CRC16[0]) && (RecvBuf[RxDatalen - 1] == CRC16[1]))   //檢查CRC16
                    {
                        System.Windows.Forms.MessageBox.Show("Setting Successful.\r\rThe device will restart, please reconnect.", "Successful", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        // Close raises FormClosing, which sets StopScan and stops the timers. The
                        // code after it still runs and closes the port at end.
                        this.Close();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Setting Failed !", "Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Setting Failed !", "Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }



            // Every path that got past the open lands here. The port is closed and the flag
            // cleared so that the next exchange can reopen it.
            end:
            if (IsOpenCOM)
                {
                    UART.Close_Com(DP.ComPort);
                    IsOpenCOM = false;
                }
        }

        /// <summary>
        /// Handles a change of main tab. Entering the configuration page stops polling and reads
        /// the device's settings into the controls. Entering the vibration page restarts whichever
        /// timer matches the selected sub tab. Any other page changes nothing here.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab == this.tabPageConfig)      //如果現在頁面是設定頁面
            {
                timerVIBParReqCmd.Enabled = false;
                timerVIBFFTReqCmd.Enabled = false;

                // A port left open from before is closed first, so that the open below starts from
                // a closed port.
                if (IsOpenCOM)
                {
                    UART.Close_Com(DP.ComPort);
                    IsOpenCOM = false;
                }

                // 打開COM Port
                if (UART.Get_Com_Status(DP.ComPort) == 0)//檢查COM Port是否可以開啟
                {
                    iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);               //開啟COM Port
                    if (iRet > 0)
                    {                                           //如果COM Port不能開啟
                        System.Windows.Forms.MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    else
                        IsOpenCOM = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                //讀Function 03
                if (IsOpenCOM)  //開啟成功
                {
                    // Which registers are read depends on the module name and firmware. The 711
                    // and 713 modules below firmware 2.0 read only register 4; every other case
                    // reads 27 registers, from register 7 through 33.
                    if (DP.ModuleName == "iSN-711-MRTU" || DP.ModuleName == "iSN-713-MRTU")
                    {
                        if (DP.FWVer < 2.0)
                        {
                            // The function 03 request is 6 bytes plus CRC. The reply is address,
                            // function and byte count, one 2-byte register, and the CRC: 3 + 2 + 2
                            // = 7.
                            cmdLenth = 6;
                            SendBuf[0] = DP.Address;   //Device Address
                            SendBuf[1] = 0x03;	//Function 03
                            SendBuf[2] = 0x00;   //Start Address High
                            SendBuf[3] = 0x04;   //Start Address Low
                            SendBuf[4] = 0x00;   //Quantity Of Registers High
                            SendBuf[5] = 1;	//Quantity Of Registers Low
                            RxDatalen = 7;
                        }
                        else
                        {
                            cmdLenth = 6;
                            SendBuf[0] = DP.Address;   //Device Address
                            SendBuf[1] = 0x03;	//Function 03
                            SendBuf[2] = 0x00;   //Start Address High
                            SendBuf[3] = 0x07;   //Start Address Low
                            SendBuf[4] = 0x00;   //Quantity Of Registers High
                            SendBuf[5] =27 ;	//Quantity Of Registers Low
                            // 27 registers give 54 data bytes; adding address, function and byte
                            // count (3) and CRC (2) gives 59.
                            RxDatalen = SendBuf[5] * 2 + 3 + 2;
                        }
                    }
                    else
                    {
                        cmdLenth = 6;
                        SendBuf[0] = DP.Address;   //Device Address
                        SendBuf[1] = 0x03;	//Function 03
                        SendBuf[2] = 0x00;   //Start Address High
                        SendBuf[3] = 0x07;   //Start Address Low
                        SendBuf[4] = 0x00;   //Quantity Of Registers High
                        SendBuf[5] = 27;	//Quantity Of Registers Low
                        RxDatalen = SendBuf[5] * 2 + 3 + 2;
                    }
                    
                    CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));  //將Crc16.Start()計算出來的結果。
                    SendBuf[cmdLenth] = CRC16[0];
                    SendBuf[cmdLenth + 1] = CRC16[1];

                    iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                    if (iRet == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Read failed !");
                        if (IsOpenCOM) UART.Close_Com(DP.ComPort);
                    }
                    else
                    {
                        // This read waits with a fixed 100 rather than DP.Timeout and, unlike the
                        // writes, does not pause before receiving.
                        System.Array.Clear(RecvBuf, 0, 512);
                        iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, 100, (ushort)RxDatalen, ref wT);
                        if (iRet == 0)
                        {
                            // Register n of a 27-register reply sits at RecvBuf[3 + 2*(n - 7)],
                            // high byte first. For example, register 27 (fault tolerance) is at
                            // indexes 43 and 44, and register 33 (Z threshold) is at 55 and 56;
                            // these are the same registers the monitor write sets.
                            CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));  //將Crc16.Start()計算出來的結果。
                            // These locals hold the raw register values. Each one is range-checked
                            // before it reaches a control.
                            var SRdataSamplingRate = 0;
                            var UpDwonFilter701_H = 0;
                            var UpDwonFilter701_L = 0;
                            var UpDwonAccSensitivity = 0;
                            var SRResolution = 0;
                            var UpDwonSetConverFactor = 0;

                            var UpDwonFilter71x_H = 0;
                            var CBXFilter71x_L = 0;
                            var SRFaultTolerance = 0;  
                            var SRMonitorType_X = 0;
                            var SRMonitorTH_X = 0;

                            var SRMonitorType_Y = 0;
                            var SRMonitorTH_Y = 0;

                            var SRMonitorType_Z = 0;
                            var SRMonitorTH_Z = 0;


                            if (DP.ModuleName == "iSN-711-MRTU" || DP.ModuleName == "iSN-713-MRTU")
                            {
                                if (DP.FWVer < 2.0)
                                {
                                    // Old-firmware reply: register 4, at bytes 3 and 4, becomes
                                    // the bandwidth list index directly, with no range check. A
                                    // bad CRC leaves the controls as they were.
                                    if ((RecvBuf[RxDatalen - 2] == CRC16[0]) && (RecvBuf[RxDatalen - 1] == CRC16[1]))   //檢查CRC16
                                    {
                                        cbxFilter71x_L.SelectedIndex = (RecvBuf[3] << 8) + RecvBuf[4];
                                    }
                                }
                                else
                                {
                                    
                                    if ((RecvBuf[RxDatalen - 2] == CRC16[0]) && (RecvBuf[RxDatalen - 1] == CRC16[1]))   //檢查CRC16
                                    {
                                        // Register 8 gives the high filter value, accepted from 5
                                        // to 100 and otherwise shown as 5. Register 9 picks the
                                        // low filter list entry from 0 to 2, defaulting to 2.
                                        UpDwonFilter71x_H = (RecvBuf[5] << 8) + RecvBuf[6];
                                        if ((UpDwonFilter71x_H >= 5) && (UpDwonFilter71x_H <= 100))
                                            UpDownFilter71x_H.Value = UpDwonFilter71x_H;
                                        else
                                            UpDownFilter71x_H.Value = 5;
                                            
                                        CBXFilter71x_L = (RecvBuf[7] << 8) + RecvBuf[8];
                                        if ((CBXFilter71x_L >= 0) && (CBXFilter71x_L <= 2))
                                            cbxFilter71x_L.SelectedIndex = CBXFilter71x_L;
                                        else
                                            cbxFilter71x_L.SelectedIndex = 2;

                                        // From register 27 on, any value outside its range is
                                        // replaced by a default: fault tolerance 1 to 255, else 3;
                                        // monitor type 0 to 5, else 0; threshold 1 to 32767, else
                                        // 1. For example, a threshold of 0 is shown as 1.
                                        SRFaultTolerance = (RecvBuf[43] << 8) + RecvBuf[44];
                                        if ((SRFaultTolerance >= 1) && (SRFaultTolerance <= 255))
                                            UpDownFaultTolerance.Value = SRFaultTolerance;
                                        else
                                            UpDownFaultTolerance.Value = 3;

                                        SRMonitorType_X = (RecvBuf[45] << 8) + RecvBuf[46];
                                        if ((SRMonitorType_X >= 0) && (SRMonitorType_X <= 5))
                                            cbxSetMonitorType_X.SelectedIndex = SRMonitorType_X;
                                        else
                                            cbxSetMonitorType_X.SelectedIndex = 0;

                                        SRMonitorTH_X = (RecvBuf[47] << 8) + RecvBuf[48];
                                        if ((SRMonitorTH_X >= 1) && (SRMonitorTH_X <= 32767))
                                            UpDownMonitorTH_X.Value = SRMonitorTH_X;
                                        else
                                            UpDownMonitorTH_X.Value = 1;


                                        SRMonitorType_Y = (RecvBuf[49] << 8) + RecvBuf[50];
                                        if ((SRMonitorType_Y >= 0) && (SRMonitorType_Y <= 5))
                                            cbxSetMonitorType_Y.SelectedIndex = SRMonitorType_Y;
                                        else
                                            cbxSetMonitorType_Y.SelectedIndex = 0;

                                        SRMonitorTH_Y = (RecvBuf[51] << 8) + RecvBuf[52];
                                        if ((SRMonitorTH_Y >= 1) && (SRMonitorTH_Y <= 32767))
                                            UpDownMonitorTH_Y.Value = SRMonitorTH_Y;
                                        else
                                            UpDownMonitorTH_Y.Value = 1;

                                        SRMonitorType_Z = (RecvBuf[53] << 8) + RecvBuf[54];
                                        if ((SRMonitorType_Z >= 0) && (SRMonitorType_Z <= 5))
                                            cbxSetMonitorType_Z.SelectedIndex = SRMonitorType_Z;
                                        else
                                            cbxSetMonitorType_Z.SelectedIndex = 0;

                                        SRMonitorTH_Z = (RecvBuf[55] << 8) + RecvBuf[56];
                                        if ((SRMonitorTH_Z >= 1) && (SRMonitorTH_Z <= 32767))
                                            UpDownMonitorTH_Z.Value = SRMonitorTH_Z;
                                        else
                                            UpDownMonitorTH_Z.Value = 1;



                                        // The alarm boxes show what plotX_Alm, plotY_Alm,
                                        // plotZ_Alm and their _Value fields currently hold, not
                                        // data from this reply.
                                        tbALM_Status_X.Text = plotX_Alm.ToString();
                                        tbALM_MaxValue_X.Text = plotX_Alm_Value.ToString();
                                        tbALM_Status_Y.Text = plotY_Alm.ToString();
                                        tbALM_MaxValue_Y.Text = plotY_Alm_Value.ToString();
                                        tbALM_Status_Z.Text = plotZ_Alm.ToString();
                                        tbALM_MaxValue_Z.Text = plotZ_Alm_Value.ToString();
                                       
                                    }
                                }
                            }
                            else
                            {
                                // A reply that fails its CRC loads nothing, as for the 711/713.
                                if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1]))
                                    goto end;
                                // A sampling rate of 32 selects entry 0; 64, or any other value,
                                // selects entry 1.
                                SRdataSamplingRate = (RecvBuf[3] << 8) + RecvBuf[4];
                                if (SRdataSamplingRate == 32)
                                    cbxSetSampleRate.SelectedIndex = 0;
                                else if (SRdataSamplingRate == 64)
                                    cbxSetSampleRate.SelectedIndex = 1;
                                else
                                    cbxSetSampleRate.SelectedIndex = 1;

                                // Both filter limits are accepted from 5 to 6400. An out-of-range
                                // high filter becomes 5, and an out-of-range low filter becomes
                                // 6400.
                                UpDwonFilter701_H = (RecvBuf[5] << 8) + RecvBuf[6];
                                if ((UpDwonFilter701_H >= 5) && (UpDwonFilter701_H <= 6400))
                                    UpDownFilter701_H.Value = UpDwonFilter701_H;
                                else
                                    UpDownFilter701_H.Value = 5;

                                UpDwonFilter701_L = (RecvBuf[7] << 8) + RecvBuf[8];
                                if ((UpDwonFilter701_L >= 5) && (UpDwonFilter701_L <= 6400))
                                    UpDownFilter701_L.Value = UpDwonFilter701_L;
                                else
                                    UpDownFilter701_L.Value = 6400;


                                // Sensitivity is register 10, at bytes 9 and 10, with range 1 to
                                // 10000 and default 100. Registers 11 to 15 (bytes 11 through 20)
                                // are received but not loaded anywhere here.
                                UpDwonAccSensitivity = (RecvBuf[9] << 8) + RecvBuf[10];
                                if ((UpDwonAccSensitivity >= 1) && (UpDwonAccSensitivity <= 10000))
                                    UpDownSetAccSensitivity.Value = UpDwonAccSensitivity;
                                else
                                    UpDownSetAccSensitivity.Value = 100;

                                // Register 16 selects the output range entry from 0 to 10,
                                // defaulting to 0. Register 17 is the conversion factor, from 1 to
                                // 65535, defaulting to 65535.
                                SRResolution = (RecvBuf[21] << 8) + RecvBuf[22];
                                if ((SRResolution >= 0) && (SRResolution <= 10))
                                    cbxSetAOrange.SelectedIndex = SRResolution;
                                else
                                    cbxSetAOrange.SelectedIndex = 0;

                                UpDwonSetConverFactor = (RecvBuf[23] << 8) + RecvBuf[24];
                                if ((UpDwonSetConverFactor >= 1) && (UpDwonSetConverFactor <= 65535))
                                    UpDownSetConverFactor.Value = UpDwonSetConverFactor;
                                else
                                    UpDownSetConverFactor.Value = 65535;

                                // Fault tolerance and the X monitor values use the same registers,
                                // ranges and defaults as the 711/713 branch.
                                SRFaultTolerance = (RecvBuf[43] << 8) + RecvBuf[44];
                                if ((SRFaultTolerance >= 1) && (SRFaultTolerance <= 255))
                                    UpDownFaultTolerance.Value = SRFaultTolerance;
                                else
                                    UpDownFaultTolerance.Value = 3;

 


                                SRMonitorType_X = (RecvBuf[45] << 8) + RecvBuf[46];
                                if ((SRMonitorType_X >= 0) && (SRMonitorType_X <= 5))
                                    cbxSetMonitorType_X.SelectedIndex = SRMonitorType_X;
                                else
                                    cbxSetMonitorType_X.SelectedIndex = 0;

                                SRMonitorTH_X = (RecvBuf[47] << 8) + RecvBuf[48];
                                if ((SRMonitorTH_X >= 1) && (SRMonitorTH_X <= 32767))
                                    UpDownMonitorTH_X.Value = SRMonitorTH_X;
                                else
                                    UpDownMonitorTH_X.Value = 1;

                                
                                // Only the X alarm boxes are filled in for these modules.
                                tbALM_Status_X.Text =  plotX_Alm.ToString();
                                tbALM_MaxValue_X.Text = plotX_Alm_Value.ToString();

                                // Y and Z are not loaded from the reply here. Their controls are
                                // always reset to type 0 and threshold 1, even though registers 30
                                // through 33 are in the reply.
                                cbxSetMonitorType_Y.SelectedIndex = 0;
                                UpDownMonitorTH_Y.Value = 1;

                                

                                cbxSetMonitorType_Z.SelectedIndex = 0;
                                UpDownMonitorTH_Z.Value = 1;

                            }


                            


                        }
                    }
                }

                // Reached after loading, after a CRC failure in the other-module branch, and after
                // a send or receive failure. It closes the port if the port is still marked open.
                end:
                if (IsOpenCOM)
                {
                    UART.Close_Com(DP.ComPort);
                    IsOpenCOM = false;
                }
            }
            else if (this.tabControlMain.SelectedTab == this.tabPageVibration)   //如果現在頁面是震動頁面
            {
                // Same timer choice as tabControlSub_Selected, applied on returning to the
                // vibration page.
                if (this.tabControlSub.SelectedTab == this.tabPageParameters)
                {
                    timerVIBParReqCmd.Enabled = true;
                    plot_Par_TH_FirstLoad = false;
                    timerVIBFFTReqCmd.Enabled = false;
                    return;
                }
                else if (this.tabControlSub.SelectedTab == this.tabPageSpectrum)
                {
                    timerVIBParReqCmd.Enabled = false;
                    timerVIBFFTReqCmd.Enabled = true;
                    return;
                }
            }







        }

        /// <summary>
        /// Sets StopScan and stops both polling timers whenever the form is closing, including the
        /// close after a successful configuration write.
        /// </summary>
        private void DiagScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopScan = true;

            timerVIBParReqCmd.Enabled = false;
            timerVIBFFTReqCmd.Enabled = false;
        }



        /// <summary>
        /// Writes the chosen bandwidth list index to register 4, the same register the old-firmware
        /// configuration read loads that list from.
        /// </summary>
        private void btnSetBandwidth_Click(object sender, EventArgs e)
        {

            byte bandwidthIndex = 0;

            // A SelectedIndex of -1 would make Convert.ToByte throw before the port is opened.
            bandwidthIndex = Convert.ToByte(cbxFilter71x_L.SelectedIndex);

            // 打開COM Port
            if (UART.Get_Com_Status(DP.ComPort) == 0)//檢查COM Port是否可以開啟
            {
                iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);               //開啟COM Port
                if (iRet > 0)
                {                                           //如果COM Port不能開啟
                    System.Windows.Forms.MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else
                    IsOpenCOM = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (IsOpenCOM)  //開啟成功
            {
                // Single-register function 16 frame: 9 bytes plus 2 CRC bytes, 11 sent, with
                // register value 0x00 followed by the index.
                cmdLenth = 9;
                SendBuf[0] = DP.Address;   //Device Address
                SendBuf[1] = 0x10;	//Function 16
                SendBuf[2] = 0x00;   //Start Address High
                SendBuf[3] = 4;   //Start Address Low
                SendBuf[4] = 0x00;   //Quantity Of Registers High
                SendBuf[5] = 1;	//Quantity Of Registers Low
                SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);    //Byte Counter
                SendBuf[7] = 0x00;
                SendBuf[8] = bandwidthIndex;
                CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));  //將Crc16.Start()計算出來的結果。
                SendBuf[cmdLenth] = CRC16[0];
                SendBuf[cmdLenth + 1] = CRC16[1];
    

                iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                if (iRet == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Read failed !");
                    if (IsOpenCOM) UART.Close_Com(DP.ComPort);
                }
                else
                {
                        // Same 500 ms wait and 8-byte echo reply as the monitor write.
                        System.Threading.Thread.Sleep(500);
                        System.Array.Clear(RecvBuf, 0, 512);
                    RxDatalen = 8;
                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (ushort)DP.Timeout, (ushort)RxDatalen, ref wT);
                    if (iRet == 0)
                    {
                        CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));  //將Crc16.Start()計算出來的結果。
                        // Only a CRC-valid reply shows the success message. A reply that fails its
                        // CRC shows no message, and a receive error shows the failure message.
                        if ((RecvBuf[RxDatalen - 2] == CRC16[0]) && (RecvBuf[RxDatalen - 1] == CRC16[1]))   //檢查CRC16
                        {
                            System.Windows.Forms.MessageBox.Show("Setting Bandwidth is Successful." + Environment.NewLine + Environment.NewLine +
                                    "Please restart the device !", "Successful", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Setting Bandwidth is Failed !", "Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    }
                }
                    
                    
            }

               // Reached only by falling through; it closes the port and clears the flag.
               end:
            if (IsOpenCOM)
                {
                    UART.Close_Com(DP.ComPort);
                    IsOpenCOM = false;
                }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose; the base form then
            // releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
