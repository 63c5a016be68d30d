/*
 * Lets the user pick which of four analog inputs to calibrate, setting the forward target to
 * AICalWiz_Zero only while at least one box is checked. On Next, SaveData copies the selection
 * into the wizard's m_bAI flags and builds a summary of the chosen input numbers. It then marks
 * the calibration as analog-input type and calls SendAICalStat before the base class advances.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
    public class AICalWiz_AISelect : WizardBase.BaseInteriorStep
    {
        /// <summary>
        /// Checkboxes in input order; list position i maps to m_bAI[i] and to input number i + 9.
        /// </summary>
        Collection<CheckBox> chkAI = new Collection<CheckBox>();
        private IContainer components;
        private Button btnSelectAll;
        private CheckBox chkAI4;
        private CheckBox chkAI3;
        private CheckBox chkAI2;
        private CheckBox chkAI1;
        private Label lblAnalogInputs;
        private Controls.EtchedLine etchedLine1;

        public AICalWiz_AISelect()
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            // Filled after InitializeComponent, which creates the checkboxes; adding them earlier
            // would store nulls.
            chkAI.Add(this.chkAI1);
            chkAI.Add(this.chkAI2);
            chkAI.Add(this.chkAI3);
            chkAI.Add(this.chkAI4);
        }

        public AICalWiz_AISelect(string title, string desc)
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            this.StepTitle = title;
            this.StepDescription = desc;
            chkAI.Add(this.chkAI1);
            chkAI.Add(this.chkAI2);
            chkAI.Add(this.chkAI3);
            chkAI.Add(this.chkAI4);
        }

        private void UpdateNavButtons()
        {
            // Enable/Disable the Next Button
            int nCount = 0;
            for (int i = 0; i < chkAI.Count; i++)
            {
                if (chkAI[i].Checked)
                {
                    nCount++;
                }
            }
            // With nothing checked the forward target is cleared.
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
            for (i = 0; i < chkAI.Count; i++)
            {
                ((AICalWizard)Wizard).m_bAI[i] = chkAI[i].Checked;
            }
            // str holds the summary that ends up in m_strCMInputs[0]; entries 1 to 3 are cleared.
            string str = "";
            string str2 = "";
            for (i = 0; i < chkAI.Count; i++)
            {
                if (chkAI[i].Checked)
                {
                    if (str2 == "")
                    {
                        // The first checked input starts the string with the m_CfgCalCM value and
                        // later ones append. With m_CfgCalCM 2 and boxes 1 and 3 checked it
                        // becomes "CM2: 9", then "CM2: 9, 11"; nothing checked leaves it empty.
                        str2 = string.Format("CM{0:D}: {1:D}", ((AICalWizard)Wizard).m_CfgCalCM, i + 9);
                    }
                    else
                    {
                        str2 = string.Format("{0:S}, {1:D}", str, i + 9);
                    }
                    str = str2;
                }
            }
            ((AICalWizard)Wizard).m_strCMInputs[0] = str;
            ((AICalWizard)Wizard).m_strCMInputs[1] = "";
            ((AICalWizard)Wizard).m_strCMInputs[2] = "";
            ((AICalWizard)Wizard).m_strCMInputs[3] = "";
            ((AICalWizard)Wizard).m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.ANALOG_INPUT;
            ((AICalWizard)Wizard).SendAICalStat();
        }

        protected override void OnNext()
        {
            SaveData();
            base.OnNext();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkAI.Count; i++)
            {
                chkAI[i].Checked = true;
            }
            // Setting Checked in code does not raise Click, which is the only event the boxes are
            // wired to, so the buttons are refreshed here directly.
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

        /// <summary>
        /// NextStep and PreviousStep set here are only defaults; UpdateNavButtons overwrites both
        /// each time the step is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.chkAI4 = new System.Windows.Forms.CheckBox();
            this.chkAI3 = new System.Windows.Forms.CheckBox();
            this.chkAI2 = new System.Windows.Forms.CheckBox();
            this.chkAI1 = new System.Windows.Forms.CheckBox();
            this.lblAnalogInputs = new System.Windows.Forms.Label();
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
            this.SuspendLayout();
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(104, 109);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(118, 45);
            this.btnSelectAll.TabIndex = 22;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // chkAI4
            // 
            this.chkAI4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkAI4.Location = new System.Drawing.Point(262, 54);
            this.chkAI4.Name = "chkAI4";
            this.chkAI4.Size = new System.Drawing.Size(49, 30);
            this.chkAI4.TabIndex = 21;
            this.chkAI4.Text = "4";
            this.chkAI4.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkAI3
            // 
            this.chkAI3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkAI3.Location = new System.Drawing.Point(188, 54);
            this.chkAI3.Name = "chkAI3";
            this.chkAI3.Size = new System.Drawing.Size(49, 30);
            this.chkAI3.TabIndex = 20;
            this.chkAI3.Text = "3";
            this.chkAI3.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkAI2
            // 
            this.chkAI2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkAI2.Location = new System.Drawing.Point(114, 54);
            this.chkAI2.Name = "chkAI2";
            this.chkAI2.Size = new System.Drawing.Size(49, 30);
            this.chkAI2.TabIndex = 19;
            this.chkAI2.Text = "2";
            this.chkAI2.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkAI1
            // 
            this.chkAI1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.chkAI1.Location = new System.Drawing.Point(40, 54);
            this.chkAI1.Name = "chkAI1";
            this.chkAI1.Size = new System.Drawing.Size(49, 30);
            this.chkAI1.TabIndex = 18;
            this.chkAI1.Text = "1";
            this.chkAI1.Click += new System.EventHandler(this.OnCheck);
            // 
            // lblAnalogInputs
            // 
            this.lblAnalogInputs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAnalogInputs.Location = new System.Drawing.Point(24, 30);
            this.lblAnalogInputs.Name = "lblAnalogInputs";
            this.lblAnalogInputs.Size = new System.Drawing.Size(105, 20);
            this.lblAnalogInputs.Text = "Analog Inputs";
            // 
            // etchedLine1
            // 
            this.etchedLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.etchedLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.etchedLine1.Location = new System.Drawing.Point(113, 40);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(196, 2);
            this.etchedLine1.TabIndex = 24;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // AICalWiz_AISelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.chkAI4);
            this.Controls.Add(this.chkAI3);
            this.Controls.Add(this.chkAI2);
            this.Controls.Add(this.chkAI1);
            this.Controls.Add(this.lblAnalogInputs);
            this.Name = "AICalWiz_AISelect";
            this.NextStep = "AICalWiz_Finish";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "AICalWiz_Intro";
            this.Size = new System.Drawing.Size(327, 166);
            this.StepDescription = "Select the Analog Inputs you wish to calibrate.";
            this.StepTitle = "Analog Inputs";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
    }
}
