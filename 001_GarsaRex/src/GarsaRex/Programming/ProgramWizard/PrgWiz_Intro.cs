/*
 * Opening page of the program wizard. It only shows a fixed introduction text and names
 * PrgWiz_Name as the next step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Intro.
	/// </summary>
	public class PrgWiz_Intro : WizardBase.BaseExteriorStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label Prg_IntroInfo;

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
			this.Prg_IntroInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Prg_IntroInfo
			// 
			this.Prg_IntroInfo.BackColor = System.Drawing.Color.White;
			this.Prg_IntroInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.Prg_IntroInfo.Location = new System.Drawing.Point(25, 75);
			this.Prg_IntroInfo.Name = "Prg_IntroInfo";
			this.Prg_IntroInfo.Size = new System.Drawing.Size(276, 185);
			this.Prg_IntroInfo.Text = "This wizard helps you create a new program one interval at a time.\r\n\r\nTo continue, click Next.";
			// 
			// PrgWiz_Intro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Prg_IntroInfo);
			this.Name = "PrgWiz_Intro";
			this.NextStep = "PrgWiz_Name";
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(370, 287);
			this.StepDescription = "Welcome to the Program Wizard";
			this.ResumeLayout(false);

		}
		#endregion

		public PrgWiz_Intro()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);
		}

		public PrgWiz_Intro(string title,string desc)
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
