/*
 * Modeless window opened by the VNC button (MainForm.buVNC_Click): tells whether remote viewing
 * is on, whether clients are connected and, for a timed session, when it ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public class VNCInformation : CenteredForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblTimeout;
		private System.Windows.Forms.Button btnClose;
		private JalreRo.Config m_JalreRo;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblStatus.Location = new System.Drawing.Point(12, 12);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(356, 50);
			// 
			// lblTimeout
			// 
			this.lblTimeout.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblTimeout.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTimeout.Location = new System.Drawing.Point(12, 66);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(356, 70);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.Location = new System.Drawing.Point(149, 144);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(82, 40);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = Lang.GetString("OK");
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// VNCInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(380, 192);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblTimeout);
			this.Controls.Add(this.lblStatus);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VNCInformation";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		public VNCInformation(MainForm main)
		{
			InitializeComponent();
			m_JalreRo = main.m_TickLoop.m_JalreRo;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (!m_JalreRo.m_bVNC_ON)
			{
				lblStatus.Text = Lang.GetString("VNC_OFF");
				lblTimeout.Text = "";
				return;
			}

			lblStatus.Text = Lang.GetString(m_JalreRo.m_bVNCHasClients ? "VNC_CLIENTS_CONNECTED" : "VNC_NO_CLIENTS");
			if (m_JalreRo.m_bVNCRunningOnTimer)
			{
				DateTime timeout = m_JalreRo.m_VNCTimeout;
				lblTimeout.Text = Lang.GetString("VNC_REBOOT_TIME") +
					timeout.ToString(":\ndddd, MMMM d, yyyy ") + Lang.GetString("AT") + timeout.ToString(" HH:mm:ss");
			}
			else
			{
				lblTimeout.Text = Lang.GetString("VNC_REBOOT_PERM");
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
