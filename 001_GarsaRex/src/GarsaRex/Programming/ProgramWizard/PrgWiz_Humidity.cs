/*
 * Records, on the wizard profile's current interval, whether a humidity channel is used and
 * whether the low humidity option is on, then chooses the next or previous step from that choice
 * and the hardware flags in m_JalreRo.m_RTParams. SaveData runs at the start of both OnBack and
 * OnNext, so the choice is kept whichever way the user leaves. The Yes and No click handlers only
 * show or hide the low humidity controls. Going forward, PTC and altitude steps are reached only
 * when humidity is off. Going back, interval 1 returns to the name step, while later intervals
 * call GotoPrevious and UpdateTitle and return to the loops step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.FileBrowser;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Wizard step that sets up the humidity channel of an interval.
	/// </summary>
	public class PrgWiz_Humidity : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblHumidityChannel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.RadioButton radioYes;
        private System.Windows.Forms.Label labelLowHum;
        private System.Windows.Forms.Panel panelLowHum;
        private System.Windows.Forms.RadioButton radioLowHumNo;
        private System.Windows.Forms.RadioButton radioLowHumYes;

		public PrgWiz_Humidity()
		{
			InitializeComponent();

            Lang.LoadStrings(this);
        }

        public PrgWiz_Humidity(string title, string desc)
        {
            InitializeComponent();

            Lang.LoadStrings(this);

            StepTitle = title;
            StepDescription = desc;
        }

        protected override void OnBack()
        {
            ProgramWizard module = (ProgramWizard)Wizard;

            // Saving before any navigation means the humidity choice is kept even when the user
            // leaves backward.
            SaveData();

            //go back to the name step if this interval has index 1
            if (module.m_Profile.CurrentInterval.m_nIndex == 1)
            {
                PreviousStep = "PrgWiz_Name";
            }
            else
            {
                module.m_Profile.GotoPrevious();
                module.UpdateTitle();
                PreviousStep = "PrgWiz_Loops";
            }

            base.OnBack();
        }

        protected override void OnNext()
        {
            ProgramWizard module = (ProgramWizard)Wizard;

            SaveData();

            // PTC is tested before altitude, so with humidity off and both available, PTC wins.
            // With humidity off, ptcAvail false and altAvail true, the next step is
            // PrgWiz_Altitude. With humidity on, both are skipped and the interval index decides.
            if (module.m_JalreRo.m_RTParams.ptcAvail && !module.m_Profile.CurrentInterval.m_bHumidity)
            {
                NextStep = "PrgWiz_PTC";
            }
            else if (module.m_JalreRo.m_RTParams.altAvail && !module.m_Profile.CurrentInterval.m_bHumidity)
            {
                NextStep = "PrgWiz_Altitude";
            }
            else if (module.m_Profile.CurrentInterval.m_nIndex == 1)
            {
                NextStep = "PrgWiz_InitVal";
            }
            else
            {
                NextStep = "PrgWiz_FinalVal";
            }

            base.OnNext();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible && this.Wizard != null)
            {
                ProgramWizard module = (ProgramWizard)Wizard;
                radioYes.Checked = module.m_Profile.CurrentInterval.m_bHumidity;
                radioNo.Checked = !module.m_Profile.CurrentInterval.m_bHumidity;
                radioLowHumYes.Checked = module.m_Profile.CurrentInterval.m_bLowHumidity;
                radioLowHumNo.Checked = !module.m_Profile.CurrentInterval.m_bLowHumidity;
                labelLowHum.Visible = panelLowHum.Visible = radioYes.Checked && module.m_JalreRo.m_RTParams.lowhumAvail;
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// The low humidity flag is true only when humidity Yes is checked, low humidity Yes is
        /// checked and the hardware reports lowhumAvail. A leftover low humidity Yes is therefore
        /// ignored. For example, Yes, LowHumYes and lowhumAvail false give false.
        /// </summary>
        private void SaveData()
        {
            ProgramWizard module = (ProgramWizard)Wizard;

            // Save the humidity channel setting
            module.m_Profile.CurrentInterval.m_bHumidity = radioYes.Checked;

            // Save the low humidity flag
            module.m_Profile.CurrentInterval.m_bLowHumidity = ((radioYes.Checked) && (radioLowHumYes.Checked) 
                && (module.m_JalreRo.m_RTParams.lowhumAvail));
        }

        /// <summary>
        /// The low humidity controls appear only when the hardware reports lowhumAvail. Otherwise
        /// they stay hidden, matching how SaveData ignores them.
        /// </summary>
        private void radioYes_Click(object sender, EventArgs e)
        {
            ProgramWizard module = (ProgramWizard)Wizard;

            if (module.m_JalreRo.m_RTParams.lowhumAvail)
            {
                labelLowHum.Visible = true;
                panelLowHum.Visible = true;
            }
        }

        /// <summary>
        /// Hiding the panel does not reset radioLowHumYes, but SaveData ignores it while radioYes
        /// is unchecked.
        /// </summary>
        private void radioNo_Click(object sender, EventArgs e)
        {
            labelLowHum.Visible = false;
            panelLowHum.Visible = false;
        }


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
		private void InitializeComponent()
		{
            this.lblHumidityChannel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.labelLowHum = new System.Windows.Forms.Label();
            this.panelLowHum = new System.Windows.Forms.Panel();
            this.radioLowHumNo = new System.Windows.Forms.RadioButton();
            this.radioLowHumYes = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panelLowHum.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHumidityChannel
            // 
            this.lblHumidityChannel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblHumidityChannel.Location = new System.Drawing.Point(118, 47);
            this.lblHumidityChannel.Name = "lblHumidityChannel";
            this.lblHumidityChannel.Size = new System.Drawing.Size(255, 20);
            this.lblHumidityChannel.Text = "Do you want a Humidity Channel?";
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
            this.radioNo.Click += new System.EventHandler(this.radioNo_Click);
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
            this.radioYes.Click += new System.EventHandler(this.radioYes_Click);
            // 
            // labelLowHum
            // 
            this.labelLowHum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelLowHum.Location = new System.Drawing.Point(140, 138);
            this.labelLowHum.Name = "labelLowHum";
            this.labelLowHum.Size = new System.Drawing.Size(211, 20);
            this.labelLowHum.Text = "Enable low humidity option?";
            this.labelLowHum.Visible = false;
            // 
            // panelLowHum
            // 
            this.panelLowHum.Controls.Add(this.radioLowHumNo);
            this.panelLowHum.Controls.Add(this.radioLowHumYes);
            this.panelLowHum.Location = new System.Drawing.Point(179, 161);
            this.panelLowHum.Name = "panelLowHum";
            this.panelLowHum.Size = new System.Drawing.Size(133, 54);
            this.panelLowHum.Visible = false;
            // 
            // radioLowHumNo
            // 
            this.radioLowHumNo.Checked = true;
            this.radioLowHumNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioLowHumNo.Location = new System.Drawing.Point(76, 3);
            this.radioLowHumNo.Name = "radioLowHumNo";
            this.radioLowHumNo.Size = new System.Drawing.Size(60, 38);
            this.radioLowHumNo.TabIndex = 1;
            this.radioLowHumNo.TabStop = false;
            this.radioLowHumNo.Text = "No";
            // 
            // radioLowHumYes
            // 
            this.radioLowHumYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioLowHumYes.Location = new System.Drawing.Point(3, 3);
            this.radioLowHumYes.Name = "radioLowHumYes";
            this.radioLowHumYes.Size = new System.Drawing.Size(60, 38);
            this.radioLowHumYes.TabIndex = 0;
            this.radioLowHumYes.TabStop = false;
            this.radioLowHumYes.Text = "Yes";
            // 
            // PrgWiz_Humidity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelLowHum);
            this.Controls.Add(this.labelLowHum);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblHumidityChannel);
            this.Name = "PrgWiz_Humidity";
            this.NextStep = "PrgWiz_PTC";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_Name";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Specify whether you will need a Humidity Channel.";
            this.StepTitle = "Humidity Setup";
            this.panel1.ResumeLayout(false);
            this.panelLowHum.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
