/*
 * A modal dialog that adds a network share. Each text box opens on-screen text input when it gains
 * focus. OK is enabled only while both the share name and the network location are non-empty. On
 * OK, Explorer.AddNetShare is called; if it succeeds, the entry is appended to the JalreRo
 * config's mapped-drive array, and the config is written to its mapped-drive file. Cancel closes
 * the dialog through the button's own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex;
using GarsaRex.UserInput;
using GarsaRex.Globalization;

namespace GarsaRex.FileBrowser
{
	/// <summary>
	/// Summary description for AddNetShareDlg.
	/// </summary>
	public class AddNetShareDlg : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblLocalName;
		private System.Windows.Forms.TextBox textLocalName;
		private System.Windows.Forms.TextBox textRemoteName;
		private System.Windows.Forms.Label lblNetLocation;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox textUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox textPassword;
		private System.Windows.Forms.Label lblPassword2;
		private System.Windows.Forms.Label lblLocalNameHelp;
		private System.Windows.Forms.Label lblNetLocationExample;


        //Added for new pw protected share feature
        private JalreRo.Config m_JalreRo;

		/// <summary>
		/// A re-entry guard. While a control's input is open it holds that control, so a GotFocus
		/// from the same control is ignored until the input returns.
		/// </summary>
		private object m_LastFocusControl;

		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblLocalName = new System.Windows.Forms.Label();
            this.textLocalName = new System.Windows.Forms.TextBox();
            this.textRemoteName = new System.Windows.Forms.TextBox();
            this.lblNetLocation = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.lblLocalNameHelp = new System.Windows.Forms.Label();
            this.lblNetLocationExample = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLocalName
            // 
            this.lblLocalName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblLocalName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLocalName.Location = new System.Drawing.Point(4, 10);
            this.lblLocalName.Name = "lblLocalName";
            this.lblLocalName.Size = new System.Drawing.Size(154, 20);
            this.lblLocalName.Text = "Share Name:";
            this.lblLocalName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textLocalName
            // 
            this.textLocalName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textLocalName.Location = new System.Drawing.Point(164, 9);
            this.textLocalName.Name = "textLocalName";
            this.textLocalName.Size = new System.Drawing.Size(255, 24);
            this.textLocalName.TabIndex = 1;
            this.textLocalName.TabStop = false;
            this.textLocalName.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textRemoteName
            // 
            this.textRemoteName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textRemoteName.Location = new System.Drawing.Point(164, 64);
            this.textRemoteName.Name = "textRemoteName";
            this.textRemoteName.Size = new System.Drawing.Size(255, 24);
            this.textRemoteName.TabIndex = 3;
            this.textRemoteName.TabStop = false;
            this.textRemoteName.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblNetLocation
            // 
            this.lblNetLocation.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblNetLocation.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNetLocation.Location = new System.Drawing.Point(4, 65);
            this.lblNetLocation.Name = "lblNetLocation";
            this.lblNetLocation.Size = new System.Drawing.Size(154, 20);
            this.lblNetLocation.Text = "Network Location:";
            this.lblNetLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnOK.Location = new System.Drawing.Point(108, 188);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 40);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnCancel.Location = new System.Drawing.Point(235, 188);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 40);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // textUserName
            // 
            this.textUserName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textUserName.Location = new System.Drawing.Point(164, 112);
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(152, 24);
            this.textUserName.TabIndex = 10;
            this.textUserName.TabStop = false;
            this.textUserName.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblUserName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblUserName.Location = new System.Drawing.Point(38, 113);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(119, 20);
            this.lblUserName.Text = "User Name:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textPassword
            // 
            this.textPassword.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textPassword.Location = new System.Drawing.Point(164, 141);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(152, 24);
            this.textPassword.TabIndex = 13;
            this.textPassword.TabStop = false;
            this.textPassword.GotFocus += new System.EventHandler(this.GotFocus_Password);
            // 
            // lblPassword2
            // 
            this.lblPassword2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblPassword2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblPassword2.Location = new System.Drawing.Point(38, 142);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(119, 20);
            this.lblPassword2.Text = "Password:";
            this.lblPassword2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLocalNameHelp
            // 
            this.lblLocalNameHelp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Italic);
            this.lblLocalNameHelp.ForeColor = System.Drawing.Color.LightGray;
            this.lblLocalNameHelp.Location = new System.Drawing.Point(164, 34);
            this.lblLocalNameHelp.Name = "lblLocalNameHelp";
            this.lblLocalNameHelp.Size = new System.Drawing.Size(255, 20);
            this.lblLocalNameHelp.Text = "Provide a name for this share location";
            // 
            // lblNetLocationExample
            // 
            this.lblNetLocationExample.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Italic);
            this.lblNetLocationExample.ForeColor = System.Drawing.Color.LightGray;
            this.lblNetLocationExample.Location = new System.Drawing.Point(4, 89);
            this.lblNetLocationExample.Name = "lblNetLocationExample";
            this.lblNetLocationExample.Size = new System.Drawing.Size(415, 20);
            this.lblNetLocationExample.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblNetLocationExample.Text = "Shares have the format: //Server/Folder";
            // 
            // AddNetShareDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(437, 234);
            this.ControlBox = false;
            this.Controls.Add(this.lblNetLocationExample);
            this.Controls.Add(this.lblLocalNameHelp);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.lblPassword2);
            this.Controls.Add(this.textUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textRemoteName);
            this.Controls.Add(this.lblNetLocation);
            this.Controls.Add(this.textLocalName);
            this.Controls.Add(this.lblLocalName);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNetShareDlg";
            this.Text = "Add Network Share";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
		#endregion

		public AddNetShareDlg(JalreRo.Config ram)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //Added for new pw protected share feature
            m_JalreRo = ram;

			// Both required boxes start empty, so this disables OK until they are filled.
			UpdateControls();
		}

		private void GotFocus_Text(object sender, EventArgs e)
		{
			TextBox textbox = (TextBox) sender;

			if(textbox.ReadOnly)
				return;

			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				// Focus moves to Cancel so the text box never takes keyboard edits; Input supplies
				// the value.
				btnCancel.Focus();

				if(Input.GetTextInput((Control) sender))
				{
					// Runs only when input reports success, so the OK state is recomputed only
					// after a change.
					UpdateControls();
				}

				m_LastFocusControl = null;
			}
		}

		private void GotFocus_Password(object sender, EventArgs e)
		{
			TextBox textbox = (TextBox) sender;

			if(textbox.ReadOnly)
				return;

			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				btnCancel.Focus();

				if(Input.GetTextInput((Control) sender, true))
				{
					UpdateControls();
				}

				m_LastFocusControl = null;
			}
		}

		private void UpdateControls()
		{
			// The user name and password are optional and do not affect whether OK is enabled.
			btnOK.Enabled = (textRemoteName.Text.Length>0 && textLocalName.Text.Length>0);
		}

		private void OnClick_OK(object sender, EventArgs e)
		{
			//Updated for new pw protected share feature
			if(Explorer.AddNetShare(textLocalName.Text, textRemoteName.Text, textUserName.Text, textPassword.Text, true))
			{
                //Store the Share
                try
                {
                    //Setup this mapped drive
                    if(m_JalreRo.m_nNumOfMappedDrives<0)
                        m_JalreRo.m_nNumOfMappedDrives=0;
                    // After a negative count is clamped to zero, the count serves as the next free
                    // index. For example, with 2 drives stored, the new entry goes into slot 2 and
                    // the count becomes 3.
                    int i = m_JalreRo.m_nNumOfMappedDrives;
				    m_JalreRo.m_userMappedDrives[i] = new JalreRo.MappedDrives();

				    m_JalreRo.m_userMappedDrives[i].driveName = this.textLocalName.Text;
				    m_JalreRo.m_userMappedDrives[i].driveLocation = this.textRemoteName.Text;
				    m_JalreRo.m_userMappedDrives[i].username = this.textUserName.Text;
				    m_JalreRo.m_userMappedDrives[i].password = this.textPassword.Text;
				    m_JalreRo.m_nNumOfMappedDrives++;

                    //store it to disk
                    m_JalreRo.MappedDrivesToDisk(m_JalreRo.m_strMappedDriveFile);
				}
                catch(Exception ex)
                {
                    // The return leaves DialogResult unset, so the dialog stays open after the
                    // error is shown.
                    MsgBox.Show(ex.Message, Lang.GetString("NETWORK_ERROR"));
                    return;
                }
                
				// Setting DialogResult closes the modal form. When AddNetShare returns false,
				// nothing happens and the dialog stays open.
				this.DialogResult = DialogResult.OK;
			}
		}
	} //class AddNetShareDlg
} //namespace
