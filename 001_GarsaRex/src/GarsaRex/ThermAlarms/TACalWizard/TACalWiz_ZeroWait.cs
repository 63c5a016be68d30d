/*
 * Runs a 30-second countdown each time the step is shown, keeping the forward target empty until
 * the count reaches zero and then pointing it at TACalWiz_Span. On Next the wizard sends the zero
 * calibration (SendZeroCal) to the therm alarm through the tick loop before the base class advances.
 * TACalWiz_SpanWait is the same step between TACalWiz_Span and TACalWiz_Finish.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.ThermAlarms.TACalWizard
{
    public class TACalWiz_ZeroWait : WizardBase.BaseInteriorStep
    {
        private IContainer components;
        private Label lblWait;
        private System.Windows.Forms.Timer WaitTimer;
        /// <summary>
        /// Seconds left in the countdown; OnShowStep sets it to 30 and OnWaitTimer decrements it.
        /// </summary>
        private int m_nTime;
        protected string m_strNext = "TACalWiz_Span";
        protected string m_strPrev = "TACalWiz_Zero";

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
            // TACalWiz_ZeroWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblWait);
            this.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.Name = "TACalWiz_ZeroWait";
            this.NextStep = "TACalWiz_Span";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "TACalWiz_Zero";
            this.StepDescription = "Please wait while a precise input reading is obtained.";
            this.StepTitle = "Zero Calibration";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);
        }

        //
        // Constructors
        //
        public TACalWiz_ZeroWait()
        {
            InitializeComponent();
        }

        public TACalWiz_ZeroWait(string title, string desc)
        {
            InitializeComponent();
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
                lblWait.Text = string.Format(Lang.GetString("PLEASE_WAIT"), m_nTime);
            }
            else
            {
                lblWait.Text = Lang.GetString("FINISHED_READING");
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
                NextStep = m_strNext;
            }

            PreviousStep = m_strPrev;
        }

        //
        // Event Handlers
        //
        private void OnWaitTimer(object sender, System.EventArgs e)
        {
            try
            {
                m_nTime--;
                if (m_nTime == 0)
                {
                    WaitTimer.Enabled = false;
                }
                UpdateMessage();
                UpdateNavButtons();
            }
            catch
            {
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

        protected override void OnNext()
        {
            // send the zero calibration point; blocks up to five seconds before the wizard moves on
            TACalWizard wiz = (TACalWizard)Wizard;
            SendCal(wiz);
            base.OnNext();
        }

        protected virtual void SendCal(TACalWizard wiz)
        {
            wiz.SendZeroCal();
        }
    }
}
