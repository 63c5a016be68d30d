/*
 * Collects a user name and password for a network location whose name the caller passes in and
 * shows at the top. Each text box opens an entry panel when touched, and accepted text is copied
 * into the public name and password fields. OK stays disabled until both boxes hold text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.UserInput;


namespace GarsaRex.FileBrowser
{
	/// <summary>
	/// Summary description for NetworkLoginDlg.
	/// </summary>
	public class NetworkLoginDlg : GarsaRex.CenteredForm
	{
		#region Local Data
		/// <summary>
		/// Updated only when an entry panel returns true, so it holds the last accepted text and
		/// never partial edits.
		/// </summary>
		public string m_strUserName = "";
		public string m_strPassword = "";
		

		private System.Windows.Forms.Label lblConnectingTo;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox textUserName;
		private System.Windows.Forms.TextBox textPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private object m_LastFocusControl;
		private JalreRo.Config m_JalreRo;
		#endregion

		#region Autocode

		private System.ComponentModel.IContainer components = null;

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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblConnectingTo = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.textUserName = new System.Windows.Forms.TextBox();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblConnectingTo
			// 
			this.lblConnectingTo.Location = new System.Drawing.Point(4, 5);
			this.lblConnectingTo.Name = "lblConnectingTo";
			this.lblConnectingTo.Size = new System.Drawing.Size(111, 20);
			this.lblConnectingTo.Text = "Connecting To:";
			this.lblConnectingTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(111, 5);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(234, 20);
			this.lblLocation.Text = "\\\\fileserver.example\\data";
			// 
			// lblUserName
			// 
			this.lblUserName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblUserName.Location = new System.Drawing.Point(49, 40);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(100, 20);
			this.lblUserName.Text = "User Name:";
			this.lblUserName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textUserName
			// 
			this.textUserName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textUserName.Location = new System.Drawing.Point(156, 39);
			this.textUserName.Name = "textUserName";
			this.textUserName.Size = new System.Drawing.Size(143, 24);
			this.textUserName.TabIndex = 3;
			this.textUserName.GotFocus += new System.EventHandler(this.GotFocus_UserName);
			// 
			// textPassword
			// 
			this.textPassword.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textPassword.Location = new System.Drawing.Point(156, 68);
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(143, 24);
			this.textPassword.TabIndex = 5;
			this.textPassword.GotFocus += new System.EventHandler(this.GotFocus_Password);
			// 
			// lblPassword
			// 
			this.lblPassword.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblPassword.Location = new System.Drawing.Point(49, 69);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(100, 20);
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(81, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(82, 42);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(196, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(82, 42);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			// 
			// NetworkLoginDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(348, 147);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.textPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.textUserName);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblConnectingTo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetworkLoginDlg";
			this.Text = "Network Login";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		public NetworkLoginDlg(string server, JalreRo.Config ram)
		{
			InitializeComponent();
			m_JalreRo  = ram;
			lblLocation.Text = server;
			// Both boxes start empty, so OK starts disabled and at first only Cancel can close the
			// dialog.
			UpdateControls();
		}

		private void GotFocus_UserName(object sender, System.EventArgs e)
		{
			TextBox txt = (TextBox)sender;

			// Editing not allowed
			if (txt.ReadOnly) return;

			// Guard against mutual recursion on SIP dismissal
			if (m_LastFocusControl != sender)
			{
				// Stays set while the panel is open, because moving focus to OK and back would
				// otherwise re-enter this handler for the same box.
				m_LastFocusControl = sender;

				// Move focus away so on return we'll get focus again.
				btnOK.Focus();

				// Display the Soft Input Panel
				if (Input.GetTextInput((Control)sender))
				{
					// Handle modified event
					m_strUserName = textUserName.Text;
					UpdateControls();
				}

				// Clear guard
				m_LastFocusControl = null;
			}
		}

		private void GotFocus_Password(object sender, System.EventArgs e)
		{
			// Same flow as the user name handler, except that GetTextInput gets an extra true
			// argument and the result goes to m_strPassword.
			TextBox txt = (TextBox)sender;

			// Editing not allowed
			if (txt.ReadOnly) return;

			// Guard against mutual recursion on SIP dismissal
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				// Move focus away so on return we'll get focus again.
				btnOK.Focus();

				// Display the Soft Input Panel
				if (Input.GetTextInput((Control)sender, true))
				{
					// Handle modified event
					m_strPassword = textPassword.Text;
					UpdateControls();
				}

				// Clear guard
				m_LastFocusControl = null;
			}
		}

		private void UpdateControls()
		{
			// Only lengths are checked, so a single space counts as text.
			btnOK.Enabled = (textPassword.Text.Length > 0 && textUserName.Text.Length > 0);
		}
	}
}
