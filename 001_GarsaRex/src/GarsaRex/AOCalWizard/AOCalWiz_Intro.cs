/*
 * Opening page of the analog output calibration wizard. It only shows a fixed introduction text
 * and names AOCalWiz_Select as the next step, with no event handlers or data of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.AOCalWizard
{
	//=============================================================
	public class AOCalWiz_Intro : WizardBase.BaseExteriorStep
	{
		private System.Windows.Forms.Label AOCal_IntroInfo;
		private System.Windows.Forms.Label IntroInfo;
	//=============================================================
	// Private Variable Declarations
	/// <summary> 
	/// Required designer variable.
	/// </summary>
		private System.ComponentModel.IContainer components = null;
	//=============================================================
	// Default Constructor and Initializer
		public AOCalWiz_Intro()
		{
		  // This call is required by the Windows.Forms Form Designer.
		  InitializeComponent();
		  // Runs after InitializeComponent, so the labels already exist when localized strings are
		  // applied.
		  Globalization.Lang.LoadStrings(this);
		}
		
		public AOCalWiz_Intro( string title, string desc )
		{
		  // This call is required by the Windows.Forms Form Designer.
		  InitializeComponent();
		  // Check XML file to see if a language file needs to be loaded ...
		  Globalization.Lang.LoadStrings(this);
		  // Set your title and desciption
		  StepTitle = title;
		  // The caller's title and description override both the designer values and any loaded
		  // strings, because they are set last.
		  StepDescription = desc;				
		}

	//=============================================================
	// Protected Methods

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Base disposal runs on both paths, but the component container is released only when
			// disposing is true.
			base.Dispose( disposing );
		}

	#region Component Designer generated code
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
		private void InitializeComponent()
		{
            this.AOCal_IntroInfo = new System.Windows.Forms.Label();
            this.IntroInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AOCal_IntroInfo
            // 
            this.AOCal_IntroInfo.BackColor = System.Drawing.Color.White;
            this.AOCal_IntroInfo.Location = new System.Drawing.Point(25, 75);
            this.AOCal_IntroInfo.Name = "AOCal_IntroInfo";
            this.AOCal_IntroInfo.Size = new System.Drawing.Size(276, 185);
            this.AOCal_IntroInfo.Text = "This wizard helps you calibrate your Analog Outputs.\r\n\r\nYou will need a Digital " +
                "Multimeter to perform the calibration.\r\n\r\nIf you do not wish to calibrate at t" +
                "his time just hit cancel.";
            // 
            // IntroInfo
            // 
            this.IntroInfo.BackColor = System.Drawing.Color.White;
            this.IntroInfo.Location = new System.Drawing.Point(25, 75);
            this.IntroInfo.Name = "IntroInfo";
            this.IntroInfo.Size = new System.Drawing.Size(276, 185);
            this.IntroInfo.Text = "This wizard helps you calibrate your Analog Outputs.\r\n\r\nYou will need a Digital " +
                "Multimeter to perform the calibration.\r\n\r\nIf you do not wish to calibrate at t" +
                "his time just hit cancel.";
            // 
            // AOCalWiz_Intro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.AOCal_IntroInfo);
            this.Name = "AOCalWiz_Intro";
            this.NextStep = "AOCalWiz_Select";
            this.NumLinesToDraw = 0;
            this.Size = new System.Drawing.Size(311, 274);
            this.StepDescription = "Welcome to the Analog Output Calibration Wizard";
            this.StepTitle = "";
            this.ResumeLayout(false);
		}
	#endregion

	}
	//=============================================================
}
