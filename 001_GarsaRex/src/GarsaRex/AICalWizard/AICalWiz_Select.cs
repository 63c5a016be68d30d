/*
 * Calibration wizard step that chooses one control module (CM0 to CM3) and one input type. The
 * constructor's flag array enables or disables each module button. On Next, SaveData writes the
 * choice into the AICalWizard's m_CfgCalCM and m_CfgCalType, and the next step is chosen by input
 * type. Back is not overridden, so leaving backwards stores nothing.
 */
namespace GarsaRex.AICalWizard {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for AICalWiz_Select.
	/// </summary>
	public class AICalWiz_Select : WizardBase.BaseInteriorStep {
		private System.Windows.Forms.Label lblInputTypes;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioCM3;
		private System.Windows.Forms.RadioButton radioCM2;
		private System.Windows.Forms.RadioButton radioCM1;
		private System.Windows.Forms.RadioButton radioCM0;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioAnalogInputs;
		private System.Windows.Forms.RadioButton radioThermocouples;
		private GarsaRex.Controls.EtchedLine etchedLine2;
		private GarsaRex.Controls.EtchedLine etchedLine1;
		private System.Windows.Forms.Label lblControlModule2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AICalWiz_Select(bool[] bCM) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			// A null array throws here; one shorter than four leaves all module buttons enabled,
			// and entries past index 3 are ignored. When bCM[0] is false, the first enabled later
			// module is checked in place of CM0.
			if (bCM.Length >= 4) {
				radioCM0.Enabled = bCM[0];
				radioCM1.Enabled = bCM[1];
				radioCM2.Enabled = bCM[2];
				radioCM3.Enabled = bCM[3];
				if (!bCM[0]) {
					if (bCM[1]) radioCM1.Checked = true;
					else if (bCM[2]) radioCM2.Checked = true;
					else radioCM3.Checked = true;
				}
			}
		}

		public AICalWiz_Select( bool[] bCM, string title, string desc ) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);

			StepTitle = title;
			StepDescription = desc;

			if (bCM.Length >= 4) {
				radioCM0.Enabled = bCM[0];
				radioCM1.Enabled = bCM[1];
				radioCM2.Enabled = bCM[2];
				radioCM3.Enabled = bCM[3];
				if (!bCM[0]) {
					if (bCM[1]) radioCM1.Checked = true;
					else if (bCM[2]) radioCM2.Checked = true;
					else radioCM3.Checked = true;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.lblInputTypes = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioCM3 = new System.Windows.Forms.RadioButton();
			this.radioCM2 = new System.Windows.Forms.RadioButton();
			this.radioCM1 = new System.Windows.Forms.RadioButton();
			this.radioCM0 = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioAnalogInputs = new System.Windows.Forms.RadioButton();
			this.radioThermocouples = new System.Windows.Forms.RadioButton();
			this.etchedLine2 = new GarsaRex.Controls.EtchedLine();
			this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
			this.lblControlModule2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInputTypes
			// 
			this.lblInputTypes.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.lblInputTypes.Location = new System.Drawing.Point(24, 103);
			this.lblInputTypes.Name = "lblInputTypes";
			this.lblInputTypes.Size = new System.Drawing.Size(78, 20);
			this.lblInputTypes.Text = "Input Types";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioCM3);
			this.panel1.Controls.Add(this.radioCM2);
			this.panel1.Controls.Add(this.radioCM1);
			this.panel1.Controls.Add(this.radioCM0);
			this.panel1.Location = new System.Drawing.Point(24, 53);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(336, 31);
			// 
			// radioCM3
			// 
			this.radioCM3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.radioCM3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.radioCM3.Location = new System.Drawing.Point(241, 4);
			this.radioCM3.Name = "radioCM3";
			this.radioCM3.Size = new System.Drawing.Size(61, 30);
			this.radioCM3.TabIndex = 3;
			this.radioCM3.TabStop = false;
			this.radioCM3.Text = "CM3";
			// 
			// radioCM2
			// 
			this.radioCM2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.radioCM2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.radioCM2.Location = new System.Drawing.Point(162, 4);
			this.radioCM2.Name = "radioCM2";
			this.radioCM2.Size = new System.Drawing.Size(61, 30);
			this.radioCM2.TabIndex = 2;
			this.radioCM2.TabStop = false;
			this.radioCM2.Text = "CM2";
			// 
			// radioCM1
			// 
			this.radioCM1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.radioCM1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.radioCM1.Location = new System.Drawing.Point(83, 4);
			this.radioCM1.Name = "radioCM1";
			this.radioCM1.Size = new System.Drawing.Size(61, 30);
			this.radioCM1.TabIndex = 1;
			this.radioCM1.TabStop = false;
			this.radioCM1.Text = "CM1";
			// 
			// radioCM0
			// 
			this.radioCM0.Checked = true;
			this.radioCM0.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.radioCM0.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.radioCM0.Location = new System.Drawing.Point(4, 4);
			this.radioCM0.Name = "radioCM0";
			this.radioCM0.Size = new System.Drawing.Size(61, 30);
			this.radioCM0.TabIndex = 0;
			this.radioCM0.Text = "CM0";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioAnalogInputs);
			this.panel2.Controls.Add(this.radioThermocouples);
			this.panel2.Location = new System.Drawing.Point(24, 126);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(336, 31);
			// 
			// radioAnalogInputs
			// 
			this.radioAnalogInputs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.radioAnalogInputs.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.radioAnalogInputs.Location = new System.Drawing.Point(162, 4);
			this.radioAnalogInputs.Name = "radioAnalogInputs";
			this.radioAnalogInputs.Size = new System.Drawing.Size(128, 30);
			this.radioAnalogInputs.TabIndex = 1;
			this.radioAnalogInputs.TabStop = false;
			this.radioAnalogInputs.Text = "Analog Inputs";
			// 
			// radioThermocouples
			// 
			this.radioThermocouples.Checked = true;
			this.radioThermocouples.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.radioThermocouples.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.radioThermocouples.Location = new System.Drawing.Point(4, 4);
			this.radioThermocouples.Name = "radioThermocouples";
			this.radioThermocouples.Size = new System.Drawing.Size(140, 30);
			this.radioThermocouples.TabIndex = 0;
			this.radioThermocouples.Text = "Thermocouples";
			// 
			// etchedLine2
			// 
			this.etchedLine2.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
			this.etchedLine2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.etchedLine2.Location = new System.Drawing.Point(99, 113);
			this.etchedLine2.Name = "etchedLine2";
			this.etchedLine2.Size = new System.Drawing.Size(260, 2);
			this.etchedLine2.TabIndex = 5;
			this.etchedLine2.Text = "etchedLine2";
			// 
			// etchedLine1
			// 
			this.etchedLine1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
			this.etchedLine1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.etchedLine1.Location = new System.Drawing.Point(116, 40);
			this.etchedLine1.Name = "etchedLine1";
			this.etchedLine1.Size = new System.Drawing.Size(243, 2);
			this.etchedLine1.TabIndex = 3;
			this.etchedLine1.Text = "etchedLine1";
			// 
			// lblControlModule2
			// 
			this.lblControlModule2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.lblControlModule2.Location = new System.Drawing.Point(24, 30);
			this.lblControlModule2.Name = "lblControlModule2";
			this.lblControlModule2.Size = new System.Drawing.Size(96, 20);
			this.lblControlModule2.Text = "Control Module";
			// 
			// AICalWiz_Select
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.etchedLine2);
			this.Controls.Add(this.etchedLine1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lblControlModule2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblInputTypes);
			this.Name = "AICalWiz_Select";
			this.NextStep = "AICalWiz_Finish";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_Intro";
			this.Size = new System.Drawing.Size(381, 180);
			this.StepDescription = "Select the inputs you wish to calibrate.";
			this.StepTitle = "Factory Calibration";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Save the Configuration and Calibration settings
		/// </summary>
		private void SaveData() {
			// The cast requires an AICalWizard host. Module 3 is stored whenever none of CM0 to
			// CM2 is checked, and any input type other than thermocouples is stored as
			// AnalogInput.
			AICalWizard aicalWiz = (AICalWizard)Wizard;

			// save CM
			if( radioCM0.Checked )
				aicalWiz.m_CfgCalCM = 0;
			else if( radioCM1.Checked )
				aicalWiz.m_CfgCalCM = 1;
			else if( radioCM2.Checked )
				aicalWiz.m_CfgCalCM = 2;
			else
				aicalWiz.m_CfgCalCM = 3;

			// save input type
			if( radioThermocouples.Checked )
				aicalWiz.m_CfgCalType = AI_CFGCAL_INPUTTYPE.Thermocouple;
			else
				aicalWiz.m_CfgCalType = AI_CFGCAL_INPUTTYPE.AnalogInput;
		
		}


		protected override void OnNext() {
			SaveData();

			// Replaces the designer's AICalWiz_Finish on every Next, so the thermocouple choice
			// leads to AICalWiz_TCSelect and the analog choice to AICalWiz_AISelect.
			if( radioThermocouples.Checked )
				this.NextStep = "AICalWiz_TCSelect";
			else
				this.NextStep = "AICalWiz_AISelect";

			// Runs last, after the settings are saved and NextStep is set.
			base.OnNext();
		}
	}
}
