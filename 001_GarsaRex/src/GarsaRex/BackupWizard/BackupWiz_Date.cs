/*
 * Lets the user choose between backing up all data or only a custom date range, as one page of the
 * backup wizard. When the page is shown, OnShowStep copies the start date, end date and custom
 * flag from the owning BackupWizard into this page's fields and controls. Focusing either date box
 * opens a DateTimeSelector dialog that changes only the local copy. SaveData writes the choices
 * back to the wizard on both Back and Next, so edits are kept whichever way the user leaves the
 * page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.Controls;

namespace GarsaRex.BackupWizard
{
	public class BackupWiz_Date : WizardBase.BaseInteriorStep
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblBackupDateInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioCustom;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.Label lblDateEntry;
        private GarsaRex.Controls.EtchedLine etchedLine1;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.TextBox textStart;
        private System.Windows.Forms.TextBox textEnd;
        private System.Windows.Forms.Label lblEnd2;


        /// <summary>
        /// Working copies of the range; the wizard's own fields only change when SaveData runs.
        /// </summary>
        private DateTime StartDate;
        private DateTime EndDate;
        /// <summary>
        /// Re-entrancy guard: holds the date box whose dialog is open, so a second GotFocus from
        /// that box is ignored until the dialog has closed.
        /// </summary>
        private object m_LastFocusControl;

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
            this.lblBackupDateInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.lblDateEntry = new System.Windows.Forms.Label();
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
            this.lblStart = new System.Windows.Forms.Label();
            this.textStart = new System.Windows.Forms.TextBox();
            this.textEnd = new System.Windows.Forms.TextBox();
            this.lblEnd2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBackupDateInfo
            // 
            this.lblBackupDateInfo.Location = new System.Drawing.Point(42, 4);
            this.lblBackupDateInfo.Name = "lblBackupDateInfo";
            this.lblBackupDateInfo.Size = new System.Drawing.Size(328, 56);
            this.lblBackupDateInfo.Text = "To include all of your data in the backup, click All.  To include only a portion o" +
                "f your data, click Custom and select the appropriate dates.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioCustom);
            this.panel1.Controls.Add(this.radioAll);
            this.panel1.Location = new System.Drawing.Point(42, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(115, 57);
            // 
            // radioCustom
            // 
            this.radioCustom.Location = new System.Drawing.Point(4, 30);
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.Size = new System.Drawing.Size(110, 30);
            this.radioCustom.TabIndex = 1;
            this.radioCustom.TabStop = false;
            this.radioCustom.Text = "Custom";
            this.radioCustom.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // radioAll
            // 
            this.radioAll.Checked = true;
            this.radioAll.Location = new System.Drawing.Point(4, 4);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(110, 30);
            this.radioAll.TabIndex = 0;
            this.radioAll.Text = "All";
            this.radioAll.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // lblDateEntry
            // 
            this.lblDateEntry.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblDateEntry.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDateEntry.Location = new System.Drawing.Point(3, 137);
            this.lblDateEntry.Name = "lblDateEntry";
            this.lblDateEntry.Size = new System.Drawing.Size(106, 20);
            this.lblDateEntry.Text = "Date Entry";
            this.lblDateEntry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // etchedLine1
            // 
            this.etchedLine1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.etchedLine1.Location = new System.Drawing.Point(113, 142);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(274, 10);
            this.etchedLine1.TabIndex = 3;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblStart.Location = new System.Drawing.Point(60, 166);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(72, 20);
            this.lblStart.Text = "Start:";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textStart
            // 
            this.textStart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textStart.Location = new System.Drawing.Point(137, 163);
            this.textStart.Name = "textStart";
            this.textStart.Size = new System.Drawing.Size(233, 26);
            this.textStart.TabIndex = 5;
            this.textStart.GotFocus += new System.EventHandler(this.GotFocus_StartDate);
            // 
            // textEnd
            // 
            this.textEnd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEnd.Location = new System.Drawing.Point(137, 204);
            this.textEnd.Name = "textEnd";
            this.textEnd.Size = new System.Drawing.Size(233, 26);
            this.textEnd.TabIndex = 7;
            this.textEnd.GotFocus += new System.EventHandler(this.GotFocus_EndDate);
            // 
            // lblEnd2
            // 
            this.lblEnd2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblEnd2.Location = new System.Drawing.Point(60, 207);
            this.lblEnd2.Name = "lblEnd2";
            this.lblEnd2.Size = new System.Drawing.Size(72, 20);
            this.lblEnd2.Text = "End:";
            this.lblEnd2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BackupWiz_Date
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textEnd);
            this.Controls.Add(this.lblEnd2);
            this.Controls.Add(this.textStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.lblDateEntry);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblBackupDateInfo);
            this.Name = "BackupWiz_Date";
            this.NextStep = "BackupWiz_Location";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "BackupWiz_Select";
            this.Size = new System.Drawing.Size(408, 274);
            this.StepDescription = "Choose how much of the data you wish to include in this backup.";
            this.StepTitle = "Backup Dates";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

		public BackupWiz_Date()
		{
			InitializeComponent();
			// Strings are loaded after InitializeComponent, so they replace the designer's default
			// text.
			Lang.LoadStrings( this );
		}

		public BackupWiz_Date(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings( this );

            // Set after LoadStrings so the caller's title and description are not replaced by
            // loaded strings.
            this.StepTitle = title;
            this.StepDescription = desc;
		}

        private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e)
        {
            BackupWizard wiz = (BackupWizard)this.Wizard;
            StartDate = wiz.m_StartDate;
            EndDate = wiz.m_EndDate;

            textStart.Text = StartDate.ToLongDateString();
            textEnd.Text = EndDate.ToLongDateString();
            // Both buttons are set explicitly from the wizard flag; UpdateControls then enables
            // the date boxes only in custom mode.
            radioAll.Checked = !wiz.m_bCustomDates;
            radioCustom.Checked = wiz.m_bCustomDates;
            UpdateControls();
        }

        //If the user clicks the back or next button make sure we udpate the data to the backup info. 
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
            // Dates are saved even when All is chosen, so switching back to Custom later restores
            // the last range picked.
            wiz.m_bCustomDates = radioCustom.Checked;
            wiz.m_StartDate = StartDate;
            wiz.m_EndDate = EndDate;
            
        }
        #region Radio Button Events
        private void OnClick_Radio( object sender, EventArgs e)
        {
            UpdateControls();
        }
        #endregion
        #region User Input Controls
        private void UpdateControls()
        {
            lblStart.Enabled = radioCustom.Checked;
            textStart.Enabled = radioCustom.Checked;

            lblEnd2.Enabled = radioCustom.Checked;
            textEnd.Enabled = radioCustom.Checked;
        }

        private void GotFocus_StartDate( object sender, EventArgs e )
        {
            BackupWizard wiz = (BackupWizard)this.Wizard;

            if(m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                // Focus moves to the Custom button first, so after the dialog closes the text box
                // can be focused again and reopen the picker.
                radioCustom.Focus();
                DateTimeSelector dts = new DateTimeSelector(StartDate, true, false, false,wiz.m_JalreRo);
                dts.Title = Lang.GetString("BACKUP_DATES");
                if(dts.ShowDialog() == DialogResult.OK)
                {
                    StartDate = dts.ChosenDateTime;
                    textStart.Text = Lang.GetLongDateString(StartDate);
                }
                // Disposed whether the dialog was accepted or cancelled; a cancel leaves StartDate
                // and the box unchanged.
                dts.Dispose();

                m_LastFocusControl = null;
            }
        }

        private void GotFocus_EndDate( object sender, EventArgs e )
        {
            BackupWizard wiz = (BackupWizard)this.Wizard;

            if(m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                radioCustom.Focus();
                DateTimeSelector dts = new DateTimeSelector(EndDate, true, false, false, wiz.m_JalreRo);
                dts.Title = Lang.GetString("BACKUP_DATES");
                if(dts.ShowDialog() == DialogResult.OK)
                {
                    EndDate = dts.ChosenDateTime;
                    textEnd.Text = Lang.GetLongDateString(EndDate);
                }
                dts.Dispose();

                // Cleared after the dialog so the next focus on either box opens a picker again.
                m_LastFocusControl = null;
            }
        }
        #endregion
	}
}
