/*
 * Low calibration point of the analog output wizard, the counterpart of AOCalWiz_High. Showing the
 * step puts the zero counts chosen by the select step in the box; Up, Down and the numeric prompt
 * change the zero counts of the selected output and drive the output with them. On Next the tick
 * loop sends the low point to the cell module, a failure marks the wizard's calibration error, and
 * the output is then driven with its span counts for the high step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.UserInput;          // for input class
using GarsaRex.Globalization;


namespace GarsaRex.AOCalWizard
{
    public class AOCalWiz_Low : WizardBase.BaseInteriorStep
    {
        private object m_LastFocusControl = null;               //  store last focus object
        private System.Windows.Forms.Button HideMe;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.TextBox textCounts;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.Label lblInstructions3;
        private System.Windows.Forms.Label lblInstructions2;
        private System.Windows.Forms.Label lblInstructions1;
        private System.ComponentModel.IContainer components;


        public AOCalWiz_Low()
        {
            InitializeComponent();

            Lang.LoadStrings(this);
        }

        public AOCalWiz_Low(string title, string desc)
        {
            InitializeComponent();

            Lang.LoadStrings(this);
  
            StepTitle = title;
            StepDescription = desc;
        }


        private void OnDown(object sender, System.EventArgs e)
        {
            AOCalWizard wiz = (AOCalWizard) Wizard;
            int count = Int32.Parse(textCounts.Text);               // get number
            count--;
            if(count < 0)
            {
                count = 0;
            }
            wiz.m_JalreRo.m_AOutCalData.zero[wiz.m_nCM][wiz.m_nOutput] = (UInt16)count;
            wiz.m_JalreRo.SetAOThrottle((byte)wiz.m_nAONum, (UInt16)count);
            textCounts.Text = count.ToString();                     // show data
        }

        private void OnUp(object sender, System.EventArgs e)
        {
            AOCalWizard wiz = (AOCalWizard) Wizard;
            int count = Int32.Parse(textCounts.Text);               // get number
            count++;
            if(count > (8*1024)-1)
            {
                count = (8*1024-1);
            }
            wiz.m_JalreRo.m_AOutCalData.zero[wiz.m_nCM][wiz.m_nOutput] = (UInt16)count;
            wiz.m_JalreRo.SetAOThrottle((byte)wiz.m_nAONum, (UInt16)count);
            textCounts.Text = count.ToString();                     // show data
        }

        private void OnSetFocus(object sender, System.EventArgs e)
        {
            if(m_LastFocusControl != sender)                        // not last control
            {
                m_LastFocusControl = sender;                        // store what got focus
                AOCalWizard wiz = (AOCalWizard) Wizard;

                bool gotinput = Input.GetNumericInput((float)0, (float)((8*1024)-1),0, (Control)sender,wiz.m_JalreRo);

                if(gotinput)                                        // got valid input
                {
                    wiz.m_JalreRo.m_AOutCalData.zero[wiz.m_nCM][wiz.m_nOutput] = UInt16.Parse(((Control)sender).Text);
                    wiz.m_JalreRo.SetAOThrottle((byte)wiz.m_nAONum, UInt16.Parse(((Control)sender).Text));
                    UpdateNavButtons();
                }
                HideMe.Focus();
            }
        }

        private void HideMe_Focus(object sender, System.EventArgs e)
        {
            m_LastFocusControl = null;                              // clear last focus
        }

        /// <summary>  Raised when the panel is displayed </summary>
        void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
        {
            AOCalWizard wiz = (AOCalWizard) Wizard;

            // initialize data
            textCounts.Text = wiz.m_ZeroCounts.ToString();

            lblInstructions1.Text = "1. " + String.Format(Lang.GetString("AO_CAL_TEXT1"), wiz.m_strTBString, wiz.m_strSignal);
            lblInstructions2.Text = "2. " + Lang.GetString("AO_CAL_TEXT2");
            lblInstructions3.Text = "3. " + Lang.GetString("AO_CAL_TEXT3");

            UpdateNavButtons();
        }

        protected override void OnNext()
        {
            SaveData();                                     // save data
            base.OnNext();
        }
       
        void SaveData()
        {                 
            AOCalWizard wiz = (AOCalWizard) Wizard;

            // send the low calibration point over to the processor
            wiz.m_TickLoop.SendAOCalDataEvent.Reset();
            wiz.m_TickLoop.SendAOCalData = true;
            bool sent = wiz.m_TickLoop.SendAOCalDataEvent.WaitOne(5000,false);

            if (!sent || !wiz.m_JalreRo.m_CalData.success)
            {
                wiz.m_bCalError = true;     // check for error
            }

            // drive the output with its span counts for the high step
            wiz.m_SpanCounts = wiz.m_JalreRo.m_AOutCalData.span[wiz.m_nCM][wiz.m_nOutput];
            wiz.m_JalreRo.SetAOThrottle((byte)wiz.m_nAONum, (UInt16)wiz.m_SpanCounts);
        }

        private void UpdateNavButtons()
        {
            if(textCounts.Text.Length > 0)
            {
                NextStep = "AOCalWiz_High";
            }
            else
            {
                NextStep = "";
            }
            PreviousStep = "AOCalWiz_Select";
        }


        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            HideMe = new System.Windows.Forms.Button();
            btnDown = new System.Windows.Forms.Button();
            btnUp = new System.Windows.Forms.Button();
            textCounts = new System.Windows.Forms.TextBox();
            lblOutput = new System.Windows.Forms.Label();
            lblInstructions3 = new System.Windows.Forms.Label();
            lblInstructions2 = new System.Windows.Forms.Label();
            lblInstructions1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // HideMe
            // 
            HideMe.Location = new System.Drawing.Point(4, 213);
            HideMe.Name = "HideMe";
            HideMe.Size = new System.Drawing.Size(0, 0);
            HideMe.TabIndex = 26;
            HideMe.Text = "HideMe";
            HideMe.GotFocus += new System.EventHandler(HideMe_Focus);
            // 
            // btnDown
            // 
            btnDown.Location = new System.Drawing.Point(309, 172);
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(83, 38);
            btnDown.TabIndex = 25;
            btnDown.Text = "Down";
            btnDown.Click += new System.EventHandler(OnDown);
            // 
            // btnUp
            // 
            btnUp.Location = new System.Drawing.Point(220, 172);
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(83, 38);
            btnUp.TabIndex = 24;
            btnUp.Text = "Up";
            btnUp.Click += new System.EventHandler(OnUp);
            // 
            // textCounts
            // 
            textCounts.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            textCounts.Location = new System.Drawing.Point(144, 176);
            textCounts.Name = "textCounts";
            textCounts.Size = new System.Drawing.Size(60, 29);
            textCounts.TabIndex = 23;
            textCounts.TabStop = false;
            textCounts.GotFocus += new System.EventHandler(OnSetFocus);
            // 
            // lblOutput
            // 
            lblOutput.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            lblOutput.Location = new System.Drawing.Point(72, 180);
            lblOutput.Name = "lblOutput";
            lblOutput.Size = new System.Drawing.Size(63, 20);
            lblOutput.Text = "Output:";
            lblOutput.TextAlign = ContentAlignment.TopRight;
            // 
            // lblInstructions3
            // 
            lblInstructions3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            lblInstructions3.Location = new System.Drawing.Point(25, 87);
            lblInstructions3.Name = "lblInstructions3";
            lblInstructions3.Size = new System.Drawing.Size(423, 20);
            lblInstructions3.Text = "3.  ";
            // 
            // lblInstructions2
            // 
            lblInstructions2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            lblInstructions2.Location = new System.Drawing.Point(25, 67);
            lblInstructions2.Name = "lblInstructions2";
            lblInstructions2.Size = new System.Drawing.Size(423, 20);
            lblInstructions2.Text = "2.  ";
            // 
            // lblInstructions1
            // 
            lblInstructions1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            lblInstructions1.Location = new System.Drawing.Point(25, 47);
            lblInstructions1.Name = "lblInstructions1";
            lblInstructions1.Size = new System.Drawing.Size(423, 20);
            lblInstructions1.Text = "1.  ";
            // 
            // AOCalWiz_Low
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(HideMe);
            this.Controls.Add(btnDown);
            this.Controls.Add(btnUp);
            this.Controls.Add(textCounts);
            this.Controls.Add(lblOutput);
            this.Controls.Add(lblInstructions3);
            this.Controls.Add(lblInstructions2);
            this.Controls.Add(lblInstructions1);
            Name = "AOCalWiz_Low";
            NextStep = "AOCalWiz_High";
            NumLinesToDraw = 0;
            PreviousStep = "AOCalWiz_Select";
            Size = new System.Drawing.Size(425, 244);
            StepDescription = "Follow the instructions to set the low calibration point.";
            StepTitle = "Low Calibration Value";
            ShowStep += new WizardBase.ShowStepEventHandler(OnShowStep);
            ResumeLayout(false);
        }
    }
}
