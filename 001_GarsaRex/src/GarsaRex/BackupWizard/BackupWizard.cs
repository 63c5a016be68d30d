/*
 * Builds the backup wizard form. Its steps share the backup choices through public fields: what to
 * include, an optional custom date range and a target location. It registers five steps in order
 * under string keys, and the first step is the intro key set in InitializeComponent. The config
 * object passed in also goes to the base wizard and is exposed read-only as m_JalreRo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.BackupWizard;
using GarsaRex.Globalization;

namespace GarsaRex.BackupWizard
{
	public class BackupWizard : BaseWizard
	{
		private JalreRo.Config m_Config;

		/// <summary>
		/// All include flags start false, so nothing is selected until a step sets one.
		/// </summary>
		public bool m_bPrograms = false;
		public bool m_bSetup = false;
		public bool m_bDataLog = false;
		public bool m_bActivityLog = false;
		public bool m_bCustomDates = false;

		public DateTime m_StartDate;
		public DateTime m_EndDate;

		private System.ComponentModel.IContainer components;
		public JalreRo.Config m_JalreRo {
			get { return m_Config; } 
		}

		/// <summary>
		/// Empty by default; no location is chosen until something assigns it.
		/// </summary>
		public string m_strLocation = "";

		//=============================================================================
		#region Construction/Destruction
		//-----------------------------------------------------------------------------
		public BackupWizard(JalreRo.Config ram): base(ram)
		{
			InitializeComponent();
			// This runs after InitializeComponent so the controls exist when localized strings are
			// applied.
			Lang.LoadStrings(this);

			m_Config = ram;

			// The default range is the last seven days. Opened at noon, the start is noon seven
			// days earlier. Each bound reads the clock on its own, so the two can differ by a few
			// ticks from an exact week.
			m_EndDate = DateTime.Now;
			m_StartDate = DateTime.Now.AddDays(-7);
		
			// Each key must match the names used by FirstStepName and by the steps' own NextStep
			// and PreviousStep values, or navigation cannot find the step.
			AddStep("BackupWiz_Intro", new BackupWiz_Intro(Lang.GetString("BackupWiz_Intro_Title"),Lang.GetString("BackupWiz_Intro_Desc")));
			AddStep("BackupWiz_Select", new BackupWiz_Select(Lang.GetString("BackupWiz_Select_Title"),Lang.GetString("BackupWiz_Select_Desc")));
			AddStep("BackupWiz_Date", new BackupWiz_Date(Lang.GetString("BackupWiz_Date_Title"),Lang.GetString("BackupWiz_Date_Desc")));
			AddStep("BackupWiz_Location", new BackupWiz_Location(Lang.GetString("BackupWiz_Location_Title"),Lang.GetString("BackupWiz_Location_Desc")));
			AddStep("BackupWiz_Finish", new BackupWiz_Finish(Lang.GetString("BackupWiz_Finish_Title"),Lang.GetString("BackupWiz_Finish_Desc")));
		}
		#region Dispose
		//---------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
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
		#endregion
		#endregion

		#region Designer generated code
		//=============================================================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		//-----------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BackupWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(488, 355);
			this.ControlBox = false;
			this.FirstStepName = "BackupWiz_Intro";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupWizard";
			this.Text = "Backup Wizard";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

	}
}
