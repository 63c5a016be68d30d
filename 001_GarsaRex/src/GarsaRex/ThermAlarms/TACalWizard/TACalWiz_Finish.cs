/*
 * The last page of the Therm Alarm calibration wizard shows a completion message, marks itself
 * finished, and links back to the span-wait step.
 */
namespace GarsaRex.ThermAlarms.TACalWizard
{
	public class TACalWiz_Finish : WizardBase.BaseExteriorStep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label TACal_FinishInfo;

		public TACalWiz_Finish()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public TACalWiz_Finish(string title, string desc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// These are set after InitializeComponent so that the caller's title and description
			// replace the designer's placeholder values.
			StepTitle           = title;
			StepDescription     = desc;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		
		private void InitializeComponent()
		{
            this.TACal_FinishInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TACal_FinishInfo
            // 
            this.TACal_FinishInfo.Location = new System.Drawing.Point(25, 75);
            this.TACal_FinishInfo.Name = "TACal_FinishInfo";
            this.TACal_FinishInfo.Size = new System.Drawing.Size(277, 191);
            this.TACal_FinishInfo.Text = "You have successfully completed the Therm Alarm Calibration Wizard!\r\n\r\nHit <Fin" +
                "ish> to end the wizard.";
            // 
            // TACalWiz_Finish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.TACal_FinishInfo);
            this.IsFinished = true;
            this.Name = "TACalWiz_Finish";
            this.NextStep = FinishStep;
            this.NumLinesToDraw = 0;
            this.PreviousStep = "TACalWiz_SpanWait";
            this.Size = new System.Drawing.Size(414, 369);
            this.StepDescription = "Completing the Therm Alarm Calibration Wizard";
            this.StepTitle = "step title";
            this.ResumeLayout(false);

		}
	}
}
