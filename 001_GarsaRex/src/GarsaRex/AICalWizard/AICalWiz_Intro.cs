/*
 * Opening page of the analog input calibration wizard. It shows a fixed introduction text; on Next
 * it leads to the selection step that fits the wizard's type: control-module inputs for a
 * configuration calibration, process variables or monitor channels otherwise.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// Summary description for AICalWiz_Intro.
	/// </summary>
	public class AICalWiz_Intro : WizardBase.BaseExteriorStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label AICal_IntroInfo;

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
			this.AICal_IntroInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// AICal_IntroInfo
			// 
			this.AICal_IntroInfo.BackColor = System.Drawing.Color.White;
			this.AICal_IntroInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.AICal_IntroInfo.Location = new System.Drawing.Point(25, 75);
			this.AICal_IntroInfo.Name = "AICal_IntroInfo";
			this.AICal_IntroInfo.Size = new System.Drawing.Size(276, 185);
			this.AICal_IntroInfo.Text = "This wizard helps you calibrate your Analog Inputs.\r\n\r\nYou will need a calibrator to perform the calibration.\r\n\r\nIf you do not wish to calibrate at this time just hit cancel.";
			// 
			// AICalWiz_Intro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.AICal_IntroInfo);
			this.Name = "AICalWiz_Intro";
			this.NextStep = "AICalWiz_Select";
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(370, 287);
			this.StepDescription = "Welcome to the Analog Input Calibration Wizard";
			this.ResumeLayout(false);

		}
		#endregion

		public AICalWiz_Intro()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);
		}

		public AICalWiz_Intro(string title,string desc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);

			StepTitle = title;
			StepDescription = desc;
		}

		protected override void OnNext()
		{
			AICalWizard wiz = (AICalWizard)Wizard;

			// The wizard type picks what is calibrated.
			if( wiz.m_WizardType == AI_CALWIZ_TYPE.ProcVar )
				this.NextStep = "AICalWiz_PVSelect";
			else if( wiz.m_WizardType == AI_CALWIZ_TYPE.MonChan )
				this.NextStep = "AICalWiz_MonSelect";
			else
				this.NextStep = "AICalWiz_Select";

			base.OnNext();
		}
	}
}
