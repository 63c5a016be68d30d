using System;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;


namespace GarsaRex.ThermAlarms.TACalWizard
{
	public class TACalWizard : BaseWizard
	{
		#region Data Members
		public byte m_AlarmConfig = 1;
		private JalreRo.Config m_Config;
		private TickLoop m_Tick;
		public byte m_iAlarm;
		public byte m_AnalogType;

		public int m_iSelAlarmType;

		public float m_fZeroVal;
		public float m_fSpanVal = 100.0F;
		#endregion

		#region Designer Code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TACalWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(488, 355);
			this.ControlBox = false;
			this.FirstStepName = "TACalWiz_Intro";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TACalWizard";
			this.Text = "Therm Alarm Calibration Wizard";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Constructor, ect
		// ea_index is zero based.
		public TACalWizard(byte ea_index, JalreRo.Config ram, TickLoop tick) : base(ram)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			m_Config = ram;
			m_Tick = tick;
			m_iAlarm = ea_index;	// zero based

			if(m_Tick.TBus.m_TAVersion[m_iAlarm] < 0x100)		// if ver 1.xx alarm
			{
				m_AlarmConfig = 1;		// analog
				m_AnalogType = 0;
			}
			else
			{
				m_AlarmConfig = m_Config.m_EAConfig[(int)(m_iAlarm)].AlarmConfig;
				m_AnalogType = m_Config.m_EAConfig[(int)(m_iAlarm)].Type;
			}

			// Add Wizard steps here in the order you want the wizard to display them.
			AddStep("TACalWiz_Intro", new TACalWiz_Intro(
				Lang.GetString("TACalWiz_Intro_Title"), 
				Lang.GetString("TACalWiz_Intro_Desc")));
			AddStep("TACalWiz_Select", new TACalWiz_Select(
				Lang.GetString("TACalWiz_Select_Title"), 
				Lang.GetString("TACalWiz_Select_Desc")));
			AddStep("TACalWiz_Zero", new TACalWiz_Zero(
				Lang.GetString("TACalWiz_Zero_Title"), 
				Lang.GetString("TACalWiz_Zero_Desc")));
			AddStep("TACalWiz_ZeroWait", new TACalWiz_ZeroWait(
				Lang.GetString("TACalWiz_ZeroWait_Title"), 
				Lang.GetString("TACalWiz_ZeroWait_Desc")));
			AddStep("TACalWiz_Span", new TACalWiz_Span(
				Lang.GetString("TACalWiz_Span_Title"), 
				Lang.GetString("TACalWiz_Span_Desc")));
			AddStep("TACalWiz_SpanWait", new TACalWiz_SpanWait(
				Lang.GetString("TACalWiz_SpanWait_Title"), 
				Lang.GetString("TACalWiz_SpanWait_Desc")));
			AddStep("TACalWiz_Finish", new TACalWiz_Finish(
				Lang.GetString("TACalWiz_Finish_Title"), 
				Lang.GetString("TACalWiz_Finish_Desc")));
		}
		#endregion

		#region Properties
		public JalreRo.Config m_JalreRo
		{
			get
			{
				return this.m_Config;
			}
		}
		public TickLoop m_TickLoop
		{
			get
			{
				return this.m_Tick;
			}
		}
		#endregion

		#region Public Methods
		public void SendZeroCal()
		{
			m_JalreRo.m_TACalNum = this.m_iAlarm;
			m_JalreRo.m_TACalZeroSpan = false;
			m_JalreRo.m_fTACalValue = m_fZeroVal;
			m_JalreRo.m_AAAction = 0;		// tempcal

			if(0 == this.m_iSelAlarmType)
			{
				// Zero Therm
				m_Tick.SendThermAlarmCal = true;
				m_Tick.SendThermAlarmCalEvent.Reset();
				m_Tick.SendThermAlarmCalEvent.WaitOne(5000, false);
			}
			else
			{
				// Zero Analog
				m_Tick.SendAnalogAlarmCal = true;
				m_Tick.SendAnalogAlarmCalEvent.Reset();
				m_Tick.SendAnalogAlarmCalEvent.WaitOne(5000, false);
			}
		}
		public void SendSpanCal()
		{
			m_JalreRo.m_TACalNum = this.m_iAlarm;
			m_JalreRo.m_TACalZeroSpan = true;
			m_JalreRo.m_fTACalValue = m_fSpanVal;
			m_JalreRo.m_AAAction = 1;


			if(0 == this.m_iSelAlarmType)
			{
				// Span Therm
				m_Tick.SendThermAlarmCal = true;
				m_Tick.SendThermAlarmCalEvent.Reset();
				m_Tick.SendThermAlarmCalEvent.WaitOne(5000, false);
			}
			else
			{
				// Span Analog
				m_Tick.SendAnalogAlarmCal = true;
				m_Tick.SendAnalogAlarmCalEvent.Reset();
				m_Tick.SendAnalogAlarmCalEvent.WaitOne(5000, false);
			}
		}
		#endregion

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
	}
}
