using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// WizardBase step that allows user to specify if PTC should be used.
	/// </summary>
	public class PrgWiz_PTC : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Label lblEnablePTC;

		public PrgWiz_PTC()
		{
			//
			// Required by the Windows Form Designer
			//
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

		public PrgWiz_PTC(string title, string desc)
		{
			//
			// Required by the Windows Form Designer
			//
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);

			this.StepTitle = title;
			this.StepDescription = desc;
		}

		/// <summary>
		/// Performs any special actions that need to be performed when the user advances (or retreats) to the previous step, 
		/// and thus exits this step.
		/// </summary>
		protected override void OnBack()
		{
			ProgramWizard wiz = (ProgramWizard)this.Wizard;
			// Save the data to the wizard.
			SaveData();

			if (wiz.m_JalreRo.m_RTParams.humAvail)
			{
				PreviousStep = "PrgWiz_Humidity";
			}	
			else if (wiz.m_Profile.CurrentInterval.m_nIndex == 1)
			{
				// Dynamically set the previous step.
				PreviousStep = "PrgWiz_Name";
			}
			else
			{	
				wiz.m_Profile.GotoPrevious();
				wiz.UpdateTitle();
				
				// Dynamically set the previous step.
				PreviousStep = "PrgWiz_Loops";
			}
			base.OnBack ();
		}

		/// <summary>
		/// Performs any special actions that need to be performed when the user advances to the next step, and thus exits this step.
		/// </summary>
		protected override void OnNext()
		{
			ProgramWizard wiz = (ProgramWizard)this.Wizard;
			// Save the data to the wizard.
			SaveData();

			if (wiz.m_JalreRo.m_RTParams.altAvail && 
				!wiz.m_Profile.CurrentInterval.m_bHumidity)
			{
				NextStep = "PrgWiz_Altitude";
			}
			else if (wiz.m_Profile.CurrentInterval.m_nIndex == 1)
			{
				// Dynamically set the next step.
				NextStep = "PrgWiz_InitVal";
			}
			else
			{
				// Dynamically set the next step.
				NextStep = "PrgWiz_FinalVal";
			}
			
			base.OnNext ();
		}

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			if (this.Visible && this.Wizard != null)
			{
				ProgramWizard wiz = (ProgramWizard)this.Wizard;
				radioYes.Checked = wiz.m_Profile.CurrentInterval.m_bPTC;
				radioNo.Checked = !wiz.m_Profile.CurrentInterval.m_bPTC;
			}
			base.OnVisibleChanged(e);
		}

		private void SaveData()
		{
			ProgramWizard wiz = (ProgramWizard)this.Wizard;
			if (radioYes.Checked)
				wiz.m_Profile.CurrentInterval.m_bPTC = true;
			else
				wiz.m_Profile.CurrentInterval.m_bPTC = false;
		}

		#region Designer Generated Code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioNo = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioYes = new System.Windows.Forms.RadioButton();
			this.lblEnablePTC = new System.Windows.Forms.Label();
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
			// panel1
			// 
			this.panel1.Controls.Add(this.radioNo);
			this.panel1.Controls.Add(this.radioYes);
			this.panel1.Location = new System.Drawing.Point(179, 74);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(133, 54);
			// 
			// radioYes
			// 
			this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioYes.Location = new System.Drawing.Point(3, 3);
			this.radioYes.Name = "radioYes";
			this.radioYes.Size = new System.Drawing.Size(60, 38);
			this.radioYes.TabIndex = 0;
			this.radioYes.TabStop = false;
			this.radioYes.Text = "Yes";
			// 
			// lblEnablePTC
			// 
			this.lblEnablePTC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblEnablePTC.Location = new System.Drawing.Point(172, 50);
			this.lblEnablePTC.Name = "lblEnablePTC";
			this.lblEnablePTC.Size = new System.Drawing.Size(146, 20);
			this.lblEnablePTC.Text = "Will you need PTC?";
			// 
			// PrgWiz_PTC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblEnablePTC);
			this.Name = "PrgWiz_PTC";
			this.NextStep = "PrgWiz_Altitude";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Humidity";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Specify whether you wish to control Product or Air Temperature.";
			this.StepTitle = "Product Temperature Control (PTC) Setup";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
