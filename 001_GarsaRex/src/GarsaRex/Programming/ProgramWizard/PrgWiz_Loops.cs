/*
 * Asks whether the interval being edited loops back to an earlier interval. On Yes the target
 * interval (1 to this interval's number) and the number of loops are entered with the numeric
 * panel; on No the interval simply goes on to the next one. Leaving by Back or Next writes the
 * choice into the current interval's m_nNextInterval and m_nNumOfLoops. Next leads to
 * PrgWiz_AddInterval; Back returns to the auxiliaries step, or to the refrigeration step when no
 * auxiliary output is set up.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.UserInput;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Loops.
	/// </summary>
	public class PrgWiz_Loops : WizardBase.BaseInteriorStep
	{
		#region Local Data

		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblLoop;
		private System.Windows.Forms.Label lblNextInterval;
		private System.Windows.Forms.Label lblNumLoops;
		private System.Windows.Forms.TextBox textNextInterval;
		private System.Windows.Forms.TextBox textNumLoops;
		private System.Windows.Forms.Button HideMe;
		private object m_LastFocusControl;
		
		#endregion
		#region Autocode

		private System.ComponentModel.IContainer components = null;

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioNo = new System.Windows.Forms.RadioButton();
			this.radioYes = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblLoop = new System.Windows.Forms.Label();
			this.lblNextInterval = new System.Windows.Forms.Label();
			this.lblNumLoops = new System.Windows.Forms.Label();
			this.textNextInterval = new System.Windows.Forms.TextBox();
			this.textNumLoops = new System.Windows.Forms.TextBox();
			this.HideMe = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioNo
			// 
			this.radioNo.Checked = true;
			this.radioNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioNo.Location = new System.Drawing.Point(76, 3);
			this.radioNo.Name = "radioNo";
			this.radioNo.Size = new System.Drawing.Size(60, 38);
			this.radioNo.TabIndex = 1;
			this.radioNo.TabStop = false;
			this.radioNo.Text = "No";
			this.radioNo.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioYes
			// 
			this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioYes.Location = new System.Drawing.Point(3, 3);
			this.radioYes.Name = "radioYes";
			this.radioYes.Size = new System.Drawing.Size(60, 38);
			this.radioYes.TabIndex = 0;
			this.radioYes.Text = "Yes";
			this.radioYes.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioNo);
			this.panel1.Controls.Add(this.radioYes);
			this.panel1.Location = new System.Drawing.Point(179, 44);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(133, 54);
			// 
			// lblLoop
			// 
			this.lblLoop.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblLoop.Location = new System.Drawing.Point(84, 20);
			this.lblLoop.Name = "lblLoop";
			this.lblLoop.Size = new System.Drawing.Size(322, 20);
			this.lblLoop.Text = "Loop Back to an Earlier Interval?";
			this.lblLoop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblNextInterval
			// 
			this.lblNextInterval.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblNextInterval.Location = new System.Drawing.Point(84, 121);
			this.lblNextInterval.Name = "lblNextInterval";
			this.lblNextInterval.Size = new System.Drawing.Size(160, 20);
			this.lblNextInterval.Text = "Next Interval:";
			this.lblNextInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textNextInterval
			// 
			this.textNextInterval.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textNextInterval.Location = new System.Drawing.Point(252, 118);
			this.textNextInterval.Name = "textNextInterval";
			this.textNextInterval.Size = new System.Drawing.Size(60, 26);
			this.textNextInterval.TabIndex = 2;
			this.textNextInterval.TabStop = false;
			this.textNextInterval.GotFocus += new System.EventHandler(this.GotFocus_Value);
			// 
			// lblNumLoops
			// 
			this.lblNumLoops.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblNumLoops.Location = new System.Drawing.Point(84, 161);
			this.lblNumLoops.Name = "lblNumLoops";
			this.lblNumLoops.Size = new System.Drawing.Size(160, 20);
			this.lblNumLoops.Text = "Num Loops:";
			this.lblNumLoops.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textNumLoops
			// 
			this.textNumLoops.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textNumLoops.Location = new System.Drawing.Point(252, 158);
			this.textNumLoops.Name = "textNumLoops";
			this.textNumLoops.Size = new System.Drawing.Size(60, 26);
			this.textNumLoops.TabIndex = 3;
			this.textNumLoops.TabStop = false;
			this.textNumLoops.GotFocus += new System.EventHandler(this.GotFocus_Value);
			// 
			// HideMe
			// 
			this.HideMe.Location = new System.Drawing.Point(4, 213);
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size(0, 0);
			this.HideMe.TabIndex = 4;
			this.HideMe.Text = "HideMe";
			this.HideMe.GotFocus += new System.EventHandler(this.HideMe_Focus);
			// 
			// PrgWiz_Loops
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.HideMe);
			this.Controls.Add(this.textNumLoops);
			this.Controls.Add(this.lblNumLoops);
			this.Controls.Add(this.textNextInterval);
			this.Controls.Add(this.lblNextInterval);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblLoop);
			this.Name = "PrgWiz_Loops";
			this.Size = new System.Drawing.Size(490, 249);
			this.NextStep = "PrgWiz_AddInterval";
			this.PreviousStep = "PrgWiz_Auxiliaries";
			this.StepDescription = "Specify whether this interval loops back to an earlier interval.";
			this.StepTitle = "Loops";
			this.NumLinesToDraw = 0;
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		
		public PrgWiz_Loops()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);
		}

		public PrgWiz_Loops(string title, string desc)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			ProgramWizard wizard = (ProgramWizard)Wizard;
			Interval interval = wizard.m_Profile.CurrentInterval;

			// A target other than the next interval is a loop.
			radioYes.Checked = (interval.m_nNextInterval != interval.m_nIndex + 1);
			radioNo.Checked = !radioYes.Checked;
			if (radioYes.Checked)
			{
				textNextInterval.Text = interval.m_nNextInterval.ToString();
				textNumLoops.Text = interval.m_nNumOfLoops.ToString();
			}
			else
			{
				textNextInterval.Text = interval.m_nIndex.ToString();
				textNumLoops.Text = "1";
			}
			UpdateControls();
		}

		private void UpdateControls()
		{
			lblNextInterval.Enabled = radioYes.Checked;
			textNextInterval.Enabled = radioYes.Checked;
			lblNumLoops.Enabled = radioYes.Checked;
			textNumLoops.Enabled = radioYes.Checked;
		}

		private void SaveData()
		{
			ProgramWizard wizard = (ProgramWizard)Wizard;
			Interval interval = wizard.m_Profile.CurrentInterval;

			if (radioYes.Checked)
			{
				interval.m_nNextInterval = int.Parse(textNextInterval.Text);
				interval.m_nNumOfLoops = int.Parse(textNumLoops.Text);
			}
			else
			{
				interval.m_nNextInterval = interval.m_nIndex + 1;
				interval.m_nNumOfLoops = 0;
			}
		}

		protected override void OnBack()
		{
			ProgramWizard wizard = (ProgramWizard)Wizard;
			SaveData();

			// Back to the auxiliaries, which the refrigeration step skips when none is set up
			PreviousStep = "PrgWiz_Refrig";
			for (int nAux = 0; nAux < 16; nAux++)
			{
				if (wizard.m_JalreRo.m_AuxConfig[nAux].enabled)
				{
					PreviousStep = "PrgWiz_Auxiliaries";
					break;
				}
			}

			base.OnBack ();
		}

		protected override void OnNext()
		{
			SaveData();

			NextStep = "PrgWiz_AddInterval";

			base.OnNext ();
		}

		private void OnClick_Radio(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		private void GotFocus_Value(object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				ProgramWizard wizard = (ProgramWizard)Wizard;

				// The target is this interval or an earlier one; at least one loop.
				if (sender == textNextInterval)
					Input.GetNumericInput(1, wizard.m_Profile.CurrentInterval.m_nIndex, 0, (Control)sender, wizard.m_JalreRo);
				else
					Input.GetNumericInput(1, 9999, 0, (Control)sender, wizard.m_JalreRo);

				HideMe.Focus();
			}
		}

		private void HideMe_Focus(object sender, System.EventArgs e)
		{
			m_LastFocusControl = null;
		}
	}

}
