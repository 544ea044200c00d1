/*
 * Lets the user edit the serial settings held in a COMPar object that the caller passes in and
 * keeps. On Load, the form fills the port list from the system and copies the saved port, timeout,
 * baud-rate flags and data-format flags into the controls. On close, it writes every control back
 * into that same object and sets ComConfig. The flag arrays use fixed positions shared by both
 * handlers: baud 0..4 are 9600, 19200, 38400, 57600, 115200, and format 0..5 are N81, N82, O81,
 * O82, E81, E82.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text.RegularExpressions; 

namespace iSN71xMRTUUtility
{
	public class ComportOption : Form
	{
		/// <summary>
		/// Shared with the caller, which sees the edits made on close through this same object.
		/// </summary>
		private COMPar COM;

		private IContainer components;

		private ComboBox cbxCOM;

		private Label label_ComPort;

		private NumericUpDown UpDownCommTO;

		private Label label3;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private CheckBox chbx115200;

		private CheckBox chbx9600;

		private CheckBox chbx19200;

		private CheckBox chbx38400;

		private CheckBox chbx57600;

		private CheckBox chbxE82;

		private CheckBox chbxO82;

		private CheckBox chbxE81;

		private CheckBox chbxN82;

		private CheckBox chbxO81;

		private CheckBox chbxN81;

		public ComportOption(COMPar COM)
		{
			InitializeComponent();
			this.COM = COM;
		}

		private void SetComboBox(ComboBox cbxToSet, string[] szItem)
		{
			// BeginUpdate and EndUpdate hold repainting while the list is rebuilt, and the first
			// item is selected only when there is one.
			cbxToSet.BeginUpdate();
			cbxToSet.Items.Clear();
			for (int i = 0; i < szItem.Length; i++)
			{
				cbxToSet.Items.Add(szItem[i]);
			}
			if (cbxToSet.Items.Count > 0)
			{
				cbxToSet.SelectedIndex = 0;
			}
			cbxToSet.EndUpdate();
		}

		/// <summary>
		/// Clears the list before adding names, so calling this again does not duplicate them;
		/// returns 1 if at least one port exists, else 0.
		/// </summary>
		private int Refresh_COM()
		{
			bool anyPort = false;
			string[] portNames = SerialPort.GetPortNames();
			cbxCOM.Items.Clear();
			foreach (string portName in portNames)
			{
				cbxCOM.Items.Add(portName);
				anyPort = true;
			}
			if (anyPort)
			{
				return 1;
			}
			return 0;
		}

		private void ComportOption_Load(object sender, EventArgs e)
		{
			// With no ports the box stays empty, so unless the user types a name, closing sets
			// ComEnable false.
			if (Refresh_COM() == 1)
			{
				if (COM.strComPort != null)
				{
					// FindStringExact returns the item that is the saved name, or -1 if none is;
					// a prefix match would take COM10 for COM1.
					int savedIndex = cbxCOM.FindStringExact(COM.strComPort);
					if (savedIndex != -1)
					{
						cbxCOM.SelectedIndex = savedIndex;
					}
					else
					{
						cbxCOM.SelectedIndex = 0;
					}
				}
				else
				{
					cbxCOM.SelectedIndex = 0;
				}
			}
			// A zero timeout counts as unset and keeps the designer default of 500; a saved value
			// must lie within 1..500 or NumericUpDown rejects it.
			if (COM.Timeout != 0)
			{
				UpDownCommTO.Value = COM.Timeout;
			}
			// All flags zero means nothing was chosen yet, so 9600 is checked and its flag is set
			// to match. The boxes are independent, so several rates can be on at once.
			if (COM.Baudrate[0] == 0 && COM.Baudrate[1] == 0 && COM.Baudrate[2] == 0 && COM.Baudrate[3] == 0 && COM.Baudrate[4] == 0)
			{
				chbx9600.Checked = true;
				COM.Baudrate[0] = 1;
			}
			else
			{
				chbx9600.Checked = Convert.ToBoolean(COM.Baudrate[0]);
				chbx19200.Checked = Convert.ToBoolean(COM.Baudrate[1]);
				chbx38400.Checked = Convert.ToBoolean(COM.Baudrate[2]);
				chbx57600.Checked = Convert.ToBoolean(COM.Baudrate[3]);
				chbx115200.Checked = Convert.ToBoolean(COM.Baudrate[4]);
			}
			// Same defaulting as the baud flags, with N,8,1 in slot 0.
			if (COM.DataFormat[0] == 0 && COM.DataFormat[1] == 0 && COM.DataFormat[2] == 0 && COM.DataFormat[3] == 0 && COM.DataFormat[4] == 0 && COM.DataFormat[5] == 0)
			{
				chbxN81.Checked = true;
				COM.DataFormat[0] = 1;
			}
			else
			{
				chbxN81.Checked = Convert.ToBoolean(COM.DataFormat[0]);
				chbxN82.Checked = Convert.ToBoolean(COM.DataFormat[1]);
				chbxO81.Checked = Convert.ToBoolean(COM.DataFormat[2]);
				chbxO82.Checked = Convert.ToBoolean(COM.DataFormat[3]);
				chbxE81.Checked = Convert.ToBoolean(COM.DataFormat[4]);
				chbxE82.Checked = Convert.ToBoolean(COM.DataFormat[5]);
			}
		}

        private void ComportOption_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The text may be typed in as well as picked from the list.
            if ((cbxCOM.Text) != "") // editing comport #
            {
                COM.strComPort = cbxCOM.Text;
                // Keeps only the digits, e.g. "COM12" gives 12. A name with no digits, or with a
                // number above 255, names no port, as an empty box does.
                string digits = Regex.Replace(cbxCOM.Text, "[^0-9]+", "");
                COM.ComEnable = byte.TryParse(digits, out COM.ComPort);
            }
            else
                COM.ComEnable = false;
            COM.Timeout = Convert.ToUInt32(UpDownCommTO.Value);
            COM.Baudrate[0] = Convert.ToByte(chbx9600.Checked);
            COM.Baudrate[1] = Convert.ToByte(chbx19200.Checked);
            COM.Baudrate[2] = Convert.ToByte(chbx38400.Checked);
            COM.Baudrate[3] = Convert.ToByte(chbx57600.Checked);
            COM.Baudrate[4] = Convert.ToByte(chbx115200.Checked);
            COM.DataFormat[0] = Convert.ToByte(chbxN81.Checked);
            COM.DataFormat[1] = Convert.ToByte(chbxN82.Checked);
            COM.DataFormat[2] = Convert.ToByte(chbxO81.Checked);
            COM.DataFormat[3] = Convert.ToByte(chbxO82.Checked);
            COM.DataFormat[4] = Convert.ToByte(chbxE81.Checked);
            COM.DataFormat[5] = Convert.ToByte(chbxE82.Checked);
            // Set on every close, whichever way the form is closed.
            COM.ComConfig = true;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iSN71xMRTUUtility.ComportOption));
			this.cbxCOM = new System.Windows.Forms.ComboBox();
			this.label_ComPort = new System.Windows.Forms.Label();
			this.UpDownCommTO = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.chbx9600 = new System.Windows.Forms.CheckBox();
			this.chbx19200 = new System.Windows.Forms.CheckBox();
			this.chbx38400 = new System.Windows.Forms.CheckBox();
			this.chbx57600 = new System.Windows.Forms.CheckBox();
			this.chbx115200 = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.chbxE82 = new System.Windows.Forms.CheckBox();
			this.chbxE81 = new System.Windows.Forms.CheckBox();
			this.chbxN82 = new System.Windows.Forms.CheckBox();
			this.chbxO82 = new System.Windows.Forms.CheckBox();
			this.chbxO81 = new System.Windows.Forms.CheckBox();
			this.chbxN81 = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.UpDownCommTO)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbxCOM
			// 
			this.cbxCOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbxCOM.FormattingEnabled = true;
			this.cbxCOM.Location = new System.Drawing.Point(31, 45);
			this.cbxCOM.Margin = new System.Windows.Forms.Padding(4);
			this.cbxCOM.Name = "cbxCOM";
			this.cbxCOM.Size = new System.Drawing.Size(136, 33);
			this.cbxCOM.TabIndex = 65;
			// 
			// label_ComPort
			// 
			this.label_ComPort.AutoSize = true;
			this.label_ComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_ComPort.Location = new System.Drawing.Point(48, 13);
			this.label_ComPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_ComPort.Name = "label_ComPort";
			this.label_ComPort.Size = new System.Drawing.Size(94, 25);
			this.label_ComPort.TabIndex = 69;
			this.label_ComPort.Text = "Com Port";
			// 
			// UpDownCommTO
			// 
			this.UpDownCommTO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UpDownCommTO.Location = new System.Drawing.Point(233, 45);
			this.UpDownCommTO.Margin = new System.Windows.Forms.Padding(4);
			this.UpDownCommTO.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.UpDownCommTO.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.UpDownCommTO.Name = "UpDownCommTO";
			this.UpDownCommTO.Size = new System.Drawing.Size(136, 30);
			this.UpDownCommTO.TabIndex = 71;
			this.UpDownCommTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UpDownCommTO.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(230, 13);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 25);
			this.label3.TabIndex = 70;
			this.label3.Text = "Timeout (ms)";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl1.Location = new System.Drawing.Point(31, 98);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(338, 149);
			this.tabControl1.TabIndex = 72;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage1.Controls.Add(this.chbx9600);
			this.tabPage1.Controls.Add(this.chbx19200);
			this.tabPage1.Controls.Add(this.chbx38400);
			this.tabPage1.Controls.Add(this.chbx57600);
			this.tabPage1.Controls.Add(this.chbx115200);
			this.tabPage1.Location = new System.Drawing.Point(4, 34);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPage1.Size = new System.Drawing.Size(330, 111);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = " Baud Rate";
			// 
			// chbx9600
			// 
			this.chbx9600.AutoSize = true;
			this.chbx9600.Checked = true;
			this.chbx9600.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbx9600.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbx9600.Location = new System.Drawing.Point(243, 21);
			this.chbx9600.Margin = new System.Windows.Forms.Padding(4);
			this.chbx9600.Name = "chbx9600";
			this.chbx9600.Size = new System.Drawing.Size(78, 29);
			this.chbx9600.TabIndex = 70;
			this.chbx9600.Text = "9600";
			this.chbx9600.UseVisualStyleBackColor = true;
			// 
			// chbx19200
			// 
			this.chbx19200.AutoSize = true;
			this.chbx19200.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbx19200.Location = new System.Drawing.Point(132, 66);
			this.chbx19200.Margin = new System.Windows.Forms.Padding(4);
			this.chbx19200.Name = "chbx19200";
			this.chbx19200.Size = new System.Drawing.Size(89, 29);
			this.chbx19200.TabIndex = 70;
			this.chbx19200.Text = "19200";
			this.chbx19200.UseVisualStyleBackColor = true;
			// 
			// chbx38400
			// 
			this.chbx38400.AutoSize = true;
			this.chbx38400.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbx38400.Location = new System.Drawing.Point(132, 21);
			this.chbx38400.Margin = new System.Windows.Forms.Padding(4);
			this.chbx38400.Name = "chbx38400";
			this.chbx38400.Size = new System.Drawing.Size(89, 29);
			this.chbx38400.TabIndex = 70;
			this.chbx38400.Text = "38400";
			this.chbx38400.UseVisualStyleBackColor = true;
			// 
			// chbx57600
			// 
			this.chbx57600.AutoSize = true;
			this.chbx57600.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbx57600.Location = new System.Drawing.Point(11, 66);
			this.chbx57600.Margin = new System.Windows.Forms.Padding(4);
			this.chbx57600.Name = "chbx57600";
			this.chbx57600.Size = new System.Drawing.Size(89, 29);
			this.chbx57600.TabIndex = 70;
			this.chbx57600.Text = "57600";
			this.chbx57600.UseVisualStyleBackColor = true;
			// 
			// chbx115200
			// 
			this.chbx115200.AutoSize = true;
			this.chbx115200.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbx115200.Location = new System.Drawing.Point(11, 21);
			this.chbx115200.Margin = new System.Windows.Forms.Padding(4);
			this.chbx115200.Name = "chbx115200";
			this.chbx115200.Size = new System.Drawing.Size(100, 29);
			this.chbx115200.TabIndex = 70;
			this.chbx115200.Text = "115200";
			this.chbx115200.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage2.Controls.Add(this.chbxE82);
			this.tabPage2.Controls.Add(this.chbxE81);
			this.tabPage2.Controls.Add(this.chbxN82);
			this.tabPage2.Controls.Add(this.chbxO82);
			this.tabPage2.Controls.Add(this.chbxO81);
			this.tabPage2.Controls.Add(this.chbxN81);
			this.tabPage2.Location = new System.Drawing.Point(4, 34);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPage2.Size = new System.Drawing.Size(330, 111);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Data Format";
			// 
			// chbxE82
			// 
			this.chbxE82.AutoSize = true;
			this.chbxE82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbxE82.Location = new System.Drawing.Point(243, 66);
			this.chbxE82.Margin = new System.Windows.Forms.Padding(4);
			this.chbxE82.Name = "chbxE82";
			this.chbxE82.Size = new System.Drawing.Size(79, 29);
			this.chbxE82.TabIndex = 71;
			this.chbxE82.Text = "E,8,2";
			this.chbxE82.UseVisualStyleBackColor = true;
			// 
			// chbxE81
			// 
			this.chbxE81.AutoSize = true;
			this.chbxE81.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbxE81.Location = new System.Drawing.Point(243, 21);
			this.chbxE81.Margin = new System.Windows.Forms.Padding(4);
			this.chbxE81.Name = "chbxE81";
			this.chbxE81.Size = new System.Drawing.Size(79, 29);
			this.chbxE81.TabIndex = 71;
			this.chbxE81.Text = "E,8,1";
			this.chbxE81.UseVisualStyleBackColor = true;
			// 
			// chbxN82
			// 
			this.chbxN82.AutoSize = true;
			this.chbxN82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbxN82.Location = new System.Drawing.Point(11, 66);
			this.chbxN82.Margin = new System.Windows.Forms.Padding(4);
			this.chbxN82.Name = "chbxN82";
			this.chbxN82.Size = new System.Drawing.Size(80, 29);
			this.chbxN82.TabIndex = 71;
			this.chbxN82.Text = "N,8,2";
			this.chbxN82.UseVisualStyleBackColor = true;
			// 
			// chbxO82
			// 
			this.chbxO82.AutoSize = true;
			this.chbxO82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbxO82.Location = new System.Drawing.Point(132, 66);
			this.chbxO82.Margin = new System.Windows.Forms.Padding(4);
			this.chbxO82.Name = "chbxO82";
			this.chbxO82.Size = new System.Drawing.Size(82, 29);
			this.chbxO82.TabIndex = 71;
			this.chbxO82.Text = "O,8,2";
			this.chbxO82.UseVisualStyleBackColor = true;
			// 
			// chbxO81
			// 
			this.chbxO81.AutoSize = true;
			this.chbxO81.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbxO81.Location = new System.Drawing.Point(132, 21);
			this.chbxO81.Margin = new System.Windows.Forms.Padding(4);
			this.chbxO81.Name = "chbxO81";
			this.chbxO81.Size = new System.Drawing.Size(82, 29);
			this.chbxO81.TabIndex = 71;
			this.chbxO81.Text = "O,8,1";
			this.chbxO81.UseVisualStyleBackColor = true;
			// 
			// chbxN81
			// 
			this.chbxN81.AutoSize = true;
			this.chbxN81.Checked = true;
			this.chbxN81.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbxN81.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbxN81.Location = new System.Drawing.Point(11, 21);
			this.chbxN81.Margin = new System.Windows.Forms.Padding(4);
			this.chbxN81.Name = "chbxN81";
			this.chbxN81.Size = new System.Drawing.Size(80, 29);
			this.chbxN81.TabIndex = 71;
			this.chbxN81.Text = "N,8,1";
			this.chbxN81.UseVisualStyleBackColor = true;
			// 
			// ComportOption
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(398, 260);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.UpDownCommTO);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label_ComPort);
			this.Controls.Add(this.cbxCOM);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "ComportOption";
			this.Text = "COM Port Option";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ComportOption_FormClosed);
			this.Load += new System.EventHandler(this.ComportOption_Load);
			((System.ComponentModel.ISupportInitialize)(this.UpDownCommTO)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
