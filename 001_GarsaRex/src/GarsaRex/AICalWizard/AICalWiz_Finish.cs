/*
 * Handles the final step of the input calibration wizard. When Finish is pressed it reads the
 * error flag that the earlier span-wait step may have set. On error it shows a message box.
 * Otherwise it stamps the last input calibration time into the shared config and saves it. The
 * base finish handling runs in both cases.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WizardBase;
using GarsaRex;
using GarsaRex.Globalization;
using JalreRo;

namespace GarsaRex.AICalWizard
{
	public class AICalWiz_Finish : BaseExteriorStep
	{
		#region Construction/Destruction
		//-----------------------------------------------------------------------------
		public AICalWiz_Finish() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		/// <summary>
		/// The title and description passed in overwrite the designer values after the localized
		/// strings are loaded.
		/// </summary>
		public AICalWiz_Finish(string title, string desc) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Lang.LoadStrings(this);
		
			StepTitle = title;
			StepDescription = desc;
		}
		#endregion
		protected override void OnFinish()
		{
			AICalWizard aicalWiz = (AICalWizard)Wizard;
			// This flag is only ever set to true, by the span-wait step when the controller
			// reports no success.
			if (aicalWiz.m_bCalError)
			{
				MsgBox.Show(Lang.GetString("CAL_ERROR_MSG"),
					Lang.GetString("CAL_ERROR"),
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			else
			{
				// The date is recorded only on success, so a failed calibration leaves the
				// previous calibration date and the saved config untouched.
				aicalWiz.m_JalreRo.m_LastInputCalDate = DateTime.Now;
				aicalWiz.m_JalreRo.SaveConfig();
			}
			// Called after the check so the message box or save happens before the wizard closes.
			base.OnFinish();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label AICal_FinishInfo;
		private System.Windows.Forms.Label FinishInfo;
		#region Dispose
		//---------------------------------------------------------------------------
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
		#endregion

		#region Designer generated code
		//=============================================================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		//-----------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.AICal_FinishInfo = new System.Windows.Forms.Label();
			this.FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// AICal_FinishInfo
			// 
			this.AICal_FinishInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.AICal_FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.AICal_FinishInfo.Name = "AICal_FinishInfo";
			this.AICal_FinishInfo.Size = new System.Drawing.Size(277, 191);
			this.AICal_FinishInfo.Text = "You have successfully completed the Analog Input Calibration Wizard!\r\n\r\nHit <Finish> to end the wizard.";
			// 
			// FinishInfo
			// 
			this.FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.FinishInfo.Name = "FinishInfo";
			this.FinishInfo.Size = new System.Drawing.Size(277, 191);
			this.FinishInfo.Text = "You have successfully completed the Analog Input Calibration Wizard!\r\n\r\nHit <Finish> to end the wizard.";
			// 
			// AICalWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.AICal_FinishInfo);
			this.IsFinished = true;
			this.Name = "AICalWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_Select";
			this.Size = new System.Drawing.Size(350, 261);
			this.StepDescription = "Completing the Analog Input Calibration Wizard";
			this.ResumeLayout(false);
		}
		#endregion


	}
}
