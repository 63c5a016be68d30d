using GarsaRex.Globalization;

namespace GarsaRex.BackupWizard
{
    partial class BackupWiz_Location
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBackupLocation = new System.Windows.Forms.Label();
            this.textLocation = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBackupLocation
            // 
            this.lblBackupLocation.Location = new System.Drawing.Point(8, 28);
            this.lblBackupLocation.Name = "lblBackupLocation";
            this.lblBackupLocation.Size = new System.Drawing.Size(362, 20);
            this.lblBackupLocation.Text = "Choose a location to store this backup:";
            // 
            // textLocation
            // 
            this.textLocation.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textLocation.Location = new System.Drawing.Point(8, 52);
            this.textLocation.Name = "textLocation";
            this.textLocation.ReadOnly = true;
            this.textLocation.Size = new System.Drawing.Size(318, 24);
            this.textLocation.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnBrowse.Location = new System.Drawing.Point(335, 43);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(82, 42);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.OnClick_Browse);
            // 
            // BackupWiz_Location
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.textLocation);
            this.Controls.Add(this.lblBackupLocation);
            this.Name = "BackupWiz_Location";
            this.NextStep = "BackupWiz_Finish";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "BackupWiz_Date";
            this.Size = new System.Drawing.Size(423, 154);
            this.StepDescription = "Choose the location you wish to store the backup information.";
            this.StepTitle = "Backup Location";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblBackupLocation;
        private System.Windows.Forms.TextBox textLocation;
        private System.Windows.Forms.Button btnBrowse;
    }
}
