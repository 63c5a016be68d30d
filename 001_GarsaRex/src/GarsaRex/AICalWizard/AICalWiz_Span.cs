/*
 * Runs the high-calibration step of the analog input wizard, the counterpart of AICalWiz_Zero.
 * When the step is shown, OnShowStep fills the instructions for the current calibration type and
 * lists the selected inputs from the parent. For thermocouples, focusing the value box opens a
 * numeric prompt, and Next stays off until a value is entered. OnNext stores the entered value as
 * the parent's span point before moving on to the wait step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.Controls;

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// Summary description for AICalWiz_Span.
	/// </summary>
	public class AICalWiz_Span : WizardBase.BaseInteriorStep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblSelectedInputs;
		private System.Windows.Forms.Label lblCM0Inputs;
		private System.Windows.Forms.Label lblInstructions1;
		private System.Windows.Forms.Label lblInstructions2;
		private System.Windows.Forms.Label lblInstructions3;
		private System.Windows.Forms.Label lblInstructions4;
		private System.Windows.Forms.Label lblSimValue;
		private System.Windows.Forms.Label lblCM2Inputs;
		private System.Windows.Forms.Label lblCM1Inputs;
		private System.Windows.Forms.Label lblCM3Inputs;
		private GarsaRex.Controls.NumericTextBox textValue;
		private System.Windows.Forms.Button HideMe;
		/// <summary>
		/// Holds the control that last opened the numeric prompt until HideMe_OnFocus clears it.
		/// </summary>
		private System.Object m_LastFocusControl;


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSelectedInputs = new System.Windows.Forms.Label();
			this.lblCM0Inputs = new System.Windows.Forms.Label();
			this.lblInstructions1 = new System.Windows.Forms.Label();
			this.lblInstructions2 = new System.Windows.Forms.Label();
			this.lblInstructions3 = new System.Windows.Forms.Label();
			this.lblInstructions4 = new System.Windows.Forms.Label();
			this.lblSimValue = new System.Windows.Forms.Label();
			this.lblCM2Inputs = new System.Windows.Forms.Label();
			this.lblCM1Inputs = new System.Windows.Forms.Label();
			this.lblCM3Inputs = new System.Windows.Forms.Label();
			this.textValue = new GarsaRex.Controls.NumericTextBox();
			this.HideMe = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSelectedInputs
			// 
			this.lblSelectedInputs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblSelectedInputs.Location = new System.Drawing.Point(7, 13);
			this.lblSelectedInputs.Name = "lblSelectedInputs";
			this.lblSelectedInputs.Size = new System.Drawing.Size(146, 20);
			this.lblSelectedInputs.Text = "Selected Inputs:";
			this.lblSelectedInputs.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCM0Inputs
			// 
			this.lblCM0Inputs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblCM0Inputs.Location = new System.Drawing.Point(159, 13);
			this.lblCM0Inputs.Name = "lblCM0Inputs";
			this.lblCM0Inputs.Size = new System.Drawing.Size(268, 20);
			this.lblCM0Inputs.Text = "CM0:1,2,3,4,5,6,7,8";
			// 
			// lblInstructions1
			// 
			this.lblInstructions1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblInstructions1.Location = new System.Drawing.Point(24, 93);
			this.lblInstructions1.Name = "lblInstructions1";
			this.lblInstructions1.Size = new System.Drawing.Size(450, 20);
			this.lblInstructions1.Text = "1. Connect";
			// 
			// lblInstructions2
			// 
			this.lblInstructions2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblInstructions2.Location = new System.Drawing.Point(24, 113);
			this.lblInstructions2.Name = "lblInstructions2";
			this.lblInstructions2.Size = new System.Drawing.Size(450, 20);
			this.lblInstructions2.Text = "2. Adjust";
			// 
			// lblInstructions3
			// 
			this.lblInstructions3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblInstructions3.Location = new System.Drawing.Point(24, 133);
			this.lblInstructions3.Name = "lblInstructions3";
			this.lblInstructions3.Size = new System.Drawing.Size(450, 20);
			this.lblInstructions3.Text = "3. Enter";
			// 
			// lblInstructions4
			// 
			this.lblInstructions4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblInstructions4.Location = new System.Drawing.Point(24, 153);
			this.lblInstructions4.Name = "lblInstructions4";
			this.lblInstructions4.Size = new System.Drawing.Size(450, 20);
			this.lblInstructions4.Text = "4. Hit Next...";
			// 
			// lblSimValue
			// 
			this.lblSimValue.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblSimValue.Location = new System.Drawing.Point(140, 205);
			this.lblSimValue.Name = "lblSimValue";
			this.lblSimValue.Size = new System.Drawing.Size(119, 20);
			this.lblSimValue.Text = "Simulator Value:";
			// 
			// lblCM2Inputs
			// 
			this.lblCM2Inputs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblCM2Inputs.Location = new System.Drawing.Point(159, 53);
			this.lblCM2Inputs.Name = "lblCM2Inputs";
			this.lblCM2Inputs.Size = new System.Drawing.Size(268, 20);
			this.lblCM2Inputs.Text = "CM2:1,2,3,4,5,6,7,8";
			// 
			// lblCM1Inputs
			// 
			this.lblCM1Inputs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblCM1Inputs.Location = new System.Drawing.Point(159, 33);
			this.lblCM1Inputs.Name = "lblCM1Inputs";
			this.lblCM1Inputs.Size = new System.Drawing.Size(268, 20);
			this.lblCM1Inputs.Text = "CM1:1,2,3,4,5,6,7,8";
			// 
			// lblCM3Inputs
			// 
			this.lblCM3Inputs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblCM3Inputs.Location = new System.Drawing.Point(159, 73);
			this.lblCM3Inputs.Name = "lblCM3Inputs";
			this.lblCM3Inputs.Size = new System.Drawing.Size(268, 20);
			this.lblCM3Inputs.Text = "CM3:1,2,3,4,5,6,7,8";
			// 
			// textValue
			// 
			this.textValue.AllowSpace = false;
			this.textValue.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textValue.Location = new System.Drawing.Point(255, 203);
			this.textValue.Name = "textValue";
			this.textValue.Size = new System.Drawing.Size(59, 23);
			this.textValue.TabIndex = 31;
			this.textValue.TabStop = false;
			this.textValue.GotFocus += new System.EventHandler(this.OnSetFocus);
			// 
			// HideMe
			// 
			this.HideMe.Location = new System.Drawing.Point(7, 199);
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size(0, 0);
			this.HideMe.TabIndex = 53;
			this.HideMe.Text = "HideMe";
			this.HideMe.GotFocus += new System.EventHandler(this.HideMe_OnFocus);
			// 
			// AICalWiz_Span
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.HideMe);
			this.Controls.Add(this.textValue);
			this.Controls.Add(this.lblCM3Inputs);
			this.Controls.Add(this.lblCM1Inputs);
			this.Controls.Add(this.lblCM2Inputs);
			this.Controls.Add(this.lblSimValue);
			this.Controls.Add(this.lblInstructions4);
			this.Controls.Add(this.lblInstructions3);
			this.Controls.Add(this.lblInstructions2);
			this.Controls.Add(this.lblInstructions1);
			this.Controls.Add(this.lblSelectedInputs);
			this.Controls.Add(this.lblCM0Inputs);
			this.Name = "AICalWiz_Span";
			this.NextStep = "AICalWiz_SpanWait";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_ZeroWait";
			this.Size = new System.Drawing.Size(477, 233);
			this.StepDescription = "Follow the instructions to set the high calibration point.";
			this.StepTitle = "High Calibration Value";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion

		public AICalWiz_Span()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
	
			// Localize controls based on label ID
			Lang.LoadStrings( this );
		}

		public AICalWiz_Span( string title, string desc )
		{
			InitializeComponent();
			Lang.LoadStrings( this );
			this.StepTitle = title;
			this.StepDescription = desc;
		}

		private void OnSetFocus(System.Object sender, System.EventArgs e)
		{
			if( m_LastFocusControl != sender )
			{
				// update last focus
				m_LastFocusControl = sender;

				AICalWizard par = (AICalWizard)Wizard;

				if( Input.GetNumericInput( 40f, 400f, 1,
					(Control)sender, par.m_JalreRo) )
				{
					UpdateNavButtons();
				}

				// hide me to preserve numeric value
				HideMe.Focus();
			}
		}

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			AICalWizard parent = (AICalWizard)this.Wizard;

			// determine current CalType
			JalreRo.AI_CAL_TYPES type = parent.m_JalreRo.m_CalData.type;

			// same instructions as the low point, for the high calibration value
			if (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
			{
				lblInstructions1.Text = String.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT1"));
				lblInstructions2.Text = String.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT2"));
				lblInstructions3.Text = String.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT3"));
				lblInstructions4.Text = String.Format("4. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
			}
			else if (type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
			{
				lblInstructions1.Text = String.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT5"));
				lblInstructions2.Text = String.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT6"));
				lblInstructions3.Text = String.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
				lblInstructions4.Text = "";
			}
			else if (type == JalreRo.AI_CAL_TYPES.RTD)
			{
				lblInstructions1.Text = String.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT7"));
				lblInstructions2.Text = String.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT8"));
				lblInstructions3.Text = String.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
				lblInstructions4.Text = "";
			}

			// only T/C displays the sim value
			textValue.Visible = (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE);
			lblSimValue.Visible = (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE);

			// update inputs
			lblCM0Inputs.Text = parent.m_strCMInputs[0];
			lblCM1Inputs.Text = parent.m_strCMInputs[1];
			lblCM2Inputs.Text = parent.m_strCMInputs[2];
			lblCM3Inputs.Text = parent.m_strCMInputs[3];

			// update visibility of nav buttons
			UpdateNavButtons();
		}

		private void UpdateNavButtons()
		{
			AICalWizard parent = (AICalWizard)this.Wizard;

			this.PreviousStep = "AICalWiz_ZeroWait";

			// a thermocouple needs the simulator value before moving on
			if (parent.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE && textValue.Text.Length == 0)
				this.NextStep = "";
			else
				this.NextStep = "AICalWiz_SpanWait";
		}

		protected override void OnNext()
		{
			// save data
			SaveData();

			// finish nav
			base.OnNext();
		}

		private void SaveData()
		{
			AICalWizard parent = (AICalWizard)this.Wizard;

			try
			{
				// Only the thermocouple type uses the value; the others hide the box.
				parent.m_fSpanPoint = Lang.ParseFloat(textValue.Text);
			}
			catch
			{
				parent.m_fSpanPoint = 40;
			}
		}

		private void HideMe_OnFocus(object sender, System.EventArgs e)
		{
			m_LastFocusControl = null;
		}
	}
}
