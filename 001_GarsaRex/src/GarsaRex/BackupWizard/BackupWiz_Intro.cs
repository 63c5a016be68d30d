/*
 * Opening page of the backup wizard. It only shows a fixed introduction text and names
 * BackupWiz_Select as the next step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.BackupWizard
{
	/// <summary>
	/// Summary description for BackupWiz_Intro.
	/// </summary>
	public class BackupWiz_Intro : WizardBase.BaseExteriorStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label Backup_IntroInfo;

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
			this.Backup_IntroInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Backup_IntroInfo
			// 
			this.Backup_IntroInfo.BackColor = System.Drawing.Color.White;
			this.Backup_IntroInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.Backup_IntroInfo.Location = new System.Drawing.Point(25, 75);
			this.Backup_IntroInfo.Name = "Backup_IntroInfo";
			this.Backup_IntroInfo.Size = new System.Drawing.Size(276, 185);
			this.Backup_IntroInfo.Text = "This wizard helps you back up your programs, setup and logs to an external storage device.\r\n\r\nTo continue, click Next.";
			// 
			// BackupWiz_Intro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Backup_IntroInfo);
			this.Name = "BackupWiz_Intro";
			this.NextStep = "BackupWiz_Select";
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(370, 287);
			this.StepDescription = "Welcome to the Backup Wizard";
			this.ResumeLayout(false);

		}
		#endregion

		public BackupWiz_Intro()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);
		}

		public BackupWiz_Intro(string title,string desc)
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
