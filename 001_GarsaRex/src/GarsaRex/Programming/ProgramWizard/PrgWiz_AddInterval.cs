/*
 * Asks whether to add another interval at the end of the program wizard. On Yes, Next inserts a
 * new interval into the wizard's profile, refreshes the title and starts the interval steps again
 * at the first mode step the chamber supports. On No it goes to the review step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Programming;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_AddInterval.
	/// </summary>
	public class PrgWiz_AddInterval : WizardBase.BaseInteriorStep
	{
		#region Local Data

		/// <summary>
		/// radioNo starts checked, so pressing Next without making a choice finishes the program.
		/// </summary>
		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblAnotherInterval;
		
		#endregion
		#region Autocode

		private System.ComponentModel.IContainer components = null;

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioNo = new System.Windows.Forms.RadioButton();
			this.radioYes = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblAnotherInterval = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioNo
			// 
			this.radioNo.Checked = true;
			this.radioNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioNo.Location = new System.Drawing.Point(76, 3);
			this.radioNo.Name = "radioNo";
			this.radioNo.Size = new System.Drawing.Size(60, 38);
			this.radioNo.TabIndex = 1;
			this.radioNo.TabStop = false;
			this.radioNo.Text = "No";
			// 
			// radioYes
			// 
			this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioYes.Location = new System.Drawing.Point(3, 3);
			this.radioYes.Name = "radioYes";
			this.radioYes.Size = new System.Drawing.Size(60, 38);
			this.radioYes.TabIndex = 0;
			this.radioYes.Text = "Yes";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioNo);
			this.panel1.Controls.Add(this.radioYes);
			this.panel1.Location = new System.Drawing.Point(179, 74);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(133, 54);
			// 
			// lblAnotherInterval
			// 
			this.lblAnotherInterval.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblAnotherInterval.Location = new System.Drawing.Point(124, 50);
			this.lblAnotherInterval.Name = "lblAnotherInterval";
			this.lblAnotherInterval.Size = new System.Drawing.Size(242, 20);
			this.lblAnotherInterval.Text = "Add Another Interval?";
			this.lblAnotherInterval.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// PrgWiz_AddInterval
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblAnotherInterval);
			this.Name = "PrgWiz_AddInterval";
			this.Size = new System.Drawing.Size(490, 249);
			this.NextStep = "PrgWiz_Finish";
			this.PreviousStep = "PrgWiz_Loops";
			this.StepDescription = "Specify whether you would like to add another interval to this program.";
			this.StepTitle = "Add Interval";
			this.NumLinesToDraw = 0;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		
		public PrgWiz_AddInterval()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);
		}

		public PrgWiz_AddInterval(string title, string desc)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		protected override void OnBack()
		{
			ProgramWizard wizard = (ProgramWizard)Wizard;

			PreviousStep = "PrgWiz_Loops";

			base.OnBack ();
		}

		protected override void OnNext()
		{
			ProgramWizard wizard = (ProgramWizard)Wizard;

			if (radioYes.Checked)
			{
				wizard.m_Profile.InsertInterval();
				wizard.UpdateTitle();
				// Go back to first step
				if (wizard.m_JalreRo.m_RTParams.humAvail)
				{
					NextStep = "PrgWiz_Humidity";		// Go to humidity
				}
				else if (wizard.m_JalreRo.m_RTParams.ptcAvail)
				{
					NextStep = "PrgWiz_PTC";			// Go to PTC
				}
				else if (wizard.m_JalreRo.m_RTParams.altAvail)
				{
					NextStep = "PrgWiz_Altitude";		// Go to Altitude
				}
				else
				{
					NextStep = "PrgWiz_FinalVal";		// Go to final values
				}
			}
			else
			{
				NextStep = "PrgWiz_Finish";		// Go to review
			}

			base.OnNext ();
		}
	}

}
