/*
 * Asks before the Stop key stops a running chamber (MainForm.buStop_Click). OK stops, Cancel
 * keeps running. Users allowed to (allowStopAsking) can tick "do not ask again"; the caller then
 * clears the stop-confirmation setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public class StopConfirmationDlg : CenteredForm
	{
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label lblStopConfirm;
		private System.Windows.Forms.Button buStop;
		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.CheckBox chkStopAsking;
		public bool m_bStopAsking;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblStopConfirm = new System.Windows.Forms.Label();
			this.buStop = new System.Windows.Forms.Button();
			this.buCancel = new System.Windows.Forms.Button();
			this.chkStopAsking = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblStopConfirm
			// 
			this.lblStopConfirm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblStopConfirm.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblStopConfirm.Location = new System.Drawing.Point(0, 10);
			this.lblStopConfirm.Name = "lblStopConfirm";
			this.lblStopConfirm.Size = new System.Drawing.Size(305, 55);
			this.lblStopConfirm.Text = Lang.GetString("IDS_STOP_CONFIRM");
			this.lblStopConfirm.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buStop
			// 
			this.buStop.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buStop.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buStop.Location = new System.Drawing.Point(55, 111);
			this.buStop.Name = "buStop";
			this.buStop.Size = new System.Drawing.Size(82, 46);
			this.buStop.TabIndex = 1;
			this.buStop.Text = Lang.GetString("buStop");
			// 
			// buCancel
			// 
			this.buCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(167, 111);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(82, 46);
			this.buCancel.TabIndex = 2;
			this.buCancel.Text = Lang.GetString("CANCEL");
			// 
			// chkStopAsking
			// 
			this.chkStopAsking.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.chkStopAsking.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkStopAsking.Location = new System.Drawing.Point(39, 74);
			this.chkStopAsking.Name = "chkStopAsking";
			this.chkStopAsking.Size = new System.Drawing.Size(263, 31);
			this.chkStopAsking.TabIndex = 3;
			this.chkStopAsking.Text = Lang.GetString("IDS_DONT_ASK_AGAIN");
			this.chkStopAsking.Click += new System.EventHandler(this.OnCheck_StopAsking);
			// 
			// StopConfirmationDlg
			// 
			this.AcceptButton = this.buStop;
			this.CancelButton = this.buCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(305, 160);
			this.ControlBox = false;
			this.Controls.Add(this.chkStopAsking);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buStop);
			this.Controls.Add(this.lblStopConfirm);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StopConfirmationDlg";
			this.Text = Lang.GetString("IDS_STOP_CONFIRM_TITLE");
			this.ResumeLayout(false);
		}

		public StopConfirmationDlg(bool allowStopAsking)
		{
			InitializeComponent();
			chkStopAsking.Visible = allowStopAsking;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_bStopAsking = false;
			chkStopAsking.Checked = false;
		}

		private void OnCheck_StopAsking(object sender, EventArgs e)
		{
			m_bStopAsking = chkStopAsking.Checked;
		}
	}
}
