/*
 * Confirmation dialog titled "Disable Cooling" that shows a localized question. Continue closes it
 * with DialogResult.OK and Cancel with DialogResult.Cancel, through the buttons' DialogResult
 * properties. A hidden "do not ask again" checkbox is mirrored into a public flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
	public class StopRefrigDlg : CenteredForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//---------------------------------------------------------------------
		#region Cooling dialog controls definitions

		private System.Windows.Forms.MainMenu mainMenu1;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		private System.Windows.Forms.Label lblStopRefrig;
		private System.Windows.Forms.Button btnRefrigContinue;
		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.CheckBox chkStopRefrigAsking;
		/// <summary>
		/// The caller reads this after the dialog closes; it is true only if the checkbox was
		/// ticked while the dialog was showing.
		/// </summary>
		public bool m_StopRefrigAsking;
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lblStopRefrig = new System.Windows.Forms.Label();
			this.btnRefrigContinue = new System.Windows.Forms.Button();
			this.buCancel = new System.Windows.Forms.Button();
			this.chkStopRefrigAsking = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblStopRefrig
			// 
			this.lblStopRefrig.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblStopRefrig.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblStopRefrig.Location = new System.Drawing.Point(0, 10);
			this.lblStopRefrig.Name = "lblStopRefrig";
			this.lblStopRefrig.Size = new System.Drawing.Size(299, 55);
			this.lblStopRefrig.Text = Globalization.Lang.GetString("COOLING_QUESTION");
			this.lblStopRefrig.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnRefrigContinue
			// 
			this.btnRefrigContinue.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRefrigContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnRefrigContinue.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.btnRefrigContinue.Location = new System.Drawing.Point(55, 111);
			this.btnRefrigContinue.Name = "btnRefrigContinue";
			this.btnRefrigContinue.Size = new System.Drawing.Size(82, 46);
			this.btnRefrigContinue.TabIndex = 1;
			this.btnRefrigContinue.Text = "Continue";
			this.btnRefrigContinue.Click += new System.EventHandler(this.btnRefrigYes_Click);
			// 
			// buCancel
			// 
			this.buCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(167, 111);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(82, 46);
			this.buCancel.TabIndex = 2;
			this.buCancel.Text = "Cancel";
			// 
			// chkStopRefrigAsking
			// 
			this.chkStopRefrigAsking.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.chkStopRefrigAsking.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkStopRefrigAsking.Location = new System.Drawing.Point(39, 74);
			this.chkStopRefrigAsking.Name = "chkStopRefrigAsking";
			this.chkStopRefrigAsking.Size = new System.Drawing.Size(263, 31);
			this.chkStopRefrigAsking.TabIndex = 3;
			this.chkStopRefrigAsking.Text = "Do not ask this again.";
			this.chkStopRefrigAsking.Visible = false;
			this.chkStopRefrigAsking.Click += new System.EventHandler(this.OnCheck_StopAsking);
			// 
			// StopRefrigDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(305, 160);
			this.ControlBox = false;
			this.Controls.Add(this.chkStopRefrigAsking);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.btnRefrigContinue);
			this.Controls.Add(this.lblStopRefrig);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StopRefrigDlg";
			this.Text = "Disable Cooling";
			this.ResumeLayout(false);
		}
		//---------------------------------------------------------------------
		#region Contruction
		public StopRefrigDlg()
		{
			InitializeComponent();
		}
		#endregion


		//---------------------------------------------------------------------
		#region Event functions

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Resets both the flag and the box on every load, so a reused instance starts
			// unticked.
			m_StopRefrigAsking = false;
			chkStopRefrigAsking.Checked = false;

		}


		void OnCheck_StopAsking(object sender, EventArgs e)
		{
			// Click fires after Checked has toggled, so this copies the new state.
			m_StopRefrigAsking = chkStopRefrigAsking.Checked;
		}



		private void btnRefrigYes_Click(object sender, System.EventArgs e)
		{
		}

		#endregion
	}
}
