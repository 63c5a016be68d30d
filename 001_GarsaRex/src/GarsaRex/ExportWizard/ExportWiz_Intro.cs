/*
 * The first page of the export wizard. It shows one fixed welcome label, and NextStep names
 * ExportWiz_DataSelect as the page that follows. As on the data-range page, both constructors
 * build the controls and load localized strings. The second constructor then sets the caller's
 * title and description.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.ExportWizard
{
	/// <summary>
	/// Summary description for ExportWiz_Intro.
	/// </summary>
	public class ExportWiz_Intro : WizardBase.BaseExteriorStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label IntroInfo;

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
			this.IntroInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// IntroInfo
			// 
			this.IntroInfo.BackColor = System.Drawing.Color.White;
			this.IntroInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.IntroInfo.Location = new System.Drawing.Point(25, 75);
			this.IntroInfo.Name = "IntroInfo";
			this.IntroInfo.Size = new System.Drawing.Size(276, 185);
			this.IntroInfo.Text = "This wizard helps you export a variety of data from the 8200+ to an external storage device.  \r\n\r\nTo continue, click Next.";
			// 
			// ExportWiz_Intro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.IntroInfo);
			this.Name = "ExportWiz_Intro";
			this.NextStep = "ExportWiz_DataSelect";
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(370, 287);
			this.StepDescription = "Welcome to the Export Wizard";
			this.ResumeLayout(false);

		}
		#endregion

		public ExportWiz_Intro()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);
		}

		public ExportWiz_Intro(string title,string desc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);

			// Assigned after the strings are loaded, so these values replace the ones set during
			// construction.
			StepTitle = title;
			StepDescription = desc;
		}
	}
}
