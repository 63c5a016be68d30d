using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public class VNCAgreement : GarsaRex.CenteredForm
	{
		#region Local Declarations
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lblAgreement;
		private System.Windows.Forms.CheckBox chbAgree;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cbTimePeriod;

		private string m_strText;
		private string m_strCaption;
		private bool IsPermanent;
		private JalreRo.Config m_JalreRo;
		private System.Windows.Forms.Label lblTimePeriod;
		private MessageBoxIcon m_Icon;
		public DialogResult m_Result;
		private MessageBoxButtons m_Buttons;
		#endregion Local Declarations

		#region Constructors
		/// <summary>
		/// Disposes of all items.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Constructors

		#region Windows Form Designer

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lblAgreement = new System.Windows.Forms.Label();
			this.chbAgree = new System.Windows.Forms.CheckBox();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbTimePeriod = new System.Windows.Forms.ComboBox();
			this.lblTimePeriod = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblAgreement
			// 
			this.lblAgreement.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblAgreement.Location = new System.Drawing.Point(14, 14);
			this.lblAgreement.Name = "lblAgreement";
			this.lblAgreement.Size = new System.Drawing.Size(262, 223);
			this.lblAgreement.Text = "This is where the agreement will go for staring up the vnc server";
			// 
			// chbAgree
			// 
			this.chbAgree.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.chbAgree.Location = new System.Drawing.Point(86, 240);
			this.chbAgree.Name = "chbAgree";
			this.chbAgree.Size = new System.Drawing.Size(190, 20);
			this.chbAgree.TabIndex = 1;
			this.chbAgree.Text = "Agree and Continue";
			this.chbAgree.CheckStateChanged += new System.EventHandler(this.chbAgree_CheckStateChanged);
			// 
			// btnStart
			// 
			this.btnStart.Enabled = false;
			this.btnStart.Location = new System.Drawing.Point(14, 291);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(113, 34);
			this.btnStart.TabIndex = 2;
			this.btnStart.Text = "Start VNC Server";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(167, 291);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(109, 34);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cbTimePeriod
			// 
			this.cbTimePeriod.Enabled = false;
			this.cbTimePeriod.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.cbTimePeriod.Location = new System.Drawing.Point(146, 262);
			this.cbTimePeriod.Name = "cbTimePeriod";
			this.cbTimePeriod.Size = new System.Drawing.Size(130, 26);
			this.cbTimePeriod.TabIndex = 5;
			// 
			// lblTimePeriod
			// 
			this.lblTimePeriod.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblTimePeriod.Location = new System.Drawing.Point(14, 266);
			this.lblTimePeriod.Name = "lblTimePeriod";
			this.lblTimePeriod.Size = new System.Drawing.Size(126, 20);
			this.lblTimePeriod.Text = "Time Period:";
			this.lblTimePeriod.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// VNCAgreement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(291, 328);
			this.ControlBox = false;
			this.Controls.Add(this.lblTimePeriod);
			this.Controls.Add(this.cbTimePeriod);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.chbAgree);
			this.Controls.Add(this.lblAgreement);
			this.Name = "VNCAgreement";
			this.Text = "VNC Agreement";
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer

		private VNCAgreement( string text, string title,
			bool IsPerm, JalreRo.Config jalreRo,
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defbutton)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			m_strText = text;
			m_strCaption = title;
			m_Icon = icon;
			m_Buttons = buttons;
			IsPermanent = IsPerm;
			m_JalreRo = jalreRo;

			if(true == IsPerm)
			{
				lblAgreement.Text = Lang.GetString("VNC_AGREEMENT");

				lblTimePeriod.Visible = false;
				cbTimePeriod.Visible = false;
			}
			else
			{
				lblAgreement.Text = Lang.GetString("VNC_AGREEMENT_PERM");

				// Add the Time Periods
				this.cbTimePeriod.Items.Add("1 Hour");
				this.cbTimePeriod.Items.Add("8 Hours");
				this.cbTimePeriod.Items.Add("24 Hours");
				this.cbTimePeriod.Items.Add("1 Week");
				this.cbTimePeriod.Items.Add("Permanently");

				this.cbTimePeriod.SelectedIndex = 0;
			}
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			if((MessageBoxButtons.OK == m_Buttons) ||
				(MessageBoxButtons.OKCancel == m_Buttons))
			{
				// Save the VNC Time selected
				m_JalreRo.m_VNCTimeSelected = cbTimePeriod.SelectedIndex;

				string strStart=Lang.GetString("VNC_START");
				switch(cbTimePeriod.SelectedIndex)
				{
					case 0:
						strStart+=Lang.GetString("VNC_1HOURS");
						break;

					case 1:
						strStart+=Lang.GetString("VNC_8HOURS");
						break;

					case 2:
						strStart+=Lang.GetString("VNC_24HOURS");
						break;

					case 3:
						strStart+=Lang.GetString("VNC_1WEEK");
						break;

					case 4:
						strStart+=Lang.GetString("VNC_PERM");
						break;

					default:
						break;
				}
				ActivityLog.Add(strStart, ACT_CATEGORY.NOTIFY, m_JalreRo);

				m_Result = DialogResult.OK;
			}
			else if((MessageBoxButtons.YesNo == m_Buttons) ||
				(MessageBoxButtons.YesNoCancel == m_Buttons))
			{
				// Save the VNC Time selected
				m_JalreRo.m_VNCTimeSelected = cbTimePeriod.SelectedIndex;

				m_Result = DialogResult.Yes;
			}
			else if(MessageBoxButtons.AbortRetryIgnore == m_Buttons)
			{
				m_Result = DialogResult.Abort;
			}
			else if(MessageBoxButtons.RetryCancel == m_Buttons)
			{
				m_Result = DialogResult.Retry;
			}
			else
			{
				m_Result = DialogResult.OK;
			}
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			switch(m_Buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					m_Result = DialogResult.Retry;
					break;
				case MessageBoxButtons.YesNoCancel:
					m_Result = DialogResult.No;
					break;
				case MessageBoxButtons.YesNo:
					m_Result = DialogResult.No;
					break;
				default:
					m_Result = DialogResult.No;
					break;
			}
			this.Close();
		}

		#region Public Methods

		public static DialogResult Show( string text, string title, 
			bool IsPerm, JalreRo.Config jalreRo)
		{
			return Show(text, title, IsPerm, jalreRo, MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show( string text, string title, 
			bool IsPerm, JalreRo.Config jalreRo,
			MessageBoxButtons buttons, MessageBoxIcon icon, 
			MessageBoxDefaultButton defbutton)
		{
			VNCAgreement box = new VNCAgreement(text, title, IsPerm, 
				jalreRo, buttons, icon, defbutton);
			
			box.ShowDialog();
			return box.m_Result;
		}


		#endregion Public Methods

		private void chbAgree_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(chbAgree.Checked == true)
			{
				this.btnStart.Enabled = true;
				this.cbTimePeriod.Enabled = true;
			}
			else
			{
				this.btnStart.Enabled = false;
				this.cbTimePeriod.Enabled = false;
			}
		}
	}
}
