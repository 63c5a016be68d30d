/*
 * The deep-configuration (service) screen: constructor, the first part of InitializeComponent (it
 * creates every control, lays out the Options tab and calls Part2..Part6), the tab dispatcher, the
 * refrigeration tab's init/load pair, and what MainForm calls: LoadFromImage copies the settings of
 * the configuration into the tabs, SaveToImage writes the tabs back, OnLoad sets what may be edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public partial class DeepConfig : System.Windows.Forms.UserControl
	{
		// positions of the choices in the REFRIG_MODE list (RFG_HumCoolSelChange, RFCfg.mode)
		enum GarsaRexRefrigMode
		{
			STANDARD,
			THERMOTRIMMER,
			INDEPENDENT,
			CASCADE
		}

		// pages of the Digital In tab (m_nCMPage): two dry-contact pages, then two transducer pages
		enum CMPages
		{
			CM0_1CONFIG,
			CM2_3CONFIG,
			XDCR1_X2CONFIG,
			XDCR3_X4CONFIG
		}

		public DeepConfig(JalreRo.Config jalreRo, MainForm mainForm)
		{
			m_JalreRo = jalreRo;
			m_MainForm = mainForm;

			InitializeComponent();

			InitOPTTab();
			InitRFGTab();
			InitAITab();
			InitAOTab();
			InitDITab();
			InitDOTab();
			InitSETab();
			InitPLCTab();
			InitICTab();
		}

		private void InitializeComponent()
		{
			this.tabDeepConfig = new TabControl();
			this.tabOPT = new TabPage();
			this.tabRFG = new TabPage();
			this.tabAI = new TabPage();
			this.tabAO = new TabPage();
			this.tabDI = new TabPage();
			this.tabDO = new TabPage();
			this.tabSysEv = new TabPage();
			this.tabPLC = new TabPage();
			this.tabIC = new TabPage();
			this.opt_textSerialNum = new TextBox();
			this.opt_lblSerialNum = new Label();
			this.opt_textStopInputDelay = new TextBox();
			this.opt_textNumTA = new TextBox();
			this.opt_textNumCM = new TextBox();
			this.opt_lblStopInputDelay = new Label();
			this.opt_lblNumTA = new Label();
			this.opt_lblNumCM = new Label();
			this.opt_btnCMDefs = new Button();
			this.opt_btnDispDefs = new Button();
			this.opt_btnPrepareToShip = new Button();
			this.opt_lblModel = new Label();
			this.opt_checkProtectValve = new CheckBox();
			this.opt_textHighTempLimit = new TextBox();
			this.opt_lblHighTempLimit = new Label();
			this.opt_textSEMachTimeOut = new TextBox();
			this.opt_textSECoolThLimit = new TextBox();
			this.opt_lblSEMachTimeOut = new Label();
			this.opt_lblSECoolThLimit = new Label();
			this.opt_checkWaterLevel = new CheckBox();
			this.opt_checkPowerSave = new CheckBox();
			this.opt_checkLowHum = new CheckBox();
			this.opt_checkDRC = new CheckBox();
			this.opt_checkDisableTB = new CheckBox();
			this.opt_checkTAStop = new CheckBox();
			this.opt_checkSysMonStop = new CheckBox();
			this.opt_checkSysMon = new CheckBox();
			this.opt_checkTransducers = new CheckBox();
			this.opt_checkCascade = new CheckBox();
			this.opt_checkPurge = new CheckBox();
			this.opt_checkAltitude = new CheckBox();
			this.opt_checkHumidity = new CheckBox();
			this.opt_checkPTC = new CheckBox();
			this.rfg_btnHumCoolMode = new Button();
			this.rfg_btnAuxCoolCM = new Button();
			this.rfg_btnBoostCM = new Button();
			this.rfg_chkScrollCpsrs = new CheckBox();
			this.rfg_lblHumCoolMode = new Label();
			this.rfg_lblHSTripDelay = new Label();
			this.rfg_textHSTripDelay = new TextBox();
			this.rfg_lblBoostTemp = new Label();
			this.rfg_lblBoostThrottle = new Label();
			this.rfg_textBoostOffThrottle = new TextBox();
			this.rfg_textBoostOnThrottle = new TextBox();
			this.rfg_lblBoostOff = new Label();
			this.rfg_lblBoostOn = new Label();
			this.rfg_textBoostOffTemp = new TextBox();
			this.rfg_textBoostOnTemp = new TextBox();
			this.rfg_lblBoostSecondary = new Label();
			this.rfg_textBoostSecondary = new TextBox();
			this.rfg_lblBoostPrimary = new Label();
			this.rfg_lblBoostCM = new Label();
			this.rfg_textBoostPrimary = new TextBox();
			this.panel10 = new Panel();
			this.rfg_lblMechBoost = new Label();
			this.rfg_lblAuxCoolOutput = new Label();
			this.rfg_lblAuxCoolCM = new Label();
			this.rfg_textAuxCoolOutput = new TextBox();
			this.panel9 = new Panel();
			this.rfg_lblAuxCooling = new Label();
			this.rfg_lblPumpOff = new Label();
			this.rfg_lblPumpOn = new Label();
			this.rfg_textPumpOff = new TextBox();
			this.rfg_textPumpOn = new TextBox();
			this.panel8 = new Panel();
			this.rfg_lblPumpdown = new Label();
			this.rfg_lblSysD = new Label();
			this.rfg_lblSysC = new Label();
			this.rfg_lblSysB = new Label();
			this.rfg_lblSysA = new Label();
			this.rfg_textSysOnPointB = new TextBox();
			this.rfg_textLSMinTimeB = new TextBox();
			this.rfg_textHSMinTimeB = new TextBox();
			this.rfg_textLSSTSB = new TextBox();
			this.rfg_textHSSTSB = new TextBox();
			this.rfg_lblLSCpsrB = new Label();
			this.rfg_lblHSCpsrB = new Label();
			this.rfg_textLSOutputB = new TextBox();
			this.rfg_textHSOutputB = new TextBox();
			this.rfg_textSysOnPointC = new TextBox();
			this.rfg_textLSMinTimeC = new TextBox();
			this.rfg_textHSMinTimeC = new TextBox();
			this.rfg_textLSSTSC = new TextBox();
			this.rfg_textHSSTSC = new TextBox();
			this.rfg_lblLSCpsrC = new Label();
			this.rfg_lblHSCpsrC = new Label();
			this.rfg_textLSOutputC = new TextBox();
			this.rfg_textHSOutputC = new TextBox();
			this.rfg_textSysOnPointD = new TextBox();
			this.rfg_textLSMinTimeD = new TextBox();
			this.rfg_textHSMinTimeD = new TextBox();
			this.rfg_textLSSTSD = new TextBox();
			this.rfg_textHSSTSD = new TextBox();
			this.rfg_lblLSCpsrD = new Label();
			this.rfg_lblHSCpsrD = new Label();
			this.rfg_textLSOutputD = new TextBox();
			this.rfg_textHSOutputD = new TextBox();
			this.rfg_lblCpsrOutput = new Label();
			this.rfg_lblCpsrStartToStart = new Label();
			this.rfg_lblCpsrMinOnTime = new Label();
			this.rfg_lblSysOnPoint = new Label();
			this.rfg_textSysOnPointA = new TextBox();
			this.rfg_textLSMinTimeA = new TextBox();
			this.rfg_textHSMinTimeA = new TextBox();
			this.rfg_textLSSTSA = new TextBox();
			this.rfg_textHSSTSA = new TextBox();
			this.rfg_lblLSCpsrA = new Label();
			this.rfg_lblHSCpsrA = new Label();
			this.rfg_textLSOutputA = new TextBox();
			this.rfg_textHSOutputA = new TextBox();
			this.lblHRAIB = new Label();
			this.chkHRCM3 = new CheckBox();
			this.chkHRCM0 = new CheckBox();
			this.btnResolution2 = new Button();
			this.chkHRCM2 = new CheckBox();
			this.btnResolution1 = new Button();
			this.chkHRCM1 = new CheckBox();
			this.btnAvgFact2 = new Button();
			this.btnAvgFact1 = new Button();
			this.btnRefPV2 = new Button();
			this.btnRefPV1 = new Button();
			this.btnPTCStatus2 = new Button();
			this.btnPTCStatus1 = new Button();
			this.btnSrcInput2 = new Button();
			this.btnSrcInput1 = new Button();
			this.btnSrcCM2 = new Button();
			this.btnSrcCM1 = new Button();
			this.btnCtrlMode2 = new Button();
			this.btnCtrlMode1 = new Button();
			this.btnSigType2 = new Button();
			this.btnSigType1 = new Button();
			this.ai_btnType2 = new Button();
			this.ai_btnType1 = new Button();
			this.panel2 = new Panel();
			this.textCalSpan2 = new TextBox();
			this.textCalZero2 = new TextBox();
			this.textSignalHigh2 = new TextBox();
			this.textSignalLow2 = new TextBox();
			this.textPrgHigh2 = new TextBox();
			this.textPrgLow2 = new TextBox();
			this.textUnits2 = new TextBox();
			this.textCtrlBand2 = new TextBox();
			this.panel1 = new Panel();
			this.textCalSpan1 = new TextBox();
			this.textCalZero1 = new TextBox();
			this.textSignalHigh1 = new TextBox();
			this.textSignalLow1 = new TextBox();
			this.textPrgHigh1 = new TextBox();
			this.textPrgLow1 = new TextBox();
			this.textUnits1 = new TextBox();
			this.textCtrlBand1 = new TextBox();
			this.lblPV2 = new Label();
			this.lblCalSpan2 = new Label();
			this.lblCalZero2 = new Label();
			this.lblSignalType2 = new Label();
			this.lblSignalHigh2 = new Label();
			this.lblSignalLow2 = new Label();
			this.lblAvgFact2 = new Label();
			this.lblHighLimit2 = new Label();
			this.lblLowLimit2 = new Label();
			this.lblResolution2 = new Label();
			this.lblUnits2 = new Label();
			this.lblRefPV2 = new Label();
			this.lblPTCStatus2 = new Label();
			this.lblCtrlBand2 = new Label();
			this.lblSrcInput2 = new Label();
			this.lblSrcCM2 = new Label();
			this.lblCtrlMode2 = new Label();
			this.lblType2 = new Label();
			this.btnAIInfo2 = new Button();
			this.lblPV1 = new Label();
			this.lblCalSpan1 = new Label();
			this.lblCalZero1 = new Label();
			this.lblSignalType1 = new Label();
			this.lblSignalHigh1 = new Label();
			this.lblSignalLow1 = new Label();
			this.lblAvgFact1 = new Label();
			this.lblHighLimit1 = new Label();
			this.lblLowLimit1 = new Label();
			this.lblResolution1 = new Label();
			this.lblUnits1 = new Label();
			this.lblRefPV1 = new Label();
			this.lblPTCStatus1 = new Label();
			this.lblCtrlBand1 = new Label();
			this.lblSrcInput1 = new Label();
			this.lblSrcCM1 = new Label();
			this.lblCtrlMode1 = new Label();
			this.lblType1 = new Label();
			this.btnAIInfo1 = new Button();
			this.radioCh1516 = new RadioButton();
			this.radioCh1112 = new RadioButton();
			this.radioCh78 = new RadioButton();
			this.radioCh34 = new RadioButton();
			this.radioCh1314 = new RadioButton();
			this.radioCh910 = new RadioButton();
			this.radioCh56 = new RadioButton();
			this.radioCh12 = new RadioButton();
			this.radioMonCh = new RadioButton();
			this.radioCtrlCh = new RadioButton();
			this.btnCh8 = new Button();
			this.btnCh7 = new Button();
			this.btnCh6 = new Button();
			this.btnCh5 = new Button();
			this.btnCh4 = new Button();
			this.btnCh3 = new Button();
			this.btnCh2 = new Button();
			this.btnCh1 = new Button();
			this.btnSignalType2 = new Button();
			this.btnSignalType8 = new Button();
			this.btnSignalType7 = new Button();
			this.btnSignalType6 = new Button();
			this.btnSignalType5 = new Button();
			this.btnSignalType4 = new Button();
			this.btnSignalType3 = new Button();
			this.btnSignalType1 = new Button();
			this.btnVariable2 = new Button();
			this.btnVariable8 = new Button();
			this.btnVariable7 = new Button();
			this.btnVariable6 = new Button();
			this.btnVariable5 = new Button();
			this.btnVariable4 = new Button();
			this.btnVariable3 = new Button();
			this.btnVariable1 = new Button();
			this.label15 = new Label();
			this.btn_AOInfo8 = new Button();
			this.textHighLimit8 = new TextBox();
			this.textLowLimit8 = new TextBox();
			this.textAvgFactor8 = new TextBox();
			this.label16 = new Label();
			this.btn_AOInfo7 = new Button();
			this.textHighLimit7 = new TextBox();
			this.textLowLimit7 = new TextBox();
			this.textAvgFactor7 = new TextBox();
			this.label17 = new Label();
			this.btn_AOInfo6 = new Button();
			this.textHighLimit6 = new TextBox();
			this.textLowLimit6 = new TextBox();
			this.textAvgFactor6 = new TextBox();
			this.label14 = new Label();
			this.btn_AOInfo5 = new Button();
			this.textHighLimit5 = new TextBox();
			this.textLowLimit5 = new TextBox();
			this.textAvgFactor5 = new TextBox();
			this.label13 = new Label();
			this.btn_AOInfo4 = new Button();
			this.textHighLimit4 = new TextBox();
			this.textLowLimit4 = new TextBox();
			this.textAvgFactor4 = new TextBox();
			this.label12 = new Label();
			this.btn_AOInfo3 = new Button();
			this.textHighLimit3 = new TextBox();
			this.textLowLimit3 = new TextBox();
			this.textAvgFactor3 = new TextBox();
			this.label11 = new Label();
			this.btn_AOInfo2 = new Button();
			this.textHighLimit2 = new TextBox();
			this.textLowLimit2 = new TextBox();
			this.textAvgFactor2 = new TextBox();
			this.label4 = new Label();
			this.btn_AOInfo1 = new Button();
			this.label10 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.textHighLimit1 = new TextBox();
			this.textLowLimit1 = new TextBox();
			this.textAvgFactor1 = new TextBox();
			this.di_btnInfo8b = new Button();
			this.di_btnInfo7b = new Button();
			this.di_btnInfo6b = new Button();
			this.di_btnInfo5b = new Button();
			this.di_btnInfo4b = new Button();
			this.di_btnInfo3b = new Button();
			this.di_btnInfo2b = new Button();
			this.di_btnInfo1b = new Button();
			this.di_btnInfo8a = new Button();
			this.di_btnInfo7a = new Button();
			this.di_btnInfo6a = new Button();
			this.di_btnInfo5a = new Button();
			this.di_btnInfo4a = new Button();
			this.di_btnInfo3a = new Button();
			this.di_btnInfo2a = new Button();
			this.di_btnInfo1a = new Button();
			this.di_btnSource2Logic4 = new Button();
			this.di_btnSource2Logic8 = new Button();
			this.di_btnSource2Logic7 = new Button();
			this.di_btnSource2Logic6 = new Button();
			this.di_btnSource2Logic5 = new Button();
			this.di_btnSource2Logic3 = new Button();
			this.di_btnSource2Logic2 = new Button();
			this.di_btnSource2Logic1 = new Button();
			this.di_btnSource1Logic8 = new Button();
			this.di_btnSource1Logic7 = new Button();
			this.di_btnSource1Logic6 = new Button();
			this.di_btnSource1Logic5 = new Button();
			this.di_btnSource1Logic4 = new Button();
			this.di_btnSource1Logic3 = new Button();
			this.di_btnSource1Logic2 = new Button();
			this.di_btnSource1Logic1 = new Button();
			this.di_btnSource2Type8 = new Button();
			this.di_btnSource2Type7 = new Button();
			this.di_btnSource2Type6 = new Button();
			this.di_btnSource2Type5 = new Button();
			this.di_btnSource2Type4 = new Button();
			this.di_btnSource2Type3 = new Button();
			this.di_btnSource2Type2 = new Button();
			this.di_btnSource2Type1 = new Button();
			this.di_btnSource1Type8 = new Button();
			this.di_btnSource1Type7 = new Button();
			this.di_btnSource1Type6 = new Button();
			this.di_btnSource1Type5 = new Button();
			this.di_btnSource1Type4 = new Button();
			this.di_btnSource1Type3 = new Button();
			this.di_btnSource1Type2 = new Button();
			this.di_btnSource1Type1 = new Button();
			this.di_lblInput8b = new Label();
			this.di_lblInput8a = new Label();
			this.di_lblInput7b = new Label();
			this.di_lblInput7a = new Label();
			this.di_lblInput6b = new Label();
			this.di_lblInput5b = new Label();
			this.di_lblInput4b = new Label();
			this.di_lblInput3b = new Label();
			this.di_lblInput2b = new Label();
			this.di_lblInput1b = new Label();
			this.di_lblInput6a = new Label();
			this.di_lblInput5a = new Label();
			this.di_lblInput4a = new Label();
			this.di_lblInput3a = new Label();
			this.di_lblInput2a = new Label();
			this.di_lblInput1a = new Label();
			this.di_lblLogic2 = new Label();
			this.di_lblType2 = new Label();
			this.di_lblLogic1 = new Label();
			this.di_lblType1 = new Label();
			this.panel3 = new Panel();
			this.di_lblTitle2 = new Label();
			this.di_lblTitle1 = new Label();
			this.di_radioTrans23 = new RadioButton();
			this.di_radioTrans01 = new RadioButton();
			this.di_radioCM23 = new RadioButton();
			this.di_radioCM01 = new RadioButton();
			this.do_btnType8 = new Button();
			this.do_btnType7 = new Button();
			this.do_btnType6 = new Button();
			this.do_btnType5 = new Button();
			this.do_btnType4 = new Button();
			this.do_btnType3 = new Button();
			this.do_btnType2 = new Button();
			this.do_btnType1 = new Button();
			this.do_btnSense8 = new Button();
			this.do_btnSense7 = new Button();
			this.do_btnSense6 = new Button();
			this.do_btnSense5 = new Button();
			this.do_btnSense4 = new Button();
			this.do_btnSense3 = new Button();
			this.do_btnSense2 = new Button();
			this.do_btnSense1 = new Button();
			this.do_btnLogic8 = new Button();
			this.do_btnLogic7 = new Button();
			this.do_btnLogic6 = new Button();
			this.do_btnLogic5 = new Button();
			this.do_btnLogic4 = new Button();
			this.do_btnLogic3 = new Button();
			this.do_btnLogic2 = new Button();
			this.do_btnLogic1 = new Button();
			this.do_btnAlarm8 = new Button();
			this.do_btnAlarm2 = new Button();
			this.do_btnAlarm3 = new Button();
			this.do_btnAlarm4 = new Button();
			this.do_btnAlarm7 = new Button();
			this.do_btnAlarm6 = new Button();
			this.do_btnAlarm5 = new Button();
			this.do_btnAlarm1 = new Button();
			this.panel5 = new Panel();
			this.panel4 = new Panel();
			this.do_lblFrame = new Label();
			this.do_lblSpan = new Label();
			this.do_lblZero = new Label();
			this.do_lblTimeOut = new Label();
			this.do_lblOnPoint = new Label();
			this.do_btnInfo8 = new Button();
			this.do_textTimeOut8 = new TextBox();
			this.do_textOnPoint8 = new TextBox();
			this.do_textSpan8 = new TextBox();
			this.do_textZero8 = new TextBox();
			this.do_textFrame8 = new TextBox();
			this.do_textNum8 = new TextBox();
			this.do_lbl8 = new Label();
			this.do_btnInfo7 = new Button();
			this.do_textTimeOut7 = new TextBox();
			this.do_textOnPoint7 = new TextBox();
			this.do_textSpan7 = new TextBox();
			this.do_textZero7 = new TextBox();
			this.do_textFrame7 = new TextBox();
			this.do_textNum7 = new TextBox();
			this.do_lbl7 = new Label();
			this.do_btnInfo6 = new Button();
			this.do_textTimeOut6 = new TextBox();
			this.do_textOnPoint6 = new TextBox();
			this.do_textSpan6 = new TextBox();
			this.do_textZero6 = new TextBox();
			this.do_textFrame6 = new TextBox();
			this.do_textNum6 = new TextBox();
			this.do_lbl6 = new Label();
			this.do_btnInfo5 = new Button();
			this.do_textTimeOut5 = new TextBox();
			this.do_textOnPoint5 = new TextBox();
			this.do_textSpan5 = new TextBox();
			this.do_textZero5 = new TextBox();
			this.do_textFrame5 = new TextBox();
			this.do_textNum5 = new TextBox();
			this.do_lbl5 = new Label();
			this.do_btnInfo4 = new Button();
			this.do_textTimeOut4 = new TextBox();
			this.do_textOnPoint4 = new TextBox();
			this.do_textSpan4 = new TextBox();
			this.do_textZero4 = new TextBox();
			this.do_textFrame4 = new TextBox();
			this.do_textNum4 = new TextBox();
			this.do_lbl4 = new Label();
			this.do_btnInfo3 = new Button();
			this.do_textTimeOut3 = new TextBox();
			this.do_textOnPoint3 = new TextBox();
			this.do_textSpan3 = new TextBox();
			this.do_textZero3 = new TextBox();
			this.do_textFrame3 = new TextBox();
			this.do_textNum3 = new TextBox();
			this.do_lbl3 = new Label();
			this.do_btnInfo2 = new Button();
			this.do_textTimeOut2 = new TextBox();
			this.do_textOnPoint2 = new TextBox();
			this.do_textSpan2 = new TextBox();
			this.do_textZero2 = new TextBox();
			this.do_textFrame2 = new TextBox();
			this.do_textNum2 = new TextBox();
			this.do_lbl2 = new Label();
			this.do_lblAlarmType = new Label();
			this.do_lblNum = new Label();
			this.do_lblSense = new Label();
			this.do_btnInfo1 = new Button();
			this.do_textTimeOut1 = new TextBox();
			this.do_textOnPoint1 = new TextBox();
			this.do_textSpan1 = new TextBox();
			this.do_textZero1 = new TextBox();
			this.do_textFrame1 = new TextBox();
			this.do_textNum1 = new TextBox();
			this.do_lbl1 = new Label();
			this.do_lblLogic = new Label();
			this.do_lblType = new Label();
			this.do_radioCM3 = new RadioButton();
			this.do_radioCM2 = new RadioButton();
			this.do_radioCM1 = new RadioButton();
			this.do_radioCM0 = new RadioButton();
			this.do_radioOutputs3340 = new RadioButton();
			this.do_radioOutputs2532 = new RadioButton();
			this.do_radioOutputs1724 = new RadioButton();
			this.do_radioOutputs916 = new RadioButton();
			this.do_radioOutputs18 = new RadioButton();
			this.se_btnChannel14 = new Button();
			this.se_btnChannel13 = new Button();
			this.se_btnChannel12 = new Button();
			this.se_btnChannel11 = new Button();
			this.se_btnChannel10 = new Button();
			this.se_btnChannel9 = new Button();
			this.se_btnChannel8 = new Button();
			this.se_btnChannel7 = new Button();
			this.se_btnChannel6 = new Button();
			this.se_btnChannel5 = new Button();
			this.se_btnLogic14 = new Button();
			this.se_btnLogic13 = new Button();
			this.se_btnLogic12 = new Button();
			this.se_btnLogic11 = new Button();
			this.se_btnLogic10 = new Button();
			this.se_btnLogic9 = new Button();
			this.se_btnLogic8 = new Button();
			this.se_btnLogic7 = new Button();
			this.se_btnLogic6 = new Button();
			this.se_btnLogic5 = new Button();
			this.se_btnVariable14 = new Button();
			this.se_btnVariable13 = new Button();
			this.se_btnVariable12 = new Button();
			this.se_btnVariable10 = new Button();
			this.se_btnVariable11 = new Button();
			this.se_btnVariable9 = new Button();
			this.se_btnVariable8 = new Button();
			this.se_btnVariable7 = new Button();
			this.se_btnVariable6 = new Button();
			this.se_btnVariable5 = new Button();
			this.se_lblSE14 = new Label();
			this.se_textHigh14 = new TextBox();
			this.se_textLow14 = new TextBox();
			this.se_lblSE13 = new Label();
			this.se_textHigh13 = new TextBox();
			this.se_textLow13 = new TextBox();
			this.se_lblSE12 = new Label();
			this.se_textHigh12 = new TextBox();
			this.se_textLow12 = new TextBox();
			this.se_lblSE11 = new Label();
			this.se_textHigh11 = new TextBox();
			this.se_textLow11 = new TextBox();
			this.se_comboSE10 = new Label();
			this.se_textHigh10 = new TextBox();
			this.se_textLow10 = new TextBox();
			this.se_lblSE9 = new Label();
			this.se_textHigh9 = new TextBox();
			this.se_textLow9 = new TextBox();
			this.se_lblSE8 = new Label();
			this.se_textHigh8 = new TextBox();
			this.se_textLow8 = new TextBox();
			this.se_lblSE7 = new Label();
			this.se_textHigh7 = new TextBox();
			this.se_textLow7 = new TextBox();
			this.se_lblSE6 = new Label();
			this.se_textHigh6 = new TextBox();
			this.se_textLow6 = new TextBox();
			this.se_lblHigh = new Label();
			this.se_lblLow = new Label();
			this.se_lblLogic = new Label();
			this.se_lblVariable = new Label();
			this.se_lblChannel = new Label();
			this.se_lblSE5 = new Label();
			this.se_textHigh5 = new TextBox();
			this.se_textLow5 = new TextBox();
			this.btnBoolean8 = new Button();
			this.btnBoolean7 = new Button();
			this.btnBoolean6 = new Button();
			this.btnBoolean5 = new Button();
			this.btnBoolean4 = new Button();
			this.btnBoolean3 = new Button();
			this.btnBoolean2 = new Button();
			this.btnBoolean1 = new Button();
			this.btnSrc2Logic8 = new Button();
			this.btnSrc2Logic7 = new Button();
			this.btnSrc2Logic6 = new Button();
			this.btnSrc2Logic5 = new Button();
			this.btnSrc2Logic4 = new Button();
			this.btnSrc2Logic3 = new Button();
			this.btnSrc2Logic2 = new Button();
			this.btnSrc2Logic1 = new Button();
			this.btnSrc1Logic8 = new Button();
			this.btnSrc1Logic7 = new Button();
			this.btnSrc1Logic6 = new Button();
			this.btnSrc1Logic5 = new Button();
			this.btnSrc1Logic4 = new Button();
			this.btnSrc1Logic3 = new Button();
			this.btnSrc1Logic2 = new Button();
			this.btnSrc1Logic1 = new Button();
			this.btnSrc2Type8 = new Button();
			this.btnSrc2Type7 = new Button();
			this.btnSrc2Type6 = new Button();
			this.btnSrc2Type5 = new Button();
			this.btnSrc2Type4 = new Button();
			this.btnSrc2Type3 = new Button();
			this.btnSrc2Type2 = new Button();
			this.btnSrc2Type1 = new Button();
			this.btnSrc1Type8 = new Button();
			this.btnSrc1Type7 = new Button();
			this.btnSrc1Type6 = new Button();
			this.btnSrc1Type5 = new Button();
			this.btnSrc1Type4 = new Button();
			this.btnSrc1Type3 = new Button();
			this.btnSrc1Type2 = new Button();
			this.btnSrc1Type1 = new Button();
			this.label25 = new Label();
			this.label24 = new Label();
			this.label23 = new Label();
			this.label22 = new Label();
			this.label21 = new Label();
			this.label20 = new Label();
			this.label19 = new Label();
			this.label18 = new Label();
			this.textSrc2Num8 = new TextBox();
			this.textSrc2CM8 = new TextBox();
			this.textSrc2Num7 = new TextBox();
			this.textSrc2CM7 = new TextBox();
			this.textSrc2Num6 = new TextBox();
			this.textSrc2CM6 = new TextBox();
			this.textSrc2Num5 = new TextBox();
			this.textSrc2CM5 = new TextBox();
			this.textSrc2Num4 = new TextBox();
			this.textSrc2CM4 = new TextBox();
			this.textSrc2Num3 = new TextBox();
			this.textSrc2CM3 = new TextBox();
			this.textSrc2Num2 = new TextBox();
			this.textSrc2CM2 = new TextBox();
			this.textSrc2Num1 = new TextBox();
			this.textSrc2CM1 = new TextBox();
			this.lbl_Source2 = new Label();
			this.lbl_Source1 = new Label();
			this.lbl_Boolean = new Label();
			this.lbl_Logic2 = new Label();
			this.lbl_Logic1 = new Label();
			this.lbl_Num2 = new Label();
			this.lbl_Num1 = new Label();
			this.lbl_CM2 = new Label();
			this.lbl_CM1 = new Label();
			this.lbl_Type2 = new Label();
			this.lbl_Type1 = new Label();
			this.btn_Info8 = new Button();
			this.textSrc1Num8 = new TextBox();
			this.textSrc1CM8 = new TextBox();
			this.btn_Info7 = new Button();
			this.textSrc1Num7 = new TextBox();
			this.textSrc1CM7 = new TextBox();
			this.btn_Info6 = new Button();
			this.textSrc1Num6 = new TextBox();
			this.textSrc1CM6 = new TextBox();
			this.btn_Info5 = new Button();
			this.textSrc1Num5 = new TextBox();
			this.textSrc1CM5 = new TextBox();
			this.btn_Info4 = new Button();
			this.textSrc1Num4 = new TextBox();
			this.textSrc1CM4 = new TextBox();
			this.btn_Info3 = new Button();
			this.textSrc1Num3 = new TextBox();
			this.textSrc1CM3 = new TextBox();
			this.btn_Info2 = new Button();
			this.textSrc1Num2 = new TextBox();
			this.textSrc1CM2 = new TextBox();
			this.btn_Info1 = new Button();
			this.textSrc1Num1 = new TextBox();
			this.textSrc1CM1 = new TextBox();
			this.ic_divCtrlParams = new Panel();
			this.ic_lblCtrlParams = new Label();
			this.ic_textCoolThLimit8 = new TextBox();
			this.ic_textHeatThLimit8 = new TextBox();
			this.ic_textCoolIntTime8 = new TextBox();
			this.ic_textHeatIntTime8 = new TextBox();
			this.ic_lblCool8 = new Label();
			this.ic_textCoolPBand8 = new TextBox();
			this.ic_lblHeat8 = new Label();
			this.ic_textHeatPBand8 = new TextBox();
			this.ic_textCoolThLimit7 = new TextBox();
			this.ic_textHeatThLimit7 = new TextBox();
			this.ic_textCoolIntTime7 = new TextBox();
			this.ic_textHeatIntTime7 = new TextBox();
			this.ic_lblCool7 = new Label();
			this.ic_textCoolPBand7 = new TextBox();
			this.ic_lblHeat7 = new Label();
			this.ic_textHeatPBand7 = new TextBox();
			this.ic_textCoolThLimit6 = new TextBox();
			this.ic_textHeatThLimit6 = new TextBox();
			this.ic_textCoolIntTime6 = new TextBox();
			this.ic_textHeatIntTime6 = new TextBox();
			this.ic_lblCool6 = new Label();
			this.ic_textCoolPBand6 = new TextBox();
			this.ic_lblHeat6 = new Label();
			this.ic_textHeatPBand6 = new TextBox();
			this.ic_textCoolThLimit5 = new TextBox();
			this.ic_textHeatThLimit5 = new TextBox();
			this.ic_textCoolIntTime5 = new TextBox();
			this.ic_textHeatIntTime5 = new TextBox();
			this.ic_lblCool5 = new Label();
			this.ic_textCoolPBand5 = new TextBox();
			this.ic_lblHeat5 = new Label();
			this.ic_textHeatPBand5 = new TextBox();
			this.ic_lblThLimit = new Label();
			this.ic_lblIntTime = new Label();
			this.ic_lblPBand = new Label();
			this.ic_lblCh6 = new Label();
			this.ic_lblHigh6 = new Label();
			this.ic_textHigh6 = new TextBox();
			this.ic_lblLow6 = new Label();
			this.ic_textLow6 = new TextBox();
			this.ic_lblDV6 = new Label();
			this.ic_textDV6 = new TextBox();
			this.ic_lblPV6 = new Label();
			this.ic_textPV6 = new TextBox();
			this.ic_lblTH6 = new Label();
			this.ic_textTH6 = new TextBox();
			this.ic_lblSP6 = new Label();
			this.ic_textSP6 = new TextBox();
			this.ic_lblCh7 = new Label();
			this.ic_lblHigh7 = new Label();
			this.ic_textHigh7 = new TextBox();
			this.ic_lblLow7 = new Label();
			this.ic_textLow7 = new TextBox();
			this.ic_lblDV7 = new Label();
			this.ic_textDV7 = new TextBox();
			this.ic_lblPV7 = new Label();
			this.ic_textPV7 = new TextBox();
			this.ic_lblTH7 = new Label();
			this.ic_textTH7 = new TextBox();
			this.ic_lblSP7 = new Label();
			this.ic_textSP7 = new TextBox();
			this.ic_lblCh8 = new Label();
			this.ic_lblHigh8 = new Label();
			this.ic_textHigh8 = new TextBox();
			this.ic_lblLow8 = new Label();
			this.ic_textLow8 = new TextBox();
			this.ic_lblDV8 = new Label();
			this.ic_textDV8 = new TextBox();
			this.ic_lblPV8 = new Label();
			this.ic_textPV8 = new TextBox();
			this.ic_lblTH8 = new Label();
			this.ic_textTH8 = new TextBox();
			this.ic_lblSP8 = new Label();
			this.ic_textSP8 = new TextBox();
			this.ic_lblCh5 = new Label();
			this.ic_lblHigh5 = new Label();
			this.ic_textHigh5 = new TextBox();
			this.ic_lblLow5 = new Label();
			this.ic_textLow5 = new TextBox();
			this.ic_lblDV5 = new Label();
			this.ic_textDV5 = new TextBox();
			this.ic_lblPV5 = new Label();
			this.ic_textPV5 = new TextBox();
			this.ic_lblTH5 = new Label();
			this.ic_textTH5 = new TextBox();
			this.ic_lblSP5 = new Label();
			this.ic_textSP5 = new TextBox();
			this.label27 = new Label();
			this.label28 = new Label();
			this.label29 = new Label();
			this.label30 = new Label();
			this.label31 = new Label();
			this.label32 = new Label();
			this.button2 = new Button();
			this.textBox7 = new TextBox();
			this.textBox8 = new TextBox();
			this.comboBox5 = new ComboBox();
			this.textBox9 = new TextBox();
			this.textBox10 = new TextBox();
			this.textBox11 = new TextBox();
			this.comboBox6 = new ComboBox();
			this.textBox12 = new TextBox();
			this.label33 = new Label();
			this.label34 = new Label();
			this.label35 = new Label();
			this.comboBox7 = new ComboBox();
			this.comboBox8 = new ComboBox();
			this.lblModel = new Label();
			this.opt_btnCheckTBus = new Button();
			this.opt_btnCoolingMode = new Button();
			this.opt_checkFastBoot = new CheckBox();
			this.opt_checkGPIB = new CheckBox();
			this.opt_checkRS232 = new CheckBox();
			this.opt_checkRS485 = new CheckBox();
			this.opt_comboIOPort = new ComboBox();
			this.opt_comboTBusPort = new ComboBox();
			this.opt_textTouchDelay = new TextBox();
			this.UpdateTimer = new System.Windows.Forms.Timer();
			this.tabDeepConfig.SuspendLayout();
			this.tabOPT.SuspendLayout();
			this.tabRFG.SuspendLayout();
			this.tabAI.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabAO.SuspendLayout();
			this.tabDI.SuspendLayout();
			this.panel3.SuspendLayout();
			this.tabDO.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tabSysEv.SuspendLayout();
			this.tabPLC.SuspendLayout();
			this.tabIC.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabOPT
			// 
			this.tabOPT.Controls.Add(this.opt_textSerialNum);
			this.tabOPT.Controls.Add(this.opt_lblSerialNum);
			this.tabOPT.Controls.Add(this.opt_textStopInputDelay);
			this.tabOPT.Controls.Add(this.opt_textNumTA);
			this.tabOPT.Controls.Add(this.opt_textNumCM);
			this.tabOPT.Controls.Add(this.opt_lblStopInputDelay);
			this.tabOPT.Controls.Add(this.opt_lblNumTA);
			this.tabOPT.Controls.Add(this.opt_lblNumCM);
			this.tabOPT.Controls.Add(this.opt_btnCMDefs);
			this.tabOPT.Controls.Add(this.opt_btnDispDefs);
			this.tabOPT.Controls.Add(this.opt_btnPrepareToShip);
			this.tabOPT.Controls.Add(this.opt_lblModel);
			this.tabOPT.Controls.Add(this.opt_checkProtectValve);
			this.tabOPT.Controls.Add(this.opt_textHighTempLimit);
			this.tabOPT.Controls.Add(this.opt_lblHighTempLimit);
			this.tabOPT.Controls.Add(this.opt_textSEMachTimeOut);
			this.tabOPT.Controls.Add(this.opt_textSECoolThLimit);
			this.tabOPT.Controls.Add(this.opt_lblSEMachTimeOut);
			this.tabOPT.Controls.Add(this.opt_lblSECoolThLimit);
			this.tabOPT.Controls.Add(this.opt_checkWaterLevel);
			this.tabOPT.Controls.Add(this.opt_checkPowerSave);
			this.tabOPT.Controls.Add(this.opt_checkLowHum);
			this.tabOPT.Controls.Add(this.opt_checkDRC);
			this.tabOPT.Controls.Add(this.opt_checkDisableTB);
			this.tabOPT.Controls.Add(this.opt_checkTAStop);
			this.tabOPT.Controls.Add(this.opt_checkSysMonStop);
			this.tabOPT.Controls.Add(this.opt_checkSysMon);
			this.tabOPT.Controls.Add(this.opt_checkTransducers);
			this.tabOPT.Controls.Add(this.opt_checkCascade);
			this.tabOPT.Controls.Add(this.opt_checkPurge);
			this.tabOPT.Controls.Add(this.opt_checkAltitude);
			this.tabOPT.Controls.Add(this.opt_checkHumidity);
			this.tabOPT.Controls.Add(this.opt_checkPTC);
			this.tabOPT.Controls.Add(this.opt_btnCheckTBus);
			this.tabOPT.Controls.Add(this.opt_btnCoolingMode);
			this.tabOPT.Controls.Add(this.opt_checkFastBoot);
			this.tabOPT.Controls.Add(this.opt_checkGPIB);
			this.tabOPT.Controls.Add(this.opt_checkRS232);
			this.tabOPT.Controls.Add(this.opt_checkRS485);
			this.tabOPT.Controls.Add(this.opt_comboIOPort);
			this.tabOPT.Controls.Add(this.opt_comboTBusPort);
			this.tabOPT.Controls.Add(this.opt_textTouchDelay);
			this.tabOPT.Controls.Add(this.lblModel);
			this.tabOPT.Location = new System.Drawing.Point(4, 25);
			this.tabOPT.Name = "tabOPT";
			this.tabOPT.Size = new System.Drawing.Size(706, 347);
			this.tabOPT.Text = "Options";
			// 
			// lblModel
			// 
			this.lblModel.Location = new System.Drawing.Point(125, 15);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(190, 18);
			// 
			// opt_btnCoolingMode
			// 
			this.opt_btnCoolingMode.BackColor = Color.WhiteSmoke;
			this.opt_btnCoolingMode.Location = new System.Drawing.Point(330, 12);
			this.opt_btnCoolingMode.Name = "opt_btnCoolingMode";
			this.opt_btnCoolingMode.Size = new System.Drawing.Size(130, 24);
			this.opt_btnCoolingMode.TabIndex = 23;
			this.opt_btnCoolingMode.Click += new EventHandler(this.OPT_OnChangeCoolingMode);
			// 
			// opt_checkRS232
			// 
			this.opt_checkRS232.Location = new System.Drawing.Point(390, 49);
			this.opt_checkRS232.Name = "opt_checkRS232";
			this.opt_checkRS232.Size = new System.Drawing.Size(140, 20);
			this.opt_checkRS232.TabIndex = 11;
			this.opt_checkRS232.TabStop = false;
			this.opt_checkRS232.Text = "RS-232";
			this.opt_checkRS232.Click += new EventHandler(this.OPT_OnOptionChanged);
			// 
			// opt_checkRS485
			// 
			this.opt_checkRS485.Location = new System.Drawing.Point(390, 75);
			this.opt_checkRS485.Name = "opt_checkRS485";
			this.opt_checkRS485.Size = new System.Drawing.Size(140, 20);
			this.opt_checkRS485.TabIndex = 12;
			this.opt_checkRS485.TabStop = false;
			this.opt_checkRS485.Text = "RS-485";
			this.opt_checkRS485.Click += new EventHandler(this.OPT_OnOptionChanged);
			// 
			// opt_checkGPIB
			// 
			this.opt_checkGPIB.Location = new System.Drawing.Point(390, 101);
			this.opt_checkGPIB.Name = "opt_checkGPIB";
			this.opt_checkGPIB.Size = new System.Drawing.Size(140, 20);
			this.opt_checkGPIB.TabIndex = 13;
			this.opt_checkGPIB.TabStop = false;
			this.opt_checkGPIB.Text = "GPIB";
			this.opt_checkGPIB.Click += new EventHandler(this.OPT_OnOptionChanged);
			// 
			// opt_checkFastBoot
			// 
			this.opt_checkFastBoot.Location = new System.Drawing.Point(390, 127);
			this.opt_checkFastBoot.Name = "opt_checkFastBoot";
			this.opt_checkFastBoot.Size = new System.Drawing.Size(140, 20);
			this.opt_checkFastBoot.TabIndex = 17;
			this.opt_checkFastBoot.TabStop = false;
			this.opt_checkFastBoot.Text = "Fast Boot";
			this.opt_checkFastBoot.Click += new EventHandler(this.OPT_OnOptionChanged);
			// 
			// opt_comboTBusPort
			// 
			this.opt_comboTBusPort.Items.AddRange(new object[] { "COM1", "COM2", "COM3", "COM4", "COM5", "COM6", "COM7", "COM8", "COM9" });
			this.opt_comboTBusPort.Location = new System.Drawing.Point(390, 180);
			this.opt_comboTBusPort.Name = "opt_comboTBusPort";
			this.opt_comboTBusPort.Size = new System.Drawing.Size(80, 23);
			this.opt_comboTBusPort.TabIndex = 21;
			this.opt_comboTBusPort.SelectedIndexChanged += new EventHandler(this.OPT_OnChangeTBusPort);
			// 
			// opt_comboIOPort
			// 
			this.opt_comboIOPort.Items.AddRange(new object[] { "COM1", "COM2", "COM3", "COM4", "COM5", "COM6", "COM7", "COM8", "COM9" });
			this.opt_comboIOPort.Location = new System.Drawing.Point(390, 210);
			this.opt_comboIOPort.Name = "opt_comboIOPort";
			this.opt_comboIOPort.Size = new System.Drawing.Size(80, 23);
			this.opt_comboIOPort.TabIndex = 22;
			this.opt_comboIOPort.SelectedIndexChanged += new EventHandler(this.OPT_OnChangeIOPort);
			// 
			// opt_btnCheckTBus
			// 
			this.opt_btnCheckTBus.BackColor = Color.WhiteSmoke;
			this.opt_btnCheckTBus.Location = new System.Drawing.Point(537, 133);
			this.opt_btnCheckTBus.Name = "opt_btnCheckTBus";
			this.opt_btnCheckTBus.Size = new System.Drawing.Size(156, 24);
			this.opt_btnCheckTBus.TabIndex = 43;
			this.opt_btnCheckTBus.Text = "Check TBus...";
			this.opt_btnCheckTBus.Click += new EventHandler(this.opt_btnCheckTBus_Click);
			// 
			// opt_textTouchDelay
			// 
			this.opt_textTouchDelay.Location = new System.Drawing.Point(253, 272);
			this.opt_textTouchDelay.Name = "opt_textTouchDelay";
			this.opt_textTouchDelay.Size = new System.Drawing.Size(60, 23);
			this.opt_textTouchDelay.TabIndex = 42;
			this.opt_textTouchDelay.TabStop = false;
			this.opt_textTouchDelay.GotFocus += new EventHandler(this.OPT_OnTouchDelayGotFocus);
			// 
			// opt_textSerialNum
			// 
			this.opt_textSerialNum.Location = new System.Drawing.Point(253, 239);
			this.opt_textSerialNum.Name = "opt_textSerialNum";
			this.opt_textSerialNum.Size = new System.Drawing.Size(60, 23);
			this.opt_textSerialNum.TabIndex = 41;
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
			InitializeComponentPart6();
		}

		// Copies the configuration held by JalreRo into the tabs
		public void LoadFromImage()
		{
			LoadOPTConfig();
			LoadRFGConfig();
			LoadAIConfig();
			LoadAOConfig();
			LoadDIConfig();
			LoadDOConfig();
			LoadSEConfig();
			LoadPLCConfig();
			LoadICConfig();

			ConfigChanged = false;
		}

		// Writes every tab back into the configuration held by JalreRo
		public void SaveToImage()
		{
			SaveOPTConfig();
			SaveRFGConfig();
			SaveAIConfig();
			SaveAOConfig();
			SaveDIConfig();
			SaveDOConfig();
			SaveSEConfig();
			SavePLCConfig();
			SaveICConfig();

			ConfigChanged = false;
		}

		// Called each time the screen is shown: what may be edited follows the access level
		public void OnLoad()
		{
			if ( m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 )
			{
				bEnabled = ((byte)m_JalreRo.m_AccessLevel >= 9);
			}
			else
			{
				bEnabled = ((byte)m_JalreRo.m_CDS5AccessLevel >= 5);
			}

			OPT_UpdateControls();
			DO_OnLoad();
			DI_OnLoad();
			AI_OnLoad();
			AO_OnLoad();
			SE_OnLoad();
			IC_OnLoad();
			PLC_UpdateControls();
		}

		private void OnChangeTab(object sender, System.EventArgs e)
		{
			switch ( (ConfigTabs)tabDeepConfig.SelectedIndex )
			{
				case ConfigTabs.Options:
					OPT_OnTabSelect();
					break;
				case ConfigTabs.Refrig:
					RFG_OnTabSelect();
					break;
				case ConfigTabs.AnIn:
					AI_OnTabSelect();
					break;
				case ConfigTabs.AnOut:
					AO_OnTabSelect();
					break;
				case ConfigTabs.DigIn:
					DI_OnTabSelect();
					break;
				case ConfigTabs.DigOut:
					DO_OnTabSelect();
					break;
				case ConfigTabs.SysEv:
					SE_OnTabSelect();
					break;
				case ConfigTabs.PLC:
					PLC_OnTabSelect();
					break;
				case ConfigTabs.IntCh:
					IC_OnTabSelect();
					break;
			}
		}

		private void OnUpdateTimer(object sender, System.EventArgs e)
		{
			if ( tabDeepConfig.SelectedIndex == (int)ConfigTabs.IntCh )
			{
				IC_OnUpdateTimer();
			}
		}

		#region RFG Tab

		private void InitRFGTab()
		{
			rfg_bLoading = false;

			rfg_HSOutput.Add( rfg_textHSOutputA );
			rfg_HSOutput.Add( rfg_textHSOutputB );
			rfg_HSOutput.Add( rfg_textHSOutputC );
			rfg_HSOutput.Add( rfg_textHSOutputD );

			rfg_LSOutput.Add( rfg_textLSOutputA );
			rfg_LSOutput.Add( rfg_textLSOutputB );
			rfg_LSOutput.Add( rfg_textLSOutputC );
			rfg_LSOutput.Add( rfg_textLSOutputD );

			rfg_SysOnPoint.Add( rfg_textSysOnPointA );
			rfg_SysOnPoint.Add( rfg_textSysOnPointB );
			rfg_SysOnPoint.Add( rfg_textSysOnPointC );
			rfg_SysOnPoint.Add( rfg_textSysOnPointD );

			rfg_HSStartToStart.Add( rfg_textHSSTSA );
			rfg_HSStartToStart.Add( rfg_textHSSTSB );
			rfg_HSStartToStart.Add( rfg_textHSSTSC );
			rfg_HSStartToStart.Add( rfg_textHSSTSD );

			rfg_LSStartToStart.Add( rfg_textLSSTSA );
			rfg_LSStartToStart.Add( rfg_textLSSTSB );
			rfg_LSStartToStart.Add( rfg_textLSSTSC );
			rfg_LSStartToStart.Add( rfg_textLSSTSD );

			rfg_HSMinOnTime.Add( rfg_textHSMinTimeA );
			rfg_HSMinOnTime.Add( rfg_textHSMinTimeB );
			rfg_HSMinOnTime.Add( rfg_textHSMinTimeC );
			rfg_HSMinOnTime.Add( rfg_textHSMinTimeD );

			rfg_LSMinOnTime.Add( rfg_textLSMinTimeA );
			rfg_LSMinOnTime.Add( rfg_textLSMinTimeB );
			rfg_LSMinOnTime.Add( rfg_textLSMinTimeC );
			rfg_LSMinOnTime.Add( rfg_textLSMinTimeD );
		}

		// Fill the RFG tab from the configuration (the reverse of SaveRFGConfig)
		private void LoadRFGConfig()
		{
			rfg_bLoading = true;

			for ( int each = 0; each < 4; ++each )
			{
				rfg_HSOutput[each].Text = m_JalreRo.m_RFConfig.hscpsr[each].ToString();
				rfg_LSOutput[each].Text = m_JalreRo.m_RFConfig.lscpsr[each].ToString();
				rfg_SysOnPoint[each].Text = m_JalreRo.m_RFConfig.onpoint[each].ToString();
				rfg_HSStartToStart[each].Text = m_JalreRo.m_RFConfig.HSStartToStartCfg[each].ToString();
				rfg_LSStartToStart[each].Text = m_JalreRo.m_RFConfig.LSStartToStartCfg[each].ToString();
				rfg_HSMinOnTime[each].Text = m_JalreRo.m_RFConfig.HSCpsrTimeoutCfg[each].ToString();
				rfg_LSMinOnTime[each].Text = m_JalreRo.m_RFConfig.LSCpsrTimeoutCfg[each].ToString();
			}

			cmAuxIndex = (m_JalreRo.m_RFConfig.auxcoolCM <= (int)JalreRo.GarsaRexCM.CM3) ? m_JalreRo.m_RFConfig.auxcoolCM : (int)JalreRo.GarsaRexCM.CM0;
			rfg_btnAuxCoolCM.Text = Lang.GetString( "radioCM" + cmAuxIndex.ToString() );
			rfg_textAuxCoolOutput.Text = m_JalreRo.m_RFConfig.auxcoolOut.ToString();

			cmRefrigIndex = m_JalreRo.m_RFConfig.mode;
			switch ( cmRefrigIndex )
			{
				case ( (int)GarsaRexRefrigMode.THERMOTRIMMER ):
					rfg_btnHumCoolMode.Text = Lang.GetString( "THERMOTRIMMER" );
					break;
				case ( (int)GarsaRexRefrigMode.INDEPENDENT ):
					rfg_btnHumCoolMode.Text = Lang.GetString( "INDEPENDENT" );
					break;
				case ( (int)GarsaRexRefrigMode.CASCADE ):
					rfg_btnHumCoolMode.Text = Lang.GetString( "IDS_CASCADE" );
					break;
				default:
					cmRefrigIndex = (int)GarsaRexRefrigMode.STANDARD;
					rfg_btnHumCoolMode.Text = Lang.GetString( "STANDARD" );
					break;
			}

			rfg_chkScrollCpsrs.Checked = m_JalreRo.m_RFConfig.bScroll;
			rfg_textHSTripDelay.Text = m_JalreRo.m_HSTripDelay.ToString();

			cmBoostIndex = (m_JalreRo.m_ThermotrimmerConfig.cm <= (int)JalreRo.GarsaRexCM.CM3) ? m_JalreRo.m_ThermotrimmerConfig.cm : (int)JalreRo.GarsaRexCM.CM0;
			rfg_btnBoostCM.Text = Lang.GetString( "radioCM" + cmBoostIndex.ToString() );
			rfg_textBoostPrimary.Text = m_JalreRo.m_ThermotrimmerConfig.output.ToString();
			rfg_textBoostSecondary.Text = m_JalreRo.m_ThermotrimmerConfig.output2.ToString();
			rfg_textBoostOnTemp.Text = m_JalreRo.m_ThermotrimmerConfig.onTemp.ToString();
			rfg_textBoostOffTemp.Text = m_JalreRo.m_ThermotrimmerConfig.offTemp.ToString();
			rfg_textBoostOnThrottle.Text = m_JalreRo.m_ThermotrimmerConfig.onThrottle.ToString();
			rfg_textBoostOffThrottle.Text = m_JalreRo.m_ThermotrimmerConfig.offThrottle.ToString();
			rfg_textPumpOn.Text = m_JalreRo.m_RFConfig.PumpdownOnPoint.ToString();
			rfg_textPumpOff.Text = m_JalreRo.m_RFConfig.PumpdownOffPoint.ToString();

			rfg_bLoading = false;
		}

		#endregion
	}
}
