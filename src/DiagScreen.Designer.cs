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
                    goto end;
                }
                IsOpenCOM = true;
            }
            else
            {
                MessageBox.Show("Can't open COM" + System.Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                goto end;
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
                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (ushort)(DP.Timeout), (ushort)RxDatalen, ref wT);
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

        end:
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
                Magnitude[i] = Math.Sqrt(Math.Pow(Real[i], 2) + Math.Pow(Imag[i], 2));
            }
        }

        private void ConvertToMagnitudeDB(Double[] Magnitude, ref Double[] DB)
        {
            for (int i = 0; i < Magnitude.Length; i++)
            {
                DB[i] = 20 * Math.Log10(Magnitude[i]);
            }
        }

        private void Complex_Div(Double[] Ar, Double[] Ai, uint n, Double[] Br, Double[] Bi, ref Double[] Or, ref Double[] Oi)
        {
            Double BrSquare;
            for (uint i = 0; i < n; i++)
            {
                BrSquare = Math.Pow(Br[i], 2) + Math.Pow(Bi[i], 2);
                Or[i] = (Ar[i] * Br[i] + Ai[i] * Bi[i]) / BrSquare;
                Oi[i] = (Ai[i] * Br[i] - Ar[i] * Bi[i]) / BrSquare;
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageVibration = new System.Windows.Forms.TabPage();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.tabControlSub = new System.Windows.Forms.TabControl();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.tabPageSpectrum = new System.Windows.Forms.TabPage();
            this.tabPageRAWData = new System.Windows.Forms.TabPage();
            this.cbxParameterType = new System.Windows.Forms.ComboBox();
            this.groupBox_ParXaxis = new System.Windows.Forms.GroupBox();
            this.gB_Acc_X = new System.Windows.Forms.GroupBox();
            this.tbAcc_RMS = new System.Windows.Forms.TextBox();
            this.tbAcc_MAX = new System.Windows.Forms.TextBox();
            this.tbAcc_P2P = new System.Windows.Forms.TextBox();
            this.tbAcc_CF = new System.Windows.Forms.TextBox();
            this.tbAcc_RMS_ALM_MAX = new System.Windows.Forms.TextBox();
            this.tbAcc_MAX_ALM_MAX = new System.Windows.Forms.TextBox();
            this.tbAcc_P2P_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.gB_Vel_X = new System.Windows.Forms.GroupBox();
            this.tbVelocity_RMS = new System.Windows.Forms.TextBox();
            this.tbVelocity_RMS_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.gB_Dis_X = new System.Windows.Forms.GroupBox();
            this.tbDis_P2P = new System.Windows.Forms.TextBox();
            this.tbDis_P2P_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.plotX_Par = new Iocomp.Instrumentation.Plotting.Plot();
            this.pb_rms_x = new System.Windows.Forms.PictureBox();
            this.lb_rms_x = new System.Windows.Forms.Label();
            this.pb_max_x = new System.Windows.Forms.PictureBox();
            this.lb_max_x = new System.Windows.Forms.Label();
            this.pb_pp_x = new System.Windows.Forms.PictureBox();
            this.lb_pp_x = new System.Windows.Forms.Label();
            this.pb_th_x = new System.Windows.Forms.PictureBox();
            this.lb_th_x = new System.Windows.Forms.Label();
            this.groupBox_ParYaxis = new System.Windows.Forms.GroupBox();
            this.gB_Acc_Y = new System.Windows.Forms.GroupBox();
            this.tbAccY_RMS = new System.Windows.Forms.TextBox();
            this.tbAccY_MAX = new System.Windows.Forms.TextBox();
            this.tbAccY_P2P = new System.Windows.Forms.TextBox();
            this.tbAccY_CF = new System.Windows.Forms.TextBox();
            this.tbAccY_RMS_ALM_MAX = new System.Windows.Forms.TextBox();
            this.tbAccY_MAX_ALM_MAX = new System.Windows.Forms.TextBox();
            this.tbAccY_P2P_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.gB_Vel_Y = new System.Windows.Forms.GroupBox();
            this.tbVelocityY_RMS = new System.Windows.Forms.TextBox();
            this.tbVelocityY_RMS_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.gB_Dis_Y = new System.Windows.Forms.GroupBox();
            this.tbDisY_P2P = new System.Windows.Forms.TextBox();
            this.tbDisY_P2P_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.plotY_Par = new Iocomp.Instrumentation.Plotting.Plot();
            this.pb_rms_y = new System.Windows.Forms.PictureBox();
            this.lb_rms_y = new System.Windows.Forms.Label();
            this.pb_max_y = new System.Windows.Forms.PictureBox();
            this.lb_max_y = new System.Windows.Forms.Label();
            this.pb_pp_y = new System.Windows.Forms.PictureBox();
            this.lb_pp_y = new System.Windows.Forms.Label();
            this.pb_th_y = new System.Windows.Forms.PictureBox();
            this.lb_th_y = new System.Windows.Forms.Label();
            this.groupBox_ParZaxis = new System.Windows.Forms.GroupBox();
            this.gB_Acc_Z = new System.Windows.Forms.GroupBox();
            this.tbAccZ_RMS = new System.Windows.Forms.TextBox();
            this.tbAccZ_MAX = new System.Windows.Forms.TextBox();
            this.tbAccZ_P2P = new System.Windows.Forms.TextBox();
            this.tbAccZ_CF = new System.Windows.Forms.TextBox();
            this.tbAccZ_RMS_ALM_MAX = new System.Windows.Forms.TextBox();
            this.tbAccZ_MAX_ALM_MAX = new System.Windows.Forms.TextBox();
            this.tbAccZ_P2P_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.gB_Vel_Z = new System.Windows.Forms.GroupBox();
            this.tbVelocityZ_RMS = new System.Windows.Forms.TextBox();
            this.tbVelocityZ_RMS_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.gB_Dis_Z = new System.Windows.Forms.GroupBox();
            this.tbDisZ_P2P = new System.Windows.Forms.TextBox();
            this.tbDisZ_P2P_ALM_MAX = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.plotZ_Par = new Iocomp.Instrumentation.Plotting.Plot();
            this.pb_rms_z = new System.Windows.Forms.PictureBox();
            this.lb_rms_z = new System.Windows.Forms.Label();
            this.pb_max_z = new System.Windows.Forms.PictureBox();
            this.lb_max_z = new System.Windows.Forms.Label();
            this.pb_pp_z = new System.Windows.Forms.PictureBox();
            this.lb_pp_z = new System.Windows.Forms.Label();
            this.pb_th_z = new System.Windows.Forms.PictureBox();
            this.lb_th_z = new System.Windows.Forms.Label();
            this.cbxSpectrumType = new System.Windows.Forms.ComboBox();
            this.groupBox_SpectXaxis = new System.Windows.Forms.GroupBox();
            this.tbFreqX_1 = new System.Windows.Forms.TextBox();
            this.tbAmpX_1 = new System.Windows.Forms.TextBox();
            this.lbUnitX_1 = new System.Windows.Forms.Label();
            this.tbFreqX_2 = new System.Windows.Forms.TextBox();
            this.tbAmpX_2 = new System.Windows.Forms.TextBox();
            this.lbUnitX_2 = new System.Windows.Forms.Label();
            this.tbFreqX_3 = new System.Windows.Forms.TextBox();
            this.tbAmpX_3 = new System.Windows.Forms.TextBox();
            this.lbUnitX_3 = new System.Windows.Forms.Label();
            this.tbFreqX_4 = new System.Windows.Forms.TextBox();
            this.tbAmpX_4 = new System.Windows.Forms.TextBox();
            this.lbUnitX_4 = new System.Windows.Forms.Label();
            this.tbFreqX_5 = new System.Windows.Forms.TextBox();
            this.tbAmpX_5 = new System.Windows.Forms.TextBox();
            this.lbUnitX_5 = new System.Windows.Forms.Label();
            this.panelX = new System.Windows.Forms.Panel();
            this.plotX = new Iocomp.Instrumentation.Plotting.Plot();
            this.groupBox_SpectYaxis = new System.Windows.Forms.GroupBox();
            this.tbFreqY_1 = new System.Windows.Forms.TextBox();
            this.tbAmpY_1 = new System.Windows.Forms.TextBox();
            this.lbUnitY_1 = new System.Windows.Forms.Label();
            this.tbFreqY_2 = new System.Windows.Forms.TextBox();
            this.tbAmpY_2 = new System.Windows.Forms.TextBox();
            this.lbUnitY_2 = new System.Windows.Forms.Label();
            this.tbFreqY_3 = new System.Windows.Forms.TextBox();
            this.tbAmpY_3 = new System.Windows.Forms.TextBox();
            this.lbUnitY_3 = new System.Windows.Forms.Label();
            this.tbFreqY_4 = new System.Windows.Forms.TextBox();
            this.tbAmpY_4 = new System.Windows.Forms.TextBox();
            this.lbUnitY_4 = new System.Windows.Forms.Label();
            this.tbFreqY_5 = new System.Windows.Forms.TextBox();
            this.tbAmpY_5 = new System.Windows.Forms.TextBox();
            this.lbUnitY_5 = new System.Windows.Forms.Label();
            this.panelY = new System.Windows.Forms.Panel();
            this.plotY = new Iocomp.Instrumentation.Plotting.Plot();
            this.groupBox_SpectZaxis = new System.Windows.Forms.GroupBox();
            this.tbFreqZ_1 = new System.Windows.Forms.TextBox();
            this.tbAmpZ_1 = new System.Windows.Forms.TextBox();
            this.lbUnitZ_1 = new System.Windows.Forms.Label();
            this.tbFreqZ_2 = new System.Windows.Forms.TextBox();
            this.tbAmpZ_2 = new System.Windows.Forms.TextBox();
            this.lbUnitZ_2 = new System.Windows.Forms.Label();
            this.tbFreqZ_3 = new System.Windows.Forms.TextBox();
            this.tbAmpZ_3 = new System.Windows.Forms.TextBox();
            this.lbUnitZ_3 = new System.Windows.Forms.Label();
            this.tbFreqZ_4 = new System.Windows.Forms.TextBox();
            this.tbAmpZ_4 = new System.Windows.Forms.TextBox();
            this.lbUnitZ_4 = new System.Windows.Forms.Label();
            this.tbFreqZ_5 = new System.Windows.Forms.TextBox();
            this.tbAmpZ_5 = new System.Windows.Forms.TextBox();
            this.lbUnitZ_5 = new System.Windows.Forms.Label();
            this.panelZ = new System.Windows.Forms.Panel();
            this.plotZ = new Iocomp.Instrumentation.Plotting.Plot();
            this.btnGetRawdata = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.plot_X1 = new Iocomp.Instrumentation.Plotting.Plot();
            this.plot_X2 = new Iocomp.Instrumentation.Plotting.Plot();
            this.plot_Y1 = new Iocomp.Instrumentation.Plotting.Plot();
            this.plot_Y2 = new Iocomp.Instrumentation.Plotting.Plot();
            this.plot_Z1 = new Iocomp.Instrumentation.Plotting.Plot();
            this.plot_Z2 = new Iocomp.Instrumentation.Plotting.Plot();
            this.tabControlConfig = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageVibMonitoring = new System.Windows.Forms.TabPage();
            this.UpDownSetAddress = new System.Windows.Forms.NumericUpDown();
            this.cbxSetBaudrate = new System.Windows.Forms.ComboBox();
            this.cbxSetFormat = new System.Windows.Forms.ComboBox();
            this.gb_Samplerate = new System.Windows.Forms.GroupBox();
            this.cbxSetSampleRate = new System.Windows.Forms.ComboBox();
            this.cbxFilter71x_L = new System.Windows.Forms.ComboBox();
            this.lb_Highpass = new System.Windows.Forms.Label();
            this.UpDownFilter71x_H = new System.Windows.Forms.NumericUpDown();
            this.UpDownFilter701_L = new System.Windows.Forms.NumericUpDown();
            this.UpDownFilter701_H = new System.Windows.Forms.NumericUpDown();
            this.gb_accelerometer = new System.Windows.Forms.GroupBox();
            this.UpDownSetAccSensitivity = new System.Windows.Forms.NumericUpDown();
            this.gb_Currentoutput = new System.Windows.Forms.GroupBox();
            this.cbxSetAOrange = new System.Windows.Forms.ComboBox();
            this.UpDownSetConverFactor = new System.Windows.Forms.NumericUpDown();
            this.btnSetConfig = new System.Windows.Forms.Button();
            this.btnSetBandwidth = new System.Windows.Forms.Button();
            this.UpDownFaultTolerance = new System.Windows.Forms.NumericUpDown();
            this.gb_MonitorPar_X = new System.Windows.Forms.GroupBox();
            this.cbxSetMonitorType_X = new System.Windows.Forms.ComboBox();
            this.UpDownMonitorTH_X = new System.Windows.Forms.NumericUpDown();
            this.lb_th_unit_x = new System.Windows.Forms.Label();
            this.gb_MonitorAlm_X = new System.Windows.Forms.GroupBox();
            this.tbALM_Status_X = new System.Windows.Forms.TextBox();
            this.tbALM_MaxValue_X = new System.Windows.Forms.TextBox();
            this.gb_MonitorPar_Y = new System.Windows.Forms.GroupBox();
            this.cbxSetMonitorType_Y = new System.Windows.Forms.ComboBox();
            this.UpDownMonitorTH_Y = new System.Windows.Forms.NumericUpDown();
            this.lb_th_unit_y = new System.Windows.Forms.Label();
            this.gb_MonitorAlm_Y = new System.Windows.Forms.GroupBox();
            this.tbALM_Status_Y = new System.Windows.Forms.TextBox();
            this.tbALM_MaxValue_Y = new System.Windows.Forms.TextBox();
            this.gb_MonitorPar_Z = new System.Windows.Forms.GroupBox();
            this.cbxSetMonitorType_Z = new System.Windows.Forms.ComboBox();
            this.UpDownMonitorTH_Z = new System.Windows.Forms.NumericUpDown();
            this.lb_th_unit_z = new System.Windows.Forms.Label();
            this.gb_MonitorAlm_Z = new System.Windows.Forms.GroupBox();
            this.tbALM_Status_Z = new System.Windows.Forms.TextBox();
            this.tbALM_MaxValue_Z = new System.Windows.Forms.TextBox();
            this.btnSetConfigVIBMonitor = new System.Windows.Forms.Button();
            this.btnClearAlarm = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerVIBParReqCmd = new System.Windows.Forms.Timer(this.components);
            this.timerVIBFFTReqCmd = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSetAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFilter71x_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFilter701_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFilter701_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSetAccSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSetConverFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFaultTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMonitorTH_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMonitorTH_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMonitorTH_Z)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPageVibration.SuspendLayout();
            this.tabPageConfig.SuspendLayout();
            this.tabControlSub.SuspendLayout();
            this.tabPageParameters.SuspendLayout();
            this.tabPageSpectrum.SuspendLayout();
            this.tabPageRAWData.SuspendLayout();
            this.groupBox_ParXaxis.SuspendLayout();
            this.gB_Acc_X.SuspendLayout();
            this.gB_Vel_X.SuspendLayout();
            this.gB_Dis_X.SuspendLayout();
            this.groupBox_ParYaxis.SuspendLayout();
            this.gB_Acc_Y.SuspendLayout();
            this.gB_Vel_Y.SuspendLayout();
            this.gB_Dis_Y.SuspendLayout();
            this.groupBox_ParZaxis.SuspendLayout();
            this.gB_Acc_Z.SuspendLayout();
            this.gB_Vel_Z.SuspendLayout();
            this.gB_Dis_Z.SuspendLayout();
            this.groupBox_SpectXaxis.SuspendLayout();
            this.panelX.SuspendLayout();
            this.groupBox_SpectYaxis.SuspendLayout();
            this.panelY.SuspendLayout();
            this.groupBox_SpectZaxis.SuspendLayout();
            this.panelZ.SuspendLayout();
            this.tabControlConfig.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageVibMonitoring.SuspendLayout();
            this.gb_Samplerate.SuspendLayout();
            this.gb_accelerometer.SuspendLayout();
            this.gb_Currentoutput.SuspendLayout();
            this.gb_MonitorPar_X.SuspendLayout();
            this.gb_MonitorAlm_X.SuspendLayout();
            this.gb_MonitorPar_Y.SuspendLayout();
            this.gb_MonitorAlm_Y.SuspendLayout();
            this.gb_MonitorPar_Z.SuspendLayout();
            this.gb_MonitorAlm_Z.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageVibration);
            this.tabControlMain.Controls.Add(this.tabPageConfig);
            this.tabControlMain.Location = new System.Drawing.Point(8, 8);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Size = new System.Drawing.Size(984, 690);
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageVibration
            // 
            this.tabPageVibration.Controls.Add(this.tabControlSub);
            this.tabPageVibration.Location = new System.Drawing.Point(4, 25);
            this.tabPageVibration.Name = "tabPageVibration";
            this.tabPageVibration.Size = new System.Drawing.Size(976, 661);
            this.tabPageVibration.TabIndex = 0;
            this.tabPageVibration.Text = "Vibration";
            this.tabPageVibration.UseVisualStyleBackColor = true;
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.tabControlConfig);
            this.tabPageConfig.Location = new System.Drawing.Point(4, 25);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Size = new System.Drawing.Size(976, 661);
            this.tabPageConfig.TabIndex = 1;
            this.tabPageConfig.Text = "Configuration";
            this.tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // tabControlSub
            // 
            this.tabControlSub.Controls.Add(this.tabPageParameters);
            this.tabControlSub.Controls.Add(this.tabPageSpectrum);
            this.tabControlSub.Controls.Add(this.tabPageRAWData);
            this.tabControlSub.Location = new System.Drawing.Point(3, 3);
            this.tabControlSub.Name = "tabControlSub";
            this.tabControlSub.Size = new System.Drawing.Size(968, 654);
            this.tabControlSub.SelectedIndex = 0;
            this.tabControlSub.TabIndex = 0;
            this.tabControlSub.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlSub_Selected);
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.Controls.Add(this.cbxParameterType);
            this.tabPageParameters.Controls.Add(this.groupBox_ParXaxis);
            this.tabPageParameters.Controls.Add(this.groupBox_ParYaxis);
            this.tabPageParameters.Controls.Add(this.groupBox_ParZaxis);
            this.tabPageParameters.Location = new System.Drawing.Point(4, 25);
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.Size = new System.Drawing.Size(960, 625);
            this.tabPageParameters.TabIndex = 0;
            this.tabPageParameters.Text = "Parameters";
            this.tabPageParameters.UseVisualStyleBackColor = true;
            // 
            // tabPageSpectrum
            // 
            this.tabPageSpectrum.Controls.Add(this.cbxSpectrumType);
            this.tabPageSpectrum.Controls.Add(this.groupBox_SpectXaxis);
            this.tabPageSpectrum.Controls.Add(this.panelX);
            this.tabPageSpectrum.Controls.Add(this.groupBox_SpectYaxis);
            this.tabPageSpectrum.Controls.Add(this.panelY);
            this.tabPageSpectrum.Controls.Add(this.groupBox_SpectZaxis);
            this.tabPageSpectrum.Controls.Add(this.panelZ);
            this.tabPageSpectrum.Location = new System.Drawing.Point(4, 25);
            this.tabPageSpectrum.Name = "tabPageSpectrum";
            this.tabPageSpectrum.Size = new System.Drawing.Size(960, 625);
            this.tabPageSpectrum.TabIndex = 1;
            this.tabPageSpectrum.Text = "Spectrum";
            this.tabPageSpectrum.UseVisualStyleBackColor = true;
            // 
            // tabPageRAWData
            // 
            this.tabPageRAWData.Controls.Add(this.btnGetRawdata);
            this.tabPageRAWData.Controls.Add(this.btnOpenFile);
            this.tabPageRAWData.Controls.Add(this.button2);
            this.tabPageRAWData.Controls.Add(this.plot_X1);
            this.tabPageRAWData.Controls.Add(this.plot_X2);
            this.tabPageRAWData.Controls.Add(this.plot_Y1);
            this.tabPageRAWData.Controls.Add(this.plot_Y2);
            this.tabPageRAWData.Controls.Add(this.plot_Z1);
            this.tabPageRAWData.Controls.Add(this.plot_Z2);
            this.tabPageRAWData.Location = new System.Drawing.Point(4, 25);
            this.tabPageRAWData.Name = "tabPageRAWData";
            this.tabPageRAWData.Size = new System.Drawing.Size(960, 625);
            this.tabPageRAWData.TabIndex = 2;
            this.tabPageRAWData.Text = "Raw Data";
            this.tabPageRAWData.UseVisualStyleBackColor = true;
            // 
            // cbxParameterType
            // 
            this.cbxParameterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParameterType.FormattingEnabled = true;
            this.cbxParameterType.Location = new System.Drawing.Point(10, 6);
            this.cbxParameterType.Name = "cbxParameterType";
            this.cbxParameterType.Size = new System.Drawing.Size(150, 24);
            this.cbxParameterType.TabIndex = 0;
            this.cbxParameterType.SelectedIndexChanged += new System.EventHandler(this.cbxParameterType_SelectedIndexChanged);
            // 
            // groupBox_ParXaxis
            // 
            this.groupBox_ParXaxis.Controls.Add(this.gB_Acc_X);
            this.groupBox_ParXaxis.Controls.Add(this.gB_Vel_X);
            this.groupBox_ParXaxis.Controls.Add(this.gB_Dis_X);
            this.groupBox_ParXaxis.Controls.Add(this.plotX_Par);
            this.groupBox_ParXaxis.Controls.Add(this.pb_rms_x);
            this.groupBox_ParXaxis.Controls.Add(this.lb_rms_x);
            this.groupBox_ParXaxis.Controls.Add(this.pb_max_x);
            this.groupBox_ParXaxis.Controls.Add(this.lb_max_x);
            this.groupBox_ParXaxis.Controls.Add(this.pb_pp_x);
            this.groupBox_ParXaxis.Controls.Add(this.lb_pp_x);
            this.groupBox_ParXaxis.Controls.Add(this.pb_th_x);
            this.groupBox_ParXaxis.Controls.Add(this.lb_th_x);
            this.groupBox_ParXaxis.Location = new System.Drawing.Point(5, 36);
            this.groupBox_ParXaxis.Name = "groupBox_ParXaxis";
            this.groupBox_ParXaxis.Size = new System.Drawing.Size(950, 192);
            this.groupBox_ParXaxis.TabIndex = 1;
            this.groupBox_ParXaxis.TabStop = false;
            this.groupBox_ParXaxis.Text = "X axis";
            // 
            // gB_Acc_X
            // 
            this.gB_Acc_X.Controls.Add(this.tbAcc_RMS);
            this.gB_Acc_X.Controls.Add(this.tbAcc_MAX);
            this.gB_Acc_X.Controls.Add(this.tbAcc_P2P);
            this.gB_Acc_X.Controls.Add(this.tbAcc_CF);
            this.gB_Acc_X.Controls.Add(this.tbAcc_RMS_ALM_MAX);
            this.gB_Acc_X.Controls.Add(this.tbAcc_MAX_ALM_MAX);
            this.gB_Acc_X.Controls.Add(this.tbAcc_P2P_ALM_MAX);
            this.gB_Acc_X.Controls.Add(this.label30);
            this.gB_Acc_X.Controls.Add(this.label82);
            this.gB_Acc_X.Location = new System.Drawing.Point(10, 20);
            this.gB_Acc_X.Name = "gB_Acc_X";
            this.gB_Acc_X.Size = new System.Drawing.Size(355, 110);
            this.gB_Acc_X.TabIndex = 0;
            this.gB_Acc_X.TabStop = false;
            this.gB_Acc_X.Text = "Acceleration RMS / MAX / P-P / CF (mg)";
            // 
            // tbAcc_RMS
            // 
            this.tbAcc_RMS.ReadOnly = true;
            this.tbAcc_RMS.Location = new System.Drawing.Point(10, 22);
            this.tbAcc_RMS.Name = "tbAcc_RMS";
            this.tbAcc_RMS.Size = new System.Drawing.Size(70, 22);
            this.tbAcc_RMS.TabIndex = 0;
            // 
            // tbAcc_MAX
            // 
            this.tbAcc_MAX.ReadOnly = true;
            this.tbAcc_MAX.Location = new System.Drawing.Point(95, 22);
            this.tbAcc_MAX.Name = "tbAcc_MAX";
            this.tbAcc_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAcc_MAX.TabIndex = 1;
            // 
            // tbAcc_P2P
            // 
            this.tbAcc_P2P.ReadOnly = true;
            this.tbAcc_P2P.Location = new System.Drawing.Point(180, 22);
            this.tbAcc_P2P.Name = "tbAcc_P2P";
            this.tbAcc_P2P.Size = new System.Drawing.Size(70, 22);
            this.tbAcc_P2P.TabIndex = 2;
            // 
            // tbAcc_CF
            // 
            this.tbAcc_CF.ReadOnly = true;
            this.tbAcc_CF.Location = new System.Drawing.Point(265, 22);
            this.tbAcc_CF.Name = "tbAcc_CF";
            this.tbAcc_CF.Size = new System.Drawing.Size(70, 22);
            this.tbAcc_CF.TabIndex = 3;
            // 
            // tbAcc_RMS_ALM_MAX
            // 
            this.tbAcc_RMS_ALM_MAX.ReadOnly = true;
            this.tbAcc_RMS_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbAcc_RMS_ALM_MAX.Name = "tbAcc_RMS_ALM_MAX";
            this.tbAcc_RMS_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAcc_RMS_ALM_MAX.TabIndex = 4;
            // 
            // tbAcc_MAX_ALM_MAX
            // 
            this.tbAcc_MAX_ALM_MAX.ReadOnly = true;
            this.tbAcc_MAX_ALM_MAX.Location = new System.Drawing.Point(95, 52);
            this.tbAcc_MAX_ALM_MAX.Name = "tbAcc_MAX_ALM_MAX";
            this.tbAcc_MAX_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAcc_MAX_ALM_MAX.TabIndex = 5;
            // 
            // tbAcc_P2P_ALM_MAX
            // 
            this.tbAcc_P2P_ALM_MAX.ReadOnly = true;
            this.tbAcc_P2P_ALM_MAX.Location = new System.Drawing.Point(180, 52);
            this.tbAcc_P2P_ALM_MAX.Name = "tbAcc_P2P_ALM_MAX";
            this.tbAcc_P2P_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAcc_P2P_ALM_MAX.TabIndex = 6;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 82);
            this.label30.Name = "label30";
            this.label30.TabIndex = 7;
            this.label30.Text = "Alarm";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(90, 82);
            this.label82.Name = "label82";
            this.label82.TabIndex = 8;
            this.label82.Text = "mg";
            // 
            // gB_Vel_X
            // 
            this.gB_Vel_X.Controls.Add(this.tbVelocity_RMS);
            this.gB_Vel_X.Controls.Add(this.tbVelocity_RMS_ALM_MAX);
            this.gB_Vel_X.Controls.Add(this.label66);
            this.gB_Vel_X.Controls.Add(this.label83);
            this.gB_Vel_X.Location = new System.Drawing.Point(370, 20);
            this.gB_Vel_X.Name = "gB_Vel_X";
            this.gB_Vel_X.Size = new System.Drawing.Size(100, 110);
            this.gB_Vel_X.TabIndex = 1;
            this.gB_Vel_X.TabStop = false;
            this.gB_Vel_X.Text = "Velocity RMS";
            // 
            // tbVelocity_RMS
            // 
            this.tbVelocity_RMS.ReadOnly = true;
            this.tbVelocity_RMS.Location = new System.Drawing.Point(10, 22);
            this.tbVelocity_RMS.Name = "tbVelocity_RMS";
            this.tbVelocity_RMS.Size = new System.Drawing.Size(80, 22);
            this.tbVelocity_RMS.TabIndex = 0;
            // 
            // tbVelocity_RMS_ALM_MAX
            // 
            this.tbVelocity_RMS_ALM_MAX.ReadOnly = true;
            this.tbVelocity_RMS_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbVelocity_RMS_ALM_MAX.Name = "tbVelocity_RMS_ALM_MAX";
            this.tbVelocity_RMS_ALM_MAX.Size = new System.Drawing.Size(80, 22);
            this.tbVelocity_RMS_ALM_MAX.TabIndex = 1;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(10, 82);
            this.label66.Name = "label66";
            this.label66.TabIndex = 2;
            this.label66.Text = "Alarm";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(55, 82);
            this.label83.Name = "label83";
            this.label83.TabIndex = 3;
            this.label83.Text = "μm/s";
            // 
            // gB_Dis_X
            // 
            this.gB_Dis_X.Controls.Add(this.tbDis_P2P);
            this.gB_Dis_X.Controls.Add(this.tbDis_P2P_ALM_MAX);
            this.gB_Dis_X.Controls.Add(this.label67);
            this.gB_Dis_X.Controls.Add(this.label92);
            this.gB_Dis_X.Location = new System.Drawing.Point(475, 20);
            this.gB_Dis_X.Name = "gB_Dis_X";
            this.gB_Dis_X.Size = new System.Drawing.Size(100, 110);
            this.gB_Dis_X.TabIndex = 2;
            this.gB_Dis_X.TabStop = false;
            this.gB_Dis_X.Text = "Displ. P-P";
            // 
            // tbDis_P2P
            // 
            this.tbDis_P2P.ReadOnly = true;
            this.tbDis_P2P.Location = new System.Drawing.Point(10, 22);
            this.tbDis_P2P.Name = "tbDis_P2P";
            this.tbDis_P2P.Size = new System.Drawing.Size(80, 22);
            this.tbDis_P2P.TabIndex = 0;
            // 
            // tbDis_P2P_ALM_MAX
            // 
            this.tbDis_P2P_ALM_MAX.ReadOnly = true;
            this.tbDis_P2P_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbDis_P2P_ALM_MAX.Name = "tbDis_P2P_ALM_MAX";
            this.tbDis_P2P_ALM_MAX.Size = new System.Drawing.Size(80, 22);
            this.tbDis_P2P_ALM_MAX.TabIndex = 1;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(10, 82);
            this.label67.Name = "label67";
            this.label67.TabIndex = 2;
            this.label67.Text = "Alarm";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(55, 82);
            this.label92.Name = "label92";
            this.label92.TabIndex = 3;
            this.label92.Text = "μm";
            // 
            // plotX_Par
            // 
            this.plotX_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("RMS", System.Drawing.Color.Blue, false));
            this.plotX_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("MAX", System.Drawing.Color.Green, false));
            this.plotX_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("P-P", System.Drawing.Color.DarkOrange, false));
            this.plotX_Par.Limits.LineY.Add(new Iocomp.Instrumentation.Plotting.PlotLimitLineY(System.Drawing.Color.Red));
            this.plotX_Par.Location = new System.Drawing.Point(585, 15);
            this.plotX_Par.Name = "plotX_Par";
            this.plotX_Par.Size = new System.Drawing.Size(355, 150);
            this.plotX_Par.TabIndex = 3;
            // 
            // pb_rms_x
            // 
            this.pb_rms_x.BackColor = System.Drawing.Color.Blue;
            this.pb_rms_x.Location = new System.Drawing.Point(585, 172);
            this.pb_rms_x.Name = "pb_rms_x";
            this.pb_rms_x.Size = new System.Drawing.Size(12, 12);
            this.pb_rms_x.TabIndex = 4;
            this.pb_rms_x.TabStop = false;
            // 
            // lb_rms_x
            // 
            this.lb_rms_x.AutoSize = true;
            this.lb_rms_x.Location = new System.Drawing.Point(600, 170);
            this.lb_rms_x.Name = "lb_rms_x";
            this.lb_rms_x.TabIndex = 5;
            this.lb_rms_x.Text = "RMS";
            // 
            // pb_max_x
            // 
            this.pb_max_x.BackColor = System.Drawing.Color.Green;
            this.pb_max_x.Location = new System.Drawing.Point(655, 172);
            this.pb_max_x.Name = "pb_max_x";
            this.pb_max_x.Size = new System.Drawing.Size(12, 12);
            this.pb_max_x.TabIndex = 6;
            this.pb_max_x.TabStop = false;
            // 
            // lb_max_x
            // 
            this.lb_max_x.AutoSize = true;
            this.lb_max_x.Location = new System.Drawing.Point(670, 170);
            this.lb_max_x.Name = "lb_max_x";
            this.lb_max_x.TabIndex = 7;
            this.lb_max_x.Text = "MAX";
            // 
            // pb_pp_x
            // 
            this.pb_pp_x.BackColor = System.Drawing.Color.DarkOrange;
            this.pb_pp_x.Location = new System.Drawing.Point(725, 172);
            this.pb_pp_x.Name = "pb_pp_x";
            this.pb_pp_x.Size = new System.Drawing.Size(12, 12);
            this.pb_pp_x.TabIndex = 8;
            this.pb_pp_x.TabStop = false;
            // 
            // lb_pp_x
            // 
            this.lb_pp_x.AutoSize = true;
            this.lb_pp_x.Location = new System.Drawing.Point(740, 170);
            this.lb_pp_x.Name = "lb_pp_x";
            this.lb_pp_x.TabIndex = 9;
            this.lb_pp_x.Text = "P-P";
            // 
            // pb_th_x
            // 
            this.pb_th_x.BackColor = System.Drawing.Color.Red;
            this.pb_th_x.Location = new System.Drawing.Point(795, 172);
            this.pb_th_x.Name = "pb_th_x";
            this.pb_th_x.Size = new System.Drawing.Size(12, 12);
            this.pb_th_x.TabIndex = 10;
            this.pb_th_x.TabStop = false;
            // 
            // lb_th_x
            // 
            this.lb_th_x.AutoSize = true;
            this.lb_th_x.Location = new System.Drawing.Point(810, 170);
            this.lb_th_x.Name = "lb_th_x";
            this.lb_th_x.TabIndex = 11;
            this.lb_th_x.Text = "TH";
            // 
            // groupBox_ParYaxis
            // 
            this.groupBox_ParYaxis.Controls.Add(this.gB_Acc_Y);
            this.groupBox_ParYaxis.Controls.Add(this.gB_Vel_Y);
            this.groupBox_ParYaxis.Controls.Add(this.gB_Dis_Y);
            this.groupBox_ParYaxis.Controls.Add(this.plotY_Par);
            this.groupBox_ParYaxis.Controls.Add(this.pb_rms_y);
            this.groupBox_ParYaxis.Controls.Add(this.lb_rms_y);
            this.groupBox_ParYaxis.Controls.Add(this.pb_max_y);
            this.groupBox_ParYaxis.Controls.Add(this.lb_max_y);
            this.groupBox_ParYaxis.Controls.Add(this.pb_pp_y);
            this.groupBox_ParYaxis.Controls.Add(this.lb_pp_y);
            this.groupBox_ParYaxis.Controls.Add(this.pb_th_y);
            this.groupBox_ParYaxis.Controls.Add(this.lb_th_y);
            this.groupBox_ParYaxis.Location = new System.Drawing.Point(5, 232);
            this.groupBox_ParYaxis.Name = "groupBox_ParYaxis";
            this.groupBox_ParYaxis.Size = new System.Drawing.Size(950, 192);
            this.groupBox_ParYaxis.TabIndex = 2;
            this.groupBox_ParYaxis.TabStop = false;
            this.groupBox_ParYaxis.Text = "Y axis";
            // 
            // gB_Acc_Y
            // 
            this.gB_Acc_Y.Controls.Add(this.tbAccY_RMS);
            this.gB_Acc_Y.Controls.Add(this.tbAccY_MAX);
            this.gB_Acc_Y.Controls.Add(this.tbAccY_P2P);
            this.gB_Acc_Y.Controls.Add(this.tbAccY_CF);
            this.gB_Acc_Y.Controls.Add(this.tbAccY_RMS_ALM_MAX);
            this.gB_Acc_Y.Controls.Add(this.tbAccY_MAX_ALM_MAX);
            this.gB_Acc_Y.Controls.Add(this.tbAccY_P2P_ALM_MAX);
            this.gB_Acc_Y.Controls.Add(this.label68);
            this.gB_Acc_Y.Controls.Add(this.label93);
            this.gB_Acc_Y.Location = new System.Drawing.Point(10, 20);
            this.gB_Acc_Y.Name = "gB_Acc_Y";
            this.gB_Acc_Y.Size = new System.Drawing.Size(355, 110);
            this.gB_Acc_Y.TabIndex = 0;
            this.gB_Acc_Y.TabStop = false;
            this.gB_Acc_Y.Text = "Acceleration RMS / MAX / P-P / CF (mg)";
            // 
            // tbAccY_RMS
            // 
            this.tbAccY_RMS.ReadOnly = true;
            this.tbAccY_RMS.Location = new System.Drawing.Point(10, 22);
            this.tbAccY_RMS.Name = "tbAccY_RMS";
            this.tbAccY_RMS.Size = new System.Drawing.Size(70, 22);
            this.tbAccY_RMS.TabIndex = 0;
            // 
            // tbAccY_MAX
            // 
            this.tbAccY_MAX.ReadOnly = true;
            this.tbAccY_MAX.Location = new System.Drawing.Point(95, 22);
            this.tbAccY_MAX.Name = "tbAccY_MAX";
            this.tbAccY_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccY_MAX.TabIndex = 1;
            // 
            // tbAccY_P2P
            // 
            this.tbAccY_P2P.ReadOnly = true;
            this.tbAccY_P2P.Location = new System.Drawing.Point(180, 22);
            this.tbAccY_P2P.Name = "tbAccY_P2P";
            this.tbAccY_P2P.Size = new System.Drawing.Size(70, 22);
            this.tbAccY_P2P.TabIndex = 2;
            // 
            // tbAccY_CF
            // 
            this.tbAccY_CF.ReadOnly = true;
            this.tbAccY_CF.Location = new System.Drawing.Point(265, 22);
            this.tbAccY_CF.Name = "tbAccY_CF";
            this.tbAccY_CF.Size = new System.Drawing.Size(70, 22);
            this.tbAccY_CF.TabIndex = 3;
            // 
            // tbAccY_RMS_ALM_MAX
            // 
            this.tbAccY_RMS_ALM_MAX.ReadOnly = true;
            this.tbAccY_RMS_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbAccY_RMS_ALM_MAX.Name = "tbAccY_RMS_ALM_MAX";
            this.tbAccY_RMS_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccY_RMS_ALM_MAX.TabIndex = 4;
            // 
            // tbAccY_MAX_ALM_MAX
            // 
            this.tbAccY_MAX_ALM_MAX.ReadOnly = true;
            this.tbAccY_MAX_ALM_MAX.Location = new System.Drawing.Point(95, 52);
            this.tbAccY_MAX_ALM_MAX.Name = "tbAccY_MAX_ALM_MAX";
            this.tbAccY_MAX_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccY_MAX_ALM_MAX.TabIndex = 5;
            // 
            // tbAccY_P2P_ALM_MAX
            // 
            this.tbAccY_P2P_ALM_MAX.ReadOnly = true;
            this.tbAccY_P2P_ALM_MAX.Location = new System.Drawing.Point(180, 52);
            this.tbAccY_P2P_ALM_MAX.Name = "tbAccY_P2P_ALM_MAX";
            this.tbAccY_P2P_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccY_P2P_ALM_MAX.TabIndex = 6;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(10, 82);
            this.label68.Name = "label68";
            this.label68.TabIndex = 7;
            this.label68.Text = "Alarm";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(90, 82);
            this.label93.Name = "label93";
            this.label93.TabIndex = 8;
            this.label93.Text = "mg";
            // 
            // gB_Vel_Y
            // 
            this.gB_Vel_Y.Controls.Add(this.tbVelocityY_RMS);
            this.gB_Vel_Y.Controls.Add(this.tbVelocityY_RMS_ALM_MAX);
            this.gB_Vel_Y.Controls.Add(this.label70);
            this.gB_Vel_Y.Controls.Add(this.label95);
            this.gB_Vel_Y.Location = new System.Drawing.Point(370, 20);
            this.gB_Vel_Y.Name = "gB_Vel_Y";
            this.gB_Vel_Y.Size = new System.Drawing.Size(100, 110);
            this.gB_Vel_Y.TabIndex = 1;
            this.gB_Vel_Y.TabStop = false;
            this.gB_Vel_Y.Text = "Velocity RMS";
            // 
            // tbVelocityY_RMS
            // 
            this.tbVelocityY_RMS.ReadOnly = true;
            this.tbVelocityY_RMS.Location = new System.Drawing.Point(10, 22);
            this.tbVelocityY_RMS.Name = "tbVelocityY_RMS";
            this.tbVelocityY_RMS.Size = new System.Drawing.Size(80, 22);
            this.tbVelocityY_RMS.TabIndex = 0;
            // 
            // tbVelocityY_RMS_ALM_MAX
            // 
            this.tbVelocityY_RMS_ALM_MAX.ReadOnly = true;
            this.tbVelocityY_RMS_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbVelocityY_RMS_ALM_MAX.Name = "tbVelocityY_RMS_ALM_MAX";
            this.tbVelocityY_RMS_ALM_MAX.Size = new System.Drawing.Size(80, 22);
            this.tbVelocityY_RMS_ALM_MAX.TabIndex = 1;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(10, 82);
            this.label70.Name = "label70";
            this.label70.TabIndex = 2;
            this.label70.Text = "Alarm";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(55, 82);
            this.label95.Name = "label95";
            this.label95.TabIndex = 3;
            this.label95.Text = "μm/s";
            // 
            // gB_Dis_Y
            // 
            this.gB_Dis_Y.Controls.Add(this.tbDisY_P2P);
            this.gB_Dis_Y.Controls.Add(this.tbDisY_P2P_ALM_MAX);
            this.gB_Dis_Y.Controls.Add(this.label71);
            this.gB_Dis_Y.Controls.Add(this.label96);
            this.gB_Dis_Y.Location = new System.Drawing.Point(475, 20);
            this.gB_Dis_Y.Name = "gB_Dis_Y";
            this.gB_Dis_Y.Size = new System.Drawing.Size(100, 110);
            this.gB_Dis_Y.TabIndex = 2;
            this.gB_Dis_Y.TabStop = false;
            this.gB_Dis_Y.Text = "Displ. P-P";
            // 
            // tbDisY_P2P
            // 
            this.tbDisY_P2P.ReadOnly = true;
            this.tbDisY_P2P.Location = new System.Drawing.Point(10, 22);
            this.tbDisY_P2P.Name = "tbDisY_P2P";
            this.tbDisY_P2P.Size = new System.Drawing.Size(80, 22);
            this.tbDisY_P2P.TabIndex = 0;
            // 
            // tbDisY_P2P_ALM_MAX
            // 
            this.tbDisY_P2P_ALM_MAX.ReadOnly = true;
            this.tbDisY_P2P_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbDisY_P2P_ALM_MAX.Name = "tbDisY_P2P_ALM_MAX";
            this.tbDisY_P2P_ALM_MAX.Size = new System.Drawing.Size(80, 22);
            this.tbDisY_P2P_ALM_MAX.TabIndex = 1;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 82);
            this.label71.Name = "label71";
            this.label71.TabIndex = 2;
            this.label71.Text = "Alarm";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(55, 82);
            this.label96.Name = "label96";
            this.label96.TabIndex = 3;
            this.label96.Text = "μm";
            // 
            // plotY_Par
            // 
            this.plotY_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("RMS", System.Drawing.Color.Blue, false));
            this.plotY_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("MAX", System.Drawing.Color.Green, false));
            this.plotY_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("P-P", System.Drawing.Color.DarkOrange, false));
            this.plotY_Par.Limits.LineY.Add(new Iocomp.Instrumentation.Plotting.PlotLimitLineY(System.Drawing.Color.Red));
            this.plotY_Par.Location = new System.Drawing.Point(585, 15);
            this.plotY_Par.Name = "plotY_Par";
            this.plotY_Par.Size = new System.Drawing.Size(355, 150);
            this.plotY_Par.TabIndex = 3;
            // 
            // pb_rms_y
            // 
            this.pb_rms_y.BackColor = System.Drawing.Color.Blue;
            this.pb_rms_y.Location = new System.Drawing.Point(585, 172);
            this.pb_rms_y.Name = "pb_rms_y";
            this.pb_rms_y.Size = new System.Drawing.Size(12, 12);
            this.pb_rms_y.TabIndex = 4;
            this.pb_rms_y.TabStop = false;
            // 
            // lb_rms_y
            // 
            this.lb_rms_y.AutoSize = true;
            this.lb_rms_y.Location = new System.Drawing.Point(600, 170);
            this.lb_rms_y.Name = "lb_rms_y";
            this.lb_rms_y.TabIndex = 5;
            this.lb_rms_y.Text = "RMS";
            // 
            // pb_max_y
            // 
            this.pb_max_y.BackColor = System.Drawing.Color.Green;
            this.pb_max_y.Location = new System.Drawing.Point(655, 172);
            this.pb_max_y.Name = "pb_max_y";
            this.pb_max_y.Size = new System.Drawing.Size(12, 12);
            this.pb_max_y.TabIndex = 6;
            this.pb_max_y.TabStop = false;
            // 
            // lb_max_y
            // 
            this.lb_max_y.AutoSize = true;
            this.lb_max_y.Location = new System.Drawing.Point(670, 170);
            this.lb_max_y.Name = "lb_max_y";
            this.lb_max_y.TabIndex = 7;
            this.lb_max_y.Text = "MAX";
            // 
            // pb_pp_y
            // 
            this.pb_pp_y.BackColor = System.Drawing.Color.DarkOrange;
            this.pb_pp_y.Location = new System.Drawing.Point(725, 172);
            this.pb_pp_y.Name = "pb_pp_y";
            this.pb_pp_y.Size = new System.Drawing.Size(12, 12);
            this.pb_pp_y.TabIndex = 8;
            this.pb_pp_y.TabStop = false;
            // 
            // lb_pp_y
            // 
            this.lb_pp_y.AutoSize = true;
            this.lb_pp_y.Location = new System.Drawing.Point(740, 170);
            this.lb_pp_y.Name = "lb_pp_y";
            this.lb_pp_y.TabIndex = 9;
            this.lb_pp_y.Text = "P-P";
            // 
            // pb_th_y
            // 
            this.pb_th_y.BackColor = System.Drawing.Color.Red;
            this.pb_th_y.Location = new System.Drawing.Point(795, 172);
            this.pb_th_y.Name = "pb_th_y";
            this.pb_th_y.Size = new System.Drawing.Size(12, 12);
            this.pb_th_y.TabIndex = 10;
            this.pb_th_y.TabStop = false;
            // 
            // lb_th_y
            // 
            this.lb_th_y.AutoSize = true;
            this.lb_th_y.Location = new System.Drawing.Point(810, 170);
            this.lb_th_y.Name = "lb_th_y";
            this.lb_th_y.TabIndex = 11;
            this.lb_th_y.Text = "TH";
            // 
            // groupBox_ParZaxis
            // 
            this.groupBox_ParZaxis.Controls.Add(this.gB_Acc_Z);
            this.groupBox_ParZaxis.Controls.Add(this.gB_Vel_Z);
            this.groupBox_ParZaxis.Controls.Add(this.gB_Dis_Z);
            this.groupBox_ParZaxis.Controls.Add(this.plotZ_Par);
            this.groupBox_ParZaxis.Controls.Add(this.pb_rms_z);
            this.groupBox_ParZaxis.Controls.Add(this.lb_rms_z);
            this.groupBox_ParZaxis.Controls.Add(this.pb_max_z);
            this.groupBox_ParZaxis.Controls.Add(this.lb_max_z);
            this.groupBox_ParZaxis.Controls.Add(this.pb_pp_z);
            this.groupBox_ParZaxis.Controls.Add(this.lb_pp_z);
            this.groupBox_ParZaxis.Controls.Add(this.pb_th_z);
            this.groupBox_ParZaxis.Controls.Add(this.lb_th_z);
            this.groupBox_ParZaxis.Location = new System.Drawing.Point(5, 428);
            this.groupBox_ParZaxis.Name = "groupBox_ParZaxis";
            this.groupBox_ParZaxis.Size = new System.Drawing.Size(950, 192);
            this.groupBox_ParZaxis.TabIndex = 3;
            this.groupBox_ParZaxis.TabStop = false;
            this.groupBox_ParZaxis.Text = "Z axis";
            // 
            // gB_Acc_Z
            // 
            this.gB_Acc_Z.Controls.Add(this.tbAccZ_RMS);
            this.gB_Acc_Z.Controls.Add(this.tbAccZ_MAX);
            this.gB_Acc_Z.Controls.Add(this.tbAccZ_P2P);
            this.gB_Acc_Z.Controls.Add(this.tbAccZ_CF);
            this.gB_Acc_Z.Controls.Add(this.tbAccZ_RMS_ALM_MAX);
            this.gB_Acc_Z.Controls.Add(this.tbAccZ_MAX_ALM_MAX);
            this.gB_Acc_Z.Controls.Add(this.tbAccZ_P2P_ALM_MAX);
            this.gB_Acc_Z.Controls.Add(this.label72);
            this.gB_Acc_Z.Controls.Add(this.label97);
            this.gB_Acc_Z.Location = new System.Drawing.Point(10, 20);
            this.gB_Acc_Z.Name = "gB_Acc_Z";
            this.gB_Acc_Z.Size = new System.Drawing.Size(355, 110);
            this.gB_Acc_Z.TabIndex = 0;
            this.gB_Acc_Z.TabStop = false;
            this.gB_Acc_Z.Text = "Acceleration RMS / MAX / P-P / CF (mg)";
            // 
            // tbAccZ_RMS
            // 
            this.tbAccZ_RMS.ReadOnly = true;
            this.tbAccZ_RMS.Location = new System.Drawing.Point(10, 22);
            this.tbAccZ_RMS.Name = "tbAccZ_RMS";
            this.tbAccZ_RMS.Size = new System.Drawing.Size(70, 22);
            this.tbAccZ_RMS.TabIndex = 0;
            // 
            // tbAccZ_MAX
            // 
            this.tbAccZ_MAX.ReadOnly = true;
            this.tbAccZ_MAX.Location = new System.Drawing.Point(95, 22);
            this.tbAccZ_MAX.Name = "tbAccZ_MAX";
            this.tbAccZ_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccZ_MAX.TabIndex = 1;
            // 
            // tbAccZ_P2P
            // 
            this.tbAccZ_P2P.ReadOnly = true;
            this.tbAccZ_P2P.Location = new System.Drawing.Point(180, 22);
            this.tbAccZ_P2P.Name = "tbAccZ_P2P";
            this.tbAccZ_P2P.Size = new System.Drawing.Size(70, 22);
            this.tbAccZ_P2P.TabIndex = 2;
            // 
            // tbAccZ_CF
            // 
            this.tbAccZ_CF.ReadOnly = true;
            this.tbAccZ_CF.Location = new System.Drawing.Point(265, 22);
            this.tbAccZ_CF.Name = "tbAccZ_CF";
            this.tbAccZ_CF.Size = new System.Drawing.Size(70, 22);
            this.tbAccZ_CF.TabIndex = 3;
            // 
            // tbAccZ_RMS_ALM_MAX
            // 
            this.tbAccZ_RMS_ALM_MAX.ReadOnly = true;
            this.tbAccZ_RMS_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbAccZ_RMS_ALM_MAX.Name = "tbAccZ_RMS_ALM_MAX";
            this.tbAccZ_RMS_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccZ_RMS_ALM_MAX.TabIndex = 4;
            // 
            // tbAccZ_MAX_ALM_MAX
            // 
            this.tbAccZ_MAX_ALM_MAX.ReadOnly = true;
            this.tbAccZ_MAX_ALM_MAX.Location = new System.Drawing.Point(95, 52);
            this.tbAccZ_MAX_ALM_MAX.Name = "tbAccZ_MAX_ALM_MAX";
            this.tbAccZ_MAX_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccZ_MAX_ALM_MAX.TabIndex = 5;
            // 
            // tbAccZ_P2P_ALM_MAX
            // 
            this.tbAccZ_P2P_ALM_MAX.ReadOnly = true;
            this.tbAccZ_P2P_ALM_MAX.Location = new System.Drawing.Point(180, 52);
            this.tbAccZ_P2P_ALM_MAX.Name = "tbAccZ_P2P_ALM_MAX";
            this.tbAccZ_P2P_ALM_MAX.Size = new System.Drawing.Size(70, 22);
            this.tbAccZ_P2P_ALM_MAX.TabIndex = 6;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(10, 82);
            this.label72.Name = "label72";
            this.label72.TabIndex = 7;
            this.label72.Text = "Alarm";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(90, 82);
            this.label97.Name = "label97";
            this.label97.TabIndex = 8;
            this.label97.Text = "mg";
            // 
            // gB_Vel_Z
            // 
            this.gB_Vel_Z.Controls.Add(this.tbVelocityZ_RMS);
            this.gB_Vel_Z.Controls.Add(this.tbVelocityZ_RMS_ALM_MAX);
            this.gB_Vel_Z.Controls.Add(this.label73);
            this.gB_Vel_Z.Controls.Add(this.label98);
            this.gB_Vel_Z.Location = new System.Drawing.Point(370, 20);
            this.gB_Vel_Z.Name = "gB_Vel_Z";
            this.gB_Vel_Z.Size = new System.Drawing.Size(100, 110);
            this.gB_Vel_Z.TabIndex = 1;
            this.gB_Vel_Z.TabStop = false;
            this.gB_Vel_Z.Text = "Velocity RMS";
            // 
            // tbVelocityZ_RMS
            // 
            this.tbVelocityZ_RMS.ReadOnly = true;
            this.tbVelocityZ_RMS.Location = new System.Drawing.Point(10, 22);
            this.tbVelocityZ_RMS.Name = "tbVelocityZ_RMS";
            this.tbVelocityZ_RMS.Size = new System.Drawing.Size(80, 22);
            this.tbVelocityZ_RMS.TabIndex = 0;
            // 
            // tbVelocityZ_RMS_ALM_MAX
            // 
            this.tbVelocityZ_RMS_ALM_MAX.ReadOnly = true;
            this.tbVelocityZ_RMS_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbVelocityZ_RMS_ALM_MAX.Name = "tbVelocityZ_RMS_ALM_MAX";
            this.tbVelocityZ_RMS_ALM_MAX.Size = new System.Drawing.Size(80, 22);
            this.tbVelocityZ_RMS_ALM_MAX.TabIndex = 1;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 82);
            this.label73.Name = "label73";
            this.label73.TabIndex = 2;
            this.label73.Text = "Alarm";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(55, 82);
            this.label98.Name = "label98";
            this.label98.TabIndex = 3;
            this.label98.Text = "μm/s";
            // 
            // gB_Dis_Z
            // 
            this.gB_Dis_Z.Controls.Add(this.tbDisZ_P2P);
            this.gB_Dis_Z.Controls.Add(this.tbDisZ_P2P_ALM_MAX);
            this.gB_Dis_Z.Controls.Add(this.label74);
            this.gB_Dis_Z.Controls.Add(this.label99);
            this.gB_Dis_Z.Location = new System.Drawing.Point(475, 20);
            this.gB_Dis_Z.Name = "gB_Dis_Z";
            this.gB_Dis_Z.Size = new System.Drawing.Size(100, 110);
            this.gB_Dis_Z.TabIndex = 2;
            this.gB_Dis_Z.TabStop = false;
            this.gB_Dis_Z.Text = "Displ. P-P";
            // 
            // tbDisZ_P2P
            // 
            this.tbDisZ_P2P.ReadOnly = true;
            this.tbDisZ_P2P.Location = new System.Drawing.Point(10, 22);
            this.tbDisZ_P2P.Name = "tbDisZ_P2P";
            this.tbDisZ_P2P.Size = new System.Drawing.Size(80, 22);
            this.tbDisZ_P2P.TabIndex = 0;
            // 
            // tbDisZ_P2P_ALM_MAX
            // 
            this.tbDisZ_P2P_ALM_MAX.ReadOnly = true;
            this.tbDisZ_P2P_ALM_MAX.Location = new System.Drawing.Point(10, 52);
            this.tbDisZ_P2P_ALM_MAX.Name = "tbDisZ_P2P_ALM_MAX";
            this.tbDisZ_P2P_ALM_MAX.Size = new System.Drawing.Size(80, 22);
            this.tbDisZ_P2P_ALM_MAX.TabIndex = 1;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(10, 82);
            this.label74.Name = "label74";
            this.label74.TabIndex = 2;
            this.label74.Text = "Alarm";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(55, 82);
            this.label99.Name = "label99";
            this.label99.TabIndex = 3;
            this.label99.Text = "μm";
            // 
            // plotZ_Par
            // 
            this.plotZ_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("RMS", System.Drawing.Color.Blue, false));
            this.plotZ_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("MAX", System.Drawing.Color.Green, false));
            this.plotZ_Par.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("P-P", System.Drawing.Color.DarkOrange, false));
            this.plotZ_Par.Limits.LineY.Add(new Iocomp.Instrumentation.Plotting.PlotLimitLineY(System.Drawing.Color.Red));
            this.plotZ_Par.Location = new System.Drawing.Point(585, 15);
            this.plotZ_Par.Name = "plotZ_Par";
            this.plotZ_Par.Size = new System.Drawing.Size(355, 150);
            this.plotZ_Par.TabIndex = 3;
            // 
            // pb_rms_z
            // 
            this.pb_rms_z.BackColor = System.Drawing.Color.Blue;
            this.pb_rms_z.Location = new System.Drawing.Point(585, 172);
            this.pb_rms_z.Name = "pb_rms_z";
            this.pb_rms_z.Size = new System.Drawing.Size(12, 12);
            this.pb_rms_z.TabIndex = 4;
            this.pb_rms_z.TabStop = false;
            // 
            // lb_rms_z
            // 
            this.lb_rms_z.AutoSize = true;
            this.lb_rms_z.Location = new System.Drawing.Point(600, 170);
            this.lb_rms_z.Name = "lb_rms_z";
            this.lb_rms_z.TabIndex = 5;
            this.lb_rms_z.Text = "RMS";
            // 
            // pb_max_z
            // 
            this.pb_max_z.BackColor = System.Drawing.Color.Green;
            this.pb_max_z.Location = new System.Drawing.Point(655, 172);
            this.pb_max_z.Name = "pb_max_z";
            this.pb_max_z.Size = new System.Drawing.Size(12, 12);
            this.pb_max_z.TabIndex = 6;
            this.pb_max_z.TabStop = false;
            // 
            // lb_max_z
            // 
            this.lb_max_z.AutoSize = true;
            this.lb_max_z.Location = new System.Drawing.Point(670, 170);
            this.lb_max_z.Name = "lb_max_z";
            this.lb_max_z.TabIndex = 7;
            this.lb_max_z.Text = "MAX";
            // 
            // pb_pp_z
            // 
            this.pb_pp_z.BackColor = System.Drawing.Color.DarkOrange;
            this.pb_pp_z.Location = new System.Drawing.Point(725, 172);
            this.pb_pp_z.Name = "pb_pp_z";
            this.pb_pp_z.Size = new System.Drawing.Size(12, 12);
            this.pb_pp_z.TabIndex = 8;
            this.pb_pp_z.TabStop = false;
            // 
            // lb_pp_z
            // 
            this.lb_pp_z.AutoSize = true;
            this.lb_pp_z.Location = new System.Drawing.Point(740, 170);
            this.lb_pp_z.Name = "lb_pp_z";
            this.lb_pp_z.TabIndex = 9;
            this.lb_pp_z.Text = "P-P";
            // 
            // pb_th_z
            // 
            this.pb_th_z.BackColor = System.Drawing.Color.Red;
            this.pb_th_z.Location = new System.Drawing.Point(795, 172);
            this.pb_th_z.Name = "pb_th_z";
            this.pb_th_z.Size = new System.Drawing.Size(12, 12);
            this.pb_th_z.TabIndex = 10;
            this.pb_th_z.TabStop = false;
            // 
            // lb_th_z
            // 
            this.lb_th_z.AutoSize = true;
            this.lb_th_z.Location = new System.Drawing.Point(810, 170);
            this.lb_th_z.Name = "lb_th_z";
            this.lb_th_z.TabIndex = 11;
            this.lb_th_z.Text = "TH";
            // 
            // cbxSpectrumType
            // 
            this.cbxSpectrumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSpectrumType.FormattingEnabled = true;
            this.cbxSpectrumType.Items.AddRange(new object[] {
            "Acceleration",
            "Velocity",
            "Displacement"});
            this.cbxSpectrumType.Location = new System.Drawing.Point(10, 6);
            this.cbxSpectrumType.Name = "cbxSpectrumType";
            this.cbxSpectrumType.Size = new System.Drawing.Size(150, 24);
            this.cbxSpectrumType.TabIndex = 0;
            this.cbxSpectrumType.SelectedIndexChanged += new System.EventHandler(this.cbxSpectrumType_SelectedIndexChanged);
            // 
            // groupBox_SpectXaxis
            // 
            this.groupBox_SpectXaxis.Controls.Add(this.tbFreqX_1);
            this.groupBox_SpectXaxis.Controls.Add(this.tbAmpX_1);
            this.groupBox_SpectXaxis.Controls.Add(this.lbUnitX_1);
            this.groupBox_SpectXaxis.Controls.Add(this.tbFreqX_2);
            this.groupBox_SpectXaxis.Controls.Add(this.tbAmpX_2);
            this.groupBox_SpectXaxis.Controls.Add(this.lbUnitX_2);
            this.groupBox_SpectXaxis.Controls.Add(this.tbFreqX_3);
            this.groupBox_SpectXaxis.Controls.Add(this.tbAmpX_3);
            this.groupBox_SpectXaxis.Controls.Add(this.lbUnitX_3);
            this.groupBox_SpectXaxis.Controls.Add(this.tbFreqX_4);
            this.groupBox_SpectXaxis.Controls.Add(this.tbAmpX_4);
            this.groupBox_SpectXaxis.Controls.Add(this.lbUnitX_4);
            this.groupBox_SpectXaxis.Controls.Add(this.tbFreqX_5);
            this.groupBox_SpectXaxis.Controls.Add(this.tbAmpX_5);
            this.groupBox_SpectXaxis.Controls.Add(this.lbUnitX_5);
            this.groupBox_SpectXaxis.Location = new System.Drawing.Point(5, 36);
            this.groupBox_SpectXaxis.Name = "groupBox_SpectXaxis";
            this.groupBox_SpectXaxis.Size = new System.Drawing.Size(330, 192);
            this.groupBox_SpectXaxis.TabIndex = 1;
            this.groupBox_SpectXaxis.TabStop = false;
            this.groupBox_SpectXaxis.Text = "X axis: frequency (Hz), amplitude";
            // 
            // tbFreqX_1
            // 
            this.tbFreqX_1.ReadOnly = true;
            this.tbFreqX_1.Location = new System.Drawing.Point(10, 22);
            this.tbFreqX_1.Name = "tbFreqX_1";
            this.tbFreqX_1.Size = new System.Drawing.Size(90, 22);
            this.tbFreqX_1.TabIndex = 0;
            // 
            // tbAmpX_1
            // 
            this.tbAmpX_1.ReadOnly = true;
            this.tbAmpX_1.Location = new System.Drawing.Point(110, 22);
            this.tbAmpX_1.Name = "tbAmpX_1";
            this.tbAmpX_1.Size = new System.Drawing.Size(90, 22);
            this.tbAmpX_1.TabIndex = 1;
            // 
            // lbUnitX_1
            // 
            this.lbUnitX_1.AutoSize = true;
            this.lbUnitX_1.Location = new System.Drawing.Point(210, 25);
            this.lbUnitX_1.Name = "lbUnitX_1";
            this.lbUnitX_1.TabIndex = 2;
            this.lbUnitX_1.Text = "";
            // 
            // tbFreqX_2
            // 
            this.tbFreqX_2.ReadOnly = true;
            this.tbFreqX_2.Location = new System.Drawing.Point(10, 54);
            this.tbFreqX_2.Name = "tbFreqX_2";
            this.tbFreqX_2.Size = new System.Drawing.Size(90, 22);
            this.tbFreqX_2.TabIndex = 3;
            // 
            // tbAmpX_2
            // 
            this.tbAmpX_2.ReadOnly = true;
            this.tbAmpX_2.Location = new System.Drawing.Point(110, 54);
            this.tbAmpX_2.Name = "tbAmpX_2";
            this.tbAmpX_2.Size = new System.Drawing.Size(90, 22);
            this.tbAmpX_2.TabIndex = 4;
            // 
            // lbUnitX_2
            // 
            this.lbUnitX_2.AutoSize = true;
            this.lbUnitX_2.Location = new System.Drawing.Point(210, 57);
            this.lbUnitX_2.Name = "lbUnitX_2";
            this.lbUnitX_2.TabIndex = 5;
            this.lbUnitX_2.Text = "";
            // 
            // tbFreqX_3
            // 
            this.tbFreqX_3.ReadOnly = true;
            this.tbFreqX_3.Location = new System.Drawing.Point(10, 86);
            this.tbFreqX_3.Name = "tbFreqX_3";
            this.tbFreqX_3.Size = new System.Drawing.Size(90, 22);
            this.tbFreqX_3.TabIndex = 6;
            // 
            // tbAmpX_3
            // 
            this.tbAmpX_3.ReadOnly = true;
            this.tbAmpX_3.Location = new System.Drawing.Point(110, 86);
            this.tbAmpX_3.Name = "tbAmpX_3";
            this.tbAmpX_3.Size = new System.Drawing.Size(90, 22);
            this.tbAmpX_3.TabIndex = 7;
            // 
            // lbUnitX_3
            // 
            this.lbUnitX_3.AutoSize = true;
            this.lbUnitX_3.Location = new System.Drawing.Point(210, 89);
            this.lbUnitX_3.Name = "lbUnitX_3";
            this.lbUnitX_3.TabIndex = 8;
            this.lbUnitX_3.Text = "";
            // 
            // tbFreqX_4
            // 
            this.tbFreqX_4.ReadOnly = true;
            this.tbFreqX_4.Location = new System.Drawing.Point(10, 118);
            this.tbFreqX_4.Name = "tbFreqX_4";
            this.tbFreqX_4.Size = new System.Drawing.Size(90, 22);
            this.tbFreqX_4.TabIndex = 9;
            // 
            // tbAmpX_4
            // 
            this.tbAmpX_4.ReadOnly = true;
            this.tbAmpX_4.Location = new System.Drawing.Point(110, 118);
            this.tbAmpX_4.Name = "tbAmpX_4";
            this.tbAmpX_4.Size = new System.Drawing.Size(90, 22);
            this.tbAmpX_4.TabIndex = 10;
            // 
            // lbUnitX_4
            // 
            this.lbUnitX_4.AutoSize = true;
            this.lbUnitX_4.Location = new System.Drawing.Point(210, 121);
            this.lbUnitX_4.Name = "lbUnitX_4";
            this.lbUnitX_4.TabIndex = 11;
            this.lbUnitX_4.Text = "";
            // 
            // tbFreqX_5
            // 
            this.tbFreqX_5.ReadOnly = true;
            this.tbFreqX_5.Location = new System.Drawing.Point(10, 150);
            this.tbFreqX_5.Name = "tbFreqX_5";
            this.tbFreqX_5.Size = new System.Drawing.Size(90, 22);
            this.tbFreqX_5.TabIndex = 12;
            // 
            // tbAmpX_5
            // 
            this.tbAmpX_5.ReadOnly = true;
            this.tbAmpX_5.Location = new System.Drawing.Point(110, 150);
            this.tbAmpX_5.Name = "tbAmpX_5";
            this.tbAmpX_5.Size = new System.Drawing.Size(90, 22);
            this.tbAmpX_5.TabIndex = 13;
            // 
            // lbUnitX_5
            // 
            this.lbUnitX_5.AutoSize = true;
            this.lbUnitX_5.Location = new System.Drawing.Point(210, 153);
            this.lbUnitX_5.Name = "lbUnitX_5";
            this.lbUnitX_5.TabIndex = 14;
            this.lbUnitX_5.Text = "";
            // 
            // panelX
            // 
            this.panelX.Controls.Add(this.plotX);
            this.panelX.Location = new System.Drawing.Point(340, 36);
            this.panelX.Name = "panelX";
            this.panelX.Size = new System.Drawing.Size(615, 192);
            this.panelX.TabIndex = 2;
            // 
            // plotX
            // 
            this.plotX.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("", System.Drawing.Color.Blue, false));
            this.plotX.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Peaks", System.Drawing.Color.Blue, true));
            this.plotX.Location = new System.Drawing.Point(0, 0);
            this.plotX.Name = "plotX";
            this.plotX.Size = new System.Drawing.Size(615, 192);
            this.plotX.TabIndex = 0;
            // 
            // groupBox_SpectYaxis
            // 
            this.groupBox_SpectYaxis.Controls.Add(this.tbFreqY_1);
            this.groupBox_SpectYaxis.Controls.Add(this.tbAmpY_1);
            this.groupBox_SpectYaxis.Controls.Add(this.lbUnitY_1);
            this.groupBox_SpectYaxis.Controls.Add(this.tbFreqY_2);
            this.groupBox_SpectYaxis.Controls.Add(this.tbAmpY_2);
            this.groupBox_SpectYaxis.Controls.Add(this.lbUnitY_2);
            this.groupBox_SpectYaxis.Controls.Add(this.tbFreqY_3);
            this.groupBox_SpectYaxis.Controls.Add(this.tbAmpY_3);
            this.groupBox_SpectYaxis.Controls.Add(this.lbUnitY_3);
            this.groupBox_SpectYaxis.Controls.Add(this.tbFreqY_4);
            this.groupBox_SpectYaxis.Controls.Add(this.tbAmpY_4);
            this.groupBox_SpectYaxis.Controls.Add(this.lbUnitY_4);
            this.groupBox_SpectYaxis.Controls.Add(this.tbFreqY_5);
            this.groupBox_SpectYaxis.Controls.Add(this.tbAmpY_5);
            this.groupBox_SpectYaxis.Controls.Add(this.lbUnitY_5);
            this.groupBox_SpectYaxis.Location = new System.Drawing.Point(5, 232);
            this.groupBox_SpectYaxis.Name = "groupBox_SpectYaxis";
            this.groupBox_SpectYaxis.Size = new System.Drawing.Size(330, 192);
            this.groupBox_SpectYaxis.TabIndex = 3;
            this.groupBox_SpectYaxis.TabStop = false;
            this.groupBox_SpectYaxis.Text = "Y axis: frequency (Hz), amplitude";
            // 
            // tbFreqY_1
            // 
            this.tbFreqY_1.ReadOnly = true;
            this.tbFreqY_1.Location = new System.Drawing.Point(10, 22);
            this.tbFreqY_1.Name = "tbFreqY_1";
            this.tbFreqY_1.Size = new System.Drawing.Size(90, 22);
            this.tbFreqY_1.TabIndex = 0;
            // 
            // tbAmpY_1
            // 
            this.tbAmpY_1.ReadOnly = true;
            this.tbAmpY_1.Location = new System.Drawing.Point(110, 22);
            this.tbAmpY_1.Name = "tbAmpY_1";
            this.tbAmpY_1.Size = new System.Drawing.Size(90, 22);
            this.tbAmpY_1.TabIndex = 1;
            // 
            // lbUnitY_1
            // 
            this.lbUnitY_1.AutoSize = true;
            this.lbUnitY_1.Location = new System.Drawing.Point(210, 25);
            this.lbUnitY_1.Name = "lbUnitY_1";
            this.lbUnitY_1.TabIndex = 2;
            this.lbUnitY_1.Text = "";
            // 
            // tbFreqY_2
            // 
            this.tbFreqY_2.ReadOnly = true;
            this.tbFreqY_2.Location = new System.Drawing.Point(10, 54);
            this.tbFreqY_2.Name = "tbFreqY_2";
            this.tbFreqY_2.Size = new System.Drawing.Size(90, 22);
            this.tbFreqY_2.TabIndex = 3;
            // 
            // tbAmpY_2
            // 
            this.tbAmpY_2.ReadOnly = true;
            this.tbAmpY_2.Location = new System.Drawing.Point(110, 54);
            this.tbAmpY_2.Name = "tbAmpY_2";
            this.tbAmpY_2.Size = new System.Drawing.Size(90, 22);
            this.tbAmpY_2.TabIndex = 4;
            // 
            // lbUnitY_2
            // 
            this.lbUnitY_2.AutoSize = true;
            this.lbUnitY_2.Location = new System.Drawing.Point(210, 57);
            this.lbUnitY_2.Name = "lbUnitY_2";
            this.lbUnitY_2.TabIndex = 5;
            this.lbUnitY_2.Text = "";
            // 
            // tbFreqY_3
            // 
            this.tbFreqY_3.ReadOnly = true;
            this.tbFreqY_3.Location = new System.Drawing.Point(10, 86);
            this.tbFreqY_3.Name = "tbFreqY_3";
            this.tbFreqY_3.Size = new System.Drawing.Size(90, 22);
            this.tbFreqY_3.TabIndex = 6;
            // 
            // tbAmpY_3
            // 
            this.tbAmpY_3.ReadOnly = true;
            this.tbAmpY_3.Location = new System.Drawing.Point(110, 86);
            this.tbAmpY_3.Name = "tbAmpY_3";
            this.tbAmpY_3.Size = new System.Drawing.Size(90, 22);
            this.tbAmpY_3.TabIndex = 7;
            // 
            // lbUnitY_3
            // 
            this.lbUnitY_3.AutoSize = true;
            this.lbUnitY_3.Location = new System.Drawing.Point(210, 89);
            this.lbUnitY_3.Name = "lbUnitY_3";
            this.lbUnitY_3.TabIndex = 8;
            this.lbUnitY_3.Text = "";
            // 
            // tbFreqY_4
            // 
            this.tbFreqY_4.ReadOnly = true;
            this.tbFreqY_4.Location = new System.Drawing.Point(10, 118);
            this.tbFreqY_4.Name = "tbFreqY_4";
            this.tbFreqY_4.Size = new System.Drawing.Size(90, 22);
            this.tbFreqY_4.TabIndex = 9;
            // 
            // tbAmpY_4
            // 
            this.tbAmpY_4.ReadOnly = true;
            this.tbAmpY_4.Location = new System.Drawing.Point(110, 118);
            this.tbAmpY_4.Name = "tbAmpY_4";
            this.tbAmpY_4.Size = new System.Drawing.Size(90, 22);
            this.tbAmpY_4.TabIndex = 10;
            // 
            // lbUnitY_4
            // 
            this.lbUnitY_4.AutoSize = true;
            this.lbUnitY_4.Location = new System.Drawing.Point(210, 121);
            this.lbUnitY_4.Name = "lbUnitY_4";
            this.lbUnitY_4.TabIndex = 11;
            this.lbUnitY_4.Text = "";
            // 
            // tbFreqY_5
            // 
            this.tbFreqY_5.ReadOnly = true;
            this.tbFreqY_5.Location = new System.Drawing.Point(10, 150);
            this.tbFreqY_5.Name = "tbFreqY_5";
            this.tbFreqY_5.Size = new System.Drawing.Size(90, 22);
            this.tbFreqY_5.TabIndex = 12;
            // 
            // tbAmpY_5
            // 
            this.tbAmpY_5.ReadOnly = true;
            this.tbAmpY_5.Location = new System.Drawing.Point(110, 150);
            this.tbAmpY_5.Name = "tbAmpY_5";
            this.tbAmpY_5.Size = new System.Drawing.Size(90, 22);
            this.tbAmpY_5.TabIndex = 13;
            // 
            // lbUnitY_5
            // 
            this.lbUnitY_5.AutoSize = true;
            this.lbUnitY_5.Location = new System.Drawing.Point(210, 153);
            this.lbUnitY_5.Name = "lbUnitY_5";
            this.lbUnitY_5.TabIndex = 14;
            this.lbUnitY_5.Text = "";
            // 
            // panelY
            // 
            this.panelY.Controls.Add(this.plotY);
            this.panelY.Location = new System.Drawing.Point(340, 232);
            this.panelY.Name = "panelY";
            this.panelY.Size = new System.Drawing.Size(615, 192);
            this.panelY.TabIndex = 4;
            // 
            // plotY
            // 
            this.plotY.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("", System.Drawing.Color.Blue, false));
            this.plotY.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Peaks", System.Drawing.Color.Blue, true));
            this.plotY.Location = new System.Drawing.Point(0, 0);
            this.plotY.Name = "plotY";
            this.plotY.Size = new System.Drawing.Size(615, 192);
            this.plotY.TabIndex = 0;
            // 
            // groupBox_SpectZaxis
            // 
            this.groupBox_SpectZaxis.Controls.Add(this.tbFreqZ_1);
            this.groupBox_SpectZaxis.Controls.Add(this.tbAmpZ_1);
            this.groupBox_SpectZaxis.Controls.Add(this.lbUnitZ_1);
            this.groupBox_SpectZaxis.Controls.Add(this.tbFreqZ_2);
            this.groupBox_SpectZaxis.Controls.Add(this.tbAmpZ_2);
            this.groupBox_SpectZaxis.Controls.Add(this.lbUnitZ_2);
            this.groupBox_SpectZaxis.Controls.Add(this.tbFreqZ_3);
            this.groupBox_SpectZaxis.Controls.Add(this.tbAmpZ_3);
            this.groupBox_SpectZaxis.Controls.Add(this.lbUnitZ_3);
            this.groupBox_SpectZaxis.Controls.Add(this.tbFreqZ_4);
            this.groupBox_SpectZaxis.Controls.Add(this.tbAmpZ_4);
            this.groupBox_SpectZaxis.Controls.Add(this.lbUnitZ_4);
            this.groupBox_SpectZaxis.Controls.Add(this.tbFreqZ_5);
            this.groupBox_SpectZaxis.Controls.Add(this.tbAmpZ_5);
            this.groupBox_SpectZaxis.Controls.Add(this.lbUnitZ_5);
            this.groupBox_SpectZaxis.Location = new System.Drawing.Point(5, 428);
            this.groupBox_SpectZaxis.Name = "groupBox_SpectZaxis";
            this.groupBox_SpectZaxis.Size = new System.Drawing.Size(330, 192);
            this.groupBox_SpectZaxis.TabIndex = 5;
            this.groupBox_SpectZaxis.TabStop = false;
            this.groupBox_SpectZaxis.Text = "Z axis: frequency (Hz), amplitude";
            // 
            // tbFreqZ_1
            // 
            this.tbFreqZ_1.ReadOnly = true;
            this.tbFreqZ_1.Location = new System.Drawing.Point(10, 22);
            this.tbFreqZ_1.Name = "tbFreqZ_1";
            this.tbFreqZ_1.Size = new System.Drawing.Size(90, 22);
            this.tbFreqZ_1.TabIndex = 0;
            // 
            // tbAmpZ_1
            // 
            this.tbAmpZ_1.ReadOnly = true;
            this.tbAmpZ_1.Location = new System.Drawing.Point(110, 22);
            this.tbAmpZ_1.Name = "tbAmpZ_1";
            this.tbAmpZ_1.Size = new System.Drawing.Size(90, 22);
            this.tbAmpZ_1.TabIndex = 1;
            // 
            // lbUnitZ_1
            // 
            this.lbUnitZ_1.AutoSize = true;
            this.lbUnitZ_1.Location = new System.Drawing.Point(210, 25);
            this.lbUnitZ_1.Name = "lbUnitZ_1";
            this.lbUnitZ_1.TabIndex = 2;
            this.lbUnitZ_1.Text = "";
            // 
            // tbFreqZ_2
            // 
            this.tbFreqZ_2.ReadOnly = true;
            this.tbFreqZ_2.Location = new System.Drawing.Point(10, 54);
            this.tbFreqZ_2.Name = "tbFreqZ_2";
            this.tbFreqZ_2.Size = new System.Drawing.Size(90, 22);
            this.tbFreqZ_2.TabIndex = 3;
            // 
            // tbAmpZ_2
            // 
            this.tbAmpZ_2.ReadOnly = true;
            this.tbAmpZ_2.Location = new System.Drawing.Point(110, 54);
            this.tbAmpZ_2.Name = "tbAmpZ_2";
            this.tbAmpZ_2.Size = new System.Drawing.Size(90, 22);
            this.tbAmpZ_2.TabIndex = 4;
            // 
            // lbUnitZ_2
            // 
            this.lbUnitZ_2.AutoSize = true;
            this.lbUnitZ_2.Location = new System.Drawing.Point(210, 57);
            this.lbUnitZ_2.Name = "lbUnitZ_2";
            this.lbUnitZ_2.TabIndex = 5;
            this.lbUnitZ_2.Text = "";
            // 
            // tbFreqZ_3
            // 
            this.tbFreqZ_3.ReadOnly = true;
            this.tbFreqZ_3.Location = new System.Drawing.Point(10, 86);
            this.tbFreqZ_3.Name = "tbFreqZ_3";
            this.tbFreqZ_3.Size = new System.Drawing.Size(90, 22);
            this.tbFreqZ_3.TabIndex = 6;
            // 
            // tbAmpZ_3
            // 
            this.tbAmpZ_3.ReadOnly = true;
            this.tbAmpZ_3.Location = new System.Drawing.Point(110, 86);
            this.tbAmpZ_3.Name = "tbAmpZ_3";
            this.tbAmpZ_3.Size = new System.Drawing.Size(90, 22);
            this.tbAmpZ_3.TabIndex = 7;
            // 
            // lbUnitZ_3
            // 
            this.lbUnitZ_3.AutoSize = true;
            this.lbUnitZ_3.Location = new System.Drawing.Point(210, 89);
            this.lbUnitZ_3.Name = "lbUnitZ_3";
            this.lbUnitZ_3.TabIndex = 8;
            this.lbUnitZ_3.Text = "";
            // 
            // tbFreqZ_4
            // 
            this.tbFreqZ_4.ReadOnly = true;
            this.tbFreqZ_4.Location = new System.Drawing.Point(10, 118);
            this.tbFreqZ_4.Name = "tbFreqZ_4";
            this.tbFreqZ_4.Size = new System.Drawing.Size(90, 22);
            this.tbFreqZ_4.TabIndex = 9;
            // 
            // tbAmpZ_4
            // 
            this.tbAmpZ_4.ReadOnly = true;
            this.tbAmpZ_4.Location = new System.Drawing.Point(110, 118);
            this.tbAmpZ_4.Name = "tbAmpZ_4";
            this.tbAmpZ_4.Size = new System.Drawing.Size(90, 22);
            this.tbAmpZ_4.TabIndex = 10;
            // 
            // lbUnitZ_4
            // 
            this.lbUnitZ_4.AutoSize = true;
            this.lbUnitZ_4.Location = new System.Drawing.Point(210, 121);
            this.lbUnitZ_4.Name = "lbUnitZ_4";
            this.lbUnitZ_4.TabIndex = 11;
            this.lbUnitZ_4.Text = "";
            // 
            // tbFreqZ_5
            // 
            this.tbFreqZ_5.ReadOnly = true;
            this.tbFreqZ_5.Location = new System.Drawing.Point(10, 150);
            this.tbFreqZ_5.Name = "tbFreqZ_5";
            this.tbFreqZ_5.Size = new System.Drawing.Size(90, 22);
            this.tbFreqZ_5.TabIndex = 12;
            // 
            // tbAmpZ_5
            // 
            this.tbAmpZ_5.ReadOnly = true;
            this.tbAmpZ_5.Location = new System.Drawing.Point(110, 150);
            this.tbAmpZ_5.Name = "tbAmpZ_5";
            this.tbAmpZ_5.Size = new System.Drawing.Size(90, 22);
            this.tbAmpZ_5.TabIndex = 13;
            // 
            // lbUnitZ_5
            // 
            this.lbUnitZ_5.AutoSize = true;
            this.lbUnitZ_5.Location = new System.Drawing.Point(210, 153);
            this.lbUnitZ_5.Name = "lbUnitZ_5";
            this.lbUnitZ_5.TabIndex = 14;
            this.lbUnitZ_5.Text = "";
            // 
            // panelZ
            // 
            this.panelZ.Controls.Add(this.plotZ);
            this.panelZ.Location = new System.Drawing.Point(340, 428);
            this.panelZ.Name = "panelZ";
            this.panelZ.Size = new System.Drawing.Size(615, 192);
            this.panelZ.TabIndex = 6;
            // 
            // plotZ
            // 
            this.plotZ.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("", System.Drawing.Color.Blue, false));
            this.plotZ.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Peaks", System.Drawing.Color.Blue, true));
            this.plotZ.Location = new System.Drawing.Point(0, 0);
            this.plotZ.Name = "plotZ";
            this.plotZ.Size = new System.Drawing.Size(615, 192);
            this.plotZ.TabIndex = 0;
            // 
            // btnGetRawdata
            // 
            this.btnGetRawdata.Location = new System.Drawing.Point(10, 6);
            this.btnGetRawdata.Name = "btnGetRawdata";
            this.btnGetRawdata.Size = new System.Drawing.Size(120, 30);
            this.btnGetRawdata.TabIndex = 0;
            this.btnGetRawdata.Text = "Get Raw Data";
            this.btnGetRawdata.UseVisualStyleBackColor = true;
            this.btnGetRawdata.Click += new System.EventHandler(this.btnGetRawdata_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(140, 6);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(120, 30);
            this.btnOpenFile.TabIndex = 1;
            this.btnOpenFile.Text = "Open File";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(270, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "Reload";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // plot_X1
            // 
            this.plot_X1.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Time", System.Drawing.Color.Blue, false));
            this.plot_X1.Location = new System.Drawing.Point(5, 42);
            this.plot_X1.Name = "plot_X1";
            this.plot_X1.Size = new System.Drawing.Size(470, 188);
            this.plot_X1.TabIndex = 3;
            // 
            // plot_X2
            // 
            this.plot_X2.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Acceleration", System.Drawing.Color.Blue, false));
            this.plot_X2.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Velocity", System.Drawing.Color.Green, false));
            this.plot_X2.Location = new System.Drawing.Point(485, 42);
            this.plot_X2.Name = "plot_X2";
            this.plot_X2.Size = new System.Drawing.Size(470, 188);
            this.plot_X2.TabIndex = 4;
            // 
            // plot_Y1
            // 
            this.plot_Y1.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Time", System.Drawing.Color.Blue, false));
            this.plot_Y1.Location = new System.Drawing.Point(5, 236);
            this.plot_Y1.Name = "plot_Y1";
            this.plot_Y1.Size = new System.Drawing.Size(470, 188);
            this.plot_Y1.TabIndex = 5;
            // 
            // plot_Y2
            // 
            this.plot_Y2.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Acceleration", System.Drawing.Color.Blue, false));
            this.plot_Y2.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Velocity", System.Drawing.Color.Green, false));
            this.plot_Y2.Location = new System.Drawing.Point(485, 236);
            this.plot_Y2.Name = "plot_Y2";
            this.plot_Y2.Size = new System.Drawing.Size(470, 188);
            this.plot_Y2.TabIndex = 6;
            // 
            // plot_Z1
            // 
            this.plot_Z1.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Time", System.Drawing.Color.Blue, false));
            this.plot_Z1.Location = new System.Drawing.Point(5, 430);
            this.plot_Z1.Name = "plot_Z1";
            this.plot_Z1.Size = new System.Drawing.Size(470, 188);
            this.plot_Z1.TabIndex = 7;
            // 
            // plot_Z2
            // 
            this.plot_Z2.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Acceleration", System.Drawing.Color.Blue, false));
            this.plot_Z2.AddChannel(new Iocomp.Instrumentation.Plotting.PlotChannel("Velocity", System.Drawing.Color.Green, false));
            this.plot_Z2.Location = new System.Drawing.Point(485, 430);
            this.plot_Z2.Name = "plot_Z2";
            this.plot_Z2.Size = new System.Drawing.Size(470, 188);
            this.plot_Z2.TabIndex = 8;
            // 
            // tabControlConfig
            // 
            this.tabControlConfig.Controls.Add(this.tabPageGeneral);
            this.tabControlConfig.Controls.Add(this.tabPageVibMonitoring);
            this.tabControlConfig.Location = new System.Drawing.Point(3, 3);
            this.tabControlConfig.Name = "tabControlConfig";
            this.tabControlConfig.Size = new System.Drawing.Size(968, 654);
            this.tabControlConfig.SelectedIndex = 0;
            this.tabControlConfig.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.UpDownSetAddress);
            this.tabPageGeneral.Controls.Add(this.cbxSetBaudrate);
            this.tabPageGeneral.Controls.Add(this.cbxSetFormat);
            this.tabPageGeneral.Controls.Add(this.gb_Samplerate);
            this.tabPageGeneral.Controls.Add(this.cbxFilter71x_L);
            this.tabPageGeneral.Controls.Add(this.lb_Highpass);
            this.tabPageGeneral.Controls.Add(this.UpDownFilter71x_H);
            this.tabPageGeneral.Controls.Add(this.UpDownFilter701_L);
            this.tabPageGeneral.Controls.Add(this.UpDownFilter701_H);
            this.tabPageGeneral.Controls.Add(this.gb_accelerometer);
            this.tabPageGeneral.Controls.Add(this.gb_Currentoutput);
            this.tabPageGeneral.Controls.Add(this.btnSetConfig);
            this.tabPageGeneral.Controls.Add(this.btnSetBandwidth);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(960, 625);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageVibMonitoring
            // 
            this.tabPageVibMonitoring.Controls.Add(this.UpDownFaultTolerance);
            this.tabPageVibMonitoring.Controls.Add(this.gb_MonitorPar_X);
            this.tabPageVibMonitoring.Controls.Add(this.gb_MonitorAlm_X);
            this.tabPageVibMonitoring.Controls.Add(this.gb_MonitorPar_Y);
            this.tabPageVibMonitoring.Controls.Add(this.gb_MonitorAlm_Y);
            this.tabPageVibMonitoring.Controls.Add(this.gb_MonitorPar_Z);
            this.tabPageVibMonitoring.Controls.Add(this.gb_MonitorAlm_Z);
            this.tabPageVibMonitoring.Controls.Add(this.btnSetConfigVIBMonitor);
            this.tabPageVibMonitoring.Controls.Add(this.btnClearAlarm);
            this.tabPageVibMonitoring.Location = new System.Drawing.Point(4, 25);
            this.tabPageVibMonitoring.Name = "tabPageVibMonitoring";
            this.tabPageVibMonitoring.Size = new System.Drawing.Size(960, 625);
            this.tabPageVibMonitoring.TabIndex = 1;
            this.tabPageVibMonitoring.Text = "Vibration Monitoring";
            this.tabPageVibMonitoring.UseVisualStyleBackColor = true;
            // 
            // UpDownSetAddress
            // 
            this.UpDownSetAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.UpDownSetAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownSetAddress.Location = new System.Drawing.Point(20, 20);
            this.UpDownSetAddress.Name = "UpDownSetAddress";
            this.UpDownSetAddress.Size = new System.Drawing.Size(100, 22);
            this.UpDownSetAddress.TabIndex = 0;
            this.UpDownSetAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbxSetBaudrate
            // 
            this.cbxSetBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetBaudrate.FormattingEnabled = true;
            this.cbxSetBaudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbxSetBaudrate.Location = new System.Drawing.Point(140, 20);
            this.cbxSetBaudrate.Name = "cbxSetBaudrate";
            this.cbxSetBaudrate.Size = new System.Drawing.Size(120, 24);
            this.cbxSetBaudrate.TabIndex = 1;
            // 
            // cbxSetFormat
            // 
            this.cbxSetFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetFormat.FormattingEnabled = true;
            this.cbxSetFormat.Items.AddRange(new object[] {
            "8,N,1",
            "8,N,2",
            "8,O,1",
            "8,O,2",
            "8,E,1",
            "8,E,2"});
            this.cbxSetFormat.Location = new System.Drawing.Point(280, 20);
            this.cbxSetFormat.Name = "cbxSetFormat";
            this.cbxSetFormat.Size = new System.Drawing.Size(120, 24);
            this.cbxSetFormat.TabIndex = 2;
            // 
            // gb_Samplerate
            // 
            this.gb_Samplerate.Controls.Add(this.cbxSetSampleRate);
            this.gb_Samplerate.Location = new System.Drawing.Point(20, 60);
            this.gb_Samplerate.Name = "gb_Samplerate";
            this.gb_Samplerate.Size = new System.Drawing.Size(240, 60);
            this.gb_Samplerate.TabIndex = 3;
            this.gb_Samplerate.TabStop = false;
            this.gb_Samplerate.Text = "Sample rate (kHz)";
            // 
            // cbxSetSampleRate
            // 
            this.cbxSetSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetSampleRate.FormattingEnabled = true;
            this.cbxSetSampleRate.Items.AddRange(new object[] {
            "32",
            "64"});
            this.cbxSetSampleRate.Location = new System.Drawing.Point(10, 22);
            this.cbxSetSampleRate.Name = "cbxSetSampleRate";
            this.cbxSetSampleRate.Size = new System.Drawing.Size(120, 24);
            this.cbxSetSampleRate.TabIndex = 0;
            // 
            // cbxFilter71x_L
            // 
            this.cbxFilter71x_L.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilter71x_L.FormattingEnabled = true;
            this.cbxFilter71x_L.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cbxFilter71x_L.Location = new System.Drawing.Point(20, 140);
            this.cbxFilter71x_L.Name = "cbxFilter71x_L";
            this.cbxFilter71x_L.Size = new System.Drawing.Size(120, 24);
            this.cbxFilter71x_L.TabIndex = 4;
            // 
            // lb_Highpass
            // 
            this.lb_Highpass.AutoSize = true;
            this.lb_Highpass.Location = new System.Drawing.Point(160, 143);
            this.lb_Highpass.Name = "lb_Highpass";
            this.lb_Highpass.TabIndex = 5;
            this.lb_Highpass.Text = "High-pass (Hz)";
            // 
            // UpDownFilter71x_H
            // 
            this.UpDownFilter71x_H.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.UpDownFilter71x_H.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UpDownFilter71x_H.Location = new System.Drawing.Point(270, 140);
            this.UpDownFilter71x_H.Name = "UpDownFilter71x_H";
            this.UpDownFilter71x_H.Size = new System.Drawing.Size(100, 22);
            this.UpDownFilter71x_H.TabIndex = 6;
            this.UpDownFilter71x_H.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // UpDownFilter701_L
            // 
            this.UpDownFilter701_L.Maximum = new decimal(new int[] {
            6400,
            0,
            0,
            0});
            this.UpDownFilter701_L.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UpDownFilter701_L.Location = new System.Drawing.Point(20, 180);
            this.UpDownFilter701_L.Name = "UpDownFilter701_L";
            this.UpDownFilter701_L.Size = new System.Drawing.Size(100, 22);
            this.UpDownFilter701_L.TabIndex = 7;
            this.UpDownFilter701_L.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // UpDownFilter701_H
            // 
            this.UpDownFilter701_H.Maximum = new decimal(new int[] {
            6400,
            0,
            0,
            0});
            this.UpDownFilter701_H.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UpDownFilter701_H.Location = new System.Drawing.Point(140, 180);
            this.UpDownFilter701_H.Name = "UpDownFilter701_H";
            this.UpDownFilter701_H.Size = new System.Drawing.Size(100, 22);
            this.UpDownFilter701_H.TabIndex = 8;
            this.UpDownFilter701_H.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // gb_accelerometer
            // 
            this.gb_accelerometer.Controls.Add(this.UpDownSetAccSensitivity);
            this.gb_accelerometer.Location = new System.Drawing.Point(20, 220);
            this.gb_accelerometer.Name = "gb_accelerometer";
            this.gb_accelerometer.Size = new System.Drawing.Size(240, 60);
            this.gb_accelerometer.TabIndex = 9;
            this.gb_accelerometer.TabStop = false;
            this.gb_accelerometer.Text = "Accelerometer sensitivity";
            // 
            // UpDownSetAccSensitivity
            // 
            this.UpDownSetAccSensitivity.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.UpDownSetAccSensitivity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownSetAccSensitivity.Location = new System.Drawing.Point(10, 22);
            this.UpDownSetAccSensitivity.Name = "UpDownSetAccSensitivity";
            this.UpDownSetAccSensitivity.Size = new System.Drawing.Size(100, 22);
            this.UpDownSetAccSensitivity.TabIndex = 0;
            this.UpDownSetAccSensitivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gb_Currentoutput
            // 
            this.gb_Currentoutput.Controls.Add(this.cbxSetAOrange);
            this.gb_Currentoutput.Controls.Add(this.UpDownSetConverFactor);
            this.gb_Currentoutput.Location = new System.Drawing.Point(20, 290);
            this.gb_Currentoutput.Name = "gb_Currentoutput";
            this.gb_Currentoutput.Size = new System.Drawing.Size(260, 60);
            this.gb_Currentoutput.TabIndex = 10;
            this.gb_Currentoutput.TabStop = false;
            this.gb_Currentoutput.Text = "Current output";
            // 
            // cbxSetAOrange
            // 
            this.cbxSetAOrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetAOrange.FormattingEnabled = true;
            this.cbxSetAOrange.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbxSetAOrange.Location = new System.Drawing.Point(10, 22);
            this.cbxSetAOrange.Name = "cbxSetAOrange";
            this.cbxSetAOrange.Size = new System.Drawing.Size(110, 24);
            this.cbxSetAOrange.TabIndex = 0;
            // 
            // UpDownSetConverFactor
            // 
            this.UpDownSetConverFactor.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.UpDownSetConverFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownSetConverFactor.Location = new System.Drawing.Point(130, 22);
            this.UpDownSetConverFactor.Name = "UpDownSetConverFactor";
            this.UpDownSetConverFactor.Size = new System.Drawing.Size(110, 22);
            this.UpDownSetConverFactor.TabIndex = 1;
            this.UpDownSetConverFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSetConfig
            // 
            this.btnSetConfig.Location = new System.Drawing.Point(20, 370);
            this.btnSetConfig.Name = "btnSetConfig";
            this.btnSetConfig.Size = new System.Drawing.Size(120, 30);
            this.btnSetConfig.TabIndex = 11;
            this.btnSetConfig.Text = "Set";
            this.btnSetConfig.UseVisualStyleBackColor = true;
            this.btnSetConfig.Click += new System.EventHandler(this.btnSetConfig_Click);
            // 
            // btnSetBandwidth
            // 
            this.btnSetBandwidth.Location = new System.Drawing.Point(160, 370);
            this.btnSetBandwidth.Name = "btnSetBandwidth";
            this.btnSetBandwidth.Size = new System.Drawing.Size(120, 30);
            this.btnSetBandwidth.TabIndex = 12;
            this.btnSetBandwidth.Text = "Set Bandwidth";
            this.btnSetBandwidth.UseVisualStyleBackColor = true;
            this.btnSetBandwidth.Click += new System.EventHandler(this.btnSetBandwidth_Click);
            // 
            // UpDownFaultTolerance
            // 
            this.UpDownFaultTolerance.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.UpDownFaultTolerance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownFaultTolerance.Location = new System.Drawing.Point(20, 20);
            this.UpDownFaultTolerance.Name = "UpDownFaultTolerance";
            this.UpDownFaultTolerance.Size = new System.Drawing.Size(100, 22);
            this.UpDownFaultTolerance.TabIndex = 0;
            this.UpDownFaultTolerance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gb_MonitorPar_X
            // 
            this.gb_MonitorPar_X.Controls.Add(this.cbxSetMonitorType_X);
            this.gb_MonitorPar_X.Controls.Add(this.UpDownMonitorTH_X);
            this.gb_MonitorPar_X.Controls.Add(this.lb_th_unit_x);
            this.gb_MonitorPar_X.Location = new System.Drawing.Point(20, 60);
            this.gb_MonitorPar_X.Name = "gb_MonitorPar_X";
            this.gb_MonitorPar_X.Size = new System.Drawing.Size(420, 60);
            this.gb_MonitorPar_X.TabIndex = 1;
            this.gb_MonitorPar_X.TabStop = false;
            this.gb_MonitorPar_X.Text = "X axis monitoring parameter";
            // 
            // cbxSetMonitorType_X
            // 
            this.cbxSetMonitorType_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetMonitorType_X.FormattingEnabled = true;
            this.cbxSetMonitorType_X.Items.AddRange(new object[] {
            "None",
            "Acceleration RMS",
            "Acceleration MAX",
            "Acceleration P-P",
            "Velocity RMS",
            "Displacement P-P"});
            this.cbxSetMonitorType_X.Location = new System.Drawing.Point(10, 22);
            this.cbxSetMonitorType_X.Name = "cbxSetMonitorType_X";
            this.cbxSetMonitorType_X.Size = new System.Drawing.Size(170, 24);
            this.cbxSetMonitorType_X.TabIndex = 0;
            this.cbxSetMonitorType_X.SelectedIndexChanged += new System.EventHandler(this.cbxSetMonitorType_X_SelectedIndexChanged);
            // 
            // UpDownMonitorTH_X
            // 
            this.UpDownMonitorTH_X.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.UpDownMonitorTH_X.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownMonitorTH_X.Location = new System.Drawing.Point(190, 22);
            this.UpDownMonitorTH_X.Name = "UpDownMonitorTH_X";
            this.UpDownMonitorTH_X.Size = new System.Drawing.Size(100, 22);
            this.UpDownMonitorTH_X.TabIndex = 1;
            this.UpDownMonitorTH_X.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lb_th_unit_x
            // 
            this.lb_th_unit_x.AutoSize = true;
            this.lb_th_unit_x.Location = new System.Drawing.Point(300, 25);
            this.lb_th_unit_x.Name = "lb_th_unit_x";
            this.lb_th_unit_x.TabIndex = 2;
            this.lb_th_unit_x.Text = "";
            // 
            // gb_MonitorAlm_X
            // 
            this.gb_MonitorAlm_X.Controls.Add(this.tbALM_Status_X);
            this.gb_MonitorAlm_X.Controls.Add(this.tbALM_MaxValue_X);
            this.gb_MonitorAlm_X.Location = new System.Drawing.Point(460, 60);
            this.gb_MonitorAlm_X.Name = "gb_MonitorAlm_X";
            this.gb_MonitorAlm_X.Size = new System.Drawing.Size(260, 60);
            this.gb_MonitorAlm_X.TabIndex = 2;
            this.gb_MonitorAlm_X.TabStop = false;
            this.gb_MonitorAlm_X.Text = "X axis alarm monitoring";
            // 
            // tbALM_Status_X
            // 
            this.tbALM_Status_X.ReadOnly = true;
            this.tbALM_Status_X.Location = new System.Drawing.Point(10, 22);
            this.tbALM_Status_X.Name = "tbALM_Status_X";
            this.tbALM_Status_X.Size = new System.Drawing.Size(100, 22);
            this.tbALM_Status_X.TabIndex = 0;
            // 
            // tbALM_MaxValue_X
            // 
            this.tbALM_MaxValue_X.ReadOnly = true;
            this.tbALM_MaxValue_X.Location = new System.Drawing.Point(130, 22);
            this.tbALM_MaxValue_X.Name = "tbALM_MaxValue_X";
            this.tbALM_MaxValue_X.Size = new System.Drawing.Size(100, 22);
            this.tbALM_MaxValue_X.TabIndex = 1;
            // 
            // gb_MonitorPar_Y
            // 
            this.gb_MonitorPar_Y.Controls.Add(this.cbxSetMonitorType_Y);
            this.gb_MonitorPar_Y.Controls.Add(this.UpDownMonitorTH_Y);
            this.gb_MonitorPar_Y.Controls.Add(this.lb_th_unit_y);
            this.gb_MonitorPar_Y.Location = new System.Drawing.Point(20, 130);
            this.gb_MonitorPar_Y.Name = "gb_MonitorPar_Y";
            this.gb_MonitorPar_Y.Size = new System.Drawing.Size(420, 60);
            this.gb_MonitorPar_Y.TabIndex = 3;
            this.gb_MonitorPar_Y.TabStop = false;
            this.gb_MonitorPar_Y.Text = "Y axis monitoring parameter";
            // 
            // cbxSetMonitorType_Y
            // 
            this.cbxSetMonitorType_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetMonitorType_Y.FormattingEnabled = true;
            this.cbxSetMonitorType_Y.Items.AddRange(new object[] {
            "None",
            "Acceleration RMS",
            "Acceleration MAX",
            "Acceleration P-P",
            "Velocity RMS",
            "Displacement P-P"});
            this.cbxSetMonitorType_Y.Location = new System.Drawing.Point(10, 22);
            this.cbxSetMonitorType_Y.Name = "cbxSetMonitorType_Y";
            this.cbxSetMonitorType_Y.Size = new System.Drawing.Size(170, 24);
            this.cbxSetMonitorType_Y.TabIndex = 0;
            this.cbxSetMonitorType_Y.SelectedIndexChanged += new System.EventHandler(this.cbxSetMonitorType_Y_SelectedIndexChanged);
            // 
            // UpDownMonitorTH_Y
            // 
            this.UpDownMonitorTH_Y.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.UpDownMonitorTH_Y.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownMonitorTH_Y.Location = new System.Drawing.Point(190, 22);
            this.UpDownMonitorTH_Y.Name = "UpDownMonitorTH_Y";
            this.UpDownMonitorTH_Y.Size = new System.Drawing.Size(100, 22);
            this.UpDownMonitorTH_Y.TabIndex = 1;
            this.UpDownMonitorTH_Y.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lb_th_unit_y
            // 
            this.lb_th_unit_y.AutoSize = true;
            this.lb_th_unit_y.Location = new System.Drawing.Point(300, 25);
            this.lb_th_unit_y.Name = "lb_th_unit_y";
            this.lb_th_unit_y.TabIndex = 2;
            this.lb_th_unit_y.Text = "";
            // 
            // gb_MonitorAlm_Y
            // 
            this.gb_MonitorAlm_Y.Controls.Add(this.tbALM_Status_Y);
            this.gb_MonitorAlm_Y.Controls.Add(this.tbALM_MaxValue_Y);
            this.gb_MonitorAlm_Y.Location = new System.Drawing.Point(460, 130);
            this.gb_MonitorAlm_Y.Name = "gb_MonitorAlm_Y";
            this.gb_MonitorAlm_Y.Size = new System.Drawing.Size(260, 60);
            this.gb_MonitorAlm_Y.TabIndex = 4;
            this.gb_MonitorAlm_Y.TabStop = false;
            this.gb_MonitorAlm_Y.Text = "Y axis alarm monitoring";
            // 
            // tbALM_Status_Y
            // 
            this.tbALM_Status_Y.ReadOnly = true;
            this.tbALM_Status_Y.Location = new System.Drawing.Point(10, 22);
            this.tbALM_Status_Y.Name = "tbALM_Status_Y";
            this.tbALM_Status_Y.Size = new System.Drawing.Size(100, 22);
            this.tbALM_Status_Y.TabIndex = 0;
            // 
            // tbALM_MaxValue_Y
            // 
            this.tbALM_MaxValue_Y.ReadOnly = true;
            this.tbALM_MaxValue_Y.Location = new System.Drawing.Point(130, 22);
            this.tbALM_MaxValue_Y.Name = "tbALM_MaxValue_Y";
            this.tbALM_MaxValue_Y.Size = new System.Drawing.Size(100, 22);
            this.tbALM_MaxValue_Y.TabIndex = 1;
            // 
            // gb_MonitorPar_Z
            // 
            this.gb_MonitorPar_Z.Controls.Add(this.cbxSetMonitorType_Z);
            this.gb_MonitorPar_Z.Controls.Add(this.UpDownMonitorTH_Z);
            this.gb_MonitorPar_Z.Controls.Add(this.lb_th_unit_z);
            this.gb_MonitorPar_Z.Location = new System.Drawing.Point(20, 200);
            this.gb_MonitorPar_Z.Name = "gb_MonitorPar_Z";
            this.gb_MonitorPar_Z.Size = new System.Drawing.Size(420, 60);
            this.gb_MonitorPar_Z.TabIndex = 5;
            this.gb_MonitorPar_Z.TabStop = false;
            this.gb_MonitorPar_Z.Text = "Z axis monitoring parameter";
            // 
            // cbxSetMonitorType_Z
            // 
            this.cbxSetMonitorType_Z.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetMonitorType_Z.FormattingEnabled = true;
            this.cbxSetMonitorType_Z.Items.AddRange(new object[] {
            "None",
            "Acceleration RMS",
            "Acceleration MAX",
            "Acceleration P-P",
            "Velocity RMS",
            "Displacement P-P"});
            this.cbxSetMonitorType_Z.Location = new System.Drawing.Point(10, 22);
            this.cbxSetMonitorType_Z.Name = "cbxSetMonitorType_Z";
            this.cbxSetMonitorType_Z.Size = new System.Drawing.Size(170, 24);
            this.cbxSetMonitorType_Z.TabIndex = 0;
            this.cbxSetMonitorType_Z.SelectedIndexChanged += new System.EventHandler(this.cbxSetMonitorType_Z_SelectedIndexChanged);
            // 
            // UpDownMonitorTH_Z
            // 
            this.UpDownMonitorTH_Z.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.UpDownMonitorTH_Z.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownMonitorTH_Z.Location = new System.Drawing.Point(190, 22);
            this.UpDownMonitorTH_Z.Name = "UpDownMonitorTH_Z";
            this.UpDownMonitorTH_Z.Size = new System.Drawing.Size(100, 22);
            this.UpDownMonitorTH_Z.TabIndex = 1;
            this.UpDownMonitorTH_Z.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lb_th_unit_z
            // 
            this.lb_th_unit_z.AutoSize = true;
            this.lb_th_unit_z.Location = new System.Drawing.Point(300, 25);
            this.lb_th_unit_z.Name = "lb_th_unit_z";
            this.lb_th_unit_z.TabIndex = 2;
            this.lb_th_unit_z.Text = "";
            // 
            // gb_MonitorAlm_Z
            // 
            this.gb_MonitorAlm_Z.Controls.Add(this.tbALM_Status_Z);
            this.gb_MonitorAlm_Z.Controls.Add(this.tbALM_MaxValue_Z);
            this.gb_MonitorAlm_Z.Location = new System.Drawing.Point(460, 200);
            this.gb_MonitorAlm_Z.Name = "gb_MonitorAlm_Z";
            this.gb_MonitorAlm_Z.Size = new System.Drawing.Size(260, 60);
            this.gb_MonitorAlm_Z.TabIndex = 6;
            this.gb_MonitorAlm_Z.TabStop = false;
            this.gb_MonitorAlm_Z.Text = "Z axis alarm monitoring";
            // 
            // tbALM_Status_Z
            // 
            this.tbALM_Status_Z.ReadOnly = true;
            this.tbALM_Status_Z.Location = new System.Drawing.Point(10, 22);
            this.tbALM_Status_Z.Name = "tbALM_Status_Z";
            this.tbALM_Status_Z.Size = new System.Drawing.Size(100, 22);
            this.tbALM_Status_Z.TabIndex = 0;
            // 
            // tbALM_MaxValue_Z
            // 
            this.tbALM_MaxValue_Z.ReadOnly = true;
            this.tbALM_MaxValue_Z.Location = new System.Drawing.Point(130, 22);
            this.tbALM_MaxValue_Z.Name = "tbALM_MaxValue_Z";
            this.tbALM_MaxValue_Z.Size = new System.Drawing.Size(100, 22);
            this.tbALM_MaxValue_Z.TabIndex = 1;
            // 
            // btnSetConfigVIBMonitor
            // 
            this.btnSetConfigVIBMonitor.Location = new System.Drawing.Point(20, 280);
            this.btnSetConfigVIBMonitor.Name = "btnSetConfigVIBMonitor";
            this.btnSetConfigVIBMonitor.Size = new System.Drawing.Size(120, 30);
            this.btnSetConfigVIBMonitor.TabIndex = 7;
            this.btnSetConfigVIBMonitor.Text = "Set";
            this.btnSetConfigVIBMonitor.UseVisualStyleBackColor = true;
            this.btnSetConfigVIBMonitor.Click += new System.EventHandler(this.btnSetConfigVIBMonitor_Click);
            // 
            // btnClearAlarm
            // 
            this.btnClearAlarm.Location = new System.Drawing.Point(460, 280);
            this.btnClearAlarm.Name = "btnClearAlarm";
            this.btnClearAlarm.Size = new System.Drawing.Size(120, 30);
            this.btnClearAlarm.TabIndex = 8;
            this.btnClearAlarm.Text = "Clear Alarm";
            this.btnClearAlarm.UseVisualStyleBackColor = true;
            this.btnClearAlarm.Click += new System.EventHandler(this.btnClearAlarm_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timerVIBParReqCmd
            // 
            this.timerVIBParReqCmd.Enabled = true;
            this.timerVIBParReqCmd.Interval = 1000;
            this.timerVIBParReqCmd.Tick += new System.EventHandler(this.timerVIBParReqCmd_Tick);
            // 
            // timerVIBFFTReqCmd
            // 
            this.timerVIBFFTReqCmd.Interval = 1000;
            this.timerVIBFFTReqCmd.Tick += new System.EventHandler(this.timerVIBFFTReqCmd_Tick);
            // 
            // DiagScreen
            // 
            this.ClientSize = new System.Drawing.Size(1000, 706);
            this.Controls.Add(this.tabControlMain);
            this.Name = "DiagScreen";
            this.Text = "Diagnostic Screen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagScreen_FormClosing);
            this.Load += new System.EventHandler(this.DiagScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSetAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFilter71x_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFilter701_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFilter701_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSetAccSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSetConverFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownFaultTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMonitorTH_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMonitorTH_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMonitorTH_Z)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageVibration.ResumeLayout(false);
            this.tabPageConfig.ResumeLayout(false);
            this.tabControlSub.ResumeLayout(false);
            this.tabPageParameters.ResumeLayout(false);
            this.tabPageSpectrum.ResumeLayout(false);
            this.tabPageRAWData.ResumeLayout(false);
            this.groupBox_ParXaxis.ResumeLayout(false);
            this.groupBox_ParXaxis.PerformLayout();
            this.gB_Acc_X.ResumeLayout(false);
            this.gB_Acc_X.PerformLayout();
            this.gB_Vel_X.ResumeLayout(false);
            this.gB_Vel_X.PerformLayout();
            this.gB_Dis_X.ResumeLayout(false);
            this.gB_Dis_X.PerformLayout();
            this.groupBox_ParYaxis.ResumeLayout(false);
            this.groupBox_ParYaxis.PerformLayout();
            this.gB_Acc_Y.ResumeLayout(false);
            this.gB_Acc_Y.PerformLayout();
            this.gB_Vel_Y.ResumeLayout(false);
            this.gB_Vel_Y.PerformLayout();
            this.gB_Dis_Y.ResumeLayout(false);
            this.gB_Dis_Y.PerformLayout();
            this.groupBox_ParZaxis.ResumeLayout(false);
            this.groupBox_ParZaxis.PerformLayout();
            this.gB_Acc_Z.ResumeLayout(false);
            this.gB_Acc_Z.PerformLayout();
            this.gB_Vel_Z.ResumeLayout(false);
            this.gB_Vel_Z.PerformLayout();
            this.gB_Dis_Z.ResumeLayout(false);
            this.gB_Dis_Z.PerformLayout();
            this.groupBox_SpectXaxis.ResumeLayout(false);
            this.groupBox_SpectXaxis.PerformLayout();
            this.panelX.ResumeLayout(false);
            this.groupBox_SpectYaxis.ResumeLayout(false);
            this.groupBox_SpectYaxis.PerformLayout();
            this.panelY.ResumeLayout(false);
            this.groupBox_SpectZaxis.ResumeLayout(false);
            this.groupBox_SpectZaxis.PerformLayout();
            this.panelZ.ResumeLayout(false);
            this.tabControlConfig.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageVibMonitoring.ResumeLayout(false);
            this.gb_Samplerate.ResumeLayout(false);
            this.gb_accelerometer.ResumeLayout(false);
            this.gb_Currentoutput.ResumeLayout(false);
            this.gb_MonitorPar_X.ResumeLayout(false);
            this.gb_MonitorPar_X.PerformLayout();
            this.gb_MonitorAlm_X.ResumeLayout(false);
            this.gb_MonitorAlm_X.PerformLayout();
            this.gb_MonitorPar_Y.ResumeLayout(false);
            this.gb_MonitorPar_Y.PerformLayout();
            this.gb_MonitorAlm_Y.ResumeLayout(false);
            this.gb_MonitorAlm_Y.PerformLayout();
            this.gb_MonitorPar_Z.ResumeLayout(false);
            this.gb_MonitorPar_Z.PerformLayout();
            this.gb_MonitorAlm_Z.ResumeLayout(false);
            this.gb_MonitorAlm_Z.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
