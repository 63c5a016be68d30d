/*
 * Lets the user pick which of the eight thermocouple inputs of the chosen control module to
 * calibrate, setting the forward target to AICalWiz_Zero only while at least one box is checked. On
 * Next, SaveData copies the selection into the wizard's m_bTC flags and builds a summary of the
 * chosen input numbers. It then marks the calibration as thermocouple type and calls
 * SendTCCalStat before the base class advances.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
    public class AICalWiz_TCSelect : WizardBase.BaseInteriorStep
    {
        /// <summary>
        /// Checkboxes in input order; list position i maps to m_bTC[i] and to input number i + 1.
        /// </summary>
        Collection<CheckBox> chkTC = new Collection<CheckBox>();
        private IContainer components;
        private Button btnSelectAll;
        private CheckBox chkTC8;
        private CheckBox chkTC7;
        private CheckBox chkTC6;
        private CheckBox chkTC5;
        private CheckBox chkTC4;
        private CheckBox chkTC3;
        private CheckBox chkTC2;
        private CheckBox chkTC1;
        private Label lblThermocouples;
        private Controls.EtchedLine etchedLine1;

        public AICalWiz_TCSelect()
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            chkTC.Add(this.chkTC1);
            chkTC.Add(this.chkTC2);
            chkTC.Add(this.chkTC3);
            chkTC.Add(this.chkTC4);
            chkTC.Add(this.chkTC5);
            chkTC.Add(this.chkTC6);
            chkTC.Add(this.chkTC7);
            chkTC.Add(this.chkTC8);
        }

        public AICalWiz_TCSelect(string title, string desc)
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            this.StepTitle = title;
            this.StepDescription = desc;
            chkTC.Add(this.chkTC1);
            chkTC.Add(this.chkTC2);
            chkTC.Add(this.chkTC3);
            chkTC.Add(this.chkTC4);
            chkTC.Add(this.chkTC5);
            chkTC.Add(this.chkTC6);
            chkTC.Add(this.chkTC7);
            chkTC.Add(this.chkTC8);
        }

        private void UpdateNavButtons()
        {
            // Enable/Disable the Next Button
            int nCount = 0;
            for (int i = 0; i < chkTC.Count; i++)
            {
                if (chkTC[i].Checked)
                {
                    nCount++;
                }
            }
            if (nCount == 0)
            {
                NextStep = "";
            }
            else
            {
                NextStep = "AICalWiz_Zero";
            }

            PreviousStep = "AICalWiz_Select";
        }

        private void SaveData()
        {
            AICalWizard wiz = (AICalWizard)Wizard;
            wiz.m_JalreRo.m_CalData.index = 1;
            int i;
            for (i = 0; i < chkTC.Count; i++)
            {
                wiz.m_bTC[i] = chkTC[i].Checked;
            }
            // The summary, for example "CM1: 1, 4", goes to m_strCMInputs[0]; entries 1 to 3 are cleared.
            string str = "";
            for (i = 0; i < chkTC.Count; i++)
            {
                if (chkTC[i].Checked)
                {
                    if (str == "")
                    {
                        str = string.Format("CM{0:D}: {1:D}", wiz.m_CfgCalCM, i + 1);
                    }
                    else
                    {
                        str = string.Format("{0:S}, {1:D}", str, i + 1);
                    }
                }
            }
            wiz.m_strCMInputs[0] = str;
            wiz.m_strCMInputs[1] = "";
            wiz.m_strCMInputs[2] = "";
            wiz.m_strCMInputs[3] = "";
            wiz.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
            wiz.SendTCCalStat();
        }

        protected override void OnNext()
        {
            SaveData();
            base.OnNext();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkTC.Count; i++)
            {
                chkTC[i].Checked = true;
            }
            UpdateNavButtons();
        }

        private void OnCheck(object sender, EventArgs e)
        {
            UpdateNavButtons();
        }

        private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
        {
            UpdateNavButtons();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.chkTC8 = new System.Windows.Forms.CheckBox();
            this.chkTC7 = new System.Windows.Forms.CheckBox();
            this.chkTC6 = new System.Windows.Forms.CheckBox();
            this.chkTC5 = new System.Windows.Forms.CheckBox();
            this.chkTC4 = new System.Windows.Forms.CheckBox();
            this.chkTC3 = new System.Windows.Forms.CheckBox();
            this.chkTC2 = new System.Windows.Forms.CheckBox();
            this.chkTC1 = new System.Windows.Forms.CheckBox();
            this.lblThermocouples = new System.Windows.Forms.Label();
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
            this.SuspendLayout();
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(104, 128);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(118, 45);
            this.btnSelectAll.TabIndex = 26;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // chkTC8
            // 
            this.chkTC8.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC8.Location = new System.Drawing.Point(262, 88);
            this.chkTC8.Name = "chkTC8";
            this.chkTC8.Size = new System.Drawing.Size(49, 30);
            this.chkTC8.TabIndex = 25;
            this.chkTC8.Text = "8";
            this.chkTC8.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTC7
            // 
            this.chkTC7.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC7.Location = new System.Drawing.Point(188, 88);
            this.chkTC7.Name = "chkTC7";
            this.chkTC7.Size = new System.Drawing.Size(49, 30);
            this.chkTC7.TabIndex = 24;
            this.chkTC7.Text = "7";
            this.chkTC7.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTC6
            // 
            this.chkTC6.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC6.Location = new System.Drawing.Point(114, 88);
            this.chkTC6.Name = "chkTC6";
            this.chkTC6.Size = new System.Drawing.Size(49, 30);
            this.chkTC6.TabIndex = 23;
            this.chkTC6.Text = "6";
            this.chkTC6.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTC5
            // 
            this.chkTC5.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC5.Location = new System.Drawing.Point(40, 88);
            this.chkTC5.Name = "chkTC5";
            this.chkTC5.Size = new System.Drawing.Size(49, 30);
            this.chkTC5.TabIndex = 22;
            this.chkTC5.Text = "5";
            this.chkTC5.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTC4
            // 
            this.chkTC4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC4.Location = new System.Drawing.Point(262, 54);
            this.chkTC4.Name = "chkTC4";
            this.chkTC4.Size = new System.Drawing.Size(49, 30);
            this.chkTC4.TabIndex = 21;
            this.chkTC4.Text = "4";
            this.chkTC4.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTC3
            // 
            this.chkTC3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC3.Location = new System.Drawing.Point(188, 54);
            this.chkTC3.Name = "chkTC3";
            this.chkTC3.Size = new System.Drawing.Size(49, 30);
            this.chkTC3.TabIndex = 20;
            this.chkTC3.Text = "3";
            this.chkTC3.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTC2
            // 
            this.chkTC2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC2.Location = new System.Drawing.Point(114, 54);
            this.chkTC2.Name = "chkTC2";
            this.chkTC2.Size = new System.Drawing.Size(49, 30);
            this.chkTC2.TabIndex = 19;
            this.chkTC2.Text = "2";
            this.chkTC2.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTC1
            // 
            this.chkTC1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkTC1.Location = new System.Drawing.Point(40, 54);
            this.chkTC1.Name = "chkTC1";
            this.chkTC1.Size = new System.Drawing.Size(49, 30);
            this.chkTC1.TabIndex = 18;
            this.chkTC1.Text = "1";
            this.chkTC1.Click += new System.EventHandler(this.OnCheck);
            // 
            // lblThermocouples
            // 
            this.lblThermocouples.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblThermocouples.Location = new System.Drawing.Point(24, 30);
            this.lblThermocouples.Name = "lblThermocouples";
            this.lblThermocouples.Size = new System.Drawing.Size(105, 20);
            this.lblThermocouples.Text = "Thermocouples";
            // 
            // etchedLine1
            // 
            this.etchedLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.etchedLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.etchedLine1.Location = new System.Drawing.Point(113, 40);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(196, 2);
            this.etchedLine1.TabIndex = 27;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // AICalWiz_TCSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.chkTC8);
            this.Controls.Add(this.chkTC7);
            this.Controls.Add(this.chkTC6);
            this.Controls.Add(this.chkTC5);
            this.Controls.Add(this.chkTC4);
            this.Controls.Add(this.chkTC3);
            this.Controls.Add(this.chkTC2);
            this.Controls.Add(this.chkTC1);
            this.Controls.Add(this.lblThermocouples);
            this.Name = "AICalWiz_TCSelect";
            this.NextStep = "AICalWiz_Zero";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "AICalWiz_Select";
            this.Size = new System.Drawing.Size(327, 180);
            this.StepDescription = "Select the Thermocouples you wish to calibrate.";
            this.StepTitle = "Thermocouples";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
    }
}
