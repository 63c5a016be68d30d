/*
 * Shows a warning about VNC remote access when the dialog is opened from the main form. The
 * constructor reads the VNC state from the config held by the main form's tick loop. If a timed
 * session has expired, it shows when it ended, clears the VNC flags, kills the VNC process by its
 * stored id, disables the main form's VNC button and logs the event. Otherwise it shows either the
 * scheduled end time or a message that access is permanent. The suppress checkbox and the cleared
 * flags are changed only in memory, and Continue saves the config and closes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GarsaRex.UserInput;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public class VNCWarningDialog : CenteredForm
	{
		private MainMenu mainMenu1;

		private Label lblVNCWarning;
		private Button btnContinue;
		private Label lblTimeout;
		private CheckBox checkBoxSuppress;
		private MainForm m_MainForm;
		/// <summary>
		/// Taken from the main form's tick loop, so changes here affect the same config the rest of
		/// the program uses.
		/// </summary>
		private JalreRo.Config m_JalreRo;

		#region Dispose
		//---------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		private System.ComponentModel.IContainer components;
		#region Designer generated code
		//=============================================================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		//-----------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lblVNCWarning = new System.Windows.Forms.Label();
			this.btnContinue = new System.Windows.Forms.Button();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.checkBoxSuppress = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblVNCWarning
			// 
			this.lblVNCWarning.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblVNCWarning.Location = new System.Drawing.Point(37, 16);
			this.lblVNCWarning.Name = "lblVNCWarning";
			this.lblVNCWarning.Size = new System.Drawing.Size(274, 67);
			this.lblVNCWarning.Text = "VNC Caution Label";
			this.lblVNCWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(74, 206);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(200, 36);
			this.btnContinue.TabIndex = 3;
			this.btnContinue.Text = "Continue";
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// lblTimeout
			// 
			this.lblTimeout.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblTimeout.Location = new System.Drawing.Point(30, 83);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(288, 82);
			this.lblTimeout.Text = "label3";
			this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBoxSuppress
			// 
			this.checkBoxSuppress.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.checkBoxSuppress.Location = new System.Drawing.Point(3, 168);
			this.checkBoxSuppress.Name = "checkBoxSuppress";
			this.checkBoxSuppress.Size = new System.Drawing.Size(342, 32);
			this.checkBoxSuppress.TabIndex = 5;
			this.checkBoxSuppress.Text = "Suppress check";
			this.checkBoxSuppress.CheckStateChanged += new System.EventHandler(this.checkBoxSuppress_CheckStateChanged);
			// 
			// VNCWarningDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(348, 255);
            this.ControlBox = false;
			this.Controls.Add(this.checkBoxSuppress);
			this.Controls.Add(this.lblTimeout);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.lblVNCWarning);
			this.Location = new System.Drawing.Point(250, 25);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VNCWarningDialog";
			this.Text = "VNC Warning";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
		//=============================================================================
		#region Construction

		public VNCWarningDialog(MainForm main)
			: base()
		{
			InitializeComponent();
			m_MainForm = main;
			m_JalreRo = main.m_TickLoop.m_JalreRo;
			checkBoxSuppress.Text = Lang.GetString("VNC_SUPPRESS_CHECK");
			lblVNCWarning.Text = Lang.GetString("VNC_REBOOT");
			// Expiry needs all three conditions: a timed session, VNC on, and a timeout already in
			// the past.
			if (m_JalreRo.m_bVNCRunningOnTimer && m_JalreRo.m_bVNC_ON && m_JalreRo.m_VNCTimeout < System.DateTime.Now)
			{
				String msg = Lang.GetString("VNC_TIMEOUT");
				DateTime timeout = m_JalreRo.m_VNCTimeout;
				// The timeout is formatted as day name, month name, day and year, then the
				// localized "at" word, then a 24-hour time.
				String tostr = timeout.ToString(" dddd, MMMM d, yyyy ") + Lang.GetString("AT") + timeout.ToString(" HH:mm:ss");
				msg += tostr;
				lblTimeout.Text = msg;
				// The session has already ended, so the reboot warning and the suppress option are
				// hidden.
				lblVNCWarning.Text = "";
				checkBoxSuppress.Visible = false;
				// Both flags are cleared before the kill is attempted, so the config says VNC is
				// off even if the kill fails.
				m_JalreRo.m_bVNC_ON = false;
				m_JalreRo.m_bVNCRunningOnTimer = false;
				try
				{
					// GetProcessById throws if no process has that id (the server is gone already);
					// the button is disabled and the log entry written either way.
					System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(m_JalreRo.m_nVNCProcessId);
					p.Kill();
				}
				catch (System.Exception)
				{
				}
				m_MainForm.EnableVNCButton(false);
				ActivityLog.Add(msg, ACT_CATEGORY.NOTIFY, m_JalreRo);
			}
			else if (m_JalreRo.m_bVNC_ON)
			{
				if (m_JalreRo.m_bVNCRunningOnTimer)
				{
					String msg = Lang.GetString("VNC_REBOOT_TIME");
					DateTime timeout = m_JalreRo.m_VNCTimeout;
					// The leading colon and newline put the date on its own line after the
					// localized message.
					String tostr = timeout.ToString(":\ndddd, MMMM d, yyyy ") + Lang.GetString("AT") + timeout.ToString(" HH:mm:ss");
					msg += tostr;
					lblTimeout.Text = msg;
				}
				else
				{
					// VNC is on with no timer, so only the permanent-access text is shown.
					lblTimeout.Text = Lang.GetString("VNC_REBOOT_PERM");
				}
			}
		}

		#endregion
		#region Methods
		//=============================================================================

		//-----------------------------------------------------------------------------
		private void btnContinue_Click(object sender, EventArgs e)
		{
			// Update the config values
			m_JalreRo.SaveConfig();

			// The control box is off, so this button is the dialog's only close path, and the
			// flags set above reach storage only through this save.
			Close();
			
		}

		#endregion


		private void checkBoxSuppress_CheckStateChanged(object sender, EventArgs e)
		{
			// This only mirrors the box into config. It is written to storage when Continue saves.
			if (checkBoxSuppress.Checked)
			{
				m_JalreRo.m_bSuppressWarning = true;
			}
			else
			{
				m_JalreRo.m_bSuppressWarning = false;
			}
			
		}

	}
}
