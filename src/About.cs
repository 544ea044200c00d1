/*
 * Builds a small window whose one label, set after layout, shows the version numbers kept in
 * UtInfo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace iSN71xMRTUUtility
{
	/// <summary>
	/// Shows the program's version as UtInfo holds it.
	/// </summary>
	public class About : Form
	{
		private IContainer components;

		private Label lbVersion;

		public About()
		{
			InitializeComponent();
			lbVersion.Text = string.Format("Version {0}.{1}.{2}.{3} Build {4}", UtInfo.MajorVersion, UtInfo.MinorVersion, UtInfo.FirstRevision, UtInfo.SecondRevision, UtInfo.BuildVersion);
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
			this.lbVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbVersion
			// 
			this.lbVersion.AutoSize = true;
			this.lbVersion.Location = new System.Drawing.Point(20, 20);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new System.Drawing.Size(0, 17);
			this.lbVersion.TabIndex = 0;
			// 
			// About
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 60);
			this.Controls.Add(this.lbVersion);
			this.Name = "About";
			this.Text = "About";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
