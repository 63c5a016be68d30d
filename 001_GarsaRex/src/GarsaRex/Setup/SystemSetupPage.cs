/*
 * Builds and drives a system setup tab page that shows a configuration object's general,
 * process-alarm, humidity-range, power-fail-recovery and refrigeration settings and writes edits
 * back to it. LoadData copies config values into the controls; edits go through modal
 * numeric-input or option dialogs that set ConfigChanged; SaveData parses every field back into
 * the config and returns false if any parse throws. UpdateControls runs when the page becomes
 * active and on OnUpdate. It gates each control on the current access level and hides
 * process-alarm rows for unused channels, packing the remaining rows upward. Temperature scale,
 * language and recovery mode choices wait in page fields until SaveData commits them, and a change
 * of language or scale makes SaveData reload the page. Other buttons open backup, restore and
 * calibration dialogs, and a timer keeps the shown time current while the page is active.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using GarsaRex.Globalization;

namespace GarsaRex.Setup
{
	public class SystemSetupPage : TabControlExtremePage
	{
		/// <summary>
		/// The four low, high and label collections are indexed by channel 0 to 3, so channel ch
		/// always maps to the same trio of controls in LoadData, SaveData and
		/// UpdateProcAlarmControls.
		/// </summary>
		readonly Collection<TextBox> textLowProcAlarm = new Collection<TextBox>();
		readonly Collection<TextBox> textHighProcAlarm = new Collection<TextBox>();
		readonly Collection<Label> lblProcAlarm = new Collection<Label>();
		/// <summary>
		/// Design-time bounds of each row, indexed by slot rather than channel;
		/// UpdateProcAlarmControls moves the nth visible channel into slot n, so these must hold
		/// the original positions and never be refreshed from the moved controls.
		/// </summary>
		readonly Collection<Rectangle> rect_lblProcAlarm = new Collection<Rectangle>();
		readonly Collection<Rectangle> rect_textHighProcAlarm = new Collection<Rectangle>();
		readonly Collection<Rectangle> rect_textLowProcAlarm = new Collection<Rectangle>();
		
		/// <summary>
		/// Text box whose modal input dialog is open, or null; it stops the focus handlers from
		/// opening a second dialog for the same box while the first is still showing.
		/// </summary>
		object m_LastFocusControl;
		/// <summary>
		/// True only while LoadData fills the controls, so the option handlers that check it do not
		/// mark the page as changed.
		/// </summary>
		bool  bLoading;

        int PFRModeIndex;          // old
		/// <summary>
		/// Pending scale selection from the scale dialog, compared with TEMPSCALE.CELSIUS in
		/// SaveData to choose 'C' or 'F'.
		/// </summary>
		int tempScaleIndex;
		/// <summary>
		/// Pending language selection, cast to LANG in SaveData and applied only if it differs from
		/// the current language.
		/// </summary>
		int languageIndex;

        /// <summary>
        /// Pending recovery mode chosen in the mode dialog; SaveData copies it into the config, so
        /// cancelling the page leaves the stored mode untouched.
        /// </summary>
        int tempPFRModeIndex;	// under separate setting object
		LANG lang_sel;

		MainForm m_MainForm;

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTempScale;
		private System.Windows.Forms.Label lblProcAlarms;
		private System.Windows.Forms.Label lblLowLim;
		private System.Windows.Forms.Label lblHighLim;
		private System.Windows.Forms.TextBox textLowProcAlarm1;
		private System.Windows.Forms.TextBox textHighProcAlarm1;
		private System.Windows.Forms.Label lblProcAlarm1;
		private System.Windows.Forms.Label lblProcAlarm2;
		private System.Windows.Forms.TextBox textHighProcAlarm2;
		private System.Windows.Forms.TextBox textLowProcAlarm2;
		private System.Windows.Forms.Label lblProcAlarm3;
		private System.Windows.Forms.TextBox textHighProcAlarm3;
		private System.Windows.Forms.TextBox textLowProcAlarm3;
		private System.Windows.Forms.Label lblProcAlarm4;
		private System.Windows.Forms.TextBox textHighProcAlarm4;
		private System.Windows.Forms.TextBox textLowProcAlarm4;
		private System.Windows.Forms.Label lblLowLimit;
		private System.Windows.Forms.TextBox textHumRangeLow;
		private System.Windows.Forms.Label lblHighLimit;
		private System.Windows.Forms.TextBox textHumRangeHigh;
		private System.Windows.Forms.Label lblHumTempRange;
		private System.Windows.Forms.CheckBox chkPowerFailRecovery;
		private System.Windows.Forms.Label lblMaxOffTime;
		private System.Windows.Forms.TextBox textPFRHours;
		private System.Windows.Forms.Label lblRecoverMode;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox textPFRMinutes;
		private System.Windows.Forms.Label lblRefrigOptions;
		private System.Windows.Forms.Label lblRSATime;
		private System.Windows.Forms.TextBox textRSATime;
		private System.Windows.Forms.Label lblAuxCooling;
		private System.Windows.Forms.Label lblDutyCycle;
		private System.Windows.Forms.Label lblTimeFrame;
		private System.Windows.Forms.TextBox textAuxCoolDutyCycle;
		private System.Windows.Forms.TextBox textAuxCoolTimeFrame;
		private System.Windows.Forms.Label lblTime2;
		private System.Windows.Forms.TextBox textSystemTime;
		private System.Windows.Forms.Label lblLightTimeout;
		private System.Windows.Forms.TextBox textLightOff;
		private System.Windows.Forms.CheckBox chkConfirmStopKey;
		private System.Windows.Forms.Button btnCalTouchScreen;
		private System.Windows.Forms.Label lblGenOptions;
		private System.Windows.Forms.Panel panelRefrigOptions;
		private System.Windows.Forms.Panel panelPFR;
		private System.Windows.Forms.Panel panelHumTempRange;
		private System.Windows.Forms.Panel panelProcAlarms;
		private System.Windows.Forms.Panel panelGeneral;
		private System.Windows.Forms.Timer tmr_UpdateTime;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.Button btnBackup;
		private System.Windows.Forms.Label lblBackupRecovery;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnMonChanCal;
		private System.Windows.Forms.Button btnProcVarCal;
		private System.Windows.Forms.Label lblIOCal;
		private System.Windows.Forms.Button btnAOCal;
		private System.Windows.Forms.Button btnVerification;
		private System.Windows.Forms.Button btnSensorCal;
		private System.Windows.Forms.Button btnConfig;
		private System.Windows.Forms.TextBox textBacklight;
		private System.Windows.Forms.Label lblBacklightTimeout;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.Button btnHeadsUpDisplay;
		private System.Windows.Forms.Button btnPFRMode;
		private System.Windows.Forms.Button btnTempScale;
		private System.Windows.Forms.Button btnLanguage;
		private System.Windows.Forms.CheckBox chkRefrigDisable;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lblTempScale = new System.Windows.Forms.Label();
			lblProcAlarms = new System.Windows.Forms.Label();
			lblLowLim = new System.Windows.Forms.Label();
			lblHighLim = new System.Windows.Forms.Label();
			textLowProcAlarm1 = new System.Windows.Forms.TextBox();
			textHighProcAlarm1 = new System.Windows.Forms.TextBox();
			lblProcAlarm1 = new System.Windows.Forms.Label();
			lblProcAlarm2 = new System.Windows.Forms.Label();
			textHighProcAlarm2 = new System.Windows.Forms.TextBox();
			textLowProcAlarm2 = new System.Windows.Forms.TextBox();
			lblProcAlarm3 = new System.Windows.Forms.Label();
			textHighProcAlarm3 = new System.Windows.Forms.TextBox();
			textLowProcAlarm3 = new System.Windows.Forms.TextBox();
			lblProcAlarm4 = new System.Windows.Forms.Label();
			textHighProcAlarm4 = new System.Windows.Forms.TextBox();
			textLowProcAlarm4 = new System.Windows.Forms.TextBox();
			lblLowLimit = new System.Windows.Forms.Label();
			textHumRangeLow = new System.Windows.Forms.TextBox();
			lblHighLimit = new System.Windows.Forms.Label();
			textHumRangeHigh = new System.Windows.Forms.TextBox();
			lblHumTempRange = new System.Windows.Forms.Label();
			chkPowerFailRecovery = new System.Windows.Forms.CheckBox();
			lblMaxOffTime = new System.Windows.Forms.Label();
			textPFRHours = new System.Windows.Forms.TextBox();
			lblRecoverMode = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			textPFRMinutes = new System.Windows.Forms.TextBox();
			lblRefrigOptions = new System.Windows.Forms.Label();
			lblRSATime = new System.Windows.Forms.Label();
			textRSATime = new System.Windows.Forms.TextBox();
			lblAuxCooling = new System.Windows.Forms.Label();
			lblDutyCycle = new System.Windows.Forms.Label();
			lblTimeFrame = new System.Windows.Forms.Label();
			textAuxCoolDutyCycle = new System.Windows.Forms.TextBox();
			textAuxCoolTimeFrame = new System.Windows.Forms.TextBox();
			lblTime2 = new System.Windows.Forms.Label();
			textSystemTime = new System.Windows.Forms.TextBox();
			lblLightTimeout = new System.Windows.Forms.Label();
			textLightOff = new System.Windows.Forms.TextBox();
			chkConfirmStopKey = new System.Windows.Forms.CheckBox();
			btnCalTouchScreen = new System.Windows.Forms.Button();
			lblGenOptions = new System.Windows.Forms.Label();
			panelRefrigOptions = new System.Windows.Forms.Panel();
			panelPFR = new System.Windows.Forms.Panel();
			btnPFRMode = new System.Windows.Forms.Button();
			panelHumTempRange = new System.Windows.Forms.Panel();
			panelProcAlarms = new System.Windows.Forms.Panel();
			panelGeneral = new System.Windows.Forms.Panel();
			chkRefrigDisable = new System.Windows.Forms.CheckBox();
			btnLanguage = new System.Windows.Forms.Button();
			btnTempScale = new System.Windows.Forms.Button();
			lblLanguage = new System.Windows.Forms.Label();
			textBacklight = new System.Windows.Forms.TextBox();
			lblBacklightTimeout = new System.Windows.Forms.Label();
			tmr_UpdateTime = new System.Windows.Forms.Timer();
			panel1 = new System.Windows.Forms.Panel();
			btnRestore = new System.Windows.Forms.Button();
			btnBackup = new System.Windows.Forms.Button();
			lblBackupRecovery = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			btnSensorCal = new System.Windows.Forms.Button();
			btnVerification = new System.Windows.Forms.Button();
			btnAOCal = new System.Windows.Forms.Button();
			btnMonChanCal = new System.Windows.Forms.Button();
			btnProcVarCal = new System.Windows.Forms.Button();
			lblIOCal = new System.Windows.Forms.Label();
			btnConfig = new System.Windows.Forms.Button();
			btnHeadsUpDisplay = new System.Windows.Forms.Button();
			panelRefrigOptions.SuspendLayout();
			panelPFR.SuspendLayout();
			panelHumTempRange.SuspendLayout();
			panelProcAlarms.SuspendLayout();
			panelGeneral.SuspendLayout();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			this.SuspendLayout();
			//
			// lblTempScale
			//
			lblTempScale.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblTempScale.Location = new System.Drawing.Point(3, 52);
			lblTempScale.Name = "lblTempScale";
			lblTempScale.Size = new System.Drawing.Size(153, 20);
			lblTempScale.Text = "Temperature Scale:";
			lblTempScale.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// lblProcAlarms
			//
			lblProcAlarms.ForeColor = System.Drawing.Color.PowderBlue;
			lblProcAlarms.Location = new System.Drawing.Point(3, 1);
			lblProcAlarms.Name = "lblProcAlarms";
			lblProcAlarms.Size = new System.Drawing.Size(107, 20);
			lblProcAlarms.Text = "Process Alarms";
			//
			// lblLowLim
			//
			lblLowLim.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblLowLim.Location = new System.Drawing.Point(108, 11);
			lblLowLim.Name = "lblLowLim";
			lblLowLim.Size = new System.Drawing.Size(69, 20);
			lblLowLim.Text = "Low Limit";
			lblLowLim.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// lblHighLim
			//
			lblHighLim.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblHighLim.Location = new System.Drawing.Point(183, 11);
			lblHighLim.Name = "lblHighLim";
			lblHighLim.Size = new System.Drawing.Size(69, 20);
			lblHighLim.Text = "High Limit";
			lblHighLim.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// textLowProcAlarm1
			//
			textLowProcAlarm1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textLowProcAlarm1.Location = new System.Drawing.Point(108, 31);
			textLowProcAlarm1.Name = "textLowProcAlarm1";
			textLowProcAlarm1.Size = new System.Drawing.Size(69, 26);
			textLowProcAlarm1.TabIndex = 8;
			textLowProcAlarm1.TabStop = false;
			textLowProcAlarm1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// textHighProcAlarm1
			//
			textHighProcAlarm1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textHighProcAlarm1.Location = new System.Drawing.Point(183, 31);
			textHighProcAlarm1.Name = "textHighProcAlarm1";
			textHighProcAlarm1.Size = new System.Drawing.Size(69, 26);
			textHighProcAlarm1.TabIndex = 9;
			textHighProcAlarm1.TabStop = false;
			textHighProcAlarm1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblProcAlarm1
			//
			lblProcAlarm1.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblProcAlarm1.Location = new System.Drawing.Point(3, 32);
			lblProcAlarm1.Name = "lblProcAlarm1";
			lblProcAlarm1.Size = new System.Drawing.Size(99, 20);
			lblProcAlarm1.Text = "Load Temp:";
			lblProcAlarm1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// lblProcAlarm2
			//
			lblProcAlarm2.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblProcAlarm2.Location = new System.Drawing.Point(3, 61);
			lblProcAlarm2.Name = "lblProcAlarm2";
			lblProcAlarm2.Size = new System.Drawing.Size(99, 20);
			lblProcAlarm2.Text = "Load Temp:";
			lblProcAlarm2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textHighProcAlarm2
			//
			textHighProcAlarm2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textHighProcAlarm2.Location = new System.Drawing.Point(183, 60);
			textHighProcAlarm2.Name = "textHighProcAlarm2";
			textHighProcAlarm2.Size = new System.Drawing.Size(69, 26);
			textHighProcAlarm2.TabIndex = 16;
			textHighProcAlarm2.TabStop = false;
			textHighProcAlarm2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// textLowProcAlarm2
			//
			textLowProcAlarm2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textLowProcAlarm2.Location = new System.Drawing.Point(108, 60);
			textLowProcAlarm2.Name = "textLowProcAlarm2";
			textLowProcAlarm2.Size = new System.Drawing.Size(69, 26);
			textLowProcAlarm2.TabIndex = 15;
			textLowProcAlarm2.TabStop = false;
			textLowProcAlarm2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblProcAlarm3
			//
			lblProcAlarm3.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblProcAlarm3.Location = new System.Drawing.Point(3, 90);
			lblProcAlarm3.Name = "lblProcAlarm3";
			lblProcAlarm3.Size = new System.Drawing.Size(99, 20);
			lblProcAlarm3.Text = "Load Temp:";
			lblProcAlarm3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textHighProcAlarm3
			//
			textHighProcAlarm3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textHighProcAlarm3.Location = new System.Drawing.Point(183, 89);
			textHighProcAlarm3.Name = "textHighProcAlarm3";
			textHighProcAlarm3.Size = new System.Drawing.Size(69, 26);
			textHighProcAlarm3.TabIndex = 20;
			textHighProcAlarm3.TabStop = false;
			textHighProcAlarm3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// textLowProcAlarm3
			//
			textLowProcAlarm3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textLowProcAlarm3.Location = new System.Drawing.Point(108, 89);
			textLowProcAlarm3.Name = "textLowProcAlarm3";
			textLowProcAlarm3.Size = new System.Drawing.Size(69, 26);
			textLowProcAlarm3.TabIndex = 19;
			textLowProcAlarm3.TabStop = false;
			textLowProcAlarm3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblProcAlarm4
			//
			lblProcAlarm4.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblProcAlarm4.Location = new System.Drawing.Point(3, 119);
			lblProcAlarm4.Name = "lblProcAlarm4";
			lblProcAlarm4.Size = new System.Drawing.Size(99, 20);
			lblProcAlarm4.Text = "Load Temp:";
			lblProcAlarm4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textHighProcAlarm4
			//
			textHighProcAlarm4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textHighProcAlarm4.Location = new System.Drawing.Point(183, 118);
			textHighProcAlarm4.Name = "textHighProcAlarm4";
			textHighProcAlarm4.Size = new System.Drawing.Size(69, 26);
			textHighProcAlarm4.TabIndex = 24;
			textHighProcAlarm4.TabStop = false;
			textHighProcAlarm4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// textLowProcAlarm4
			//
			textLowProcAlarm4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textLowProcAlarm4.Location = new System.Drawing.Point(108, 118);
			textLowProcAlarm4.Name = "textLowProcAlarm4";
			textLowProcAlarm4.Size = new System.Drawing.Size(69, 26);
			textLowProcAlarm4.TabIndex = 23;
			textLowProcAlarm4.TabStop = false;
			textLowProcAlarm4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblLowLimit
			//
			lblLowLimit.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblLowLimit.Location = new System.Drawing.Point(3, 56);
			lblLowLimit.Name = "lblLowLimit";
			lblLowLimit.Size = new System.Drawing.Size(110, 20);
			lblLowLimit.Text = "Low Limit:";
			lblLowLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textHumRangeLow
			//
			textHumRangeLow.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textHumRangeLow.Location = new System.Drawing.Point(123, 55);
			textHumRangeLow.Name = "textHumRangeLow";
			textHumRangeLow.Size = new System.Drawing.Size(69, 26);
			textHumRangeLow.TabIndex = 31;
			textHumRangeLow.TabStop = false;
			textHumRangeLow.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblHighLimit
			//
			lblHighLimit.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblHighLimit.Location = new System.Drawing.Point(3, 27);
			lblHighLimit.Name = "lblHighLimit";
			lblHighLimit.Size = new System.Drawing.Size(110, 20);
			lblHighLimit.Text = "High Limit:";
			lblHighLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textHumRangeHigh
			//
			textHumRangeHigh.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textHumRangeHigh.Location = new System.Drawing.Point(123, 26);
			textHumRangeHigh.Name = "textHumRangeHigh";
			textHumRangeHigh.Size = new System.Drawing.Size(69, 26);
			textHumRangeHigh.TabIndex = 30;
			textHumRangeHigh.TabStop = false;
			textHumRangeHigh.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblHumTempRange
			//
			lblHumTempRange.ForeColor = System.Drawing.Color.PowderBlue;
			lblHumTempRange.Location = new System.Drawing.Point(3, 3);
			lblHumTempRange.Name = "lblHumTempRange";
			lblHumTempRange.Size = new System.Drawing.Size(216, 20);
			lblHumTempRange.Text = "Humidity Temperature Range";
			//
			// chkPowerFailRecovery
			//
			chkPowerFailRecovery.ForeColor = System.Drawing.Color.PowderBlue;
			chkPowerFailRecovery.Location = new System.Drawing.Point(3, 3);
			chkPowerFailRecovery.Name = "chkPowerFailRecovery";
			chkPowerFailRecovery.Size = new System.Drawing.Size(216, 20);
			chkPowerFailRecovery.TabIndex = 35;
			chkPowerFailRecovery.TabStop = false;
			chkPowerFailRecovery.Text = "Power Fail Recovery";
			chkPowerFailRecovery.Click += new System.EventHandler(this.OnCheck_PFR);
			//
			// lblMaxOffTime
			//
			lblMaxOffTime.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblMaxOffTime.Location = new System.Drawing.Point(3, 27);
			lblMaxOffTime.Name = "lblMaxOffTime";
			lblMaxOffTime.Size = new System.Drawing.Size(147, 20);
			lblMaxOffTime.Text = "Max Off Time (h:m):";
			lblMaxOffTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textPFRHours
			//
			textPFRHours.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textPFRHours.Location = new System.Drawing.Point(156, 25);
			textPFRHours.Name = "textPFRHours";
			textPFRHours.Size = new System.Drawing.Size(24, 26);
			textPFRHours.TabIndex = 38;
			textPFRHours.TabStop = false;
			textPFRHours.Text = "99";
			textPFRHours.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblRecoverMode
			//
			lblRecoverMode.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblRecoverMode.Location = new System.Drawing.Point(0, 56);
			lblRecoverMode.Name = "lblRecoverMode";
			lblRecoverMode.Size = new System.Drawing.Size(117, 20);
			lblRecoverMode.Text = "Recover Mode:";
			lblRecoverMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// label13
			//
			label13.Location = new System.Drawing.Point(182, 27);
			label13.Name = "lblColon3";
			label13.Size = new System.Drawing.Size(8, 20);
			label13.Text = ":";
			label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// textPFRMinutes
			//
			textPFRMinutes.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textPFRMinutes.Location = new System.Drawing.Point(193, 25);
			textPFRMinutes.Name = "textPFRMinutes";
			textPFRMinutes.Size = new System.Drawing.Size(24, 26);
			textPFRMinutes.TabIndex = 43;
			textPFRMinutes.TabStop = false;
			textPFRMinutes.Text = "99";
			textPFRMinutes.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblRefrigOptions
			//
			lblRefrigOptions.ForeColor = System.Drawing.Color.PowderBlue;
			lblRefrigOptions.Location = new System.Drawing.Point(3, 3);
			lblRefrigOptions.Name = "lblRefrigOptions";
			lblRefrigOptions.Size = new System.Drawing.Size(216, 20);
			lblRefrigOptions.Text = "Refrigeration Options";
			//
			// lblRSATime
			//
			lblRSATime.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblRSATime.Location = new System.Drawing.Point(-8, 27);
			lblRSATime.Name = "lblRSATime";
			lblRSATime.Size = new System.Drawing.Size(136, 20);
			lblRSATime.Text = "R.S.A. Time (min):";
			lblRSATime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textRSATime
			//
			textRSATime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textRSATime.Location = new System.Drawing.Point(134, 26);
			textRSATime.Name = "textRSATime";
			textRSATime.Size = new System.Drawing.Size(58, 26);
			textRSATime.TabIndex = 49;
			textRSATime.TabStop = false;
			textRSATime.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblAuxCooling
			//
			lblAuxCooling.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblAuxCooling.Location = new System.Drawing.Point(19, 58);
			lblAuxCooling.Name = "lblAuxCooling";
			lblAuxCooling.Size = new System.Drawing.Size(200, 20);
			lblAuxCooling.Text = "Auxiliary Cooling";
			//
			// lblDutyCycle
			//
			lblDutyCycle.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblDutyCycle.Location = new System.Drawing.Point(3, 111);
			lblDutyCycle.Name = "lblDutyCycle";
			lblDutyCycle.Size = new System.Drawing.Size(124, 20);
			lblDutyCycle.Text = "Duty Cycle:";
			lblDutyCycle.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// lblTimeFrame
			//
			lblTimeFrame.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblTimeFrame.Location = new System.Drawing.Point(3, 82);
			lblTimeFrame.Name = "lblTimeFrame";
			lblTimeFrame.Size = new System.Drawing.Size(124, 20);
			lblTimeFrame.Text = "Time Frame:";
			lblTimeFrame.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textAuxCoolDutyCycle
			//
			textAuxCoolDutyCycle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textAuxCoolDutyCycle.Location = new System.Drawing.Point(134, 110);
			textAuxCoolDutyCycle.Name = "textAuxCoolDutyCycle";
			textAuxCoolDutyCycle.Size = new System.Drawing.Size(58, 26);
			textAuxCoolDutyCycle.TabIndex = 72;
			textAuxCoolDutyCycle.TabStop = false;
			textAuxCoolDutyCycle.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// textAuxCoolTimeFrame
			//
			textAuxCoolTimeFrame.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textAuxCoolTimeFrame.Location = new System.Drawing.Point(134, 81);
			textAuxCoolTimeFrame.Name = "textAuxCoolTimeFrame";
			textAuxCoolTimeFrame.Size = new System.Drawing.Size(58, 26);
			textAuxCoolTimeFrame.TabIndex = 71;
			textAuxCoolTimeFrame.TabStop = false;
			textAuxCoolTimeFrame.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblTime2
			//
			lblTime2.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblTime2.Location = new System.Drawing.Point(0, 24);
			lblTime2.Name = "lblTime2";
			lblTime2.Size = new System.Drawing.Size(54, 20);
			lblTime2.Text = "Time:";
			lblTime2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textSystemTime
			//
			textSystemTime.Location = new System.Drawing.Point(54, 23);
			textSystemTime.Name = "textSystemTime";
			textSystemTime.Size = new System.Drawing.Size(199, 23);
			textSystemTime.TabIndex = 74;
			textSystemTime.TabStop = false;
			textSystemTime.Text = "November 08, 2007, 13:02:35";
			textSystemTime.GotFocus += new System.EventHandler(this.GotFocus_SystemTime);
			//
			// lblLightTimeout
			//
			lblLightTimeout.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblLightTimeout.Location = new System.Drawing.Point(3, 80);
			lblLightTimeout.Name = "lblLightTimeout";
			lblLightTimeout.Size = new System.Drawing.Size(166, 20);
			lblLightTimeout.Text = "Light Timeout (min):";
			lblLightTimeout.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textLightOff
			//
			textLightOff.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textLightOff.Location = new System.Drawing.Point(198, 79);
			textLightOff.Name = "textLightOff";
			textLightOff.Size = new System.Drawing.Size(69, 26);
			textLightOff.TabIndex = 77;
			textLightOff.TabStop = false;
			textLightOff.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// chkConfirmStopKey
			//
			chkConfirmStopKey.ForeColor = System.Drawing.Color.WhiteSmoke;
			chkConfirmStopKey.Location = new System.Drawing.Point(131, 161);
			chkConfirmStopKey.Name = "chkConfirmStopKey";
			chkConfirmStopKey.Size = new System.Drawing.Size(136, 20);
			chkConfirmStopKey.TabIndex = 79;
			chkConfirmStopKey.TabStop = false;
			chkConfirmStopKey.Text = "Confirm Stop Key";
			chkConfirmStopKey.Click += new System.EventHandler(this.OnCheck);
			//
			// btnCalTouchScreen
			//
			btnCalTouchScreen.BackColor = System.Drawing.Color.WhiteSmoke;
			btnCalTouchScreen.Location = new System.Drawing.Point(523, 258);
			btnCalTouchScreen.Name = "btnCalTouchScreen";
			btnCalTouchScreen.Size = new System.Drawing.Size(164, 25);
			btnCalTouchScreen.TabIndex = 81;
			btnCalTouchScreen.Text = "Calibrate Touch Screen";
			btnCalTouchScreen.Click += new System.EventHandler(this.OnClick_CalTouchScreen);
			//
			// lblGenOptions
			//
			lblGenOptions.ForeColor = System.Drawing.Color.PowderBlue;
			lblGenOptions.Location = new System.Drawing.Point(3, 3);
			lblGenOptions.Name = "lblGenOptions";
			lblGenOptions.Size = new System.Drawing.Size(267, 20);
			lblGenOptions.Text = "General Options";
			//
			// panelRefrigOptions
			//
			panelRefrigOptions.BackColor = System.Drawing.Color.SteelBlue;
			panelRefrigOptions.Controls.Add(this.lblRefrigOptions);
			panelRefrigOptions.Controls.Add(this.lblRSATime);
			panelRefrigOptions.Controls.Add(this.textRSATime);
			panelRefrigOptions.Controls.Add(this.lblAuxCooling);
			panelRefrigOptions.Controls.Add(this.lblTimeFrame);
			panelRefrigOptions.Controls.Add(this.lblDutyCycle);
			panelRefrigOptions.Controls.Add(this.textAuxCoolTimeFrame);
			panelRefrigOptions.Controls.Add(this.textAuxCoolDutyCycle);
			panelRefrigOptions.Location = new System.Drawing.Point(279, 93);
			panelRefrigOptions.Name = "panelRefrigOptions";
			panelRefrigOptions.Size = new System.Drawing.Size(222, 139);
			//
			// panelPFR
			//
			panelPFR.BackColor = System.Drawing.Color.SteelBlue;
			panelPFR.Controls.Add(this.btnPFRMode);
			panelPFR.Controls.Add(this.chkPowerFailRecovery);
			panelPFR.Controls.Add(this.lblMaxOffTime);
			panelPFR.Controls.Add(this.lblRecoverMode);
			panelPFR.Controls.Add(this.label13);
			panelPFR.Controls.Add(this.textPFRHours);
			panelPFR.Controls.Add(this.textPFRMinutes);
			panelPFR.Location = new System.Drawing.Point(279, 3);
			panelPFR.Name = "panelPFR";
			panelPFR.Size = new System.Drawing.Size(222, 84);
			//
			// btnPFRMode
			//
			btnPFRMode.BackColor = System.Drawing.Color.WhiteSmoke;
			btnPFRMode.Location = new System.Drawing.Point(123, 54);
			btnPFRMode.Name = "btnPFRMode";
			btnPFRMode.Size = new System.Drawing.Size(96, 26);
			btnPFRMode.TabIndex = 45;
			btnPFRMode.Click += new System.EventHandler(this.OnChange_PFRMode);
			//
			// panelHumTempRange
			//
			panelHumTempRange.BackColor = System.Drawing.Color.SteelBlue;
			panelHumTempRange.Controls.Add(this.lblHumTempRange);
			panelHumTempRange.Controls.Add(this.textHumRangeHigh);
			panelHumTempRange.Controls.Add(this.lblHighLimit);
			panelHumTempRange.Controls.Add(this.textHumRangeLow);
			panelHumTempRange.Controls.Add(this.lblLowLimit);
			panelHumTempRange.Location = new System.Drawing.Point(279, 238);
			panelHumTempRange.Name = "panelHumTempRange";
			panelHumTempRange.Size = new System.Drawing.Size(222, 84);
			//
			// panelProcAlarms
			//
			panelProcAlarms.BackColor = System.Drawing.Color.SteelBlue;
			panelProcAlarms.Controls.Add(this.lblLowLim);
			panelProcAlarms.Controls.Add(this.lblProcAlarms);
			panelProcAlarms.Controls.Add(this.lblHighLim);
			panelProcAlarms.Controls.Add(this.textLowProcAlarm1);
			panelProcAlarms.Controls.Add(this.textHighProcAlarm1);
			panelProcAlarms.Controls.Add(this.lblProcAlarm1);
			panelProcAlarms.Controls.Add(this.textLowProcAlarm2);
			panelProcAlarms.Controls.Add(this.textHighProcAlarm2);
			panelProcAlarms.Controls.Add(this.lblProcAlarm2);
			panelProcAlarms.Controls.Add(this.textLowProcAlarm3);
			panelProcAlarms.Controls.Add(this.textHighProcAlarm3);
			panelProcAlarms.Controls.Add(this.lblProcAlarm3);
			panelProcAlarms.Controls.Add(this.lblProcAlarm4);
			panelProcAlarms.Controls.Add(this.textLowProcAlarm4);
			panelProcAlarms.Controls.Add(this.textHighProcAlarm4);
			panelProcAlarms.Location = new System.Drawing.Point(3, 192);
			panelProcAlarms.Name = "panelProcAlarms";
			panelProcAlarms.Size = new System.Drawing.Size(270, 149);
			//
			// panelGeneral
			//
			panelGeneral.BackColor = System.Drawing.Color.SteelBlue;
			panelGeneral.Controls.Add(this.chkRefrigDisable);
			panelGeneral.Controls.Add(this.btnLanguage);
			panelGeneral.Controls.Add(this.btnTempScale);
			panelGeneral.Controls.Add(this.lblLanguage);
			panelGeneral.Controls.Add(this.textBacklight);
			panelGeneral.Controls.Add(this.lblBacklightTimeout);
			panelGeneral.Controls.Add(this.lblGenOptions);
			panelGeneral.Controls.Add(this.textSystemTime);
			panelGeneral.Controls.Add(this.lblTime2);
			panelGeneral.Controls.Add(this.lblTempScale);
			panelGeneral.Controls.Add(this.chkConfirmStopKey);
			panelGeneral.Controls.Add(this.textLightOff);
			panelGeneral.Controls.Add(this.lblLightTimeout);
			panelGeneral.Location = new System.Drawing.Point(3, 3);
			panelGeneral.Name = "panelGeneral";
			panelGeneral.Size = new System.Drawing.Size(270, 183);
			//
			// chkRefrigDisable
			//
			chkRefrigDisable.ForeColor = System.Drawing.Color.WhiteSmoke;
			chkRefrigDisable.Location = new System.Drawing.Point(5, 159);
			chkRefrigDisable.Name = "chkRefrigDisable";
			chkRefrigDisable.Size = new System.Drawing.Size(120, 22);
			chkRefrigDisable.TabIndex = 108;
			chkRefrigDisable.TabStop = false;
			chkRefrigDisable.Text = "Confirm Refrig";
			chkRefrigDisable.Click += new System.EventHandler(this.OnCheck);
			//
			// btnLanguage
			//
			btnLanguage.BackColor = System.Drawing.Color.WhiteSmoke;
			btnLanguage.Location = new System.Drawing.Point(177, 136);
			btnLanguage.Name = "btnLanguage";
			btnLanguage.Size = new System.Drawing.Size(90, 26);
			btnLanguage.TabIndex = 101;
			btnLanguage.Click += new System.EventHandler(this.OnClick_Language);
			//
			// btnTempScale
			//
			btnTempScale.BackColor = System.Drawing.Color.WhiteSmoke;
			btnTempScale.Location = new System.Drawing.Point(177, 50);
			btnTempScale.Name = "btnTempScale";
			btnTempScale.Size = new System.Drawing.Size(90, 26);
			btnTempScale.TabIndex = 93;
			btnTempScale.Click += new System.EventHandler(this.OnChange_TempScaleRecover);
			//
			// lblLanguage
			//
			lblLanguage.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblLanguage.Location = new System.Drawing.Point(24, 136);
			lblLanguage.Name = "lblLanguage";
			lblLanguage.Size = new System.Drawing.Size(124, 20);
			lblLanguage.Text = "Language:";
			lblLanguage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// textBacklight
			//
			textBacklight.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			textBacklight.Location = new System.Drawing.Point(198, 107);
			textBacklight.Name = "textBacklight";
			textBacklight.Size = new System.Drawing.Size(69, 26);
			textBacklight.TabIndex = 84;
			textBacklight.TabStop = false;
			textBacklight.GotFocus += new System.EventHandler(this.GotFocus_Text);
			//
			// lblBacklightTimeout
			//
			lblBacklightTimeout.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblBacklightTimeout.Location = new System.Drawing.Point(3, 108);
			lblBacklightTimeout.Name = "lblBacklightTimeout";
			lblBacklightTimeout.Size = new System.Drawing.Size(174, 20);
			lblBacklightTimeout.Text = "Backlight Timeout (min):";
			lblBacklightTimeout.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// tmr_UpdateTime
			//
			tmr_UpdateTime.Tick += new System.EventHandler(this.OnTimer_UpdateTime);
			//
			// panel1
			//
			panel1.BackColor = System.Drawing.Color.SteelBlue;
			panel1.Controls.Add(this.btnRestore);
			panel1.Controls.Add(this.btnBackup);
			panel1.Controls.Add(this.lblBackupRecovery);
			panel1.Location = new System.Drawing.Point(508, 3);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(194, 84);
			//
			// btnRestore
			//
			btnRestore.BackColor = System.Drawing.Color.WhiteSmoke;
			btnRestore.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			btnRestore.Location = new System.Drawing.Point(15, 54);
			btnRestore.Name = "btnRestore";
			btnRestore.Size = new System.Drawing.Size(164, 25);
			btnRestore.TabIndex = 76;
			btnRestore.Text = "Restore From File...";
			btnRestore.Click += new System.EventHandler(this.OnClick_Restore);
			//
			// btnBackup
			//
			btnBackup.BackColor = System.Drawing.Color.WhiteSmoke;
			btnBackup.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			btnBackup.Location = new System.Drawing.Point(15, 28);
			btnBackup.Name = "btnBackup";
			btnBackup.Size = new System.Drawing.Size(164, 25);
			btnBackup.TabIndex = 75;
			btnBackup.Text = "Create System Backup...";
			btnBackup.Click += new System.EventHandler(this.OnClick_Backup);
			//
			// lblBackupRecovery
			//
			lblBackupRecovery.ForeColor = System.Drawing.Color.PowderBlue;
			lblBackupRecovery.Location = new System.Drawing.Point(3, 3);
			lblBackupRecovery.Name = "lblBackupRecovery";
			lblBackupRecovery.Size = new System.Drawing.Size(188, 20);
			lblBackupRecovery.Text = "System Backup && Recovery";
			//
			// panel2
			//
			panel2.BackColor = System.Drawing.Color.SteelBlue;
			panel2.Controls.Add(this.btnSensorCal);
			panel2.Controls.Add(this.btnVerification);
			panel2.Controls.Add(this.btnAOCal);
			panel2.Controls.Add(this.btnMonChanCal);
			panel2.Controls.Add(this.btnProcVarCal);
			panel2.Controls.Add(this.lblIOCal);
			panel2.Location = new System.Drawing.Point(508, 93);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(194, 160);
			//
			// btnSensorCal
			//
			btnSensorCal.BackColor = System.Drawing.Color.WhiteSmoke;
			btnSensorCal.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			btnSensorCal.Location = new System.Drawing.Point(15, 132);
			btnSensorCal.Name = "btnSensorCal";
			btnSensorCal.Size = new System.Drawing.Size(164, 25);
			btnSensorCal.TabIndex = 81;
			btnSensorCal.Text = "Sensor Calibration...";
			btnSensorCal.Click += new System.EventHandler(this.OnClick_SensorCal);
			//
			// btnVerification
			//
			btnVerification.BackColor = System.Drawing.Color.WhiteSmoke;
			btnVerification.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			btnVerification.Location = new System.Drawing.Point(15, 106);
			btnVerification.Name = "btnVerification";
			btnVerification.Size = new System.Drawing.Size(164, 25);
			btnVerification.TabIndex = 79;
			btnVerification.Text = "Verification...";
			btnVerification.Click += new System.EventHandler(this.OnClick_CalVerification);
			//
			// btnAOCal
			//
			btnAOCal.BackColor = System.Drawing.Color.WhiteSmoke;
			btnAOCal.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			btnAOCal.Location = new System.Drawing.Point(15, 80);
			btnAOCal.Name = "btnAOCal";
			btnAOCal.Size = new System.Drawing.Size(164, 25);
			btnAOCal.TabIndex = 78;
			btnAOCal.Text = "Analog Output Cal...";
			btnAOCal.Click += new System.EventHandler(this.OnClick_AOCal);
			//
			// btnMonChanCal
			//
			btnMonChanCal.BackColor = System.Drawing.Color.WhiteSmoke;
			btnMonChanCal.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			btnMonChanCal.Location = new System.Drawing.Point(15, 54);
			btnMonChanCal.Name = "btnMonChanCal";
			btnMonChanCal.Size = new System.Drawing.Size(164, 25);
			btnMonChanCal.TabIndex = 76;
			btnMonChanCal.Text = "Monitor Channel Cal...";
			btnMonChanCal.Click += new System.EventHandler(this.OnClick_MonCal);
			//
			// btnProcVarCal
			//
			btnProcVarCal.BackColor = System.Drawing.Color.WhiteSmoke;
			btnProcVarCal.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			btnProcVarCal.Location = new System.Drawing.Point(15, 28);
			btnProcVarCal.Name = "btnProcVarCal";
			btnProcVarCal.Size = new System.Drawing.Size(164, 25);
			btnProcVarCal.TabIndex = 75;
			btnProcVarCal.Text = "Process Variable Cal...";
			btnProcVarCal.Click += new System.EventHandler(this.OnClick_PVCal);
			//
			// lblIOCal
			//
			lblIOCal.ForeColor = System.Drawing.Color.PowderBlue;
			lblIOCal.Location = new System.Drawing.Point(3, 3);
			lblIOCal.Name = "lblIOCal";
			lblIOCal.Size = new System.Drawing.Size(188, 20);
			lblIOCal.Text = "Input && Output Calibration";
			//
			// btnConfig
			//
			btnConfig.BackColor = System.Drawing.Color.WhiteSmoke;
			btnConfig.Location = new System.Drawing.Point(523, 310);
			btnConfig.Name = "btnConfig";
			btnConfig.Size = new System.Drawing.Size(164, 25);
			btnConfig.TabIndex = 7;
			btnConfig.Text = "Zalverel Config...";
			btnConfig.Visible = false;
			btnConfig.Click += new System.EventHandler(this.OnClick_Config);
			//
			// btnHeadsUpDisplay
			//
			btnHeadsUpDisplay.BackColor = System.Drawing.Color.WhiteSmoke;
			btnHeadsUpDisplay.Location = new System.Drawing.Point(523, 284);
			btnHeadsUpDisplay.Name = "btnHeadsUpDisplay";
			btnHeadsUpDisplay.Size = new System.Drawing.Size(164, 25);
			btnHeadsUpDisplay.TabIndex = 85;
			btnHeadsUpDisplay.Text = "Setup Heads Up Display";
			btnHeadsUpDisplay.Visible = false;
			btnHeadsUpDisplay.Click += new System.EventHandler(this.btnHeadsUpDisplay_Click);
			//
			// SystemSetupPage
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.btnHeadsUpDisplay);
			this.Controls.Add(this.btnConfig);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelGeneral);
			this.Controls.Add(this.panelProcAlarms);
			this.Controls.Add(this.btnCalTouchScreen);
			this.Controls.Add(this.panelHumTempRange);
			this.Controls.Add(this.panelPFR);
			this.Controls.Add(this.panelRefrigOptions);
			this.Name = "SystemSetupPage";
			this.Size = new System.Drawing.Size(705, 338);
			panelRefrigOptions.ResumeLayout(false);
			panelPFR.ResumeLayout(false);
			panelHumTempRange.ResumeLayout(false);
			panelProcAlarms.ResumeLayout(false);
			panelGeneral.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion

		public SystemSetupPage(JalreRo.Config jalrero, MainForm main)
			: base(jalrero)
		{
			// The controls must exist before LocalizeText and InitControlCollections touch them,
			// and InitControlCollections must run before any relayout so it records the designer
			// positions.
			InitializeComponent();
			LocalizeText();
			
			InitControlCollections();
			
			m_MainForm = main;
		}

		private void InitControlCollections()
		{
			 //Put all in respective arrays
			textLowProcAlarm.Add(textLowProcAlarm1);
			textLowProcAlarm.Add(textLowProcAlarm2);
			textLowProcAlarm.Add(textLowProcAlarm3);
			textLowProcAlarm.Add(textLowProcAlarm4);

			textHighProcAlarm.Add(textHighProcAlarm1);
			textHighProcAlarm.Add(textHighProcAlarm2);
			textHighProcAlarm.Add(textHighProcAlarm3);
			textHighProcAlarm.Add(textHighProcAlarm4);

			lblProcAlarm.Add(lblProcAlarm1);
			lblProcAlarm.Add(lblProcAlarm2);
			lblProcAlarm.Add(lblProcAlarm3);
			lblProcAlarm.Add(lblProcAlarm4);

			// Bounds are captured here, before UpdateProcAlarmControls has moved any row, so slot
			// n keeps the position of designer row n+1.
			rect_textLowProcAlarm.Add(textLowProcAlarm1.Bounds);
			rect_textLowProcAlarm.Add(textLowProcAlarm2.Bounds);
			rect_textLowProcAlarm.Add(textLowProcAlarm3.Bounds);
			rect_textLowProcAlarm.Add(textLowProcAlarm4.Bounds);

			rect_textHighProcAlarm.Add(textHighProcAlarm1.Bounds);
			rect_textHighProcAlarm.Add(textHighProcAlarm2.Bounds);
			rect_textHighProcAlarm.Add(textHighProcAlarm3.Bounds);
			rect_textHighProcAlarm.Add(textHighProcAlarm4.Bounds);

			rect_lblProcAlarm.Add(lblProcAlarm1.Bounds);
			rect_lblProcAlarm.Add(lblProcAlarm2.Bounds);
			rect_lblProcAlarm.Add(lblProcAlarm3.Bounds);
			rect_lblProcAlarm.Add(lblProcAlarm4.Bounds);
		}
		
		#region TabControlExtremePage Overridden methods

		public override void LoadData()
		{
			// Raised first and cleared just before base.LoadData so no handler that checks it
			// treats the refill as a user edit.
			bLoading = true;
			// Load the revelent config data into controls
			
			//Language
			languageIndex = (int)m_JalreRo.CurrentLanguage;
			// Only English, French and Russian set the button text; any other language value
			// leaves the previous text on the button.
			switch(languageIndex)
			{
				case (int)LANG.ENGLISH:
					btnLanguage.Text = Lang.GetString("ENGLISH");
					break;
				case (int)LANG.FRENCH:
					btnLanguage.Text = Lang.GetString("FRENCH");
					break;
				case (int)LANG.RUSSIAN:
					btnLanguage.Text = Lang.GetString("RUSSIAN");
					break;
			}

			// Temp Scale
			tempScaleIndex = m_JalreRo.m_chTempChar == 'C' ? 0 : 1;
			// The button shows Fahrenheit only for 'F'; any other character shows Celsius.
			switch (m_JalreRo.m_chTempChar == 'F' ? 1 : 0)
			{
				case 0:
					btnTempScale.Text = Lang.GetString("CELSIUS");
					break;
				case 1:
					btnTempScale.Text = Lang.GetString("FAHRENHEIT");
					break;
			}
			textLightOff.Text = m_JalreRo.m_nLightAutoOff.ToString();
			textBacklight.Text = m_JalreRo.m_BacklightTimeout.ToString();
			chkRefrigDisable.Checked = m_JalreRo.m_bNeedRefrigStop;
			chkConfirmStopKey.Checked = m_JalreRo.m_bNeedStopConfirmation;

			UpdateTime();

			//Proc Alarms
			for(byte ch=0; ch<4; ch++)
			{
				// Each alarm limit is formatted per channel in setpoint format, so scale and
				// precision follow that channel's settings.
				textLowProcAlarm[ch].Text = m_JalreRo.FormatData(ch, JalreRo.FORMAT.SP, m_JalreRo.m_ProcessAlarms[ch].low,0);
				textHighProcAlarm[ch].Text = m_JalreRo.FormatData(ch, JalreRo.FORMAT.SP, m_JalreRo.m_ProcessAlarms[ch].high,0);
			}

			// Humidity Temp Range (v1.7 Changes made to support only RH and Td humidity units. Not B. P.)
			panelHumTempRange.Visible = (m_JalreRo.GetAIRefPV((byte)(m_JalreRo.m_iHumChan-1)) <= 3);
			{
				// The humidity limits are filled whether or not the panel is shown, so SaveData
				// can always parse them back.
				textHumRangeHigh.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.PV, m_JalreRo.m_HumRange.highLim,0);
				textHumRangeLow.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.PV, m_JalreRo.m_HumRange.lowLim,0);
			}

			// Pwr Fail Recovery
			chkPowerFailRecovery.Checked = m_JalreRo.m_PwrFail.pfr_enabled != 0;
			// Recovery time is held in seconds and split into hours and minutes; for example 5400
			// gives 5400/3600 = 1 hour and (5400%3600)/60 = 30 minutes, and leftover seconds are
			// dropped.
			int iRecoveryTime = m_JalreRo.m_PwrFail.recoveryTime;
			Int16 iHoursOff = (Int16)(iRecoveryTime/3600);
			Int16 iMinutesOff = (Int16)((iRecoveryTime%3600)/60);
			textPFRHours.Text = iHoursOff.ToString();
			textPFRMinutes.Text = iMinutesOff.ToString();
			switch (m_JalreRo.m_PwrFail.recoveryMode)
			{
				case (int)JalreRo.PFRMODE.STOP:
					btnPFRMode.Text = Lang.GetString("STOP_MODE");
					break;
				case (int)JalreRo.PFRMODE.HOLD:
					btnPFRMode.Text = Lang.GetString("HOLD_MODE");
					break;
				case (int)JalreRo.PFRMODE.RUN:
					btnPFRMode.Text = Lang.GetString("RUN_MODE");
					break;
				case (int)JalreRo.PFRMODE.RESTART:
					btnPFRMode.Text = Lang.GetString("RESTART_MODE");
					break;
			}
			// Seeds the pending mode with the stored one so that a save without opening the mode
			// dialog writes the same value back.
			tempPFRModeIndex = m_JalreRo.m_PwrFail.recoveryMode;

			// Refrigeration Options
			textRSATime.Text = m_JalreRo.m_AuxCoolParams.rsaTime.ToString();
			// With aux cooling off, the boxes show zero and are disabled; SaveData still parses
			// them, so their text must stay numeric once the unit is trimmed.
			if(m_JalreRo.IsAuxCoolEnabled())
			{
				textAuxCoolTimeFrame.Text = String.Format("{0:D}s", m_JalreRo.m_AuxCoolParams.coolTime);
				textAuxCoolDutyCycle.Text = String.Format("{0:D}%", m_JalreRo.m_AuxCoolParams.dutyCycle);
				textAuxCoolTimeFrame.Enabled = true;
				textAuxCoolDutyCycle.Enabled = true;
			}
			else
			{
				textAuxCoolTimeFrame.Text = "0s";
				textAuxCoolDutyCycle.Text = "0%";
				textAuxCoolTimeFrame.Enabled = false;
				textAuxCoolDutyCycle.Enabled = false;
			}

			bLoading = false;
			base.LoadData();
		}
		/// <summary>
		/// Parses every field straight into the config in order. Any parse failure jumps to the
		/// catch, shows an error and returns false; fields parsed before the failing one have
		/// already been written. On success it calls base.SaveData and returns true.
		/// </summary>
		public override bool SaveData()
		{
			try
			{
				//general options
				// Backlight Timeout
				m_JalreRo.m_nLightAutoOff = UInt32.Parse(textLightOff.Text);
				m_JalreRo.m_BacklightTimeout = UInt32.Parse(textBacklight.Text);
				// The timeout is entered in minutes and the timer is stored in seconds, e.g. 5
				// minutes gives 300.
				m_JalreRo.m_BacklightTimer = (int)m_JalreRo.m_BacklightTimeout * 60;	// use minutes sent to bus

				// Refrigeration Stop, Confirmation Stop
				m_JalreRo.m_bNeedRefrigStop = chkRefrigDisable.Checked;
				m_JalreRo.m_bNeedStopConfirmation = chkConfirmStopKey.Checked;

				// Proc Alarms
				for(byte ch=0; ch<4; ch++)
				{
					m_JalreRo.m_ProcessAlarms[ch].low = m_JalreRo.ParseData(ch, JalreRo.FORMAT.SP, textLowProcAlarm[ch].Text);
					m_JalreRo.m_ProcessAlarms[ch].high = m_JalreRo.ParseData(ch, JalreRo.FORMAT.SP, textHighProcAlarm[ch].Text);
				}

				// Humidity Temperature Range
				m_JalreRo.m_HumRange.highLim = m_JalreRo.ParseData(0, JalreRo.FORMAT.PV, textHumRangeHigh.Text);
				m_JalreRo.m_HumRange.lowLim = m_JalreRo.ParseData(0, JalreRo.FORMAT.PV, textHumRangeLow.Text);
				// On this chamber model the two humidity fields are also copied into the static
				// delay and offset settings, truncated to int.
				if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.XATSS)
				{
					JalreRo.Config.XATSS_DELAY_TIME = (int)m_JalreRo.m_HumRange.highLim;
					JalreRo.Config.XATSS_TEMPOFFSET = (int)m_JalreRo.m_HumRange.lowLim;
				}

				// PFR
				m_JalreRo.m_PwrFail.pfr_enabled = chkPowerFailRecovery.Checked ? (byte)0x01:(byte)0x00;
				Int16 hours = Int16.Parse(textPFRHours.Text);
				Int16 minutes = Int16.Parse(textPFRMinutes.Text);
				// The total is clamped to the UInt16 range before the cast; for example 99 hours
				// and 99 minutes gives 99*3600+99*60 = 362340 seconds, which becomes 65535.
				m_JalreRo.m_PwrFail.recoveryTime = (UInt16)Math.Min(hours*3600+minutes*60, UInt16.MaxValue);
				m_JalreRo.m_PwrFail.recoveryMode = tempPFRModeIndex;

				// Refrigeration Options
				m_JalreRo.m_AuxCoolParams.rsaTime = Byte.Parse(textRSATime.Text);
				// TrimUnits is applied so the "s" and "%" suffixes written by LoadData do not
				// break Byte.Parse; values above 255 throw and abort the save.
				Byte coolTime = Byte.Parse(GlobalMethods.TrimUnits(textAuxCoolTimeFrame.Text));
				Byte dutyCycle = Byte.Parse(GlobalMethods.TrimUnits(textAuxCoolDutyCycle.Text));
				// The digital output word is rewritten only when time frame or duty cycle actually
				// changed, so an unchanged save does not trigger a send.
				if(m_JalreRo.m_AuxCoolParams.coolTime != coolTime || m_JalreRo.m_AuxCoolParams.dutyCycle != dutyCycle)
				{
					m_JalreRo.m_AuxCoolParams.coolTime = coolTime;
					m_JalreRo.m_AuxCoolParams.dutyCycle = dutyCycle;

					//...update auxcool duty cycle
					int cm = m_JalreRo.m_RFConfig.auxcoolCM;
					int outid = m_JalreRo.m_RFConfig.auxcoolOut;
					// Channel module must be below 4 and output id below 40 before indexing; the
					// id is stored one-based, hence the decrement before use.
					if(cm < 4 && outid < 40 && m_JalreRo.IsAuxCoolEnabled())
					{
						outid--;
						// The mask clears bits 16 to 19 and 0 to 7 and keeps the rest; coolTime's
						// low four bits go into bits 16 to 19 and dutyCycle into bits 0 to 7. For
						// coolTime 5 and dutyCycle 50 the word gains 0x00050000 and 0x32.
						UInt32 where = m_JalreRo.m_nDigOutConfig[cm][outid] & 0xFFF0FF00;
						where |= ((UInt32)coolTime)<<16 & 0x000F0000;
						where |= (UInt32)dutyCycle & 0x000000FF;
						m_JalreRo.m_nDigOutConfig[cm][outid] = where;
						// Flags the tick loop to send the updated digital outputs on the bus.
						Program.GetMainForm().m_TickLoop.TBus.m_bSendDigitalOut = true;
					}
				}

				// Kept so a scale change can be detected after the new character is set.
				char oldChar = m_JalreRo.m_chTempChar;
				m_JalreRo.m_chTempChar = this.tempScaleIndex == (int)JalreRo.TEMPSCALE.CELSIUS ? 'C':'F';

				// Language
				bool languageChanged = false;
				lang_sel = (LANG)this.languageIndex;
				if(m_JalreRo.CurrentLanguage != lang_sel)
				{
					m_JalreRo.CurrentLanguage = lang_sel;
					// The main form is re-localized before this page so the whole UI switches
					// language together.
					Program.GetMainForm().Localize();
					LocalizeText();
					languageChanged = true;
				}
				
				// if the language or the temp scale changed
				// we'll reload our data
				if(languageChanged || m_JalreRo.m_chTempChar != oldChar)
				{
					// Reloading re-reads the language and scale buttons and reformats every
					// temperature field with the new scale character.
					LoadData();
				}

			}
			catch // prob a bad input - return without saving
			{
				MsgBox.Show("Saving System Setup Error!");
				return false;
			}
			base.SaveData();
			return true;
		}

		public override void OnSetActive()
		{
			base.OnSetActive ();
			// The timer runs only while the page is active; OnKillActive turns it off.
			tmr_UpdateTime.Enabled = true;
			Program.GetMainForm().EnableOpenButton(false);
			Program.GetMainForm().EnableSaveAsButton(false);
			UpdateControls();
		}
		public override void OnKillActive()
		{
			tmr_UpdateTime.Enabled = false;
			base.OnKillActive();
		}

        public override void OnUpdate()
        {
            UpdateControls();
            base.OnUpdate();
        }

		#endregion
		
		#region Control Event Handlers
		private void OnChange_TempScale(object sender, System.EventArgs e)
		{
			if( bLoading )	return;
			ConfigChanged = true;
		}
		private void GotFocus_SystemTime(object sender, System.EventArgs e)
		{
			// Read-only boxes open no dialog, which is how UpdateControls blocks time edits for
			// low access levels.
			TextBox ctrl = (TextBox)sender;
			if(ctrl.ReadOnly) return;

			if( m_LastFocusControl != sender )
			{
				m_LastFocusControl = sender;
				SystemDateTimeDlg sdtd = new SystemDateTimeDlg(m_JalreRo, m_JalreRo.m_nTouchDelay);
				// Moving focus to the parent lets a later tap on the same box raise GotFocus
				// again.
				ctrl.Parent.Focus();
				// The clock text is refreshed only when the dialog returns OK; the guard is
				// released after the dialog closes, whatever the result.
				if(sdtd.ShowDialog() == DialogResult.OK)
					UpdateTime();
				UserInput.Input.ReleaseMouse(ctrl);
				sdtd.Dispose();
				m_LastFocusControl = null;
			}
		}

		void GotFocus_Text(object sender, EventArgs e)
		{
			TextBox ctrl = (TextBox)sender;
			if(ctrl.ReadOnly) return;

			if( m_LastFocusControl != sender )
			{
				m_LastFocusControl = sender;

				// this thread will block until the modal input control is
				// dismissed - then we'll return here
				ctrl.Parent.Focus();
				if(UserInput.Input.GetNumericInput(ctrl,m_JalreRo))
					ConfigChanged = true;

				// Cleared after the dialog closes so the next tap on any box, including this one,
				// opens a dialog.
				m_LastFocusControl = null;
			}
		}

		private void OnCheck(object sender, System.EventArgs e)
		{
			ConfigChanged = true;
		}
		private void OnClick_CalTouchScreen(object sender, System.EventArgs e)
		{
            // With image revision zero or below, calibration is refused while the run mode is RM
            // or RP.
            if ((int)m_JalreRo.m_ImageRevision <= 0)
            {
                if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM ||
                    m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP)
                {
                    MsgBox.Show(Lang.GetString("IDS_NOCAL"));
                    return;
                }
            }
			
			// Calibration runs only on Windows CE, on its own thread so the page's UI thread is
			// not held while it runs; elsewhere the click does nothing.
			if(GlobalMethods.IsWinCE())
			{
				Thread calThread = new Thread(new ThreadStart(this.calibrateTouchScreen));
				calThread.Start();
			}
		}

        private void btnHeadsUpDisplay_Click(object sender, EventArgs e)
        {
            // The heads-up setup dialog opens only on Windows CE; on OK the tick loop is flagged
            // to send the new options.
            if (GlobalMethods.IsWinCE())
            {
                HUDSetupDlg dlg = new HUDSetupDlg(m_JalreRo);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Send updated options
                    Program.GetMainForm().m_TickLoop.SendHUDOptions = true;
                }
            }
        }
		#endregion
		
		#region Change Messages To Other Objects
		/// <summary>
		/// Opens the option dialog seeded with the button's current text and, on OK, stores the
		/// chosen mode in the pending field and relabels the button. The page is marked changed
		/// even when the dialog is cancelled, unless loading.
		/// </summary>
		private void OnChange_PFRMode(object sender, System.EventArgs e)
		{
			string token = "SETUP_RECOVER_MODE";
			DeepConfigOptions dco;
			
			dco = new DeepConfigOptions(m_MainForm);
			dco.Text = "Recover Mode";

            dco.SetupOptions(token, false, false, 1, (sender as Button).Text, false, false);

			dco.Size = new System.Drawing.Size(380, 338); // for Gen2

			if(dco.ShowDialog() == DialogResult.OK)
			{
				// The returned index is compared against PFRMODE values; an index matching none
				// leaves the button text unchanged but is still stored.
				tempPFRModeIndex = dco.SetConfigSender(token);
				// update the selection list
				switch (tempPFRModeIndex)
				{
					case (int)JalreRo.PFRMODE.STOP:
						(sender as Button).Text = Lang.GetString("STOP_MODE");
						break;
					case (int)JalreRo.PFRMODE.HOLD:
						(sender as Button).Text = Lang.GetString("HOLD_MODE");
						break;
					case (int)JalreRo.PFRMODE.RUN:
						(sender as Button).Text = Lang.GetString("RUN_MODE");
						break;
					case (int)JalreRo.PFRMODE.RESTART:
						(sender as Button).Text = Lang.GetString("RESTART_MODE");
						break;
				}
			}
			if( bLoading )	return;
			ConfigChanged = true;
		}

		/// <summary>
		/// Same flow as the recovery-mode dialog, for the temperature scale; the choice is applied
		/// only by SaveData.
		/// </summary>
		private void OnChange_TempScaleRecover(object sender, System.EventArgs e)
		{
			string token = "SETUP_TEMP_RECOVER";
			DeepConfigOptions dco;

			dco = new DeepConfigOptions(m_MainForm);
			dco.Text = "Temperature Scale";

            dco.SetupOptions(token, false, false, 1, (sender as Button).Text, false, false);

            dco.Size = new System.Drawing.Size(380, 338); // for Gen2

			if(dco.ShowDialog() == DialogResult.OK)
			{
				tempScaleIndex = dco.SetConfigSender(token);
				// update the selection list
				switch (tempScaleIndex)
				{
					case (int)JalreRo.TEMPSCALE.CELSIUS:
						(sender as Button).Text = Lang.GetString("CELSIUS");
						break;
					case (int)JalreRo.TEMPSCALE.FAHRENHEIT:
						(sender as Button).Text = Lang.GetString("FAHRENHEIT");
						break;
				}
			}
			if( bLoading )	return;
			ConfigChanged = true;
		}

		private void OnClick_Language(object sender, System.EventArgs e)
		{
			string token = "SETUP_LANGUAGE";
			DeepConfigOptions dco;

			dco = new DeepConfigOptions(m_MainForm);
			dco.Text = "Language";

            // Unlike the other option dialogs, this one is not seeded with the button's current
            // text.
            dco.SetupOptions(token, false, false, 1, "!", false, false);

            dco.Size = new System.Drawing.Size(380, 338); // for Gen2

			if(dco.ShowDialog() == DialogResult.OK)
			{
				languageIndex = dco.SetConfigSender(token);
				// update the selection list
				switch (languageIndex)
				{
					case (int)LANG.ENGLISH:
						btnLanguage.Text = Lang.GetString("ENGLISH");
						break;
					case (int)LANG.FRENCH:
						btnLanguage.Text = Lang.GetString("FRENCH");
						break;
					case (int)LANG.RUSSIAN:
						btnLanguage.Text = Lang.GetString("RUSSIAN");
						break;
				}
			}
			if( bLoading )	return;
			ConfigChanged = true;
		}

		private void OnClick_PFRMode(object sender, System.EventArgs e)
		{
			if( bLoading )	return;
			ConfigChanged = true;
		}
		/// <summary>
		/// Toggling recovery re-runs UpdatePFRControls so the time boxes and mode button follow the
		/// new check state at once.
		/// </summary>
		private void OnCheck_PFR(object sender, System.EventArgs e)
		{
			ConfigChanged = true;
			UpdatePFRControls();
		}
		private void OnChange_Language(object sender, System.EventArgs e)
		{
			if( bLoading )	return;
			ConfigChanged = true;
		}
        #endregion
		
		#region Timed Events
		private void OnTimer_UpdateTime(object sender, System.EventArgs e)
		{
			UpdateTime();
		}
		#endregion

		private void UpdateTime()
		{
			DateTime dtNow = DateTime.Now;
			// Formatting goes through Lang so the date follows the current language.
			textSystemTime.Text = Lang.GetShortDateTimeString(dtNow);
		}
		private void UpdateControls()
		{
			// Access checks differ by model: CDS5 uses its own levels, with TEST for editing and
			// calibration and SERVICE for the config button; other models use QA for editing,
			// ENGINEERING for calibration and FACTORY for the config button.
			btnLanguage.Visible = m_JalreRo.HasGlobalSupport;

            btnHeadsUpDisplay.Visible = Program.GetMainForm().m_TickLoop.m_HUD.IsActive
                && Program.GetMainForm().m_TickLoop.m_HUD.DisplayAttached;

			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
			{
				textSystemTime.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				btnTempScale.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				textLightOff.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				chkConfirmStopKey.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				chkRefrigDisable.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				btnCalTouchScreen.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				textHumRangeHigh.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				textHumRangeLow.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				textRSATime.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				textAuxCoolDutyCycle.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				textAuxCoolTimeFrame.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				btnConfig.Visible = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.SERVICE;
				btnProcVarCal.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				btnMonChanCal.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				btnAOCal.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				btnSensorCal.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				btnVerification.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
			}
			else
			{
				textSystemTime.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
				btnTempScale.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.QA;
				textLightOff.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
				chkConfirmStopKey.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.QA;
				chkRefrigDisable.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.QA;
				btnCalTouchScreen.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.QA;
				textHumRangeHigh.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
				textHumRangeLow.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
				textRSATime.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
				textAuxCoolDutyCycle.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
				textAuxCoolTimeFrame.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
				btnConfig.Visible = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.FACTORY;
				btnProcVarCal.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.ENGINEERING;
				btnMonChanCal.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.ENGINEERING;
				btnAOCal.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.ENGINEERING;
				btnSensorCal.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.ENGINEERING;
				btnVerification.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.ENGINEERING;
			}

			UpdatePFRControls();
			UpdateProcAlarmControls();
			// Sets the config's refresh flag each time the page's controls are updated.
			m_JalreRo.m_bRefreshControlParams = true;

			//BackColor for Tou buttons dynamically changed if access rights change
			if(GlobalMethods.IsWinCE())
			{
				if(btnTempScale.Enabled == false)
				{
					btnTempScale.ForeColor =  System.Drawing.SystemColors.WindowText;
					btnTempScale.BackColor =  System.Drawing.SystemColors.Control;
				}
				else
				{
					btnTempScale.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				}

				if(btnLanguage.Enabled == false)
				{
					btnLanguage.ForeColor =  System.Drawing.SystemColors.WindowText;
					btnLanguage.BackColor =  System.Drawing.SystemColors.Control;
				}
				else
				{
					btnLanguage.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				}

				if(btnPFRMode.Enabled == false)
				{
					btnPFRMode.ForeColor =  System.Drawing.SystemColors.WindowText;
					btnPFRMode.BackColor =  System.Drawing.SystemColors.Control;
				}
				else
				{
					btnPFRMode.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
				}
			}
		}
		private void UpdatePFRControls()
		{
			//pfr group box
			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
			{
				chkPowerFailRecovery.Enabled = (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST;
				// Hours and minutes are editable only with enough access and recovery checked; the
				// mode button follows the same rule.
				textPFRHours.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST || chkPowerFailRecovery.Checked == false;
				textPFRMinutes.ReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST ||chkPowerFailRecovery.Checked == false;
				btnPFRMode.Enabled = ((int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.TEST) && chkPowerFailRecovery.Checked;
			}
			else
			{
				chkPowerFailRecovery.Enabled = (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.QA;
				textPFRHours.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA || chkPowerFailRecovery.Checked == false;
				textPFRMinutes.ReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA ||chkPowerFailRecovery.Checked == false;
				btnPFRMode.Enabled = ((int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.QA) && chkPowerFailRecovery.Checked;
			}

			//BackColor Issue in Tou modules that support 800x480p
			if(btnPFRMode.Enabled) 
				btnPFRMode.BackColor = Color.WhiteSmoke;
			else
				btnPFRMode.BackColor = Color.Silver;
				
			// Refrigeration Options
			if (m_JalreRo.m_SPDConfig.control != JalreRo.COOLING_MODE.SL && (int)m_JalreRo.m_SPDConfig.control != 0)
			{
				textRSATime.Enabled = false;
			}
			else
			{
				textRSATime.Enabled = true;
			}
		}
		private void UpdateProcAlarmControls()
		{
			// Process Alarms
			bool bReadOnly;
			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
			{
				// One read-only flag applies to every alarm box, based on the model's access
				// level.
				bReadOnly = (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.TEST;
			}
			else
			{
				bReadOnly = (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.QA;
			}
			Byte nVisibleCount = 0;
			for(Byte ch=0; ch<4; ch++)
			{
				// A channel shows only when its input type is non-zero, and is hidden when its PTC
				// status is LOAD while PTC is off.
				bool bVisible = m_JalreRo.m_AIConfig[ch].nType != 0;
				if( m_JalreRo.m_SPDConfig.ptc == false &&
					m_JalreRo.m_AIConfig[ch].nPTCStatus == JalreRo.CTRLTYPE.LOAD)
						bVisible = false;
				
				if(bVisible)
				{
					// Visible channels fill slots from the top in channel order; for example, with
					// only channels 0 and 2 visible, channel 2 takes the second row's bounds.
					textLowProcAlarm[ch].Bounds = rect_textLowProcAlarm[nVisibleCount];
					textHighProcAlarm[ch].Bounds = rect_textHighProcAlarm[nVisibleCount];
					lblProcAlarm[ch].Bounds = rect_lblProcAlarm[nVisibleCount];

					lblProcAlarm[ch].Text = String.Format("{0:S}:",m_JalreRo.m_AIConfig[ch].name);
					textLowProcAlarm[ch].ReadOnly = bReadOnly;
					textHighProcAlarm[ch].ReadOnly = bReadOnly;

					nVisibleCount++;
				}

				textLowProcAlarm[ch].Visible = bVisible;
				textHighProcAlarm[ch].Visible = bVisible;
				lblProcAlarm[ch].Visible = bVisible;
			}
			if(nVisibleCount==0)
				panelProcAlarms.Hide();
			else
			{
				panelProcAlarms.Show();
				// The panel is sized to end 6 pixels below the last used slot; with two visible
				// rows at the designer sizes that is 60+26+6 = 92.
				panelProcAlarms.Height = rect_textHighProcAlarm[nVisibleCount-1].Bottom + 6;
			}
		}
		
		private void OnClick_Backup(object sender, System.EventArgs e)
		{
			// make sure they have at least one remote location
			if(m_JalreRo.CheckForRemoteDrives()==false && GlobalMethods.IsWinCE())
			{
				MsgBox.Show(Lang.GetString("NO_REMOTE_LOCATIONS"),Lang.GetString("FILE_ERROR"),
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			BackupWizard.BackupWizard bwz = new BackupWizard.BackupWizard(m_JalreRo);
			if(bwz.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Progress.ZipProgressWindow zipWindow = new Progress.ZipProgressWindow();
					zipWindow.Text = Lang.GetString("BACKUP");

					// Gather backup settings from wizard dialog
					BackupSettings settings = new BackupSettings();
					settings.m_bBackupPrograms = bwz.m_bPrograms;
					settings.m_bBackupConfig = bwz.m_bSetup;
					settings.m_bBackupDataLog = bwz.m_bDataLog;
					settings.m_bBackupActivity = bwz.m_bActivityLog;
					settings.m_bCustomDates = bwz.m_bCustomDates;
					settings.m_StartDate = bwz.m_StartDate;
					settings.m_EndDate = bwz.m_EndDate;
					settings.m_strBackupFilePath = bwz.m_strLocation;
					settings.m_strDirectoryToBackup = m_JalreRo.ApplicationPath;
					settings.callback = zipWindow;
					// The backup runs on a pool thread while the progress window, handed to it as
					// its callback, is shown modally on this thread.
					ThreadPool.QueueUserWorkItem(new WaitCallback(m_JalreRo.SystemBackup), settings);

					zipWindow.ShowDialog();
					zipWindow.Dispose();
				}
				catch(ICSharpCode.SharpZipLib.Zip.ZipException ze)
				{
					MsgBox.Show(Lang.GetString("BACKUP_ERROR"));
					GlobalMethods.LogException(ze);
				}
			}
			bwz.Dispose();
		}

		private void OnClick_Restore(object sender, System.EventArgs e)
		{
			// make sure they have at least one remote location
			if(m_JalreRo.CheckForRemoteDrives()==false && GlobalMethods.IsWinCE())
			{
				MsgBox.Show(Lang.GetString("NO_REMOTE_LOCATIONS"),Lang.GetString("FILE_ERROR"),
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			
			// Filled by the file browser with the chosen path; only .bak files are offered.
			string m_strFilePath = "";
			String[] ext = {".bak"};

			// file browser dialog - single instance model
			this.Parent.Focus();
			bool bBrowserResult = FileBrowser.Explorer.Open(FileBrowser.BROWSER_ACCESS.Remote, 
																ext, 
																m_JalreRo,
																ref m_strFilePath);
			if(bBrowserResult)
			{
				try
				{
					Progress.ZipProgressWindow zipWindow = new Progress.ZipProgressWindow();
					zipWindow.Text = Lang.GetString("RESTORE");
					
					RestoreSettings settings = new RestoreSettings();
					settings.m_strBackupFilePath = m_strFilePath;			
					settings.callback = zipWindow;
					ThreadPool.QueueUserWorkItem(new WaitCallback(m_JalreRo.SystemRestore), settings);

					zipWindow.ShowDialog();
					zipWindow.Dispose();
					// Controls are refreshed after the progress window closes so the page reflects
					// the config state after the restore.
					UpdateControls();
				}
				catch(ICSharpCode.SharpZipLib.Zip.ZipException ze)
				{
					MsgBox.Show(Lang.GetString("RESTORE_ERROR"));
					// Unlike the backup path, this log call is also given the data path.
					GlobalMethods.LogException(m_JalreRo.DataPath, ze);
				}
			}
		}

		private void OnClick_PVCal(object sender, EventArgs e)
		{
			// Each calibration wizard is shown modally and disposed when it closes; the analog
			// wizards also receive the main form's tick loop.
			AICalWizard.AICalWizard calWiz = new GarsaRex.AICalWizard.AICalWizard(AICalWizard.AI_CALWIZ_TYPE.ProcVar, m_JalreRo, Program.GetMainForm().m_TickLoop);
 			calWiz.ShowDialog();
			calWiz.Dispose();
		}

		private void OnClick_MonCal(object sender, EventArgs e)
		{
			AICalWizard.AICalWizard calWiz = new GarsaRex.AICalWizard.AICalWizard(AICalWizard.AI_CALWIZ_TYPE.MonChan, m_JalreRo, Program.GetMainForm().m_TickLoop);
			calWiz.ShowDialog();
            calWiz.Dispose();
		}
		
		private void OnClick_AOCal(object sender, EventArgs e)
		{
			AOCalWizard.AOCalWizard calWiz = new AOCalWizard.AOCalWizard(m_JalreRo, Program.GetMainForm().m_TickLoop);
			calWiz.ShowDialog();
			calWiz.Dispose();
		}

		private void OnClick_CalVerification(object sender, EventArgs e)
		{
			CalibrationVerification verify = new CalibrationVerification(m_JalreRo, Program.GetMainForm().m_TickLoop);
			verify.ShowDialog();
			verify.Dispose();
		}

		private void OnClick_SensorCal(object sender, EventArgs e)
		{
			SensorCalibrationDlg calDlg = new SensorCalibrationDlg(m_JalreRo);
			calDlg.ShowDialog();
			calDlg.Dispose();
		}

		private void OnClick_Config(object sender, EventArgs e)
		{
			Program.GetMainForm().EnterConfig();
		}

        #region Separate Thread Functions
		private void calibrateTouchScreen()
		{
			// The registry is flushed only when calibration reports success.
			if(GlobalMethods.TouchCalibrate() == true)
				GlobalMethods.FlushRegistry();
		}
        #endregion
	}
}
