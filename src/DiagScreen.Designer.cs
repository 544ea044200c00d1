using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using Iocomp.Instrumentation.Plotting;
using UART_NET;
using Iocomp.Instrumentation;

namespace iSN71xMRTUUtility
{
    public partial class DiagScreen : Form
    {
        private void btnClearAlarm_Click(object sender, EventArgs e)
        {
            timerVIBParReqCmd.Enabled = false;
            timerVIBFFTReqCmd.Enabled = false;

            if (UART.Get_Com_Status(DP.ComPort) == 0)
            {
                iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);
                if (iRet > 0)
                {
                    MessageBox.Show("Can't open COM" + System.Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                    goto End_L1;
                }
                IsOpenCOM = true;
            }
            else
            {
                MessageBox.Show("Can't open COM" + System.Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                goto End_L1;
            }
           
            if (IsOpenCOM == true)
            {
                //0x10
                cmdLenth = 9;
                SendBuf[0] = DP.Address; //Address;
                SendBuf[1] = 0x10;
                SendBuf[2] = 0x00;
                SendBuf[3] = 0x1A;
                SendBuf[4] = 0x00;
                SendBuf[5] = 0x01;
                SendBuf[6] = System.Convert.ToByte(SendBuf[5] * 2);
                SendBuf[7] = 0x00;
                SendBuf[8] = 0x01;

				CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf,0,cmdLenth));
				SendBuf[cmdLenth] = CRC16[0];
				SendBuf[cmdLenth + 1] = CRC16[1];

				iRet = UART.Send_Binary(DP.ComPort, SendBuf, System.Convert.ToInt16(cmdLenth + 2));
				if (iRet == 0)
				{
					MessageBox.Show("clear failed !");
					                          
					if (IsOpenCOM == true)
					{
							UART.Close_Com(COM.ComPort);
					}
				}
				else
				{
					Thread.Sleep(500);
					Array.Clear(RecvBuf, 0, 255);
                    RxDatalen = 0x08;
                    iRet = UART_NET.UART.Receive_Binary(DP.ComPort, RecvBuf, (ushort)(DP.Timeout), (ushort)RxDatalen, ref wT);
                    if (iRet == 0)
                    {
                        CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                        if (RecvBuf[RxDatalen - 2] == CRC16[0] && RecvBuf[RxDatalen - 1] == CRC16[1])
                        {                           
                            tbALM_Status_X.Text = "0";
                            tbALM_MaxValue_X.Text = "0";

                            if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA")
                            {
                                tbALM_Status_Y.Text = "";
                                tbALM_MaxValue_Y.Text = "";

                                tbALM_Status_Z.Text = "";
                                tbALM_MaxValue_Z.Text = "";
                            }
                            else
                            {
                                tbALM_Status_Y.Text = "0";
                                tbALM_MaxValue_Y.Text = "0";

                                tbALM_Status_Z.Text = "0";
                                tbALM_MaxValue_Z.Text = "0";
                            }

                            MessageBox.Show("Clear successfully." + System.Environment.NewLine + System.Environment.NewLine, "Successful" ,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else// Crc16 Error
                        {
                            MessageBox.Show("Clear failed !", "Failed" ,MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else// Timeout
                    {
                        MessageBox.Show("Clear failed !", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
				}
            }

        End_L1:
             if (IsOpenCOM == true)
            {
                UART.Close_Com(DP.ComPort);
                IsOpenCOM = false;
            }
        }

        private void cbxSetMonitorType_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxSetMonitorType_X.SelectedIndex == 0)
            {
                lb_th_unit_x.Text = "";
            }
            else if (cbxSetMonitorType_X.SelectedIndex == 1 || cbxSetMonitorType_X.SelectedIndex == 2 || cbxSetMonitorType_X.SelectedIndex == 3)
            {
                lb_th_unit_x.Text = strunit[0];
            }
            else if (cbxSetMonitorType_X.SelectedIndex == 4)
            {
                lb_th_unit_x.Text = strunit[1];
            }
            else if (cbxSetMonitorType_X.SelectedIndex == 5)
            {
                lb_th_unit_x.Text = strunit[2];
            }
        }

        private void cbxSetMonitorType_Y_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxSetMonitorType_Y.SelectedIndex == 0)
            {
                lb_th_unit_y.Text = "";
            }
            else if (cbxSetMonitorType_Y.SelectedIndex == 1 || cbxSetMonitorType_Y.SelectedIndex == 2 || cbxSetMonitorType_Y.SelectedIndex == 3)
            {
                lb_th_unit_y.Text = strunit[0];
            }
            else if (cbxSetMonitorType_Y.SelectedIndex == 4)
            {
                lb_th_unit_y.Text = strunit[1];
            }
            else if (cbxSetMonitorType_Y.SelectedIndex == 5)
            {
                lb_th_unit_y.Text = strunit[2];
            }
        }

        private void cbxSpectrumType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecType_SelChg = true;
        }

        private void cbxSetMonitorType_Z_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxSetMonitorType_Z.SelectedIndex == 0)
            {
                lb_th_unit_z.Text = "";
            }
            else if (cbxSetMonitorType_Z.SelectedIndex == 1 || cbxSetMonitorType_Z.SelectedIndex == 2 || cbxSetMonitorType_Z.SelectedIndex == 3)
            {
                lb_th_unit_z.Text = strunit[0];
            }
            else if (cbxSetMonitorType_Z.SelectedIndex == 4)
            {
                lb_th_unit_z.Text = strunit[1];
            }
            else if (cbxSetMonitorType_Z.SelectedIndex == 5)
            {
                lb_th_unit_z.Text = strunit[2];
            }
        }

        private void ConvertToMagnitude(Double[] Real, Double[] Imag, uint n, ref Double[] Magnitude)
        {
            for (uint i = 0; i < n; i++)
            {
                Magnitude[i] = (Double)Math.Sqrt(Math.Pow(Real[i], 2) + Math.Pow(Imag[i], 2));
            }
        }

        private void ConvertToMagnitudeDB(Double[] Magnitude, ref Double[] DB)
        {
            for (int i = 0; i < Magnitude.Length; i++)
            {
                DB[i] = (Double)(20 * Math.Log(Magnitude[i]));
            }
        }

        private void Complex_Div(Double[] Ar, Double[] Ai, uint n, Double[] Br, Double[] Bi, ref Double[] Or, ref Double[] Oi)
        {
            Double BrSquare;
            for (uint i = 0; i < n; i++)
            {
                BrSquare = (Double)(Math.Pow(Br[i], 2) + Math.Pow(Bi[i], 2));
                Or[i] = (Double)((Ar[i] * Br[i] + Ai[i] * Bi[i]) / BrSquare);
                Oi[i] = (Double)((Ai[i] * Br[i] - Ar[i] * Bi[i]) / BrSquare);
            }

        }

        private void DiagScreen_Load(object sender, EventArgs e)
        {
            mCrc16 = new Crc16();


            UpDownSetAddress.Value = Convert.ToDecimal(DP.Address);

            if (DP.Baudrate == 9600)
            {
                cbxSetBaudrate.SelectedIndex = 0;
            }
            else if (DP.Baudrate == 19200)
            {
                cbxSetBaudrate.SelectedIndex = 1;
            }
            else if (DP.Baudrate == 38400)
            {
                cbxSetBaudrate.SelectedIndex = 2;
            }
            else if (DP.Baudrate == 57600)
            {
                cbxSetBaudrate.SelectedIndex = 3;
            }
            else if (DP.Baudrate == 115200)
            {
                cbxSetBaudrate.SelectedIndex = 4;
            }



            if (DP.DataFormat == 0)
            {
                cbxSetFormat.SelectedIndex = 0;
            }
            else if (DP.DataFormat == 1)
            {
                cbxSetFormat.SelectedIndex = 1;
            }
            else if (DP.DataFormat == 2)
            {
                cbxSetFormat.SelectedIndex = 2;
            }
            else if (DP.DataFormat == 3)
            {
                cbxSetFormat.SelectedIndex = 3;
            }
            else if (DP.DataFormat == 4)
            {
                cbxSetFormat.SelectedIndex = 4;
            }
            else if (DP.DataFormat == 5)
            {
                cbxSetFormat.SelectedIndex = 5;
            }

            if (DP.DataFormat == 0)
            {
                cData = 8;
                cParity = 0;
                cStop = 0;
            }
            else if (DP.DataFormat == 1)
            {
                cData = 8;
                cParity = 0;
                cStop = 2;
            }
            else if (DP.DataFormat == 2)
            {
                cData = 8;
                cParity = 1;
                cStop = 0;
            }
            else if (DP.DataFormat == 3)
            {
                cData = 8;
                cParity = 1;
                cStop = 2;
            }
            else if (DP.DataFormat == 4)
            {
                cData = 8;
                cParity = 2;
                cStop = 0;
            }
            else if (DP.DataFormat == 5)
            {
                cData = 8;
                cParity = 2;
                cStop = 2;
            }
            

            if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA")
            {
                groupBox_ParYaxis.Enabled = false;
                groupBox_ParZaxis.Enabled = false;
                groupBox_ParXaxis.Text = "Channel 1";
                groupBox_SpectXaxis.Text = "Channel 1";
                groupBox_ParYaxis.Text = "Channel 2";
                groupBox_SpectYaxis.Text = "Channel 2";
                groupBox_ParZaxis.Text = "Channel 3";
                groupBox_SpectZaxis.Text = "Channel 3";
                gb_MonitorPar_X.Text = "Channel 1 monitoring parameter";
                gb_MonitorPar_Y.Text = "Channel 2 monitoring parameter";
                gb_MonitorPar_Z.Text = "Channel 3 monitoring parameter";
                gb_MonitorAlm_X.Text = "Channel 1 alarm monitoring";
                gb_MonitorAlm_Y.Text = "Channel 2 alarm monitoring";
                gb_MonitorAlm_Z.Text = "Channel 3 alarm monitoring";
                gb_MonitorPar_Y.Enabled = false;
                gb_MonitorPar_Z.Enabled = false;
                gb_MonitorAlm_Y.Enabled = false;
                gb_MonitorAlm_Z.Enabled = false;         
                groupBox_SpectYaxis.Enabled = false;
                groupBox_SpectZaxis.Enabled = false;
                panelY.Enabled = false;
                panelZ.Enabled = false;

                pb_max_y.Visible = false;
                lb_max_y.Visible = false;
                pb_pp_y.Visible = false;
                lb_pp_y.Visible = false; 
                pb_rms_y.Visible = false;
                lb_rms_y.Visible = false;
                pb_th_y.Visible = false;
                lb_th_y.Visible = false;
                plotY_Par.Limits.LineY["Limit 1"].Visible = false;

                pb_max_z.Visible = false;
                lb_max_z.Visible = false;
                pb_pp_z.Visible = false;
                lb_pp_z.Visible = false; 
                pb_rms_z.Visible = false;
                lb_rms_z.Visible = false;
                pb_th_z.Visible = false;
                lb_th_z.Visible = false;
                plotZ_Par.Limits.LineY["Limit 1"].Visible = false;
            }
            else if (DP.ModuleName == "iSN-711-MRTU")
            {
                if (DP.FWVer < 2.0)
                {
                    groupBox_ParXaxis.Text = "Z axis";
                    groupBox_SpectXaxis.Text = "Z axis";
                    groupBox_ParYaxis.Text = "N/A";
                    groupBox_SpectYaxis.Text = "N/A";
                    groupBox_ParZaxis.Text = "N/A";
                    groupBox_SpectZaxis.Text = "N/A";
                    gb_MonitorPar_X.Text = "Z axis monitoring parameter";
                    groupBox_ParYaxis.Enabled = false;
                    groupBox_ParZaxis.Enabled = false;
                    gb_MonitorPar_Y.Enabled = false;
                    gb_MonitorPar_Z.Enabled = false;
                    gb_MonitorAlm_Y.Enabled = false;
                    gb_MonitorAlm_Z.Enabled = false;         
                    groupBox_SpectYaxis.Enabled = false;
                    groupBox_SpectZaxis.Enabled = false;
                    panelY.Enabled = false;
                    panelZ.Enabled = false;

                    plotX_Par.Limits.LineY["Limit 1"].Visible = false; 
                    pb_max_y.Visible = false;
                    lb_max_y.Visible = false;
                    pb_pp_y.Visible = false;
                    lb_pp_y.Visible = false; 
                    pb_rms_y.Visible = false;
                    lb_rms_y.Visible = false;
                    pb_th_y.Visible = false;
                    lb_th_y.Visible = false;
                    plotY_Par.Limits.LineY["Limit 1"].Visible = false;

                    pb_max_z.Visible = false;
                    lb_max_z.Visible = false;
                    pb_pp_z.Visible = false;
                    lb_pp_z.Visible = false; 
                    pb_rms_z.Visible = false;
                    lb_rms_z.Visible = false;
                    pb_th_z.Visible = false;
                    lb_th_z.Visible = false;
                    plotZ_Par.Limits.LineY["Limit 1"].Visible = false;
                }
                else
                {	
                    groupBox_ParXaxis.Enabled = false;
                    groupBox_ParYaxis.Enabled = false;
                    gb_MonitorPar_X.Enabled = false;
                    gb_MonitorPar_Y.Enabled = false;
                    gb_MonitorAlm_X.Enabled = false;
                    gb_MonitorAlm_Y.Enabled = false;
                    groupBox_SpectXaxis.Enabled = false;
                    groupBox_SpectYaxis.Enabled = false;
                    panelX.Enabled = false;
                    panelY.Enabled = false;

                    pb_max_x.Visible = false;
                    lb_max_x.Visible = false;
                    pb_pp_x.Visible = false;
                    lb_pp_x.Visible = false; 
                    pb_rms_x.Visible = false;
                    lb_rms_x.Visible = false;
                    pb_th_x.Visible = false;
                    lb_th_x.Visible = false;
                    plotX_Par.Limits.LineY["Limit 1"].Visible = false;

                    pb_max_y.Visible = false;
                    lb_max_y.Visible = false;
                    pb_pp_y.Visible = false;
                    lb_pp_y.Visible = false; 
                    pb_rms_y.Visible = false;
                    lb_rms_y.Visible = false;
                    pb_th_y.Visible = false;
                    lb_th_y.Visible = false;
                    plotY_Par.Limits.LineY["Limit 1"].Visible = false;
                }
            }
            else if (DP.ModuleName == "iSN-713-MRTU")
            {
                if (DP.FWVer < 2.0)
                {
                    pb_th_x.Visible = false;
                    lb_th_x.Visible = false;
                    plotX_Par.Limits.LineY["Limit 1"].Visible = false;

                    pb_th_y.Visible = false;
                    lb_th_y.Visible = false;
                    plotY_Par.Limits.LineY["Limit 1"].Visible = false;

                    pb_th_z.Visible = false;
                    lb_th_z.Visible = false;
                    plotZ_Par.Limits.LineY["Limit 1"].Visible = false;
                }
            }

            if (DP.ModuleName == "iSN-711-MRTU" || DP.ModuleName == "iSN-713-MRTU")
            {
                gb_Samplerate.Visible = false;
                gb_accelerometer.Visible = false;
                gb_Currentoutput.Visible = false;
                cbxFilter71x_L.Visible = true;
                UpDownFilter71x_H.Visible = true;
                UpDownFilter701_L.Visible = false;
                UpDownFilter701_H.Visible = false;    
                
                if (DP.FWVer < 2.0)
                {
                    tabControlConfig.Controls.Remove(tabPageVibMonitoring);
                    lb_Highpass.Visible = false;
                    UpDownFilter71x_H.Visible = false;
                }
            }
            else if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA")
            {
                cbxFilter71x_L.Visible = false;
                UpDownFilter71x_H.Visible = false;
                UpDownFilter701_L.Visible = true;
                UpDownFilter701_H.Visible = true;   
            }

            if (DP.ModuleName != "iSN-701X-mA")
            {
                gb_Currentoutput.Visible = false;
            }


            tabPageRAWData.Parent = null;

            ClearParPlot();

            if (DP.ModuleName == "iSN-711-MRTU" || DP.ModuleName == "iSN-713-MRTU")
            {
                if (DP.FWVer < 2.0)
                {
                    gB_Dis_X.Visible = false;
                    gB_Dis_Y.Visible = false;
                    gB_Dis_Z.Visible = false;
                    cbxParameterType.Items.Clear();
                    cbxParameterType.Items.Add("Acceleration");
                    cbxParameterType.Items.Add("Velocity");
                    
                    label30.Visible = false;
                    label66.Visible = false;
                    label67.Visible = false;
                    label82.Visible = false;
                    label83.Visible = false;
                    label92.Visible = false;
                    tbAcc_RMS_ALM_MAX.Visible = false;
                    tbAcc_MAX_ALM_MAX.Visible = false;
                    tbAcc_P2P_ALM_MAX.Visible = false;
                    tbVelocity_RMS_ALM_MAX.Visible = false;
                    tbDis_P2P_ALM_MAX.Visible = false;
                    tbAcc_RMS.Size = new System.Drawing.Size(80, 26);
                    tbAcc_MAX.Size = new System.Drawing.Size(80, 26);
                    tbAcc_P2P.Size = new System.Drawing.Size(80, 26);
                    tbVelocity_RMS.Size = new System.Drawing.Size(80, 26);
                    tbDis_P2P.Size = new System.Drawing.Size(80, 26);

                    label71.Visible = false;
                    label68.Visible = false;
                    label70.Visible = false;
                    label96.Visible = false;
                    label93.Visible = false;
                    label95.Visible = false;
                    tbAccY_RMS_ALM_MAX.Visible = false;
                    tbAccY_MAX_ALM_MAX.Visible = false;
                    tbAccY_P2P_ALM_MAX.Visible = false;
                    tbVelocityY_RMS_ALM_MAX.Visible = false;
                    tbDisY_P2P_ALM_MAX.Visible = false;
                    tbAccY_RMS.Size = new System.Drawing.Size(80, 26);
                    tbAccY_MAX.Size = new System.Drawing.Size(80, 26);
                    tbAccY_P2P.Size = new System.Drawing.Size(80, 26);
                    tbVelocityY_RMS.Size = new System.Drawing.Size(80, 26);
                    tbDisY_P2P.Size = new System.Drawing.Size(80, 26);

                    label73.Visible = false;
                    label72.Visible = false;
                    label74.Visible = false;
                    label97.Visible = false;
                    label98.Visible = false;
                    label99.Visible = false;
                    tbAccZ_RMS_ALM_MAX.Visible = false;
                    tbAccZ_MAX_ALM_MAX.Visible = false;
                    tbAccZ_P2P_ALM_MAX.Visible = false;
                    tbVelocityZ_RMS_ALM_MAX.Visible = false;
                    tbDisZ_P2P_ALM_MAX.Visible = false;
                    tbAccZ_RMS.Size = new System.Drawing.Size(80, 26);
                    tbAccZ_MAX.Size = new System.Drawing.Size(80, 26);
                    tbAccZ_P2P.Size = new System.Drawing.Size(80, 26);
                    tbVelocityZ_RMS.Size = new System.Drawing.Size(80, 26);
                    tbDisZ_P2P.Size = new System.Drawing.Size(80, 26);

                    pb_th_x.Visible = false;
                    lb_th_x.Visible = false;
                }
                else
                {
                    gB_Dis_X.Visible = true;
                    gB_Dis_Y.Visible = true;
                    gB_Dis_Z.Visible = true;
                    cbxParameterType.Items.Clear();
                    cbxParameterType.Items.Add("Acceleration");
                    cbxParameterType.Items.Add("Velocity");
                    cbxParameterType.Items.Add("Displacement");
                    
                }
            }
            else if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA")
            {
                gB_Dis_X.Visible = true;
                gB_Dis_Y.Visible = true;
                gB_Dis_Z.Visible = true;
                cbxParameterType.Items.Clear();
                cbxParameterType.Items.Add("Acceleration");
                cbxParameterType.Items.Add("Velocity");
                cbxParameterType.Items.Add("Displacement");
            }

            cbxSpectrumType.SelectedIndex = 1;
            cbxParameterType.SelectedIndex = 1;

            tabControlMain.Enabled = false;
        }

    }
}
