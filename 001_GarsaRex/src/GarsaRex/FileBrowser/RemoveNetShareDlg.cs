/*
 * Removes a network share that the user picks from a modal list. On load, the list is filled with
 * the names of the directories under WNet.NetworkRoot. On OK, the selected name's connection is
 * cancelled through WNet, and the matching entry is taken out of the configuration's mapped-drive
 * array. To do that, later entries are shifted down one slot and the count is reduced. The updated
 * list is then saved to the configuration's mapped-drive file.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using System.IO;
using JalreRo;

namespace GarsaRex.FileBrowser
{
    public class RemoveNetShareDlg : CenteredForm
    {
        /// <summary>
        /// Variable designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //Private member variables
        private ComboBox comboNetShare;
        private Label lblSelectNetShare;
        private Button btnOK;
        private Button btnCancel;
        private Config m_JalreRo;  //reference to the JalreRo
        private Object m_LastFocusControl = null;


        /// <summary>
        /// Clean up resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the components of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.comboNetShare = new System.Windows.Forms.ComboBox();
            this.lblSelectNetShare = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboNetShare
            // 
            this.comboNetShare.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.comboNetShare.Location = new System.Drawing.Point(78, 84);
            this.comboNetShare.Name = "comboNetShare";
            this.comboNetShare.Size = new System.Drawing.Size(271, 29);
            this.comboNetShare.TabIndex = 0;
            this.comboNetShare.TabStop = false;

            // 
            // lblSelectNetShare
            // 
            this.lblSelectNetShare.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblSelectNetShare.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSelectNetShare.Location = new System.Drawing.Point(53, 36);
            this.lblSelectNetShare.Name = "lblSelectNetShare";
            this.lblSelectNetShare.Size = new System.Drawing.Size(345, 40);
            this.lblSelectNetShare.Text = "Select the network share you wish to remove.";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnOK.Location = new System.Drawing.Point(100, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 40);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnCancel.Location = new System.Drawing.Point(226, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // RemoveNetShareDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(437, 234);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSelectNetShare);
            this.Controls.Add(this.comboNetShare);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveNetShareDlg";
            this.Text = "Remove Network Share";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        public RemoveNetShareDlg(Config ram)
        {
            // This call is required by the Windows Form Designer
            InitializeComponent();

            m_JalreRo = ram;
            // DropDownList lets the user pick only a listed share and not type a name.
            this.comboNetShare.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnLoad(EventArgs e)
        {
            // call base class load
            base.OnLoad(e);

            // get directory info of the network directory (the network directory is the "root" for mapped drives)
            string strPackagePath = WNet.NetworkRoot;
            // Only directories are listed as shares; files under the root are ignored.
            DirectoryInfo dirInfo = new DirectoryInfo(strPackagePath);

            comboNetShare.Items.Clear();

            try
            {
                if (dirInfo.Exists)
                {
                    // load directories
                    FileSystemInfo[] fsi = dirInfo.GetFileSystemInfos();
                    if (fsi != null)
                    {
                        for (int i = 0; i < fsi.Length; i++)
                        {
                            // is it a directory?
                            if (fsi[i] is DirectoryInfo)
                            {
                                // add to combobox
                                DirectoryInfo di = (DirectoryInfo)fsi[i];
                                comboNetShare.Items.Add(di.Name);
                            }

                            // don't even attempt to load files - we only
                            // want to be able to load packages (which are directories)
                        }

                        
                    }
                }
            }
            catch (System.UnauthorizedAccessException e1)
            {
                // Log the exception.
                GlobalMethods.LogException(e1);
            }
            catch (Exception exc)
            {
                // log the exception
                GlobalMethods.LogException(exc); ;
            }

            // Any exception is logged and ends the scan, so the list may be partly filled. The
            // first entry is preselected when there is at least one.
            if (comboNetShare.Items.Count > 0)
            {
                comboNetShare.SelectedIndex = 0;
            }
        }

        private void OnClick_OK(Object sender, EventArgs e)
        {
            //Remove the selected network share set the network share count one less
            int nCounter = 0;
            int nMappedNum = 0;
            bool foundit = false;

            // The OK button has DialogResult.OK, so the dialog closes after this handler even when
            // it returns early here.
            if (comboNetShare.SelectedItem == null)
                return;

            WNet.CancelConnection2(comboNetShare.SelectedItem.ToString(), 1, true);

            // Checks up to 26 entries and stops at the first whose driveName equals the selected
            // name, leaving nCounter and nMappedNum on that index.
            while (!foundit && nCounter < 26)
            {
                if (m_JalreRo.m_userMappedDrives[nCounter].driveName.Equals(comboNetShare.SelectedItem.ToString()))
                {
                    foundit = true;
                    nMappedNum = nCounter;
                }
                else
                {
                    nCounter++;
                }
            }

            if (foundit)
            {
                // Shifts each later entry down one slot. With a count of 3 and a match at index 0,
                // entries 1, 2 and 3 move to 0, 1 and 2.
                for (int i = nMappedNum; i < m_JalreRo.m_nNumOfMappedDrives; i++)
                {
                    m_JalreRo.m_userMappedDrives[i] = m_JalreRo.m_userMappedDrives[i + 1];
                }

                // The freed slot at the old count is reset to a new MappedDrives before the count
                // is reduced.
                m_JalreRo.m_userMappedDrives[m_JalreRo.m_nNumOfMappedDrives] = new MappedDrives();
                m_JalreRo.m_nNumOfMappedDrives--;

                // The configuration file is written only when a matching entry was found and
                // removed.
                m_JalreRo.MappedDrivesToDisk(m_JalreRo.m_strMappedDriveFile);
            }
        }


    }
}
