/*
 * Backup wizard step that chooses what goes into the backup: programs, setup, data log and
 * activity log. The boxes are loaded from the wizard's flags each time the step is shown and
 * written back on Back and Next; Next is offered only while at least one box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.BackupWizard
{
	public class BackupWiz_Select : WizardBase.BaseInteriorStep
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblBackupSelectInfo;
        private System.Windows.Forms.CheckBox chkPrograms;
        private System.Windows.Forms.CheckBox chkSetup;
        private System.Windows.Forms.CheckBox chkDataLog;
        private System.Windows.Forms.CheckBox chkActivityLog;

        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBackupSelectInfo = new System.Windows.Forms.Label();
            this.chkPrograms = new System.Windows.Forms.CheckBox();
            this.chkSetup = new System.Windows.Forms.CheckBox();
            this.chkDataLog = new System.Windows.Forms.CheckBox();
            this.chkActivityLog = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblBackupSelectInfo
            // 
            this.lblBackupSelectInfo.Location = new System.Drawing.Point(42, 4);
            this.lblBackupSelectInfo.Name = "lblBackupSelectInfo";
            this.lblBackupSelectInfo.Size = new System.Drawing.Size(328, 56);
            this.lblBackupSelectInfo.Text = "Check each item you wish to include in the backup.";
            // 
            // chkPrograms
            // 
            this.chkPrograms.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkPrograms.Location = new System.Drawing.Point(60, 66);
            this.chkPrograms.Name = "chkPrograms";
            this.chkPrograms.Size = new System.Drawing.Size(200, 30);
            this.chkPrograms.TabIndex = 1;
            this.chkPrograms.Text = "Programs";
            this.chkPrograms.Click += new System.EventHandler(this.OnClick_Check);
            // 
            // chkSetup
            // 
            this.chkSetup.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkSetup.Location = new System.Drawing.Point(60, 102);
            this.chkSetup.Name = "chkSetup";
            this.chkSetup.Size = new System.Drawing.Size(200, 30);
            this.chkSetup.TabIndex = 2;
            this.chkSetup.Text = "Setup";
            this.chkSetup.Click += new System.EventHandler(this.OnClick_Check);
            // 
            // chkDataLog
            // 
            this.chkDataLog.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkDataLog.Location = new System.Drawing.Point(60, 138);
            this.chkDataLog.Name = "chkDataLog";
            this.chkDataLog.Size = new System.Drawing.Size(200, 30);
            this.chkDataLog.TabIndex = 3;
            this.chkDataLog.Text = "Data Log";
            this.chkDataLog.Click += new System.EventHandler(this.OnClick_Check);
            // 
            // chkActivityLog
            // 
            this.chkActivityLog.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkActivityLog.Location = new System.Drawing.Point(60, 174);
            this.chkActivityLog.Name = "chkActivityLog";
            this.chkActivityLog.Size = new System.Drawing.Size(200, 30);
            this.chkActivityLog.TabIndex = 4;
            this.chkActivityLog.Text = "Activity Log";
            this.chkActivityLog.Click += new System.EventHandler(this.OnClick_Check);
            // 
            // BackupWiz_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkActivityLog);
            this.Controls.Add(this.chkDataLog);
            this.Controls.Add(this.chkSetup);
            this.Controls.Add(this.chkPrograms);
            this.Controls.Add(this.lblBackupSelectInfo);
            this.Name = "BackupWiz_Select";
            this.NextStep = "BackupWiz_Date";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "BackupWiz_Intro";
            this.Size = new System.Drawing.Size(408, 274);
            this.StepDescription = "Choose the information you wish to include in this backup.";
            this.StepTitle = "Backup Contents";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);
        }
        #endregion

		public BackupWiz_Select()
		{
			InitializeComponent();
			Lang.LoadStrings( this );
		}

		public BackupWiz_Select(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings( this );

            this.StepTitle = title;
            this.StepDescription = desc;
		}

        private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e)
        {
            BackupWizard wiz = (BackupWizard)this.Wizard;
            chkPrograms.Checked = wiz.m_bPrograms;
            chkSetup.Checked = wiz.m_bSetup;
            chkDataLog.Checked = wiz.m_bDataLog;
            chkActivityLog.Checked = wiz.m_bActivityLog;
            UpdateNavButtons();
        }

        protected override void OnBack()
        {
            SaveData();

            base.OnBack();
        }

        protected override void OnNext()
        {
            SaveData();

            base.OnNext();
        }

        private void SaveData()
        {
            BackupWizard wiz = (BackupWizard)this.Wizard;
            wiz.m_bPrograms = chkPrograms.Checked;
            wiz.m_bSetup = chkSetup.Checked;
            wiz.m_bDataLog = chkDataLog.Checked;
            wiz.m_bActivityLog = chkActivityLog.Checked;
        }

        private void UpdateNavButtons()
        {
            // nothing to back up leaves no next step
            if(chkPrograms.Checked || chkSetup.Checked || chkDataLog.Checked || chkActivityLog.Checked)
            {
                NextStep = "BackupWiz_Date";
            }
            else
            {
                NextStep = "";
            }
            PreviousStep = "BackupWiz_Intro";
        }

        private void OnClick_Check( object sender, EventArgs e)
        {
            UpdateNavButtons();
        }
	}
}
