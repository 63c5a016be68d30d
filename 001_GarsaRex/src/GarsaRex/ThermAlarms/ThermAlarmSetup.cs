/*
 * Shows and edits the settings of up to four alarm slots. Each slot has a column backed by
 * m_TAConfig, a column backed by m_EAConfig and an optional vibration panel. LoadData copies the
 * stored config into text boxes and two pending-index arrays. SaveData parses everything back into
 * m_JalreRo and then raises SendThermAlarm on the tick loop. UpdateControls decides what each slot
 * shows, whether it can be edited, and where its panel sits, using the presence flags and versions
 * on TBus and the current access level. It runs on activation, on OnUpdate, and whenever the
 * one-second timer sees the number of present slots change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.ThermAlarms.TACalWizard;
using System.Collections.ObjectModel;

namespace GarsaRex.ThermAlarms
{
	public class ThermAlarmSetup : TabControlExtremePage
	{

		/// <summary>
		/// Number of present slots seen at the last timer tick. It starts at 0, so the first tick
		/// that finds any slot present forces a refresh.
		/// </summary>
		int m_NumTAs;

		/// <summary>
		/// Set while a numeric input prompt is open for a text box and cleared afterwards, so a
		/// repeated GotFocus from the same box does not start a second prompt.
		/// </summary>
		private object m_LastFocusControl;
		/// <summary>
		/// Pending reset-mode index per slot (0 to 3). LoadData and the reset dialog write it;
		/// SaveData copies it into m_TAConfig. Nothing reaches the config until a successful save.
		/// </summary>
		private int[] tempThermResetIndex = new int[4];
		/// <summary>
		/// Pending max-frequency index per slot, kept in the 0..4 range used by the frequency
		/// dialog and written to m_EAConfig.MaxFreq by SaveData.
		/// </summary>
		private int[] tempThermMaxFreqIndex = new int[4];
		/// <summary>
		/// True only while LoadData fills controls, so change handlers do not mark the page as
		/// changed during a load.
		/// </summary>
		private bool bLoading;
	
		/// <summary>
		/// Most recent selection returned by the reset dialog, from whichever of the four buttons
		/// opened it.
		/// </summary>
		int therm_Reset1Index;
		/// <summary>
		/// Most recent selection returned by the max-frequency dialog, from any of the four
		/// buttons.
		/// </summary>
		int therm_MaxFreq1Index;

		/// <summary>
		/// Supplies TBus (presence flags, versions, version queries) and receives the
		/// SendThermAlarm request after a save.
		/// </summary>
		private TickLoop the_tickLoop;
		/// <summary>
		/// Passed to each DeepConfigOptions dialog this page opens.
		/// </summary>
		MainForm the_MainForm;

		#region UI Controls

		// UI Controls
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelTA1;
		private System.Windows.Forms.Button btnReset1;
		private System.Windows.Forms.Button btnCalibrate1;
		private System.Windows.Forms.TextBox textCentered1;
		private System.Windows.Forms.TextBox textFunction1;
		private System.Windows.Forms.TextBox textVersion1;
		private System.Windows.Forms.TextBox textMute1;
		private System.Windows.Forms.TextBox textAADelay1;
		private System.Windows.Forms.TextBox textTADelay1;
		private System.Windows.Forms.TextBox textAAWarnBand1;
		private System.Windows.Forms.TextBox textTAWarnBand1;
		private System.Windows.Forms.TextBox textAALowLim1;
		private System.Windows.Forms.TextBox textTALowLim1;
		private System.Windows.Forms.Label lblLinear1;
		private System.Windows.Forms.Label lblTemp1;
		private System.Windows.Forms.TextBox textAAHighLim1;
		private System.Windows.Forms.TextBox textTAHighLim1;
		private System.Windows.Forms.Label lblTA1;
		private System.Windows.Forms.Panel panelVibConfig1;
		private System.Windows.Forms.Button btnMaxFreq1;
		private System.Windows.Forms.Label lblVibConfig1;
		private System.Windows.Forms.TextBox textSensitivity1;
		private System.Windows.Forms.Panel panelTA2;
		private System.Windows.Forms.Button btnReset2;
		private System.Windows.Forms.Button btnCalibrate2;
		private System.Windows.Forms.TextBox textFunction2;
		private System.Windows.Forms.TextBox textVersion2;
		private System.Windows.Forms.TextBox textMute2;
		private System.Windows.Forms.TextBox textAADelay2;
		private System.Windows.Forms.TextBox textTADelay2;
		private System.Windows.Forms.TextBox textAAWarnBand2;
		private System.Windows.Forms.TextBox textTAWarnBand2;
		private System.Windows.Forms.TextBox textAALowLim2;
		private System.Windows.Forms.TextBox textTALowLim2;
		private System.Windows.Forms.Label lblLinear2;
		private System.Windows.Forms.Label lblTemp2;
		private System.Windows.Forms.TextBox textAAHighLim2;
		private System.Windows.Forms.TextBox textTAHighLim2;
		private System.Windows.Forms.Label lblTA2;
		private System.Windows.Forms.TextBox textCentered2;
		private System.Windows.Forms.Panel panelTA3;
		private System.Windows.Forms.Button btnReset3;
		private System.Windows.Forms.Button btnCalibrate3;
		private System.Windows.Forms.TextBox textFunction3;
		private System.Windows.Forms.TextBox textVersion3;
		private System.Windows.Forms.TextBox textMute3;
		private System.Windows.Forms.TextBox textAADelay3;
		private System.Windows.Forms.TextBox textTADelay3;
		private System.Windows.Forms.TextBox textAAWarnBand3;
		private System.Windows.Forms.TextBox textTAWarnBand3;
		private System.Windows.Forms.TextBox textAALowLim3;
		private System.Windows.Forms.TextBox textTALowLim3;
		private System.Windows.Forms.Label lblLinear3;
		private System.Windows.Forms.Label lblTemp3;
		private System.Windows.Forms.TextBox textAAHighLim3;
		private System.Windows.Forms.TextBox textTAHighLim3;
		private System.Windows.Forms.Label lblTA3;
		private System.Windows.Forms.TextBox textCentered3;
		private System.Windows.Forms.Panel panelTA4;
		private System.Windows.Forms.Button btnReset4;
		private System.Windows.Forms.Button btnCalibrate4;
		private System.Windows.Forms.TextBox textFunction4;
		private System.Windows.Forms.TextBox textVersion4;
		private System.Windows.Forms.TextBox textMute4;
		private System.Windows.Forms.TextBox textAADelay4;
		private System.Windows.Forms.TextBox textTADelay4;
		private System.Windows.Forms.TextBox textAAWarnBand4;
		private System.Windows.Forms.TextBox textTAWarnBand4;
		private System.Windows.Forms.TextBox textAALowLim4;
		private System.Windows.Forms.TextBox textTALowLim4;
		private System.Windows.Forms.Label lblLinear4;
		private System.Windows.Forms.Label lblTemp4;
		private System.Windows.Forms.TextBox textAAHighLim4;
		private System.Windows.Forms.TextBox textTAHighLim4;
		private System.Windows.Forms.Label lblTA4;
		private System.Windows.Forms.TextBox textCentered4;
		private System.Windows.Forms.Panel panelVibConfig2;
		private System.Windows.Forms.Button btnMaxFreq2;
		private System.Windows.Forms.Label lblVibConfig2;
		private System.Windows.Forms.TextBox textSensitivity2;
		private System.Windows.Forms.Panel panelVibConfig3;
		private System.Windows.Forms.Button btnMaxFreq3;
		private System.Windows.Forms.Label lblVibConfig3;
		private System.Windows.Forms.TextBox textSensitivity3;
		private System.Windows.Forms.Panel panelVibConfig4;
		private System.Windows.Forms.Button btnMaxFreq4;
		private System.Windows.Forms.Label lblVibConfig4;
		private System.Windows.Forms.TextBox textSensitivity4;
		/// <summary>
		/// Ticks every 1000 ms. It is enabled only between OnSetActive and OnKillActive.
		/// </summary>
		private System.Windows.Forms.Timer tmr_Update;

		// Text controls	
		private System.Windows.Forms.Label lblHighLimit;
		private System.Windows.Forms.Label lblLowLimit;
		private System.Windows.Forms.Label lblWarnBand;
		private System.Windows.Forms.Label lblAlarmDelay;
		private System.Windows.Forms.Label lblMuteReset;
		private System.Windows.Forms.Label lblTAVersion;
		private System.Windows.Forms.Label lblSensitivity;
		private System.Windows.Forms.Label lblMaxFreq;

		/// <summary>
		/// Each per-slot collection below holds the designer controls in order, so index 0..3
		/// matches the control suffix 1..4.
		/// </summary>
		private Collection< Panel > panelTA = new Collection< Panel >();
		private Collection< Label > lblTA = new Collection< Label >();

		private Collection< Label > lblTemp = new Collection< Label >();
		private Collection< Label > lblLinear = new Collection< Label >();

		private Collection< TextBox > textTAHighLim = new Collection< TextBox >();
		private Collection< TextBox > textTALowLim = new Collection< TextBox >();
		private Collection< TextBox > textTAWarnBand = new Collection< TextBox >();
		private Collection< TextBox > textTADelay = new Collection< TextBox >();

		private Collection< TextBox > textAAHighLim = new Collection< TextBox >();
		private Collection< TextBox > textAALowLim = new Collection< TextBox >();
		private Collection< TextBox > textAAWarnBand = new Collection< TextBox >();
		private Collection< TextBox > textAADelay = new Collection< TextBox >();

		/// <summary>
		/// Design-time bounds of the hidden textCentered boxes. Their Left is the x position used
		/// when only one column of a slot is visible.
		/// </summary>
		private Collection< Rectangle > rect_textCentered = new Collection< Rectangle >();
		/// <summary>
		/// Design-time bounds of the TA high-limit boxes, giving the left column's x position when
		/// both columns share a slot.
		/// </summary>
		private Collection< Rectangle > rect_textLeft = new Collection< Rectangle >();
		/// <summary>
		/// Design-time bounds of the AA high-limit boxes, giving the right column's x position.
		/// </summary>
		private Collection< Rectangle > rect_textRight = new Collection< Rectangle >();

		private Collection< TextBox > textMute = new Collection< TextBox >();
		private Collection< Button > btnThermReset = new Collection< Button >();

		private Collection< TextBox > textVersion = new Collection< TextBox >();
		private Collection< TextBox > textFunction = new Collection< TextBox >();

		// Vibr config controls
		private Collection< Panel > panelVibConfig = new Collection< Panel >();
		private Collection< Label > lblVibConfig = new Collection< Label >();
		private Collection< TextBox > textSensitivity = new Collection< TextBox >();
		private Collection< Button > btnThermMaxFreq = new Collection< Button >();
	
		private Collection< Button > btnCalibrate = new Collection< Button >();

		/// <summary>
		/// Design-time panel positions used as fixed slots: visible panels are packed into them in
		/// order, so a gap never shows for an absent unit.
		/// </summary>
		private Collection< Rectangle > rect_panelTA = new Collection< Rectangle >();
		private Collection< Rectangle > rect_panelVibConfig = new Collection< Rectangle >();

		#endregion UI Controls

		#region Constructors


		/// <summary>
		/// The order matters. InitializeComponent creates the controls, LocalizeText then sets
		/// their text, and InitControlCollections must come last because it reads control Bounds.
		/// </summary>
		public ThermAlarmSetup(JalreRo.Config jalrero, TickLoop tickloop, MainForm main) 	: base(jalrero)
		{
			the_tickLoop = tickloop;
			the_MainForm = main;

			InitializeComponent();
			LocalizeText();
			InitControlCollections();
		}

		private void InitControlCollections()
		{
			// Bounds are copied here, before UpdateControls moves anything, so these rectangles
			// always hold the designer positions.
			rect_textCentered.Add( this.textCentered1.Bounds	);
			rect_textCentered.Add( this.textCentered2.Bounds	);
			rect_textCentered.Add( this.textCentered3.Bounds	);
			rect_textCentered.Add( this.textCentered4.Bounds	);

			rect_textLeft.Add( this.textTAHighLim1.Bounds	);
			rect_textLeft.Add( this.textTAHighLim2.Bounds	);
			rect_textLeft.Add( this.textTAHighLim3.Bounds	);
			rect_textLeft.Add( this.textTAHighLim4.Bounds	);

			rect_textRight.Add( this.textAAHighLim1.Bounds	);
			rect_textRight.Add( this.textAAHighLim2.Bounds	);
			rect_textRight.Add( this.textAAHighLim3.Bounds	);
			rect_textRight.Add( this.textAAHighLim4.Bounds	);

			this.panelTA.Add( this.panelTA1 );
			this.panelTA.Add( this.panelTA2 );
			this.panelTA.Add( this.panelTA3 );
			this.panelTA.Add( this.panelTA4 );

			this.lblTA.Add( this.lblTA1 );
			this.lblTA.Add( this.lblTA2 );
			this.lblTA.Add( this.lblTA3 );
			this.lblTA.Add( this.lblTA4 );

			this.lblTemp.Add( this.lblTemp1 );
			this.lblTemp.Add( this.lblTemp2 );
			this.lblTemp.Add( this.lblTemp3 );
			this.lblTemp.Add( this.lblTemp4 );

			this.lblLinear.Add( this.lblLinear1 );
			this.lblLinear.Add( this.lblLinear2 );
			this.lblLinear.Add( this.lblLinear3 );
			this.lblLinear.Add( this.lblLinear4 );

			this.textTAHighLim.Add( this.textTAHighLim1 );
			this.textTAHighLim.Add( this.textTAHighLim2 );
			this.textTAHighLim.Add( this.textTAHighLim3 );
			this.textTAHighLim.Add( this.textTAHighLim4 );

			this.textTALowLim.Add( this.textTALowLim1 );
			this.textTALowLim.Add( this.textTALowLim2 );
			this.textTALowLim.Add( this.textTALowLim3 );
			this.textTALowLim.Add( this.textTALowLim4 );

			this.textTAWarnBand.Add( this.textTAWarnBand1 );
			this.textTAWarnBand.Add( this.textTAWarnBand2 );
			this.textTAWarnBand.Add( this.textTAWarnBand3 );
			this.textTAWarnBand.Add( this.textTAWarnBand4 );

			this.textTADelay.Add( this.textTADelay1 );
			this.textTADelay.Add( this.textTADelay2 );
			this.textTADelay.Add( this.textTADelay3 );
			this.textTADelay.Add( this.textTADelay4 );

			this.textAAHighLim.Add( this.textAAHighLim1 );
			this.textAAHighLim.Add( this.textAAHighLim2 );
			this.textAAHighLim.Add( this.textAAHighLim3 );
			this.textAAHighLim.Add( this.textAAHighLim4 );

			this.textAALowLim.Add( this.textAALowLim1 );
			this.textAALowLim.Add( this.textAALowLim2 );
			this.textAALowLim.Add( this.textAALowLim3 );
			this.textAALowLim.Add( this.textAALowLim4 );

			this.textAAWarnBand.Add( this.textAAWarnBand1 );
			this.textAAWarnBand.Add( this.textAAWarnBand2 );
			this.textAAWarnBand.Add( this.textAAWarnBand3 );
			this.textAAWarnBand.Add( this.textAAWarnBand4 );

			this.textAADelay.Add( this.textAADelay1 );
			this.textAADelay.Add( this.textAADelay2 );
			this.textAADelay.Add( this.textAADelay3 );
			this.textAADelay.Add( this.textAADelay4 );

			this.textMute.Add( this.textMute1	);
			this.textMute.Add( this.textMute2	);
			this.textMute.Add( this.textMute3	);
			this.textMute.Add( this.textMute4	);

			this.btnThermReset.Add( this.btnReset1	);
			this.btnThermReset.Add( this.btnReset2	);
			this.btnThermReset.Add( this.btnReset3	);
			this.btnThermReset.Add( this.btnReset4	);

			this.textVersion.Add( this.textVersion1	);
			this.textVersion.Add( this.textVersion2	);
			this.textVersion.Add( this.textVersion3	);
			this.textVersion.Add( this.textVersion4	);

			this.textFunction.Add( this.textFunction1	);
			this.textFunction.Add( this.textFunction2	);
			this.textFunction.Add( this.textFunction3	);
			this.textFunction.Add( this.textFunction4	);

			this.panelVibConfig.Add( this.panelVibConfig1 );
			this.panelVibConfig.Add( this.panelVibConfig2 );
			this.panelVibConfig.Add( this.panelVibConfig3 );
			this.panelVibConfig.Add( this.panelVibConfig4 );

			this.lblVibConfig.Add( this.lblVibConfig1 );
			this.lblVibConfig.Add( this.lblVibConfig2 );
			this.lblVibConfig.Add( this.lblVibConfig3 );
			this.lblVibConfig.Add( this.lblVibConfig4 );

			this.textSensitivity.Add( this.textSensitivity1 );
			this.textSensitivity.Add( this.textSensitivity2 );
			this.textSensitivity.Add( this.textSensitivity3 );
			this.textSensitivity.Add( this.textSensitivity4 );

			this.btnThermMaxFreq.Add( this.btnMaxFreq1	);
			this.btnThermMaxFreq.Add( this.btnMaxFreq2	);
			this.btnThermMaxFreq.Add( this.btnMaxFreq3	);
			this.btnThermMaxFreq.Add( this.btnMaxFreq4	);

			this.btnCalibrate.Add( this.btnCalibrate1 );
			this.btnCalibrate.Add( this.btnCalibrate2 );
			this.btnCalibrate.Add( this.btnCalibrate3 );
			this.btnCalibrate.Add( this.btnCalibrate4 );

			// Panel rectangles are likewise captured before any repacking, so panel slot n keeps
			// the n-th designer location.
			this.rect_panelTA.Add( this.panelTA1.Bounds );
			this.rect_panelTA.Add( this.panelTA2.Bounds );
			this.rect_panelTA.Add( this.panelTA3.Bounds );
			this.rect_panelTA.Add( this.panelTA4.Bounds );

			this.rect_panelVibConfig.Add( this.panelVibConfig1.Bounds );
			this.rect_panelVibConfig.Add( this.panelVibConfig2.Bounds );
			this.rect_panelVibConfig.Add( this.panelVibConfig3.Bounds );
			this.rect_panelVibConfig.Add( this.panelVibConfig4.Bounds );
		}

		#endregion Constructors

		#region Member Functions
		/// <summary>
		/// Fills every slot, whether present or not, so values are already in place if a slot
		/// appears later.
		/// </summary>
		public override void LoadData()
		{
			bLoading = true;

			// Load all data from RAM
			for(byte i = 0; i < 4; i++)
			{
				// Any stored reset mode of 2 or more, or below 0, is treated as 1. For example, 7
				// becomes 1, which keeps the index inside the two choices the reset dialog offers.
				int resetType = (int)m_JalreRo.m_TAConfig[i].resetMode;
				if (resetType >= 0x02 || resetType < 0) resetType = 1;
				tempThermResetIndex[i] = resetType;

				switch ((JalreRo.TAResetConfig)resetType)
				{
					case JalreRo.TAResetConfig.MANUAL:    btnThermReset[i].Text = "Man.";  break;
					case JalreRo.TAResetConfig.AUTOMATIC: btnThermReset[i].Text = "Auto.";  break;
					default: break;
				}

				// Mute time is shown with an "M" suffix, e.g. 5 gives "5M". SaveData removes the
				// suffix with TrimUnits before parsing.
				textMute[i].Text = string.Format("{0:D}M", m_JalreRo.m_TAConfig[i].muteTime);

				// A version of 0 is shown as legacy with no function board; UpdateControls also
				// forces the TA column visible for this case.
				if (the_tickLoop.TBus.m_TAVersion[i] == 0)
				{
					this.textVersion[i].Text = Lang.GetString("LEGACY");
					this.textFunction[i].Text = Lang.GetString("NA");
				}
				else
				{
					// The high byte is the major number and the low byte the two-digit minor, so
					// 0x0105 shows "V1.05" and 0x010A shows "V1.10".
					this.textVersion[i].Text = string.Format("V{0:D}.{1:D2}", (the_tickLoop.TBus.m_TAVersion[i] >> 8) & 0xFF, the_tickLoop.TBus.m_TAVersion[i] & 0xFF);
					// The resource key is one-based: FuncBoardID 0 looks up
					// "IDS_FUNCTION_BOARDS1", and 2 looks up "IDS_FUNCTION_BOARDS3".
					this.textFunction[i].Text = Lang.GetString("IDS_FUNCTION_BOARDS" + (m_JalreRo.m_EAConfig[i].FuncBoardID + 1).ToString());
				}

				// Delay is shown with an "s" suffix, which SaveData trims off again.
				textTADelay[i].Text = string.Format("{0:D}s",  m_JalreRo.m_TAConfig[i].nuisanceAlarmTime);
				textTAWarnBand[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.TA_WARNBAND, m_JalreRo.m_TAConfig[i].warningBand);
				textTAHighLim[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.TA_TEMP, m_JalreRo.m_TAConfig[i].highLimit);
				textTALowLim[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.TA_TEMP, m_JalreRo.m_TAConfig[i].lowLimit);

				// The slot's unit string is appended to the three AA values, which are shown with
				// 0 decimals; SaveData strips it with TrimUnits before parsing.
				string units = m_JalreRo.m_EAConfig[i].Units;
				textAADelay[i].Text = string.Format("{0:D}s",  m_JalreRo.m_EAConfig[i].AlarmDelay);
				textAAWarnBand[i].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[i].WarnBand, 0) + units;
				textAAHighLim[i].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[i].HighLimit, 0) + units;
				textAALowLim[i].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[i].LowLimit, 0) + units;
				// Sensitivity is shown with 3 decimals and no unit, and SaveData parses it without
				// TrimUnits.
				textSensitivity[i].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[i].AccelSens, 3);

				int maxFreq = m_JalreRo.m_EAConfig[i].MaxFreq;
				// Any frequency index outside 0..4 becomes 4; for example, 9 becomes 4, which the
				// dialog maps to "20000".
				if (maxFreq >= 0x05 || maxFreq < 0) maxFreq = 0x04;

				tempThermMaxFreqIndex[i] = maxFreq;

				switch ((JalreRo.MaxFreq)maxFreq)
				{
					case JalreRo.MaxFreq.HZ1000: btnThermMaxFreq[i].Text="1000"; break;
					case JalreRo.MaxFreq.HZ2000:btnThermMaxFreq[i].Text="2000"; break;
					case JalreRo.MaxFreq.HZ5000:btnThermMaxFreq[i].Text="5000"; break;
						case JalreRo.MaxFreq.HZ10000:btnThermMaxFreq[i].Text="10000"; break;
					case JalreRo.MaxFreq.HZ20000:btnThermMaxFreq[i].Text="20000"; break;
					default: break;
				}

			}

			// Cleared before base.LoadData so that anything the base does after loading is not
			// suppressed.
			bLoading = false;
			base.LoadData();
		}

		/// <summary>
		/// Any parse failure, such as non-numeric text or a byte field over 255 (for example mute
		/// "300M"), throws. The page then shows the message and returns false without calling
		/// base.SaveData. Earlier slots, and earlier fields of the failing slot, have already been
		/// written to m_JalreRo by then.
		/// </summary>
		public override bool SaveData()
		{
			try
			{
				// Save all data to RAM	
				for(byte i = 0; i < 4; i++)
				{
					// The pending index from LoadData or the reset dialog is stored, not the
					// button text.
					m_JalreRo.m_TAConfig[i].resetMode = (byte)tempThermResetIndex[i];

					m_JalreRo.m_TAConfig[i].muteTime = byte.Parse(GlobalMethods.TrimUnits(textMute[i].Text));

					m_JalreRo.m_TAConfig[i].nuisanceAlarmTime = byte.Parse(GlobalMethods.TrimUnits(textTADelay[i].Text));
					// Parsed values are rounded to the nearest whole number before storing, so
					// 12.6 is stored as 13.
					m_JalreRo.m_TAConfig[i].warningBand = (byte)Math.Round(m_JalreRo.ParseData(0, JalreRo.FORMAT.TA_WARNBAND, textTAWarnBand[i].Text));
					m_JalreRo.m_TAConfig[i].highLimit = (int)Math.Round(m_JalreRo.ParseData(0, JalreRo.FORMAT.TA_TEMP, textTAHighLim[i].Text));
					m_JalreRo.m_TAConfig[i].lowLimit = (int)Math.Round(m_JalreRo.ParseData(0, JalreRo.FORMAT.TA_TEMP, textTALowLim[i].Text));

					m_JalreRo.m_EAConfig[i].AlarmDelay = byte.Parse(GlobalMethods.TrimUnits(textAADelay[i].Text));
					m_JalreRo.m_EAConfig[i].WarnBand = Lang.ParseFloat(GlobalMethods.TrimUnits(textAAWarnBand[i].Text));
					m_JalreRo.m_EAConfig[i].HighLimit = Lang.ParseFloat(GlobalMethods.TrimUnits(textAAHighLim[i].Text));
					m_JalreRo.m_EAConfig[i].LowLimit = Lang.ParseFloat(GlobalMethods.TrimUnits(textAALowLim[i].Text));
					m_JalreRo.m_EAConfig[i].AccelSens = Lang.ParseFloat(textSensitivity[i].Text);

					// Stored from the pending index, so a slot whose dialog was never opened keeps
					// the value LoadData clamped.
					m_JalreRo.m_EAConfig[i].MaxFreq = (byte)tempThermMaxFreqIndex[i];

				}

				// Set only after all four slots parse, so a failed save never requests a send.
				the_tickLoop.SendThermAlarm = true;
			}
			catch(Exception)
			{
				MsgBox.Show("Error Saving TA Data!");
				return false;
			}
			base.SaveData();
			return true;
		}

		/// <summary>
		/// The timer starts with the page, and UpdateControls runs at once so the layout is right
		/// before the first tick.
		/// </summary>
		public override void OnSetActive()
		{
			base.OnSetActive();
			tmr_Update.Enabled = true;

			UpdateControls();
		}

		/// <summary>
		/// Stopping the timer here means slot-count changes are not tracked while the page is
		/// hidden; OnSetActive rebuilds the layout on return.
		/// </summary>
		public override void OnKillActive()
		{
			base.OnKillActive();
			tmr_Update.Enabled = false;
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			UpdateControls();
		}

		/// <summary>
		/// Do any control updating that should happen every time control is shown (slide in or up)
		/// </summary>
		private void UpdateControls()
		{
			// On CDS5 chambers both flags use the separate CDS5 level and the same Supervisor
			// threshold. Otherwise editing needs ALARM level and calibration needs PROCESS_ENG
			// level. accessAASetup gates only the Calibrate buttons.
			bool accessCDS;
			bool accessAASetup;

			if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
			{
				accessCDS = (byte)m_JalreRo.m_AccessLevel >= (byte)GarsaRex.SecurityCode.AccessLevel.ALARM;
				accessAASetup = (byte)m_JalreRo.m_AccessLevel >= (byte)GarsaRex.SecurityCode.AccessLevel.PROCESS_ENG;
			}
			else
			{
				accessCDS = (byte)m_JalreRo.m_CDS5AccessLevel >= (byte)SecurityCode.AccessLevel_CDS5.AccessLevel_Supervisor;
				accessAASetup = (byte)m_JalreRo.m_CDS5AccessLevel >= (byte)SecurityCode.AccessLevel_CDS5.AccessLevel_Supervisor;
			}

			// numVibConfigForCalc counts the visible vibration panels. panelNum counts present
			// slots and picks the packed position for the next visible panel.
			int numVibConfigForCalc = 0;
			int panelNum = 0;

			for( int i = 0; i < 4; i++)
			{
				if(  the_tickLoop.TBus.m_bTA[i] == true)
				{
					bool showVibConfig;
					bool showLinear, showTemp;

					// The vibration column needs a version of at least 0x100 and bit 0x02 of
					// AlarmConfig. For example, version 0x0105 with AlarmConfig 0x03 shows it.
					if ((the_tickLoop.TBus.m_TAVersion[i] >= 0x100) && ((m_JalreRo.m_EAConfig[i].AlarmConfig & 0x02) != 0))
						showVibConfig = true;
					else
						showVibConfig = false;

					// Legacy version 0 always shows the TA column. Newer units need a version of
					// at least 0x100 and bit 0x01 of AlarmConfig. Note that lblTemp and the textTA
					// boxes follow showLinear, while lblLinear and the textAA boxes follow
					// showVibConfig.
					if (the_tickLoop.TBus.m_TAVersion[i] != 0)
						showLinear = (the_tickLoop.TBus.m_TAVersion[i] >= 0x100) && ((m_JalreRo.m_EAConfig[i].AlarmConfig & 0x01) != 0);
					else
						showLinear = true;

					// showTemp can be true only when showVibConfig is, and then only for type
					// ACCELCONFIG. It controls the sensitivity box, the frequency button and the
					// vibration panel.
					if (showVibConfig == true)
						showTemp = (m_JalreRo.m_EAConfig[i].Type == (int)JalreRo.DualAlarmType.ACCELCONFIG);
					else
						showTemp = false;

					
					lblTemp[i].Visible = showLinear;
					textTAHighLim[i].Visible = showLinear;
					textTALowLim[i].Visible = showLinear;
					textTADelay[i].Visible = showLinear;
					textTAWarnBand[i].Visible = showLinear;

					lblLinear[i].Visible = showVibConfig;
					textAAHighLim[i].Visible = showVibConfig;
					textAALowLim[i].Visible = showVibConfig;
					textAADelay[i].Visible = showVibConfig;
					textAAWarnBand[i].Visible = showVibConfig;

					textMute[i].Visible = true;
					btnThermReset[i].Visible = true;

					btnCalibrate[i].Visible = true;
					textSensitivity[i].Visible = showTemp;
					btnThermMaxFreq[i].Visible = showTemp;	

					// GotFocus_Text returns early for read-only boxes, so these flags are what
					// actually block editing below the required access level.
					textTAHighLim[i].ReadOnly = !accessCDS;
					textTALowLim[i].ReadOnly = !accessCDS;
					textTADelay[i].ReadOnly = !accessCDS;
					textTAWarnBand[i].ReadOnly = !accessCDS;

					textAAHighLim[i].ReadOnly = !accessCDS;
					textAALowLim[i].ReadOnly = !accessCDS;
					textAADelay[i].ReadOnly = !accessCDS;
					textAAWarnBand[i].ReadOnly = !accessCDS;

					textMute[i].ReadOnly = !accessCDS;
					btnThermReset[i].Enabled = accessCDS;

					btnCalibrate[i].Enabled =  accessAASetup;
					textSensitivity[i].ReadOnly = !accessCDS;
					btnThermMaxFreq[i].Enabled = accessCDS;	

					// Fix up layout based on config
					if(((showLinear == true) && (showVibConfig == false))
						|| ((showVibConfig == true) && (showLinear == false)))
					{
						lblTemp[i].Left = rect_textCentered[i].Left;
						textTAHighLim[i].Left = rect_textCentered[i].Left;
						textTALowLim[i].Left = rect_textCentered[i].Left;
						textTADelay[i].Left = rect_textCentered[i].Left;
						textTAWarnBand[i].Left = rect_textCentered[i].Left;

						lblLinear[i].Left = rect_textCentered[i].Left;
						textAAHighLim[i].Left = rect_textCentered[i].Left;
						textAALowLim[i].Left = rect_textCentered[i].Left;
						textAADelay[i].Left = rect_textCentered[i].Left;
						textAAWarnBand[i].Left = rect_textCentered[i].Left;
					}
					else
					{
						lblTemp[i].Left = rect_textLeft[i].Left;
						textTAHighLim[i].Left = rect_textLeft[i].Left;
						textTALowLim[i].Left = rect_textLeft[i].Left;
						textTADelay[i].Left = rect_textLeft[i].Left;
						textTAWarnBand[i].Left = rect_textLeft[i].Left;

						lblLinear[i].Left = rect_textRight[i].Left;
						textAAHighLim[i].Left = rect_textRight[i].Left;
						textAALowLim[i].Left = rect_textRight[i].Left;
						textAADelay[i].Left = rect_textRight[i].Left;
						textAAWarnBand[i].Left = rect_textRight[i].Left;
					}

					// Present slots fill panel positions in order. If only slots 2 and 4 are
					// present, panelTA2 takes the first rectangle and panelTA4 the second.
					panelTA[i].Bounds = rect_panelTA[panelNum];
					panelTA[i].Visible = true;

					panelVibConfig[i].Bounds = rect_panelVibConfig[panelNum];
					panelVibConfig[i].Visible = showTemp;

					panelNum++;
					if(showTemp == true) numVibConfigForCalc++;
				}
				else
				{
					// Absent slots are hidden and use no packed position.
					panelTA[i].Visible = false;
					panelVibConfig[i].Visible = false;
				}
			}

			// The shared Sensitivity and Max Freq row labels appear only when at least one
			// vibration panel is visible.
			lblSensitivity.Visible = numVibConfigForCalc > 0;
			lblMaxFreq.Visible = numVibConfigForCalc > 0;

			if (GlobalMethods.IsWinCE())
			{

				//added for ADAM-NCE display on IX850 as it doesn't support displaying button with disabled mode
				if (!btnReset1.Enabled)
				{
					// These colours depend on Enabled, which the loop above set from accessCDS, so
					// this block must stay after that loop.
					btnReset1.ForeColor = System.Drawing.SystemColors.WindowText;
					btnReset1.BackColor = System.Drawing.SystemColors.Control;
				}
				else
				{
					btnReset1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				}

				if (!btnReset2.Enabled)
				{
					btnReset2.ForeColor = System.Drawing.SystemColors.WindowText;
					btnReset2.BackColor = System.Drawing.SystemColors.Control;
				}
				else
				{
					btnReset2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				}

				if (!btnReset3.Enabled)
				{
					btnReset3.ForeColor = System.Drawing.SystemColors.WindowText;
					btnReset3.BackColor = System.Drawing.SystemColors.Control;
				}
				else
				{
					btnReset3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				}

				if (!btnReset4.Enabled)
				{
					btnReset4.ForeColor = System.Drawing.SystemColors.WindowText;
					btnReset4.BackColor = System.Drawing.SystemColors.Control;
				}
				else
				{
					btnReset4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				}
			}
		}

		#region Event Handlers
		/// <summary>
		/// Opens the frequency chooser for one slot. It takes the slot from the button Name after
		/// its tenth character, so "btnMaxFreq3" gives "3" and index 2. The designer Names must
		/// keep that pattern.
		/// </summary>
		private void Therm_OnMaxFreqSelChange(object sender, EventArgs e)
		{

            string type = "THERM_MAX_FREQ";

			DeepConfigOptions config = new DeepConfigOptions(the_MainForm);
			config.Text = "Max Freq.";
			Button button = (Button)sender;
			int curindex = int.Parse(button.Name.Substring(10));
			curindex = curindex - 1;

			config.SetupOptions(type, false, false, 1, button.Text, false, false);
			config.Size = new System.Drawing.Size(380, 338);

			if (config.ShowDialog() == DialogResult.OK)
			{
				// The returned selection is stored only in the pending array for the clicked slot;
				// the config itself changes only on SaveData.
				therm_MaxFreq1Index = config.SetConfigSender(type);
				for (int i = 0; i < this.btnThermMaxFreq.Count; i++)
				{
					if (i == curindex)
					{
						this.tempThermMaxFreqIndex[i] = therm_MaxFreq1Index;
					}
				}
				// Indices 0..4 map to the button labels. Any other value is still stored, but the
				// label is left unchanged.
				switch (therm_MaxFreq1Index)
				{
					case 0:
						button.Text = "1000";
						break;
					case 1:
						button.Text = "2000";
						break;
					case 2:
						button.Text = "5000";
						break;
						case 3:
						button.Text = "10000";
						break;
					case 4:
						button.Text = "20000";
						break;
				}
			}
			config.Dispose();

			// ConfigChanged is set whether or not the dialog returned OK, unless a load is in
			// progress.
			if (bLoading) return;
			this.ConfigChanged = true;
		}

		private void OnChange_MaxFreq(object sender, EventArgs e)
		{
			if(bLoading) return;
			this.ConfigChanged = true;
		}

		/// <summary>
		/// Opens the reset-mode chooser. The slot number is read from the button Name after its
		/// eighth character, so "btnReset3" gives "3" and index 2.
		/// </summary>
		private void Therm_OnTypeSelChange(object sender, EventArgs e)
		{

			string type = "THERM_RESET";

			DeepConfigOptions config = new DeepConfigOptions(the_MainForm);
			config.Text = "Mute/Reset";
			Button button = (Button)sender;
			int curindex = int.Parse(button.Name.Substring(8));
			curindex = curindex - 1;

			config.SetupOptions(type, false, false, 1, button.Text, false, false);
			config.Size = new System.Drawing.Size(380, 338);

			if (config.ShowDialog() == DialogResult.OK)
			{
				// The selection becomes the pending reset index for the clicked slot only;
				// SaveData writes it later.
				therm_Reset1Index = config.SetConfigSender(type);

				for (int i = 0; i < this.btnThermReset.Count; i++)
				{
					if (i == curindex)
					{
						this.tempThermResetIndex[i] = therm_Reset1Index;
					}
				}
				// 0 shows "Man." and 1 shows "Auto.", matching the labels LoadData sets for the
				// clamped range.
				switch (therm_Reset1Index)
				{
					case 0:
						button.Text = "Man.";
						break;
					case 1:
						button.Text = "Auto.";
						break;
				}
			}
			config.Dispose();

			if (bLoading) return;
			this.ConfigChanged = true;
		}

		private void OnChange_ResetMode(object sender, EventArgs e)
		{
			if(bLoading) return;
			this.ConfigChanged = true;
		}

		/// <summary>
		/// Read-only boxes are skipped. Focus moves to the parent panel before the input prompt
		/// opens, and m_LastFocusControl stops the same box from starting a second prompt
		/// meanwhile.
		/// </summary>
		private void GotFocus_Text(object sender, EventArgs e)
		{
			TextBox textbox = (TextBox)sender;

			if (textbox.ReadOnly == true) return;
	
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				textbox.Parent.Focus();

				int index = -1;
				// Only the TA high and low limit boxes get a slot index, which selects the bounded
				// input below. All other boxes use the general numeric input.
				switch(((Control)sender).Name)
				{
					case "textTAHighLim1":
					case "textTALowLim1":
						index = 0;
						break;
					case "textTAHighLim2":
					case "textTALowLim2":
						index = 1;
						break;
					case "textTAHighLim3":
					case "textTALowLim3":
						index = 2;
						break;
					case "textTAHighLim4":
					case "textTALowLim4":
						index = 3;
						break;
				}
		
				if(index != -1)
				{
					// The range passed to the bounded input is CelToFar applied to 400 and -200
					// with a second argument of 0, entered with 0 decimals.
					float max = m_JalreRo.CelToFar(400, 0);
					float min = m_JalreRo.CelToFar(-200, 0);

					UInt16 ver = 0;
					// The version is read from the bus by reference for the slot just resolved.
					the_tickLoop.TBus.TAGetVersion(index, ref ver);
					if( ( ver & 0xE000 ) != 0 )
					{
						max = m_JalreRo.CelToFar(400, 0);
						min = m_JalreRo.CelToFar(-200, 0);
					}

					int decimals = 0;

					// ConfigChanged is set only when the input call reports true.
					if(Input.GetNumericInput(min, max, decimals, (Control)sender, m_JalreRo) == true) 
					{
						this.ConfigChanged = true;
					}

				}
				else
				{
					if(Input.GetNumericInput((Control)sender, m_JalreRo) == true) 
					{
						this.ConfigChanged = true;
					}
				}
				// Cleared so the next focus on any box, including this one, can open a prompt
				// again.
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// The slot address comes from the last character of the button Name minus '1', so
		/// "btnCalibrate3" gives 2. Whatever the wizard does, the finally block clears both ignore
		/// flags on m_JalreRo and disposes the wizard if it was created.
		/// </summary>
		private void OnClick_Calibrate(object sender, EventArgs e)
		{
			TACalWizard.TACalWizard taCal = null;
			try
			{
				Button btn = (Button)sender;
				byte address = (byte) ( btn.Name[btn.Name.Length - 1] - '1');
				taCal = new TACalWizard.TACalWizard(address, m_JalreRo, the_tickLoop);
				taCal.ShowDialog();
			}
			catch(Exception)
			{
				MsgBox.Show("Error Calibrating TA!");
			}
			finally
			{
				this.m_JalreRo.m_bIgnoreAA	= false;
				this.m_JalreRo.m_bIgnoreTA	= false;
				if (taCal != null) taCal.Dispose();
			}

		}
		#endregion Event Handlers

		#region Private Functions
		/// <summary>
		/// Counts the present flags on TBus, giving a value from 0 to 4.
		/// </summary>
		private int GetNumTAs()
		{
			int numTAs = 0;
			for(int i = 0; i < 4; i++)
			{
				if(the_tickLoop.TBus.m_bTA[i] == true)
				{
					numTAs++;
				}
			}
			return numTAs;
		}

		#endregion Private Functions

		#endregion Member Functions

		#region Overrides

		/// <summary>
		/// Refreshes only when the count of present slots changes; UpdateControls runs before
		/// LoadData. A change that keeps the count the same, such as slot 1 leaving while slot 3
		/// arrives, does not refresh the page.
		/// </summary>
		private void OnTimer_Update(object sender, EventArgs e)
		{
			int newNum = GetNumTAs();
			if(newNum != m_NumTAs)
			{
				m_NumTAs = newNum;
				UpdateControls();
				LoadData();
			}
		}
		#endregion Overrides

		/// <summary>
		/// The update timer is created without the components container, so it is stopped and
		/// disposed here directly.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.tmr_Update.Enabled = false;
				this.tmr_Update.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows.Forms UI Designer Generated Code
		/// <summary>
		/// The designer layout places the four TA panels at x 96, 249, 402 and 555, with the
		/// vibration panels beneath them at y 259. Button Names set here are what the click
		/// handlers parse for the slot number, and these Bounds become the rectangles that
		/// InitControlCollections stores.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTA1 = new System.Windows.Forms.Panel();
			this.btnReset1 = new System.Windows.Forms.Button();
			this.btnCalibrate1 = new System.Windows.Forms.Button();
			this.textCentered1 = new System.Windows.Forms.TextBox();
			this.textFunction1 = new System.Windows.Forms.TextBox();
			this.textVersion1 = new System.Windows.Forms.TextBox();
			this.textMute1 = new System.Windows.Forms.TextBox();
			this.textAADelay1 = new System.Windows.Forms.TextBox();
			this.textTADelay1 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand1 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand1 = new System.Windows.Forms.TextBox();
			this.textAALowLim1 = new System.Windows.Forms.TextBox();
			this.textTALowLim1 = new System.Windows.Forms.TextBox();
			this.lblLinear1 = new System.Windows.Forms.Label();
			this.lblTemp1 = new System.Windows.Forms.Label();
			this.textAAHighLim1 = new System.Windows.Forms.TextBox();
			this.textTAHighLim1 = new System.Windows.Forms.TextBox();
			this.lblTA1 = new System.Windows.Forms.Label();
			this.panelVibConfig1 = new System.Windows.Forms.Panel();
			this.btnMaxFreq1 = new System.Windows.Forms.Button();
			this.lblVibConfig1 = new System.Windows.Forms.Label();
			this.textSensitivity1 = new System.Windows.Forms.TextBox();
			this.panelTA2 = new System.Windows.Forms.Panel();
			this.btnReset2 = new System.Windows.Forms.Button();
			this.btnCalibrate2 = new System.Windows.Forms.Button();
			this.textFunction2 = new System.Windows.Forms.TextBox();
			this.textVersion2 = new System.Windows.Forms.TextBox();
			this.textMute2 = new System.Windows.Forms.TextBox();
			this.textAADelay2 = new System.Windows.Forms.TextBox();
			this.textTADelay2 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand2 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand2 = new System.Windows.Forms.TextBox();
			this.textAALowLim2 = new System.Windows.Forms.TextBox();
			this.textTALowLim2 = new System.Windows.Forms.TextBox();
			this.lblLinear2 = new System.Windows.Forms.Label();
			this.lblTemp2 = new System.Windows.Forms.Label();
			this.textAAHighLim2 = new System.Windows.Forms.TextBox();
			this.textTAHighLim2 = new System.Windows.Forms.TextBox();
			this.lblTA2 = new System.Windows.Forms.Label();
			this.textCentered2 = new System.Windows.Forms.TextBox();
			this.panelTA3 = new System.Windows.Forms.Panel();
			this.btnReset3 = new System.Windows.Forms.Button();
			this.btnCalibrate3 = new System.Windows.Forms.Button();
			this.textFunction3 = new System.Windows.Forms.TextBox();
			this.textVersion3 = new System.Windows.Forms.TextBox();
			this.textMute3 = new System.Windows.Forms.TextBox();
			this.textAADelay3 = new System.Windows.Forms.TextBox();
			this.textTADelay3 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand3 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand3 = new System.Windows.Forms.TextBox();
			this.textAALowLim3 = new System.Windows.Forms.TextBox();
			this.textTALowLim3 = new System.Windows.Forms.TextBox();
			this.lblLinear3 = new System.Windows.Forms.Label();
			this.lblTemp3 = new System.Windows.Forms.Label();
			this.textAAHighLim3 = new System.Windows.Forms.TextBox();
			this.textTAHighLim3 = new System.Windows.Forms.TextBox();
			this.lblTA3 = new System.Windows.Forms.Label();
			this.textCentered3 = new System.Windows.Forms.TextBox();
			this.panelTA4 = new System.Windows.Forms.Panel();
			this.btnReset4 = new System.Windows.Forms.Button();
			this.btnCalibrate4 = new System.Windows.Forms.Button();
			this.textFunction4 = new System.Windows.Forms.TextBox();
			this.textVersion4 = new System.Windows.Forms.TextBox();
			this.textMute4 = new System.Windows.Forms.TextBox();
			this.textAADelay4 = new System.Windows.Forms.TextBox();
			this.textTADelay4 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand4 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand4 = new System.Windows.Forms.TextBox();
			this.textAALowLim4 = new System.Windows.Forms.TextBox();
			this.textTALowLim4 = new System.Windows.Forms.TextBox();
			this.lblLinear4 = new System.Windows.Forms.Label();
			this.lblTemp4 = new System.Windows.Forms.Label();
			this.textAAHighLim4 = new System.Windows.Forms.TextBox();
			this.textTAHighLim4 = new System.Windows.Forms.TextBox();
			this.lblTA4 = new System.Windows.Forms.Label();
			this.textCentered4 = new System.Windows.Forms.TextBox();
			this.panelVibConfig2 = new System.Windows.Forms.Panel();
			this.btnMaxFreq2 = new System.Windows.Forms.Button();
			this.lblVibConfig2 = new System.Windows.Forms.Label();
			this.textSensitivity2 = new System.Windows.Forms.TextBox();
			this.panelVibConfig3 = new System.Windows.Forms.Panel();
			this.btnMaxFreq3 = new System.Windows.Forms.Button();
			this.lblVibConfig3 = new System.Windows.Forms.Label();
			this.textSensitivity3 = new System.Windows.Forms.TextBox();
			this.panelVibConfig4 = new System.Windows.Forms.Panel();
			this.btnMaxFreq4 = new System.Windows.Forms.Button();
			this.lblVibConfig4 = new System.Windows.Forms.Label();
			this.textSensitivity4 = new System.Windows.Forms.TextBox();
			this.lblHighLimit = new System.Windows.Forms.Label();
			this.lblLowLimit = new System.Windows.Forms.Label();
			this.lblWarnBand = new System.Windows.Forms.Label();
			this.lblAlarmDelay = new System.Windows.Forms.Label();
			this.lblMuteReset = new System.Windows.Forms.Label();
			this.lblTAVersion = new System.Windows.Forms.Label();
			this.lblSensitivity = new System.Windows.Forms.Label();
			this.lblMaxFreq = new System.Windows.Forms.Label();
			this.tmr_Update = new System.Windows.Forms.Timer();
			this.panelTA1.SuspendLayout();
			this.panelVibConfig1.SuspendLayout();
			this.panelTA2.SuspendLayout();
			this.panelTA3.SuspendLayout();
			this.panelTA4.SuspendLayout();
			this.panelVibConfig2.SuspendLayout();
			this.panelVibConfig3.SuspendLayout();
			this.panelVibConfig4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTA1
			// 
			this.panelTA1.BackColor=System.Drawing.Color.SteelBlue;
			this.panelTA1.Controls.Add(this.btnReset1);
			this.panelTA1.Controls.Add(this.btnCalibrate1);
			this.panelTA1.Controls.Add(this.textCentered1);
			this.panelTA1.Controls.Add(this.textFunction1);
			this.panelTA1.Controls.Add(this.textVersion1);
			this.panelTA1.Controls.Add(this.textMute1);
			this.panelTA1.Controls.Add(this.textAADelay1);
			this.panelTA1.Controls.Add(this.textTADelay1);
			this.panelTA1.Controls.Add(this.textAAWarnBand1);
			this.panelTA1.Controls.Add(this.textTAWarnBand1);
			this.panelTA1.Controls.Add(this.textAALowLim1);
			this.panelTA1.Controls.Add(this.textTALowLim1);
			this.panelTA1.Controls.Add(this.lblLinear1);
			this.panelTA1.Controls.Add(this.lblTemp1);
			this.panelTA1.Controls.Add(this.textAAHighLim1);
			this.panelTA1.Controls.Add(this.textTAHighLim1);
			this.panelTA1.Controls.Add(this.lblTA1);
			this.panelTA1.Location=new System.Drawing.Point(96, 3);
			this.panelTA1.Name="panelTA1";
			this.panelTA1.Size=new System.Drawing.Size(147, 254);
			// 
			// btnReset1
			// 
			this.btnReset1.Location=new System.Drawing.Point(75, 162);
			this.btnReset1.Name="btnTAReset1";
			this.btnReset1.Size=new System.Drawing.Size(64, 24);
			this.btnReset1.TabIndex=24;
			this.btnReset1.Click+=new System.EventHandler(this.Therm_OnTypeSelChange);
			// 
			// btnCalibrate1
			// 
			this.btnCalibrate1.BackColor=System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCalibrate1.Location=new System.Drawing.Point(33, 220);
			this.btnCalibrate1.Name="btnCalibrate1";
			this.btnCalibrate1.Size=new System.Drawing.Size(83, 28);
			this.btnCalibrate1.TabIndex=16;
			this.btnCalibrate1.Text="Calibrate";
			this.btnCalibrate1.Click+=new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textCentered1
			// 
			this.textCentered1.Location=new System.Drawing.Point(45, 217);
			this.textCentered1.Name="textCentered1";
			this.textCentered1.Size=new System.Drawing.Size(56, 23);
			this.textCentered1.TabIndex=20;
			this.textCentered1.TabStop=false;
			this.textCentered1.Text="191.0.C";
			this.textCentered1.Visible=false;
			// 
			// textFunction1
			// 
			this.textFunction1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textFunction1.Location=new System.Drawing.Point(75, 191);
			this.textFunction1.Name="textFunction1";
			this.textFunction1.ReadOnly=true;
			this.textFunction1.Size=new System.Drawing.Size(64, 24);
			this.textFunction1.TabIndex=15;
			this.textFunction1.TabStop=false;
			this.textFunction1.Text="Vibration";
			// 
			// textVersion1
			// 
			this.textVersion1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textVersion1.Location=new System.Drawing.Point(11, 191);
			this.textVersion1.Name="textVersion1";
			this.textVersion1.ReadOnly=true;
			this.textVersion1.Size=new System.Drawing.Size(56, 24);
			this.textVersion1.TabIndex=14;
			this.textVersion1.TabStop=false;
			this.textVersion1.Text="V1.00";
			// 
			// textMute1
			// 
			this.textMute1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textMute1.Location=new System.Drawing.Point(11, 162);
			this.textMute1.Name="textMute1";
			this.textMute1.Size=new System.Drawing.Size(56, 24);
			this.textMute1.TabIndex=12;
			this.textMute1.TabStop=false;
			this.textMute1.Text="textBox9";
			this.textMute1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay1
			// 
			this.textAADelay1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAADelay1.Location=new System.Drawing.Point(79, 133);
			this.textAADelay1.Name="textAADelay1";
			this.textAADelay1.Size=new System.Drawing.Size(56, 24);
			this.textAADelay1.TabIndex=11;
			this.textAADelay1.TabStop=false;
			this.textAADelay1.Text="textBox7";
			this.textAADelay1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay1
			// 
			this.textTADelay1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTADelay1.Location=new System.Drawing.Point(11, 133);
			this.textTADelay1.Name="textTADelay1";
			this.textTADelay1.Size=new System.Drawing.Size(56, 24);
			this.textTADelay1.TabIndex=10;
			this.textTADelay1.TabStop=false;
			this.textTADelay1.Text="191.0.C";
			this.textTADelay1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand1
			// 
			this.textAAWarnBand1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAWarnBand1.Location=new System.Drawing.Point(79, 104);
			this.textAAWarnBand1.Name="textAAWarnBand1";
			this.textAAWarnBand1.Size=new System.Drawing.Size(56, 24);
			this.textAAWarnBand1.TabIndex=9;
			this.textAAWarnBand1.TabStop=false;
			this.textAAWarnBand1.Text="textBox5";
			this.textAAWarnBand1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand1
			// 
			this.textTAWarnBand1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAWarnBand1.Location=new System.Drawing.Point(11, 104);
			this.textTAWarnBand1.Name="textTAWarnBand1";
			this.textTAWarnBand1.Size=new System.Drawing.Size(56, 24);
			this.textTAWarnBand1.TabIndex=8;
			this.textTAWarnBand1.TabStop=false;
			this.textTAWarnBand1.Text="191.0.C";
			this.textTAWarnBand1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim1
			// 
			this.textAALowLim1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAALowLim1.Location=new System.Drawing.Point(79, 75);
			this.textAALowLim1.Name="textAALowLim1";
			this.textAALowLim1.Size=new System.Drawing.Size(56, 24);
			this.textAALowLim1.TabIndex=7;
			this.textAALowLim1.TabStop=false;
			this.textAALowLim1.Text="textBox3";
			this.textAALowLim1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim1
			// 
			this.textTALowLim1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTALowLim1.Location=new System.Drawing.Point(11, 75);
			this.textTALowLim1.Name="textTALowLim1";
			this.textTALowLim1.Size=new System.Drawing.Size(56, 24);
			this.textTALowLim1.TabIndex=6;
			this.textTALowLim1.TabStop=false;
			this.textTALowLim1.Text="191.0.C";
			this.textTALowLim1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear1
			// 
			this.lblLinear1.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblLinear1.Location=new System.Drawing.Point(79, 24);
			this.lblLinear1.Name="lblLinear1";
			this.lblLinear1.Size=new System.Drawing.Size(56, 20);
			this.lblLinear1.Text="Linear";
			this.lblLinear1.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp1
			// 
			this.lblTemp1.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblTemp1.Location=new System.Drawing.Point(11, 24);
			this.lblTemp1.Name="lblTemp1";
			this.lblTemp1.Size=new System.Drawing.Size(56, 20);
			this.lblTemp1.Text="Temp.";
			this.lblTemp1.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim1
			// 
			this.textAAHighLim1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAHighLim1.Location=new System.Drawing.Point(79, 46);
			this.textAAHighLim1.Name="textAAHighLim1";
			this.textAAHighLim1.Size=new System.Drawing.Size(56, 24);
			this.textAAHighLim1.TabIndex=2;
			this.textAAHighLim1.TabStop=false;
			this.textAAHighLim1.Text="textBox2";
			this.textAAHighLim1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim1
			// 
			this.textTAHighLim1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAHighLim1.Location=new System.Drawing.Point(11, 46);
			this.textTAHighLim1.Name="textTAHighLim1";
			this.textTAHighLim1.Size=new System.Drawing.Size(56, 24);
			this.textTAHighLim1.TabIndex=1;
			this.textTAHighLim1.TabStop=false;
			this.textTAHighLim1.Text="191.0.C";
			this.textTAHighLim1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA1
			// 
			this.lblTA1.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblTA1.Location=new System.Drawing.Point(3, 3);
			this.lblTA1.Name="lblTA1";
			this.lblTA1.Size=new System.Drawing.Size(141, 20);
			this.lblTA1.Text="Therm Alarm 1";
			this.lblTA1.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelVibConfig1
			// 
			this.panelVibConfig1.BackColor=System.Drawing.Color.SteelBlue;
			this.panelVibConfig1.Controls.Add(this.btnMaxFreq1);
			this.panelVibConfig1.Controls.Add(this.lblVibConfig1);
			this.panelVibConfig1.Controls.Add(this.textSensitivity1);
			this.panelVibConfig1.Location=new System.Drawing.Point(96, 259);
			this.panelVibConfig1.Name="panelVibConfig1";
			this.panelVibConfig1.Size=new System.Drawing.Size(147, 81);
			// 
			// btnMaxFreq1
			// 
			this.btnMaxFreq1.Location=new System.Drawing.Point(36, 55);
			this.btnMaxFreq1.Name="btnMaxFreq1";
			this.btnMaxFreq1.Size=new System.Drawing.Size(75, 24);
			this.btnMaxFreq1.TabIndex=20;
			this.btnMaxFreq1.Click+=new System.EventHandler(this.Therm_OnMaxFreqSelChange);
			// 
			// lblVibConfig1
			// 
			this.lblVibConfig1.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig1.Location=new System.Drawing.Point(3, 4);
			this.lblVibConfig1.Name="lblVibConfig1";
			this.lblVibConfig1.Size=new System.Drawing.Size(141, 20);
			this.lblVibConfig1.Text="Vibration Config";
			this.lblVibConfig1.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity1
			// 
			this.textSensitivity1.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textSensitivity1.Location=new System.Drawing.Point(36, 26);
			this.textSensitivity1.Name="textSensitivity1";
			this.textSensitivity1.Size=new System.Drawing.Size(75, 24);
			this.textSensitivity1.TabIndex=17;
			this.textSensitivity1.TabStop=false;
			this.textSensitivity1.Text="textBox12";
			this.textSensitivity1.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// panelTA2
			// 
			this.panelTA2.BackColor=System.Drawing.Color.SteelBlue;
			this.panelTA2.Controls.Add(this.btnReset2);
			this.panelTA2.Controls.Add(this.btnCalibrate2);
			this.panelTA2.Controls.Add(this.textFunction2);
			this.panelTA2.Controls.Add(this.textVersion2);
			this.panelTA2.Controls.Add(this.textMute2);
			this.panelTA2.Controls.Add(this.textAADelay2);
			this.panelTA2.Controls.Add(this.textTADelay2);
			this.panelTA2.Controls.Add(this.textAAWarnBand2);
			this.panelTA2.Controls.Add(this.textTAWarnBand2);
			this.panelTA2.Controls.Add(this.textAALowLim2);
			this.panelTA2.Controls.Add(this.textTALowLim2);
			this.panelTA2.Controls.Add(this.lblLinear2);
			this.panelTA2.Controls.Add(this.lblTemp2);
			this.panelTA2.Controls.Add(this.textAAHighLim2);
			this.panelTA2.Controls.Add(this.textTAHighLim2);
			this.panelTA2.Controls.Add(this.lblTA2);
			this.panelTA2.Controls.Add(this.textCentered2);
			this.panelTA2.Location=new System.Drawing.Point(249, 3);
			this.panelTA2.Name="panelTA2";
			this.panelTA2.Size=new System.Drawing.Size(147, 254);
			// 
			// btnReset2
			// 
			this.btnReset2.Location=new System.Drawing.Point(75, 162);
			this.btnReset2.Name="btnTAReset2";
			this.btnReset2.Size=new System.Drawing.Size(64, 24);
			this.btnReset2.TabIndex=25;
			this.btnReset2.Click+=new System.EventHandler(this.Therm_OnTypeSelChange);
			// 
			// btnCalibrate2
			// 
			this.btnCalibrate2.BackColor=System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCalibrate2.Location=new System.Drawing.Point(33, 220);
			this.btnCalibrate2.Name="btnCalibrate2";
			this.btnCalibrate2.Size=new System.Drawing.Size(83, 28);
			this.btnCalibrate2.TabIndex=16;
			this.btnCalibrate2.Text="Calibrate";
			this.btnCalibrate2.Click+=new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textFunction2
			// 
			this.textFunction2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textFunction2.Location=new System.Drawing.Point(75, 191);
			this.textFunction2.Name="textFunction2";
			this.textFunction2.ReadOnly=true;
			this.textFunction2.Size=new System.Drawing.Size(64, 24);
			this.textFunction2.TabIndex=15;
			this.textFunction2.TabStop=false;
			this.textFunction2.Text="Vibration";
			// 
			// textVersion2
			// 
			this.textVersion2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textVersion2.Location=new System.Drawing.Point(11, 191);
			this.textVersion2.Name="textVersion2";
			this.textVersion2.ReadOnly=true;
			this.textVersion2.Size=new System.Drawing.Size(56, 24);
			this.textVersion2.TabIndex=14;
			this.textVersion2.TabStop=false;
			this.textVersion2.Text="V1.00";
			// 
			// textMute2
			// 
			this.textMute2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textMute2.Location=new System.Drawing.Point(11, 162);
			this.textMute2.Name="textMute2";
			this.textMute2.Size=new System.Drawing.Size(56, 24);
			this.textMute2.TabIndex=12;
			this.textMute2.TabStop=false;
			this.textMute2.Text="textBox15";
			this.textMute2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay2
			// 
			this.textAADelay2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAADelay2.Location=new System.Drawing.Point(79, 133);
			this.textAADelay2.Name="textAADelay2";
			this.textAADelay2.Size=new System.Drawing.Size(56, 24);
			this.textAADelay2.TabIndex=11;
			this.textAADelay2.TabStop=false;
			this.textAADelay2.Text="textBox16";
			this.textAADelay2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay2
			// 
			this.textTADelay2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTADelay2.Location=new System.Drawing.Point(11, 133);
			this.textTADelay2.Name="textTADelay2";
			this.textTADelay2.Size=new System.Drawing.Size(56, 24);
			this.textTADelay2.TabIndex=10;
			this.textTADelay2.TabStop=false;
			this.textTADelay2.Text="191.0.C";
			this.textTADelay2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand2
			// 
			this.textAAWarnBand2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAWarnBand2.Location=new System.Drawing.Point(79, 104);
			this.textAAWarnBand2.Name="textAAWarnBand2";
			this.textAAWarnBand2.Size=new System.Drawing.Size(56, 24);
			this.textAAWarnBand2.TabIndex=9;
			this.textAAWarnBand2.TabStop=false;
			this.textAAWarnBand2.Text="textBox18";
			this.textAAWarnBand2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand2
			// 
			this.textTAWarnBand2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAWarnBand2.Location=new System.Drawing.Point(11, 104);
			this.textTAWarnBand2.Name="textTAWarnBand2";
			this.textTAWarnBand2.Size=new System.Drawing.Size(56, 24);
			this.textTAWarnBand2.TabIndex=8;
			this.textTAWarnBand2.TabStop=false;
			this.textTAWarnBand2.Text="191.0.C";
			this.textTAWarnBand2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim2
			// 
			this.textAALowLim2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAALowLim2.Location=new System.Drawing.Point(79, 75);
			this.textAALowLim2.Name="textAALowLim2";
			this.textAALowLim2.Size=new System.Drawing.Size(56, 24);
			this.textAALowLim2.TabIndex=7;
			this.textAALowLim2.TabStop=false;
			this.textAALowLim2.Text="textBox20";
			this.textAALowLim2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim2
			// 
			this.textTALowLim2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTALowLim2.Location=new System.Drawing.Point(11, 75);
			this.textTALowLim2.Name="textTALowLim2";
			this.textTALowLim2.Size=new System.Drawing.Size(56, 24);
			this.textTALowLim2.TabIndex=6;
			this.textTALowLim2.TabStop=false;
			this.textTALowLim2.Text="191.0.C";
			this.textTALowLim2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear2
			// 
			this.lblLinear2.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblLinear2.Location=new System.Drawing.Point(79, 24);
			this.lblLinear2.Name="lblLinear2";
			this.lblLinear2.Size=new System.Drawing.Size(56, 20);
			this.lblLinear2.Text="Linear";
			this.lblLinear2.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp2
			// 
			this.lblTemp2.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblTemp2.Location=new System.Drawing.Point(11, 24);
			this.lblTemp2.Name="lblTemp2";
			this.lblTemp2.Size=new System.Drawing.Size(56, 20);
			this.lblTemp2.Text="Temp.";
			this.lblTemp2.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim2
			// 
			this.textAAHighLim2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAHighLim2.Location=new System.Drawing.Point(79, 46);
			this.textAAHighLim2.Name="textAAHighLim2";
			this.textAAHighLim2.Size=new System.Drawing.Size(56, 24);
			this.textAAHighLim2.TabIndex=2;
			this.textAAHighLim2.TabStop=false;
			this.textAAHighLim2.Text="textBox22";
			this.textAAHighLim2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim2
			// 
			this.textTAHighLim2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAHighLim2.Location=new System.Drawing.Point(11, 46);
			this.textTAHighLim2.Name="textTAHighLim2";
			this.textTAHighLim2.Size=new System.Drawing.Size(56, 24);
			this.textTAHighLim2.TabIndex=1;
			this.textTAHighLim2.TabStop=false;
			this.textTAHighLim2.Text="191.0.C";
			this.textTAHighLim2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA2
			// 
			this.lblTA2.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblTA2.Location=new System.Drawing.Point(3, 3);
			this.lblTA2.Name="lblTA2";
			this.lblTA2.Size=new System.Drawing.Size(141, 20);
			this.lblTA2.Text="Therm Alarm 2";
			this.lblTA2.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCentered2
			// 
			this.textCentered2.Location=new System.Drawing.Point(45, 217);
			this.textCentered2.Name="textCentered2";
			this.textCentered2.Size=new System.Drawing.Size(56, 23);
			this.textCentered2.TabIndex=21;
			this.textCentered2.TabStop=false;
			this.textCentered2.Text="191.0.C";
			this.textCentered2.Visible=false;
			// 
			// panelTA3
			// 
			this.panelTA3.BackColor=System.Drawing.Color.SteelBlue;
			this.panelTA3.Controls.Add(this.btnReset3);
			this.panelTA3.Controls.Add(this.btnCalibrate3);
			this.panelTA3.Controls.Add(this.textFunction3);
			this.panelTA3.Controls.Add(this.textVersion3);
			this.panelTA3.Controls.Add(this.textMute3);
			this.panelTA3.Controls.Add(this.textAADelay3);
			this.panelTA3.Controls.Add(this.textTADelay3);
			this.panelTA3.Controls.Add(this.textAAWarnBand3);
			this.panelTA3.Controls.Add(this.textTAWarnBand3);
			this.panelTA3.Controls.Add(this.textAALowLim3);
			this.panelTA3.Controls.Add(this.textTALowLim3);
			this.panelTA3.Controls.Add(this.lblLinear3);
			this.panelTA3.Controls.Add(this.lblTemp3);
			this.panelTA3.Controls.Add(this.textAAHighLim3);
			this.panelTA3.Controls.Add(this.textTAHighLim3);
			this.panelTA3.Controls.Add(this.lblTA3);
			this.panelTA3.Controls.Add(this.textCentered3);
			this.panelTA3.Location=new System.Drawing.Point(402, 3);
			this.panelTA3.Name="panelTA3";
			this.panelTA3.Size=new System.Drawing.Size(147, 254);
			// 
			// btnReset3
			// 
			this.btnReset3.Location=new System.Drawing.Point(75, 162);
			this.btnReset3.Name="btnReset3";
			this.btnReset3.Size=new System.Drawing.Size(64, 24);
			this.btnReset3.TabIndex=26;
			this.btnReset3.Click+=new System.EventHandler(this.Therm_OnTypeSelChange);
			// 
			// btnCalibrate3
			// 
			this.btnCalibrate3.BackColor=System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCalibrate3.Location=new System.Drawing.Point(33, 220);
			this.btnCalibrate3.Name="btnCalibrate3";
			this.btnCalibrate3.Size=new System.Drawing.Size(83, 28);
			this.btnCalibrate3.TabIndex=16;
			this.btnCalibrate3.Text="Calibrate";
			this.btnCalibrate3.Click+=new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textFunction3
			// 
			this.textFunction3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textFunction3.Location=new System.Drawing.Point(75, 191);
			this.textFunction3.Name="textFunction3";
			this.textFunction3.ReadOnly=true;
			this.textFunction3.Size=new System.Drawing.Size(64, 24);
			this.textFunction3.TabIndex=15;
			this.textFunction3.TabStop=false;
			this.textFunction3.Text="Vibration";
			// 
			// textVersion3
			// 
			this.textVersion3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textVersion3.Location=new System.Drawing.Point(11, 191);
			this.textVersion3.Name="textVersion3";
			this.textVersion3.ReadOnly=true;
			this.textVersion3.Size=new System.Drawing.Size(56, 24);
			this.textVersion3.TabIndex=14;
			this.textVersion3.TabStop=false;
			this.textVersion3.Text="V1.00";
			// 
			// textMute3
			// 
			this.textMute3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textMute3.Location=new System.Drawing.Point(11, 162);
			this.textMute3.Name="textMute3";
			this.textMute3.Size=new System.Drawing.Size(56, 24);
			this.textMute3.TabIndex=12;
			this.textMute3.TabStop=false;
			this.textMute3.Text="textBox26";
			this.textMute3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay3
			// 
			this.textAADelay3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAADelay3.Location=new System.Drawing.Point(79, 133);
			this.textAADelay3.Name="textAADelay3";
			this.textAADelay3.Size=new System.Drawing.Size(56, 24);
			this.textAADelay3.TabIndex=11;
			this.textAADelay3.TabStop=false;
			this.textAADelay3.Text="textBox27";
			this.textAADelay3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay3
			// 
			this.textTADelay3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTADelay3.Location=new System.Drawing.Point(11, 133);
			this.textTADelay3.Name="textTADelay3";
			this.textTADelay3.Size=new System.Drawing.Size(56, 24);
			this.textTADelay3.TabIndex=10;
			this.textTADelay3.TabStop=false;
			this.textTADelay3.Text="191.0.C";
			this.textTADelay3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand3
			// 
			this.textAAWarnBand3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAWarnBand3.Location=new System.Drawing.Point(79, 104);
			this.textAAWarnBand3.Name="textAAWarnBand3";
			this.textAAWarnBand3.Size=new System.Drawing.Size(56, 24);
			this.textAAWarnBand3.TabIndex=9;
			this.textAAWarnBand3.TabStop=false;
			this.textAAWarnBand3.Text="textBox29";
			this.textAAWarnBand3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand3
			// 
			this.textTAWarnBand3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAWarnBand3.Location=new System.Drawing.Point(11, 104);
			this.textTAWarnBand3.Name="textTAWarnBand3";
			this.textTAWarnBand3.Size=new System.Drawing.Size(56, 24);
			this.textTAWarnBand3.TabIndex=8;
			this.textTAWarnBand3.TabStop=false;
			this.textTAWarnBand3.Text="191.0.C";
			this.textTAWarnBand3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim3
			// 
			this.textAALowLim3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAALowLim3.Location=new System.Drawing.Point(79, 75);
			this.textAALowLim3.Name="textAALowLim3";
			this.textAALowLim3.Size=new System.Drawing.Size(56, 24);
			this.textAALowLim3.TabIndex=7;
			this.textAALowLim3.TabStop=false;
			this.textAALowLim3.Text="textBox31";
			this.textAALowLim3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim3
			// 
			this.textTALowLim3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTALowLim3.Location=new System.Drawing.Point(11, 75);
			this.textTALowLim3.Name="textTALowLim3";
			this.textTALowLim3.Size=new System.Drawing.Size(56, 24);
			this.textTALowLim3.TabIndex=6;
			this.textTALowLim3.TabStop=false;
			this.textTALowLim3.Text="191.0.C";
			this.textTALowLim3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear3
			// 
			this.lblLinear3.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblLinear3.Location=new System.Drawing.Point(79, 24);
			this.lblLinear3.Name="lblLinear3";
			this.lblLinear3.Size=new System.Drawing.Size(56, 20);
			this.lblLinear3.Text="Linear";
			this.lblLinear3.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp3
			// 
			this.lblTemp3.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblTemp3.Location=new System.Drawing.Point(11, 24);
			this.lblTemp3.Name="lblTemp3";
			this.lblTemp3.Size=new System.Drawing.Size(56, 20);
			this.lblTemp3.Text="Temp.";
			this.lblTemp3.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim3
			// 
			this.textAAHighLim3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAHighLim3.Location=new System.Drawing.Point(79, 46);
			this.textAAHighLim3.Name="textAAHighLim3";
			this.textAAHighLim3.Size=new System.Drawing.Size(56, 24);
			this.textAAHighLim3.TabIndex=2;
			this.textAAHighLim3.TabStop=false;
			this.textAAHighLim3.Text="textBox33";
			this.textAAHighLim3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim3
			// 
			this.textTAHighLim3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAHighLim3.Location=new System.Drawing.Point(11, 46);
			this.textTAHighLim3.Name="textTAHighLim3";
			this.textTAHighLim3.Size=new System.Drawing.Size(56, 24);
			this.textTAHighLim3.TabIndex=1;
			this.textTAHighLim3.TabStop=false;
			this.textTAHighLim3.Text="191.0.C";
			this.textTAHighLim3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA3
			// 
			this.lblTA3.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblTA3.Location=new System.Drawing.Point(3, 3);
			this.lblTA3.Name="lblTA3";
			this.lblTA3.Size=new System.Drawing.Size(141, 20);
			this.lblTA3.Text="Therm Alarm 3";
			this.lblTA3.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCentered3
			// 
			this.textCentered3.Location=new System.Drawing.Point(45, 217);
			this.textCentered3.Name="textCentered3";
			this.textCentered3.Size=new System.Drawing.Size(56, 23);
			this.textCentered3.TabIndex=22;
			this.textCentered3.TabStop=false;
			this.textCentered3.Text="191.0.C";
			this.textCentered3.Visible=false;
			// 
			// panelTA4
			// 
			this.panelTA4.BackColor=System.Drawing.Color.SteelBlue;
			this.panelTA4.Controls.Add(this.btnReset4);
			this.panelTA4.Controls.Add(this.btnCalibrate4);
			this.panelTA4.Controls.Add(this.textFunction4);
			this.panelTA4.Controls.Add(this.textVersion4);
			this.panelTA4.Controls.Add(this.textMute4);
			this.panelTA4.Controls.Add(this.textAADelay4);
			this.panelTA4.Controls.Add(this.textTADelay4);
			this.panelTA4.Controls.Add(this.textAAWarnBand4);
			this.panelTA4.Controls.Add(this.textTAWarnBand4);
			this.panelTA4.Controls.Add(this.textAALowLim4);
			this.panelTA4.Controls.Add(this.textTALowLim4);
			this.panelTA4.Controls.Add(this.lblLinear4);
			this.panelTA4.Controls.Add(this.lblTemp4);
			this.panelTA4.Controls.Add(this.textAAHighLim4);
			this.panelTA4.Controls.Add(this.textTAHighLim4);
			this.panelTA4.Controls.Add(this.lblTA4);
			this.panelTA4.Controls.Add(this.textCentered4);
			this.panelTA4.Location=new System.Drawing.Point(555, 3);
			this.panelTA4.Name="panelTA4";
			this.panelTA4.Size=new System.Drawing.Size(147, 254);
			// 
			// btnReset4
			// 
			this.btnReset4.Location=new System.Drawing.Point(75, 162);
			this.btnReset4.Name="btnReset4";
			this.btnReset4.Size=new System.Drawing.Size(64, 24);
			this.btnReset4.TabIndex=27;
			this.btnReset4.Click+=new System.EventHandler(this.Therm_OnTypeSelChange);
			// 
			// btnCalibrate4
			// 
			this.btnCalibrate4.BackColor=System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCalibrate4.Location=new System.Drawing.Point(33, 220);
			this.btnCalibrate4.Name="btnCalibrate4";
			this.btnCalibrate4.Size=new System.Drawing.Size(83, 28);
			this.btnCalibrate4.TabIndex=16;
			this.btnCalibrate4.Text="Calibrate";
			this.btnCalibrate4.Click+=new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textFunction4
			// 
			this.textFunction4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textFunction4.Location=new System.Drawing.Point(75, 191);
			this.textFunction4.Name="textFunction4";
			this.textFunction4.ReadOnly=true;
			this.textFunction4.Size=new System.Drawing.Size(64, 24);
			this.textFunction4.TabIndex=15;
			this.textFunction4.TabStop=false;
			this.textFunction4.Text="Vibration";
			// 
			// textVersion4
			// 
			this.textVersion4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textVersion4.Location=new System.Drawing.Point(11, 191);
			this.textVersion4.Name="textVersion4";
			this.textVersion4.ReadOnly=true;
			this.textVersion4.Size=new System.Drawing.Size(56, 24);
			this.textVersion4.TabIndex=14;
			this.textVersion4.TabStop=false;
			this.textVersion4.Text="V1.00";
			// 
			// textMute4
			// 
			this.textMute4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textMute4.Location=new System.Drawing.Point(11, 162);
			this.textMute4.Name="textMute4";
			this.textMute4.Size=new System.Drawing.Size(56, 24);
			this.textMute4.TabIndex=12;
			this.textMute4.TabStop=false;
			this.textMute4.Text="textBox37";
			this.textMute4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay4
			// 
			this.textAADelay4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAADelay4.Location=new System.Drawing.Point(79, 133);
			this.textAADelay4.Name="textAADelay4";
			this.textAADelay4.Size=new System.Drawing.Size(56, 24);
			this.textAADelay4.TabIndex=11;
			this.textAADelay4.TabStop=false;
			this.textAADelay4.Text="textBox38";
			this.textAADelay4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay4
			// 
			this.textTADelay4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTADelay4.Location=new System.Drawing.Point(11, 133);
			this.textTADelay4.Name="textTADelay4";
			this.textTADelay4.Size=new System.Drawing.Size(56, 24);
			this.textTADelay4.TabIndex=10;
			this.textTADelay4.TabStop=false;
			this.textTADelay4.Text="191.0.C";
			this.textTADelay4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand4
			// 
			this.textAAWarnBand4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAWarnBand4.Location=new System.Drawing.Point(79, 104);
			this.textAAWarnBand4.Name="textAAWarnBand4";
			this.textAAWarnBand4.Size=new System.Drawing.Size(56, 24);
			this.textAAWarnBand4.TabIndex=9;
			this.textAAWarnBand4.TabStop=false;
			this.textAAWarnBand4.Text="textBox40";
			this.textAAWarnBand4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand4
			// 
			this.textTAWarnBand4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAWarnBand4.Location=new System.Drawing.Point(11, 104);
			this.textTAWarnBand4.Name="textTAWarnBand4";
			this.textTAWarnBand4.Size=new System.Drawing.Size(56, 24);
			this.textTAWarnBand4.TabIndex=8;
			this.textTAWarnBand4.TabStop=false;
			this.textTAWarnBand4.Text="191.0.C";
			this.textTAWarnBand4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim4
			// 
			this.textAALowLim4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAALowLim4.Location=new System.Drawing.Point(79, 75);
			this.textAALowLim4.Name="textAALowLim4";
			this.textAALowLim4.Size=new System.Drawing.Size(56, 24);
			this.textAALowLim4.TabIndex=7;
			this.textAALowLim4.TabStop=false;
			this.textAALowLim4.Text="textBox42";
			this.textAALowLim4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim4
			// 
			this.textTALowLim4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTALowLim4.Location=new System.Drawing.Point(11, 75);
			this.textTALowLim4.Name="textTALowLim4";
			this.textTALowLim4.Size=new System.Drawing.Size(56, 24);
			this.textTALowLim4.TabIndex=6;
			this.textTALowLim4.TabStop=false;
			this.textTALowLim4.Text="191.0.C";
			this.textTALowLim4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear4
			// 
			this.lblLinear4.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblLinear4.Location=new System.Drawing.Point(79, 24);
			this.lblLinear4.Name="lblLinear4";
			this.lblLinear4.Size=new System.Drawing.Size(56, 20);
			this.lblLinear4.Text="Linear";
			this.lblLinear4.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp4
			// 
			this.lblTemp4.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.lblTemp4.Location=new System.Drawing.Point(11, 24);
			this.lblTemp4.Name="lblTemp4";
			this.lblTemp4.Size=new System.Drawing.Size(56, 20);
			this.lblTemp4.Text="Temp.";
			this.lblTemp4.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim4
			// 
			this.textAAHighLim4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textAAHighLim4.Location=new System.Drawing.Point(79, 46);
			this.textAAHighLim4.Name="textAAHighLim4";
			this.textAAHighLim4.Size=new System.Drawing.Size(56, 24);
			this.textAAHighLim4.TabIndex=2;
			this.textAAHighLim4.TabStop=false;
			this.textAAHighLim4.Text="textBox44";
			this.textAAHighLim4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim4
			// 
			this.textTAHighLim4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textTAHighLim4.Location=new System.Drawing.Point(11, 46);
			this.textTAHighLim4.Name="textTAHighLim4";
			this.textTAHighLim4.Size=new System.Drawing.Size(56, 24);
			this.textTAHighLim4.TabIndex=1;
			this.textTAHighLim4.TabStop=false;
			this.textTAHighLim4.Text="191.0.C";
			this.textTAHighLim4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA4
			// 
			this.lblTA4.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblTA4.Location=new System.Drawing.Point(3, 3);
			this.lblTA4.Name="lblTA4";
			this.lblTA4.Size=new System.Drawing.Size(141, 20);
			this.lblTA4.Text="Therm Alarm 4";
			this.lblTA4.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCentered4
			// 
			this.textCentered4.Location=new System.Drawing.Point(45, 217);
			this.textCentered4.Name="textCentered4";
			this.textCentered4.Size=new System.Drawing.Size(56, 23);
			this.textCentered4.TabIndex=23;
			this.textCentered4.TabStop=false;
			this.textCentered4.Text="191.0.C";
			this.textCentered4.Visible=false;
			// 
			// panelVibConfig2
			// 
			this.panelVibConfig2.BackColor=System.Drawing.Color.SteelBlue;
			this.panelVibConfig2.Controls.Add(this.btnMaxFreq2);
			this.panelVibConfig2.Controls.Add(this.lblVibConfig2);
			this.panelVibConfig2.Controls.Add(this.textSensitivity2);
			this.panelVibConfig2.Location=new System.Drawing.Point(249, 259);
			this.panelVibConfig2.Name="panelVibConfig2";
			this.panelVibConfig2.Size=new System.Drawing.Size(147, 81);
			// 
			// btnMaxFreq2
			// 
			this.btnMaxFreq2.Location=new System.Drawing.Point(36, 55);
			this.btnMaxFreq2.Name="btnMaxFreq2";
			this.btnMaxFreq2.Size=new System.Drawing.Size(75, 24);
			this.btnMaxFreq2.TabIndex=21;
			this.btnMaxFreq2.Click+=new System.EventHandler(this.Therm_OnMaxFreqSelChange);
			// 
			// lblVibConfig2
			// 
			this.lblVibConfig2.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig2.Location=new System.Drawing.Point(3, 4);
			this.lblVibConfig2.Name="lblVibConfig2";
			this.lblVibConfig2.Size=new System.Drawing.Size(141, 20);
			this.lblVibConfig2.Text="Vibration Config";
			this.lblVibConfig2.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity2
			// 
			this.textSensitivity2.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textSensitivity2.Location=new System.Drawing.Point(36, 26);
			this.textSensitivity2.Name="textSensitivity2";
			this.textSensitivity2.Size=new System.Drawing.Size(75, 24);
			this.textSensitivity2.TabIndex=17;
			this.textSensitivity2.TabStop=false;
			this.textSensitivity2.Text="textBox46";
			this.textSensitivity2.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// panelVibConfig3
			// 
			this.panelVibConfig3.BackColor=System.Drawing.Color.SteelBlue;
			this.panelVibConfig3.Controls.Add(this.btnMaxFreq3);
			this.panelVibConfig3.Controls.Add(this.lblVibConfig3);
			this.panelVibConfig3.Controls.Add(this.textSensitivity3);
			this.panelVibConfig3.Location=new System.Drawing.Point(402, 259);
			this.panelVibConfig3.Name="panelVibConfig3";
			this.panelVibConfig3.Size=new System.Drawing.Size(147, 81);
			// 
			// btnMaxFreq3
			// 
			this.btnMaxFreq3.Location=new System.Drawing.Point(36, 55);
			this.btnMaxFreq3.Name="btnMaxFreq3";
			this.btnMaxFreq3.Size=new System.Drawing.Size(75, 24);
			this.btnMaxFreq3.TabIndex=22;
			this.btnMaxFreq3.Click+=new System.EventHandler(this.Therm_OnMaxFreqSelChange);
			// 
			// lblVibConfig3
			// 
			this.lblVibConfig3.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig3.Location=new System.Drawing.Point(3, 4);
			this.lblVibConfig3.Name="lblVibConfig3";
			this.lblVibConfig3.Size=new System.Drawing.Size(141, 20);
			this.lblVibConfig3.Text="Vibration Config";
			this.lblVibConfig3.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity3
			// 
			this.textSensitivity3.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textSensitivity3.Location=new System.Drawing.Point(36, 26);
			this.textSensitivity3.Name="textSensitivity3";
			this.textSensitivity3.Size=new System.Drawing.Size(75, 24);
			this.textSensitivity3.TabIndex=17;
			this.textSensitivity3.TabStop=false;
			this.textSensitivity3.Text="textBox47";
			this.textSensitivity3.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// panelVibConfig4
			// 
			this.panelVibConfig4.BackColor=System.Drawing.Color.SteelBlue;
			this.panelVibConfig4.Controls.Add(this.btnMaxFreq4);
			this.panelVibConfig4.Controls.Add(this.lblVibConfig4);
			this.panelVibConfig4.Controls.Add(this.textSensitivity4);
			this.panelVibConfig4.Location=new System.Drawing.Point(555, 259);
			this.panelVibConfig4.Name="panelVibConfig4";
			this.panelVibConfig4.Size=new System.Drawing.Size(147, 81);
			// 
			// btnMaxFreq4
			// 
			this.btnMaxFreq4.Location=new System.Drawing.Point(36, 55);
			this.btnMaxFreq4.Name="btnMaxFreq4";
			this.btnMaxFreq4.Size=new System.Drawing.Size(75, 24);
			this.btnMaxFreq4.TabIndex=23;
			this.btnMaxFreq4.Click+=new System.EventHandler(this.Therm_OnMaxFreqSelChange);
			// 
			// lblVibConfig4
			// 
			this.lblVibConfig4.ForeColor=System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig4.Location=new System.Drawing.Point(3, 4);
			this.lblVibConfig4.Name="lblVibConfig4";
			this.lblVibConfig4.Size=new System.Drawing.Size(141, 20);
			this.lblVibConfig4.Text="Vibration Config";
			this.lblVibConfig4.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity4
			// 
			this.textSensitivity4.Font=new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textSensitivity4.Location=new System.Drawing.Point(36, 26);
			this.textSensitivity4.Name="textSensitivity4";
			this.textSensitivity4.Size=new System.Drawing.Size(75, 24);
			this.textSensitivity4.TabIndex=17;
			this.textSensitivity4.TabStop=false;
			this.textSensitivity4.Text="textBox48";
			this.textSensitivity4.GotFocus+=new System.EventHandler(this.GotFocus_Text);
			// 
			// lblHighLimit
			// 
			this.lblHighLimit.Location=new System.Drawing.Point(0, 50);
			this.lblHighLimit.Name="lblHighLimit";
			this.lblHighLimit.Size=new System.Drawing.Size(96, 20);
			this.lblHighLimit.Text="High Limit:";
			this.lblHighLimit.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLowLimit
			// 
			this.lblLowLimit.Location=new System.Drawing.Point(0, 79);
			this.lblLowLimit.Name="lblLowLimit";
			this.lblLowLimit.Size=new System.Drawing.Size(96, 20);
			this.lblLowLimit.Text="Low Limit:";
			this.lblLowLimit.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// lblWarnBand
			// 
			this.lblWarnBand.Location=new System.Drawing.Point(0, 108);
			this.lblWarnBand.Name="lblWarnBand";
			this.lblWarnBand.Size=new System.Drawing.Size(96, 20);
			this.lblWarnBand.Text="Warn Band:";
			this.lblWarnBand.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAlarmDelay
			// 
			this.lblAlarmDelay.Location=new System.Drawing.Point(0, 137);
			this.lblAlarmDelay.Name="lblAlarmDelay";
			this.lblAlarmDelay.Size=new System.Drawing.Size(96, 20);
			this.lblAlarmDelay.Text="Alarm Delay:";
			this.lblAlarmDelay.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMuteReset
			// 
			this.lblMuteReset.Location=new System.Drawing.Point(0, 166);
			this.lblMuteReset.Name="lblMuteReset";
			this.lblMuteReset.Size=new System.Drawing.Size(96, 20);
			this.lblMuteReset.Text="Mute / Reset:";
			this.lblMuteReset.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTAVersion
			// 
			this.lblTAVersion.Location=new System.Drawing.Point(0, 195);
			this.lblTAVersion.Name="lblTAVersion";
			this.lblTAVersion.Size=new System.Drawing.Size(96, 20);
			this.lblTAVersion.Text="Vers / Funct:";
			this.lblTAVersion.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSensitivity
			// 
			this.lblSensitivity.Location=new System.Drawing.Point(0, 282);
			this.lblSensitivity.Name="lblSensitivity";
			this.lblSensitivity.Size=new System.Drawing.Size(96, 20);
			this.lblSensitivity.Text="Sensitivity:";
			this.lblSensitivity.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMaxFreq
			// 
			this.lblMaxFreq.Location=new System.Drawing.Point(0, 311);
			this.lblMaxFreq.Name="lblMaxFreq";
			this.lblMaxFreq.Size=new System.Drawing.Size(96, 20);
			this.lblMaxFreq.Text="Max Freq (Hz):";
			this.lblMaxFreq.TextAlign=System.Drawing.ContentAlignment.TopRight;
			// 
			// tmr_Update
			// 
			this.tmr_Update.Interval=1000;
			this.tmr_Update.Tick+=new System.EventHandler(this.OnTimer_Update);
			// 
			// ThermAlarmSetup
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblMaxFreq);
			this.Controls.Add(this.lblSensitivity);
			this.Controls.Add(this.lblTAVersion);
			this.Controls.Add(this.lblMuteReset);
			this.Controls.Add(this.lblAlarmDelay);
			this.Controls.Add(this.lblWarnBand);
			this.Controls.Add(this.lblLowLimit);
			this.Controls.Add(this.lblHighLimit);
			this.Controls.Add(this.panelVibConfig4);
			this.Controls.Add(this.panelVibConfig3);
			this.Controls.Add(this.panelVibConfig2);
			this.Controls.Add(this.panelTA4);
			this.Controls.Add(this.panelTA3);
			this.Controls.Add(this.panelTA2);
			this.Controls.Add(this.panelVibConfig1);
			this.Controls.Add(this.panelTA1);
			this.Name="ThermAlarmSetup";
			this.Size=new System.Drawing.Size(705, 338);
			this.panelTA1.ResumeLayout(false);
			this.panelVibConfig1.ResumeLayout(false);
			this.panelTA2.ResumeLayout(false);
			this.panelTA3.ResumeLayout(false);
			this.panelTA4.ResumeLayout(false);
			this.panelVibConfig2.ResumeLayout(false);
			this.panelVibConfig3.ResumeLayout(false);
			this.panelVibConfig4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
