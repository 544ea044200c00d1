/*
 * A small form that checks whether a module answers at an IP address. The box starts with the
 * address the caller passes, and each Connect click calls TCP_connection on the caller's TCPSocket
 * and puts the outcome in the status label. After a success the socket is closed at once, so the
 * check leaves no connection open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace iSN71xMRTUUtility
{
	/// <summary>
	/// Tells whether the module at the address in the box answers on its Modbus TCP port, 502.
	/// </summary>
	public class NetworkConfig : Form
	{
		private TCPSocket TCPSoc;

		private IContainer components;

		private Label label_IPAddress;

		private TextBox tbIPAddress;

		private Button btnConnect;

		private Label lbStatus;

		public NetworkConfig(string ip, DevicePar DP, TCPSocket TCPSoc)
		{
			InitializeComponent();
			this.TCPSoc = TCPSoc;
			tbIPAddress.Text = ip;
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			if (TCPSoc.TCP_connection(tbIPAddress.Text))
			{
				lbStatus.Text = "The module answered.";
				TCPSoc.TcpSocket.Close();
			}
			else
			{
				lbStatus.Text = "The module did not answer.";
			}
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
			this.label_IPAddress = new System.Windows.Forms.Label();
			this.tbIPAddress = new System.Windows.Forms.TextBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.lbStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_IPAddress
			// 
			this.label_IPAddress.AutoSize = true;
			this.label_IPAddress.Location = new System.Drawing.Point(20, 20);
			this.label_IPAddress.Name = "label_IPAddress";
			this.label_IPAddress.Size = new System.Drawing.Size(76, 17);
			this.label_IPAddress.TabIndex = 0;
			this.label_IPAddress.Text = "IP Address";
			// 
			// tbIPAddress
			// 
			this.tbIPAddress.Location = new System.Drawing.Point(110, 17);
			this.tbIPAddress.Name = "tbIPAddress";
			this.tbIPAddress.Size = new System.Drawing.Size(150, 22);
			this.tbIPAddress.TabIndex = 1;
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(270, 15);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(90, 27);
			this.btnConnect.TabIndex = 2;
			this.btnConnect.Text = "Connect";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// lbStatus
			// 
			this.lbStatus.AutoSize = true;
			this.lbStatus.Location = new System.Drawing.Point(20, 55);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(0, 17);
			this.lbStatus.TabIndex = 3;
			// 
			// NetworkConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(380, 90);
			this.Controls.Add(this.lbStatus);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.tbIPAddress);
			this.Controls.Add(this.label_IPAddress);
			this.Name = "NetworkConfig";
			this.Text = "Write Default";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
