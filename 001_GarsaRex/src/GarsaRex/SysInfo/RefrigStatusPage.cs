/*
 * Shows and edits the refrigeration settings of up to four systems, one system at a time, on a tab
 * page bound to a shared JalreRo.Config object. LoadData copies transducer limits and temperature
 * limits from JalreRo into local arrays, and LoadScreen shows the selected system's slice in text
 * boxes. SaveScreen parses the boxes back into the local arrays, and SaveData copies those arrays
 * back to JalreRo. A 500 ms status timer refreshes live pressures, temperatures and compressor
 * states while the page is visible. Run time and on-delay edits skip the local copy and write
 * straight into JalreRo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.SysInfo
{
	/// <summary>
	/// Tab page whose base class supplies m_JalreRo, ConfigChanged and the
	/// OnSetActive/OnKillActive/LoadData/SaveData hooks this class overrides.
	/// </summary>
	public class RefrigStatusPage : TabControlExtremePage
	{
		#region Windows Generated Data

		private System.Windows.Forms.Panel panelLowStage;
		private System.Windows.Forms.Label lblLSDPStatus;
		private System.Windows.Forms.Label lblLSSTStatus;
		private System.Windows.Forms.Label lblLSSPStatus;
		private System.Windows.Forms.Label lblLSSP;
		private System.Windows.Forms.Label lblLowStageCompressor;
		private System.Windows.Forms.TextBox textLSRunTime;
		private System.Windows.Forms.Label lblLSDischargeTemp;
		private System.Windows.Forms.Label lblLSDischargePressure;
		private System.Windows.Forms.Label lblLSSuctionTemp;
		private System.Windows.Forms.Label lblLSSuctionPressure;
		private System.Windows.Forms.Label lblLSRunTime;
		private System.Windows.Forms.Label lblLSDT;
		private System.Windows.Forms.Label lblLSDP;
		private System.Windows.Forms.Label lblLSST;
		private System.Windows.Forms.Label lblLSDTStatus;
		private System.Windows.Forms.Button btnLSRefrigerantInfo;
		private System.Windows.Forms.Panel panelHighStage;
		private System.Windows.Forms.Button btnHSRefrigerantInfo;
		private System.Windows.Forms.TextBox textHSRunTime;
		private System.Windows.Forms.Label lblHSDischargeTemp;
		private System.Windows.Forms.Label lblHSDischargePressure;
		private System.Windows.Forms.Label lblHSSuctionTemp;
		private System.Windows.Forms.Label lblHSSuctionPressure;
		private System.Windows.Forms.Label lblHSRunTime;
		private System.Windows.Forms.Label lblHSDT;
		private System.Windows.Forms.Label lblHSDP;
		private System.Windows.Forms.Label lblHSST;
		private System.Windows.Forms.Label lblHSDTStatus;
		private System.Windows.Forms.Label lblHSDPStatus;
		private System.Windows.Forms.Label lblHSSTStatus;
		private System.Windows.Forms.Label lblHSSPStatus;
		private System.Windows.Forms.Label lblHSSP;
		private System.Windows.Forms.Label lblHighStageCompressor;
		private System.Windows.Forms.Panel panelLSLimits;
		private System.Windows.Forms.TextBox textLSTempLimit;
		private System.Windows.Forms.Label lblTemperature1;
		private System.Windows.Forms.TextBox textLSDPOffset;
		private System.Windows.Forms.TextBox textLSDPDiff;
		private System.Windows.Forms.TextBox textLSDPLimit;
		private System.Windows.Forms.Label lblDischPress1;
		private System.Windows.Forms.TextBox textLSSPOffset;
		private System.Windows.Forms.TextBox textLSSPDiff;
		private System.Windows.Forms.TextBox textLSSPLimit;
		private System.Windows.Forms.Label lblSuctPress1;
		private System.Windows.Forms.Label lblLSLimits;
		private System.Windows.Forms.Panel panelHSLimits;
		private System.Windows.Forms.TextBox textHSTempLimit;
		private System.Windows.Forms.Label lblTemperature2;
		private System.Windows.Forms.TextBox textHSDPOffset;
		private System.Windows.Forms.TextBox textHSDPDiff;
		private System.Windows.Forms.TextBox textHSDPLimit;
		private System.Windows.Forms.Label lblDischPress2;
		private System.Windows.Forms.TextBox textHSSPOffset;
		private System.Windows.Forms.TextBox textHSSPDiff;
		private System.Windows.Forms.TextBox textHSSPLimit;
		private System.Windows.Forms.Label lblSuctPress2;
		private System.Windows.Forms.Label lblHSLimits;
		private System.Windows.Forms.Panel panelRadioButtons;
		private System.Windows.Forms.RadioButton radioSysA;
		private System.Windows.Forms.RadioButton radioSysD;
		private System.Windows.Forms.RadioButton radioSysC;
		private System.Windows.Forms.RadioButton radioSysB;
		private System.Windows.Forms.Timer tmrStatus;
		private System.Windows.Forms.TextBox textOnDelayCounter;
		private System.Windows.Forms.Timer tmrOnDelay;
		private System.Windows.Forms.Label lblOnDelay;
		private System.Windows.Forms.Panel panelHumidity;
		private System.Windows.Forms.Label lblHumidityTH;
		private System.Windows.Forms.Label lblHumidityPV;
		private System.Windows.Forms.Label lblHumidityName;
		private System.Windows.Forms.Panel panelTemperature;
		private System.Windows.Forms.Label lblTempName;
		private System.Windows.Forms.Label lblTempTH;
		private System.Windows.Forms.Label lblTempPV;
		private System.Windows.Forms.Label lblOffset1;
		private System.Windows.Forms.Label lblDiff1;
		private System.Windows.Forms.Label lblLimit1;
		private System.Windows.Forms.Label lblOffset2;
		private System.Windows.Forms.Label lblDiff2;
		private System.Windows.Forms.Label lblLimit2;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Local Data

		/// <summary>
		/// Radio buttons in system order A to D, so index a in this collection is system number a
		/// throughout the class.
		/// </summary>
		private Collection<RadioButton> m_RadioButtons = new Collection<RadioButton> ();
		/// <summary>
		/// Design-time bounds of the four radio buttons, captured once; UpdateRadioButtons reuses
		/// them as slots so visible buttons pack from the top.
		/// </summary>
		private Collection<Rectangle> m_RadioRects = new Collection<Rectangle>();
		/// <summary>
		/// Local copy of transducer configuration: outer index is the system (0 to 3), inner index
		/// is a JalreRo.XDCR_NUMBERS value cast to byte; inner arrays are allocated in the
		/// constructor.
		/// </summary>
		private JalreRo.XdcrCfg[][] m_XdcrConfig = new JalreRo.XdcrCfg[4][];
		/// <summary>
		/// Local copy of per-system high and low stage temperature limits, one entry per system.
		/// </summary>
		private JalreRo.RefrigTempLimits[] m_RefrigTempLimits = new JalreRo.RefrigTempLimits[4];
		/// <summary>
		/// Text box whose numeric prompt is open, or null; a GotFocus on the same box while it is
		/// set returns without opening a second prompt.
		/// </summary>
		private Object m_LastFocusControl = null;

		private bool m_bEditingRunTime = false;		// TRUE when we are editing high or low run time
		private bool m_bEditingOnDelay = false;		// TRUE when we are editing high or low refrigerant on-delay

		/// <summary>
		/// Index of the system currently shown; LoadScreen, SaveScreen and UpdateStatus all read
		/// and write only this system's slice.
		/// </summary>
		private int m_iSystem = 0;

		#endregion

		#region Initialize, Clean-up
        /// <summary>
        /// Disposes the designer component container when called from Dispose, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelLowStage = new System.Windows.Forms.Panel();
			this.btnLSRefrigerantInfo = new System.Windows.Forms.Button();
			this.textLSRunTime = new System.Windows.Forms.TextBox();
			this.lblLSDischargeTemp = new System.Windows.Forms.Label();
			this.lblLSDischargePressure = new System.Windows.Forms.Label();
			this.lblLSSuctionTemp = new System.Windows.Forms.Label();
			this.lblLSSuctionPressure = new System.Windows.Forms.Label();
			this.lblLSRunTime = new System.Windows.Forms.Label();
			this.lblLSDT = new System.Windows.Forms.Label();
			this.lblLSDP = new System.Windows.Forms.Label();
			this.lblLSST = new System.Windows.Forms.Label();
			this.lblLSDTStatus = new System.Windows.Forms.Label();
			this.lblLSDPStatus = new System.Windows.Forms.Label();
			this.lblLSSTStatus = new System.Windows.Forms.Label();
			this.lblLSSPStatus = new System.Windows.Forms.Label();
			this.lblLSSP = new System.Windows.Forms.Label();
			this.lblLowStageCompressor = new System.Windows.Forms.Label();
			this.panelHighStage = new System.Windows.Forms.Panel();
			this.btnHSRefrigerantInfo = new System.Windows.Forms.Button();
			this.textHSRunTime = new System.Windows.Forms.TextBox();
			this.lblHSDischargeTemp = new System.Windows.Forms.Label();
			this.lblHSDischargePressure = new System.Windows.Forms.Label();
			this.lblHSSuctionTemp = new System.Windows.Forms.Label();
			this.lblHSSuctionPressure = new System.Windows.Forms.Label();
			this.lblHSRunTime = new System.Windows.Forms.Label();
			this.lblHSDT = new System.Windows.Forms.Label();
			this.lblHSDP = new System.Windows.Forms.Label();
			this.lblHSST = new System.Windows.Forms.Label();
			this.lblHSDTStatus = new System.Windows.Forms.Label();
			this.lblHSDPStatus = new System.Windows.Forms.Label();
			this.lblHSSTStatus = new System.Windows.Forms.Label();
			this.lblHSSPStatus = new System.Windows.Forms.Label();
			this.lblHSSP = new System.Windows.Forms.Label();
			this.lblHighStageCompressor = new System.Windows.Forms.Label();
			this.panelLSLimits = new System.Windows.Forms.Panel();
			this.lblOffset1 = new System.Windows.Forms.Label();
			this.lblDiff1 = new System.Windows.Forms.Label();
			this.lblLimit1 = new System.Windows.Forms.Label();
			this.textLSTempLimit = new System.Windows.Forms.TextBox();
			this.lblTemperature1 = new System.Windows.Forms.Label();
			this.textLSDPOffset = new System.Windows.Forms.TextBox();
			this.textLSDPDiff = new System.Windows.Forms.TextBox();
			this.textLSDPLimit = new System.Windows.Forms.TextBox();
			this.lblDischPress1 = new System.Windows.Forms.Label();
			this.textLSSPOffset = new System.Windows.Forms.TextBox();
			this.textLSSPDiff = new System.Windows.Forms.TextBox();
			this.textLSSPLimit = new System.Windows.Forms.TextBox();
			this.lblSuctPress1 = new System.Windows.Forms.Label();
			this.lblLSLimits = new System.Windows.Forms.Label();
			this.panelHumidity = new System.Windows.Forms.Panel();
			this.lblHumidityName = new System.Windows.Forms.Label();
			this.lblHumidityTH = new System.Windows.Forms.Label();
			this.lblHumidityPV = new System.Windows.Forms.Label();
			this.panelHSLimits = new System.Windows.Forms.Panel();
			this.lblOffset2 = new System.Windows.Forms.Label();
			this.lblDiff2 = new System.Windows.Forms.Label();
			this.textHSTempLimit = new System.Windows.Forms.TextBox();
			this.lblLimit2 = new System.Windows.Forms.Label();
			this.lblTemperature2 = new System.Windows.Forms.Label();
			this.textHSDPOffset = new System.Windows.Forms.TextBox();
			this.textHSDPDiff = new System.Windows.Forms.TextBox();
			this.textHSDPLimit = new System.Windows.Forms.TextBox();
			this.lblDischPress2 = new System.Windows.Forms.Label();
			this.textHSSPOffset = new System.Windows.Forms.TextBox();
			this.textHSSPDiff = new System.Windows.Forms.TextBox();
			this.textHSSPLimit = new System.Windows.Forms.TextBox();
			this.lblSuctPress2 = new System.Windows.Forms.Label();
			this.lblHSLimits = new System.Windows.Forms.Label();
			this.panelRadioButtons = new System.Windows.Forms.Panel();
			this.radioSysD = new System.Windows.Forms.RadioButton();
			this.radioSysC = new System.Windows.Forms.RadioButton();
			this.radioSysB = new System.Windows.Forms.RadioButton();
			this.radioSysA = new System.Windows.Forms.RadioButton();
			this.tmrStatus = new System.Windows.Forms.Timer();
			this.textOnDelayCounter = new System.Windows.Forms.TextBox();
			this.tmrOnDelay = new System.Windows.Forms.Timer();
			this.lblOnDelay = new System.Windows.Forms.Label();
			this.panelTemperature = new System.Windows.Forms.Panel();
			this.lblTempName = new System.Windows.Forms.Label();
			this.lblTempTH = new System.Windows.Forms.Label();
			this.lblTempPV = new System.Windows.Forms.Label();
			this.panelLowStage.SuspendLayout();
			this.panelHighStage.SuspendLayout();
			this.panelLSLimits.SuspendLayout();
			this.panelHumidity.SuspendLayout();
			this.panelHSLimits.SuspendLayout();
			this.panelRadioButtons.SuspendLayout();
			this.panelTemperature.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelLowStage
			// 
			this.panelLowStage.BackColor = System.Drawing.Color.SteelBlue;
			this.panelLowStage.Controls.Add(this.btnLSRefrigerantInfo);
			this.panelLowStage.Controls.Add(this.textLSRunTime);
			this.panelLowStage.Controls.Add(this.lblLSDischargeTemp);
			this.panelLowStage.Controls.Add(this.lblLSDischargePressure);
			this.panelLowStage.Controls.Add(this.lblLSSuctionTemp);
			this.panelLowStage.Controls.Add(this.lblLSSuctionPressure);
			this.panelLowStage.Controls.Add(this.lblLSRunTime);
			this.panelLowStage.Controls.Add(this.lblLSDT);
			this.panelLowStage.Controls.Add(this.lblLSDP);
			this.panelLowStage.Controls.Add(this.lblLSST);
			this.panelLowStage.Controls.Add(this.lblLSDTStatus);
			this.panelLowStage.Controls.Add(this.lblLSDPStatus);
			this.panelLowStage.Controls.Add(this.lblLSSTStatus);
			this.panelLowStage.Controls.Add(this.lblLSSPStatus);
			this.panelLowStage.Controls.Add(this.lblLSSP);
			this.panelLowStage.Controls.Add(this.lblLowStageCompressor);
			this.panelLowStage.Location = new System.Drawing.Point(3, 3);
			this.panelLowStage.Name = "panelLowStage";
			this.panelLowStage.Size = new System.Drawing.Size(324, 141);
			// 
			// btnLSRefrigerantInfo
			// 
			this.btnLSRefrigerantInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLSRefrigerantInfo.Location = new System.Drawing.Point(194, 110);
			this.btnLSRefrigerantInfo.Name = "btnLSRefrigerantInfo";
			this.btnLSRefrigerantInfo.Size = new System.Drawing.Size(118, 28);
			this.btnLSRefrigerantInfo.TabIndex = 29;
			this.btnLSRefrigerantInfo.Text = "Refrigerant Info...";
			this.btnLSRefrigerantInfo.Click += new System.EventHandler(this.OnClick_LSInfo);
			// 
			// textLSRunTime
			// 
			this.textLSRunTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSRunTime.Location = new System.Drawing.Point(96, 109);
			this.textLSRunTime.Name = "textLSRunTime";
			this.textLSRunTime.ReadOnly = true;
			this.textLSRunTime.Size = new System.Drawing.Size(56, 26);
			this.textLSRunTime.TabIndex = 28;
			this.textLSRunTime.TabStop = false;
			this.textLSRunTime.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
			// 
			// lblLSDischargeTemp
			// 
			this.lblLSDischargeTemp.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblLSDischargeTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDischargeTemp.Location = new System.Drawing.Point(167, 86);
			this.lblLSDischargeTemp.Name = "lblLSDischargeTemp";
			this.lblLSDischargeTemp.Size = new System.Drawing.Size(71, 20);
			this.lblLSDischargeTemp.Text = "27.3C";
			// 
			// lblLSDischargePressure
			// 
			this.lblLSDischargePressure.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblLSDischargePressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDischargePressure.Location = new System.Drawing.Point(167, 66);
			this.lblLSDischargePressure.Name = "lblLSDischargePressure";
			this.lblLSDischargePressure.Size = new System.Drawing.Size(71, 20);
			this.lblLSDischargePressure.Text = "597.1psi";
			// 
			// lblLSSuctionTemp
			// 
			this.lblLSSuctionTemp.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblLSSuctionTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSuctionTemp.Location = new System.Drawing.Point(167, 46);
			this.lblLSSuctionTemp.Name = "lblLSSuctionTemp";
			this.lblLSSuctionTemp.Size = new System.Drawing.Size(71, 20);
			this.lblLSSuctionTemp.Text = "27.3C";
			// 
			// lblLSSuctionPressure
			// 
			this.lblLSSuctionPressure.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblLSSuctionPressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSuctionPressure.Location = new System.Drawing.Point(167, 26);
			this.lblLSSuctionPressure.Name = "lblLSSuctionPressure";
			this.lblLSSuctionPressure.Size = new System.Drawing.Size(71, 20);
			this.lblLSSuctionPressure.Text = "159.0psi";
			// 
			// lblLSRunTime
			// 
			this.lblLSRunTime.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSRunTime.Location = new System.Drawing.Point(12, 113);
			this.lblLSRunTime.Name = "lblLSRunTime";
			this.lblLSRunTime.Size = new System.Drawing.Size(82, 20);
			this.lblLSRunTime.Text = "Run Time:";
			this.lblLSRunTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSDT
			// 
			this.lblLSDT.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDT.Location = new System.Drawing.Point(4, 86);
			this.lblLSDT.Name = "lblLSDT";
			this.lblLSDT.Size = new System.Drawing.Size(157, 20);
			this.lblLSDT.Text = "Temperature:";
			this.lblLSDT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSDP
			// 
			this.lblLSDP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDP.Location = new System.Drawing.Point(4, 66);
			this.lblLSDP.Name = "lblLSDP";
			this.lblLSDP.Size = new System.Drawing.Size(157, 20);
			this.lblLSDP.Text = "Discharge Pressure:";
			this.lblLSDP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSST
			// 
			this.lblLSST.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSST.Location = new System.Drawing.Point(4, 46);
			this.lblLSST.Name = "lblLSST";
			this.lblLSST.Size = new System.Drawing.Size(157, 20);
			this.lblLSST.Text = "Temperature:";
			this.lblLSST.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSDTStatus
			// 
			this.lblLSDTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDTStatus.Location = new System.Drawing.Point(244, 86);
			this.lblLSDTStatus.Name = "lblLSDTStatus";
			this.lblLSDTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSDTStatus.Text = "OK";
			this.lblLSDTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSDPStatus
			// 
			this.lblLSDPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDPStatus.Location = new System.Drawing.Point(244, 66);
			this.lblLSDPStatus.Name = "lblLSDPStatus";
			this.lblLSDPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSDPStatus.Text = "TRIP";
			this.lblLSDPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSSTStatus
			// 
			this.lblLSSTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSTStatus.Location = new System.Drawing.Point(244, 46);
			this.lblLSSTStatus.Name = "lblLSSTStatus";
			this.lblLSSTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSSTStatus.Text = "TRIP";
			this.lblLSSTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSSPStatus
			// 
			this.lblLSSPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSPStatus.Location = new System.Drawing.Point(244, 26);
			this.lblLSSPStatus.Name = "lblLSSPStatus";
			this.lblLSSPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSSPStatus.Text = "OK";
			this.lblLSSPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSSP
			// 
			this.lblLSSP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSP.Location = new System.Drawing.Point(4, 26);
			this.lblLSSP.Name = "lblLSSP";
			this.lblLSSP.Size = new System.Drawing.Size(157, 20);
			this.lblLSSP.Text = "Suction Pressure:";
			this.lblLSSP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLowStageCompressor
			// 
			this.lblLowStageCompressor.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblLowStageCompressor.Location = new System.Drawing.Point(4, 4);
			this.lblLowStageCompressor.Name = "lblLowStageCompressor";
			this.lblLowStageCompressor.Size = new System.Drawing.Size(317, 20);
			this.lblLowStageCompressor.Text = "Low Stage Compressor";
			this.lblLowStageCompressor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelHighStage
			// 
			this.panelHighStage.BackColor = System.Drawing.Color.SteelBlue;
			this.panelHighStage.Controls.Add(this.btnHSRefrigerantInfo);
			this.panelHighStage.Controls.Add(this.textHSRunTime);
			this.panelHighStage.Controls.Add(this.lblHSDischargeTemp);
			this.panelHighStage.Controls.Add(this.lblHSDischargePressure);
			this.panelHighStage.Controls.Add(this.lblHSSuctionTemp);
			this.panelHighStage.Controls.Add(this.lblHSSuctionPressure);
			this.panelHighStage.Controls.Add(this.lblHSRunTime);
			this.panelHighStage.Controls.Add(this.lblHSDT);
			this.panelHighStage.Controls.Add(this.lblHSDP);
			this.panelHighStage.Controls.Add(this.lblHSST);
			this.panelHighStage.Controls.Add(this.lblHSDTStatus);
			this.panelHighStage.Controls.Add(this.lblHSDPStatus);
			this.panelHighStage.Controls.Add(this.lblHSSTStatus);
			this.panelHighStage.Controls.Add(this.lblHSSPStatus);
			this.panelHighStage.Controls.Add(this.lblHSSP);
			this.panelHighStage.Controls.Add(this.lblHighStageCompressor);
			this.panelHighStage.Location = new System.Drawing.Point(331, 3);
			this.panelHighStage.Name = "panelHighStage";
			this.panelHighStage.Size = new System.Drawing.Size(324, 141);
			// 
			// btnHSRefrigerantInfo
			// 
			this.btnHSRefrigerantInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnHSRefrigerantInfo.Location = new System.Drawing.Point(194, 110);
			this.btnHSRefrigerantInfo.Name = "btnHSRefrigerantInfo";
			this.btnHSRefrigerantInfo.Size = new System.Drawing.Size(118, 28);
			this.btnHSRefrigerantInfo.TabIndex = 29;
			this.btnHSRefrigerantInfo.Text = "Refrigerant Info...";
			this.btnHSRefrigerantInfo.Click += new System.EventHandler(this.OnClick_HSInfo);
			// 
			// textHSRunTime
			// 
			this.textHSRunTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSRunTime.Location = new System.Drawing.Point(96, 109);
			this.textHSRunTime.Name = "textHSRunTime";
			this.textHSRunTime.ReadOnly = true;
			this.textHSRunTime.Size = new System.Drawing.Size(56, 26);
			this.textHSRunTime.TabIndex = 28;
			this.textHSRunTime.TabStop = false;
			this.textHSRunTime.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
			// 
			// lblHSDischargeTemp
			// 
			this.lblHSDischargeTemp.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblHSDischargeTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDischargeTemp.Location = new System.Drawing.Point(167, 86);
			this.lblHSDischargeTemp.Name = "lblHSDischargeTemp";
			this.lblHSDischargeTemp.Size = new System.Drawing.Size(71, 20);
			this.lblHSDischargeTemp.Text = "27.3C";
			// 
			// lblHSDischargePressure
			// 
			this.lblHSDischargePressure.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblHSDischargePressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDischargePressure.Location = new System.Drawing.Point(167, 66);
			this.lblHSDischargePressure.Name = "lblHSDischargePressure";
			this.lblHSDischargePressure.Size = new System.Drawing.Size(71, 20);
			this.lblHSDischargePressure.Text = "597.1psi";
			// 
			// lblHSSuctionTemp
			// 
			this.lblHSSuctionTemp.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblHSSuctionTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSuctionTemp.Location = new System.Drawing.Point(167, 46);
			this.lblHSSuctionTemp.Name = "lblHSSuctionTemp";
			this.lblHSSuctionTemp.Size = new System.Drawing.Size(71, 20);
			this.lblHSSuctionTemp.Text = "27.3C";
			// 
			// lblHSSuctionPressure
			// 
			this.lblHSSuctionPressure.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblHSSuctionPressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSuctionPressure.Location = new System.Drawing.Point(167, 26);
			this.lblHSSuctionPressure.Name = "lblHSSuctionPressure";
			this.lblHSSuctionPressure.Size = new System.Drawing.Size(71, 20);
			this.lblHSSuctionPressure.Text = "159.0psi";
			// 
			// lblHSRunTime
			// 
			this.lblHSRunTime.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblHSRunTime.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSRunTime.Location = new System.Drawing.Point(12, 113);
			this.lblHSRunTime.Name = "lblHSRunTime";
			this.lblHSRunTime.Size = new System.Drawing.Size(82, 20);
			this.lblHSRunTime.Text = "Run Time:";
			this.lblHSRunTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSDT
			// 
			this.lblHSDT.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDT.Location = new System.Drawing.Point(4, 86);
			this.lblHSDT.Name = "lblHSDT";
			this.lblHSDT.Size = new System.Drawing.Size(157, 20);
			this.lblHSDT.Text = "Temperature:";
			this.lblHSDT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSDP
			// 
			this.lblHSDP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDP.Location = new System.Drawing.Point(4, 66);
			this.lblHSDP.Name = "lblHSDP";
			this.lblHSDP.Size = new System.Drawing.Size(157, 20);
			this.lblHSDP.Text = "Discharge Pressure:";
			this.lblHSDP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSST
			// 
			this.lblHSST.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSST.Location = new System.Drawing.Point(4, 46);
			this.lblHSST.Name = "lblHSST";
			this.lblHSST.Size = new System.Drawing.Size(157, 20);
			this.lblHSST.Text = "Temperature:";
			this.lblHSST.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSDTStatus
			// 
			this.lblHSDTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDTStatus.Location = new System.Drawing.Point(244, 86);
			this.lblHSDTStatus.Name = "lblHSDTStatus";
			this.lblHSDTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSDTStatus.Text = "OK";
			this.lblHSDTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSDPStatus
			// 
			this.lblHSDPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDPStatus.Location = new System.Drawing.Point(244, 66);
			this.lblHSDPStatus.Name = "lblHSDPStatus";
			this.lblHSDPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSDPStatus.Text = "TRIP";
			this.lblHSDPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSSTStatus
			// 
			this.lblHSSTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSTStatus.Location = new System.Drawing.Point(244, 46);
			this.lblHSSTStatus.Name = "lblHSSTStatus";
			this.lblHSSTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSSTStatus.Text = "TRIP";
			this.lblHSSTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSSPStatus
			// 
			this.lblHSSPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSPStatus.Location = new System.Drawing.Point(244, 26);
			this.lblHSSPStatus.Name = "lblHSSPStatus";
			this.lblHSSPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSSPStatus.Text = "OK";
			this.lblHSSPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSSP
			// 
			this.lblHSSP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSP.Location = new System.Drawing.Point(4, 26);
			this.lblHSSP.Name = "lblHSSP";
			this.lblHSSP.Size = new System.Drawing.Size(157, 20);
			this.lblHSSP.Text = "Suction Pressure:";
			this.lblHSSP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHighStageCompressor
			// 
			this.lblHighStageCompressor.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblHighStageCompressor.Location = new System.Drawing.Point(4, 4);
			this.lblHighStageCompressor.Name = "lblHighStageCompressor";
			this.lblHighStageCompressor.Size = new System.Drawing.Size(317, 20);
			this.lblHighStageCompressor.Text = "High Stage Compressor";
			this.lblHighStageCompressor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelLSLimits
			// 
			this.panelLSLimits.BackColor = System.Drawing.Color.SteelBlue;
			this.panelLSLimits.Controls.Add(this.lblOffset1);
			this.panelLSLimits.Controls.Add(this.lblDiff1);
			this.panelLSLimits.Controls.Add(this.lblLimit1);
			this.panelLSLimits.Controls.Add(this.textLSTempLimit);
			this.panelLSLimits.Controls.Add(this.lblTemperature1);
			this.panelLSLimits.Controls.Add(this.textLSDPOffset);
			this.panelLSLimits.Controls.Add(this.textLSDPDiff);
			this.panelLSLimits.Controls.Add(this.textLSDPLimit);
			this.panelLSLimits.Controls.Add(this.lblDischPress1);
			this.panelLSLimits.Controls.Add(this.textLSSPOffset);
			this.panelLSLimits.Controls.Add(this.textLSSPDiff);
			this.panelLSLimits.Controls.Add(this.textLSSPLimit);
			this.panelLSLimits.Controls.Add(this.lblSuctPress1);
			this.panelLSLimits.Controls.Add(this.lblLSLimits);
			this.panelLSLimits.Location = new System.Drawing.Point(3, 148);
			this.panelLSLimits.Name = "panelLSLimits";
			this.panelLSLimits.Size = new System.Drawing.Size(324, 150);
			// 
			// lblOffset1
			// 
			this.lblOffset1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblOffset1.Location = new System.Drawing.Point(264, 28);
			this.lblOffset1.Name = "lblOffset1";
			this.lblOffset1.Size = new System.Drawing.Size(56, 18);
			this.lblOffset1.Text = "Offset";
			this.lblOffset1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDiff1
			// 
			this.lblDiff1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDiff1.Location = new System.Drawing.Point(202, 28);
			this.lblDiff1.Name = "lblDiff1";
			this.lblDiff1.Size = new System.Drawing.Size(56, 18);
			this.lblDiff1.Text = "Diff";
			this.lblDiff1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLimit1
			// 
			this.lblLimit1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLimit1.Location = new System.Drawing.Point(140, 28);
			this.lblLimit1.Name = "lblLimit1";
			this.lblLimit1.Size = new System.Drawing.Size(56, 18);
			this.lblLimit1.Text = "Limit";
			this.lblLimit1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textLSTempLimit
			// 
			this.textLSTempLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSTempLimit.Location = new System.Drawing.Point(140, 105);
			this.textLSTempLimit.Name = "textLSTempLimit";
			this.textLSTempLimit.Size = new System.Drawing.Size(56, 26);
			this.textLSTempLimit.TabIndex = 41;
			this.textLSTempLimit.TabStop = false;
			this.textLSTempLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblTemperature1
			// 
			this.lblTemperature1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemperature1.Location = new System.Drawing.Point(-10, 107);
			this.lblTemperature1.Name = "lblTemperature1";
			this.lblTemperature1.Size = new System.Drawing.Size(148, 20);
			this.lblTemperature1.Text = "Temperature:";
			this.lblTemperature1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textLSDPOffset
			// 
			this.textLSDPOffset.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSDPOffset.Location = new System.Drawing.Point(264, 76);
			this.textLSDPOffset.Name = "textLSDPOffset";
			this.textLSDPOffset.Size = new System.Drawing.Size(56, 26);
			this.textLSDPOffset.TabIndex = 38;
			this.textLSDPOffset.TabStop = false;
			this.textLSDPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSDPDiff
			// 
			this.textLSDPDiff.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSDPDiff.Location = new System.Drawing.Point(202, 76);
			this.textLSDPDiff.Name = "textLSDPDiff";
			this.textLSDPDiff.Size = new System.Drawing.Size(56, 26);
			this.textLSDPDiff.TabIndex = 37;
			this.textLSDPDiff.TabStop = false;
			this.textLSDPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSDPLimit
			// 
			this.textLSDPLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSDPLimit.Location = new System.Drawing.Point(140, 76);
			this.textLSDPLimit.Name = "textLSDPLimit";
			this.textLSDPLimit.Size = new System.Drawing.Size(56, 26);
			this.textLSDPLimit.TabIndex = 36;
			this.textLSDPLimit.TabStop = false;
			this.textLSDPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblDischPress1
			// 
			this.lblDischPress1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDischPress1.Location = new System.Drawing.Point(-10, 78);
			this.lblDischPress1.Name = "lblDischPress1";
			this.lblDischPress1.Size = new System.Drawing.Size(148, 20);
			this.lblDischPress1.Text = "Discharge Pressure:";
			this.lblDischPress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textLSSPOffset
			// 
			this.textLSSPOffset.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSSPOffset.Location = new System.Drawing.Point(264, 47);
			this.textLSSPOffset.Name = "textLSSPOffset";
			this.textLSSPOffset.Size = new System.Drawing.Size(56, 26);
			this.textLSSPOffset.TabIndex = 34;
			this.textLSSPOffset.TabStop = false;
			this.textLSSPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSSPDiff
			// 
			this.textLSSPDiff.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSSPDiff.Location = new System.Drawing.Point(202, 47);
			this.textLSSPDiff.Name = "textLSSPDiff";
			this.textLSSPDiff.Size = new System.Drawing.Size(56, 26);
			this.textLSSPDiff.TabIndex = 33;
			this.textLSSPDiff.TabStop = false;
			this.textLSSPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSSPLimit
			// 
			this.textLSSPLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textLSSPLimit.Location = new System.Drawing.Point(140, 47);
			this.textLSSPLimit.Name = "textLSSPLimit";
			this.textLSSPLimit.Size = new System.Drawing.Size(56, 26);
			this.textLSSPLimit.TabIndex = 31;
			this.textLSSPLimit.TabStop = false;
			this.textLSSPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblSuctPress1
			// 
			this.lblSuctPress1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblSuctPress1.Location = new System.Drawing.Point(-10, 49);
			this.lblSuctPress1.Name = "lblSuctPress1";
			this.lblSuctPress1.Size = new System.Drawing.Size(148, 20);
			this.lblSuctPress1.Text = "Suction Pressure:";
			this.lblSuctPress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSLimits
			// 
			this.lblLSLimits.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblLSLimits.Location = new System.Drawing.Point(4, 4);
			this.lblLSLimits.Name = "lblLSLimits";
			this.lblLSLimits.Size = new System.Drawing.Size(317, 20);
			this.lblLSLimits.Text = "Low Stage Compressor Limits";
			this.lblLSLimits.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelHumidity
			// 
			this.panelHumidity.Controls.Add(this.lblHumidityName);
			this.panelHumidity.Controls.Add(this.lblHumidityTH);
			this.panelHumidity.Controls.Add(this.lblHumidityPV);
			this.panelHumidity.Location = new System.Drawing.Point(331, 302);
			this.panelHumidity.Name = "panelHumidity";
			this.panelHumidity.Size = new System.Drawing.Size(324, 36);
			// 
			// lblHumidityName
			// 
			this.lblHumidityName.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHumidityName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblHumidityName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHumidityName.Location = new System.Drawing.Point(0, 0);
			this.lblHumidityName.Name = "lblHumidityName";
			this.lblHumidityName.Size = new System.Drawing.Size(324, 19);
			this.lblHumidityName.Text = "Humidity";
			this.lblHumidityName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHumidityTH
			// 
			this.lblHumidityTH.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHumidityTH.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHumidityTH.Location = new System.Drawing.Point(159, 19);
			this.lblHumidityTH.Name = "lblHumidityTH";
			this.lblHumidityTH.Size = new System.Drawing.Size(165, 17);
			this.lblHumidityTH.Text = "Throttle: -100.0%";
			this.lblHumidityTH.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHumidityPV
			// 
			this.lblHumidityPV.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHumidityPV.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHumidityPV.Location = new System.Drawing.Point(0, 19);
			this.lblHumidityPV.Name = "lblHumidityPV";
			this.lblHumidityPV.Size = new System.Drawing.Size(159, 17);
			this.lblHumidityPV.Text = "Proc Var: -200.0.C";
			// 
			// panelHSLimits
			// 
			this.panelHSLimits.BackColor = System.Drawing.Color.SteelBlue;
			this.panelHSLimits.Controls.Add(this.lblOffset2);
			this.panelHSLimits.Controls.Add(this.lblDiff2);
			this.panelHSLimits.Controls.Add(this.textHSTempLimit);
			this.panelHSLimits.Controls.Add(this.lblLimit2);
			this.panelHSLimits.Controls.Add(this.lblTemperature2);
			this.panelHSLimits.Controls.Add(this.textHSDPOffset);
			this.panelHSLimits.Controls.Add(this.textHSDPDiff);
			this.panelHSLimits.Controls.Add(this.textHSDPLimit);
			this.panelHSLimits.Controls.Add(this.lblDischPress2);
			this.panelHSLimits.Controls.Add(this.textHSSPOffset);
			this.panelHSLimits.Controls.Add(this.textHSSPDiff);
			this.panelHSLimits.Controls.Add(this.textHSSPLimit);
			this.panelHSLimits.Controls.Add(this.lblSuctPress2);
			this.panelHSLimits.Controls.Add(this.lblHSLimits);
			this.panelHSLimits.Location = new System.Drawing.Point(331, 148);
			this.panelHSLimits.Name = "panelHSLimits";
			this.panelHSLimits.Size = new System.Drawing.Size(324, 150);
			// 
			// lblOffset2
			// 
			this.lblOffset2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblOffset2.Location = new System.Drawing.Point(265, 28);
			this.lblOffset2.Name = "lblOffset2";
			this.lblOffset2.Size = new System.Drawing.Size(56, 18);
			this.lblOffset2.Text = "Offset";
			this.lblOffset2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDiff2
			// 
			this.lblDiff2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDiff2.Location = new System.Drawing.Point(203, 28);
			this.lblDiff2.Name = "lblDiff2";
			this.lblDiff2.Size = new System.Drawing.Size(56, 18);
			this.lblDiff2.Text = "Diff";
			this.lblDiff2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textHSTempLimit
			// 
			this.textHSTempLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSTempLimit.Location = new System.Drawing.Point(141, 105);
			this.textHSTempLimit.Name = "textHSTempLimit";
			this.textHSTempLimit.Size = new System.Drawing.Size(56, 26);
			this.textHSTempLimit.TabIndex = 41;
			this.textHSTempLimit.TabStop = false;
			this.textHSTempLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblLimit2
			// 
			this.lblLimit2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLimit2.Location = new System.Drawing.Point(141, 28);
			this.lblLimit2.Name = "lblLimit2";
			this.lblLimit2.Size = new System.Drawing.Size(56, 18);
			this.lblLimit2.Text = "Limit";
			this.lblLimit2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemperature2
			// 
			this.lblTemperature2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemperature2.Location = new System.Drawing.Point(-18, 107);
			this.lblTemperature2.Name = "lblTemperature2";
			this.lblTemperature2.Size = new System.Drawing.Size(157, 20);
			this.lblTemperature2.Text = "Temperature:";
			this.lblTemperature2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textHSDPOffset
			// 
			this.textHSDPOffset.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSDPOffset.Location = new System.Drawing.Point(265, 76);
			this.textHSDPOffset.Name = "textHSDPOffset";
			this.textHSDPOffset.Size = new System.Drawing.Size(56, 26);
			this.textHSDPOffset.TabIndex = 38;
			this.textHSDPOffset.TabStop = false;
			this.textHSDPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSDPDiff
			// 
			this.textHSDPDiff.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSDPDiff.Location = new System.Drawing.Point(203, 76);
			this.textHSDPDiff.Name = "textHSDPDiff";
			this.textHSDPDiff.Size = new System.Drawing.Size(56, 26);
			this.textHSDPDiff.TabIndex = 37;
			this.textHSDPDiff.TabStop = false;
			this.textHSDPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSDPLimit
			// 
			this.textHSDPLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSDPLimit.Location = new System.Drawing.Point(141, 76);
			this.textHSDPLimit.Name = "textHSDPLimit";
			this.textHSDPLimit.Size = new System.Drawing.Size(56, 26);
			this.textHSDPLimit.TabIndex = 36;
			this.textHSDPLimit.TabStop = false;
			this.textHSDPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblDischPress2
			// 
			this.lblDischPress2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDischPress2.Location = new System.Drawing.Point(-18, 78);
			this.lblDischPress2.Name = "lblDischPress2";
			this.lblDischPress2.Size = new System.Drawing.Size(157, 20);
			this.lblDischPress2.Text = "Discharge Pressure:";
			this.lblDischPress2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textHSSPOffset
			// 
			this.textHSSPOffset.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSSPOffset.Location = new System.Drawing.Point(265, 47);
			this.textHSSPOffset.Name = "textHSSPOffset";
			this.textHSSPOffset.Size = new System.Drawing.Size(56, 26);
			this.textHSSPOffset.TabIndex = 34;
			this.textHSSPOffset.TabStop = false;
			this.textHSSPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSSPDiff
			// 
			this.textHSSPDiff.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSSPDiff.Location = new System.Drawing.Point(203, 47);
			this.textHSSPDiff.Name = "textHSSPDiff";
			this.textHSSPDiff.Size = new System.Drawing.Size(56, 26);
			this.textHSSPDiff.TabIndex = 33;
			this.textHSSPDiff.TabStop = false;
			this.textHSSPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSSPLimit
			// 
			this.textHSSPLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textHSSPLimit.Location = new System.Drawing.Point(141, 47);
			this.textHSSPLimit.Name = "textHSSPLimit";
			this.textHSSPLimit.Size = new System.Drawing.Size(56, 26);
			this.textHSSPLimit.TabIndex = 31;
			this.textHSSPLimit.TabStop = false;
			this.textHSSPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblSuctPress2
			// 
			this.lblSuctPress2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblSuctPress2.Location = new System.Drawing.Point(-18, 49);
			this.lblSuctPress2.Name = "lblSuctPress2";
			this.lblSuctPress2.Size = new System.Drawing.Size(157, 20);
			this.lblSuctPress2.Text = "Suction Pressure:";
			this.lblSuctPress2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSLimits
			// 
			this.lblHSLimits.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblHSLimits.Location = new System.Drawing.Point(4, 4);
			this.lblHSLimits.Name = "lblHSLimits";
			this.lblHSLimits.Size = new System.Drawing.Size(317, 20);
			this.lblHSLimits.Text = "High Stage Compressor Limits";
			this.lblHSLimits.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelRadioButtons
			// 
			this.panelRadioButtons.BackColor = System.Drawing.Color.SteelBlue;
			this.panelRadioButtons.Controls.Add(this.radioSysD);
			this.panelRadioButtons.Controls.Add(this.radioSysC);
			this.panelRadioButtons.Controls.Add(this.radioSysB);
			this.panelRadioButtons.Controls.Add(this.radioSysA);
			this.panelRadioButtons.Location = new System.Drawing.Point(658, 3);
			this.panelRadioButtons.Name = "panelRadioButtons";
			this.panelRadioButtons.Size = new System.Drawing.Size(69, 141);
			// 
			// radioSysD
			// 
			this.radioSysD.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysD.Location = new System.Drawing.Point(0, 99);
			this.radioSysD.Name = "radioSysD";
			this.radioSysD.Size = new System.Drawing.Size(60, 25);
			this.radioSysD.TabIndex = 3;
			this.radioSysD.Text = "Sys D";
			this.radioSysD.Click += new System.EventHandler(this.OnClick_System);
			// 
			// radioSysC
			// 
			this.radioSysC.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysC.Location = new System.Drawing.Point(0, 69);
			this.radioSysC.Name = "radioSysC";
			this.radioSysC.Size = new System.Drawing.Size(60, 25);
			this.radioSysC.TabIndex = 2;
			this.radioSysC.Text = "Sys C";
			this.radioSysC.Click += new System.EventHandler(this.OnClick_System);
			// 
			// radioSysB
			// 
			this.radioSysB.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysB.Location = new System.Drawing.Point(0, 39);
			this.radioSysB.Name = "radioSysB";
			this.radioSysB.Size = new System.Drawing.Size(60, 25);
			this.radioSysB.TabIndex = 1;
			this.radioSysB.Text = "Sys B";
			this.radioSysB.Click += new System.EventHandler(this.OnClick_System);
			// 
			// radioSysA
			// 
			this.radioSysA.Checked = true;
			this.radioSysA.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysA.Location = new System.Drawing.Point(0, 13);
			this.radioSysA.Name = "radioSysA";
			this.radioSysA.Size = new System.Drawing.Size(60, 25);
			this.radioSysA.TabIndex = 0;
			this.radioSysA.Text = "Sys A";
			this.radioSysA.Click += new System.EventHandler(this.OnClick_System);
			// 
			// tmrStatus
			// 
			this.tmrStatus.Interval = 500;
			this.tmrStatus.Tick += new System.EventHandler(this.OnTimer_Status);
			// 
			// textOnDelayCounter
			// 
			this.textOnDelayCounter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textOnDelayCounter.Location = new System.Drawing.Point(658, 311);
			this.textOnDelayCounter.Name = "textOnDelayCounter";
			this.textOnDelayCounter.Size = new System.Drawing.Size(54, 24);
			this.textOnDelayCounter.TabIndex = 5;
			this.textOnDelayCounter.TabStop = false;
			this.textOnDelayCounter.GotFocus += new System.EventHandler(this.GotFocus_OnDelay);
			// 
			// tmrOnDelay
			// 
			this.tmrOnDelay.Tick += new System.EventHandler(this.OnTimer_OnDelay);
			// 
			// lblOnDelay
			// 
			this.lblOnDelay.Location = new System.Drawing.Point(658, 294);
			this.lblOnDelay.Name = "lblOnDelay";
			this.lblOnDelay.Size = new System.Drawing.Size(42, 20);
			this.lblOnDelay.Text = "Delay";
			// 
			// panelTemperature
			// 
			this.panelTemperature.Controls.Add(this.lblTempName);
			this.panelTemperature.Controls.Add(this.lblTempTH);
			this.panelTemperature.Controls.Add(this.lblTempPV);
			this.panelTemperature.Location = new System.Drawing.Point(3, 302);
			this.panelTemperature.Name = "panelTemperature";
			this.panelTemperature.Size = new System.Drawing.Size(322, 36);
			// 
			// lblTempName
			// 
			this.lblTempName.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTempName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTempName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTempName.Location = new System.Drawing.Point(0, 0);
			this.lblTempName.Name = "lblTempName";
			this.lblTempName.Size = new System.Drawing.Size(367, 19);
			this.lblTempName.Text = "Air Temperature";
			this.lblTempName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTempTH
			// 
			this.lblTempTH.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTempTH.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTempTH.Location = new System.Drawing.Point(159, 19);
			this.lblTempTH.Name = "lblTempTH";
			this.lblTempTH.Size = new System.Drawing.Size(165, 17);
			this.lblTempTH.Text = "Throttle: -100.0%";
			this.lblTempTH.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTempPV
			// 
			this.lblTempPV.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTempPV.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTempPV.Location = new System.Drawing.Point(0, 19);
			this.lblTempPV.Name = "lblTempPV";
			this.lblTempPV.Size = new System.Drawing.Size(159, 17);
			this.lblTempPV.Text = "Proc Var: -200.0.C";
			// 
			// RefrigStatusPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.textOnDelayCounter);
			this.Controls.Add(this.panelTemperature);
			this.Controls.Add(this.panelHumidity);
			this.Controls.Add(this.lblOnDelay);
			this.Controls.Add(this.panelRadioButtons);
			this.Controls.Add(this.panelHSLimits);
			this.Controls.Add(this.panelLSLimits);
			this.Controls.Add(this.panelHighStage);
			this.Controls.Add(this.panelLowStage);
			this.Name = "RefrigStatusPage";
			this.Size = new System.Drawing.Size(705, 338);
			this.panelLowStage.ResumeLayout(false);
			this.panelHighStage.ResumeLayout(false);
			this.panelLSLimits.ResumeLayout(false);
			this.panelHumidity.ResumeLayout(false);
			this.panelHSLimits.ResumeLayout(false);
			this.panelRadioButtons.ResumeLayout(false);
			this.panelTemperature.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#endregion

		#region Construction
		/// <summary>
		/// RefrigStatusPage Constructor
		/// </summary>
		public RefrigStatusPage(JalreRo.Config ram)
            : base(ram)
		{
			// Controls must exist before InitControlCollections reads their Bounds, so this call
			// comes first.
			InitializeComponent();

			InitControlCollections();

			// LocalizeText is not shown here; it runs after the controls exist.
			LocalizeText();

			// allocate local data

			for (int a = 0; a < 4; a++)
			{
				// Eight transducer entries per system; the XDCR_NUMBERS values used as indexes
				// must stay below 8.
				m_XdcrConfig[a] = new JalreRo.XdcrCfg[8];
				// Fresh limits object per system so LoadScreen can read hsTemp and lsTemp before
				// LoadData has run.
				m_RefrigTempLimits[a] = new JalreRo.RefrigTempLimits();
			}
		}

		/// <summary>
		/// InitControlCollections() - initializes collections of controls or control data
		/// </summary>
		private void InitControlCollections()
		{
			// initialize radio buttons

			m_RadioButtons.Clear();
			// Add order fixes the index-to-system mapping that OnClick_System and
			// UpdateRadioButtons rely on.
			m_RadioButtons.Add(radioSysA);
			m_RadioButtons.Add(radioSysB);
			m_RadioButtons.Add(radioSysC);
			m_RadioButtons.Add(radioSysD);

			m_RadioRects.Clear();
			// Bounds are taken before UpdateRadioButtons moves any button, so these stay the
			// original slot positions.
			m_RadioRects.Add(radioSysA.Bounds);
			m_RadioRects.Add(radioSysB.Bounds);
			m_RadioRects.Add(radioSysC.Bounds);
			m_RadioRects.Add(radioSysD.Bounds);
		}
		#endregion

		#region Sizing & Painting Notifications
		/// <summary>
		/// Starts both timers and redraws from the local copy, not from JalreRo; LoadData is what
		/// refreshes the local copy.
		/// </summary>
		public override void OnSetActive()
		{
			base.OnSetActive ();

			tmrStatus.Enabled = true;
			tmrOnDelay.Enabled = true;
			LoadScreen();
			UpdateControls();
		}

		public override void OnKillActive()
		{
			// Timers stop first so a tick cannot overwrite boxes while SaveScreen reads them.
			tmrStatus.Enabled = false;
			tmrOnDelay.Enabled = false;

			base.OnKillActive();

			// Only moves screen values into the local arrays; they reach JalreRo when SaveData
			// runs.
			SaveScreen();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			UpdateControls();
		}

		public override void OnPaint(object sender, PaintEventArgs e)
		{
			base.OnPaint(sender, e);
		}
		#endregion

		#region Control Updating
		/// <summary>
		/// UpdateControls()
		/// </summary>
		private void UpdateControls()
		{
			// Radio layout runs before the compressor panels; both read the system configuration
			// in m_JalreRo.m_RFConfig.
			UpdateRadioButtons();
			UpdateCompressors();
			// Hides the humidity panel entirely when humidity control is off; UpdateStatus also
			// skips its labels in that case.
			panelHumidity.Visible = m_JalreRo.m_RTParams.humEnabled;
		}

		/// <summary>
		/// UpdateCompressors()
		/// </summary>
		private void UpdateCompressors()
		{
			// CDS5 chambers use a separate access-level scale, so the read-only rules are
			// duplicated per model below.
			if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
			{
				// Run-time counters need FACTORY access or higher; below that the boxes are
				// read-only and GotFocus_RunTime returns at once.
				textHSRunTime.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.FACTORY);
				textLSRunTime.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.FACTORY);

				// All pressure and temperature limit boxes need ENGINEERING access or higher;
				// GotFocus_Limits checks ReadOnly before it prompts.
				textHSSPLimit.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textHSSPDiff.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);;
				textHSSPOffset.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textHSDPLimit.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textHSDPDiff.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textHSDPOffset.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textHSTempLimit.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);

				textLSSPLimit.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textLSSPDiff.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);;
				textLSSPOffset.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textLSDPLimit.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textLSDPDiff.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textLSDPOffset.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
				textLSTempLimit.ReadOnly = (m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING);
			}
			else
			{
				// On CDS5 the run-time counters need USAFACTORY or higher.
				textHSRunTime.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.USAFACTORY);
				textLSRunTime.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.USAFACTORY);

				// On CDS5 the limit boxes need SERVICE or higher.
				textHSSPLimit.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textHSSPDiff.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);;
				textHSSPOffset.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textHSDPLimit.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textHSDPDiff.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textHSDPOffset.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textHSTempLimit.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);

				textLSSPLimit.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textLSSPDiff.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textLSSPOffset.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textLSDPLimit.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textLSDPDiff.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textLSDPOffset.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
				textLSTempLimit.ReadOnly = (m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE);
			}
			

			// Low stage panels appear only when cascade is available and the current system has a
			// nonzero low-stage compressor entry; the high stage panels are always shown.
			bool bSet = m_JalreRo.m_RTParams.cascadeAvail && (m_JalreRo.m_RFConfig.lscpsr[m_iSystem] != 0);
			panelLowStage.Visible = bSet;
			panelLSLimits.Visible = bSet;
		}

		/// <summary>
		/// UpdateRadioButtons()
		/// </summary>
		private void UpdateRadioButtons()
		{
			// Determine the radio buttons that show will show

			int nPosition = 0;
			// Counts systems with either a high- or low-stage compressor entry; the selector only
			// appears when more than one exists.
			int nSystemCount = 0;

			for (int a = 0; a < 4; a++)
			{
				// A system counts once even if both compressor entries are nonzero.
				if (m_JalreRo.m_RFConfig.hscpsr[a] != 0 || m_JalreRo.m_RFConfig.lscpsr[a] != 0)
				{
					++nSystemCount;
				}
			}

			// Example: systems 0 and 2 configured gives a count of 2; button A takes slot 0,
			// button C takes slot 1 (B's original place), and B and D are hidden.
			for (int a = 0; a < 4; a++)
			{
				// With a count of 0 or 1 every button is hidden and the page stays on whatever
				// m_iSystem holds.
				if (  (m_JalreRo.m_RFConfig.hscpsr[a] != 0
						||  m_JalreRo.m_RFConfig.lscpsr[a] != 0)
					&& nSystemCount > 1)
				{
					m_RadioButtons[a].Visible = true;
					// nPosition only grows for visible buttons, so slots fill without gaps.
					m_RadioButtons[a].Bounds = m_RadioRects[nPosition];
					++nPosition;
				}
				else
				{
					m_RadioButtons[a].Visible = false;
				}
			}
		}
		#endregion

		#region Data Control
		/// <summary>
		/// LoadData() - load data from JalreRo into the local copy
		/// whenever the parent tab control starts its pages.
		/// </summary>
		public override void LoadData()
		{
			for (int a = 0; a < 4; a++)
			{
				// Copies each system's transducer entries from JalreRo into the matching local
				// array, using the local array's length of 8.
				Array.Copy(m_JalreRo.m_XdcrConfig[a], m_XdcrConfig[a], m_XdcrConfig[a].Length);
			}

			// Copies the four temperature limit entries in one call.
			Array.Copy(m_JalreRo.m_RefrigTempLimits, m_RefrigTempLimits, m_RefrigTempLimits.Length);
		
			// Refreshes the boxes right after the copy so the screen matches the new local data.
			LoadScreen();
		}

		/// <summary>
		/// SaveData() - save data from the screen into the local copy and
		/// then into JalreRo.
		/// </summary>
		public override bool SaveData()
		{
			// Pulls the on-screen system's edits into the local arrays first; the other systems
			// were saved when the user switched away from them.
			SaveScreen();
			
			// save the data into JalreRo so that all of its parts
			// can get at it

			for (int a = 0; a < 4; a++)
			{
				// Writes every system back, not just the one shown, so edits made before a system
				// switch are kept.
				Array.Copy(m_XdcrConfig[a], m_JalreRo.m_XdcrConfig[a], m_XdcrConfig[a].Length);
			}

			Array.Copy(m_RefrigTempLimits, m_JalreRo.m_RefrigTempLimits, m_RefrigTempLimits.Length);

			// Always reports success; parse errors are reported inside SaveScreen by a message
			// box.
			return true;
		}

		/// <summary>
		/// LoadScreen() - load data from JalreRo local copy and display
		/// it on the screen
		/// </summary>
		private void LoadScreen()
		{
			// discharge, suction, and temperature units for this refrigerator system

			// high stage compressor

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].diff < 0)
			{
				// Sign picks the unit suffix: a diff of -5 shows as "-5Hg" and 25 shows as
				// "25psi"; SaveScreen strips the suffix back off with TrimUnits.
				textHSSPDiff.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].diff);
			}
			else
			{
				textHSSPDiff.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].diff);
			}

			// Same sign-based suffix rule as the diff box, for the high stage suction limit.
			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].limit < 0)
			{
				textHSSPLimit.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].limit);
			}
			else
			{
				textHSSPLimit.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].limit);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].offset < 0)
			{
				textHSSPOffset.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].offset);
			}
			else
			{
				textHSSPOffset.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].offset);
			}

			// Discharge pressure values use the same rule: negative values get "Hg", zero or
			// positive get "psi".
			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].diff < 0)
			{
				textHSDPDiff.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].diff);
			}
			else
			{
				textHSDPDiff.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].diff);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].limit < 0)
			{
				textHSDPLimit.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].limit);
			}
			else
			{
				textHSDPLimit.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].limit);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].offset < 0)
			{
				textHSDPOffset.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].offset);
			}
			else
			{
				textHSDPOffset.Text = String.Format("{0:D}psi",	m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].offset);
			}

			// low stage compressor

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].diff < 0)
			{
				textLSSPDiff.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].diff);
			}
			else
			{
				textLSSPDiff.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].diff);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].limit < 0)
			{
				textLSSPLimit.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].limit);
			}
			else
			{
				textLSSPLimit.Text = String.Format("{0:D}psi",
					m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].limit);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].offset < 0)
			{
				textLSSPOffset.Text = String.Format("{0:D}Hg",
					m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].offset);
			}
			else
			{
				textLSSPOffset.Text = String.Format("{0:D}psi",
					m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].offset);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].diff < 0)
			{
				textLSDPDiff.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].diff);
			}
			else
			{
				textLSDPDiff.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].diff);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].limit < 0)
			{
				textLSDPLimit.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].limit);
			}
			else
			{
				textLSDPLimit.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].limit);
			}

			if (m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].offset < 0)
			{
				textLSDPOffset.Text = String.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].offset);
			}
			else
			{
				textLSDPOffset.Text = String.Format("{0:D}psi", m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].offset);
			}

			// temperature limit
			textHSTempLimit.Text = m_JalreRo.FormatData(0,
				JalreRo.FORMAT.TA_TEMP,
				m_RefrigTempLimits[m_iSystem].hsTemp, 0);
			// Temperature limits go through JalreRo.FormatData on channel 0 with TA_TEMP, while
			// SaveScreen parses them back with the PV format.
			textLSTempLimit.Text = m_JalreRo.FormatData(0,
				JalreRo.FORMAT.TA_TEMP,
				m_RefrigTempLimits[m_iSystem].lsTemp, 0);

			// Air temperature panel is titled with the name of analog input 0.
			lblTempName.Text = m_JalreRo.m_AIConfig[0].name;
			if (m_JalreRo.m_RTParams.humEnabled)
			{
				// m_iHumChan is one-based and 0 means no channel, hence the minus one when
				// indexing m_AIConfig.
				if (m_JalreRo.m_iHumChan != 0)
				{
					lblHumidityName.Text = m_JalreRo.m_AIConfig[m_JalreRo.m_iHumChan-1].name;
				}
			}

			// now the status

			UpdateStatus();
		}

		/// <summary>
		/// SaveScreen() - load data from the screen into JalreRo local copy
		/// this leaving this page view.
		/// </summary>
		private void SaveScreen()
		{
			// One try covers every field, so a parse failure part way through leaves earlier
			// fields updated and later ones holding their old values.
			try
			{
				// ON-DELAY and RUN TIMER are done within the event methods

				// discharge, suction, and temperature units for this refrigerator system

				// high stage compressor

				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].diff = int.Parse(GlobalMethods.TrimUnits(textHSSPDiff.Text));
				// Each box keeps its "Hg" or "psi" suffix from LoadScreen, so TrimUnits must
				// remove it before int.Parse.
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].limit = int.Parse(GlobalMethods.TrimUnits(textHSSPLimit.Text));
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP].offset = int.Parse(GlobalMethods.TrimUnits(textHSSPOffset.Text));

				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].diff = int.Parse(GlobalMethods.TrimUnits(textHSDPDiff.Text));
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].limit = int.Parse(GlobalMethods.TrimUnits(textHSDPLimit.Text));
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP].offset = int.Parse(GlobalMethods.TrimUnits(textHSDPOffset.Text));

				// low stage compressor

				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].diff = int.Parse(GlobalMethods.TrimUnits(textLSSPDiff.Text));
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].limit = int.Parse(GlobalMethods.TrimUnits(textLSSPLimit.Text));
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP].offset = int.Parse(GlobalMethods.TrimUnits(textLSSPOffset.Text));

				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].diff = int.Parse(GlobalMethods.TrimUnits(textLSDPDiff.Text));
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].limit = int.Parse(GlobalMethods.TrimUnits(textLSDPLimit.Text));
				m_XdcrConfig[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP].offset = int.Parse(GlobalMethods.TrimUnits(textLSDPOffset.Text));

				// temperature limit
				m_RefrigTempLimits[m_iSystem].hsTemp = m_JalreRo.ParseData(0,
					JalreRo.FORMAT.PV,
					textHSTempLimit.Text);
				// ParseData result goes straight into the limits; what it does with malformed text
				// is up to JalreRo.
				m_RefrigTempLimits[m_iSystem].lsTemp = m_JalreRo.ParseData(0,
					JalreRo.FORMAT.PV,
					textLSTempLimit.Text);
			}
			catch
			{
				// Any exception in the block ends here; the user sees one generic message and the
				// method returns normally.
				MsgBox.Show("Saving Refrig Setup Error!");
			}
		}

		/// <summary>
		/// UpdateStatus() - update status of displayed refrigeration data
		/// </summary>
		private void UpdateStatus()
		{
			// Status enum plus one picks the localized text, so a status of 0 looks up
			// "CPSR_STATUS1".
			lblHighStageCompressor.Text = String.Format(Lang.GetString("HS_CPSR_STAT"),
				Lang.GetString(String.Format("CPSR_STATUS{0:D}",
					(byte)m_JalreRo.m_hsCpsrStatus[m_iSystem] + 1)));
			// Live reading with one decimal place, followed by the unit string JalreRo holds for
			// this transducer.
			lblHSSuctionPressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP],1)
				+ m_JalreRo.m_XdcrUnits[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP];
			lblHSDischargePressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP],1)
				+ m_JalreRo.m_XdcrUnits[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP];
			// Thermocouple slots 4 and 5 feed the high stage suction and discharge temperatures;
			// slots 6 and 7 feed the low stage.
			lblHSSuctionTemp.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.TA_TEMP,
				m_JalreRo.m_fTCData[m_iSystem][4], 0);
			lblHSDischargeTemp.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.TA_TEMP,
				m_JalreRo.m_fTCData[m_iSystem][5], 0);
			// Transducer status value is cast to a byte and turned into a localized key such as
			// "XDCR_STATUS0".
			lblHSSPStatus.Text = Lang.GetString(String.Format(
				"XDCR_STATUS{0:D}", (byte)m_JalreRo.m_XdcrStatus[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSSP]));
			lblHSDPStatus.Text = Lang.GetString(String.Format(
				"XDCR_STATUS{0:D}", (byte)m_JalreRo.m_XdcrStatus[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.HSDP]));
			lblHSSTStatus.Text = "OK";
			// Tests the HINEG bit of the system's temperature status byte: when set, shows the
			// XDCR_STATUS2 text, otherwise XDCR_STATUS0.
			lblHSDTStatus.Text = ((m_JalreRo.GetRefrigTempStat((byte)m_iSystem) & (byte)JalreRo.TEMPSTAT.HINEG) != 0)
				? Lang.GetString("XDCR_STATUS2")
				: Lang.GetString("XDCR_STATUS0");
			// Skipped while a run-time prompt is open so the 500 ms refresh does not overwrite the
			// value being typed.
			if (!m_bEditingRunTime)
			{
				textHSRunTime.Text = String.Format("{0:D}h",
					m_JalreRo.m_hiStageRunTime[m_iSystem]);
			}

			lblLowStageCompressor.Text = String.Format(Lang.GetString("LS_CPSR_STAT"),
				Lang.GetString(String.Format("CPSR_STATUS{0:D}",
					(byte)m_JalreRo.m_lsCpsrStatus[m_iSystem] + 1)));
			lblLSSuctionPressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP] ,1)
				+ m_JalreRo.m_XdcrUnits[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP];
			lblLSDischargePressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP],1)
				+ m_JalreRo.m_XdcrUnits[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP];
			lblLSSuctionTemp.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.TA_TEMP,
				m_JalreRo.m_fTCData[m_iSystem][6], 0);
			lblLSDischargeTemp.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.TA_TEMP,
				m_JalreRo.m_fTCData[m_iSystem][7], 0);
			lblLSSPStatus.Text = Lang.GetString(String.Format(
				"XDCR_STATUS{0:D}", (byte)m_JalreRo.m_XdcrStatus[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSSP]));
			lblLSDPStatus.Text = Lang.GetString(String.Format(
				"XDCR_STATUS{0:D}", (byte)m_JalreRo.m_XdcrStatus[m_iSystem][(byte)JalreRo.XDCR_NUMBERS.LSDP]));
			lblLSSTStatus.Text = Lang.GetString("OK");
			// Same test for the low stage, using the LOWNEG bit.
			lblLSDTStatus.Text = ((m_JalreRo.GetRefrigTempStat((byte)m_iSystem) & (byte)JalreRo.TEMPSTAT.LOWNEG)
				!= 0)
				? Lang.GetString("XDCR_STATUS2")
				: Lang.GetString("XDCR_STATUS0");
			if (!m_bEditingRunTime)
			{
				textLSRunTime.Text = String.Format("{0:D}h",
					m_JalreRo.m_loStageRunTime[m_iSystem]);
			}

			// Air temperature process value and throttle always come from channel 0.
			lblTempPV.Text = Lang.GetString("PROC_VAR") + ": " +
				m_JalreRo.FormatData(0, JalreRo.FORMAT.TEMP);
			lblTempTH.Text = Lang.GetString("THROTTLE") + ": " +
				m_JalreRo.FormatData(0, JalreRo.FORMAT.THROTTLE);
			if (m_JalreRo.m_RTParams.humEnabled)
			{
				if (m_JalreRo.m_iHumChan != 0)
				{
					// Humidity readings use the zero-based channel index, m_iHumChan minus one.
					lblHumidityPV.Text = Lang.GetString("PROC_VAR") + ": " +
						m_JalreRo.FormatData((byte)(m_JalreRo.m_iHumChan-1), JalreRo.FORMAT.TEMP);
					lblHumidityTH.Text = Lang.GetString("THROTTLE") + ": " +
						m_JalreRo.FormatData((byte)(m_JalreRo.m_iHumChan-1), JalreRo.FORMAT.THROTTLE);
				}
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// OnTimer_Status()
		/// </summary>
		private void OnTimer_Status(object sender, EventArgs e)
		{
			// Ticks while the page is hidden do no work.
			if (Visible)
			{
				UpdateStatus();
			}
		}

		/// <summary>
		/// OnTimer_OnDelay()
		/// </summary>
		private void OnTimer_OnDelay(object sender, EventArgs e)
		{
			// On-delay is stored as four times the seconds shown: a stored 120 shows as "30s", and
			// integer division shows 121 as "30s" too.
			if (!m_bEditingOnDelay)
			{
				textOnDelayCounter.Text = String.Format("{0:D}s",
					m_JalreRo.m_nRefrigOnDelay[m_iSystem] / 4);
			}

			if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
			{
				// The counter and its label only show during the high stage ON-DELAY state, and
				// only for FACTORY access or higher.
				lblOnDelay.Visible = (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY &&
					m_JalreRo.m_hsCpsrStatus[m_iSystem] == JalreRo.CPSRSTAT.ONDELAY);
				textOnDelayCounter.Visible = (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY &&
					m_JalreRo.m_hsCpsrStatus[m_iSystem] == JalreRo.CPSRSTAT.ONDELAY);
			}
			else
			{
				// On CDS5 the same visibility rule uses USAFACTORY.
				lblOnDelay.Visible = (m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.USAFACTORY &&
					m_JalreRo.m_hsCpsrStatus[m_iSystem] == JalreRo.CPSRSTAT.ONDELAY);
				textOnDelayCounter.Visible = (m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.USAFACTORY &&
					m_JalreRo.m_hsCpsrStatus[m_iSystem] == JalreRo.CPSRSTAT.ONDELAY);
			}
		}

		/// <summary>
		/// OnClick_System()
		/// </summary>
		private void OnClick_System(object sender, EventArgs e)
		{
			int nOldSystem = m_iSystem;
			int nNewSystem;

			// The first checked button in A-to-D order wins, and D is assumed when none of A to C
			// is checked.
			if (m_RadioButtons[0].Checked)
			{
				nNewSystem = 0;
			}
			else if (m_RadioButtons[1].Checked)
			{
				nNewSystem = 1;
			}
			else if (m_RadioButtons[2].Checked)
			{
				nNewSystem = 2;
			}
			else /* m_RadioButtons[3].Checked */
			{
				nNewSystem = 3;
			}

			// Clicking the system already shown does nothing, so its unsaved box text is not
			// parsed or reloaded.
			if (nNewSystem != nOldSystem)
			{
				// Must run before m_iSystem changes, because SaveScreen writes into the slice for
				// m_iSystem; swapping these lines would store one system's values under another.
				SaveScreen();
				m_iSystem = nNewSystem;
				LoadScreen();
			}
		}

		/// <summary>
		/// GotFocus_Limits()
		/// </summary>
		private void GotFocus_Limits(object sender, EventArgs e)
		{
			TextBox box;
			box = (TextBox)sender;
			// Read-only boxes, set by access level in UpdateCompressors, never open the numeric
			// prompt.
			if (box.ReadOnly)
			{
				return;
			}

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Focus moves to the parent panel before the prompt, so the box does not keep
				// focus after the prompt closes.
				box.Parent.Focus();
				if (Input.GetNumericInput ((Control)sender, m_JalreRo))
				{
					// Only marks the page as changed; the value stays in the box text until
					// SaveScreen parses it.
					ConfigChanged = true;
				}
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// GotFocus_RunTime()
		/// </summary>
		private void GotFocus_RunTime(object sender, EventArgs e)
		{
			TextBox box;
			box = (TextBox)sender;
			if (box.ReadOnly)
			{
				return;
			}

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				box.Parent.Focus();
				// Set before the prompt so UpdateStatus leaves both run-time boxes alone while the
				// user types.
				m_bEditingRunTime = true;
				if (Input.GetNumericInput((Control)sender, m_JalreRo))
				{
					// One handler serves both run-time boxes; the control name decides which
					// stage's counter is written.
					if (box.Name == "textHSRunTime")
					{
						try
						{
							// Written straight into JalreRo, not the local copy; the "h" suffix is
							// trimmed first, and the stage's minute counter is reset to 0.
							m_JalreRo.m_hiStageRunTime[m_iSystem] = uint.Parse(GlobalMethods.TrimUnits(((Control)sender).Text));
							m_JalreRo.m_hiStageRTMin[m_iSystem] = 0;
						}
						catch
						{
							MsgBox.Show("Saving Run Time Error!");
						}
					}
					else
					{
						try
						{
							m_JalreRo.m_loStageRunTime[m_iSystem] = uint.Parse(GlobalMethods.TrimUnits(((Control)sender).Text));
							m_JalreRo.m_loStageRTMin[m_iSystem] = 0;
						}
						catch
						{
							MsgBox.Show("Saving Run Time Error!");
						}
					}
				}
				// Cleared even when the prompt was cancelled, so the next timer tick shows the
				// live counter again.
				m_bEditingRunTime = false;
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// GotFocus_OnDelay()
		/// </summary>
		private void GotFocus_OnDelay(object sender, EventArgs e)
		{
			TextBox box;
			box = (TextBox)sender;
			if (box.ReadOnly)
			{
				return;
			}

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				box.Parent.Focus();
				// Keeps OnTimer_OnDelay from replacing the counter text while the prompt is open.
				m_bEditingOnDelay = true;
				// Prompt limits entry to 0 through 600 seconds.
				if (Input.GetNumericInput(0, 600, 0, (Control)sender, m_JalreRo))
				{
					try
					{
						// Entered seconds are multiplied by four before storing: 30 becomes 120,
						// and 600 becomes 2400.
						uint nResult = uint.Parse(GlobalMethods.TrimUnits(((Control)sender).Text));
						m_JalreRo.m_nRefrigOnDelay[m_iSystem] = nResult * 4;
					}
					catch
					{
						// Unlike the other handlers, a parse failure here raises a new exception
						// from the event handler instead of showing a message.
						throw new Exception("Error parsing an integer in GotFocus_OnDelay.");
					}
				}
				m_bEditingOnDelay = false;
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// OnClick_LSInfo() - handle pressing the Refrigerant Info
		/// button for the low stage
		/// </summary>
		private void OnClick_LSInfo(object sender, EventArgs e)
		{
			// Low stage refrigerant dialog is shown modally and disposed once it closes.
			LowStageRefrigInfoDlg dlg = new LowStageRefrigInfoDlg();
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// OnClick_HSInfo() - handle pressing the Refrigerant Info
		/// button for the high stage
		/// </summary>
		private void OnClick_HSInfo(object sender, EventArgs e)
		{
			// Same pattern for the high stage dialog.
			HighStageRefrigInfoDlg dlg = new HighStageRefrigInfoDlg();
			dlg.ShowDialog();
			dlg.Dispose();
		}
		#endregion

	}
}
