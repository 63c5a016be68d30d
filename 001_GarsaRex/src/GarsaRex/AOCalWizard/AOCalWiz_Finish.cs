/*
 * Final step of the analog output calibration wizard. On finish it sets m_CalAOutNum to 255 in the
 * parent wizard's configuration. Then it either shows the calibration error message or records the
 * current time as the last output calibration date and saves the configuration. It hands over to
 * the base finish in both cases.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JalreRo;

namespace GarsaRex.AOCalWizard
{
	/// <summary>
	/// Summary description for AOCalWiz_Finish.
	/// </summary>
	public class AOCalWiz_Finish : WizardBase.BaseExteriorStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AOCalWiz_Finish()
		{
			InitializeComponent();

			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

		public AOCalWiz_Finish(string title, string desc)
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);

			// copy params to props
			StepTitle = title;
			// This is assigned after InitializeComponent, which sets its own StepDescription, so
			// the description passed in takes effect.
			StepDescription = desc;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private System.Windows.Forms.Label AOCal_FinishInfo;
		private System.Windows.Forms.Label FinishInfo;
		private void InitializeComponent()
		{
			this.AOCal_FinishInfo = new System.Windows.Forms.Label();
			this.FinishInfo = new System.Windows.Forms.Label();

			this.SuspendLayout();
			// 
			// AOCal_FinishInfo
			// 
			this.AOCal_FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.AOCal_FinishInfo.Name = "AOCal_FinishInfo";
			this.AOCal_FinishInfo.Size = new System.Drawing.Size(277, 191);
			this.AOCal_FinishInfo.Text = "You have successfully completed the Analog Output Calibration Wizard!\r\n\r\nHit <Finish> to end the wizard.";
			// 
			// FinishInfo
			// 
			this.FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.FinishInfo.Name = "FinishInfo";
			this.FinishInfo.Size = new System.Drawing.Size(277, 191);
			this.FinishInfo.Text = "You have successfully completed the Analog Output Calibration Wizard!\r\n\r\nHit <Finish> to end the wizard.";
			// 
			// AOCalWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.AOCal_FinishInfo);
			this.IsFinished = true;
			this.Name = "AOCalWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AOCalWiz_High";
			this.Size = new System.Drawing.Size(311, 197);
			this.StepDescription = "Completing the Analog Output Calibration Wizard";
			this.ResumeLayout(false);
		}
		#endregion

		#region Wizard Functions

		protected override void OnFinish()
		{
			// Throws InvalidCastException if the hosting wizard is not an AOCalWizard.
			AOCalWizard parentWiz = (AOCalWizard) Wizard;

			// This is set before the error check, so it happens on both outcomes.
			parentWiz.m_JalreRo.m_CalAOutNum = 255;

			// if calibration went okay, reset the date
			if(parentWiz.m_bCalError)
			{
				MsgBox.Show(GarsaRex.Globalization.Lang.GetString("AO_CAL_ERROR_MSG"), GarsaRex.Globalization.Lang.GetString("CAL_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
			else
			{
				// Only a successful run changes the date and saves. On the error path nothing is
				// saved.
				parentWiz.m_JalreRo.m_LastOutputCalDate = DateTime.Now;
				parentWiz.m_JalreRo.SaveConfig();
			}

			base.OnFinish();
		}
		#endregion
	}
}
