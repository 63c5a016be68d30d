/*
 * Opening page of the therm alarm calibration wizard. It shows a fixed introduction text. On Next,
 * an alarm configured for both temperature and analog alarms (AlarmConfig 3) goes to the select
 * step; any other alarm has one kind, which is stored as the wizard's alarm type (2, analog only,
 * is 1; otherwise 0, temperature) before going straight to the zero step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;

namespace GarsaRex.ThermAlarms.TACalWizard
{
	public class TACalWiz_Intro : WizardBase.BaseExteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label TACal_IntroInfo;

		public TACalWiz_Intro()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public TACalWiz_Intro(string title, string desc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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

		protected override void OnNext()
		{
			TACalWizard wiz = ( TACalWizard )this.Wizard;
			if(wiz.m_AlarmConfig == 3)
			{
				NextStep = "TACalWiz_Select";
			}
			else
			{
				wiz.m_iSelAlarmType = (wiz.m_AlarmConfig == 2) ? 1 : 0;
				NextStep = "TACalWiz_Zero";
			}
			base.OnNext();
		}

		private void InitializeComponent()
		{
            this.TACal_IntroInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TACal_IntroInfo
            // 
            this.TACal_IntroInfo.Location = new System.Drawing.Point(25, 75);
            this.TACal_IntroInfo.Name = "TACal_IntroInfo";
            this.TACal_IntroInfo.Size = new System.Drawing.Size(277, 191);
            this.TACal_IntroInfo.Text = "This wizard helps you calibrate your Therm Alarm.\r\n\r\nYou will need a calibrator to perform the calibration.\r\n\r\n" +
                "If you do not wish to calibrate at this time just hit cancel.";
            // 
            // TACalWiz_Intro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.TACal_IntroInfo);
            this.Name = "TACalWiz_Intro";
            this.NextStep = "TACalWiz_Zero";
            this.NumLinesToDraw = 0;
            this.Size = new System.Drawing.Size(414, 369);
            this.StepDescription = "Welcome to the Therm Alarm Calibration Wizard";
            this.StepTitle = "step title";
            this.ResumeLayout(false);

		}
	}
}
