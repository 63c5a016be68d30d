/*
 * Zero-calibration step of the calibration wizard. Each time the step is shown, it reads the
 * wizard's selected alarm type, sets the two ignore flags on wiz.m_JalreRo and picks which
 * instructions to show. Type 0 gets the fixed temperature text; type 1 gets the resource text plus
 * an input box. Focusing that box opens numeric entry, and an accepted value is stored in the
 * wizard's m_fZeroVal. Next always leads to TACalWiz_ZeroWait, while Back depends on
 * m_AlarmConfig.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex;
using GarsaRex.UserInput;
using GarsaRex.ThermAlarms;
using WizardBase;
namespace GarsaRex.ThermAlarms.TACalWizard
{      
      public class TACalWiz_Zero : BaseInteriorStep
      {
            private System.Windows.Forms.Label lblTempAlarmMsg2;
            private System.Windows.Forms.Label lblAnalogAlarmMsg2;
            private System.Windows.Forms.Label lblInput;
            private System.Windows.Forms.TextBox textZeroCal;
            /// <summary>
            /// Zero-sized button used only as a place to park focus after numeric entry.
            /// </summary>
            private System.Windows.Forms.Button btnHideMe;
            private System.ComponentModel.IContainer components = null;
            /// <summary>
            /// Control that last received focus, compared in GotFocus_Text so that entry is not
            /// reopened for the same control.
            /// </summary>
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
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TACalWiz_Zero));
               this.lblTempAlarmMsg2 = new System.Windows.Forms.Label();
               this.lblAnalogAlarmMsg2 = new System.Windows.Forms.Label();
               this.lblInput = new System.Windows.Forms.Label();
               this.textZeroCal = new System.Windows.Forms.TextBox();
               this.btnHideMe = new System.Windows.Forms.Button();
               this.SuspendLayout();
               this.lblTempAlarmMsg2.Location = new System.Drawing.Point(6, 16);
               this.lblTempAlarmMsg2.Name = "lblTempAlarmMsg2";
               this.lblTempAlarmMsg2.Size = new System.Drawing.Size(411, 141);
               this.lblTempAlarmMsg2.Text = "Therm Alarm Calibration\r\n\r\n1.  Connect a type \'T\' thermocouple calibrator to the Therm Alarm.\r\n\r\n2.  Set the calibrator to -87.2°C.\r\n\r\n3.  Hit Next when ready.";
               this.lblAnalogAlarmMsg2.Location = new System.Drawing.Point(6, 16);
               this.lblAnalogAlarmMsg2.Name = "lblAnalogAlarmMsg2";
               this.lblAnalogAlarmMsg2.Size = new System.Drawing.Size(471, 173);
               this.lblAnalogAlarmMsg2.Text = ((string)(resources.GetObject("lblAnalogAlarmMsg2.Text")));

               this.lblInput.Location = new System.Drawing.Point(107, 208);
               this.lblInput.Name = "lblInput";
               this.lblInput.Size = new System.Drawing.Size(100, 20);
               this.lblInput.Text = "Input Value:";
               this.lblInput.TextAlign = System.Drawing.ContentAlignment.TopRight;

               this.textZeroCal.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular);
               this.textZeroCal.Location = new System.Drawing.Point(214, 205);
               this.textZeroCal.Name = "textZeroCal";
               this.textZeroCal.Size = new System.Drawing.Size(76, 26);
               this.textZeroCal.TabIndex = 4;
               this.textZeroCal.Text = "0";
               this.textZeroCal.GotFocus += new System.EventHandler(this.GotFocus_Text);

               this.btnHideMe.Font = new System.Drawing.Font("Tahoma", 11f, System.Drawing.FontStyle.Regular);
               this.btnHideMe.Location = new System.Drawing.Point(6, 225);
               this.btnHideMe.Name = "btnHideMe";
               this.btnHideMe.Size = new System.Drawing.Size(0, 0);
               this.btnHideMe.TabIndex = 5;
               this.btnHideMe.Text = "HideMe";
               this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
               this.Controls.Add(this.btnHideMe);
               this.Controls.Add(this.textZeroCal);
               this.Controls.Add(this.lblInput);
               this.Controls.Add(this.lblAnalogAlarmMsg2);
               this.Controls.Add(this.lblTempAlarmMsg2);
               this.Name = "TACalWiz_Zero";
               this.NextStep = "TACalWiz_ZeroWait";
               this.NumLinesToDraw = 0;
               this.PreviousStep = "TACalWiz_Intro";
               this.Size = new System.Drawing.Size(480, 258);
               this.StepDescription = "Follow the instructions to set the zero calibration point.";
               this.StepTitle = "Zero Calibration";
               this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
               this.ResumeLayout(false);
            }
   
            public TACalWiz_Zero()
            {
                  InitializeComponent();
            }
            public TACalWiz_Zero(string title, string desc)
            {
                  InitializeComponent();
                  StepTitle = title;
                  StepDescription = desc;

            }
            void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
            {
                  TACalWizard wiz = ( TACalWizard )this.Wizard;
                  // Reassigned on every show, so the step always continues to the wait step.
                  NextStep =  "TACalWiz_ZeroWait";	
                  
                  // Type 0 ignores TA and type 1 ignores AA; any other type value clears both
                  // flags.
                  wiz.m_JalreRo.m_bIgnoreTA = wiz.m_iSelAlarmType == 0; // TempAlarm //COM_ALARMTYPE_TEMP 
                  wiz.m_JalreRo.m_bIgnoreAA = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
                  
                  // If the type is neither 0 nor 1, all four controls end up hidden.
                  lblTempAlarmMsg2.Visible = wiz.m_iSelAlarmType == 0; // TempAlarm //COM_ALARMTYPE_TEMP
                  lblAnalogAlarmMsg2.Visible = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
                  lblInput.Visible = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
                  textZeroCal.Visible = wiz.m_iSelAlarmType == 1; // COM_ALARMTYPE_ANALOG
                  
            }
            protected override void OnNext()
            {
                  base.OnNext();
            }
            protected override void OnBack()
            {
                  TACalWizard wiz = ( TACalWizard )this.Wizard;
                  // An m_AlarmConfig of 3 goes back to the selection step; every other value
                  // returns to the intro.
                  if(wiz.m_AlarmConfig == 3)
                  {
                        PreviousStep =  "TACalWiz_Select";
                  }
                  else
                  {
                        PreviousStep =  "TACalWiz_Intro";
                  }
                  base.OnBack();
            }
            private void GotFocus_Text(object sender, System.EventArgs e)
            {
                  if(m_LastFocusControl != sender)
                  {
                        m_LastFocusControl = sender;
                        TextBox t = ( TextBox )sender;
                        TACalWizard wiz = ( TACalWizard )this.Wizard;
                        if(Input.GetNumericInput(-200.0f, 400.0f, 0, (Control)sender, wiz.m_JalreRo))
                        {
                              // Runs only when GetNumericInput returns true; the box text is
                              // parsed as an int.
                              wiz.m_fZeroVal = int.Parse(((Control)sender).Text);
                        }
                        // Moving focus to btnHideMe and recording it lets a later click on the
                        // text box count as a new focus and open entry again.
                        this.btnHideMe.Focus();
                        m_LastFocusControl = this.btnHideMe;
                  }
            }
      }
}
