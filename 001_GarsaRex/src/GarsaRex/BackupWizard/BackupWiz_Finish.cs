/*
 * Final backup wizard page: a completion message, flagged IsFinished, leading back to the location
 * step. Finish closes the wizard with OK and the caller runs the backup with the wizard's choices.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.BackupWizard
{
	/// <summary>
	/// Summary description for BackupWiz_Finish.
	/// </summary>
	public class BackupWiz_Finish : WizardBase.BaseExteriorStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label Backup_FinishInfo;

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
			this.Backup_FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Backup_FinishInfo
			// 
			this.Backup_FinishInfo.BackColor = System.Drawing.Color.White;
			this.Backup_FinishInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.Backup_FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.Backup_FinishInfo.Name = "Backup_FinishInfo";
			this.Backup_FinishInfo.Size = new System.Drawing.Size(276, 185);
			this.Backup_FinishInfo.Text = "You have successfully completed the Backup Wizard!\r\n\r\nHit <Finish> to start the backup.";
			// 
			// BackupWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Backup_FinishInfo);
			this.IsFinished = true;
			this.Name = "BackupWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "BackupWiz_Location";
			this.Size = new System.Drawing.Size(363, 229);
			this.StepDescription = "Completing the Backup Wizard";
			this.ResumeLayout(false);

		}
		#endregion

		public BackupWiz_Finish()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);
		}

		public BackupWiz_Finish(string title,string desc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);

			StepTitle = title;
			StepDescription = desc;
		}
	}
}
