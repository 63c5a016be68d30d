/*
 * Wizard step that asks whether the current interval has an altitude channel and stores the answer
 * in the shared profile's m_bAltitude. The radio buttons are loaded from the interval each time
 * the step becomes visible and written back on both Back and Next. The interval's own flags and
 * index decide which step comes before or after it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Altitude.
	/// </summary>
	public class PrgWiz_Altitude : BaseInteriorStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Label lblAltitudeChannel;

		public PrgWiz_Altitude()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}
		/// <summary>
		/// The title and description passed in replace the designer's defaults; strings are loaded
		/// after InitializeComponent so the controls already exist.
		/// </summary>
		public PrgWiz_Altitude(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			StepTitle = title;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.lblAltitudeChannel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioNo);
            this.panel1.Controls.Add(this.radioYes);
            this.panel1.Location = new System.Drawing.Point(179, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(133, 54);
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
            this.radioYes.Size = new System.Drawing.Size(60, 35);
            this.radioYes.TabIndex = 0;
            this.radioYes.TabStop = false;
            this.radioYes.Text = "Yes";
            // 
            // lblAltitudeChannel
            // 
            this.lblAltitudeChannel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblAltitudeChannel.Location = new System.Drawing.Point(98, 50);
            this.lblAltitudeChannel.Name = "lblAltitudeChannel";
            this.lblAltitudeChannel.Size = new System.Drawing.Size(295, 20);
            this.lblAltitudeChannel.Text = "Do you want an Altitude Channel?";
            this.lblAltitudeChannel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PrgWiz_Altitude
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblAltitudeChannel);
            this.Name = "PrgWiz_Altitude";
            this.NextStep = "PrgWiz_InitVal";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_PTC";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Specify if you wish to control Altitude.";
            this.StepTitle = "Altitude Setup";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		#endregion
		protected override void OnBack()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			SaveData();
			// Back goes to PTC or humidity only when that page is available and the other feature
			// is off for this interval. Otherwise interval 1 returns to the name page, and later
			// intervals move the profile to the previous interval, retitle the wizard and reopen
			// its loop page.
			if(!pw.m_Profile.CurrentInterval.m_bHumidity && pw.m_JalreRo.m_RTParams.ptcAvail)
				PreviousStep = "PrgWiz_PTC";
			else if(!pw.m_Profile.CurrentInterval.m_bPTC && pw.m_JalreRo.m_RTParams.humAvail)
				PreviousStep = "PrgWiz_Humidity";
			else if(pw.m_Profile.CurrentInterval.m_nIndex == 1)
				PreviousStep = "PrgWiz_Name";
			else
			{
				pw.m_Profile.GotoPrevious();
				pw.UpdateTitle();
				PreviousStep = "PrgWiz_Loops";
			}
			base.OnBack ();
		}
		protected override void OnNext()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			SaveData();
			// Only the first interval asks for initial values; later ones go straight to final
			// values.
			if(pw.m_Profile.CurrentInterval.m_nIndex == 1)
				NextStep = "PrgWiz_InitVal";
			else
				NextStep = "PrgWiz_FinalVal";
			base.OnNext ();
		}
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			if (this.Visible && this.Wizard != null)
			{
				ProgramWizard pw = (ProgramWizard)Wizard;
				radioYes.Checked = pw.m_Profile.CurrentInterval.m_bAltitude;
				radioNo.Checked = !pw.m_Profile.CurrentInterval.m_bAltitude;
			}
			base.OnVisibleChanged(e);
		}
		void SaveData()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			pw.m_Profile.CurrentInterval.m_bAltitude = radioYes.Checked;
		}
	}
}
