/*
 * Runs the analog input calibration wizard. The constructor registers eleven named steps, and the
 * public fields carry each step's selections to later steps. The three Send methods turn those
 * selections into per-CM bitmasks in the configuration's calibration data. Each then raises
 * SendAICalData on the tick loop and blocks until SendAICalDataEvent is signalled, for at most
 * five seconds. Cancel only sets the tick loop's SendCalCancel flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JalreRo;

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// Summary description for AICalWizard.
	/// </summary>
	public class AICalWizard : WizardBase.BaseWizard
	{
		private JalreRo.Config m_Config;
		private TickLoop m_Tick;

		// various public variables used to transfer info between steps
		public string[]		m_strCMInputs = new string[4];
		public bool m_bCalError;
		/// <summary>
		/// These three arrays are parallel, one slot per channel 0–15, and SendCalStat reads them.
		/// For a selected channel, m_nCM must be 0–3 because it indexes a four-entry array. Its
		/// m_nInput minus the analog-input offset must be 0–7 for the bit to survive the byte cast.
		/// </summary>
		public bool[]		m_bCalChan = new bool[16];
		public int[]			m_nCM = new int[16];
		public int[]			m_nInput = new int[16];
		/// <summary>
		/// Element x becomes bit x of the thermocouple mask in SendTCCalStat.
		/// </summary>
		public bool[] m_bTC = new bool[8];
		public bool[] m_bAI = new bool[4];
		public AI_CFGCAL_INPUTTYPE m_CfgCalType;
		/// <summary>
		/// Picks which of the four CM entries receives the TC or AI mask. If the value is outside
		/// 0–3, every entry is written as zero.
		/// </summary>
		public int			m_CfgCalCM;
		public float		m_fZeroPoint;
		public float		m_fSpanPoint;

		public AI_CALWIZ_TYPE m_WizardType;

		public JalreRo.Config m_JalreRo { get { return m_Config; }}
		public TickLoop m_TickLoop { get { return m_Tick; }}

		public AICalWizard(AI_CALWIZ_TYPE wiz_type, JalreRo.Config ram, TickLoop tick) : base(ram)
		{
			InitializeComponent();

			m_Config = ram;
			m_Tick = tick;
			m_WizardType = wiz_type;

			m_strCMInputs[0] = "";
			m_strCMInputs[1] = "";
			m_strCMInputs[2] = "";
			m_strCMInputs[3] = "";

			AddStep("AICalWiz_Intro",
				new AICalWiz_Intro(GarsaRex.Globalization.Lang.GetString("AICalWiz_Intro_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_Intro_Desc")));
			AddStep("AICalWiz_Select",
				new AICalWiz_Select(tick.TBus.m_bCM, GarsaRex.Globalization.Lang.GetString("AICalWiz_Select_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_Select_Desc")));
			AddStep("AICalWiz_TCSelect",
				new AICalWiz_TCSelect(GarsaRex.Globalization.Lang.GetString("AICalWiz_TCSelect_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_TCSelect_Desc")));
			AddStep("AICalWiz_AISelect",
				new AICalWiz_AISelect(GarsaRex.Globalization.Lang.GetString("AICalWiz_AISelect_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_AISelect_Desc")));
			AddStep("AICalWiz_Zero",
				new AICalWiz_Zero(GarsaRex.Globalization.Lang.GetString("AICalWiz_Zero_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_Zero_Desc")));
			AddStep("AICalWiz_ZeroWait",
				new AICalWiz_ZeroWait(GarsaRex.Globalization.Lang.GetString("AICalWiz_ZeroWait_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_ZeroWait_Desc")));
			AddStep("AICalWiz_Span",
				new AICalWiz_Span(GarsaRex.Globalization.Lang.GetString("AICalWiz_Span_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_Span_Desc")));
			AddStep("AICalWiz_SpanWait",
				new AICalWiz_SpanWait(GarsaRex.Globalization.Lang.GetString("AICalWiz_SpanWait_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_SpanWait_Desc")));
			AddStep("AICalWiz_PVSelect",
				new AICalWiz_PVSelect(GarsaRex.Globalization.Lang.GetString("AICalWiz_PVSelect_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_PVSelect_Desc")));
			AddStep("AICalWiz_MonSelect",
				new AICalWiz_MonSelect(GarsaRex.Globalization.Lang.GetString("AICalWiz_MonSelect_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_MonSelect_Desc")));
			AddStep("AICalWiz_Finish",
				new AICalWiz_Finish(GarsaRex.Globalization.Lang.GetString("AICalWiz_Finish_Title"),
				GarsaRex.Globalization.Lang.GetString("AICalWiz_Finish_Desc")));

			m_bCalError = false;
		}

		/// <summary>
		/// Worked example: m_bTC[0] and m_bTC[2] set gives tc_cal = 1 | 4 = 5. That value goes into
		/// tc_cal[m_CfgCalCM], the other three entries get 0, and all ain_cal entries are cleared.
		/// </summary>
		public void SendTCCalStat()
		{
			byte tc_cal = 0;
			
			for (byte x = 0; x < 8; x++)
			{
				if(m_bTC[x])
					tc_cal |= (byte)(1 << x);
			}
			
			for(int i = 0; i < 4; i++)
			{	
				if(i == m_CfgCalCM)
					m_JalreRo.m_CalData.tc_cal[i] = tc_cal;
				else	
					m_JalreRo.m_CalData.tc_cal[i] = 0;
				
				m_JalreRo.m_CalData.ain_cal[i] = 0;
			}

			// The event is reset before the flag is raised, so a signal left from an earlier send
			// cannot end this wait at once. WaitOne's result is ignored, so after five seconds the
			// caller continues whether or not the send finished.
			m_Tick.SendAICalDataEvent.Reset();
			m_Tick.SendAICalData = true;
			m_Tick.SendAICalDataEvent.WaitOne(5000, false);
		}
		
		/// <summary>
		/// Mirrors SendTCCalStat with the four AI flags. Example: m_bAI[1] and m_bAI[3] give 2 | 8
		/// = 10 in ain_cal[m_CfgCalCM], and all tc_cal entries are cleared.
		/// </summary>
		public void SendAICalStat()
		{
			byte ain_cal = 0;
			
			for (byte x = 0; x < 4; x++)
			{
				if(m_bAI[x])
					ain_cal |= (byte)(1 << x);
			}
			
			for(int i = 0; i < 4; i++)
			{
				if(i == m_CfgCalCM)
					m_JalreRo.m_CalData.ain_cal[i] = ain_cal;
				else
					m_JalreRo.m_CalData.ain_cal[i] = 0;

				m_JalreRo.m_CalData.tc_cal[i] = 0;
			}

			m_Tick.SendAICalDataEvent.Reset();
			m_Tick.SendAICalData = true;
			m_Tick.SendAICalDataEvent.WaitOne(5000, false);
		}
		
		public void SendCalStat()
		{
			int[] uin = new int[4];
			uin[0] = uin[1] = uin[2] = uin[3] = 0;
			byte ain_adj = 0;

			// For analog-input calibration, input numbers are shifted down by 8 so that they map
			// to bits 0–7.
			if(m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
				ain_adj = 8;

			int i;
			for(i = 0; i < 16; i++)	
			{
				if(m_bCalChan[i])		
				{
					// Example: analog input type, m_nCM[i] = 1, m_nInput[i] = 10 gives uin[1] |= 1
					// << 2, so uin[1] becomes 4.
					uin[m_nCM[i]] |= (1 << (m_nInput[i] - ain_adj));
				}
			}
			
			for(i = 0; i < 4; i++)
			{
				m_JalreRo.m_CalData.tc_cal[i] = 0;
				m_JalreRo.m_CalData.ain_cal[i] = 0;

				// The calibration type decides which array receives the masks. The other array
				// stays zero for all four entries.
				if(m_JalreRo.m_CalData.type != JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
					m_JalreRo.m_CalData.tc_cal[i] = (byte)uin[i];
				else
					m_JalreRo.m_CalData.ain_cal[i] = (byte)uin[i];
			}

			m_Tick.SendAICalDataEvent.Reset();
			m_Tick.SendAICalData = true;
			m_Tick.SendAICalDataEvent.WaitOne(5000, false);
		}

		/// <summary>
		/// Wired to the Cancel event in InitializeComponent. Unlike the Send methods, it does not
		/// wait for the tick loop.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			m_Tick.SendCalCancel = true;
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AICalWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(488, 355);
			this.ControlBox = false;
			this.FirstStepName = "AICalWiz_Intro";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AICalWizard";
			this.Text = "Analog Input Cal Wizard";
			this.Cancel += new System.EventHandler(this.OnCancel);
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
