/*
 * Runs a 30-second countdown each time the step is shown, ticking once a second to refresh a
 * localized message and keep the forward target empty until the count reaches zero, then pointing
 * it at AICalWiz_Span. On Next, SaveData sets a reference temperature where the sensor type needs
 * one, then hands the data to the wizard's tick loop, blocking up to five seconds before the base
 * class advances.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
    public class AICalWiz_ZeroWait : WizardBase.BaseInteriorStep
    {
        private IContainer components;
        private Label lblWait;
        private System.Windows.Forms.Timer WaitTimer;
        /// <summary>
        /// Seconds left in the countdown; OnShowStep sets it to 30 and OnWaitTimer decrements it.
        /// </summary>
        private int m_nTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //
        // Initialization
        //
        private void InitializeComponent()
        {
            this.lblWait = new System.Windows.Forms.Label();
            this.components = new System.ComponentModel.Container();
            this.WaitTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            // 
            // lblWait
            // 
            this.lblWait.Location = new System.Drawing.Point(51, 46);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(371, 20);
            this.lblWait.Text = "Please Wait...";
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // WaitTimer
            // 
            this.WaitTimer.Interval = 1000;
            this.WaitTimer.Tick += new System.EventHandler(this.OnWaitTimer);
            // 
            // AICalWiz_ZeroWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblWait);
            this.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.Name = "AICalWiz_ZeroWait";
            this.NumLinesToDraw = 0;
            this.StepDescription = "Please wait while a precise input reading is obtained.";
            this.StepTitle = "Low Calibration Value";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);
        }

        //
        // Constructors
        //
        public AICalWiz_ZeroWait()
        {
            InitializeComponent();
            Lang.LoadStrings(this);
        }

        public AICalWiz_ZeroWait(string title, string desc)
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            this.StepTitle = title;
            this.StepDescription = desc;
        }

        //
        // Methods
        //
        private void UpdateMessage()
        {
            if (m_nTime > 0)
            {
                try
                {
                    // PLEASE_WAIT takes the remaining seconds as {0}; if the lookup or formatting
                    // throws, the fixed English text is shown instead.
                    lblWait.Text = string.Format(Lang.GetString("PLEASE_WAIT"), m_nTime);
                }
                catch
                {
                    lblWait.Text = "Please Wait...";
                }
            }
            else
            {
                try
                {
                    lblWait.Text = Lang.GetString("FINISHED_READING");
                }
                catch
                {
                    lblWait.Text = "Finished Reading...";
                }
            }
        }

        private void UpdateNavButtons()
        {
            if (m_nTime > 0)
            {
                NextStep = "";
            }
            else
            {
                NextStep = "AICalWiz_Span";
            }

            PreviousStep = "AICalWiz_Zero";
        }

        //
        // Event Handlers
        //
        private void OnWaitTimer(object sender, System.EventArgs e)
        {
            try
            {
                m_nTime--;
                // The timer stops at exactly zero so the count never goes negative, yet this last
                // tick still shows the finished text and sets the forward target.
                if (m_nTime == 0)
                {
                    WaitTimer.Enabled = false;
                }
                UpdateMessage();
                UpdateNavButtons();
            }
            catch
            {
                // Any failure stops the countdown, leaving the message and forward target as the
                // previous tick left them.
                WaitTimer.Enabled = false;
            }
        }

        private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
        {
            m_nTime = 30;
            UpdateMessage();
            UpdateNavButtons();

            WaitTimer.Enabled = true;
        }

        // Save the calibration data
        private void SaveData()
        {
            // Only thermocouple, analog-input and RTD types send anything; for any other type just
            // the index is changed.
            AICalWizard wiz = (AICalWizard)Wizard;

            // Update the jalrero calibration index
            wiz.m_JalreRo.m_CalData.index = 2;

            // Send the calibration data for the input type
            if (wiz.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
            {
                wiz.m_JalreRo.m_CalData.temp = wiz.m_fZeroPoint;
                // Resetting before raising SendAICalData makes the wait below end only on a signal
                // after this request or after 5000 ms; the WaitOne result is ignored, so a timeout
                // still moves on.
                wiz.m_TickLoop.SendAICalDataEvent.Reset();
                wiz.m_TickLoop.SendAICalData = true;
                wiz.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false);
            }
            else if (wiz.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
            {
                wiz.m_TickLoop.SendAICalDataEvent.Reset();
                wiz.m_TickLoop.SendAICalData = true;
                wiz.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false);
            }
            else if (wiz.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.RTD)
            {
                // RTD inputs use this fixed reference value instead of the wizard's zero point.
                wiz.m_JalreRo.m_CalData.temp = -100.626f;
                wiz.m_TickLoop.SendAICalDataEvent.Reset();
                wiz.m_TickLoop.SendAICalData = true;
                wiz.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false);
            }

        }

        protected override void OnNext()
        {
            // The send runs first so its blocking wait ends before the wizard changes step.
            SaveData();
            base.OnNext();
        }
    }
}
