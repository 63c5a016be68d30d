/*
 * Lets the user pick the refrigeration mode, parameter group, purge and mechanical boost options
 * for the current program interval. OnShowStep rebuilds both lists and sets visibility from the
 * controller's capabilities, then calls LoadData. That order matters, because a list index can
 * only be selected once the items exist. OnBack and OnNext save through SaveData before moving on.
 * OnNext skips the auxiliaries step when no auxiliary output is enabled.
 */
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.UserInput;
using GarsaRex.Globalization;

using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
	public class PrgWiz_Refrig: BaseInteriorStep
	{
		private System.ComponentModel.IContainer components;
		#region Windows Control Declarations
		private System.Windows.Forms.ListBox listParamGroup;
		private System.Windows.Forms.ListBox listRefrig;
		private System.Windows.Forms.Label lblParamGroup;
		private System.Windows.Forms.Label lblRefrig;
		private System.Windows.Forms.Panel panelPurge;
		private System.Windows.Forms.RadioButton radioNo_Purge;
		private System.Windows.Forms.RadioButton radioYes_Purge;
		private System.Windows.Forms.Label lblEnablePurge;
		private System.Windows.Forms.Panel panelThermotrimmer;
		private System.Windows.Forms.RadioButton radioNo_Trimmer;
		private System.Windows.Forms.Label lblEnableThermotrimmer;
		private System.Windows.Forms.RadioButton radioYes_Trimmer;
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region	Windows Designer Generated Code
		private void InitializeComponent()
		{
			this.listParamGroup = new System.Windows.Forms.ListBox();
			this.listRefrig = new System.Windows.Forms.ListBox();
			this.lblParamGroup = new System.Windows.Forms.Label();
			this.lblRefrig = new System.Windows.Forms.Label();
			this.panelPurge = new System.Windows.Forms.Panel();
			this.lblEnablePurge = new System.Windows.Forms.Label();
			this.radioNo_Purge = new System.Windows.Forms.RadioButton();
			this.radioYes_Purge = new System.Windows.Forms.RadioButton();
			this.panelThermotrimmer = new System.Windows.Forms.Panel();
			this.radioNo_Trimmer = new System.Windows.Forms.RadioButton();
			this.lblEnableThermotrimmer = new System.Windows.Forms.Label();
			this.radioYes_Trimmer = new System.Windows.Forms.RadioButton();
			this.panelPurge.SuspendLayout();
			this.panelThermotrimmer.SuspendLayout();
			this.SuspendLayout();
			// 
			// listParamGroup
			// 
			this.listParamGroup.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.listParamGroup.Location = new System.Drawing.Point(131, 27);
			this.listParamGroup.Name = "listParamGroup";
			this.listParamGroup.Size = new System.Drawing.Size(122, 147);
			this.listParamGroup.TabIndex = 116;
			this.listParamGroup.TabStop = false;
			// 
			// listRefrig
			// 
			this.listRefrig.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.listRefrig.Location = new System.Drawing.Point(3, 23);
			this.listRefrig.Name = "listRefrig";
			this.listRefrig.Size = new System.Drawing.Size(122, 89);
			this.listRefrig.TabIndex = 115;
			this.listRefrig.TabStop = false;
			// 
			// lblParamGroup
			// 
			this.lblParamGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblParamGroup.Location = new System.Drawing.Point(131, 4);
			this.lblParamGroup.Name = "lblParamGroup";
			this.lblParamGroup.Size = new System.Drawing.Size(122, 20);
			this.lblParamGroup.Text = "Parameters";
			// 
			// lblRefrig
			// 
			this.lblRefrig.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblRefrig.Location = new System.Drawing.Point(3, 4);
			this.lblRefrig.Name = "lblRefrig";
			this.lblRefrig.Size = new System.Drawing.Size(122, 20);
			this.lblRefrig.Text = "Refrig Mode";
			// 
			// panelPurge
			// 
			this.panelPurge.Controls.Add(this.lblEnablePurge);
			this.panelPurge.Controls.Add(this.radioNo_Purge);
			this.panelPurge.Controls.Add(this.radioYes_Purge);
			this.panelPurge.Location = new System.Drawing.Point(269, 23);
			this.panelPurge.Name = "panelPurge";
			this.panelPurge.Size = new System.Drawing.Size(210, 89);
			// 
			// lblEnablePurge
			// 
			this.lblEnablePurge.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblEnablePurge.Location = new System.Drawing.Point(3, 4);
			this.lblEnablePurge.Name = "lblEnablePurge";
			this.lblEnablePurge.Size = new System.Drawing.Size(128, 85);
			this.lblEnablePurge.Text = "Would you like to\r\n Purge during this interval?";
			// 
			// radioNo_Purge
			// 
			this.radioNo_Purge.Checked = true;
			this.radioNo_Purge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioNo_Purge.Location = new System.Drawing.Point(144, 41);
			this.radioNo_Purge.Name = "radioNo_Purge";
			this.radioNo_Purge.Size = new System.Drawing.Size(60, 31);
			this.radioNo_Purge.TabIndex = 1;
			this.radioNo_Purge.TabStop = false;
			this.radioNo_Purge.Text = "No";
			// 
			// radioYes_Purge
			// 
			this.radioYes_Purge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioYes_Purge.Location = new System.Drawing.Point(144, 3);
			this.radioYes_Purge.Name = "radioYes_Purge";
			this.radioYes_Purge.Size = new System.Drawing.Size(60, 38);
			this.radioYes_Purge.TabIndex = 0;
			this.radioYes_Purge.TabStop = false;
			this.radioYes_Purge.Text = "Yes";
			// 
			// panelThermotrimmer
			// 
			this.panelThermotrimmer.Controls.Add(this.radioNo_Trimmer);
			this.panelThermotrimmer.Controls.Add(this.lblEnableThermotrimmer);
			this.panelThermotrimmer.Controls.Add(this.radioYes_Trimmer);
			this.panelThermotrimmer.Location = new System.Drawing.Point(269, 146);
			this.panelThermotrimmer.Name = "panelThermotrimmer";
			this.panelThermotrimmer.Size = new System.Drawing.Size(210, 75);
			// 
			// radioNo_Trimmer
			// 
			this.radioNo_Trimmer.Checked = true;
			this.radioNo_Trimmer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioNo_Trimmer.Location = new System.Drawing.Point(144, 44);
			this.radioNo_Trimmer.Name = "radioNo_Trimmer";
			this.radioNo_Trimmer.Size = new System.Drawing.Size(60, 28);
			this.radioNo_Trimmer.TabIndex = 1;
			this.radioNo_Trimmer.TabStop = false;
			this.radioNo_Trimmer.Text = "No";
			// 
			// lblEnableThermotrimmer
			// 
			this.lblEnableThermotrimmer.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblEnableThermotrimmer.Location = new System.Drawing.Point(10, 4);
			this.lblEnableThermotrimmer.Name = "lblEnableThermotrimmer";
			this.lblEnableThermotrimmer.Size = new System.Drawing.Size(134, 57);
			this.lblEnableThermotrimmer.Text = "Would you like to\r\n use Mechanical Boost?";
			// 
			// radioYes_Trimmer
			// 
			this.radioYes_Trimmer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioYes_Trimmer.Location = new System.Drawing.Point(144, 3);
			this.radioYes_Trimmer.Name = "radioYes_Trimmer";
			this.radioYes_Trimmer.Size = new System.Drawing.Size(60, 38);
			this.radioYes_Trimmer.TabIndex = 0;
			this.radioYes_Trimmer.TabStop = false;
			this.radioYes_Trimmer.Text = "Yes";
			// 
			// PrgWiz_Refrig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelThermotrimmer);
			this.Controls.Add(this.panelPurge);
			this.Controls.Add(this.listParamGroup);
			this.Controls.Add(this.listRefrig);
			this.Controls.Add(this.lblParamGroup);
			this.Controls.Add(this.lblRefrig);
			this.Name = "PrgWiz_Refrig";
			this.NextStep = "PrgWiz_Auxiliaries";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Time";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Select the deired refrigeration mode and (if applicable)parameter group and purge" +
				" option.";
			this.StepTitle = "Refrigeration and Control Settings";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panelPurge.ResumeLayout(false);
			this.panelThermotrimmer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region	Constructors and Destructors
		public PrgWiz_Refrig()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Lang.LoadStrings(this);
		}
		public PrgWiz_Refrig(string title, string desc)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Lang.LoadStrings(this);

			// Change the title and description
			StepTitle = title;
			StepDescription = desc;
		}
		#endregion
		#region Event Handlers
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			ProgramWizard MyWizard = (ProgramWizard)Wizard;

			// Populate the Refrigeration Mode list
			listRefrig.Items.Clear();
			// A cascade-capable SPD chamber gets no cooling and cascade, plus power save when
			// available; any other chamber gets disabled and enabled. The stored mode is the list
			// index, so index 1 means cascade in one layout and enabled in the other.
			if (MyWizard.m_JalreRo.m_RTParams.cascadeAvail && MyWizard.m_JalreRo.IsSPDChamber())
			{
				listRefrig.Items.Add(Lang.GetString("IDS_NO_COOLING"));
				listRefrig.Items.Add(Lang.GetString("IDS_CASCADE"));
				// Add powersave option...make sure machine has ability to support this mode.
				if( MyWizard.m_JalreRo.m_RTParams.powerSaveAvail )
				{
					listRefrig.Items.Add(Lang.GetString("IDS_POWERSAVE"));
				}
			}
			else
			{
				listRefrig.Items.Add(Lang.GetString("IDS_DISABLED"));
				listRefrig.Items.Add(Lang.GetString("IDS_ENABLED"));
			}

			// Populate the ParamGroup list
			listParamGroup.Items.Clear();
			listParamGroup.Items.Add(Lang.GetString("GROUP1"));
			listParamGroup.Items.Add(Lang.GetString("GROUP2"));
			listParamGroup.Items.Add(Lang.GetString("GROUP3"));
			listParamGroup.Items.Add(Lang.GetString("GROUP4"));

			// The group list is only hidden, not cleared, so SaveData still stores its selection
			// when multiple groups are unused.
			lblParamGroup.Visible = MyWizard.m_JalreRo.m_bUseMultipleParamGroups;
			listParamGroup.Visible = MyWizard.m_JalreRo.m_bUseMultipleParamGroups;
			
			panelPurge.Visible = MyWizard.m_JalreRo.m_RTParams.purgeAvail;
			panelThermotrimmer.Visible = MyWizard.m_JalreRo.m_ThermotrimmerConfig.bThermotrimmer;

			// Load and show the current data
			LoadData();
		}
		protected override void OnBack()
		{
			ProgramWizard MyWizard = (ProgramWizard)Wizard;
			SaveData();

			// Go back to the Time step
			PreviousStep = "PrgWiz_Time";

			// Call the base class so that the next step gets presented
			base.OnBack ();
		}
		protected override void OnNext()
		{
			ProgramWizard MyWizard = (ProgramWizard)Wizard;
			SaveData();
			
			// See if there are any auxiliaries setup
			bool bAuxSetup = false;
			int nAux;
			// Stops at the first of the 16 auxiliary configurations that is enabled; with none
			// enabled, Next goes to the loops step.
			for(nAux=0; nAux<16; nAux++)
			{
				if( MyWizard.m_JalreRo.m_AuxConfig[nAux].enabled)
				{
					bAuxSetup = true;
					break;
				}
			}

			if( bAuxSetup)
			{
				// Go to the Auxiliaries step
				NextStep = "PrgWiz_Auxiliaries";
			}
			else
			{
				// Go to the Loops step next
				NextStep = "PrgWiz_Loops";
			}

			// Call the base class so that the next step gets presented
			base.OnNext ();
		}
		#endregion
		#region Utilities
		private void LoadData()
		{
			ProgramWizard MyWizard= (ProgramWizard)Wizard;
			// Both buttons of each pair are set so the shown choice matches the stored flag.
			radioYes_Purge.Checked	= MyWizard.m_Profile.CurrentInterval.m_bPurge;
			radioNo_Purge.Checked = !(MyWizard.m_Profile.CurrentInterval.m_bPurge);
			radioYes_Trimmer.Checked = MyWizard.m_Profile.CurrentInterval.m_bThermotrimmer;
            radioNo_Trimmer.Checked = !(MyWizard.m_Profile.CurrentInterval.m_bThermotrimmer);
			// Group 1 selects index 0; a stored 0 gives index -1, clearing the selection, and
			// SaveData then writes 0 back.
			listParamGroup.SelectedIndex = MyWizard.m_Profile.CurrentInterval.m_nParamGroup-1;
			// Clamps to the last item: mode 2 with only two items selects index 1.
			listRefrig.SelectedIndex = System.Math.Min(MyWizard.m_Profile.CurrentInterval.m_nRefrigMode, listRefrig.Items.Count - 1);
			// Modes above 1 are capped at index 1 whenever cascade is not offered, for SPD and
			// other chambers alike.
			if (MyWizard.m_JalreRo.IsSPDChamber())
			{
				if (!MyWizard.m_JalreRo.m_RTParams.cascadeAvail && MyWizard.m_Profile.CurrentInterval.m_nRefrigMode > 1)
					listRefrig.SelectedIndex = 1;
			}
			else
			{
                if (MyWizard.m_Profile.CurrentInterval.m_nRefrigMode > 1)
					   listRefrig.SelectedIndex = 1;
			}
		}
		private void SaveData()
		{
			ProgramWizard MyWizard = (ProgramWizard)Wizard;
			MyWizard.m_Profile.CurrentInterval.m_bPurge = radioYes_Purge.Checked;
			MyWizard.m_Profile.CurrentInterval.m_bThermotrimmer = radioYes_Trimmer.Checked;
			MyWizard.m_Profile.CurrentInterval.m_nParamGroup = listParamGroup.SelectedIndex+1; // one based in memory
			// The mode's meaning follows the list layout chosen in OnShowStep.
			MyWizard.m_Profile.CurrentInterval.m_nRefrigMode = listRefrig.SelectedIndex;
		}
		#endregion
	}
}
