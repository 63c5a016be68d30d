namespace GarsaRex.Programming.ProgramWizard
{
    partial class PrgWiz_FinalVal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textChan4 = new System.Windows.Forms.TextBox();
            this.lblChan4 = new System.Windows.Forms.Label();
            this.textChan3 = new System.Windows.Forms.TextBox();
            this.lblChan3 = new System.Windows.Forms.Label();
            this.textChan2 = new System.Windows.Forms.TextBox();
            this.lblChan2 = new System.Windows.Forms.Label();
            this.textChan1 = new System.Windows.Forms.TextBox();
            this.lblChan1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textChan4
            // 
            this.textChan4.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textChan4.Location = new System.Drawing.Point(294, 176);
            this.textChan4.Name = "textChan4";
            this.textChan4.Size = new System.Drawing.Size(106, 35);
            this.textChan4.TabIndex = 17;
            this.textChan4.TabStop = false;
            this.textChan4.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan4
            // 
            this.lblChan4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblChan4.Location = new System.Drawing.Point(36, 183);
            this.lblChan4.Name = "lblChan4";
            this.lblChan4.Size = new System.Drawing.Size(252, 20);
            this.lblChan4.Text = "Starting Air Temp Value:";
            this.lblChan4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChan3
            // 
            this.textChan3.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textChan3.Location = new System.Drawing.Point(294, 134);
            this.textChan3.Name = "textChan3";
            this.textChan3.Size = new System.Drawing.Size(106, 35);
            this.textChan3.TabIndex = 16;
            this.textChan3.TabStop = false;
            this.textChan3.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan3
            // 
            this.lblChan3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblChan3.Location = new System.Drawing.Point(36, 142);
            this.lblChan3.Name = "lblChan3";
            this.lblChan3.Size = new System.Drawing.Size(252, 20);
            this.lblChan3.Text = "Starting Air Temp Value:";
            this.lblChan3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChan2
            // 
            this.textChan2.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textChan2.Location = new System.Drawing.Point(294, 92);
            this.textChan2.Name = "textChan2";
            this.textChan2.Size = new System.Drawing.Size(106, 35);
            this.textChan2.TabIndex = 15;
            this.textChan2.TabStop = false;
            this.textChan2.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan2
            // 
            this.lblChan2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblChan2.Location = new System.Drawing.Point(36, 100);
            this.lblChan2.Name = "lblChan2";
            this.lblChan2.Size = new System.Drawing.Size(252, 20);
            this.lblChan2.Text = "Starting Air Temp Value:";
            this.lblChan2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChan1
            // 
            this.textChan1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textChan1.Location = new System.Drawing.Point(294, 50);
            this.textChan1.Name = "textChan1";
            this.textChan1.Size = new System.Drawing.Size(106, 35);
            this.textChan1.TabIndex = 14;
            this.textChan1.TabStop = false;
            this.textChan1.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan1
            // 
            this.lblChan1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblChan1.Location = new System.Drawing.Point(36, 58);
            this.lblChan1.Name = "lblChan1";
            this.lblChan1.Size = new System.Drawing.Size(252, 20);
            this.lblChan1.Text = "Starting Air Temp Value:";
            this.lblChan1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PrgWiz_FinalVal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.textChan4);
            this.Controls.Add(this.lblChan4);
            this.Controls.Add(this.textChan3);
            this.Controls.Add(this.lblChan3);
            this.Controls.Add(this.textChan2);
            this.Controls.Add(this.lblChan2);
            this.Controls.Add(this.textChan1);
            this.Controls.Add(this.lblChan1);
            this.Name = "PrgWiz_FinalVal";
            this.NextStep = "PrgWiz_Time";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_InitVal";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Enter the values for where the chamber should be at the conclusion of the interval.";
            this.StepTitle = "Interval Ending Values";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textChan4;
        private System.Windows.Forms.Label lblChan4;
        private System.Windows.Forms.TextBox textChan3;
        private System.Windows.Forms.Label lblChan3;
        private System.Windows.Forms.TextBox textChan2;
        private System.Windows.Forms.Label lblChan2;
        private System.Windows.Forms.TextBox textChan1;
        private System.Windows.Forms.Label lblChan1;
    }
}
