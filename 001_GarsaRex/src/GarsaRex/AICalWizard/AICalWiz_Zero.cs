/*
 * Runs the low-calibration step of the analog input wizard, reading and writing state on the
 * parent AICalWizard. When the step is shown, OnShowStep fills the instructions for the current
 * calibration type, lists the selected inputs from the parent, and calls UpdateNavButtons to pick
 * the previous and next steps. For thermocouples, focusing the value box opens a numeric prompt,
 * after which focus moves to the hidden HideMe button so the same box can prompt again later.
 * OnNext stores the entered value as the parent's zero point before moving on.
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
	/// Summary description for AICalWiz_Zero.
	/// </summary>
	public class AICalWiz_Zero : WizardBase.BaseInteriorStep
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
        private Label lblValue;
        private Label label1;
        /// <summary>
        /// Holds the control that last opened the numeric prompt, so repeated GotFocus events from
        /// it are ignored until HideMe_OnFocus clears this back to null.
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
            this.lblValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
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
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(144, 206);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(105, 20);
            this.lblValue.Text = "Simulator Value:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 20);
            this.label1.Text = "Selected Inputs:";
            // 
            // AICalWiz_Zero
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
            this.Name = "AICalWiz_Zero";
            this.NumLinesToDraw = 0;
            this.Size = new System.Drawing.Size(477, 233);
            this.StepDescription = "Follow the instructions to set the low calibration point.";
            this.StepTitle = "Low Calibration Value";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);
        }
		#endregion

		public AICalWiz_Zero()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
	
			// Localize controls based on label ID
			Lang.LoadStrings( this );
		}

		/// <summary>
		/// Title and description are assigned after InitializeComponent and Lang.LoadStrings, so
		/// the values passed in here replace any earlier ones.
		/// </summary>
		public AICalWiz_Zero( string title, string desc )
		{
			InitializeComponent();
			Lang.LoadStrings( this );
			this.StepTitle = title;
			this.StepDescription = desc;
		}

		private void OnSetFocus(System.Object sender, System.EventArgs e)
		{
			// A second GotFocus from the same control without HideMe being focused in between is
			// ignored, so the prompt opens only once per focus cycle.
			if( m_LastFocusControl != sender )
			{
				// update last focus
				m_LastFocusControl = sender;

                TextBox textBox = (TextBox)sender;
				AICalWizard par = (AICalWizard)Wizard;

				// Passes -200 and -40, a step of 1, the box and the parent's JalreRo to the
				// prompt; a true result means the Next target may have changed, because the
				// thermocouple check in UpdateNavButtons depends on the box text.
				if( Input.GetNumericInput( -200f, -40f, 1, 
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

            // use to update UI appropriately
            if (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
            {
                // Thermocouples get four steps (texts 1 to 4); the other two types get two
                // type-specific steps followed by text 4 as step 3, and their step 4 is blanked.
                // Any other type leaves the labels as they were.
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
            // Indexes 0 to 3 are read, so the parent's m_strCMInputs must hold at least four
            // entries or this throws.
            lblCM1Inputs.Text = parent.m_strCMInputs[1];
            lblCM2Inputs.Text = parent.m_strCMInputs[2];
            lblCM3Inputs.Text = parent.m_strCMInputs[3];

            // update visibility of nav buttons
            UpdateNavButtons();
        }


        private void UpdateNavButtons()
        {
            AICalWizard parent = (AICalWizard)this.Wizard;

            // determine current CalType
            JalreRo.AI_CAL_TYPES type = parent.m_JalreRo.m_CalData.type;

            // determine correct previous step based on wizardtype
            if (parent.m_WizardType == AI_CALWIZ_TYPE.AnalogConfig)
            {
                // Back navigation returns to the selection step that led here, chosen by wizard
                // type and, for AnalogConfig, by the configured input type.
                if (parent.m_CfgCalType == AI_CFGCAL_INPUTTYPE.Thermocouple)
                    this.PreviousStep = "AICalWiz_TCSelect";
                else
                    this.PreviousStep = "AICalWiz_AISelect";
            }
            else if (parent.m_WizardType == AI_CALWIZ_TYPE.ProcVar)
            {
                this.PreviousStep = "AICalWiz_PVSelect";
            }
            else
            {
                this.PreviousStep = "AICalWiz_MonSelect";
            }

            // determine correct next step based on cal type
            if (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE && textValue.Text.Length == 0)
            {
                // A thermocouple with no value entered gets no next step; every other case,
                // including a thermocouple with a value, goes to AICalWiz_ZeroWait.
                this.NextStep = "";
            }
            else
            {
                this.NextStep = "AICalWiz_ZeroWait";
            }
        }

        /// <summary>
        /// The value is saved before base.OnNext runs, so it is already stored on the parent when
        /// navigation moves on.
        /// </summary>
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
                // Analog input and RTD types hide the box but still reach this parse; any
                // exception from parsing stores -40 instead.
                parent.m_fZeroPoint = Lang.ParseFloat(textValue.Text);
            }
            catch
            {
                parent.m_fZeroPoint = -40;
            }
        }

		private void HideMe_OnFocus(object sender, System.EventArgs e)
		{
			// Clearing this lets the next focus on the value box open the prompt again.
			m_LastFocusControl = null;
		}
	}
}
