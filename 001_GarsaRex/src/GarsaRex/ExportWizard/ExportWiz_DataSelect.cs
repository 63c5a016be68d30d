/*
 * A wizard step that lets the user choose which data series to export, using checkboxes built by
 * the designer code below. Its constructors gather those checkboxes into indexed collections. Each
 * time the step is shown, UpdateControls enables only the boxes whose channel or system is
 * configured in the owning ExportWizard, and LoadData then restores earlier choices and channel
 * names. SaveData writes the checkbox states back into the wizard's flag arrays on Next or Back,
 * so the wizard object holds the selection between visits. Every checkbox click, Select All and
 * Deselect All re-run UpdateNavButtons, which sets NextStep only while something is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.ExportWizard
{
	public class ExportWiz_DataSelect : WizardBase.BaseInteriorStep
	{
        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelCh1;
		private System.Windows.Forms.Label lblCh1;
		private System.Windows.Forms.CheckBox chkThrottle1;
		private System.Windows.Forms.CheckBox chkSetpoint1;
		private System.Windows.Forms.CheckBox chkProcVar1;
		private System.Windows.Forms.Panel panelCh2;
		private System.Windows.Forms.CheckBox chkThrottle2;
		private System.Windows.Forms.CheckBox chkSetpoint2;
		private System.Windows.Forms.CheckBox chkProcVar2;
		private System.Windows.Forms.Label lblCh2;
		private System.Windows.Forms.Panel panelCh3;
		private System.Windows.Forms.CheckBox chkThrottle3;
		private System.Windows.Forms.CheckBox chkSetpoint3;
		private System.Windows.Forms.CheckBox chkProcVar3;
		private System.Windows.Forms.Label lblCh3;
		private System.Windows.Forms.Panel panelCh4;
		private System.Windows.Forms.CheckBox chkThrottle4;
		private System.Windows.Forms.CheckBox chkSetpoint4;
		private System.Windows.Forms.CheckBox chkProcVar4;
		private System.Windows.Forms.Label lblCh4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkIntCh8;
		private System.Windows.Forms.CheckBox chkIntCh7;
		private System.Windows.Forms.CheckBox chkIntCh6;
		private System.Windows.Forms.CheckBox chkIntCh5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox chkSysD;
		private System.Windows.Forms.CheckBox chkSysC;
		private System.Windows.Forms.CheckBox chkSysB;
		private System.Windows.Forms.CheckBox chkSysA;
		private System.Windows.Forms.Label lblRefrigSys;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.CheckBox chkMon16;
		private System.Windows.Forms.CheckBox chkMon15;
		private System.Windows.Forms.CheckBox chkMon14;
		private System.Windows.Forms.CheckBox chkMon13;
		private System.Windows.Forms.CheckBox chkMon12;
		private System.Windows.Forms.CheckBox chkMon11;
		private System.Windows.Forms.CheckBox chkMon10;
		private System.Windows.Forms.CheckBox chkMon9;
		private System.Windows.Forms.CheckBox chkMon8;
		private System.Windows.Forms.CheckBox chkMon7;
		private System.Windows.Forms.CheckBox chkMon6;
		private System.Windows.Forms.CheckBox chkMon5;
		private System.Windows.Forms.CheckBox chkMon4;
		private System.Windows.Forms.CheckBox chkMon3;
		private System.Windows.Forms.CheckBox chkMon2;
		private System.Windows.Forms.CheckBox chkMon1;
		private System.Windows.Forms.Label lblMonChans;
		private System.Windows.Forms.Label lblInternalChans;
		private System.Windows.Forms.Button btnDeselectAll;
        private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.CheckBox chkThermAlarms;
        
		/// <summary>
		/// Index i of chkProcVar, chkSetpoint, chkThrottle and lblChannel matches m_AIConfig[i].
		/// chkIntChan[i] matches m_AIConfig[i+4], and chkMonChan[j] matches m_AIConfig[j+12], as
		/// used in UpdateControls and LoadData.
		/// </summary>
		private System.Collections.ObjectModel.Collection<CheckBox>chkProcVar = new System.Collections.ObjectModel.Collection<CheckBox>();
		private System.Collections.ObjectModel.Collection<CheckBox>chkSetpoint = new System.Collections.ObjectModel.Collection<CheckBox>();
		private System.Collections.ObjectModel.Collection<CheckBox>chkThrottle = new System.Collections.ObjectModel.Collection<CheckBox>();
		private System.Collections.ObjectModel.Collection<CheckBox>chkMonChan = new System.Collections.ObjectModel.Collection<CheckBox>();
		private System.Collections.ObjectModel.Collection<CheckBox>chkIntChan = new System.Collections.ObjectModel.Collection<CheckBox>();
		private System.Collections.ObjectModel.Collection<CheckBox>chkRefrigSys = new System.Collections.ObjectModel.Collection<CheckBox>();
		private System.Collections.ObjectModel.Collection<Label>lblChannel = new System.Collections.ObjectModel.Collection<Label>();

        /// <summary>
        /// InitControlCollections must follow InitializeComponent, because the checkbox fields stay
        /// null until the designer code creates them.
        /// </summary>
        public ExportWiz_DataSelect()
		{
			this.InitializeComponent();
			InitControlCollections();
			
			//	Apply globalization to the wizard.
			GarsaRex.Globalization.Lang.LoadStrings( this );
		}

		/// <summary>
		/// The title and description are assigned last, so they replace the defaults set by
		/// InitializeComponent and anything LoadStrings applied.
		/// </summary>
		public ExportWiz_DataSelect( string title, string desc )
		{
			this.InitializeComponent();
			InitControlCollections();
			
			//	Apply globalization to the wizard.
			GarsaRex.Globalization.Lang.LoadStrings( this );

			this.StepTitle = title;
			this.StepDescription = desc;
		}
		/// <summary>
		/// This function populates the control collection for the controls.
		/// It's much easier to iterate over a collection of controls than
		/// to refer to them by name.
		/// </summary>
		private void InitControlCollections()
		{
			// The order of the Add calls fixes each collection index. chkMon1 to chkMon16 become
			// indexes 0 to 15, which the loops reach as i, i+4, i+8 and i+12, and chkIntCh5 to
			// chkIntCh8 become indexes 0 to 3.
			chkProcVar.Add( chkProcVar1 );
			chkProcVar.Add( chkProcVar2 );
			chkProcVar.Add( chkProcVar3 );
			chkProcVar.Add( chkProcVar4 );
			
			chkSetpoint.Add( chkSetpoint1 );
			chkSetpoint.Add( chkSetpoint2 );
			chkSetpoint.Add( chkSetpoint3 );
			chkSetpoint.Add( chkSetpoint4 );
			
			chkThrottle.Add( chkThrottle1 );
			chkThrottle.Add( chkThrottle2 );
			chkThrottle.Add( chkThrottle3 );
			chkThrottle.Add( chkThrottle4 );
			
			chkMonChan.Add( chkMon1 );
			chkMonChan.Add( chkMon2 );
			chkMonChan.Add( chkMon3 );
			chkMonChan.Add( chkMon4 );
			
			chkMonChan.Add( chkMon5 );
			chkMonChan.Add( chkMon6 );
			chkMonChan.Add( chkMon7 );
			chkMonChan.Add( chkMon8 );
			
			chkMonChan.Add( chkMon9 );
			chkMonChan.Add( chkMon10 );
			chkMonChan.Add( chkMon11 );
			chkMonChan.Add( chkMon12 );
			
			chkMonChan.Add( chkMon13 );
			chkMonChan.Add( chkMon14 );
			chkMonChan.Add( chkMon15 );
			chkMonChan.Add( chkMon16 );
			
			chkIntChan.Add( chkIntCh5 );
			chkIntChan.Add( chkIntCh6 );
			chkIntChan.Add( chkIntCh7 );
			chkIntChan.Add( chkIntCh8 );
			
			chkRefrigSys.Add( chkSysA );
			chkRefrigSys.Add( chkSysB );
			chkRefrigSys.Add( chkSysC );
			chkRefrigSys.Add( chkSysD );
			
			lblChannel.Add( lblCh1 );
			lblChannel.Add( lblCh2 );
			lblChannel.Add( lblCh3 );
			lblChannel.Add( lblCh4 );
		}

		/// <summary>
		/// The order matters: LoadData reads Enabled, so UpdateControls must run first, and
		/// UpdateNavButtons reads the Checked states that LoadData has just set.
		/// </summary>
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
            UpdateControls();
            LoadData();
			UpdateNavButtons();
		}

		/// <summary>
		/// The flags are saved before base.OnNext so the wizard holds the current selection before
		/// the step changes.
		/// </summary>
		protected override void OnNext()
		{
			SaveData();
			base.OnNext();
		}
	
		/// <summary>
		/// Saving on Back as well keeps the choices when the user returns to this step.
		/// </summary>
		protected override void OnBack()
		{
			SaveData();
			base.OnBack();
		}

		private void UpdateNavButtons()
		{
			// Because of the break, n is only 0 or 1, and the loop stops at the first index where
			// any box is checked. For example, if only chkMon10 (index 9 = i+8 with i = 1) is
			// checked, the loop stops at i = 1.
			int n = 0;
			for( int i = 0; i < 4; i++ )
			{
				if( chkProcVar[i].Checked || chkSetpoint[i].Checked || chkThrottle[i].Checked
					|| chkIntChan[i].Checked || chkRefrigSys[i].Checked
					|| chkMonChan[i].Checked || chkMonChan[i + 4].Checked
					|| chkMonChan[i + 8].Checked || chkMonChan[i + 12].Checked )
				{
					n++;
					break;
				}
			}
			// The thermostat alarm box on its own is enough to set the next step; with nothing
			// selected, NextStep is cleared.
			if( n > 0 || chkThermAlarms.Checked )
				NextStep = "ExportWiz_DataRange";
			else
				NextStep = "";

			// PreviousStep is set again on every call, whatever the selection.
			PreviousStep = "ExportWiz_Intro";
		}

		private void UpdateControls()
		{
			// The cast throws InvalidCastException if the hosting wizard is not an ExportWizard.
			ExportWizard wiz = (ExportWizard)Wizard;
			for( int i = 0; i < 4; i++ )
			{
				// A channel counts as configured when its nType is nonzero. For i = 2, the control
				// boxes use m_AIConfig[2], the internal box uses [6], and the monitor boxes use
				// [14], [18], [22] and [26].
				bool bCtrlChannelUsed = (wiz.m_JalreRo.m_AIConfig[i].nType != 0);
				chkProcVar[i].Enabled = bCtrlChannelUsed;
				chkSetpoint[i].Enabled = bCtrlChannelUsed;
				chkThrottle[i].Enabled = bCtrlChannelUsed;

				chkIntChan[i].Enabled = (wiz.m_JalreRo.m_AIConfig[i+4].nType != 0);
				chkMonChan[i].Enabled = (wiz.m_JalreRo.m_AIConfig[i+12].nType != 0);
				chkMonChan[i+4].Enabled = (wiz.m_JalreRo.m_AIConfig[i+16].nType != 0);
				chkMonChan[i+8].Enabled = (wiz.m_JalreRo.m_AIConfig[i+20].nType != 0);
				chkMonChan[i+12].Enabled = (wiz.m_JalreRo.m_AIConfig[i+24].nType != 0);

				// A refrigeration system is enabled when either of its two config entries,
				// hscpsr[i] or lscpsr[i], is nonzero.
				chkRefrigSys[i].Enabled = ( wiz.m_JalreRo.m_RFConfig.hscpsr[i] != 0 || wiz.m_JalreRo.m_RFConfig.lscpsr[i]!= 0 );
			}

			// The alarm box is enabled only when m_NumTA is greater than zero.
			chkThermAlarms.Enabled = wiz.m_TickLoop.TBus.m_NumTA > 0;
		}

		private void LoadData()
		{
			ExportWizard wiz = (ExportWizard)Wizard;
			for( int i = 0; i < 4; i++ )
			{
				// A disabled box is shown unchecked whatever its stored flag. The next SaveData
				// then writes false for that item.
				chkProcVar[i].Checked = (chkProcVar[i].Enabled ? wiz.m_bProcVar[i] : false);
				chkSetpoint[i].Checked = (chkSetpoint[i].Enabled ? wiz.m_bSetpoint[i] : false);
				chkThrottle[i].Checked = (chkThrottle[i].Enabled ? wiz.m_bThrottle[i] : false);
				chkIntChan[i].Checked = ( chkIntChan[i].Enabled ? wiz.m_bIntChan[i] : false);
				chkRefrigSys[i].Checked = ( chkRefrigSys[i].Enabled ? wiz.m_bRefrigSys[i] : false);

				chkMonChan[i].Checked = ( chkMonChan[i].Enabled ? wiz.m_bMonChan[i] : false );
				chkMonChan[i+4].Checked =  ( chkMonChan[i+4].Enabled ? wiz.m_bMonChan[i+4] : false );
				chkMonChan[i+8].Checked = ( chkMonChan[i+8].Enabled ? wiz.m_bMonChan[i+8] : false );
				chkMonChan[i+12].Checked = ( chkMonChan[i+12].Enabled ? wiz.m_bMonChan[i+12] : false );

				//	Labels
				lblChannel[i].Text = wiz.m_JalreRo.m_AIConfig[i].name;
				// These assignments replace the designer placeholder texts with the configured
				// channel names. The same index offsets as in UpdateControls apply.
				chkIntChan[i].Text = wiz.m_JalreRo.m_AIConfig[i + 4].name;
				chkMonChan[i].Text = wiz.m_JalreRo.m_AIConfig[i + 12].name;
				chkMonChan[i+4].Text = wiz.m_JalreRo.m_AIConfig[i + 16].name;
				chkMonChan[i+8].Text = wiz.m_JalreRo.m_AIConfig[i + 20].name;
				chkMonChan[i+12].Text = wiz.m_JalreRo.m_AIConfig[i + 24].name;
			}
		
			//	Thermostat Alarms
			chkThermAlarms.Checked = chkThermAlarms.Enabled ? wiz.m_bThermAlarms : false;
		}
		
		/// <summary>
		/// Every box is copied, disabled ones included. Those stay unchecked after LoadData and
		/// OnClick_All, so they are saved as false.
		/// </summary>
		private void SaveData()
		{
			ExportWizard wiz = (ExportWizard)Wizard;
			for( int i = 0; i < 4; i++ )
			{
				wiz.m_bProcVar[i] = chkProcVar[i].Checked;
				wiz.m_bSetpoint[i] = chkSetpoint[i].Checked;
				wiz.m_bThrottle[i] = chkThrottle[i].Checked;
				wiz.m_bIntChan[i] = chkIntChan[i].Checked;
				wiz.m_bRefrigSys[i]= chkRefrigSys[i].Checked;

				wiz.m_bMonChan[i] = chkMonChan[i].Checked;
				wiz.m_bMonChan[i+4] = chkMonChan[i+4].Checked;
				wiz.m_bMonChan[i+8] = chkMonChan[i+8].Checked;
				wiz.m_bMonChan[i+12] = chkMonChan[i+12].Checked;
			}

			//	Thermostat Alarms
			wiz.m_bThermAlarms = chkThermAlarms.Checked;
		}

		/// <summary>
		/// Setting Checked to Enabled selects every available item and clears any disabled one.
		/// </summary>
		private void OnClick_All(object sender, System.EventArgs e)
		{
			for( int i = 0; i < 4; i++ )
			{
				chkProcVar[i].Checked = chkProcVar[i].Enabled;
				chkSetpoint[i].Checked = chkSetpoint[i].Enabled;
				chkThrottle[i].Checked = chkThrottle[i].Enabled;
				chkIntChan[i].Checked = chkIntChan[i].Enabled;
				chkRefrigSys[i].Checked = chkRefrigSys[i].Enabled;

				chkMonChan[i].Checked = chkMonChan[i].Enabled;
				chkMonChan[i+4].Checked = chkMonChan[i+4].Enabled;
				chkMonChan[i+8].Checked = chkMonChan[i+8].Enabled;
				chkMonChan[i+12].Checked = chkMonChan[i+12].Enabled;
			}

			//	Thermostat Alarms
			chkThermAlarms.Checked = chkThermAlarms.Enabled;

			// Assigning Checked in code does not raise the Click event that is wired to OnCheck,
			// so the navigation check has to be called here directly.
			UpdateNavButtons();
		}

		/// <summary>
		/// All boxes are cleared whether enabled or not, so afterwards NextStep ends up empty.
		/// </summary>
		private void OnClick_None(object sender, System.EventArgs e)
		{			
			for( int i = 0; i < 4; i++ )
			{
				chkProcVar[i].Checked = false;
				chkSetpoint[i].Checked = false;
				chkThrottle[i].Checked = false;
				chkIntChan[i].Checked = false;
				chkRefrigSys[i].Checked = false;

				chkMonChan[i].Checked = false;
				chkMonChan[i+4].Checked = false;
				chkMonChan[i+8].Checked = false;
				chkMonChan[i+12].Checked = false;
			}
			
			//	Thermostat Alarms
			chkThermAlarms.Checked = false;

			UpdateNavButtons();
		}

		/// <summary>
		/// Handles Click for every checkbox on the page, so each user toggle re-evaluates whether
		/// Next is allowed.
		/// </summary>
		private void OnCheck(object sender, System.EventArgs e)
		{
			UpdateNavButtons();
		}

		/// <summary>
		/// The components container is disposed only on an explicit dispose, not from a finalizer,
		/// and the base class is called in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		///		Required method for Designer support - do not modify 
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelCh1 = new System.Windows.Forms.Panel();
			this.chkThrottle1 = new System.Windows.Forms.CheckBox();
			this.chkSetpoint1 = new System.Windows.Forms.CheckBox();
			this.chkProcVar1 = new System.Windows.Forms.CheckBox();
			this.lblCh1 = new System.Windows.Forms.Label();
			this.panelCh2 = new System.Windows.Forms.Panel();
			this.chkThrottle2 = new System.Windows.Forms.CheckBox();
			this.chkSetpoint2 = new System.Windows.Forms.CheckBox();
			this.chkProcVar2 = new System.Windows.Forms.CheckBox();
			this.lblCh2 = new System.Windows.Forms.Label();
			this.panelCh3 = new System.Windows.Forms.Panel();
			this.chkThrottle3 = new System.Windows.Forms.CheckBox();
			this.chkSetpoint3 = new System.Windows.Forms.CheckBox();
			this.chkProcVar3 = new System.Windows.Forms.CheckBox();
			this.lblCh3 = new System.Windows.Forms.Label();
			this.panelCh4 = new System.Windows.Forms.Panel();
			this.chkThrottle4 = new System.Windows.Forms.CheckBox();
			this.chkSetpoint4 = new System.Windows.Forms.CheckBox();
			this.chkProcVar4 = new System.Windows.Forms.CheckBox();
			this.lblCh4 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkIntCh8 = new System.Windows.Forms.CheckBox();
			this.chkIntCh7 = new System.Windows.Forms.CheckBox();
			this.chkIntCh6 = new System.Windows.Forms.CheckBox();
			this.chkIntCh5 = new System.Windows.Forms.CheckBox();
			this.lblInternalChans = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkSysD = new System.Windows.Forms.CheckBox();
			this.chkSysC = new System.Windows.Forms.CheckBox();
			this.chkSysB = new System.Windows.Forms.CheckBox();
			this.chkSysA = new System.Windows.Forms.CheckBox();
			this.lblRefrigSys = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkMon16 = new System.Windows.Forms.CheckBox();
			this.chkMon15 = new System.Windows.Forms.CheckBox();
			this.chkMon14 = new System.Windows.Forms.CheckBox();
			this.chkMon13 = new System.Windows.Forms.CheckBox();
			this.chkMon12 = new System.Windows.Forms.CheckBox();
			this.chkMon11 = new System.Windows.Forms.CheckBox();
			this.chkMon10 = new System.Windows.Forms.CheckBox();
			this.chkMon9 = new System.Windows.Forms.CheckBox();
			this.chkMon8 = new System.Windows.Forms.CheckBox();
			this.chkMon7 = new System.Windows.Forms.CheckBox();
			this.chkMon6 = new System.Windows.Forms.CheckBox();
			this.chkMon5 = new System.Windows.Forms.CheckBox();
			this.chkMon4 = new System.Windows.Forms.CheckBox();
			this.chkMon3 = new System.Windows.Forms.CheckBox();
			this.chkMon2 = new System.Windows.Forms.CheckBox();
			this.chkMon1 = new System.Windows.Forms.CheckBox();
			this.lblMonChans = new System.Windows.Forms.Label();
			this.btnDeselectAll = new System.Windows.Forms.Button();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.chkThermAlarms = new System.Windows.Forms.CheckBox();
			this.panelCh1.SuspendLayout();
			this.panelCh2.SuspendLayout();
			this.panelCh3.SuspendLayout();
			this.panelCh4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCh1
			// 
			this.panelCh1.BackColor = System.Drawing.Color.LightGray;
			this.panelCh1.Controls.Add(this.chkThrottle1);
			this.panelCh1.Controls.Add(this.chkSetpoint1);
			this.panelCh1.Controls.Add(this.chkProcVar1);
			this.panelCh1.Controls.Add(this.lblCh1);
			this.panelCh1.Location = new System.Drawing.Point(4, 2);
			this.panelCh1.Name = "panelCh1";
			this.panelCh1.Size = new System.Drawing.Size(86, 96);
			// 
			// chkThrottle1
			// 
			this.chkThrottle1.Location = new System.Drawing.Point(4, 71);
			this.chkThrottle1.Name = "chkThrottle1";
			this.chkThrottle1.Size = new System.Drawing.Size(79, 20);
			this.chkThrottle1.TabIndex = 3;
			this.chkThrottle1.Text = "Throttle";
			this.chkThrottle1.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkSetpoint1
			// 
			this.chkSetpoint1.Location = new System.Drawing.Point(4, 46);
			this.chkSetpoint1.Name = "chkSetpoint1";
			this.chkSetpoint1.Size = new System.Drawing.Size(79, 20);
			this.chkSetpoint1.TabIndex = 2;
			this.chkSetpoint1.Text = "Setpoint";
			this.chkSetpoint1.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkProcVar1
			// 
			this.chkProcVar1.Location = new System.Drawing.Point(4, 21);
			this.chkProcVar1.Name = "chkProcVar1";
			this.chkProcVar1.Size = new System.Drawing.Size(79, 20);
			this.chkProcVar1.TabIndex = 1;
			this.chkProcVar1.Text = "Proc Var";
			this.chkProcVar1.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblCh1
			// 
			this.lblCh1.Location = new System.Drawing.Point(3, 3);
			this.lblCh1.Name = "lblCh1";
			this.lblCh1.Size = new System.Drawing.Size(80, 20);
			// 
			// panelCh2
			// 
			this.panelCh2.BackColor = System.Drawing.Color.LightGray;
			this.panelCh2.Controls.Add(this.chkThrottle2);
			this.panelCh2.Controls.Add(this.chkSetpoint2);
			this.panelCh2.Controls.Add(this.chkProcVar2);
			this.panelCh2.Controls.Add(this.lblCh2);
			this.panelCh2.Location = new System.Drawing.Point(96, 2);
			this.panelCh2.Name = "panelCh2";
			this.panelCh2.Size = new System.Drawing.Size(86, 96);
			// 
			// chkThrottle2
			// 
			this.chkThrottle2.Location = new System.Drawing.Point(4, 71);
			this.chkThrottle2.Name = "chkThrottle2";
			this.chkThrottle2.Size = new System.Drawing.Size(79, 20);
			this.chkThrottle2.TabIndex = 3;
			this.chkThrottle2.Text = "Throttle";
			this.chkThrottle2.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkSetpoint2
			// 
			this.chkSetpoint2.Location = new System.Drawing.Point(4, 46);
			this.chkSetpoint2.Name = "chkSetpoint2";
			this.chkSetpoint2.Size = new System.Drawing.Size(79, 20);
			this.chkSetpoint2.TabIndex = 2;
			this.chkSetpoint2.Text = "Setpoint";
			this.chkSetpoint2.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkProcVar2
			// 
			this.chkProcVar2.Location = new System.Drawing.Point(4, 21);
			this.chkProcVar2.Name = "chkProcVar2";
			this.chkProcVar2.Size = new System.Drawing.Size(79, 20);
			this.chkProcVar2.TabIndex = 1;
			this.chkProcVar2.Text = "Proc Var";
			this.chkProcVar2.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblCh2
			// 
			this.lblCh2.Location = new System.Drawing.Point(3, 3);
			this.lblCh2.Name = "lblCh2";
			this.lblCh2.Size = new System.Drawing.Size(80, 20);
			// 
			// panelCh3
			// 
			this.panelCh3.BackColor = System.Drawing.Color.LightGray;
			this.panelCh3.Controls.Add(this.chkThrottle3);
			this.panelCh3.Controls.Add(this.chkSetpoint3);
			this.panelCh3.Controls.Add(this.chkProcVar3);
			this.panelCh3.Controls.Add(this.lblCh3);
			this.panelCh3.Location = new System.Drawing.Point(188, 2);
			this.panelCh3.Name = "panelCh3";
			this.panelCh3.Size = new System.Drawing.Size(86, 96);
			// 
			// chkThrottle3
			// 
			this.chkThrottle3.Location = new System.Drawing.Point(4, 71);
			this.chkThrottle3.Name = "chkThrottle3";
			this.chkThrottle3.Size = new System.Drawing.Size(79, 20);
			this.chkThrottle3.TabIndex = 3;
			this.chkThrottle3.Text = "Throttle";
			this.chkThrottle3.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkSetpoint3
			// 
			this.chkSetpoint3.Location = new System.Drawing.Point(4, 46);
			this.chkSetpoint3.Name = "chkSetpoint3";
			this.chkSetpoint3.Size = new System.Drawing.Size(79, 20);
			this.chkSetpoint3.TabIndex = 2;
			this.chkSetpoint3.Text = "Setpoint";
			this.chkSetpoint3.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkProcVar3
			// 
			this.chkProcVar3.Location = new System.Drawing.Point(4, 21);
			this.chkProcVar3.Name = "chkProcVar3";
			this.chkProcVar3.Size = new System.Drawing.Size(79, 20);
			this.chkProcVar3.TabIndex = 1;
			this.chkProcVar3.Text = "Proc Var";
			this.chkProcVar3.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblCh3
			// 
			this.lblCh3.Location = new System.Drawing.Point(3, 3);
			this.lblCh3.Name = "lblCh3";
			this.lblCh3.Size = new System.Drawing.Size(80, 20);
			// 
			// panelCh4
			// 
			this.panelCh4.BackColor = System.Drawing.Color.LightGray;
			this.panelCh4.Controls.Add(this.chkThrottle4);
			this.panelCh4.Controls.Add(this.chkSetpoint4);
			this.panelCh4.Controls.Add(this.chkProcVar4);
			this.panelCh4.Controls.Add(this.lblCh4);
			this.panelCh4.Location = new System.Drawing.Point(280, 2);
			this.panelCh4.Name = "panelCh4";
			this.panelCh4.Size = new System.Drawing.Size(86, 96);
			// 
			// chkThrottle4
			// 
			this.chkThrottle4.Location = new System.Drawing.Point(4, 71);
			this.chkThrottle4.Name = "chkThrottle4";
			this.chkThrottle4.Size = new System.Drawing.Size(79, 20);
			this.chkThrottle4.TabIndex = 3;
			this.chkThrottle4.Text = "Throttle";
			this.chkThrottle4.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkSetpoint4
			// 
			this.chkSetpoint4.Location = new System.Drawing.Point(4, 46);
			this.chkSetpoint4.Name = "chkSetpoint4";
			this.chkSetpoint4.Size = new System.Drawing.Size(79, 20);
			this.chkSetpoint4.TabIndex = 2;
			this.chkSetpoint4.Text = "Setpoint";
			this.chkSetpoint4.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkProcVar4
			// 
			this.chkProcVar4.Location = new System.Drawing.Point(4, 21);
			this.chkProcVar4.Name = "chkProcVar4";
			this.chkProcVar4.Size = new System.Drawing.Size(79, 20);
			this.chkProcVar4.TabIndex = 1;
			this.chkProcVar4.Text = "Proc Var";
			this.chkProcVar4.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblCh4
			// 
			this.lblCh4.Location = new System.Drawing.Point(3, 3);
			this.lblCh4.Name = "lblCh4";
			this.lblCh4.Size = new System.Drawing.Size(80, 20);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightGray;
			this.panel1.Controls.Add(this.chkIntCh8);
			this.panel1.Controls.Add(this.chkIntCh7);
			this.panel1.Controls.Add(this.chkIntCh6);
			this.panel1.Controls.Add(this.chkIntCh5);
			this.panel1.Controls.Add(this.lblInternalChans);
			this.panel1.Location = new System.Drawing.Point(372, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(105, 121);
			// 
			// chkIntCh8
			// 
			this.chkIntCh8.Location = new System.Drawing.Point(4, 96);
			this.chkIntCh8.Name = "chkIntCh8";
			this.chkIntCh8.Size = new System.Drawing.Size(98, 20);
			this.chkIntCh8.TabIndex = 5;
			this.chkIntCh8.Text = "Throttle";
			this.chkIntCh8.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkIntCh7
			// 
			this.chkIntCh7.Location = new System.Drawing.Point(4, 71);
			this.chkIntCh7.Name = "chkIntCh7";
			this.chkIntCh7.Size = new System.Drawing.Size(98, 20);
			this.chkIntCh7.TabIndex = 3;
			this.chkIntCh7.Text = "Throttle";
			this.chkIntCh7.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkIntCh6
			// 
			this.chkIntCh6.Location = new System.Drawing.Point(4, 46);
			this.chkIntCh6.Name = "chkIntCh6";
			this.chkIntCh6.Size = new System.Drawing.Size(98, 20);
			this.chkIntCh6.TabIndex = 2;
			this.chkIntCh6.Text = "Setpoint";
			this.chkIntCh6.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkIntCh5
			// 
			this.chkIntCh5.Location = new System.Drawing.Point(4, 21);
			this.chkIntCh5.Name = "chkIntCh5";
			this.chkIntCh5.Size = new System.Drawing.Size(98, 20);
			this.chkIntCh5.TabIndex = 1;
			this.chkIntCh5.Text = "Proc Var";
			this.chkIntCh5.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblInternalChans
			// 
			this.lblInternalChans.Location = new System.Drawing.Point(3, 3);
			this.lblInternalChans.Name = "lblInternalChans";
			this.lblInternalChans.Size = new System.Drawing.Size(99, 20);
			this.lblInternalChans.Text = "Internal Chans";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.LightGray;
			this.panel2.Controls.Add(this.chkSysD);
			this.panel2.Controls.Add(this.chkSysC);
			this.panel2.Controls.Add(this.chkSysB);
			this.panel2.Controls.Add(this.chkSysA);
			this.panel2.Controls.Add(this.lblRefrigSys);
			this.panel2.Location = new System.Drawing.Point(372, 127);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(105, 121);
			// 
			// chkSysD
			// 
			this.chkSysD.Location = new System.Drawing.Point(4, 96);
			this.chkSysD.Name = "chkSysD";
			this.chkSysD.Size = new System.Drawing.Size(98, 20);
			this.chkSysD.TabIndex = 5;
			this.chkSysD.Text = "System D";
			this.chkSysD.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkSysC
			// 
			this.chkSysC.Location = new System.Drawing.Point(4, 71);
			this.chkSysC.Name = "chkSysC";
			this.chkSysC.Size = new System.Drawing.Size(98, 20);
			this.chkSysC.TabIndex = 3;
			this.chkSysC.Text = "System C";
			this.chkSysC.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkSysB
			// 
			this.chkSysB.Location = new System.Drawing.Point(4, 46);
			this.chkSysB.Name = "chkSysB";
			this.chkSysB.Size = new System.Drawing.Size(98, 20);
			this.chkSysB.TabIndex = 2;
			this.chkSysB.Text = "System B";
			this.chkSysB.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkSysA
			// 
			this.chkSysA.Location = new System.Drawing.Point(4, 21);
			this.chkSysA.Name = "chkSysA";
			this.chkSysA.Size = new System.Drawing.Size(98, 20);
			this.chkSysA.TabIndex = 1;
			this.chkSysA.Text = "System A";
			this.chkSysA.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblRefrigSys
			// 
			this.lblRefrigSys.Location = new System.Drawing.Point(3, 3);
			this.lblRefrigSys.Name = "lblRefrigSys";
			this.lblRefrigSys.Size = new System.Drawing.Size(99, 20);
			this.lblRefrigSys.Text = "Refrig Systems";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.LightGray;
			this.panel3.Controls.Add(this.chkMon16);
			this.panel3.Controls.Add(this.chkMon15);
			this.panel3.Controls.Add(this.chkMon14);
			this.panel3.Controls.Add(this.chkMon13);
			this.panel3.Controls.Add(this.chkMon12);
			this.panel3.Controls.Add(this.chkMon11);
			this.panel3.Controls.Add(this.chkMon10);
			this.panel3.Controls.Add(this.chkMon9);
			this.panel3.Controls.Add(this.chkMon8);
			this.panel3.Controls.Add(this.chkMon7);
			this.panel3.Controls.Add(this.chkMon6);
			this.panel3.Controls.Add(this.chkMon5);
			this.panel3.Controls.Add(this.chkMon4);
			this.panel3.Controls.Add(this.chkMon3);
			this.panel3.Controls.Add(this.chkMon2);
			this.panel3.Controls.Add(this.chkMon1);
			this.panel3.Controls.Add(this.lblMonChans);
			this.panel3.Location = new System.Drawing.Point(4, 102);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(362, 121);
			// 
			// chkMon16
			// 
			this.chkMon16.Location = new System.Drawing.Point(280, 96);
			this.chkMon16.Name = "chkMon16";
			this.chkMon16.Size = new System.Drawing.Size(79, 20);
			this.chkMon16.TabIndex = 18;
			this.chkMon16.Text = "Throttle";
			this.chkMon16.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon15
			// 
			this.chkMon15.Location = new System.Drawing.Point(280, 71);
			this.chkMon15.Name = "chkMon15";
			this.chkMon15.Size = new System.Drawing.Size(79, 20);
			this.chkMon15.TabIndex = 17;
			this.chkMon15.Text = "Throttle";
			this.chkMon15.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon14
			// 
			this.chkMon14.Location = new System.Drawing.Point(280, 46);
			this.chkMon14.Name = "chkMon14";
			this.chkMon14.Size = new System.Drawing.Size(79, 20);
			this.chkMon14.TabIndex = 16;
			this.chkMon14.Text = "Setpoint";
			this.chkMon14.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon13
			// 
			this.chkMon13.Location = new System.Drawing.Point(280, 21);
			this.chkMon13.Name = "chkMon13";
			this.chkMon13.Size = new System.Drawing.Size(79, 20);
			this.chkMon13.TabIndex = 15;
			this.chkMon13.Text = "Proc Var";
			this.chkMon13.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon12
			// 
			this.chkMon12.Location = new System.Drawing.Point(188, 96);
			this.chkMon12.Name = "chkMon12";
			this.chkMon12.Size = new System.Drawing.Size(79, 20);
			this.chkMon12.TabIndex = 14;
			this.chkMon12.Text = "Throttle";
			this.chkMon12.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon11
			// 
			this.chkMon11.Location = new System.Drawing.Point(188, 71);
			this.chkMon11.Name = "chkMon11";
			this.chkMon11.Size = new System.Drawing.Size(79, 20);
			this.chkMon11.TabIndex = 13;
			this.chkMon11.Text = "Throttle";
			this.chkMon11.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon10
			// 
			this.chkMon10.Location = new System.Drawing.Point(188, 46);
			this.chkMon10.Name = "chkMon10";
			this.chkMon10.Size = new System.Drawing.Size(79, 20);
			this.chkMon10.TabIndex = 12;
			this.chkMon10.Text = "Setpoint";
			this.chkMon10.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon9
			// 
			this.chkMon9.Location = new System.Drawing.Point(188, 21);
			this.chkMon9.Name = "chkMon9";
			this.chkMon9.Size = new System.Drawing.Size(79, 20);
			this.chkMon9.TabIndex = 11;
			this.chkMon9.Text = "Proc Var";
			this.chkMon9.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon8
			// 
			this.chkMon8.Location = new System.Drawing.Point(96, 96);
			this.chkMon8.Name = "chkMon8";
			this.chkMon8.Size = new System.Drawing.Size(79, 20);
			this.chkMon8.TabIndex = 10;
			this.chkMon8.Text = "Throttle";
			this.chkMon8.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon7
			// 
			this.chkMon7.Location = new System.Drawing.Point(96, 71);
			this.chkMon7.Name = "chkMon7";
			this.chkMon7.Size = new System.Drawing.Size(79, 20);
			this.chkMon7.TabIndex = 9;
			this.chkMon7.Text = "Throttle";
			this.chkMon7.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon6
			// 
			this.chkMon6.Location = new System.Drawing.Point(96, 46);
			this.chkMon6.Name = "chkMon6";
			this.chkMon6.Size = new System.Drawing.Size(79, 20);
			this.chkMon6.TabIndex = 8;
			this.chkMon6.Text = "Setpoint";
			this.chkMon6.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon5
			// 
			this.chkMon5.Location = new System.Drawing.Point(96, 21);
			this.chkMon5.Name = "chkMon5";
			this.chkMon5.Size = new System.Drawing.Size(79, 20);
			this.chkMon5.TabIndex = 7;
			this.chkMon5.Text = "Proc Var";
			this.chkMon5.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon4
			// 
			this.chkMon4.Location = new System.Drawing.Point(4, 96);
			this.chkMon4.Name = "chkMon4";
			this.chkMon4.Size = new System.Drawing.Size(79, 20);
			this.chkMon4.TabIndex = 5;
			this.chkMon4.Text = "Throttle";
			this.chkMon4.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon3
			// 
			this.chkMon3.Location = new System.Drawing.Point(4, 71);
			this.chkMon3.Name = "chkMon3";
			this.chkMon3.Size = new System.Drawing.Size(79, 20);
			this.chkMon3.TabIndex = 3;
			this.chkMon3.Text = "Throttle";
			this.chkMon3.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon2
			// 
			this.chkMon2.Location = new System.Drawing.Point(4, 46);
			this.chkMon2.Name = "chkMon2";
			this.chkMon2.Size = new System.Drawing.Size(79, 20);
			this.chkMon2.TabIndex = 2;
			this.chkMon2.Text = "Setpoint";
			this.chkMon2.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkMon1
			// 
			this.chkMon1.Location = new System.Drawing.Point(4, 21);
			this.chkMon1.Name = "chkMon1";
			this.chkMon1.Size = new System.Drawing.Size(79, 20);
			this.chkMon1.TabIndex = 1;
			this.chkMon1.Text = "Proc Var";
			this.chkMon1.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblMonChans
			// 
			this.lblMonChans.Location = new System.Drawing.Point(3, 3);
			this.lblMonChans.Name = "lblMonChans";
			this.lblMonChans.Size = new System.Drawing.Size(175, 20);
			this.lblMonChans.Text = "Monitor Channels";
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.Location = new System.Drawing.Point(268, 227);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new System.Drawing.Size(98, 20);
			this.btnDeselectAll.TabIndex = 7;
			this.btnDeselectAll.Text = "Deselect All";
			this.btnDeselectAll.Click += new System.EventHandler(this.OnClick_None);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(164, 227);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(98, 20);
			this.btnSelectAll.TabIndex = 8;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.OnClick_All);
			// 
			// chkThermAlarms
			// 
			this.chkThermAlarms.Location = new System.Drawing.Point(8, 226);
			this.chkThermAlarms.Name = "chkThermAlarms";
			this.chkThermAlarms.Size = new System.Drawing.Size(120, 20);
			this.chkThermAlarms.TabIndex = 7;
			this.chkThermAlarms.Text = "Therm Alarms";
			this.chkThermAlarms.Click += new System.EventHandler(this.OnCheck);
			// 
			// ExportWiz_DataSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.chkThermAlarms);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnDeselectAll);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelCh4);
			this.Controls.Add(this.panelCh3);
			this.Controls.Add(this.panelCh2);
			this.Controls.Add(this.panelCh1);
			this.Name = "ExportWiz_DataSelect";
			this.NextStep = "ExportWiz_DataRange";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_Intro";
			this.Size = new System.Drawing.Size(480, 116);
			this.StepDescription = "Select the data you would like to export.";
			this.StepTitle = "Export Data";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panelCh1.ResumeLayout(false);
			this.panelCh2.ResumeLayout(false);
			this.panelCh3.ResumeLayout(false);
			this.panelCh4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
