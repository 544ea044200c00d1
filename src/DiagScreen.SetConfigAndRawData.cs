/*
 * Drives a serial-port device from three form actions: writing a new configuration followed by a
 * reset command, requesting a raw data block and saving it as a .AR file, and picking a saved .AR
 * file for offline processing. Both device actions follow one pattern: open DP.ComPort only if
 * Get_Com_Status reports it closed, fill the shared SendBuf with address, function 0x10, start
 * register, register count, byte count and big-endian 16-bit values, append a CRC16 from mCrc16,
 * send, wait, then read an 8-byte reply and check its CRC. The shared IsOpenCOM flag records that
 * the handler opened the port, and each handler's end label closes it and clears the flag. The
 * UART calls use differing return conventions: Open_Com fails above zero, Send_Binary fails at
 * zero, and Receive_Binary succeeds at zero.
 */
using System;
using System.Text;
using System.Windows.Forms;
using UART_NET;
using System.IO;
using System.Threading;

namespace iSN71xMRTUUtility
{
    public partial class DiagScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads settings from the form controls into fields, builds a write frame whose layout
        /// depends on DP.ModuleName and DP.FWVer, sends it and, unless the model is 711/713 with
        /// firmware below 2.00, follows a confirmed write with the reset command.
        /// </summary>
        private void btnSetConfig_Click(object sender, EventArgs e)
        {
            // Both timers are stopped before the port is opened, and this handler leaves them off.
            this.timerVIBParReqCmd.Enabled = false;
            this.timerVIBFFTReqCmd.Enabled = false;

            SetAddress = (byte)(UpDownSetAddress.Value);

            // The combo index itself is sent, not a rate; an index of -1 (no selection) makes
            // Convert.ToByte throw OverflowException.
            SetBaudRate = Convert.ToByte(cbxSetBaudrate.SelectedIndex);

            // Index 0 to 5 is turned into a parity/stop pair further down.
            SetFormat = Convert.ToByte(cbxSetFormat.SelectedIndex);

            if ((DP.ModuleName == "iSN-711-MRTU") || (DP.ModuleName == "iSN-713-MRTU"))
            {
                // -1 means no entry is chosen, and 0 is sent instead; otherwise the index itself,
                // not a frequency, becomes the low filter value.
                if (this.cbxFilter71x_L.SelectedIndex != -1)
                {
                    SetFilter_L = Convert.ToUInt16(cbxFilter71x_L.SelectedIndex);
                }
                else
                {
                    SetFilter_L = 0;
                }

                SetFilter_H = Convert.ToUInt16(UpDownFilter71x_H.Value);
            }
            else
            {
                // Other models take both filter words straight from numeric boxes.
                SetFilter_L = Convert.ToUInt16(UpDownFilter701_L.Value);
                SetFilter_H = Convert.ToUInt16(UpDownFilter701_H.Value);
            }

            // Only indices 0 and 1 are mapped, to 32 and 64; any other index leaves SetSampleRate
            // at its previous value. It is sent only in the 701X frame.
            if (cbxSetSampleRate.SelectedIndex == 0)
            {
                SetSampleRate = 32;
            }
            else if (cbxSetSampleRate.SelectedIndex == 1)
            {
                SetSampleRate = 64;
            }

            SetAccSensitivity = Convert.ToUInt16(UpDownSetAccSensitivity.Value);

            // These two fields are refreshed only for iSN-701X-mA; for iSN-701X they keep whatever
            // they held and are still written into the 39-byte frame.
            if (DP.ModuleName == "iSN-701X-mA")
            {
                if (this.cbxSetAOrange.SelectedIndex != -1)
                {
                    SetAOrange = Convert.ToByte(cbxSetAOrange.SelectedIndex);
                }
                else
                {
                    SetAOrange = 0;
                }

                SetConverFactor = Convert.ToUInt16(UpDownSetConverFactor.Value);
            }

            // Parity is the index divided by two and the stop code is 2 for odd indices, 0 for
            // even; index 3 gives parity 1 and stop 2. Indices above 5 leave both at their
            // previous values.
            if (SetFormat == 0)
            {
                SetParity = 0;
                SetStop = 0;
            }
            else if (SetFormat == 1)
            {
                SetParity = 0;
                SetStop = 2;
            }
            else if (SetFormat == 2)
            {
                SetParity = 1;
                SetStop = 0;
            }
            else if (SetFormat == 3)
            {
                SetParity = 1;
                SetStop = 2;
            }
            else if (SetFormat == 4)
            {
                SetParity = 2;
                SetStop = 0;
            }
            else if (SetFormat == 5)
            {
                SetParity = 2;
                SetStop = 2;
            }


            // Status 0 is taken as not open; any other status is reported as a failure instead of
            // reusing the port.
            if (UART.Get_Com_Status(DP.ComPort) == 0)
            {
                iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);
                if (iRet > 0)
                {
                    MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                    goto end;
                }

                // Set only after a successful open, so the end label closes only a port this
                // handler opened.
                IsOpenCOM = true;
            }
            else
            {
                MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                goto end;
            }

            //Set Command : 
            if (IsOpenCOM == true)
            {

                if ((DP.ModuleName == "iSN-711-MRTU") || (DP.ModuleName == "iSN-713-MRTU"))
                {
                    // Below 2.00 the frame writes 5 registers from register 0: address, baud,
                    // parity, stop and low filter, each as a high/low byte pair. 7 header bytes
                    // plus 10 data bytes gives cmdLenth 17.
                    if (DP.FWVer < 2.00)
                    {
                        cmdLenth = 17;
                        SendBuf[0] = DP.Address;
                        SendBuf[1] = 0x10;
                        SendBuf[2] = 0x00;
                        SendBuf[3] = 0x00;
                        SendBuf[4] = 0x00;
                        SendBuf[5] = 0x05;
                        // Byte count is always register count times two, here 10.
                        SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);
                        SendBuf[7] = 0x00;
                        SendBuf[8] = SetAddress;

                        SendBuf[9] = 0x00;
                        SendBuf[10] = SetBaudRate;

                        SendBuf[11] = 0x00;
                        SendBuf[12] = SetParity;

                        SendBuf[13] = 0x00;
                        SendBuf[14] = SetStop;

                        // 16-bit values go high byte first: a filter value of 300 (0x012C) becomes
                        // 0x01 then 0x2C.
                        SendBuf[15] = Convert.ToByte((SetFilter_L >> 8) & 0xFF);
                        SendBuf[16] = Convert.ToByte(SetFilter_L & 0xFF);

                       
                    }
                    else
                    {
                        // From 2.00 the frame starts at register 2 with 8 registers (16 data
                        // bytes, cmdLenth 23); two zero words sit between the stop code and the
                        // high filter.
                        cmdLenth = 23;
                        SendBuf[0] = DP.Address;
                        SendBuf[1] = 0x10;
                        SendBuf[2] = 0x00;
                        SendBuf[3] = 0x02;
                        SendBuf[4] = 0x00;
                        SendBuf[5] = 0x08;
                        SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);
                        SendBuf[7] = 0x00;
                        SendBuf[8] = SetAddress;

                        SendBuf[9] = 0x00;
                        SendBuf[10] = SetBaudRate;

                        SendBuf[11] = 0x00;
                        SendBuf[12] = SetParity;

                        SendBuf[13] = 0x00;
                        SendBuf[14] = SetStop;

                        SendBuf[15] = 0x00;
                        SendBuf[16] = 0x00;
                        SendBuf[17] = 0x00;
                        SendBuf[18] = 0x00;
                        SendBuf[19] = Convert.ToByte((SetFilter_H >> 8) & 0xFF);
                        SendBuf[20] = Convert.ToByte(SetFilter_H & 0xFF);

                        SendBuf[21] = Convert.ToByte((SetFilter_L >> 8) & 0xFF);
                        SendBuf[22] = Convert.ToByte(SetFilter_L & 0xFF);

                        
                    }

                }
                else if ((DP.ModuleName == "iSN-701X") || (DP.ModuleName == "iSN-701X-mA"))
                {
                    // 701X frames write 16 registers from register 2 (32 data bytes, 7 + 32 = 39):
                    // address, baud, parity, stop, a zero word, sample rate, high filter, low
                    // filter, SetAccSensitivity, five zero words, SetAOrange and SetConverFactor.
                    cmdLenth = 39;
                    SendBuf[0] = DP.Address;
                    SendBuf[1] = 0x10;
                    SendBuf[2] = 0x00;
                    SendBuf[3] = 0x02;
                    SendBuf[4] = 0x00;
                    SendBuf[5] = 0x10;
                    SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);
                    SendBuf[7] = 0x00;
                    SendBuf[8] = SetAddress;

                    SendBuf[9] = 0x00;
                    SendBuf[10] = SetBaudRate;

                    SendBuf[11] = 0x00;
                    SendBuf[12] = SetParity;

                    SendBuf[13] = 0x00;
                    SendBuf[14] = SetStop;

                    SendBuf[15] = 0x00;
                    SendBuf[16] = 0x00;
                    SendBuf[17] = 0x00;
                    // Single-byte settings sit in the low byte of their register with the high
                    // byte zeroed, as with SetAOrange below.
                    SendBuf[18] = SetSampleRate;
                    SendBuf[19] = Convert.ToByte((SetFilter_H >> 8) & 0xFF);
                    SendBuf[20] = Convert.ToByte(SetFilter_H & 0xFF);

                    SendBuf[21] = Convert.ToByte((SetFilter_L >> 8) & 0xFF);
                    SendBuf[22] = Convert.ToByte(SetFilter_L & 0xFF);

                    SendBuf[23] = Convert.ToByte((SetAccSensitivity >> 8) & 0xFF);
                    SendBuf[24] = Convert.ToByte(SetAccSensitivity & 0xFF);

                    SendBuf[25] = 0x00;
                    SendBuf[26] = 0x00;
                    SendBuf[27] = 0x00;
                    SendBuf[28] = 0x00;
                    SendBuf[29] = 0x00;
                    SendBuf[30] = 0x00;
                    SendBuf[31] = 0x00;
                    SendBuf[32] = 0x00;
                    SendBuf[33] = 0x00;
                    SendBuf[34] = 0x00;
                    SendBuf[35] = 0x00;
                    SendBuf[36] = SetAOrange;

                    SendBuf[37] = Convert.ToByte((SetConverFactor >> 8) & 0xFF);
                    SendBuf[38] = Convert.ToByte(SetConverFactor & 0xFF);

                }

                // The CRC covers bytes 0 to cmdLenth - 1; the first two bytes BitConverter yields
                // are appended in that order, so cmdLenth + 2 bytes go out and SendBuf must hold
                // at least 41 for the 701X frame.
                CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                SendBuf[cmdLenth] = CRC16[0];
                SendBuf[cmdLenth + 1] = CRC16[1];

                iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                if (iRet == 0)
                {
                    MessageBox.Show("Set failed !");
                    if (IsOpenCOM == true)
                    {
                        UART.Close_Com(COM.ComPort);
                    }
                    goto end;
                }
                Thread.Sleep(500);

                // Cleared before each read so bytes left from an earlier exchange are not reused.
                Array.Clear(RecvBuf, 0, 255);
                // Only an 8-byte reply is read and its content beyond the CRC is not examined, so
                // any CRC-valid 8-byte answer counts as confirmation.
                RxDatalen = 8;
                iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)(DP.Timeout), (UInt16)RxDatalen, ref wT);
                if (iRet == 0)
                {
                    // The CRC is computed over the first 6 reply bytes and compared with bytes 6
                    // and 7.
                    CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, (RxDatalen - 2)));

                    // A reply that fails the CRC leaves the setting unconfirmed, so the device is
                    // not reset.
                    if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1]))
                    {
                        MessageBox.Show("Setting configuration is Failed !", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto end;
                    }

                    // Only 711/713 firmware below 2.00 stops here and asks for a manual restart.
                    // Every other model falls through to the reset command.
                    if ((RecvBuf[RxDatalen - 2] == CRC16[0]) &&
                        (RecvBuf[RxDatalen - 1] == CRC16[1]) &&
                        ((DP.ModuleName == "iSN-711-MRTU") || (DP.ModuleName == "iSN-713-MRTU")) && (DP.FWVer<2.00))
                    {
                        MessageBox.Show("Setting configuration is Successful." + Environment.NewLine + Environment.NewLine + "Please restart the device !", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        goto end;
                    }
                    else
                    {
                        goto reset;
                    }

                }
                else
                {
                    MessageBox.Show("Setting configuration is Failed !", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    goto end;
                }
            }


        //Reset Device : 
         reset:
            cmdLenth = 9;
            // Reset command: value 1 written to register 1 (one register, byte count 2), 9 bytes
            // plus CRC. This label is reached only through the goto above, after a confirmed
            // configuration write.
            SendBuf[0] = DP.Address;
            SendBuf[1] = 0x10;
            SendBuf[2] = 0x00;
            SendBuf[3] = 0x01;
            SendBuf[4] = 0x00;
            SendBuf[5] = 0x01;
            SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);
            SendBuf[7] = 0x00;
            SendBuf[8] = 0x01;

            CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
            SendBuf[cmdLenth] = CRC16[0];
            SendBuf[cmdLenth + 1] = CRC16[1];
            iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
            if (iRet == 0)
            {
                MessageBox.Show("Set Failed !");

                if (IsOpenCOM)
                {
                    UART.Close_Com(COM.ComPort);
                }
            }
            else
            {
                Thread.Sleep(500);

                Array.Clear(RecvBuf, 0, 255);
                RxDatalen = 8;
                iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)(DP.Timeout), (UInt16)RxDatalen, ref wT);
                if (iRet == 0)
                {
                    CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, (RxDatalen - 2)));
                    if ((RecvBuf[RxDatalen - 2] == CRC16[0]) &&
                        (RecvBuf[RxDatalen - 1] == CRC16[1]))
                    {
                        // Close() does not leave the method, so execution still runs on into the
                        // end label, which closes the port.
                        MessageBox.Show("Setting Successful.\r\rThe device will restart, please reconnect.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed !", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Setting Failed !", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


        // Every path through the handler finishes here; clearing the flag leaves IsOpenCOM false
        // for the next handler that opens the port.
        end:
            if (IsOpenCOM)
            {
                UART.Close_Com(DP.ComPort);
                IsOpenCOM = false;
            }


        }

        /// <summary>
        /// Asks the device for raw data, waits for an 8-byte acknowledgement, then reads a fixed
        /// 8202-byte block and saves it to disk when its CRC matches.
        /// </summary>
        private void btnGetRawdata_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled through the blocking transfer and are re-enabled after
            // the end label, which every path reaches.
            btnGetRawdata.Enabled = false;
            btnOpenFile.Enabled = false;

            if (UART.Get_Com_Status(DP.ComPort) == 0)
            {
                iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);
                if (iRet > 0)
                {
                    MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                    goto end;
                }

                IsOpenCOM = true;
            }
            else
            {
                MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                goto end;
            }

            //Command
            if (IsOpenCOM)
            {
                // Trigger command: value 1 written to register 5, the same 11-byte shape as the
                // reset command.
                cmdLenth = 9;
                SendBuf[0] = DP.Address;
                SendBuf[1] = 0x10;
                SendBuf[2] = 0x00;
                SendBuf[3] = 0x05;
                SendBuf[4] = 0x00;
                SendBuf[5] = 0x01;
                SendBuf[6] = Convert.ToByte(SendBuf[5] * 2);
                SendBuf[7] = 0x00;
                SendBuf[8] = 0x01;

                CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                SendBuf[cmdLenth] = CRC16[0];
                SendBuf[cmdLenth + 1] = CRC16[1];
                iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                if (iRet == 0)
                {
                    MessageBox.Show("Read failed !");
                    if (IsOpenCOM)
                    {
                        UART.Close_Com(DP.ComPort);
                    }
                }
                else
                {
                    // Only 100 ms here, against the 500 ms used around configuration writes.
                    Thread.Sleep(100);

                    Array.Clear(RecvBuf, 0, 255);
                    RxDatalen = 8;
                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)(DP.Timeout), (UInt16)RxDatalen, ref wT);
                    if (iRet == 0)
                    {
                        CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, (RxDatalen - 2)));
                        if ((RecvBuf[RxDatalen - 2] == CRC16[0]) &&
                            (RecvBuf[RxDatalen - 1] == CRC16[1]))
                        {
                            // The raw block is 8200 data bytes plus a 2-byte CRC, read with a
                            // fixed 15000 ms timeout in place of DP.Timeout.
                            Array.Clear(RecvRawBuf, 0, 8202);
                            RxRawDatalen = 8202;
                            iRet = UART.Receive_Binary(DP.ComPort, RecvRawBuf, 15000, RxRawDatalen, ref wT);
                            if (iRet == 0)
                            {
                                CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvRawBuf, 0, (RxRawDatalen - 2)));
                                if ((RecvRawBuf[RxRawDatalen - 2] == CRC16[0]) &&
                             (RecvRawBuf[RxRawDatalen - 1] == CRC16[1]))
                                {
                                    // The name carries the local time to the second, so two saves
                                    // within one second get the same name and the later one
                                    // overwrites the earlier.
                                    string fileNameTime = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                                    // The whole buffer, CRC bytes included, is written into the
                                    // current working directory.
                                    File.WriteAllBytes(Directory.GetCurrentDirectory() + "\\" + fileNameTime + ".AR", RecvRawBuf);
                                    MessageBox.Show("Get Rawdata Successful." + Environment.NewLine + Environment.NewLine, "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Get Raw Data is Failed !", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Get Raw Data is Failed !!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            //Close Port
        end:
            if (IsOpenCOM)
            {
                UART.Close_Com(DP.ComPort);
                IsOpenCOM = false;
            }
            
            btnGetRawdata.Enabled = true;
            btnOpenFile.Enabled = true;
        }

        /// <summary>
        /// Lets the user pick a saved .AR file, keeps its base name in offlinefilename, shows it in
        /// the form title and runs the offline processing chain.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            // The dialog starts in the AR_File folder under the application's startup path.
            openFileDialog1.InitialDirectory = Application.StartupPath + "\\AR_File\\";
            openFileDialog1.Filter = "AR File|*.AR";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Folder and extension are dropped; only the base name is passed on to the later
                // steps through offlinefilename.
                offlinefilename = Path.GetFileNameWithoutExtension(this.openFileDialog1.FileName);
                this.Text = string.Format("{0}.AR", offlinefilename);

                button2_Click(sender, e);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Runs these three steps in this order, using whatever offlinefilename holds at the
            // time; button1_Click calls this after a file is picked.
            GetPrm();
            clear_all_plot();
            ConvertOfflineFile();
        }
    }
}
