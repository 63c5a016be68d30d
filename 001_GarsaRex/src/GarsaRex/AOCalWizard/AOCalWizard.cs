/*
 * Runs a five-step wizard for calibrating an analog output. The constructor registers intro,
 * select, low, high and finish steps with the base wizard, which starts at the intro step named in
 * InitializeComponent. The wizard keeps the configuration and tick loop it was given and exposes
 * them through read-only properties. It also carries public fields for the calibration state:
 * channel, output value, method number, zero and span counts, and an error flag. Cancelling the
 * form only posts a cancel request to the tick loop.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using WizardBase;
using GarsaRex;
using GarsaRex.Globalization;
using JalreRo;

namespace GarsaRex.AOCalWizard
{
	/// <summary>
	/// Summary description for AOCalWizard.
	/// </summary>
	public class AOCalWizard : BaseWizard
	{

		private JalreRo.Config		m_Config;
		private TickLoop			m_Tick;

		public bool					m_bCalError;
		public string				m_strTBString;
		public string				m_strSignal;
		public int					m_ZeroCounts;
		public int					m_SpanCounts;

		public int					m_nAONum;		// AO channel number
		public int					m_nOutput;		// output signal value
		public int					m_nCM;			// cal method number

		private System.ComponentModel.IContainer components;

		public JalreRo.Config m_JalreRo
		{
			get{ return m_Config; }
		}
		public TickLoop m_TickLoop
		{
			get{ return m_Tick; }
		}

		/// <summary>
		/// ram is both passed to the base class and stored here. Each step's title and description
		/// are looked up through Lang by key. InitializeComponent runs first, so FirstStepName
		/// already names "AOCalWiz_Intro" when that key is registered below.
		/// </summary>
		public AOCalWizard(JalreRo.Config ram, TickLoop tick) : base(ram)
		{
			InitializeComponent();

			m_Config = ram;
			m_Tick = tick;

			// create the step descriptions
			IStepDescription Step1 = new AOCalWiz_Intro( Lang.GetString("AOCalWiz_Intro_Title"),
				Lang.GetString("AOCalWiz_Intro_Desc") );
			IStepDescription Step2 = new AOCalWiz_Select( Lang.GetString("AOCalWiz_Select_Title"),
				Lang.GetString("AOCalWiz_Select_Desc") );
			IStepDescription Step3 = new AOCalWiz_Low( Lang.GetString("AOCalWiz_Low_Title"),
				Lang.GetString("AOCalWiz_Low_Desc") );
			IStepDescription Step4 = new AOCalWiz_High( Lang.GetString("AOCalWiz_High_Title"),
				Lang.GetString("AOCalWiz_High_Desc") );
			IStepDescription Step5 = new AOCalWiz_Finish( Lang.GetString("AOCalWiz_Finish_Title"),
				Lang.GetString("AOCalWiz_Finish_Desc") );

			AddStep("AOCalWiz_Intro", Step1);
			AddStep("AOCalWiz_Select", Step2);
			AddStep("AOCalWiz_Low", Step3);
			AddStep("AOCalWiz_High", Step4);
			AddStep("AOCalWiz_Finish", Step5);

			m_bCalError = false;
		}

		/// <summary>
		/// Handles the Cancel event wired in InitializeComponent by raising a flag on the tick loop
		/// and leaving the loop to act on it.
		/// </summary>
		private void OnCancel(object sender, EventArgs e)
		{
			m_Tick.SendCalCancel = true;
		}

		#region Windows Form Designer generated code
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


		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(488, 355);
			this.ControlBox = false;
			this.FirstStepName = "AOCalWiz_Intro";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AOCalWizard";
			this.Text = "Analog Output Cal Wizard";
			this.Cancel += new System.EventHandler(this.OnCancel);
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
