/*
 * Loads a recorded binary vibration file, decodes its 16-bit samples into engineering values,
 * computes summary figures and spectra, and draws them on the form's charts. ConvertOfflineFile
 * reads the file chosen in openFileDialog1 and hands the bytes to HEXToEU. HEXToEU fills the
 * shared g_ sample arrays and statistics, then calls Calc_FFT to build one spectrum in
 * g_freqSpan/g_lmSpectrum and a second in d_freqSpan/d_lmSpectrum. _Calc_FFT is the radix-2
 * transform behind every forward and inverse step. FeatureDone is cleared while decoding and set
 * at the end, and OfflineShowPlot draws nothing until it is set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;

namespace iSN71xMRTUUtility
{
    public partial class DiagScreen : Form
    {
        /// <summary>
        /// Empties each trace on the three chart pairs and resets each X axis start to 0, so a new
        /// file is not drawn over the previous one; the second chart of each pair has two traces.
        /// </summary>
        private void clear_all_plot()
        {
            plot_X1.Channels.Trace["Channel 1"].Clear();
            ((Iocomp.Classes.ScaleRange)plot_X1.XAxes["X-Axis 1"].ScaleRange).Min = 0;
            plot_X1.ClearAllData();
            plot_X1.Refresh();
            plot_X2.Channels.Trace["Channel 1"].Clear();
            plot_X2.Channels.Trace["Channel 2"].Clear();
            ((Iocomp.Classes.ScaleRange)plot_X2.XAxes["X-Axis 1"].ScaleRange).Min = 0;
            plot_X2.ClearAllData();
            plot_X2.Refresh();

            plot_Y1.Channels.Trace["Channel 1"].Clear();
            ((Iocomp.Classes.ScaleRange)plot_Y1.XAxes["X-Axis 1"].ScaleRange).Min = 0;
            plot_Y1.ClearAllData();
            plot_Y1.Refresh();
            plot_Y2.Channels.Trace["Channel 1"].Clear();
            plot_Y2.Channels.Trace["Channel 2"].Clear();
            ((Iocomp.Classes.ScaleRange)plot_Y2.XAxes["X-Axis 1"].ScaleRange).Min = 0;
            plot_Y2.ClearAllData();
            plot_Y2.Refresh();

            plot_Z1.Channels.Trace["Channel 1"].Clear();
            ((Iocomp.Classes.ScaleRange)plot_Z1.XAxes["X-Axis 1"].ScaleRange).Min = 0;
            plot_Z1.ClearAllData();
            plot_Z1.Refresh();
            plot_Z2.Channels.Trace["Channel 1"].Clear();
            plot_Z2.Channels.Trace["Channel 2"].Clear();
            ((Iocomp.Classes.ScaleRange)plot_Z2.XAxes["X-Axis 1"].ScaleRange).Min = 0;
            plot_Z2.ClearAllData();
            plot_Z2.Refresh();
        }

        /// <summary>
        /// Resets the X, Y and Z draw indices to 0 and empties the single trace on each _Par chart,
        /// then repaints plotX, plotY and plotZ.
        /// </summary>
        private void ClearParPlot()
        {
            // Clear graph and PAR file.
            XdrawIndex = 0;
            plotX_Par.Channels.Trace["Channel 1"].Clear();
            plotX_Par.ClearAllData();
            plotX.Refresh();

            YdrawIndex = 0;
            plotY_Par.Channels.Trace["Channel 1"].Clear();
            plotY_Par.ClearAllData();
            plotY.Refresh();

            ZdrawIndex = 0;
            plotZ_Par.Channels.Trace["Channel 1"].Clear();
            plotZ_Par.ClearAllData();
            plotZ.Refresh();
        }

        private void OfflineShowPlot()
        {
            // Start values lie outside the expected sample range so the first point replaces both;
            // they are reset before each further series.
            double max = -30000.0, min = 30000.0;

            // FeatureDone stays false while HEXToEU runs, or if it threw, so half-filled arrays
            // are never drawn.
            if (FeatureDone == false)
                return;

            clear_all_plot();

            // The iSN-711-MRTU module draws on the Z chart pair; any other module name uses the X
            // pair with the same steps.
            if (DP.ModuleName == "iSN-711-MRTU")
            {
                for (int i = 0; i < g_datacount; i++)
                {
                    // Time trace: sample number counted from 1 against the converted value in
                    // g_VT_ch.
                    plot_Z1.Channels.Trace["Channel 1"].AddXY(i + 1, g_VT_ch[i]);
                    if (g_VT_ch[i] < min)
                        min = g_VT_ch[i];
                    if (g_VT_ch[i] > max)
                        max = g_VT_ch[i];
                }
                plot_Z1.XAxes["X-Axis 1"].Min = 0;
                plot_Z1.XAxes["X-Axis 1"].Span = g_datacount;
                plot_Z1.XAxes["X-Axis 1"].Title.Visible = true;

                // The Y range pads the data: with min -500 and max 800 the axis starts at -700 and
                // spans 2000, ending at 1300.
                plot_Z1.YAxes["Y-Axis 1"].Min = min - 200;
                plot_Z1.YAxes["Y-Axis 1"].Span = (max + 200) * 2;
                plot_Z1.YAxes["Y-Axis 1"].Title.Visible = true;

                max = -30000.0;
                min = 30000.0;
                for (int i = 0; i < g_freqSpan.Length; i++)
                {
                    // The filled entries rise one bin at a time, so the first frequency above
                    // prm_freqrange ends the trace.
                    if (g_freqSpan[i] > prm_freqrange)
                        break;
                    plot_Z2.Channels.Trace["Channel 1"].AddXY(g_freqSpan[i], g_lmSpectrum[i]);
                    if (g_lmSpectrum[i] < min)
                        min = g_lmSpectrum[i];
                    if (g_lmSpectrum[i] > max)
                        max = g_lmSpectrum[i];
                }
                plot_Z2.XAxes["X-Axis 1"].Min = 0;
                // The X span reaches 10 past the array's last entry.
                plot_Z2.XAxes["X-Axis 1"].Span = g_freqSpan[g_freqSpan.Length - 1] + 10;
                plot_Z2.XAxes["X-Axis 1"].Title.Visible = true;
                // With min 0 and max 5 the Y axis starts at -5 and spans 15, so it ends at 10.
                plot_Z2.YAxes["Y-Axis 1"].Min = min - max;
                plot_Z2.YAxes["Y-Axis 1"].Span = max + max * 2;
                plot_Z2.YAxes["Y-Axis 1"].Title.Visible = true;

                max = -30000.0;
                min = 30000.0;
                for (int i = 0; i < d_freqSpan.Length; i++)
                {
                    if (d_freqSpan[i] > prm_freqrange)
                        break;
                    // Channel 2 overlays the second spectrum from Calc_FFT on the same chart, cut
                    // at the same frequency limit.
                    plot_Z2.Channels.Trace["Channel 2"].AddXY(d_freqSpan[i], d_lmSpectrum[i]);
                    if (d_lmSpectrum[i] < min)
                        min = d_lmSpectrum[i];
                    if (d_lmSpectrum[i] > max)
                        max = d_lmSpectrum[i];
                }
            }
            else
            {
                // Same drawing as the Z branch, on plot_X1 and plot_X2.
                for (int i = 0; i < g_datacount; i++)
                {
                    plot_X1.Channels.Trace["Channel 1"].AddXY(i + 1, g_VT_ch[i]);
                    if (g_VT_ch[i] < min)
                        min = g_VT_ch[i];
                    if (g_VT_ch[i] > max)
                        max = g_VT_ch[i];
                }

                plot_X1.XAxes["X-Axis 1"].Min = 0;
                plot_X1.XAxes["X-Axis 1"].Span = g_datacount;
                plot_X1.XAxes["X-Axis 1"].Title.Visible = true;

                plot_X1.YAxes["Y-Axis 1"].Min = min - 200;
                plot_X1.YAxes["Y-Axis 1"].Span = (max + 200) * 2;
                plot_X1.YAxes["Y-Axis 1"].Title.Visible = true;

                max = -30000.0;
                min = 30000.0;
                for (int i = 0; i < g_freqSpan.Length; i++)
                {
                    if (g_freqSpan[i] > prm_freqrange)
                        break;
                    plot_X2.Channels.Trace["Channel 1"].AddXY(g_freqSpan[i], g_lmSpectrum[i]);
                    if (g_lmSpectrum[i] < min)
                        min = g_lmSpectrum[i];
                    if (g_lmSpectrum[i] > max)
                        max = g_lmSpectrum[i];
                }
                plot_X2.XAxes["X-Axis 1"].Min = 0;
                plot_X2.XAxes["X-Axis 1"].Span = g_freqSpan[g_freqSpan.Length - 1] + 10;
                plot_X2.XAxes["X-Axis 1"].Title.Visible = true;
                plot_X2.YAxes["Y-Axis 1"].Min = min - max;
                plot_X2.YAxes["Y-Axis 1"].Span = max + max * 2;
                plot_X2.YAxes["Y-Axis 1"].Title.Visible = true;

                max = -30000.0;
                min = 30000.0;
                for (int i = 0; i < d_freqSpan.Length; i++)
                {
                    if (d_freqSpan[i] > prm_freqrange)
                        break;
                    plot_X2.Channels.Trace["Channel 2"].AddXY(d_freqSpan[i], d_lmSpectrum[i]);
                    if (d_lmSpectrum[i] < min)
                        min = d_lmSpectrum[i];
                    if (d_lmSpectrum[i] > max)
                        max = d_lmSpectrum[i];
                }
            }
        }


        // Offline data converts Readflag to EU value Only
        private void ConvertOfflineFile()
        {
            // offlinefilename only gates the call and titles the window; the bytes come from the
            // file chosen in openFileDialog1.
            if (offlinefilename == "" || offlinefilename == null)
                return;

            Stream myStream;
            
            if ((myStream = openFileDialog1.OpenFile()) != null)
            {
                // The whole file is read into memory at once; its length also tells HEXToEU how
                // many samples there are.
                byte[] buffer_file = new byte[myStream.Length];
                BinaryReader barr = new BinaryReader(myStream);
                // The file is closed even when decoding throws.
                try
                {
                    barr.Read(buffer_file, 0, (int)myStream.Length);
                    HEXToEU(buffer_file, (int)myStream.Length, offlinefilename);
                }
                finally
                {
                    myStream.Dispose();
                    myStream.Close();
                    barr.Close();
                }

                // Drawing happens only after HEXToEU returns; an exception from it leaves this
                // method before this call.
                OfflineShowPlot();
            }

        }

        /// <summary>
        /// Decodes the file bytes: bytes 0–1 hold the sample rate in kHz with the high byte first,
        /// byte 3 holds the sampling period, samples start at byte 8, and the last 2 bytes are not
        /// samples.
        /// </summary>
        private void HEXToEU(byte[] buffer, int len, string filename)
        {
            int buffer_message_header = 0;

            int buffer_length = 0;
            string sSampleRate = "";
            int channel_flag = 0;
            int Sampling_period = 0;

            int idx = 0;

            buffer_message_header = 8;
            // A file of 8202 bytes leaves 8192 sample bytes once the 8-byte header and 2 trailing
            // bytes are removed.
            buffer_length = len - buffer_message_header - 2;
            // With channel_flag fixed at 1, each frame is 2 bytes and the prm_ch 0 path keeps
            // samples as raw signed counts without LSBVALUE scaling.
            channel_flag = 1; //only X-axis

            // Big-endian: bytes 0x00 then 0x02 give 2 kHz.
            int SampleRateInKHz = (buffer[0] << 8) | buffer[1];
            sSampleRate = sSampleRate + "Sampling Rate:" + SampleRateInKHz.ToString() + " KHz";
            Sampling_period = buffer[3];
            sSampleRate = sSampleRate + ", Sampling Period:" + Sampling_period.ToString() + " second";

            // The plotting frequency limit is capped at the sample rate in Hz, e.g. 2 kHz caps it
            // at 2000.
            if (prm_freqrange > (SampleRateInKHz * 1000))
                prm_freqrange = (SampleRateInKHz * 1000);

            int counts = 0;

            // Bytes per frame are 2 per channel; with channel_flag 1 only the 2-byte case is
            // reached.
            if (channel_flag == 4)
                counts = 8;
            else if (channel_flag == 2)
                counts = 4;
            else if (channel_flag == 1)
                counts = 2;

            // Continuing the example, 8192 bytes / 2 gives 4096 samples; an odd leftover byte is
            // dropped.
            g_datacount = buffer_length / counts;
            sSampleRate = sSampleRate + ", Total points:" + g_datacount.ToString();
            this.Text = string.Format("{0}.BIN ({1})", offlinefilename, sSampleRate);

            g_SampleRate = SampleRateInKHz * 1000;

            // The sample arrays take the new count, and the listed buffers and statistics are
            // zeroed so values from the previous file do not carry over.
            Array.Resize(ref g_VT_ch, g_datacount);
            Array.Resize(ref g_DB_ch, g_datacount);
            Array.Resize(ref g_ch_1, g_datacount);
            Array.Resize(ref g_ch_2, g_datacount);
            Array.Resize(ref g_EU_ch_1, g_datacount);
            Array.Resize(ref g_EU_ch_2, g_datacount);
            Array.Clear(g_VT_ch, 0, g_VT_ch.Length);
            Array.Clear(g_DB_ch, 0, g_DB_ch.Length);
            Array.Clear(g_ch_1, 0, g_ch_1.Length);
            Array.Clear(g_ch_2, 0, g_ch_2.Length);
            Array.Clear(g_EU_ch_1, 0, g_EU_ch_1.Length);
            Array.Clear(g_EU_ch_2, 0, g_EU_ch_2.Length);
            Array.Clear(g_rms, 0, g_rms.Length);
            Array.Clear(g_max, 0, g_max.Length);
            Array.Clear(g_min, 0, g_min.Length);
            Array.Clear(g_pp, 0, g_pp.Length);
            // Results count as invalid from here until the end of the method.
            FeatureDone = false;

            double total_EU = 0;
            double total_square_EU = 0;
            // Start values outside the expected sample range so the first sample replaces both.
            double max_val = -30000.0, min_val = 30000.0;

            // prm_ch picks the 2-byte slot of each frame: 0 reads bytes 0–1, 1 reads 2–3, 2 reads
            // 4–5, 3 reads 6–7.
            if (prm_ch == 0)
            {
                for (idx = 0; idx < g_datacount; idx++)
                {
                    // Samples are little-endian: bytes 0x18 then 0xFC give 0xFC18, which the Int16
                    // cast turns into -1000.
                    g_ch_1[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 1] << 8) | (buffer[buffer_message_header + idx * counts + 0]));

                    /*EU value range: -49999 ~ +49999*/
                    if (channel_flag != 1)
                        g_EU_ch_1[idx] = (Int16)((Int16)g_ch_1[idx] * LSBVALUE / 1000);
                    else
                        g_EU_ch_1[idx] = (Int16)g_ch_1[idx];

                    // The sum of squares, min and max feed the RMS, peak and peak-to-peak figures
                    // after the branches. For samples 3 and -4 the RMS is sqrt(25/2) ≈ 3.54; with
                    // no samples the division is 0.0/0 and gives NaN.
                    total_EU += g_EU_ch_1[idx];
                    total_square_EU += Math.Pow(g_EU_ch_1[idx], 2);
                    if (g_EU_ch_1[idx] < min_val)
                        min_val = g_EU_ch_1[idx];
                    if (g_EU_ch_1[idx] > max_val)
                        max_val = g_EU_ch_1[idx];
                }
                // Save Time-domain data first
                string nowdate = System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                // Writes the decoded values as text, one value and comma per line, to a file named
                // by the current time in the working directory; true appends if that name already
                // exists.
                StreamWriter Writer = new StreamWriter(Directory.GetCurrentDirectory() + "\\" + nowdate + ".txt", true, System.Text.Encoding.ASCII);
                for (int t = 0; t < g_datacount; ++t)
                    Writer.Write(g_EU_ch_1[t].ToString() + ",\n");
                Writer.Close();

                // This second pass decodes the same bytes again to fill g_DB_ch, the FFT input,
                // and g_VT_ch, the plotted time trace.
                for (idx = 0; idx < g_datacount; idx++)
                {
                    g_ch_1[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 1] << 8) | (buffer[buffer_message_header + idx * counts + 0]));

                    /*EU value range: -49999 ~ +49999*/
                    if (channel_flag != 1)
                        g_EU_ch_1[idx] = (Int16)((Int16)g_ch_1[idx] * LSBVALUE / 1000);
                    else
                        g_EU_ch_1[idx] = (Int16)g_ch_1[idx];

                    /*Accelerometer convert to Unit*/
                    g_DB_ch[idx] = g_EU_ch_1[idx];

                    // prm_unit 0 keeps counts, 1 divides by prm_sensitivity, and 2 keeps counts
                    // when channel_flag is 1; any other value leaves g_VT_ch at the zeros set
                    // above.
                    if (prm_unit == 0)
                        g_VT_ch[idx] = g_EU_ch_1[idx];
                    else if (prm_unit == 1)
                        g_VT_ch[idx] = (double)g_EU_ch_1[idx] / prm_sensitivity;
                    else if(prm_unit == 2)
                    {
                        if (channel_flag != 1)
                            g_VT_ch[idx] = g_EU_ch_1[idx] * 1000.0 / prm_sensitivity;
                        else
                            g_VT_ch[idx] = g_EU_ch_1[idx];
                    }
                }
            }
            else if (prm_ch == 1)
            {
                // Channels 1–3 always scale by LSBVALUE/1000, whatever channel_flag is, and their
                // second pass fills only g_DB_ch.
                for (idx = 0; idx < g_datacount; idx++)
                {
                    g_ch_2[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 3] << 8) | (buffer[buffer_message_header + idx * counts + 2]));

                    /*EU value range: -49999 ~ +49999*/
                    g_EU_ch_2[idx] = (Int16)((Int16)g_ch_2[idx] * LSBVALUE / 1000);

                    total_EU += g_EU_ch_2[idx];
                    total_square_EU += Math.Pow(g_EU_ch_2[idx], 2);
                    if (g_EU_ch_2[idx] < min_val)
                        min_val = g_EU_ch_2[idx];
                    if (g_EU_ch_2[idx] > max_val)
                        max_val = g_EU_ch_2[idx];
                }

                for (idx = 0; idx < g_datacount; idx++)
                {
                    g_ch_2[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 3] << 8) | (buffer[buffer_message_header + idx * counts + 2]));

                    /*EU value range: -49999 ~ +49999*/
                    g_EU_ch_2[idx] = (Int16)((Int16)g_ch_2[idx] * LSBVALUE / 1000);

                    /*Accelerometer convert to DB*/
                    g_DB_ch[idx] = g_EU_ch_2[idx];
                }
            }
            else if (prm_ch == 2)
            {
                for (idx = 0; idx < g_datacount; idx++)
                {
                    g_ch_3[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 5] << 8) | (buffer[buffer_message_header + idx * counts + 4]));

                    /*EU value range: -49999 ~ +49999*/
                    g_EU_ch_3[idx] = (Int16)((Int16)g_ch_3[idx] * LSBVALUE / 1000);

                    total_EU += g_EU_ch_3[idx];
                    total_square_EU += Math.Pow(g_EU_ch_3[idx], 2);
                    if (g_EU_ch_3[idx] < min_val)
                        min_val = g_EU_ch_3[idx];
                    if (g_EU_ch_3[idx] > max_val)
                        max_val = g_EU_ch_3[idx];
                }

                for (idx = 0; idx < g_datacount; idx++)
                {
                    g_ch_3[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 5] << 8) | (buffer[buffer_message_header + idx * counts + 4]));

                    /*EU value range: -49999 ~ +49999*/
                    g_EU_ch_3[idx] = (Int16)((Int16)g_ch_3[idx] * LSBVALUE / 1000);

                    /*Accelerometer convert to DB*/
                    g_DB_ch[idx] = g_EU_ch_3[idx];
                }
            }
            else if (prm_ch == 3)
            {
                for (idx = 0; idx < g_datacount; idx++)
                {
                    g_ch_4[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 7] << 8) | (buffer[buffer_message_header + idx * counts + 6]));

                    /*EU value range: -49999 ~ +49999*/
                    g_EU_ch_4[idx] = (Int16)((Int16)g_ch_4[idx] * LSBVALUE / 1000);

                    total_EU += g_EU_ch_4[idx];
                    total_square_EU += Math.Pow(g_EU_ch_4[idx], 2);
                    if (g_EU_ch_4[idx] < min_val)
                        min_val = g_EU_ch_4[idx];
                    if (g_EU_ch_4[idx] > max_val)
                        max_val = g_EU_ch_4[idx];
                }

                for (idx = 0; idx < g_datacount; idx++)
                {
                    g_ch_4[idx] = (UInt16)((buffer[buffer_message_header + idx * counts + 7] << 8) | (buffer[buffer_message_header + idx * counts + 6]));

                    /*EU value range: -49999 ~ +49999*/
                    g_EU_ch_4[idx] = (Int16)((Int16)g_ch_4[idx] * LSBVALUE / 1000);

                    /*Accelerometer convert to DB*/
                    g_DB_ch[idx] = g_EU_ch_4[idx];
                }
            }

            /*calculate RMS mG*/
            g_rms[0] = Math.Sqrt(total_square_EU / g_datacount);

            /*calculate RMS g*/
            g_rms[1] = g_rms[0] / prm_sensitivity;

            /*calculate RMS mg*/
            g_rms[2] = g_rms[0] * 1000.0 / prm_sensitivity;



            // Calculate peak to peak
            g_pp[0] = Math.Abs(max_val - min_val);
            // g_pp[0] is the raw spread, e.g. min -300 and max 500 give 800; index 1 divides by
            // prm_sensitivity and index 2 multiplies by 1000/prm_sensitivity, the same as the RMS
            // figures.
            g_pp[1] = g_pp[0] / prm_sensitivity;
            g_pp[2] = g_pp[0] * 1000.0 / prm_sensitivity;


            // Peak takes the larger magnitude, e.g. min -700 and max 500 give 700. This must
            // follow peak-to-peak, which needs the signed max_val.
            if (Math.Abs(min_val) > Math.Abs(max_val))
                max_val = Math.Abs(min_val);

            /*calculate Peak*/
            g_max[0] = max_val;
            g_max[1] = g_max[0] / prm_sensitivity;
            g_max[2] = g_max[0] * 1000.0 / prm_sensitivity;

            // g_min[0] was zeroed above and is not set in this method, so max takes g_max[0]
            // whenever that is non-zero; the crest factor is then peak over RMS, e.g. 700 / 250 =
            // 2.8.
            double max = Math.Abs(g_min[0]);
            if (Math.Abs(g_max[0]) > max)
                max = g_max[0];

            /*calculate CF*/
            g_cf = max / g_rms[0];

            // FFT length is 2^12 = 4096 points when channel_flag is 1 and 2^16 otherwise; longer
            // records use only their first point samples.
            if (channel_flag != 1)
                prm_exponent = 16;
            else
                prm_exponent = 12;

            int point = (int)Math.Pow(2, prm_exponent);
            // Files shorter than the default length get a smaller power-of-two size, the largest
            // one not above their length, searched from 2^9 upward (so 2^8 at the least).
            if (g_datacount < point)
            {
                // Example: for 3000 samples, 2^12 = 4096 is the first power above the count, so
                // the exponent is 11 and the FFT uses 2048 points.
                for (idx = 9; idx <= 16; idx++)
                {
                    if ((int)Math.Pow(2, idx) > g_datacount)
                    {
                        prm_exponent = idx - 1;
                        point = (int)Math.Pow(2, idx - 1);
                        break;
                    }
                }
            }

            /*calculate FFT*/
            if (channel_flag != 1)
                Calc_FFT(g_DB_ch, g_datacount, (uint)point, SampleRateInKHz, prm_exponent);
            else
                Calc_FFT(g_DB_ch, g_datacount, (uint)point, 2.048f, prm_exponent);

            // Set only after the spectra are built; OfflineShowPlot checks it.
            FeatureDone = true;
        }

        /// <summary>
        /// Runs a chain on the first point samples of real: forward FFT, low-bin filter, inverse
        /// and forward again, division by Wn, magnitude and dB, peak search, then an inverse
        /// transform for g_vel and a second spectrum for the d_ arrays and g_p2p. Arrays are reused
        /// as scratch between steps, so their clearing and call order matter.
        /// </summary>
        private void Calc_FFT(double[] real, int datacnt, UInt32 point, float ACQRATE, int Exponent) {
            double[] ODR = new double[point];
            double[] ODI = new double[point];
            double[] IDR = new double[point];
            double[] IDI = new double[point];
            double[] OPR = new double[point];
            double[] OPI = new double[point];
            UInt32 i;
            double maxSpectrumVal = -30000.0;
            double maxfreqVal = -30000.0;
            int maxfrq = 0;
            double[] Wn = new double[point];
            double vel = 0;
            // Bin width in Hz: ACQRATE in kHz times 1000 over point, e.g. 2.048 and 4096 give 0.5
            // Hz.
            double freqbin = ACQRATE * 1000.0 / point;
            // Number of low bins to discard: prm_freqfilter 10 with 0.5 Hz bins gives 20; the
            // result is held in a byte.
            byte prm_filter_prebin = (byte)(prm_freqfilter / freqbin);

            /* Computes the Fast Fourier Transform (FFT) of sample data according to 
			 * Time-Series data of Acceleration */
            Array.Clear(IDI, 0, IDI.Length);
            Array.Clear(OPR, 0, OPR.Length);
            Array.Clear(OPI, 0, OPI.Length);
            // _Calc_FFT writes twiddle factors into its input arrays, so afterwards the first
            // point entries of real (g_DB_ch) no longer hold samples and IDI has to be cleared
            // before reuse.
            _Calc_FFT(real, IDI, point, Exponent, ref OPR, ref OPI, 0, 0);

            /* Filter */
            for (i = 0; i <= prm_filter_prebin; i++)
            {
                // Low bins 0 through prm_filter_prebin, inclusive, are removed.
                OPR[i] = 0.0;
                OPI[i] = 0.0;
            }
            // These are the mirror bins at the top: with prebin 20 and 4096 points, bins
            // 4076–4095. When prebin is 0, i starts at point and the loop does not run.
            for (i = point - prm_filter_prebin; i <= point - 1; i++)
            {
                OPR[i] = 0.0;
                OPI[i] = 0.0;
            }

            /*Computes the Inverse Fourier Transform (IFFT) of frequency by FFT */
            Array.Clear(ODR, 0, ODR.Length);
            Array.Clear(IDI, 0, IDI.Length);
            // Inverse=1 divides by point; the filtered signal lands in ODR/IDI, and the next
            // forward transform rebuilds the spectrum in OPR/OPI.
            _Calc_FFT(OPR, OPI, point, Exponent, ref ODR, ref IDI, 1, 0);

            // OPR/OPI held twiddle factors after the inverse call, so they are cleared before
            // taking output.
            Array.Clear(OPR, 0, OPR.Length);
            Array.Clear(OPI, 0, OPI.Length);
            _Calc_FFT(ODR, IDI, point, Exponent, ref OPR, ref OPI, 0, 0);

            Array.Clear(Wn, 0, Wn.Length);
            // Wn holds DOUBLE_PI times each bin's frequency, positive up to bin point/2 and
            // negative for the mirrored upper half; slot 0 is 1 rather than 0.
            Wn[0] = 1.0;
            for (i = 1; i <= Math.Floor((decimal)(point / 2)); i++)
            {
                Wn[i] = i * freqbin * DOUBLE_PI;
            }
            for (i = 0; i < Math.Floor((decimal)((point - 1) / 2)); i++)
            {
                // For 4096 points this fills bins 4095 down to 2049 with steps -1 to -2047, and
                // bin 2048 keeps its positive value. With 0.5 Hz bins, Wn[1] is 0.5·DOUBLE_PI and
                // Wn[4095] its negative.
                Wn[point - 1 - i] = -(i + 1) * freqbin * DOUBLE_PI;
            }
            Array.Clear(ODI, 0, ODI.Length);
            // ODI is zeroed and passed with Wn to Complex_Div, whose results overwrite the
            // spectrum in OPR/OPI.
            Complex_Div(OPR, OPI, point, ODI, Wn, ref OPR, ref OPI);

            Array.Clear(ODI, 0, ODI.Length);
            // ODI takes each bin's magnitude, and IDR the dB form from ConvertToMagnitudeDB.
            ConvertToMagnitude(OPR, OPI, point, ref ODI);

            Array.Clear(IDR, 0, IDR.Length);
            ConvertToMagnitudeDB(ODI, ref IDR);

            // Top-ten peak search: save_num holds the bins already chosen and starts at -1, so no
            // bin is excluded at first.
            int[] save_num = new int[10];
            for (i = 0; i < 10; ++i)
                save_num[i] = -1;

            for (i = 0; i < 10; ++i)
            {
                maxSpectrumVal = 0.0;
                maxfrq = 0;
                int k, j;
                for (j = 0; j < (int)(point / 2); ++j)
                {
                    for (k = 0; k < 10; ++k)
                    {
                        if (j == save_num[k])
                            break;
                    }
                    // k reaching 10 means bin j was not picked before; only the lower half at or
                    // above the filter cut is searched. If no remaining bin exceeds 0, bin 0 is
                    // stored.
                    if (k >= 10 && ODI[j] > maxSpectrumVal && j >= prm_filter_prebin)
                    {
                        maxSpectrumVal = ODI[j];
                        maxfrq = j;
                    }
                }
                save_num[i] = maxfrq;
            }
            // Only the largest peak is used: bin 120 at 0.5 Hz gives g_fft = 60.
            maxfreqVal = save_num[0] * freqbin;
            g_fft = maxfreqVal;

            /*Spectrum * unit conversion*/
            if (point != 4096)
            {
                // The arrays are point long, except at 4096 where they are point/2; either way
                // only the first point/2 entries are written below, and Array.Resize keeps any
                // older values past them.
                Array.Resize(ref g_freqSpan, (int)point);
                Array.Resize(ref g_lmSpectrum, (int)point);
            }
            else
            {
                Array.Resize(ref g_freqSpan, (int)point / 2);
                Array.Resize(ref g_lmSpectrum, (int)point / 2);
            }

            for (i = 0; i < point / 2; ++i)
            {
                g_freqSpan[i] = i * freqbin;
                if (i >= prm_filter_prebin)
                {
                    // prm_unit_freq 0 stores the magnitude scaled by 2/point and the fixed
                    // constant, and any other value stores the dB figure from IDR; bins below the
                    // filter cut are 0.
                    if (prm_unit_freq == 0)
                        g_lmSpectrum[i] = ODI[i] * 2.0 * 9.8070001602172852 / point;
                    else
                        g_lmSpectrum[i] = IDR[i];
                }
                else
                    g_lmSpectrum[i] = 0;
            }

            // Caps prm_freqrange at point/2+1, e.g. 2049 for 4096 points.
            if (prm_freqrange > (point / 2 + 1))
                prm_freqrange = (int)(point / 2) + 1;

            /* Integration: Acceleration -> Velocity*/
            Array.Clear(ODR, 0, ODR.Length);
            Array.Clear(IDI, 0, IDI.Length);
            // Inverse transform of the Wn-divided spectrum; g_vel is the RMS of its real part,
            // e.g. 3 and -4 give sqrt(12.5), scaled by 1000/prm_sensitivity and the constant.
            _Calc_FFT(OPR, OPI, point, Exponent, ref ODR, ref IDI, 1, 0);
            for (i = 0; i < point; i++)
                vel += Math.Pow(ODR[i], 2);
            vel = Math.Sqrt(vel / point);
            g_vel = vel * 1000.0 / prm_sensitivity * 9.81000041961670;

            /* Differentation: Velocity->Acceleration */
            Array.Clear(OPR, 0, OPR.Length);
            Array.Clear(OPI, 0, OPI.Length);
            // The forward transform turns ODR/IDI into twiddle tables and puts the spectrum in
            // OPR/OPI, which is filtered with the same cut and divided by Wn again.
            _Calc_FFT(ODR, IDI, point, Exponent, ref OPR, ref OPI, 0, 0);
            prm_filter_prebin = (byte)(prm_freqfilter / freqbin);
            for (i = 0; i <= prm_filter_prebin; i++)
            {
                OPR[i] = 0.0;
                OPI[i] = 0.0;
            }
            for (i = point - prm_filter_prebin; i <= point - 1; i++)
            {
                OPR[i] = 0.0;
                OPI[i] = 0.0;
            }
            Array.Clear(ODI, 0, ODI.Length);
            Complex_Div(OPR, OPI, point, ODI, Wn, ref OPR, ref OPI);

            Array.Clear(ODI, 0, ODI.Length);
            ConvertToMagnitude(OPR, OPI, point, ref ODI);
            // IDR is overwritten with the new dB values without being cleared first.
            ConvertToMagnitudeDB(ODI, ref IDR);

            // Same top-ten search on the second magnitude; each peak is scaled by 2/point and the
            // constant, and g_p2p doubles the largest.
            double[] vel_fft = new double[10];
            for (i = 0; i < 10; ++i)
                save_num[i] = -1;

            for (i = 0; i < 10; ++i)
            {
                maxSpectrumVal = 0.0;
                maxfrq = 0;
                int k, j;
                for (j = 0; j < (int)(point / 2); ++j)
                {
                    for (k = 0; k < 10; ++k)
                    {
                        if (j == save_num[k])
                            break;
                    }
                    if (k >= 10 && ODI[j] > maxSpectrumVal && j >= prm_filter_prebin)
                    {
                        maxSpectrumVal = ODI[j];
                        maxfrq = j;
                    }
                }
                save_num[i] = maxfrq;
                vel_fft[i] = ODI[save_num[i]] * 2.0 * 9801.0 / point;
            }
            g_p2p = vel_fft[0] * 2.0;

            // The d_ arrays follow the same sizing and fill rules as g_freqSpan/g_lmSpectrum.
            if (point != 4096)
            {
                Array.Resize(ref d_freqSpan, (int)point);
                Array.Resize(ref d_lmSpectrum, (int)point);
            }
            else
            {
                Array.Resize(ref d_freqSpan, (int)point / 2);
                Array.Resize(ref d_lmSpectrum, (int)point / 2);
            }

            for (i = 0; i < point / 2; ++i)
            {
                d_freqSpan[i] = i * freqbin;
                if (i >= prm_filter_prebin)
                {
                    if (prm_unit_freq == 0)
                        d_lmSpectrum[i] = ODI[i] * 2.0 * 9801.0 / point;
                    else
                        d_lmSpectrum[i] = IDR[i];
                }
                else
                    d_lmSpectrum[i] = 0;
            }
        }

        /// <summary>
        /// Iterative radix-2 FFT of n = 2^k points: a bit-reversed copy into OutReal/OutImag,
        /// twiddles built in InReal/InImag over the input, then k butterfly stages. A non-zero
        /// Inverse conjugates the twiddles and divides by n. n must be at least 2 and every array
        /// at least n long.
        /// </summary>
        private void _Calc_FFT(Double[] InReal, Double[] InImag, UInt32 n, int k,
            ref Double[] OutReal, ref Double[] OutImag, int Inverse, int TransPhase)
        {
            int i = 0;
            int T;
            int LE, j, m;

            for (i = 0; i <= n - 1; i++)
            {
                T = i;
                LE = 0;

                // Reverses the low k bits of i: with k=3, i=1 (001) reads index 4 (100) and i=6
                // (110) reads index 3 (011).
                for (j = 0; j <= k - 1; j++)
                {
                    m = T / 2;
                    LE = 2 * LE + (T - 2 * m);
                    T = m;
                }

                OutReal[i] = InReal[LE];
                OutImag[i] = InImag[LE];
            }

            //Generate twiddle factors
            InReal[0] = 1.0;
            InImag[0] = 0.0;

            int ButterflySpan;
            double AngleIncrement = DOUBLE_PI / (1.0F * (n));
            InReal[1] = Math.Cos(AngleIncrement);
            InImag[1] = -Math.Sin(AngleIncrement);

            if (Inverse != 0)
                InImag[1] = -InImag[1];

            for (j = 2; j <= n - 1; j++)
            {

                // Each twiddle is the previous one times W, using three real products: for
                // (a+bi)(c+di) the real part is ac−bd and the imaginary part (a+b)(c+d)−ac−bd.
                double RealAngleStep = ((InReal[j - 1]) * (InReal[1])) - ((InImag[j - 1]) * (InImag[1]));
                double ImagAngleStep = ((InReal[j - 1] + InImag[j - 1]) * (InReal[1] + InImag[1])) - ((InReal[j - 1]) * (InReal[1])) - ((InImag[j - 1]) * (InImag[1]));
                InReal[j] = RealAngleStep;
                InImag[j] = ImagAngleStep;

            }

            //2-Point butterflies;                               
            for (i = 0; i <= n - 2; i = i + 2)
            {
                // The first stage's twiddle is 1, so each adjacent pair becomes its sum and
                // difference, e.g. 3 and 1 give 4 and 2.
                double TempReal = OutReal[i + 0];
                double TempImag = OutImag[i + 0];

                OutReal[i + 0] = TempReal + OutReal[i + 1];
                OutImag[i + 0] = TempImag + OutImag[i + 1];
                OutReal[i + 1] = TempReal - OutReal[i + 1];
                OutImag[i + 1] = TempImag - OutImag[i + 1];
            }

            //main loop
            m = (int)(n / 2);
            ButterflySpan = 2;

            // Each later stage doubles ButterflySpan and halves the twiddle stride m.
            for (j = k - 2; j >= 0; j--)
            {
                // Example n=8: after the pair stage come span 4 with stride 2 and span 8 with
                // stride 1; span S uses twiddle index (n/S)·offset.
                m = m / 2;
                ButterflySpan = ButterflySpan * 2;

                // Each stage has m groups, one every ButterflySpan entries.
                for (i = 0; i <= (m - 1) * (ButterflySpan); i = i + (ButterflySpan))
                {
                    int offset;
                    for (offset = 0; offset <= (ButterflySpan / 2 - 1); offset++)
                    {
                        // The second element (i+offset+ButterflySpan/2) times the twiddle is
                        // subtracted for that slot and added for the first (i+offset); the second
                        // slot is written first because it reads the first slot's old value.
                        double RealTimesReal = ((InReal[m * offset]) * (OutReal[i + offset + ButterflySpan / 2]));
                        /* complex multiplication*/
                        double ImagTimesImag = ((InImag[m * offset]) * (OutImag[i + offset + ButterflySpan / 2]));
                        double SumTimesSum = ((InReal[m * offset] + InImag[m * offset]) * (OutReal[i + offset + ButterflySpan / 2] + OutImag[i + offset + ButterflySpan / 2]));
                        double ProductReal = RealTimesReal - ImagTimesImag;
                        double ProductImag = SumTimesSum - RealTimesReal - ImagTimesImag;

                        OutReal[i + offset + ButterflySpan / 2] = (OutReal[i + offset]) - ProductReal;
                        OutImag[i + offset + ButterflySpan / 2] = (OutImag[i + offset]) - ProductImag;
                        OutReal[i + offset] = (OutReal[i + offset]) + ProductReal;
                        OutImag[i + offset] = (OutImag[i + offset]) + ProductImag;
                    }
                }
            }

            if (Inverse != 0)
            {
                for (j = 0; j <= n - 1; j++)
                {
                    // Scaling by 1/n makes a forward pass followed by an inverse pass return the
                    // original values.
                    OutReal[j] = OutReal[j] / (1.0F * (n));
                    OutImag[j] = OutImag[j] / (1.0F * (n));
                }
            }

            if (TransPhase != 0)
            {
                for (j = 0; j <= n - 1; j++)
                {
                    // InReal takes the magnitude and InImag the Atan phase scaled by
                    // 360/DOUBLE_PI. When the real part is under 1e-6 of the imaginary part, the
                    // phase is set to ±90 by the sign of their product. The calls here all pass
                    // TransPhase 0.
                    InReal[j] = Math.Sqrt(OutReal[j] * OutReal[j] + OutImag[j] * OutImag[j]);

                    if (Math.Abs(OutReal[j]) < (0.000001 * Math.Abs(OutImag[j])))
                    {
                        if ((OutImag[j] * OutReal[j]) > 0)
                            InImag[j] = 90;
                        else
                            InImag[j] = -90;
                    }
                    else
                        InImag[j] = Math.Atan(OutImag[j] / OutReal[j]) * 360 / DOUBLE_PI;
                }
            }
        }
    }
}
