/*
 * Edits the heads-up display contrast and brightness held in the shared JalreRo.Config. The load
 * handler copies both values into text boxes, and tapping a box opens a numeric entry helper. OK
 * parses both boxes as bytes and saves the config. Cancel changes nothing, because values are
 * written back only in the OK handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Setup
{
	/// <summary>
	/// Dialog box to set up the heads up display options
	/// </summary>

	public class HUDSetupDlg : CenteredForm
	{
		/// <summary>
		/// Holds the text box whose numeric entry is in progress, so focus events raised while that
		/// entry runs are ignored; it is reset to null when entry ends.
		/// </summary>
		private object m_LastFocusControl;
		private JalreRo.Config	m_JalreRo;

		// Windows generated stuff ---------------

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lblContrast;
		private System.Windows.Forms.TextBox txtContrast;
		private System.Windows.Forms.TextBox txtBrightness;
		private System.Windows.Forms.Label lblBrightness;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		//-----------------------------------------------

		public HUDSetupDlg(JalreRo.Config cfg)
		{
			InitializeComponent();

			m_JalreRo = cfg;
		}
	
		//-----------------------------------------------

		private void OnLoad(object sender, System.EventArgs e)
		{
			txtContrast.Text = m_JalreRo.m_HUDOptions.contrast.ToString();
			txtBrightness.Text = m_JalreRo.m_HUDOptions.brightness.ToString();
		}

		//-----------------------------------------------

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
		    {
			    // byte.Parse throws on empty, non-numeric or out-of-range text such as 256, and
			    // the catch logs it and skips SaveConfig; both values are parsed before either
			    // is written to the config.
			    byte contrast = byte.Parse(txtContrast.Text);
			    byte brightness = byte.Parse(txtBrightness.Text);
			    m_JalreRo.m_HUDOptions.contrast = contrast;
			    m_JalreRo.m_HUDOptions.brightness = brightness;

				m_JalreRo.SaveConfig();
			}
			catch (Exception error)
			{
				GlobalMethods.LogException(error);
				this.DialogResult = DialogResult.None;
				MsgBox.Show("Contrast and brightness must be numbers from 0 to 255.", this.Text);
			}
		}
		//-----------------------------------------------

		private void GotFocusText(object sender, System.EventArgs e)
		{
			TextBox ctrl = (TextBox)sender;

			// Read-only boxes never open numeric entry.
			if (ctrl.ReadOnly)
			{
				return;
			}

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				((TextBox)sender).Parent.Focus();
				UserInput.Input.GetNumericInput((Control)sender, m_JalreRo);
				m_LastFocusControl = null;
			}
		}

		// Windows generated stuff ---------------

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lblContrast = new System.Windows.Forms.Label();
			this.txtContrast = new System.Windows.Forms.TextBox();
			this.txtBrightness = new System.Windows.Forms.TextBox();
			this.lblBrightness = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblContrast
			// 
			this.lblContrast.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblContrast.Location = new System.Drawing.Point(11, 17);
			this.lblContrast.Name = "lblContrast";
			this.lblContrast.Size = new System.Drawing.Size(89, 20);
			this.lblContrast.Text = "Contrast:";
			this.lblContrast.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtContrast
			// 
			this.txtContrast.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtContrast.Location = new System.Drawing.Point(107, 16);
			this.txtContrast.MaxLength = 3;
			this.txtContrast.Name = "txtContrast";
			this.txtContrast.Size = new System.Drawing.Size(53, 26);
			this.txtContrast.TabIndex = 1;
			this.txtContrast.TabStop = false;
			this.txtContrast.GotFocus += new System.EventHandler(this.GotFocusText);
			// 
			// txtBrightness
			// 
			this.txtBrightness.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtBrightness.Location = new System.Drawing.Point(107, 45);
			this.txtBrightness.MaxLength = 3;
			this.txtBrightness.Name = "txtBrightness";
			this.txtBrightness.Size = new System.Drawing.Size(53, 26);
			this.txtBrightness.TabIndex = 4;
			this.txtBrightness.TabStop = false;
			this.txtBrightness.GotFocus += new System.EventHandler(this.GotFocusText);
			// 
			// lblBrightness
			// 
			this.lblBrightness.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblBrightness.Location = new System.Drawing.Point(11, 46);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Size = new System.Drawing.Size(89, 20);
			this.lblBrightness.Text = "Brightness:";
			this.lblBrightness.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnOK.Location = new System.Drawing.Point(26, 92);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(95, 50);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCancel.Location = new System.Drawing.Point(141, 92);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 50);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label1.Location = new System.Drawing.Point(167, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 20);
			this.label1.Text = "(0 - 255)";
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label2.Location = new System.Drawing.Point(167, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 20);
			this.label2.Text = "(0 - 255)";
			// 
			// HUDSetupDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(262, 145);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtBrightness);
			this.Controls.Add(this.lblBrightness);
			this.Controls.Add(this.txtContrast);
			this.Controls.Add(this.lblContrast);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HUDSetupDlg";
			this.Text = "Heads Up Display Options";
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
	}
}
