/*
 * Span calibration point of the therm alarm wizard, the counterpart of TACalWiz_Zero. The
 * instructions shown depend on the alarm type the wizard calibrates; for an analog alarm the
 * applied value is entered with the numeric panel and kept as the wizard's m_fSpanVal, which
 * SendSpanCal sends after the wait step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.UserInput;
using WizardBase;
namespace GarsaRex.ThermAlarms.TACalWizard
{      
      public class TACalWiz_Span : BaseInteriorStep
      {
            private System.Windows.Forms.Label lblTempAlarmMsg3;
            private System.Windows.Forms.Label lblAnalogAlarmMsg3;
            private System.Windows.Forms.Label lblInput;
            private System.Windows.Forms.TextBox textSpanCal;
            private System.Windows.Forms.Button btnHideMe;
            private System.ComponentModel.IContainer components = null;
            private Object m_LastFocusControl;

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
               this.lblTempAlarmMsg3 = new System.Windows.Forms.Label();
               this.lblAnalogAlarmMsg3 = new System.Windows.Forms.Label();
               this.lblInput = new System.Windows.Forms.Label();
               this.textSpanCal = new System.Windows.Forms.TextBox();
               this.btnHideMe = new System.Windows.Forms.Button();
               this.SuspendLayout();
               this.lblTempAlarmMsg3.Location = new System.Drawing.Point(6, 16);
               this.lblTempAlarmMsg3.Name = "lblTempAlarmMsg3";
               this.lblTempAlarmMsg3.Size = new System.Drawing.Size(411, 141);
               this.lblTempAlarmMsg3.Text = "Therm Alarm Calibration\r\n\r\n1.  Leave the type \'T\' thermocouple calibrator connected to the Therm Alarm.\r\n\r\n2.  Set the calibrator to the span temperature.\r\n\r\n3.  Hit Next when ready.";
               this.lblAnalogAlarmMsg3.Location = new System.Drawing.Point(6, 16);
               this.lblAnalogAlarmMsg3.Name = "lblAnalogAlarmMsg3";
               this.lblAnalogAlarmMsg3.Size = new System.Drawing.Size(471, 173);
               this.lblAnalogAlarmMsg3.Text = "Analog Alarm Calibration\r\n\r\n1.  Leave the calibrated signal source connected to the Analog Alarm input.\r\n\r\n2.  Set the source to the high (span) calibration value.\r\n\r\n3.  Enter that value below as the Input Value.\r\n\r\n4.  Hit Next when ready.";

               this.lblInput.Location = new System.Drawing.Point(107, 208);
               this.lblInput.Name = "lblInput";
               this.lblInput.Size = new System.Drawing.Size(100, 20);
               this.lblInput.Text = "Input Value:";
               this.lblInput.TextAlign = System.Drawing.ContentAlignment.TopRight;

               this.textSpanCal.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular);
               this.textSpanCal.Location = new System.Drawing.Point(214, 205);
               this.textSpanCal.Name = "textSpanCal";
               this.textSpanCal.Size = new System.Drawing.Size(76, 26);
               this.textSpanCal.TabIndex = 4;
               this.textSpanCal.Text = "100";
               this.textSpanCal.GotFocus += new System.EventHandler(this.GotFocus_Text);

               this.btnHideMe.Font = new System.Drawing.Font("Tahoma", 11f, System.Drawing.FontStyle.Regular);
               this.btnHideMe.Location = new System.Drawing.Point(6, 225);
               this.btnHideMe.Name = "btnHideMe";
               this.btnHideMe.Size = new System.Drawing.Size(0, 0);
               this.btnHideMe.TabIndex = 5;
               this.btnHideMe.Text = "HideMe";
               this.btnHideMe.GotFocus += new System.EventHandler(this.GotFocus_HideMe);
               this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
               this.Controls.Add(this.btnHideMe);
               this.Controls.Add(this.textSpanCal);
               this.Controls.Add(this.lblInput);
               this.Controls.Add(this.lblAnalogAlarmMsg3);
               this.Controls.Add(this.lblTempAlarmMsg3);
               this.Name = "TACalWiz_Span";
               this.NextStep = "TACalWiz_SpanWait";
               this.NumLinesToDraw = 0;
               this.PreviousStep = "TACalWiz_ZeroWait";
               this.Size = new System.Drawing.Size(480, 258);
               this.StepDescription = "Follow the instructions to set the span calibration point.";
               this.StepTitle = "Span Calibration";
               this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
               this.ResumeLayout(false);
            }
   
            public TACalWiz_Span()
            {
                  InitializeComponent();
            }
            public TACalWiz_Span(string title, string desc)
            {
                  InitializeComponent();
                  StepTitle = title;
                  StepDescription = desc;

            }
            void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
            {
                  TACalWizard wiz = ( TACalWizard )this.Wizard;
                  NextStep =  "TACalWiz_SpanWait";	
                  
                  textSpanCal.Text = wiz.m_fSpanVal.ToString();
                  lblTempAlarmMsg3.Visible = wiz.m_iSelAlarmType == 0; // TempAlarm //COM_ALARMTYPE_TEMP
                  lblAnalogAlarmMsg3.Visible = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
                  lblInput.Visible = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
                  textSpanCal.Visible = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
            }
            private void GotFocus_Text(object sender, System.EventArgs e)
            {
                  if(m_LastFocusControl != sender)
                  {
                        m_LastFocusControl = sender;
                        TACalWizard wiz = ( TACalWizard )this.Wizard;
                        if(Input.GetNumericInput(-200.0f, 400.0f, 0, (Control)sender, wiz.m_JalreRo))
                        {
                              wiz.m_fSpanVal = int.Parse(((Control)sender).Text);
                        }
                        this.btnHideMe.Focus();
                  }
            }
            private void GotFocus_HideMe(object sender, System.EventArgs e)
            {
                  m_LastFocusControl = null;
            }
      }
}
