/*
 * Asks for the name of a new folder. Touching the name box opens the keyboard panel; OK is offered
 * once a name has been entered and leaves it in m_strFolderName.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.FileBrowser
{
	public class NewFolderDlg : GarsaRex.CenteredForm
	{
		public string m_strFolderName = "";

		protected System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private object m_LastFocusControl;

		private System.ComponentModel.IContainer components = null;

		public NewFolderDlg()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			textName.Text = m_strFolderName;
			btnOK.Enabled = (textName.Text.Length > 0);
		}

		private void GotFocus_Name(object sender, System.EventArgs e)
		{
			// Guard against the focus coming back when the panel closes.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				btnCancel.Focus();

				if (Input.GetTextInput((Control)sender))
				{
					m_strFolderName = textName.Text;
					btnOK.Enabled = (textName.Text.Length > 0);
				}

				m_LastFocusControl = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblName.Location = new System.Drawing.Point(8, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(100, 20);
			this.lblName.Text = "Folder Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textName
			// 
			this.textName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textName.Location = new System.Drawing.Point(114, 10);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(220, 24);
			this.textName.TabIndex = 1;
			this.textName.GotFocus += new System.EventHandler(this.GotFocus_Name);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(81, 46);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(82, 42);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(196, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(82, 42);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// NewFolderDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(348, 96);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.textName);
			this.Controls.Add(this.lblName);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewFolderDlg";
			this.Text = "New Folder";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
