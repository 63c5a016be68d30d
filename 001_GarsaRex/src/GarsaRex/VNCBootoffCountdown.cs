/*
 * Shows a modal countdown that runs from the label's starting value down to zero, one second per
 * timer tick. Reaching zero or pressing Stop Immediately sets CountdownComplete to true on the
 * shared config and closes with OK. Cancel sets it to false and closes with Cancel, so the caller
 * can read either the dialog result or the flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex
{
    /// <summary>
    /// Countdown dialog before the VNC session is ended.
    /// </summary>
    public class VNCBootoffCountdown : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared config object; its CountdownComplete flag carries the outcome back to the caller.
        /// </summary>
        private JalreRo.Config m_pJalreRo;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label lblCountdown;
        private System.Windows.Forms.Timer CountdownTimer;
        private System.Windows.Forms.Button btnStopImm;
        private System.Windows.Forms.Button btnCancel;
        
        public VNCBootoffCountdown(JalreRo.Config Ram)
        {
            m_pJalreRo = Ram;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.lblCountdown = new System.Windows.Forms.Label();
            this.CountdownTimer = new System.Windows.Forms.Timer();
            this.btnStopImm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCountdown
            // 
            this.lblCountdown.Font = new System.Drawing.Font("Tahoma", 48.0F, System.Drawing.FontStyle.Regular);
            this.lblCountdown.Location = new System.Drawing.Point(44, 13);
            this.lblCountdown.Name = "lblCountdown";
            this.lblCountdown.Size = new System.Drawing.Size(122, 95);
            this.lblCountdown.Text = "10";
            this.lblCountdown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CountdownTimer
            // 
            this.CountdownTimer.Enabled = true;
            this.CountdownTimer.Interval = 1000;
            this.CountdownTimer.Tick += new System.EventHandler(this.CountdownTimer_Tick);
            // 
            // btnStopImm
            // 
            this.btnStopImm.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnStopImm.Location = new System.Drawing.Point(44, 101);
            this.btnStopImm.Name = "btnStopImm";
            this.btnStopImm.Size = new System.Drawing.Size(132, 40);
            this.btnStopImm.TabIndex = 1;
            this.btnStopImm.Text = "Stop Immediately";
            this.btnStopImm.Click += new System.EventHandler(this.btnStopImm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnCancel.Location = new System.Drawing.Point(44, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // VNCBootoffCountdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(216, 200);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStopImm);
            this.Controls.Add(this.lblCountdown);
            this.Location = new System.Drawing.Point(300, 150);
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "VNCBootoffCountdown";
            this.Text = "VNC Countdown";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Countdown Logic

        private void CountdownTimer_Tick(object sender, System.EventArgs e)
        {
            // The label text is the only store of remaining seconds: starting at "10" with a 1000
            // ms interval, the tenth tick shows "0" and ends the dialog.
            int sec = System.Convert.ToInt32(lblCountdown.Text);
            sec--;
            lblCountdown.Text = sec.ToString();

            if (sec == 0)			// timeout
            {
                // Disposing the timer stops further ticks before the form closes.
                CountdownTimer.Dispose();
                m_pJalreRo.CountdownComplete = true;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnStopNow_Click(object sender, System.EventArgs e)
        {
        }

        private void btnStopImm_Click(object sender, EventArgs e)
        {
            CountdownTimer.Dispose();
            m_pJalreRo.CountdownComplete = true;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            CountdownTimer.Dispose();
            // False tells the caller the countdown was abandoned.
            m_pJalreRo.CountdownComplete = false;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion


    }
}
