/*
 * Hosts the program-creation wizard: it registers each step page under a name and owns the Profile
 * that the steps edit through a cast of Wizard. The names given to AddStep are the strings steps
 * assign to NextStep and PreviousStep, so they must match exactly. SaveProgram first recomputes
 * which of the four programmable channels any interval uses, then writes the profile to
 * m_ProgramPath.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for ProgramWizard.
	/// </summary>
	public class ProgramWizard : WizardBase.BaseWizard
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public JalreRo.Config m_JalreRo;
		public string m_ProgramPath;
		/// <summary>
		/// Shared editing state for the step pages; the constructor appends the first interval.
		/// </summary>
		public Profile m_Profile = new Profile();
		public ProgramWizard(JalreRo.Config ram) : base(ram)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);
			m_JalreRo = ram;
			m_Profile.AppendInterval();
			// Empty until a caller sets it; SaveProgram passes it to Profile.Save as is.
			m_ProgramPath = "";
			AddStep("PrgWiz_Intro",				new PrgWiz_Intro(Lang.GetString("PrgWiz_Intro_Title"), Lang.GetString("PrgWiz_Intro_Desc")));
			AddStep("PrgWiz_Name",				new PrgWiz_Name(Lang.GetString("PrgWiz_Name_Title"), Lang.GetString("PrgWiz_Name_Desc")));
			AddStep("PrgWiz_Humidity",			new PrgWiz_Humidity(Lang.GetString("PrgWiz_Humidity_Title"), Lang.GetString("PrgWiz_Humidity_Desc")));
			AddStep("PrgWiz_PTC",				new PrgWiz_PTC(Lang.GetString("PrgWiz_PTC_Title"), Lang.GetString("PrgWiz_PTC_Desc")));
			AddStep("PrgWiz_Altitude",			new PrgWiz_Altitude(Lang.GetString("PrgWiz_Altitude_Title"), Lang.GetString("PrgWiz_Altitude_Desc")));
			AddStep("PrgWiz_InitVal",			new PrgWiz_InitVal(Lang.GetString("PrgWiz_InitVal_Title"), Lang.GetString("PrgWiz_InitVal_Desc")));
			AddStep("PrgWiz_FinalVal",			new PrgWiz_FinalVal(Lang.GetString("PrgWiz_FinalVal_Title"), Lang.GetString("PrgWiz_FinalVal_Desc")));
			AddStep("PrgWiz_Time",				new PrgWiz_Time(Lang.GetString("PrgWiz_Time_Title"), Lang.GetString("PrgWiz_Time_Desc")));
			AddStep("PrgWiz_Refrig",			new PrgWiz_Refrig(Lang.GetString("PrgWiz_Refrig_Title"), Lang.GetString("PrgWiz_Refrig_Desc")));
			AddStep("PrgWiz_Auxiliaries",		new PrgWiz_Auxiliaries(Lang.GetString("PrgWiz_Auxiliaries_Title"), Lang.GetString("PrgWiz_Auxiliaries_Desc")));
			AddStep("PrgWiz_Loops",				new PrgWiz_Loops(Lang.GetString("PrgWiz_Loops_Title"), Lang.GetString("PrgWiz_Loops_Desc")));
			AddStep("PrgWiz_AddInterval",		new PrgWiz_AddInterval(Lang.GetString("PrgWiz_AddInterval_Title"), Lang.GetString("PrgWiz_AddInterval_Desc")));
			AddStep("PrgWiz_Finish",			new PrgWiz_Finish(Lang.GetString("PrgWiz_Finish_Title"), Lang.GetString("PrgWiz_Finish_Desc")));
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ProgramWizard
            //
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(488, 355);
            this.ControlBox = false;
            this.FirstStepName = "PrgWiz_Intro";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramWizard";
            this.Text = "Program Wizard";
            this.TopMost = true;
            this.ResumeLayout(false);
		}
		#endregion
		public void UpdateTitle()
		{
			// Format D prints the interval index as a plain integer, e.g. "Program Wizard -
			// Interval 2".
			this.Text = String.Format("Program Wizard - Interval {0:D}", m_Profile.CurrentInterval.m_nIndex);
		}
		public void UpdateTitle(string str)
		{
			this.Text = str;
		}
		public bool SaveProgram()
		{
			SetActiveChannels();
			return m_Profile.Save(m_ProgramPath);
		}
		/// <summary>
		/// A channel flag ends up true if any interval uses that channel, so the four flags are
		/// cleared first and the loop only ever sets them.
		/// </summary>
		void SetActiveChannels()
		{
			// initialize all to false
			m_Profile.m_bChActive[0] = false;
			m_Profile.m_bChActive[1] = false;
			m_Profile.m_bChActive[2] = false;
			m_Profile.m_bChActive[3] = false;
			foreach(Interval i in m_Profile.Intervals)
			{
				for(int j = 0; j < 4; j++)
				{
					if(IsProgChannelActive(j, i))
						m_Profile.m_bChActive[j] = true;
				}
			}
		}
		// returns true if programmable channel is used
		bool IsProgChannelActive(int ch, Interval i)
		{
			// ch is 0-based while m_iPTCChan, m_iHumChan and m_iAltChan are compared as ch + 1, so
			// a stored 0 matches no channel. Module types not listed leave the channel inactive.
			bool fRetCode = false;
			int j;

			byte type = m_JalreRo.m_AIConfig[ch].nType;
			JalreRo.CTRLTYPE nPTCStatus = m_JalreRo.m_AIConfig[ch].nPTCStatus;

			switch(type)
			{
				case (byte)ModuleType.MODULE_CH3:
				case (byte)ModuleType.MODULE_CH4_3:
					// With PTC control OFF these modules are always in use. With AIR, only the
					// channel named as reference by the selected PTC channel counts, e.g.
					// m_iPTCChan 3 reads m_AIConfig[2].nRefPV; with no PTC channel selected the
					// channel counts. Otherwise it counts only in intervals with PTC on and only
					// when it is the PTC channel.
					if(nPTCStatus == JalreRo.CTRLTYPE.OFF)
					{
						fRetCode = true;
					}
					else if(nPTCStatus == JalreRo.CTRLTYPE.AIR)
					{
						if(m_JalreRo.m_iPTCChan > 0)	// channel selected
						{
							j = m_JalreRo.m_AIConfig[m_JalreRo.m_iPTCChan - 1].nRefPV;
							if(ch == j) fRetCode = true;
						} 
						else 
							fRetCode = true;
					}
					else if(i.m_bPTC)
					{
						if(m_JalreRo.m_iPTCChan == ch + 1) fRetCode = true;
					}
					break;

				// Humidity and altitude module channels count only in intervals that turn that
				// feature on and only when they are the configured channel.
				case (byte)ModuleType.MODULE_CH6:
				case (byte)ModuleType.MODULE_CH6_2:
				case (byte)ModuleType.MODULE_CW3:
					if(i.m_bHumidity)
					{
						if(m_JalreRo.m_iHumChan == ch + 1)	fRetCode = true;
					}
					break;

				case (byte)ModuleType.MODULE_CH3_3:
				case (byte)ModuleType.MODULE_CH3_2:
					if(i.m_bAltitude)
					{
						if(m_JalreRo.m_iAltChan == ch + 1)	fRetCode = true;
					}
					break;

				// These module types count as used in every program, whatever the interval
				// settings.
				case (byte)ModuleType.MODULE_CP:
				case (byte)ModuleType.MODULE_CH2:
				case (byte)ModuleType.MODULE_CH2_2:
					fRetCode = true;
					break;
			}
			return fRetCode;
		}
	}
}
