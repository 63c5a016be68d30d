/*
 * Runs the wizard step that waits 30 seconds for a precise high reading and then hands calibration
 * data to the tick loop. Showing the step resets the countdown and starts a one-second timer. Each
 * tick updates the label and navigation, and NextStep stays empty until the count reaches zero.
 * Pressing Next first calls SaveData, which fills the shared calibration record, signals the tick
 * loop through a flag and an event, and blocks up to five seconds. It then turns a missing success
 * flag into the wizard error flag that the finish step reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WizardBase;
using JalreRo;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// Waits for a precise high calibration reading.
	/// </summary>
	public class AICalWiz_SpanWait : BaseInteriorStep
	{

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.Timer WaitTimer;
		/// <summary>
		/// Seconds left in the countdown, reset to 30 on every show.
		/// </summary>
		private int m_nTime;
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
		#region Designer generated code
		//=============================================================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		//-----------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.lblWait = new System.Windows.Forms.Label();
			this.components = new System.ComponentModel.Container();
			this.WaitTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblWait
			// 
			this.lblWait.Location = new System.Drawing.Point(51, 46);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(371, 20);
			this.lblWait.Text = "Please Wait...";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// WaitTimer
			// 
			this.WaitTimer.Interval = 1000;
			this.WaitTimer.Tick += new System.EventHandler(this.OnWaitTimer);
			// 
			// AICalWiz_SpanWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblWait);
			this.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.Name = "AICalWiz_SpanWait";
			this.NumLinesToDraw = 0;
			this.StepDescription = "Please wait while a precise input reading is obtained.";
			this.StepTitle = "High Calibration Value";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
		//=============================================================================
		#region Construction/Destruction
		//-----------------------------------------------------------------------------
		public AICalWiz_SpanWait() : base()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		public AICalWiz_SpanWait(string title, string desc) : base()
		{
			InitializeComponent();
			Lang.LoadStrings(this);

			StepTitle = title;
			StepDescription = desc;
		}
		#endregion

		#region Methods
		//=============================================================================

		//-----------------------------------------------------------------------------
		private void OnWaitTimer(object sender, EventArgs e)
		{
			try
			{
				// The count is decremented before the test, so 30 ticks after showing it reaches 0
				// and the timer stops. Any exception also stops the timer, which can leave Next
				// unavailable if the count had not reached zero.
				m_nTime--;

				if (m_nTime == 0)
				{
					WaitTimer.Enabled = false;
				}

				UpdateMessage();
				UpdateNavButtons();
			}
			catch (Exception)
			{
				WaitTimer.Enabled = false;
			}
		}

		//-----------------------------------------------------------------------------
		private void UpdateMessage()
		{
			if (m_nTime > 0)
			{
				// The localized text is a format string whose first placeholder gets the seconds
				// left, for example 12.
				lblWait.Text = string.Format(Lang.GetString("PLEASE_WAIT"), m_nTime);
			}
			else
			{
				lblWait.Text = Lang.GetString("FINISHED_READING");
			}
		}

		//-----------------------------------------------------------------------------
		private void UpdateNavButtons()
		{
			//-------------------------------------------
			// enable next if done waiting
			//-------------------------------------------
			if (m_nTime > 0)
			{
				// With an empty NextStep there is no step to move forward to while the countdown
				// runs.
				NextStep = "";
			}
			else
			{
				NextStep = "AICalWiz_Finish";
			}

			// The previous step is always the span step. Going back and returning shows this step
			// again, which restarts the 30-second wait.
			PreviousStep = "AICalWiz_Span";
		}

		//-----------------------------------------------------------------------------
		private void SaveData()
		{
			AICalWizard wizard = (AICalWizard)Wizard;

			//------------------------------------------
			// set input cal index for note
			//------------------------------------------
			wizard.m_JalreRo.m_CalData.index = 3;

			if (wizard.m_JalreRo.m_CalData.type == AI_CAL_TYPES.THERMOCOUPLE)
			{
				// The temperature comes from the user's span point for a thermocouple, is a fixed
				// constant for an RTD, and is left as it was for an analog input.
				wizard.m_JalreRo.m_CalData.temp = wizard.m_fSpanPoint;
				// The event is reset before the send flag is raised, so a signal left over from an
				// earlier send cannot end the wait at once. WaitOne blocks the UI thread for up to
				// 5000 ms, and a timeout counts as a calibration error.
				wizard.m_TickLoop.SendAICalDataEvent.Reset();
				wizard.m_TickLoop.SendAICalData = true;
				if (!wizard.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false))
					wizard.m_bCalError = true;
			}
			else if (wizard.m_JalreRo.m_CalData.type == AI_CAL_TYPES.ANALOG_INPUT)
			{
				wizard.m_TickLoop.SendAICalDataEvent.Reset();
				wizard.m_TickLoop.SendAICalData = true;
				if (!wizard.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false))
					wizard.m_bCalError = true;
			}
			else if (wizard.m_JalreRo.m_CalData.type == AI_CAL_TYPES.RTD)
			{
				wizard.m_JalreRo.m_CalData.temp = 157.188f;
				wizard.m_TickLoop.SendAICalDataEvent.Reset();
				wizard.m_TickLoop.SendAICalData = true;
				if (!wizard.m_TickLoop.SendAICalDataEvent.WaitOne(5000, false))
					wizard.m_bCalError = true;
			}

			// Apart from a timeout, the result is judged by the shared success flag. If no branch matched, nothing
			// was sent and the flag keeps its earlier value. The error flag is never cleared here.
			if (!wizard.m_JalreRo.m_CalData.success)
				wizard.m_bCalError = true;
		}

		//-----------------------------------------------------------------------------
		protected override void OnNext()
		{
			// SaveData runs before moving on, so the error flag is settled before the finish step
			// can read it.
			SaveData();
			base.OnNext();
		}

		#endregion

		//=============================================================================
		#region Event handlers
		//-----------------------------------------------------------------------------
		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			m_nTime = 30;
			UpdateMessage();
			UpdateNavButtons();
			WaitTimer.Enabled = true;
		}
		#endregion

	}
}
