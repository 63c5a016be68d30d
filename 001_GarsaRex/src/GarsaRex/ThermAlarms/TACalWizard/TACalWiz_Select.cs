/*
 * For a therm alarm set up for both kinds of alarm, chooses which one to calibrate: the
 * temperature alarm (alarm type 0) or the analog alarm (alarm type 1). The choice is loaded from
 * the wizard when the step is shown and stored in the wizard's m_iSelAlarmType on Back and Next.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WizardBase;

namespace GarsaRex.ThermAlarms.TACalWizard
{
      public class TACalWiz_Select : BaseInteriorStep
      {
            private System.Windows.Forms.Label lblSelect;
            private System.Windows.Forms.Panel panel1;
            private System.Windows.Forms.RadioButton radioTemp;
            private System.Windows.Forms.RadioButton radioAnalog;
            private System.ComponentModel.IContainer components = null;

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
               this.lblSelect = new System.Windows.Forms.Label();
               this.panel1 = new System.Windows.Forms.Panel();
               this.radioTemp = new System.Windows.Forms.RadioButton();
               this.radioAnalog = new System.Windows.Forms.RadioButton();
               this.panel1.SuspendLayout();
               this.SuspendLayout();
               this.lblSelect.Location = new System.Drawing.Point(6, 16);
               this.lblSelect.Name = "lblSelect";
               this.lblSelect.Size = new System.Drawing.Size(411, 40);
               this.lblSelect.Text = "This Therm Alarm has both a temperature alarm and an analog alarm.  Select the alarm to calibrate.";

               this.radioTemp.Checked = true;
               this.radioTemp.Font = new System.Drawing.Font("Tahoma", 11f, System.Drawing.FontStyle.Regular);
               this.radioTemp.Location = new System.Drawing.Point(4, 4);
               this.radioTemp.Name = "radioTemp";
               this.radioTemp.Size = new System.Drawing.Size(200, 30);
               this.radioTemp.TabIndex = 0;
               this.radioTemp.Text = "Temperature Alarm";

               this.radioAnalog.Font = new System.Drawing.Font("Tahoma", 11f, System.Drawing.FontStyle.Regular);
               this.radioAnalog.Location = new System.Drawing.Point(4, 40);
               this.radioAnalog.Name = "radioAnalog";
               this.radioAnalog.Size = new System.Drawing.Size(200, 30);
               this.radioAnalog.TabIndex = 1;
               this.radioAnalog.TabStop = false;
               this.radioAnalog.Text = "Analog Alarm";

               this.panel1.Controls.Add(this.radioAnalog);
               this.panel1.Controls.Add(this.radioTemp);
               this.panel1.Location = new System.Drawing.Point(100, 70);
               this.panel1.Name = "panel1";
               this.panel1.Size = new System.Drawing.Size(220, 76);
               this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
               this.Controls.Add(this.panel1);
               this.Controls.Add(this.lblSelect);
               this.Name = "TACalWiz_Select";
               this.NextStep = "TACalWiz_Zero";
               this.NumLinesToDraw = 0;
               this.PreviousStep = "TACalWiz_Intro";
               this.Size = new System.Drawing.Size(480, 258);
               this.StepDescription = "Select the alarm you wish to calibrate.";
               this.StepTitle = "Alarm Type";
               this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
               this.panel1.ResumeLayout(false);
               this.ResumeLayout(false);
            }
   
            public TACalWiz_Select()
            {
                  InitializeComponent();
            }
            public TACalWiz_Select(string title, string desc)
            {
                  InitializeComponent();
                  StepTitle = title;
                  StepDescription = desc;

            }
            void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
            {
                  TACalWizard wiz = ( TACalWizard )this.Wizard;
                  radioTemp.Checked = wiz.m_iSelAlarmType == 0; // COM_ALARMTYPE_TEMP
                  radioAnalog.Checked = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
            }
            private void SaveData()
            {
                  TACalWizard wiz = ( TACalWizard )this.Wizard;
                  wiz.m_iSelAlarmType = radioAnalog.Checked ? 1 : 0;
            }
            protected override void OnNext()
            {
                  SaveData();
                  base.OnNext();
            }
            protected override void OnBack()
            {
                  SaveData();
                  base.OnBack();
            }
      }
}
