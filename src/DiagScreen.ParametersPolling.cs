/*
 * Polls a vibration sensor module over Modbus RTU on each timer tick and shows what it reads as
 * text, alarm colours and scrolling plots. When the combo box has flagged a new quantity, the tick
 * first rebuilds the plot axes and legends. Then, while the vibration tab is shown, it opens the
 * port, sends requests built in the shared SendBuf with a CRC appended, and checks each reply's
 * CRC in RecvBuf. DP's module name and firmware version decide which axes, register blocks and
 * threshold reads are used. Counters, span peaks, thresholds and alarm flags persist in form
 * fields between ticks.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Iocomp.Classes;

using UART_NET;

namespace iSN71xMRTUUtility {
    public partial class DiagScreen {
        /// <summary>
        /// Runs on every timer tick. It first applies a pending change of the plotted quantity,
        /// then polls the module once over Modbus RTU and updates the text boxes, alarm colours and
        /// plots. The serial port is opened at the start of the tick and closed again at the end,
        /// so no port stays held between ticks unless an exception cuts the tick short.
        /// </summary>
        private void timerVIBParReqCmd_Tick(object sender, EventArgs e) {
            // axis is the axis whose reply is being decoded. It is copied from the loop counter so
            // that the decoding can test it by value, and it stays 0 on the single-axis 701X path,
            // which uses i instead.
            byte axis = 0;
            // i is the exclusive end of the axis range, so a loop from j to i visits i - j axes.
            // For example, j = 2 and i = 3 visit only axis 2, while j = 0 and i = 3 visit axes 0,
            // 1 and 2.
            byte i = 0;
            // j is the first axis polled. It stays 0 unless a 711 at firmware 2 or later moves the
            // range to axis 2.
            byte j = 0;
            // k is the loop counter. Being a byte is enough, because it never goes past 3.
            byte k = 0;
            // These two bytes hold the 16-bit start register, high byte first, as the request
            // frame carries it in SendBuf[2] and SendBuf[3].
            byte[] StartReg = new byte[2];

            // The title is captured here so that offline messages can be appended and later
            // removed by restoring this text. A title that already carries the message is not
            // taken, so the message neither piles up nor stays.
            if (!this.Text.Contains(". Off Line"))
                Orgtitle = this.Text;
            // The plots are reconfigured only after the combo box has flagged a change. The flag
            // is cleared at the end of this block.
            if (ParaType_SelChg == true) {
                // The plots are disabled while their axes and channels are rebuilt, and enabled
                // again once the legends are set.
                plotX_Par.Enabled = false;
                // The Y and Z plots are disabled too, even on modules that feed only one plot, so
                // that all three are re-enabled together at the end of the rebuild.
                plotY_Par.Enabled = false;
                plotZ_Par.Enabled = false;
                try {
                    // Index 0, 1 and 2 are read as acceleration, velocity and displacement
                    // throughout this method. This matches the three ParaType branches below, the
                    // box that each one highlights, and the text boxes each one plots.
                    ParaType = cbxParameterType.SelectedIndex;
                    // Any index outside 0 to 2, including -1 when nothing is selected, falls back
                    // to acceleration. This keeps the drawYtitle lookup in range.
                    if (ParaType < 0 || ParaType>2) {
                        // Zero, the acceleration index, is the default wherever the selection is
                        // out of range or the setup throws.
                        ParaType = 0;
                        // Writing the fallback back into the combo box keeps what it shows in step
                        // with ParaType, so the user sees acceleration selected.
                        cbxParameterType.SelectedIndex = ParaType;
                    }
                    // The old traces are cleared so that samples of different quantities are never
                    // mixed on one plot.
                    ClearParPlot();
                    // The axis setup depends on the module name. The 713 configures all three
                    // plots, a 711 configures one plot chosen by firmware, and the 701X modules
                    // configure only X. A name that matches none of these gets no axis setup here,
                    // but the legend setup below still runs.
                    if (DP.ModuleName == "iSN-713-MRTU") {
                        // The X values plotted are per-axis sample counters, not clock readings,
                        // so a span of 60 shows the most recent 60 good replies for that axis.
                        plotX_Par.XAxes[0].Span = 60;
                        // The time-axis title is set and made visible on every rebuild, so each
                        // plot shows it whatever state it was left in.
                        plotX_Par.XAxes[0].TitleText = "Time(sec)";
                        plotX_Par.XAxes[0].Title.Visible = true;
                        // All three plots take their Y title from the same drawYtitle entry, so on
                        // the 713 they always name the same quantity.
                        plotX_Par.YAxes[0].TitleText = drawYtitle[ParaType];
                        plotX_Par.YAxes[0].Title.Visible = true;

                        // The Y plot gets the same setup as X. Only the 713 feeds it, through axis
                        // 1.
                        plotY_Par.XAxes[0].Span = 60;
                        plotY_Par.XAxes[0].TitleText = "Time(sec)";
                        plotY_Par.XAxes[0].Title.Visible = true;
                        plotY_Par.YAxes[0].TitleText = drawYtitle[ParaType];
                        plotY_Par.YAxes[0].Title.Visible = true;

                        // The Z plot is fed by axis 2, which the 713 polls and which is the only
                        // axis a 711 at firmware 2 or later polls.
                        plotZ_Par.XAxes[0].Span = 60;
                        plotZ_Par.XAxes[0].TitleText = "Time(sec)";
                        plotZ_Par.XAxes[0].Title.Visible = true;
                        plotZ_Par.YAxes[0].TitleText = drawYtitle[ParaType];
                        plotZ_Par.YAxes[0].Title.Visible = true;
                    } else if (DP.ModuleName == "iSN-711-MRTU") {
                        // A 711 below firmware 2 uses the X plot. At firmware 2 or later it uses
                        // the Z plot, matching the axis it polls.
                        if (DP.FWVer < 2) {
                            plotX_Par.XAxes[0].Span = 60;
                            plotX_Par.XAxes[0].TitleText = "Time(sec)";
                            plotX_Par.XAxes[0].Title.Visible = true;
                            plotX_Par.YAxes[0].TitleText = drawYtitle[ParaType];
                            plotX_Par.YAxes[0].Title.Visible = true;
                        } else {
                            plotZ_Par.XAxes[0].Span = 60;
                            plotZ_Par.XAxes[0].TitleText = "Time(sec)";
                            plotZ_Par.XAxes[0].Title.Visible = true;
                            plotZ_Par.YAxes[0].TitleText = drawYtitle[ParaType];
                            plotZ_Par.YAxes[0].Title.Visible = true;
                        }
                    } else if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA") {
                        // The 701X variants read one axis and decode it into the X fields, so only
                        // the X plot is set up. The two names share this branch and every later
                        // branch.
                        plotX_Par.XAxes[0].Span = 60;
                        plotX_Par.XAxes[0].TitleText = "Time(sec)";
                        plotX_Par.XAxes[0].Title.Visible = true;
                        plotX_Par.YAxes[0].TitleText = drawYtitle[ParaType];
                        plotX_Par.YAxes[0].Title.Visible = true;
                    }
                } catch {
                    // If anything in the setup throws, ParaType falls back to acceleration and the
                    // combo box is set to match. The axis setup for that attempt is not retried,
                    // but the legend setup below still runs for ParaType 0, and the flag is still
                    // cleared at the end.
                    ParaType = 0;
                    cbxParameterType.SelectedIndex = ParaType;
                }


                // The spans are reset so that a large peak from the previous quantity does not set
                // the new axis scale.
                plotX_Par_YAxes_Span = 0;
                // Each axis keeps its own peak, so resetting all three here means every plot
                // rescales from the first new sample. For example, after a first velocity reading
                // of 40, the axis spans 60.
                plotY_Par_YAxes_Span = 0;
                plotZ_Par_YAxes_Span = 0;

                // The three branches below only recolour the quantity boxes and show or hide
                // legend entries, and they send nothing to the module. In each axis group,
                // Gainsboro marks the box for the selected quantity and Transparent the other two,
                // so exactly one box per polled axis is highlighted.
                if (ParaType == 0) {
                    if (DP.ModuleName == "iSN-713-MRTU") {
                        // The 713 recolours all three axis groups because all three plots receive
                        // samples.
                        gB_Acc_X.BackColor = Color.Gainsboro;
                        // The velocity and displacement boxes are set to Transparent explicitly,
                        // because they may still be highlighted from an earlier choice.
                        gB_Vel_X.BackColor = Color.Transparent;
                        gB_Dis_X.BackColor = Color.Transparent;
                        gB_Acc_Y.BackColor = Color.Gainsboro;
                        gB_Vel_Y.BackColor = Color.Transparent;
                        gB_Dis_Y.BackColor = Color.Transparent;
                        gB_Acc_Z.BackColor = Color.Gainsboro;
                        gB_Vel_Z.BackColor = Color.Transparent;
                        gB_Dis_Z.BackColor = Color.Transparent;

                        // Each pb_ control is shown or hidden together with its lb_ label, so each
                        // legend entry's marker and text stay in step.
                        pb_max_x.Visible = true;
                        // In acceleration mode the three legend boxes name the RMS, MAX and P-P
                        // traces on channels 0, 2 and 1.
                        lb_max_x.Visible = true; lb_max_x.Text = "MAX";
                        pb_pp_x.Visible = true;
                        lb_pp_x.Visible = true; lb_pp_x.Text = "P-P";
                        pb_rms_x.Visible = true;
                        lb_rms_x.Visible = true; lb_rms_x.Text = "RMS";

                        // The Y and Z legends repeat the X setup for the 713, one entry per
                        // channel.
                        pb_max_y.Visible = true;
                        lb_max_y.Visible = true; lb_max_y.Text = "MAX";
                        pb_pp_y.Visible = true;
                        lb_pp_y.Visible = true; lb_pp_y.Text = "P-P";
                        pb_rms_y.Visible = true;
                        lb_rms_y.Visible = true; lb_rms_y.Text = "RMS";

                        pb_max_z.Visible = true;
                        lb_max_z.Visible = true; lb_max_z.Text = "MAX";
                        pb_pp_z.Visible = true;
                        lb_pp_z.Visible = true; lb_pp_z.Text = "P-P";
                        pb_rms_z.Visible = true;
                        lb_rms_z.Visible = true; lb_rms_z.Text = "RMS";
                    } else if (DP.ModuleName == "iSN-711-MRTU") {
                        // As in the axis setup, a 711 below firmware 2 touches only the X group
                        // and at firmware 2 or later only the Z group. The other groups keep
                        // whatever state they had.
                        if (DP.FWVer < 2) {
                            gB_Acc_X.BackColor = Color.Gainsboro;
                            gB_Vel_X.BackColor = Color.Transparent;
                            gB_Dis_X.BackColor = Color.Transparent;

                            // Acceleration mode shows all three entries again, undoing any hiding
                            // done by the velocity or displacement modes.
                            pb_max_x.Visible = true;
                            lb_max_x.Visible = true; lb_max_x.Text = "MAX";
                            pb_pp_x.Visible = true;
                            // The label text is not set here, so it keeps whatever an earlier mode
                            // left on it.
                            lb_pp_x.Visible = true;
                            pb_rms_x.Visible = true;
                            lb_rms_x.Visible = true; lb_rms_x.Text = "RMS";
                        } else {
                            // A 711 at firmware 2 or later gets the same acceleration legend as
                            // the 713, applied only to Z.
                            gB_Acc_Z.BackColor = Color.Gainsboro;
                            gB_Vel_Z.BackColor = Color.Transparent;
                            gB_Dis_Z.BackColor = Color.Transparent;

                            pb_max_z.Visible = true;
                            lb_max_z.Visible = true; lb_max_z.Text = "MAX";
                            pb_pp_z.Visible = true;
                            lb_pp_z.Visible = true; lb_pp_z.Text = "P-P";
                            pb_rms_z.Visible = true;
                            lb_rms_z.Visible = true; lb_rms_z.Text = "RMS";
                        }
                    } else if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA") {
                        // The 701X branch matches a 711 below firmware 2: only the X boxes and the
                        // X legend change.
                        gB_Acc_X.BackColor = Color.Gainsboro;
                        gB_Vel_X.BackColor = Color.Transparent;
                        gB_Dis_X.BackColor = Color.Transparent;

                        pb_max_x.Visible = true;
                        lb_max_x.Visible = true; lb_max_x.Text = "MAX";

                        pb_pp_x.Visible = true;
                        lb_pp_x.Visible = true; lb_pp_x.Text = "P-P";

                        pb_rms_x.Visible = true;
                        lb_rms_x.Visible = true; lb_rms_x.Text = "RMS";
                    }
                } else if (ParaType == 1) {
                    // Velocity highlights the middle box of each group. The acceleration and
                    // displacement boxes are cleared to Transparent, so only one stays highlighted
                    // per axis.
                    if (DP.ModuleName == "iSN-713-MRTU") {
                        gB_Acc_X.BackColor = Color.Transparent;
                        gB_Vel_X.BackColor = Color.Gainsboro;
                        gB_Dis_X.BackColor = Color.Transparent;
                        gB_Acc_Y.BackColor = Color.Transparent;
                        gB_Vel_Y.BackColor = Color.Gainsboro;
                        gB_Dis_Y.BackColor = Color.Transparent;
                        gB_Acc_Z.BackColor = Color.Transparent;
                        gB_Vel_Z.BackColor = Color.Gainsboro;
                        gB_Dis_Z.BackColor = Color.Transparent;

                        // Velocity mode shows only the RMS legend, renamed "VEL", because only
                        // channel 0 is fed.
                        pb_pp_x.Visible = false;
                        lb_pp_x.Visible = false;
                        pb_max_x.Visible = false;
                        lb_max_x.Visible = false;
                        pb_rms_x.Visible = true;
                        lb_rms_x.Visible = true; lb_rms_x.Text = "VEL";

                        pb_pp_y.Visible = false;
                        lb_pp_y.Visible = false;
                        pb_max_y.Visible = false;
                        lb_max_y.Visible = false;
                        pb_rms_y.Visible = true;
                        lb_rms_y.Visible = true; lb_rms_y.Text = "VEL";

                        pb_pp_z.Visible = false;
                        lb_pp_z.Visible = false;
                        pb_max_z.Visible = false;
                        lb_max_z.Visible = false;
                        pb_rms_z.Visible = true;
                        lb_rms_z.Visible = true; lb_rms_z.Text = "VEL";
                    } else if (DP.ModuleName == "iSN-711-MRTU") {
                        // The 711 velocity setup follows the same firmware split as the rest of
                        // this block, so only the group of the plot that is fed changes.
                        if (DP.FWVer < 2) {
                            gB_Acc_X.BackColor = Color.Transparent;
                            gB_Vel_X.BackColor = Color.Gainsboro;
                            gB_Dis_X.BackColor = Color.Transparent;

                            pb_max_x.Visible = false;
                            lb_max_x.Visible = false;
                            pb_pp_x.Visible = false;
                            lb_pp_x.Visible = false;
                            pb_rms_x.Visible = true;
                            lb_rms_x.Visible = true; lb_rms_x.Text = "VEL";
                        } else {
                            gB_Acc_Z.BackColor = Color.Transparent;
                            gB_Vel_Z.BackColor = Color.Gainsboro;
                            gB_Dis_Z.BackColor = Color.Transparent;

                            pb_pp_z.Visible = false;
                            lb_pp_z.Visible = false;
                            pb_max_z.Visible = false;
                            lb_max_z.Visible = false;
                            pb_rms_z.Visible = true;
                            lb_rms_z.Visible = true; lb_rms_z.Text = "VEL";
                        }
                    } else if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA") {
                        // The 701X velocity setup is the X part of the 713 one.
                        gB_Acc_X.BackColor = Color.Transparent;
                        gB_Vel_X.BackColor = Color.Gainsboro;
                        gB_Dis_X.BackColor = Color.Transparent;

                        pb_pp_x.Visible = false;
                        lb_pp_x.Visible = false;
                        pb_max_x.Visible = false;
                        lb_max_x.Visible = false;
                        pb_rms_x.Visible = true;
                        lb_rms_x.Visible = true; lb_rms_x.Text = "VEL";
                    }
                } else if (ParaType == 2) {
                    // Displacement highlights the third box of each group in the same way as the
                    // other two modes.
                    if (DP.ModuleName == "iSN-713-MRTU") {
                        gB_Acc_X.BackColor = Color.Transparent;
                        gB_Vel_X.BackColor = Color.Transparent;
                        gB_Dis_X.BackColor = Color.Gainsboro;
                        gB_Acc_Y.BackColor = Color.Transparent;
                        gB_Vel_Y.BackColor = Color.Transparent;
                        gB_Dis_Y.BackColor = Color.Gainsboro;
                        gB_Acc_Z.BackColor = Color.Transparent;
                        gB_Vel_Z.BackColor = Color.Transparent;
                        gB_Dis_Z.BackColor = Color.Gainsboro;

                        // Displacement mode shows only the MAX legend, renamed "DIS", because
                        // displacement is drawn on channel 1.
                        pb_pp_x.Visible = false;
                        lb_pp_x.Visible = false;
                        pb_max_x.Visible = true;
                        lb_max_x.Visible = true; lb_max_x.Text = "DIS";
                        pb_rms_x.Visible = false;
                        lb_rms_x.Visible = false;

                        pb_pp_y.Visible = false;
                        lb_pp_y.Visible = false;
                        pb_max_y.Visible = true;
                        lb_max_y.Visible = true; lb_max_y.Text = "DIS";
                        pb_rms_y.Visible = false;
                        lb_rms_y.Visible = false;

                        pb_pp_z.Visible = false;
                        lb_pp_z.Visible = false;
                        pb_max_z.Visible = true;
                        lb_max_z.Visible = true; lb_max_z.Text = "DIS";
                        pb_rms_z.Visible = false;
                        lb_rms_z.Visible = false;
                    } else if (DP.ModuleName == "iSN-711-MRTU") {
                        // The firmware split here matches the one in the axis setup above, so the
                        // boxes recoloured and the legend relabelled belong to the plot that
                        // receives samples.
                        if (DP.FWVer < 2) {
                            gB_Acc_X.BackColor = Color.Transparent;
                            gB_Vel_X.BackColor = Color.Transparent;
                            gB_Dis_X.BackColor = Color.Gainsboro;

                            pb_rms_x.Visible = false;
                            lb_rms_x.Visible = false;
                            pb_pp_x.Visible = false;
                            lb_pp_x.Visible = false;
                            pb_max_x.Visible = true;
                            lb_max_x.Visible = true; lb_max_x.Text = "DIS";
                        } else {
                            gB_Acc_Z.BackColor = Color.Transparent;
                            gB_Vel_Z.BackColor = Color.Transparent;
                            gB_Dis_Z.BackColor = Color.Gainsboro;

                            pb_pp_z.Visible = false;
                            lb_pp_z.Visible = false;
                            pb_max_z.Visible = true;
                            lb_max_z.Visible = true; lb_max_z.Text = "DIS";
                            pb_rms_z.Visible = false;
                            lb_rms_z.Visible = false;
                        }
                    } else if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA") {
                        // The 701X displacement setup is again the X part of the 713 one.
                        gB_Acc_X.BackColor = Color.Transparent;
                        gB_Vel_X.BackColor = Color.Transparent;
                        gB_Dis_X.BackColor = Color.Gainsboro;

                        pb_pp_x.Visible = false;
                        lb_pp_x.Visible = false;
                        pb_max_x.Visible = true;
                        lb_max_x.Visible = true; lb_max_x.Text = "DIS";
                        pb_rms_x.Visible = false;
                        lb_rms_x.Visible = false;
                    }
                }
                // Re-enabling the plots and clearing the flag end the rebuild. Later ticks skip
                // this block until the combo box flags another change.
                plotX_Par.Enabled = true;
                plotY_Par.Enabled = true;
                plotZ_Par.Enabled = true;
                ParaType_SelChg = false;
            }

            // Everything from here to the final close runs inside one try with an empty catch. An
            // exception anywhere, such as a parse or conversion failure, ends the tick without a
            // message and skips the close at the end.
            try {
                // Polling happens only while the vibration tab is shown and scanning is not
                // stopped. Otherwise the tick only applies any pending change of quantity.
                if ((tabControlMain.SelectedTab == tabPageVibration) && (StopScan == false)) {
                    // IsOpenCOM records whether this form holds the port. It is normally false
                    // here, because each pass closes the port at its end.
                    if (IsOpenCOM == false) {
                        // The port is opened only when Get_Com_Status reports 0. Any other status
                        // is shown in the title as offline, and this tick does no I/O.
                        if (UART.Get_Com_Status(DP.ComPort) == 0) {
                            // cData, cParity and cStop are form fields that set the frame format,
                            // together with the baud rate from DP.
                            iRet = UART.Open_Com(DP.ComPort, DP.Baudrate, cData, cParity, cStop);
                            // A positive return from Open_Com is treated as a failure. Zero or
                            // below marks the port as open.
                            if (iRet > 0) {
                                this.Text = Orgtitle + ". Off Line, Can't open COM" + Convert.ToString(DP.ComPort) + "!";
                            } else IsOpenCOM = true;
                        } else {
                            this.Text = Orgtitle + ". Off Line, Can't open COM" + Convert.ToString(DP.ComPort) + "!";
                        }
                    }

                    if (IsOpenCOM == true) {
                        // Restoring Orgtitle removes any offline message an earlier tick appended,
                        // once the port is open again.
                        this.Text = Orgtitle;
                        // j is the first axis and i is one past the last axis polled. The 713
                        // polls axes 0 to 2. A 711 below firmware 2 polls only axis 0. A 711 at
                        // firmware 2 or later polls only axis 2, which is why its X and Y legends
                        // are hidden.
                        if (DP.ModuleName == "iSN-711-MRTU" || DP.ModuleName == "iSN-713-MRTU") {
                            if (DP.ModuleName == "iSN-711-MRTU") {
                                if (DP.FWVer < 2) {
                                    i = 1;
                                    j = 0;
                                    // The legends of the plots that a 711 does not feed are hidden
                                    // on every pass. Nothing in this method shows them again.
                                    plotY_Par.Legends[0].Visible = false;
                                    plotZ_Par.Legends[0].Visible = false;
                                } else {
                                    i = 3;
                                    j = 2;
                                    plotX_Par.Legends[0].Visible = false;
                                    plotY_Par.Legends[0].Visible = false;
                                }
                            } else {
                                // The 713 polls all three axes, so the range runs from 0 up to,
                                // but not including, 3.
                                i = 3;
                                j = 0;
                            }

                            // Below firmware 2 only input registers are read, with no thresholds
                            // or alarm flags. That is why this branch never touches the threshold
                            // line or the alarm boxes.
                            if (DP.FWVer < 2) {
                                // A failed receive closes the port, which ends the loop.
                                for (k = j; k < i && IsOpenCOM; k++) {
                                    axis = k;
                                    // The start register is 11 + axis * 30, so the X, Y and Z axes
                                    // read from 11, 41 and 71. All three fit in the low byte, so
                                    // the high byte is 0 here. It is still split into two bytes
                                    // because the Modbus request carries a 16-bit big-endian
                                    // address.
                                    StartReg[0] = Convert.ToByte((11 + axis * 30) >> 8 & 0xFF);
                                    StartReg[1] = Convert.ToByte((11 + axis * 30) & 0xFF);

                                    // A read request has six bytes before the CRC: slave address,
                                    // function code, start register high and low, and register
                                    // count high and low. cmdLenth counts only those six, and the
                                    // CRC goes into SendBuf[6] and SendBuf[7].
                                    cmdLenth = 6;
                                    SendBuf[0] = DP.Address;
                                    // rd_input_register is the function code used for every
                                    // measurement read in this method. The threshold reads use
                                    // 0x03 instead.
                                    SendBuf[1] = rd_input_register;
                                    SendBuf[2] = StartReg[0];
                                    SendBuf[3] = StartReg[1];
                                    // Count high byte 0 and low byte 5 ask for five registers,
                                    // decoded below at offsets 3 to 12 as acceleration RMS, MAX,
                                    // P-P, CF and velocity RMS.
                                    SendBuf[4] = 0;
                                    SendBuf[5] = 5;

                                    // mCrc16.Start computes the CRC over the first six bytes.
                                    // BitConverter splits the result low byte first, and the bytes
                                    // are appended in that order, so the frame sent is eight bytes
                                    // long.
                                    CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                                    SendBuf[cmdLenth + 0] = CRC16[0];
                                    SendBuf[cmdLenth + 1] = CRC16[1];

                                    // A return of 0 from Send_Binary is taken as a failed send.
                                    // Any other value lets the read go ahead.
                                    iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                                    if (iRet == 0) {
                                        // The message box is modal, so the port stays open until
                                        // the user dismisses it, and the close follows.
                                        MessageBox.Show("Read Register Failed !");
                                        if (IsOpenCOM == true) {
                                            UART.Close_Com(DP.ComPort);
                                            IsOpenCOM = false;
                                        }
                                        // break leaves the axis loop, so the remaining axes are
                                        // not polled this tick. The port is already closed, so the
                                        // final check skips its own close.
                                        break;
                                    } else {
                                        // Clearing all 512 bytes keeps bytes from an earlier,
                                        // longer reply from being read as part of this one.
                                        Array.Clear(RecvBuf, 0, 512);
                                        // The expected reply length is the register count times
                                        // LenBased, plus 5. The 5 covers the slave address, the
                                        // function code, the byte-count byte and the two CRC
                                        // bytes. For example, if LenBased is 2, then 5 registers
                                        // give 10 data bytes and a 15-byte reply. The result is
                                        // cast to byte, so it must stay below 256.
                                        RxDatalen = (byte)(Convert.ToByte(SendBuf[5] * LenBased) + 5);
                                        // This branch waits 100 ms after sending before it starts
                                        // to receive. The firmware 2 and later paths receive at
                                        // once.
                                        Thread.Sleep(100);
                                        // Receive_Binary waits up to DP.Timeout for RxDatalen
                                        // bytes. A return of 0 is taken as success. wT is passed
                                        // by reference and is not read in this method.
                                        iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)DP.Timeout, (UInt16)RxDatalen, ref wT);
                                        if (iRet == 0) {
                                            // The CRC is computed over every byte except the last
                                            // two and compared low byte first. This matches the
                                            // Modbus RTU wire order and the little-endian output
                                            // of BitConverter on Windows.
                                            CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                                            // If LenBased is 2, five registers give a RxDatalen of
                                            // 15. The CRC then covers bytes 0 to 12 and is
                                            // compared with bytes 13 and 14.
                                            if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1])) {
                                                // A reply with a bad CRC skips this axis and moves
                                                // on to the next one. The displayed values and the
                                                // plot then keep the previous sample for that axis.
                                                continue;
                                            } else {
                                                // A valid reply re-enables the tab control.
                                                tabControlMain.Enabled = true;
                                                // The data starts at offset 3, after the slave
                                                // address, function code and byte count. Each value
                                                // takes two bytes from there.
                                                if (axis == 0) {
                                                    // Each value is a 16-bit big-endian register from 0
                                                    // to 65535. It is stored as decimal text and parsed
                                                    // back with double.Parse for plotting, so the text
                                                    // boxes serve as the source for the plot.
                                                    tbAcc_RMS.Text = Convert.ToString((RecvBuf[3] << 8) + RecvBuf[4]);
                                                    tbAcc_MAX.Text = Convert.ToString((RecvBuf[5] << 8) + RecvBuf[6]);
                                                    tbAcc_P2P.Text = Convert.ToString((RecvBuf[7] << 8) + RecvBuf[8]);
                                                    // CF is shown as text but never plotted, so its
                                                    // register has no channel.
                                                    tbAcc_CF.Text = Convert.ToString((RecvBuf[9] << 8) + RecvBuf[10]);
                                                    tbVelocity_RMS.Text = Convert.ToString((RecvBuf[11] << 8) + RecvBuf[12]);
                                                } else if (axis == 1) {
                                                    // Axis 1 fills the Y text boxes using the same
                                                    // offsets as X.
                                                    tbAccY_RMS.Text = Convert.ToString((RecvBuf[3] << 8) + RecvBuf[4]);
                                                    tbAccY_MAX.Text = Convert.ToString((RecvBuf[5] << 8) + RecvBuf[6]);
                                                    tbAccY_P2P.Text = Convert.ToString((RecvBuf[7] << 8) + RecvBuf[8]);
                                                    tbAccY_CF.Text = Convert.ToString((RecvBuf[9] << 8) + RecvBuf[10]);
                                                    tbVelocityY_RMS.Text = Convert.ToString((RecvBuf[11] << 8) + RecvBuf[12]);
                                                } else if (axis == 2) {
                                                    // Axis 2 fills the Z text boxes in the same way.
                                                    tbAccZ_RMS.Text = Convert.ToString((RecvBuf[3] << 8) + RecvBuf[4]);
                                                    tbAccZ_MAX.Text = Convert.ToString((RecvBuf[5] << 8) + RecvBuf[6]);
                                                    tbAccZ_P2P.Text = Convert.ToString((RecvBuf[7] << 8) + RecvBuf[8]);
                                                    tbAccZ_CF.Text = Convert.ToString((RecvBuf[9] << 8) + RecvBuf[10]);
                                                    tbVelocityZ_RMS.Text = Convert.ToString((RecvBuf[11] << 8) + RecvBuf[12]);
                                                }

                                                // The 10 ms pause is taken once per good reply,
                                                // between updating the text boxes and plotting.
                                                Thread.Sleep(10);
                                                if (axis == 0) {
                                                    // Each axis has its own sample counter, used as the
                                                    // X value. It goes up by one for each good reply,
                                                    // and the time axis spans 60 samples.
                                                    XdrawIndex++;
                                                    // Acceleration adds one point to each of channels 0,
                                                    // 1 and 2, and velocity adds one to channel 0.
                                                    // Displacement adds nothing on this firmware path,
                                                    // because the five registers read here include no
                                                    // displacement value, so a displacement plot stays
                                                    // empty.
                                                    if (ParaType == 0) {
                                                        plotX_Par.Channels[0].AddXY(XdrawIndex, double.Parse(tbAcc_RMS.Text));
                                                        plotX_Par.Channels[1].AddXY(XdrawIndex, double.Parse(tbAcc_MAX.Text));
                                                        plotX_Par.Channels[2].AddXY(XdrawIndex, double.Parse(tbAcc_P2P.Text));

                                                        // The Y span follows the largest P-P value seen
                                                        // since the last change of quantity, because P-P is
                                                        // the largest of the three acceleration traces. It
                                                        // never shrinks until that reset.
                                                        if (plotX_Par_YAxes_Span < double.Parse(tbAcc_P2P.Text))
                                                            plotX_Par_YAxes_Span = double.Parse(tbAcc_P2P.Text);
                                                    } else if (ParaType == 1) {
                                                        // Velocity uses only channel 0, so the span follows
                                                        // the velocity value itself. For example, samples of
                                                        // 12, 30 and 18 leave a peak of 30 and an axis span
                                                        // of 45.
                                                        plotX_Par.Channels[0].AddXY(XdrawIndex, double.Parse(tbVelocity_RMS.Text));
                                                        if (plotX_Par_YAxes_Span < double.Parse(tbVelocity_RMS.Text))
                                                            plotX_Par_YAxes_Span = double.Parse(tbVelocity_RMS.Text);
                                                    }
                                                    // The axis is sized at 1.5 times the peak to leave
                                                    // headroom. A peak of 400 gives an axis span of 600.
                                                    plotX_Par.YAxes[0].Span = plotX_Par_YAxes_Span * 1.5;
                                                } else if (axis == 1) {
                                                    // Y has its own counter, so the three plots advance
                                                    // independently. An axis whose reply fails its CRC
                                                    // falls one sample behind the others, because its
                                                    // counter is not incremented.
                                                    YdrawIndex++;
                                                    if (ParaType == 0) {
                                                        plotY_Par.Channels[0].AddXY(YdrawIndex, double.Parse(tbAccY_RMS.Text));
                                                        plotY_Par.Channels[1].AddXY(YdrawIndex, double.Parse(tbAccY_MAX.Text));
                                                        plotY_Par.Channels[2].AddXY(YdrawIndex, double.Parse(tbAccY_P2P.Text));

                                                        if (plotY_Par_YAxes_Span < double.Parse(tbAccY_P2P.Text))
                                                            plotY_Par_YAxes_Span = double.Parse(tbAccY_P2P.Text);
                                                    } else if (ParaType == 1) {
                                                        plotY_Par.Channels[0].AddXY(YdrawIndex, double.Parse(tbVelocityY_RMS.Text));
                                                        if (plotY_Par_YAxes_Span < double.Parse(tbVelocityY_RMS.Text))
                                                            plotY_Par_YAxes_Span = double.Parse(tbVelocityY_RMS.Text);
                                                    }
                                                    // The same 1.5 headroom as X applies: a Y peak of
                                                    // 200 gives an axis span of 300.
                                                    plotY_Par.YAxes[0].Span = plotY_Par_YAxes_Span * 1.5;
                                                } else if (axis == 2) {
                                                    // The Z counter advances only on a good axis-2
                                                    // reply, in the same way as X and Y.
                                                    ZdrawIndex++;
                                                    if (ParaType == 0) {
                                                        plotZ_Par.Channels[0].AddXY(ZdrawIndex, double.Parse(tbAccZ_RMS.Text));
                                                        plotZ_Par.Channels[1].AddXY(ZdrawIndex, double.Parse(tbAccZ_MAX.Text));
                                                        plotZ_Par.Channels[2].AddXY(ZdrawIndex, double.Parse(tbAccZ_P2P.Text));

                                                        if (plotZ_Par_YAxes_Span < double.Parse(tbAccZ_P2P.Text))
                                                            plotZ_Par_YAxes_Span = double.Parse(tbAccZ_P2P.Text);
                                                    } else if (ParaType == 1) {
                                                        plotZ_Par.Channels[0].AddXY(ZdrawIndex, double.Parse(tbVelocityZ_RMS.Text));
                                                        if (plotZ_Par_YAxes_Span < double.Parse(tbVelocityZ_RMS.Text))
                                                            plotZ_Par_YAxes_Span = double.Parse(tbVelocityZ_RMS.Text);
                                                    }
                                                    // With a Z peak of 80, the axis span becomes 120.
                                                    plotZ_Par.YAxes[0].Span = plotZ_Par_YAxes_Span * 1.5;
                                                }
                                                // After a good reply the loop continues straight to
                                                // the next axis, skipping the port close below. The
                                                // port is therefore closed inside the loop only when
                                                // Receive_Binary reports a failure.
                                                continue;
                                            }
                                        }
                                    }

                                    // This is reached only when the receive call returned nonzero.
                                    // The port is closed and marked closed, and the 500 ms pause
                                    // gives the port time to settle before the tick's final close
                                    // or the next open.
                                    if (IsOpenCOM == true) {
                                        UART.Close_Com(DP.ComPort);
                                        Thread.Sleep(500);
                                        IsOpenCOM = false;
                                    }
                                } // for (k = j; k < i && IsOpenCOM; k++)
                            } else { // (DP.FWVer >= 2)
                                // The flag is set on every poll at firmware 2 or later, not only
                                // on the first one.
                                plot_Par_TH_FirstLoad = true;

                                // This request is built like the measurement reads, but it targets
                                // the holding-register block that holds the thresholds.
                                cmdLenth = 6;
                                SendBuf[0] = DP.Address;
                                // Function 0x03 reads holding registers starting at 28, six of
                                // them. They hold a threshold type and a threshold value for X, Y
                                // and Z in turn.
                                SendBuf[1] = 0x03;
                                // Start register 28 has a zero high byte, so 0x00 and 28 are
                                // written directly rather than through StartReg.
                                SendBuf[2] = 0x00;
                                SendBuf[3] = 28;
                                SendBuf[4] = 0;
                                SendBuf[5] = 6;

                                // The CRC is recomputed for every request, because SendBuf is
                                // reused and its first six bytes have changed.
                                CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                                SendBuf[cmdLenth + 0] = CRC16[0];
                                SendBuf[cmdLenth + 1] = CRC16[1];

                                iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                                // If the threshold request fails to send, a message box is shown
                                // and the port is closed. The per-axis loop is then skipped for
                                // this tick.
                                if (iRet == 0) {
                                    // A failed threshold send skips both the threshold update and
                                    // the axis loop, since the loop requires the port to be open.
                                    MessageBox.Show("Read Register Failed !");
                                    if (IsOpenCOM == true) {
                                        UART.Close_Com(DP.ComPort);
                                        IsOpenCOM = false;
                                    }
                                } else {
                                    // The receive buffer is cleared before each reply, as on the
                                    // other paths.
                                    Array.Clear(RecvBuf, 0, 512);
                                    // Six registers come back with 5 framing bytes, so the offsets
                                    // 3 to 14 read the three type and value pairs.
                                    RxDatalen = (byte)((SendBuf[5] * LenBased) + 5);
                                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)DP.Timeout, (UInt16)RxDatalen, ref wT);
                                    // On success the thresholds are checked and stored. On failure
                                    // the else branch below closes the port, so the axis loop that
                                    // follows does not run.
                                    if (iRet == 0) {
                                        CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                                        // Only a matching CRC updates the thresholds. A bad CRC
                                        // keeps the types and values from the last good read, and
                                        // the axes are still polled with them.
                                        if ((RecvBuf[RxDatalen - 2] == CRC16[0]) && (RecvBuf[RxDatalen - 1] == CRC16[1])) {
                                            // Each register is combined big-endian as high byte <<
                                            // 8 plus low byte. Convert.ToByte throws if the type
                                            // register is above 255. The outer empty catch then
                                            // ends the whole tick, and the port is not closed by
                                            // the code at the end of it.
                                            plotX_Par_TH_TYPE = Convert.ToByte((RecvBuf[3] << 8) + RecvBuf[4]);
                                            // The threshold fits a UInt16 because two bytes
                                            // combined can reach at most 65535.
                                            plotX_Par_TH = Convert.ToUInt16((RecvBuf[5] << 8) + RecvBuf[6]);
                                            // The Y and Z pairs follow at offsets 7 to 10 and 11
                                            // to 14. For example, Y bytes 0x00 0x04 0x01 0xF4 give
                                            // type 4 and a threshold of 500.
                                            plotY_Par_TH_TYPE = Convert.ToByte((RecvBuf[7] << 8) + RecvBuf[8]);
                                            plotY_Par_TH = Convert.ToUInt16((RecvBuf[9] << 8) + RecvBuf[10]);
                                            plotZ_Par_TH_TYPE = Convert.ToByte((RecvBuf[11] << 8) + RecvBuf[12]);
                                            plotZ_Par_TH = Convert.ToUInt16((RecvBuf[13] << 8) + RecvBuf[14]);
                                        }
                                    } else if (IsOpenCOM == true) {
                                        // This close, with its 500 ms pause, follows the same
                                        // pattern as the receive-failure close in the axis loops.
                                        UART.Close_Com(DP.ComPort);
                                        Thread.Sleep(500);
                                        IsOpenCOM = false;
                                    }

                                    // A failed receive closes the port, which ends the loop or
                                    // skips it.
                                    for (k = j; k < i && IsOpenCOM; k++) {
                                        axis = k;
                                        // cmdLenth is set again on each pass of the loop, even
                                        // though every request here has the same six-byte header.
                                        cmdLenth = 6;
                                        // The start register is 20 + axis * 140, so the axes read
                                        // from 20, 160 and 300. For 300 (0x012C) the request bytes
                                        // are 0x01 and 0x2C, so the high byte really does vary
                                        // here.
                                        StartReg[0] = Convert.ToByte((20 + axis * 140) >> 8 & 0xFF);
                                        // For axis 1 the address is 160 (0x00A0), so the high byte
                                        // is 0 and the low byte carries it all.
                                        StartReg[1] = Convert.ToByte((20 + axis * 140) & 0xFF);

                                        SendBuf[0] = DP.Address;
                                        // This uses the same input-register function code as the
                                        // path below firmware 2, but a different block start and
                                        // length.
                                        SendBuf[1] = rd_input_register;
                                        SendBuf[2] = StartReg[0];
                                        SendBuf[3] = StartReg[1];
                                        SendBuf[4] = 0;
                                        // Nine registers are read, in this order: alarm flag,
                                        // alarm value, acceleration RMS, MAX, P-P and CF, velocity
                                        // RMS, and displacement P-P. This order must match the
                                        // RecvBuf offsets 3 to 18 used below.
                                        SendBuf[5] = 9;

                                        // The CRC covers the six bytes just written for this axis.
                                        // A frame left from the previous axis is fully overwritten
                                        // before it is sent.
                                        CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                                        SendBuf[cmdLenth + 0] = CRC16[0];
                                        SendBuf[cmdLenth + 1] = CRC16[1];

                                        iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                                        if (iRet == 0) {
                                            // A failed send during the axis loop shows the same
                                            // message as the threshold read.
                                            MessageBox.Show("Read Register Failed !");
                                            if (IsOpenCOM == true) {
                                                UART.Close_Com(DP.ComPort);
                                                IsOpenCOM = false;
                                            }
                                            // A failed send stops polling the remaining axes for
                                            // this tick.
                                            break;
                                        } else {
                                            // RxDatalen is recomputed for the nine-register
                                            // request. If LenBased is 2, it is 23, which puts the
                                            // CRC at offsets 21 and 22.
                                            Array.Clear(RecvBuf, 0, 512);
                                            RxDatalen = (byte)((SendBuf[5] * LenBased) + 5);

                                            iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)DP.Timeout, (UInt16)RxDatalen, ref wT);
                                            // A failed receive skips to the close after this if,
                                            // and clearing IsOpenCOM there ends the loop.
                                            if (iRet == 0) {
                                                CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                                                if ((RecvBuf[RxDatalen - 2] != CRC16[0]) || (RecvBuf[RxDatalen - 1] != CRC16[1])) {
                                                    // A bad CRC leaves the alarm state and the values
                                                    // from the previous good reply in place.
                                                    continue;
                                                } else {
                                                    // tabControlMain is re-enabled on each good reply.
                                                    // Nothing in this method disables it.
                                                    tabControlMain.Enabled = true;
                                                    // The same eight values sit at offsets 3 to 18 for
                                                    // every axis. Only the fields and text boxes they go
                                                    // to differ.
                                                    if (axis == 0) {
                                                        // The alarm flag and the alarm value come first in
                                                        // the reply, ahead of the measurements.
                                                        plotX_Alm = Convert.ToUInt16((RecvBuf[3] << 8) + RecvBuf[4]);
                                                        plotX_Alm_Value = Convert.ToUInt16((RecvBuf[5] << 8) + RecvBuf[6]);
                                                        tbAcc_RMS.Text = Convert.ToString((RecvBuf[7] << 8) + RecvBuf[8]);
                                                        tbAcc_MAX.Text = Convert.ToString((RecvBuf[9] << 8) + RecvBuf[10]);
                                                        tbAcc_P2P.Text = Convert.ToString((RecvBuf[11] << 8) + RecvBuf[12]);
                                                        tbAcc_CF.Text = Convert.ToString((RecvBuf[13] << 8) + RecvBuf[14]);
                                                        tbVelocity_RMS.Text = Convert.ToString((RecvBuf[15] << 8) + RecvBuf[16]);
                                                        // tbDis_P2P is written only on this path and on the
                                                        // 701X path. The path below firmware 2 never fills
                                                        // it.
                                                        tbDis_P2P.Text = Convert.ToString((RecvBuf[17] << 8) + RecvBuf[18]);

                                                        // The threshold type decides which single alarm box
                                                        // reflects the alarm state. Type 1 is acceleration
                                                        // RMS, 2 is acceleration MAX, 3 is acceleration P-P,
                                                        // 4 is velocity RMS and 5 is displacement P-P. Type
                                                        // 0 resets all five boxes to the control colour. Any
                                                        // other value leaves the boxes untouched.
                                                        switch (plotX_Par_TH_TYPE) {
                                                            // Type 0 restores the control colour but leaves each
                                                            // box's text as it was.
                                                            case 0:
                                                                tbAcc_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbAcc_MAX_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbAcc_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbVelocity_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbDis_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                                break;
                                                            // For types 1 to 5, only the box for that type
                                                            // changes. A box that showed another type keeps its
                                                            // colour and text until a type 0 reading resets the
                                                            // colours.
                                                            case 1:
                                                                if (plotX_Alm == 1) {
                                                                    // Light red with the alarm value shown means the
                                                                    // alarm flag equals 1. Any other flag value gives
                                                                    // light green and an empty box.
                                                                    tbAcc_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAcc_RMS_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                                } else { tbAcc_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAcc_RMS_ALM_MAX.Text = ""; }
                                                                break;
                                                            // Type 2 pairs with the acceleration MAX alarm box.
                                                            case 2:
                                                                if (plotX_Alm == 1) {
                                                                    tbAcc_MAX_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAcc_MAX_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                                } else { tbAcc_MAX_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAcc_MAX_ALM_MAX.Text = ""; }
                                                                break;
                                                            // Type 3 pairs with the acceleration P-P alarm box.
                                                            case 3:
                                                                if (plotX_Alm == 1) {
                                                                    tbAcc_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAcc_P2P_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                                } else { tbAcc_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAcc_P2P_ALM_MAX.Text = ""; }
                                                                break;
                                                            // Type 4 pairs with the velocity RMS alarm box.
                                                            case 4:
                                                                if (plotX_Alm == 1) {
                                                                    tbVelocity_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbVelocity_RMS_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                                } else { tbVelocity_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbVelocity_RMS_ALM_MAX.Text = ""; }
                                                                break;
                                                            // Type 5 pairs with the displacement P-P alarm box.
                                                            case 5:
                                                                if (plotX_Alm == 1) {
                                                                    tbDis_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbDis_P2P_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                                } else { tbDis_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbDis_P2P_ALM_MAX.Text = ""; }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    } else if (axis == 1) {
                                                        // Axis 1 decodes the same layout into the Y fields
                                                        // and judges its alarm against plotY_Par_TH_TYPE
                                                        // from the threshold block.
                                                        plotY_Alm = Convert.ToUInt16((RecvBuf[3] << 8) + RecvBuf[4]);
                                                        plotY_Alm_Value = Convert.ToUInt16((RecvBuf[5] << 8) + RecvBuf[6]);
                                                        tbAccY_RMS.Text = Convert.ToString((RecvBuf[7] << 8) + RecvBuf[8]);
                                                        tbAccY_MAX.Text = Convert.ToString((RecvBuf[9] << 8) + RecvBuf[10]);
                                                        tbAccY_P2P.Text = Convert.ToString((RecvBuf[11] << 8) + RecvBuf[12]);
                                                        tbAccY_CF.Text = Convert.ToString((RecvBuf[13] << 8) + RecvBuf[14]);
                                                        tbVelocityY_RMS.Text = Convert.ToString((RecvBuf[15] << 8) + RecvBuf[16]);
                                                        tbDisY_P2P.Text = Convert.ToString((RecvBuf[17] << 8) + RecvBuf[18]);

                                                        // The Y switch mirrors the X one, box for box, using
                                                        // the Y alarm boxes.
                                                        switch (plotY_Par_TH_TYPE) {
                                                            case 0:
                                                                tbAccY_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbAccY_MAX_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbAccY_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbVelocityY_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbDisY_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                                break;
                                                            case 1:
                                                                if (plotY_Alm == 1) {
                                                                    tbAccY_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAccY_RMS_ALM_MAX.Text = plotY_Alm_Value.ToString();
                                                                } else { tbAccY_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAccY_RMS_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 2:
                                                                if (plotY_Alm == 1) {
                                                                    tbAccY_MAX_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAccY_MAX_ALM_MAX.Text = plotY_Alm_Value.ToString();
                                                                } else { tbAccY_MAX_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAccY_MAX_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 3:
                                                                if (plotY_Alm == 1) {
                                                                    tbAccY_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAccY_P2P_ALM_MAX.Text = plotY_Alm_Value.ToString();
                                                                } else { tbAccY_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAccY_P2P_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 4:
                                                                if (plotY_Alm == 1) {
                                                                    tbVelocityY_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbVelocityY_RMS_ALM_MAX.Text = plotY_Alm_Value.ToString();
                                                                } else { tbVelocityY_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbVelocityY_RMS_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 5:
                                                                if (plotY_Alm == 1) {
                                                                    tbDisY_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbDisY_P2P_ALM_MAX.Text = plotY_Alm_Value.ToString();
                                                                } else { tbDisY_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbDisY_P2P_ALM_MAX.Text = ""; }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    } else if (axis == 2) {
                                                        // Axis 2 is the only axis a 711 at firmware 2 or
                                                        // later reaches, so for that module these Z fields
                                                        // carry all of the alarm state.
                                                        plotZ_Alm = Convert.ToUInt16((RecvBuf[3] << 8) + RecvBuf[4]);
                                                        plotZ_Alm_Value = Convert.ToUInt16((RecvBuf[5] << 8) + RecvBuf[6]);
                                                        tbAccZ_RMS.Text = Convert.ToString((RecvBuf[7] << 8) + RecvBuf[8]);
                                                        tbAccZ_MAX.Text = Convert.ToString((RecvBuf[9] << 8) + RecvBuf[10]);
                                                        tbAccZ_P2P.Text = Convert.ToString((RecvBuf[11] << 8) + RecvBuf[12]);
                                                        tbAccZ_CF.Text = Convert.ToString((RecvBuf[13] << 8) + RecvBuf[14]);
                                                        tbVelocityZ_RMS.Text = Convert.ToString((RecvBuf[15] << 8) + RecvBuf[16]);
                                                        tbDisZ_P2P.Text = Convert.ToString((RecvBuf[17] << 8) + RecvBuf[18]);

                                                        // The Z switch mirrors the X one, using the Z alarm
                                                        // boxes and plotZ_Alm.
                                                        switch (plotZ_Par_TH_TYPE) {
                                                            case 0:
                                                                tbAccZ_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbAccZ_MAX_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbAccZ_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbVelocityZ_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                                tbDisZ_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                                break;
                                                            case 1:
                                                                if (plotZ_Alm == 1) {
                                                                    tbAccZ_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAccZ_RMS_ALM_MAX.Text = plotZ_Alm_Value.ToString();
                                                                } else { tbAccZ_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAccZ_RMS_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 2:
                                                                if (plotZ_Alm == 1) {
                                                                    tbAccZ_MAX_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAccZ_MAX_ALM_MAX.Text = plotZ_Alm_Value.ToString();
                                                                } else { tbAccZ_MAX_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAccZ_MAX_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 3:
                                                                if (plotZ_Alm == 1) {
                                                                    tbAccZ_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbAccZ_P2P_ALM_MAX.Text = plotZ_Alm_Value.ToString();
                                                                } else { tbAccZ_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAccZ_P2P_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 4:
                                                                if (plotZ_Alm == 1) {
                                                                    tbVelocityZ_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbVelocityZ_RMS_ALM_MAX.Text = plotZ_Alm_Value.ToString();
                                                                } else { tbVelocityZ_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbVelocityZ_RMS_ALM_MAX.Text = ""; }
                                                                break;
                                                            case 5:
                                                                if (plotZ_Alm == 1) {
                                                                    tbDisZ_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                                    tbDisZ_P2P_ALM_MAX.Text = plotZ_Alm_Value.ToString();
                                                                } else { tbDisZ_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbDisZ_P2P_ALM_MAX.Text = ""; }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }

                                                    // As on the path below firmware 2, plotting follows
                                                    // decoding. Whether a threshold line is drawn
                                                    // depends on the threshold type from the most recent
                                                    // good threshold read.
                                                    Thread.Sleep(10);
                                                    if (axis == 0) {
                                                        // The X counter advances only on a good axis-0
                                                        // reply.
                                                        XdrawIndex++;
                                                        if (ParaType == 0) {
                                                            plotX_Par.Channels[0].AddXY(XdrawIndex, double.Parse(tbAcc_RMS.Text));
                                                            plotX_Par.Channels[1].AddXY(XdrawIndex, double.Parse(tbAcc_MAX.Text));
                                                            plotX_Par.Channels[2].AddXY(XdrawIndex, double.Parse(tbAcc_P2P.Text));
                                                            if (plotX_Par_YAxes_Span < double.Parse(tbAcc_P2P.Text))
                                                                plotX_Par_YAxes_Span = double.Parse(tbAcc_P2P.Text);

                                                            // Types 1 to 3 are the acceleration thresholds, so
                                                            // the line is drawn only while acceleration is
                                                            // plotted. Types 4 and 5 pair with velocity and
                                                            // displacement in the same way, further below.
                                                            if (plotX_Par_TH_TYPE == 1 || plotX_Par_TH_TYPE == 2 || plotX_Par_TH_TYPE == 3) {
                                                                // The span is raised to the threshold so that the
                                                                // threshold line stays in view. For example, with a
                                                                // peak of 500 and a threshold of 800, the span
                                                                // becomes 800 and the axis shows 1200.
                                                                if (plotX_Par_YAxes_Span < plotX_Par_TH) plotX_Par_YAxes_Span = plotX_Par_TH;
                                                                // pb_th_x and lb_th_x form the threshold legend
                                                                // entry. They are shown only while the line itself
                                                                // is visible.
                                                                pb_th_x.Visible = true;
                                                                lb_th_x.Visible = true;
                                                                // Limits.LineY[0] is the X plot's horizontal
                                                                // threshold line. YReference places it at the raw
                                                                // threshold register value, on the same scale as the
                                                                // plotted register values.
                                                                plotX_Par.Limits.LineY[0].Visible = true;
                                                                plotX_Par.Limits.LineY[0].YReference = plotX_Par_TH;
                                                            } else {
                                                                // Any other type, including 0, hides the line and
                                                                // its legend entry while acceleration is plotted.
                                                                pb_th_x.Visible = false;
                                                                lb_th_x.Visible = false;
                                                                plotX_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        } else if (ParaType == 1) {
                                                            plotX_Par.Channels[0].AddXY(XdrawIndex, double.Parse(tbVelocity_RMS.Text));
                                                            if (plotX_Par_YAxes_Span < double.Parse(tbVelocity_RMS.Text))
                                                                plotX_Par_YAxes_Span = double.Parse(tbVelocity_RMS.Text);

                                                            // While velocity is plotted, only type 4 draws the
                                                            // line.
                                                            if (plotX_Par_TH_TYPE == 4) {
                                                                if (plotX_Par_YAxes_Span < plotX_Par_TH) plotX_Par_YAxes_Span = plotX_Par_TH;
                                                                pb_th_x.Visible = true;
                                                                lb_th_x.Visible = true;
                                                                plotX_Par.Limits.LineY[0].Visible = true;
                                                                plotX_Par.Limits.LineY[0].YReference = plotX_Par_TH;
                                                            } else {
                                                                pb_th_x.Visible = false;
                                                                lb_th_x.Visible = false;
                                                                plotX_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        } else if (ParaType == 2) {
                                                            // Displacement is plotted on channel 1, the same
                                                            // channel MAX uses in acceleration mode. The legend
                                                            // box next to MAX is relabelled "DIS" for this
                                                            // reason.
                                                            plotX_Par.Channels[1].AddXY(XdrawIndex, double.Parse(tbDis_P2P.Text));
                                                            // The span follows the displacement values alone,
                                                            // since channels 0 and 2 get no points in this mode.
                                                            if (plotX_Par_YAxes_Span < double.Parse(tbDis_P2P.Text))
                                                                plotX_Par_YAxes_Span = double.Parse(tbDis_P2P.Text);

                                                            // While displacement is plotted, only type 5 draws
                                                            // the line.
                                                            if (plotX_Par_TH_TYPE == 5) {
                                                                if (plotX_Par_YAxes_Span < plotX_Par_TH) plotX_Par_YAxes_Span = plotX_Par_TH;
                                                                pb_th_x.Visible = true;
                                                                lb_th_x.Visible = true;
                                                                plotX_Par.Limits.LineY[0].Visible = true;
                                                                plotX_Par.Limits.LineY[0].YReference = plotX_Par_TH;
                                                            } else {
                                                                pb_th_x.Visible = false;
                                                                lb_th_x.Visible = false;
                                                                plotX_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        }
                                                        // After any threshold adjustment the axis is again
                                                        // sized at 1.5 times the tracked span.
                                                        plotX_Par.YAxes[0].Span = plotX_Par_YAxes_Span * 1.5;
                                                    } else if (axis == 1) {
                                                        YdrawIndex++;
                                                        // The Y and Z blocks repeat the X logic, each with
                                                        // its own counter, span, threshold and legend
                                                        // controls.
                                                        if (ParaType == 0) {
                                                            plotY_Par.Channels[0].AddXY(YdrawIndex, double.Parse(tbAccY_RMS.Text));
                                                            plotY_Par.Channels[1].AddXY(YdrawIndex, double.Parse(tbAccY_MAX.Text));
                                                            plotY_Par.Channels[2].AddXY(YdrawIndex, double.Parse(tbAccY_P2P.Text));
                                                            if (plotY_Par_YAxes_Span < double.Parse(tbAccY_P2P.Text))
                                                                plotY_Par_YAxes_Span = double.Parse(tbAccY_P2P.Text);

                                                            // As for X, types 1 to 3 show the Y threshold line
                                                            // only while acceleration is plotted.
                                                            if (plotY_Par_TH_TYPE == 1 || plotY_Par_TH_TYPE == 2 || plotY_Par_TH_TYPE == 3) {
                                                                if (plotY_Par_YAxes_Span < plotY_Par_TH) plotY_Par_YAxes_Span = plotY_Par_TH;
                                                                pb_th_y.Visible = true;
                                                                lb_th_y.Visible = true;
                                                                plotY_Par.Limits.LineY[0].Visible = true;
                                                                plotY_Par.Limits.LineY[0].YReference = plotY_Par_TH;
                                                            } else {
                                                                pb_th_y.Visible = false;
                                                                lb_th_y.Visible = false;
                                                                plotY_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        } else if (ParaType == 1) {
                                                            // For Y and Z the legend visibility is set again on
                                                            // every sample, in addition to the setup done when
                                                            // the quantity changes.
                                                            pb_max_y.Visible = false;
                                                            lb_max_y.Visible = false;
                                                            pb_pp_y.Visible = false;
                                                            lb_pp_y.Visible = false;
                                                            pb_rms_y.Visible = true;
                                                            lb_rms_y.Visible = true; lb_rms_y.Text = "VEL";

                                                            // Y velocity also goes to channel 0 only.
                                                            plotY_Par.Channels[0].AddXY(YdrawIndex, double.Parse(tbVelocityY_RMS.Text));
                                                            if (plotY_Par_YAxes_Span < double.Parse(tbVelocityY_RMS.Text))
                                                                plotY_Par_YAxes_Span = double.Parse(tbVelocityY_RMS.Text);

                                                            if (plotY_Par_TH_TYPE == 4) {
                                                                if (plotY_Par_YAxes_Span < plotY_Par_TH) plotY_Par_YAxes_Span = plotY_Par_TH;
                                                                pb_th_y.Visible = true;
                                                                lb_th_y.Visible = true;
                                                                plotY_Par.Limits.LineY[0].Visible = true;
                                                                plotY_Par.Limits.LineY[0].YReference = plotY_Par_TH;
                                                            } else {
                                                                pb_th_y.Visible = false;
                                                                lb_th_y.Visible = false;
                                                                plotY_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        } else if (ParaType == 2) {
                                                            pb_pp_y.Visible = false;
                                                            lb_pp_y.Visible = false;
                                                            pb_max_y.Visible = true;
                                                            lb_max_y.Visible = true; lb_max_y.Text = "DIS";

                                                            pb_rms_y.Visible = false;
                                                            lb_rms_y.Visible = false;

                                                            // Y displacement also goes to channel 1, under the
                                                            // entry relabelled "DIS".
                                                            plotY_Par.Channels[1].AddXY(YdrawIndex, double.Parse(tbDisY_P2P.Text));
                                                            if (plotY_Par_YAxes_Span < double.Parse(tbDisY_P2P.Text))
                                                                plotY_Par_YAxes_Span = double.Parse(tbDisY_P2P.Text);

                                                            if (plotY_Par_TH_TYPE == 5) {
                                                                if (plotY_Par_YAxes_Span < plotY_Par_TH) plotY_Par_YAxes_Span = plotY_Par_TH;
                                                                pb_th_y.Visible = true;
                                                                lb_th_y.Visible = true;
                                                                plotY_Par.Limits.LineY[0].Visible = true;
                                                                plotY_Par.Limits.LineY[0].YReference = plotY_Par_TH;
                                                            } else {
                                                                pb_th_y.Visible = false;
                                                                lb_th_y.Visible = false;
                                                                plotY_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        }
                                                        // For example, a Y span of 300 gives an axis span of
                                                        // 450.
                                                        plotY_Par.YAxes[0].Span = plotY_Par_YAxes_Span * 1.5;
                                                    } else if (axis == 2) {
                                                        // Z is the axis a 711 at firmware 2 or later plots,
                                                        // so this block feeds that module's only visible
                                                        // plot.
                                                        ZdrawIndex++;
                                                        if (ParaType == 0) {
                                                            plotZ_Par.Channels[0].AddXY(ZdrawIndex, double.Parse(tbAccZ_RMS.Text));
                                                            plotZ_Par.Channels[1].AddXY(ZdrawIndex, double.Parse(tbAccZ_MAX.Text));
                                                            plotZ_Par.Channels[2].AddXY(ZdrawIndex, double.Parse(tbAccZ_P2P.Text));
                                                            if (plotZ_Par_YAxes_Span < double.Parse(tbAccZ_P2P.Text))
                                                                plotZ_Par_YAxes_Span = double.Parse(tbAccZ_P2P.Text);

                                                            // The Z threshold line follows the same type pairing
                                                            // as X and Y.
                                                            if (plotZ_Par_TH_TYPE == 1 || plotZ_Par_TH_TYPE == 2 || plotZ_Par_TH_TYPE == 3) {
                                                                if (plotZ_Par_YAxes_Span < plotZ_Par_TH) plotZ_Par_YAxes_Span = plotZ_Par_TH;
                                                                pb_th_z.Visible = true;
                                                                lb_th_z.Visible = true;
                                                                plotZ_Par.Limits.LineY[0].Visible = true;
                                                                plotZ_Par.Limits.LineY[0].YReference = plotZ_Par_TH;
                                                            } else {
                                                                pb_th_z.Visible = false;
                                                                lb_th_z.Visible = false;
                                                                plotZ_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        } else if (ParaType == 1) {
                                                            pb_max_z.Visible = false;
                                                            lb_max_z.Visible = false;
                                                            pb_pp_z.Visible = false;
                                                            lb_pp_z.Visible = false;
                                                            pb_rms_z.Visible = true;
                                                            lb_rms_z.Visible = true; lb_rms_z.Text = "VEL";

                                                            plotZ_Par.Channels[0].AddXY(ZdrawIndex, double.Parse(tbVelocityZ_RMS.Text));
                                                            if (plotZ_Par_YAxes_Span < double.Parse(tbVelocityZ_RMS.Text))
                                                                plotZ_Par_YAxes_Span = double.Parse(tbVelocityZ_RMS.Text);

                                                            if (plotZ_Par_TH_TYPE == 4) {
                                                                if (plotZ_Par_YAxes_Span < plotZ_Par_TH) plotZ_Par_YAxes_Span = plotZ_Par_TH;
                                                                pb_th_z.Visible = true;
                                                                lb_th_z.Visible = true;
                                                                plotZ_Par.Limits.LineY[0].Visible = true;
                                                                plotZ_Par.Limits.LineY[0].YReference = plotZ_Par_TH;
                                                            } else {
                                                                pb_th_z.Visible = false;
                                                                lb_th_z.Visible = false;
                                                                plotZ_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        } else if (ParaType == 2) {
                                                            pb_pp_z.Visible = false;
                                                            lb_pp_z.Visible = false;
                                                            pb_max_z.Visible = true;
                                                            lb_max_z.Visible = true; lb_max_z.Text = "DIS";

                                                            pb_rms_z.Visible = false;
                                                            lb_rms_z.Visible = false;

                                                            // Z displacement is plotted on channel 1 like the
                                                            // other axes.
                                                            plotZ_Par.Channels[1].AddXY(ZdrawIndex, double.Parse(tbDisZ_P2P.Text));
                                                            if (plotZ_Par_YAxes_Span < double.Parse(tbDisZ_P2P.Text))
                                                                plotZ_Par_YAxes_Span = double.Parse(tbDisZ_P2P.Text);

                                                            if (plotZ_Par_TH_TYPE == 5) {
                                                                if (plotZ_Par_YAxes_Span < plotZ_Par_TH) plotZ_Par_YAxes_Span = plotZ_Par_TH;
                                                                pb_th_z.Visible = true;
                                                                lb_th_z.Visible = true;
                                                                plotZ_Par.Limits.LineY[0].Visible = true;
                                                                plotZ_Par.Limits.LineY[0].YReference = plotZ_Par_TH;
                                                            } else {
                                                                pb_th_z.Visible = false;
                                                                lb_th_z.Visible = false;
                                                                plotZ_Par.Limits.LineY[0].Visible = false;
                                                            }
                                                        }
                                                        // The Z axis is sized the same way: a span of 120
                                                        // gives 180.
                                                        plotZ_Par.YAxes[0].Span = plotZ_Par_YAxes_Span * 1.5;
                                                    }
                                                    // continue skips the close below, so that close runs
                                                    // only after a failed receive.
                                                    continue;
                                                }
                                            }
                                        } // if iRet==0

                                        // This is reached only after a failed receive. Clearing
                                        // the flag ends the loop, so later axes are not polled
                                        // this tick.
                                        if (IsOpenCOM == true) {
                                            UART.Close_Com(DP.ComPort);
                                            Thread.Sleep(500);
                                            IsOpenCOM = false;
                                        }
                                    } // for (k = j; k < i && IsOpenCOM; k++)
                                }
                            }
                        } else if (DP.ModuleName == "iSN-701X" || DP.ModuleName == "iSN-701X-mA") {
                            // The single-axis 701X modules read the same threshold block as the
                            // 711 and 713. Only the X pair is used afterwards.
                            plot_Par_TH_FirstLoad = true;

                            cmdLenth = 6;
                            SendBuf[0] = DP.Address;
                            // 0x03 reads holding registers, and the measurement read that follows
                            // uses rd_input_register.
                            SendBuf[1] = 0x03;
                            SendBuf[2] = 0x00;
                            SendBuf[3] = 28;
                            SendBuf[4] = 0;
                            SendBuf[5] = 6;

                            CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                            SendBuf[cmdLenth + 0] = CRC16[0];
                            SendBuf[cmdLenth + 1] = CRC16[1];

                            iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                            // A failed send closes the port and skips the axis read. The final
                            // check then finds the port already closed.
                            if (iRet == 0) {
                                MessageBox.Show("Read Register Failed !");
                                if (IsOpenCOM == true) {
                                    UART.Close_Com(DP.ComPort);
                                    IsOpenCOM = false;
                                }
                            } else {
                                Array.Clear(RecvBuf, 0, 512);
                                // The reply holds 6 registers plus the 5 framing bytes, the same
                                // as the threshold read for the multi-axis modules.
                                RxDatalen = (byte)((SendBuf[5] * LenBased) + 5);
                                iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)DP.Timeout, (UInt16)RxDatalen, ref wT);
                                // Unlike the multi-axis path, a failed receive here closes the
                                // port and returns at once. The final close is skipped, and the
                                // port is already closed.
                                if (iRet == 0) {
                                    CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                                    // A bad CRC keeps the thresholds from the last good read, and
                                    // the measurement read still goes ahead.
                                    if ((RecvBuf[RxDatalen - 2] == CRC16[0]) && (RecvBuf[RxDatalen - 1] == CRC16[1])) {
                                        plotX_Par_TH_TYPE = Convert.ToByte((RecvBuf[3] << 8) + RecvBuf[4]);
                                        plotX_Par_TH = Convert.ToUInt16((RecvBuf[5] << 8) + RecvBuf[6]);
                                        plotY_Par_TH_TYPE = Convert.ToByte((RecvBuf[7] << 8) + RecvBuf[8]);
                                        plotY_Par_TH = Convert.ToUInt16((RecvBuf[9] << 8) + RecvBuf[10]);
                                        plotZ_Par_TH_TYPE = Convert.ToByte((RecvBuf[11] << 8) + RecvBuf[12]);
                                        plotZ_Par_TH = Convert.ToUInt16((RecvBuf[13] << 8) + RecvBuf[14]);
                                    }
                                } else if (IsOpenCOM == true) {
                                    UART.Close_Com(DP.ComPort);
                                    Thread.Sleep(500);
                                    IsOpenCOM = false;
                                    // The port is closed, so the axis read is not sent.
                                    return;
                                }

                                // The single-axis module reuses i as the axis number 0. The
                                // address therefore works out to register 20, the same as axis X
                                // on the multi-axis modules.
                                i = 0;

                                cmdLenth = 6;
                                // With i = 0 the expression is 20, so StartReg holds 0x00 and
                                // 0x14.
                                StartReg[0] = Convert.ToByte((20 + i * 140) >> 8 & 0xFF);
                                StartReg[1] = Convert.ToByte((20 + i * 140) & 0xFF);

                                SendBuf[0] = DP.Address;
                                SendBuf[1] = rd_input_register;
                                SendBuf[2] = StartReg[0];
                                SendBuf[3] = StartReg[1];
                                SendBuf[4] = 0;
                                // This is the same nine-register layout as in the multi-axis loop,
                                // so the offsets below match.
                                SendBuf[5] = 9;

                                CRC16 = BitConverter.GetBytes(mCrc16.Start(SendBuf, 0, cmdLenth));
                                SendBuf[cmdLenth + 0] = CRC16[0];
                                SendBuf[cmdLenth + 1] = CRC16[1];

                                iRet = UART.Send_Binary(DP.ComPort, SendBuf, Convert.ToInt16(cmdLenth + 2));
                                // On a failed send nothing is decoded, and the port is already
                                // closed when the final check runs.
                                if (iRet == 0) {
                                    MessageBox.Show("Read Register Failed !");
                                    if (IsOpenCOM == true) {
                                        UART.Close_Com(DP.ComPort);
                                        IsOpenCOM = false;
                                    }
                                } else {
                                    Array.Clear(RecvBuf, 0, 512);
                                    // For nine registers, if LenBased is 2, this is again 23
                                    // bytes.
                                    RxDatalen = (byte)((SendBuf[5] * LenBased) + 5);
                                    iRet = UART.Receive_Binary(DP.ComPort, RecvBuf, (UInt16)DP.Timeout, (UInt16)RxDatalen, ref wT);
                                    if (iRet == 0) {
                                        CRC16 = BitConverter.GetBytes(mCrc16.Start(RecvBuf, 0, RxDatalen - 2));
                                        // Only a matching CRC updates the text boxes, the alarm
                                        // boxes and the plot. A bad CRC leaves the previous sample
                                        // in place, and the pass ends.
                                        if ((RecvBuf[RxDatalen - 2] == CRC16[0]) && (RecvBuf[RxDatalen - 1] == CRC16[1])) {
                                            tabControlMain.Enabled = true;
                                            // i is always 0 at this point, so this test always
                                            // holds. The decoding is the same as for axis 0 on the
                                            // multi-axis path.
                                            if (i == 0) {
                                                plotX_Alm = Convert.ToUInt16((RecvBuf[3] << 8) + RecvBuf[4]);
                                                plotX_Alm_Value = Convert.ToUInt16((RecvBuf[5] << 8) + RecvBuf[6]);
                                                tbAcc_RMS.Text = Convert.ToString((RecvBuf[7] << 8) + RecvBuf[8]);
                                                tbAcc_MAX.Text = Convert.ToString((RecvBuf[9] << 8) + RecvBuf[10]);
                                                tbAcc_P2P.Text = Convert.ToString((RecvBuf[11] << 8) + RecvBuf[12]);
                                                tbAcc_CF.Text = Convert.ToString((RecvBuf[13] << 8) + RecvBuf[14]);
                                                tbVelocity_RMS.Text = Convert.ToString((RecvBuf[15] << 8) + RecvBuf[16]);
                                                tbDis_P2P.Text = Convert.ToString((RecvBuf[17] << 8) + RecvBuf[18]);

                                                // The alarm boxes are coloured with the same
                                                // type-to-box pairing as on the multi-axis path.
                                                switch (plotX_Par_TH_TYPE) {
                                                    case 0:
                                                        tbAcc_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                        tbAcc_MAX_ALM_MAX.BackColor = SystemColors.Control;
                                                        tbAcc_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                        tbVelocity_RMS_ALM_MAX.BackColor = SystemColors.Control;
                                                        tbDis_P2P_ALM_MAX.BackColor = SystemColors.Control;
                                                        break;
                                                    case 1:
                                                        if (plotX_Alm == 1) {
                                                            tbAcc_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                            tbAcc_RMS_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                        } else { tbAcc_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAcc_RMS_ALM_MAX.Text = ""; }
                                                        break;
                                                    case 2:
                                                        if (plotX_Alm == 1) {
                                                            tbAcc_MAX_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                            tbAcc_MAX_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                        } else { tbAcc_MAX_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAcc_MAX_ALM_MAX.Text = ""; }
                                                        break;
                                                    case 3:
                                                        if (plotX_Alm == 1) {
                                                            tbAcc_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                            tbAcc_P2P_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                        } else { tbAcc_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbAcc_P2P_ALM_MAX.Text = ""; }
                                                        break;
                                                    case 4:
                                                        if (plotX_Alm == 1) {
                                                            tbVelocity_RMS_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                            tbVelocity_RMS_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                        } else { tbVelocity_RMS_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbVelocity_RMS_ALM_MAX.Text = ""; }
                                                        break;
                                                    case 5:
                                                        if (plotX_Alm == 1) {
                                                            tbDis_P2P_ALM_MAX.BackColor = Color.FromArgb(255, 192, 192);
                                                            tbDis_P2P_ALM_MAX.Text = plotX_Alm_Value.ToString();
                                                        } else { tbDis_P2P_ALM_MAX.BackColor = Color.FromArgb(192, 255, 192); tbDis_P2P_ALM_MAX.Text = ""; }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }

                                            // As on the other paths, the 10 ms pause falls between
                                            // decoding and plotting.
                                            Thread.Sleep(10);
                                            if (i == 0) {
                                                // XdrawIndex is the same counter the multi-axis path
                                                // uses for X, and this method never resets it.
                                                XdrawIndex++;
                                                if (ParaType == 0) {
                                                    plotX_Par.Channels[0].AddXY(XdrawIndex, double.Parse(tbAcc_RMS.Text));
                                                    plotX_Par.Channels[1].AddXY(XdrawIndex, double.Parse(tbAcc_MAX.Text));
                                                    plotX_Par.Channels[2].AddXY(XdrawIndex, double.Parse(tbAcc_P2P.Text));
                                                    if (plotX_Par_YAxes_Span < double.Parse(tbAcc_P2P.Text))
                                                        plotX_Par_YAxes_Span = double.Parse(tbAcc_P2P.Text);

                                                    // This is the same pairing of threshold type to
                                                    // quantity as for the other modules: 1 to 3 for
                                                    // acceleration, 4 for velocity and 5 for
                                                    // displacement.
                                                    if (plotX_Par_TH_TYPE == 1 || plotX_Par_TH_TYPE == 2 || plotX_Par_TH_TYPE == 3) {
                                                        if (plotX_Par_YAxes_Span < plotX_Par_TH) plotX_Par_YAxes_Span = plotX_Par_TH;
                                                        // The line is moved to plotX_Par_TH on every sample,
                                                        // so a threshold changed on the module shows once a
                                                        // later threshold read succeeds.
                                                        plotX_Par.Limits.LineY[0].Visible = true;
                                                        plotX_Par.Limits.LineY[0].YReference = plotX_Par_TH;
                                                        pb_th_x.Visible = true;
                                                        lb_th_x.Visible = true;
                                                    } else {
                                                        pb_th_x.Visible = false;
                                                        lb_th_x.Visible = false;
                                                        plotX_Par.Limits.LineY[0].Visible = false;
                                                    }
                                                } else if (ParaType == 1) {
                                                    plotX_Par.Channels[0].AddXY(XdrawIndex, double.Parse(tbVelocity_RMS.Text));
                                                    if (plotX_Par_YAxes_Span < double.Parse(tbVelocity_RMS.Text))
                                                        plotX_Par_YAxes_Span = double.Parse(tbVelocity_RMS.Text);

                                                    if (plotX_Par_TH_TYPE == 4) {
                                                        if (plotX_Par_YAxes_Span < plotX_Par_TH) plotX_Par_YAxes_Span = plotX_Par_TH;
                                                        pb_th_x.Visible = true;
                                                        lb_th_x.Visible = true;
                                                        plotX_Par.Limits.LineY[0].Visible = true;
                                                        plotX_Par.Limits.LineY[0].YReference = plotX_Par_TH;
                                                    } else {
                                                        pb_th_x.Visible = false;
                                                        lb_th_x.Visible = false;
                                                        plotX_Par.Limits.LineY[0].Visible = false;
                                                    }
                                                } else if (ParaType == 2) {
                                                    // Displacement again goes to channel 1, under the
                                                    // MAX entry relabelled "DIS".
                                                    plotX_Par.Channels[1].AddXY(XdrawIndex, double.Parse(tbDis_P2P.Text));
                                                    if (plotX_Par_YAxes_Span < double.Parse(tbDis_P2P.Text))
                                                        plotX_Par_YAxes_Span = double.Parse(tbDis_P2P.Text);

                                                    if (plotX_Par_TH_TYPE == 5) {
                                                        if (plotX_Par_YAxes_Span < plotX_Par_TH) plotX_Par_YAxes_Span = plotX_Par_TH;
                                                        pb_th_x.Visible = true;
                                                        lb_th_x.Visible = true;
                                                        plotX_Par.Limits.LineY[0].Visible = true;
                                                        plotX_Par.Limits.LineY[0].YReference = plotX_Par_TH;
                                                    } else {
                                                        pb_th_x.Visible = false;
                                                        lb_th_x.Visible = false;
                                                        plotX_Par.Limits.LineY[0].Visible = false;
                                                    }
                                                }
                                                // The axis span is applied once per sample, after
                                                // any raise to the threshold. With a peak of 90 and
                                                // a threshold of 120, it becomes 180.
                                                plotX_Par.YAxes[0].Span = plotX_Par_YAxes_Span * 1.5;
                                            }
                                        }
                                    } else if (IsOpenCOM == true) {
                                        // A failed measurement receive closes the port with the
                                        // same 500 ms pause used elsewhere.
                                        UART.Close_Com(DP.ComPort);
                                        Thread.Sleep(500);
                                        IsOpenCOM = false;
                                    }
                                }
                            }
                        }
                    }
                }
                // The port is closed at the end of every polling pass. The next tick reopens it
                // through the check near the top.
                if (IsOpenCOM == true) {
                    // This is the normal end of a successful pass. Paths that failed have already
                    // closed the port and cleared the flag, so the test skips them.
                    UART.Close_Com(DP.ComPort);
                    // Clearing the flag makes the next polling tick go through Get_Com_Status and
                    // Open_Com again.
                    IsOpenCOM = false;
                }
            } catch {
            }
        }
    }
}
