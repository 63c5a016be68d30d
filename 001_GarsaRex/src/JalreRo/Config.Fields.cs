using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using GarsaRex;
using GarsaRex.ComputerIO;
using GarsaRex.Programming;

namespace JalreRo
{
	public partial class Config
	{
		#region Data folders
		// Program data lives in folders under one root: the device's storage card on Windows CE,
		// the program's own folder elsewhere. Roots end with a separator (callers add file names).
		public string m_strRootDir;
		public string m_strDataRoot;
		public string m_strUserRoot;
		public string m_strFactoryRoot;

		public string DataPath { get { return m_strDataRoot; } }
		public string UserPath { get { return m_strUserRoot; } }
		public string FactoryPath { get { return m_strFactoryRoot; } }
		public string LogPath { get { return m_strRootDir + "Log Files" + Path.DirectorySeparatorChar; } }
		public string HelpPath { get { return m_strRootDir + "Help"; } }
		public string WebPath { get { return m_strRootDir + "Web"; } }
		public string ApplicationPath { get { return Path.GetDirectoryName(typeof(Config).Assembly.Location) + Path.DirectorySeparatorChar; } }

		public string m_strConfigFile;
		public string m_strConfigFile2;
		public string m_strRTDFile;
		public string m_strRTDFile2;
		public string m_strMappedDriveFile;
		#endregion

		private object ConfigFileLock = new object();
		private object RunTimeDataFileLock = new object();

		// control parameter groups per channel: m_CtrlParamSetup[channel * MAX_PARAM_GROUPS + group]
		public const int MAX_PARAM_GROUPS = 4;

		#region Saved configuration (Config.dat)
		public RFCfg m_RFConfig = new RFCfg();
		public AuxCoolParams m_AuxCoolParams;
		public PwrFailCfg m_PwrFail;
		public DRCConfig m_DRC = new DRCConfig();
		public AOutCalData m_AOutCalData = new AOutCalData();
		public HumRange m_HumRange;
		public ThermotrimmerCfg m_ThermotrimmerConfig;
		public NetCfg m_NetworkCfg;
		public uint m_nSerialNum;
		public short m_AtmPress;
		public int m_nProgramDeviations;
		public char m_chTempChar = 'C';
		public ACCESSLEVEL m_AccessLevel;
		public CDS5ACCESSLEVEL m_CDS5AccessLevel;
		public uint m_nLightAutoOff;
		public bool m_bNeedStopConfirmation;
		public bool m_bUseMultipleParamGroups;
		public byte m_CpsrDemandConfig;
		public uint m_HSTripDelay;
		public byte m_CircDemandConfig;
		public CtrlParams[] m_CtrlParamSetup = new CtrlParams[24];
		public AlarmLimits[] m_ProcessAlarms = new AlarmLimits[36];
		public RefrigTempLimits[] m_RefrigTempLimits = new RefrigTempLimits[4];
		public PVCalTable[] m_PVCalTable = new PVCalTable[12];
		public CtrlParams[] m_SavedCtlParams = new CtrlParams[4];
		public int[] m_SavedOutputs = new int[24];
		public CIO_CMD_COMPAT[] m_nCmdCompat = new CIO_CMD_COMPAT[3];
		public string[] m_Passwords = new string[6];
		public string[] m_strProgramSlots = new string[10];
		public string[] m_strTestSlots = new string[25];
		public AuxConfig[] m_AuxConfig = new AuxConfig[16];
		public PLCConfig[] m_PLCConfig = new PLCConfig[8];
		public CfgData[] m_AIConfig = new CfgData[48];
		public AOutCfg[] m_AOutConfig = new AOutCfg[8];
		public SolenoidInfo[] m_SolInfo = new SolenoidInfo[12];
		public SysEventCfg[] m_SysEvents = new SysEventCfg[16];
		public ServiceMessage[] m_ServiceMessage = new ServiceMessage[8];
		public DICfg[][] m_DIConfig = Jagged<DICfg>(4, 6);
		public XdcrCfg[][] m_XdcrConfig = Jagged<XdcrCfg>(4, 8);
		public DICfg[][] m_TransDIConfig = Jagged<DICfg>(4, 8);
		public byte[] m_DITransLogic = new byte[4];
		public DateTime m_LastInputCalDate;
		public DateTime m_LastOutputCalDate;
		public DateTime m_ShipDate;
		public uint m_BacklightTimeout;
		public string m_strNetDescription = "";
		public bool m_bWebServerDisabled;
		public bool m_bCMCompIODisabled;
		public bool m_bTCPCompIODisabled;
		public GarsaRex.Globalization.LANG m_Language;
		public bool m_bFastBoot;
		public bool m_bRefrigPrevDisabled;
		public bool m_bNeedRefrigStop;
		public bool[] m_bEnableExternalADConverter = new bool[4];
		public bool m_bASTAutoPurge;
		public float m_fASTAccelSens;

		// VNC server settings
		public bool m_bVNCRunningOnTimer;
		public DateTime m_VNCTimeout;
		public DateTime m_VNCActivationTime;
		public DateTime m_VNCLastClientCon;
		public DateTime m_VNCLastClientDiscon;
		public bool m_bHasAnyoneConnected;
		public bool m_bHasAnyoneDisconnected;
		public bool m_bSuppressWarning;
		public bool m_bVNC_ON;
		public int m_VNCTimeSelected;
		public uint m_iVNCAcceptCutText;
		public uint m_iVNCAcceptKeyEvents;
		public uint m_iVNCAcceptPointerEvents;
		public uint m_iVNCAlwaysShared;
		public uint m_iVNCDisableLocalInputs;
		public string m_sVNCDisconnectAction = "";
		public uint m_iVNCDisconnectClients;
		public string m_sVNCHosts = "";
		public uint m_iVNCHTTPPortNumber;
		public uint m_iVNCIdleTimeout;
		public uint m_iVNCLocalHost;
		public uint m_iVNCNeverShared;
		public byte[] m_iVNCPassword = new byte[8];
		public uint m_iVNCPollConsoleWindow;
		public uint m_iVNCPortNumber;
		public uint m_iVNCQueryConnect;
		public uint m_iVNCQueryOnlyIfLoggedOn;
		public uint m_iVNCRemovePattern;
		public uint m_iVNCRemoveWallpaper;
		public string m_sVNCReverseSecurityTypes = "";
		public string m_sVNCSecurityTypes = "";
		public uint m_iVNCSendCutText;
		public uint m_iVNCUpdateMethod;
		public int m_nVNCProcessId = -1;
		public uint m_iVNCDisableEffects;
		public uint m_iVNCUseCaptureBit;
		public uint m_iVNCUseHooks;
		public int m_iNumOfVNCClients;
		public bool m_bVNCHasClients;
		public List<string> m_sVNCRemoteAddrs = new List<string>();
		public bool CountdownComplete;
		#endregion

		#region Saved run time data (RunTimeData.dat)
		public RUNMODE m_Mode;
		public int m_iMMTimeSpan;
		public UNIVERSAL_PORT_MODULES m_AttachedModule;
		public bool m_bSingleStep;
		public bool m_bSingleStepHolding;
		public bool m_bUsingPrgParams;
		public uint m_CurrentConfig;
		public uint m_ProgramTime;
		public uint m_ProgramTimeLeft;
		public string m_strActiveProgName = "";
		public string m_strRunningProgName = "";
		public string m_strShortProgName = "";
		public RunTimeParameters m_RTParams = new RunTimeParameters();
		public StopInfo m_StopCode;
		public ManModeOptions m_ManModeOptions = new ManModeOptions();
		public PGMOptions m_PgmOptions;
		public Interval m_CurInterval = new Interval();
		public PowerFailInfo m_PowerFail;
		public DelayedStart m_DelayedStart;
		public ManModeParams[] m_ManModeParams = new ManModeParams[4];
		public bool[] m_bActChannels = new bool[12];
		public uint[] m_hiStageRunTime = new uint[4];
		public uint[] m_loStageRunTime = new uint[4];
		public uint[] m_ChRunTimer = new uint[4];
		public int[] m_SrvMsgTimeLeft = new int[8];
		public uint[] m_ServiceRTMin = new uint[8];
		public float[] m_fMonitorChanData = new float[24];
		public CtrlParams[] m_PrgCtrlParams = new CtrlParams[16];
		public bool[] m_bProgActChans = new bool[4];
		public int[] m_nIOWatchDogTimeLeft = new int[3];
		public ActFilter m_ActivityLogSettings = new ActFilter();
		public bool m_bDCM;
		#endregion

		#region Run state
		public RUNMODE m_LastRunMode;
		public RUNMODE ModeButtonStatus;
		public DateTime m_ModeTime;
		public bool m_bEditFromHold;
		public bool[] m_bProgSelect = new bool[16];
		public int m_PauseInstance;
		public bool m_bRemoteSetpoint;
		public byte m_bInRemote;
		public bool m_bUserChangingOpMode;
		public uint m_nStopFlag;
		public bool m_bAppRunning = true;
		public bool m_bRecentlyUpdated;
		public bool m_bRefreshControlParams;
		public IMAGE_REVISION m_ImageRevision;
		public Config.TOUCH_CAL_MESSAGE_STATUS m_iTouchCalMessageStat;
		public ACCESSLEVEL m_BlankScreenAccess;
		public int m_BacklightTimer;
		public uint m_nLightOffTimer;
		public bool m_bFinishedTickLoop;
		public int m_nCMReadCount;
		public bool[] m_bNewData = new bool[4];
		public bool[] m_bCMUninit = new bool[4];
		public ManualResetEvent m_KillIntvTimeCheckThread = new ManualResetEvent(false);
		public GarsaRex.Progress.IShipPrepProgressCallback m_ShipPrepProgress;

		// channels used for special functions (1 based, 0 = none)
		public byte m_iHumChan;
		public byte m_iPTCChan;
		public byte m_iAltChan;
		public byte m_iVibChan;
		public int m_iConvertCounter;

		// process data
		public float[][] m_fTCData = Jagged<float>(4, 8);
		public float[][] m_fTCDiagData = Jagged<float>(4, 8);
		public float[][] m_fAnalogInData = Jagged<float>(4, 4);
		public float[][] m_fAnalogDiagData = Jagged<float>(4, 4);
		public ushort[][] m_nTipData0 = Jagged<ushort>(4, 8);
		public ushort[][] m_nTipData1 = Jagged<ushort>(4, 8);
		public byte[][] m_nInputStatus = Jagged<byte>(4, 3);
		public int[] m_DigOutputStatus = new int[4];
		public byte[][] m_DigOutputStatusEx = Jagged<byte>(4, 5);
		public ushort[] m_nAnalogOutThrottle1 = new ushort[4];
		public ushort[] m_nAnalogOutThrottle2 = new ushort[4];
		public float[] m_HumRatPV = new float[12];
		public float[] m_fHumDewPoint = new float[12];
		public float[] m_fHumVaporPress = new float[12];
		public float[] m_fHumSatPress = new float[12];
		public float[] m_fHumRatTolerance = new float[12];
		private double dewPoint;
		public CalData m_CalData = new CalData();
		public byte m_CalAOutNum;

		// control
		public CtrlData[] m_ControlData = new CtrlData[12];
		public float m_fChannelOneThrottle;
		public float m_HumidityProbeThrottle;
		public uint[][] m_HistogramData = Jagged<uint>(4, 21);
		public byte[] m_AlarmStatus = new byte[12];
		public byte m_ProcAlarmStat;
		public uint m_MonAlarmStat;
		public long m_MonitorWarning;
		public long m_MonitorWarning2;
		public int m_PDAAlarmBits;
		public bool[] m_bCheckForOpenInput = new bool[12];
		public bool[] m_bCheckForTAAlarm = new bool[4];
		public bool[] m_bCheckSolenoidLimits = new bool[12];
		public byte[] m_SystemEnable = new byte[2];
		public byte[] m_SystemEvent = new byte[2];
		public float[] m_sePeriodCounter = new float[16];
		public bool[] m_PLCEventStatus = new bool[8];
		public bool[] m_bLiveAuxActive = new bool[8];
		public bool m_RSAFlag;
		public int m_nRSAOffDelay;
		public bool m_bSEAuxCoolFlag;
		public bool m_bAdvanceXATSS;
		public bool m_bInHighTempCondition;
		public uint m_MachTimeOut;
		public uint m_RetroMTO;
		public int m_StaggerTime;
		public byte m_nSChamberRefrigStagger;

		// refrigeration
		public byte[] m_RefrigMode = new byte[4];
		public byte[] m_RefrigTempStatus = new byte[4];
		public byte m_ScrollCheck;
		public CPSRSTAT[] m_hsCpsrStatus = new CPSRSTAT[4];
		public CPSRSTAT[] m_lsCpsrStatus = new CPSRSTAT[4];
		public CPSRSTAT[] m_LastHSCpsrStat = new CPSRSTAT[4];
		public CPSRSTAT[] m_LastLSCpsrStat = new CPSRSTAT[4];
		public byte[] m_hsLiquidStatus = new byte[4];
		public uint[] m_hsCpsrOnDelay = new uint[4];
		public uint[] m_nRefrigOnDelay = new uint[4];
		public int[] m_HSStartToStartTimer = new int[4];
		public int[] m_LSStartToStartTimer = new int[4];
		public int[] m_HSCpsrTimeout = new int[4];
		public int[] m_LSCpsrTimeout = new int[4];
		public bool[][] m_CpsrFeedback = Jagged<bool>(4, 2);
		public bool[] m_CoolSwitchFeedback = new bool[4];
		public bool[] m_CirculatorFeedback = new bool[4];
		public bool[] m_CircDemand = new bool[4];
		public int[] m_CircMsgDelayTimer = new int[4];
		public int[] m_CircOnDelayTimer = new int[4];
		public int[] m_CircInputDelay = new int[4];
		public bool[] m_hsCpsrDemand = new bool[4];
		public bool[] m_lsCpsrDemand = new bool[4];
		public byte[] m_hsMonFdbk = new byte[4];
		public byte[] m_lsMonFdbk = new byte[4];
		public int[] m_hsOnDelay = new int[4];
		public byte[] m_BumpCpsr = new byte[4];
		public uint[] m_BumpTimer = new uint[4];
		public bool[] m_bHSCpsrOn = new bool[4];
		public bool[] m_bLSCpsrOn = new bool[4];
		public uint[] m_RTMin = new uint[4];
		public uint[] m_hiStageRTMin = new uint[4];
		public uint[] m_loStageRTMin = new uint[4];
		public byte[][] m_XdcrStatus = Jagged<byte>(4, 8);
		public int[][] m_XdcrTimer = Jagged<int>(4, 4);
		public float[][] m_fXdcrValue = Jagged<float>(4, 8);
		public float[][] m_fXdcrOffDiff = Jagged<float>(4, 2);
		public string[][] m_XdcrUnits = Jagged<string>(4, 8);
		public bool m_bReadXdcrs;
		public bool m_bSysMonTrip;
		public byte m_SysMonStatus;
		public uint m_nTripCount;
		public int m_nTripTimer;
		public HistoryEntry[] m_TripHistory = new HistoryEntry[50];
		public uint m_nTripHistoryIndex;
		public byte[][] m_TripDelayTimer = Jagged<byte>(4, 20);
		public byte[][] m_TripDelayTime = Jagged<byte>(4, 20);

		// water and inputs
		public bool m_WaterOK = true;
		public int m_LowWaterDelay;
		public uint m_GenLowWaterTimer;
		public int m_LowResTimer;
		public bool m_LowHumInput;
		public int m_PulseCountTimer;
		public int[] m_i24HrSrvTimer = new int[8];

		// errors and messages
		public SYSTEM_ERRORS[] m_Error = new SYSTEM_ERRORS[16];
		public byte[] m_ErrorCM = new byte[16];
		public int m_ErrorIdx;
		public SYSTEM_ERRORS m_LastError;
		public HistoryEntry[] m_ChamberErrorHist = new HistoryEntry[100];
		public uint m_ErrorHistIdx;
		public SystemMessage[] m_SystemMessage = new SystemMessage[256];
		public int m_CMMsgDelay;
		public int m_TAMsgDelay;

		// thermal alarm modules
		public TACfg[] m_TAConfig = new TACfg[4];
		public EACfg[] m_EAConfig = new EACfg[4];
		public int[] m_nTATemp = new int[4];
		public int[] m_nTAMaxExcursion = new int[4];
		public uint[] m_nTAAvgAD = new uint[4];
		public short[] m_nAAAvgAD = new short[4];
		public uint[] m_TAChecksum = new uint[4];
		public float[] m_fAAVal = new float[4];
		public float[] m_fAAMaxEx = new float[4];
		public byte[] m_chTAState = new byte[4];
		public byte[] m_chAAState = new byte[4];
		public TAFLAGS[] m_chTAFlags = new TAFLAGS[4];
		public TAFLAGS[] m_chAAFlags = new TAFLAGS[4];
		public byte m_TACalNum;
		public bool m_TACalZeroSpan;
		public byte m_AAAction;
		public float m_fTACalValue;
		public bool m_bIgnoreTA;
		public bool m_bIgnoreAA;

		// computer I/O
		public string[] m_strCIOInputBuffer = new string[4];
		public string[] m_strCIOOutputBuffer = new string[4];
		private object[] InputBufferLock = { new object(), new object(), new object(), new object() };
		private object[] OutputBufferLock = { new object(), new object(), new object(), new object() };
		private object CIOErrorLogLock = new object();
		private List<CIOErrorLogEntry> m_CIOErrorLog = new List<CIOErrorLogEntry>();
		private bool m_NewCIOErrors;
		private int ticker;

		// mapped network drives
		public MappedDrives[] m_userMappedDrives = new MappedDrives[26];
		public int m_nNumOfMappedDrives;
		#endregion

		public GarsaRex.Globalization.LANG CurrentLanguage
		{
			get { return m_Language; }
			set { m_Language = value; GarsaRex.Globalization.Lang.Language = value; }
		}

		// all language resource sets are built into the program
		public bool HasGlobalSupport = true;

		#region Humidity constants
		// Saturation pressure of water (psia, temperature in deg F, fitted over 32..212 F): P(t) = B1 * exp(B2 / (t + B3));
		// humidity ratio Ws = B4 * P / (B9 - P) at B9 = standard atmosphere (psia); wet bulb / dry bulb
		// humidity ratio (ASHRAE, IP units): ((B5 - B6 twb) Ws(twb) - B7 (t - twb)) / (B5 + B8 t - twb)
		private const float B1 = 2.34793e6f;
		private const float B2 = -7205.264f;
		private const float B3 = 389.5f;
		private const float B4 = 0.62198f;
		private const float B5 = 1093.0f;
		private const float B6 = 0.556f;
		private const float B7 = 0.240f;
		private const float B8 = 0.444f;
		private const float B9 = 14.696f;

		// RH sensor temperature compensation, t in deg C: RH = (RHread + offset(t)) * gain(t), with
		// gain(t) = 1 / (1.0546 - 0.00216 t) as a power series and no offset
		private const double c0 = 0.0;
		private const double c1 = 0.0;
		private const double c2 = 0.0;
		private const double c3 = 0.0;
		private const double c4 = 0.0;
		private const double a0 = 9.482268e-01;
		private const double a1 = 1.942130e-03;
		private const double a2 = 3.977812e-06;
		private const double a3 = 8.147234e-09;
		private const double a4 = 1.668692e-11;
		private const double a5 = 3.417765e-14;

		// Saturation pressure of water (psia), temperature in deg F, 32..212 F
		private const double c5 = 2.68494777e-02;
		private const double c6 = 8.05423433e-04;
		private const double c7 = 2.34375436e-05;
		private const double c8 = 3.31516093e-07;
		private const double c9 = 6.91577490e-10;
		private const double c10 = 2.07909327e-11;

		// Dew point (deg C) from vapour pressure pw (kPa), a = ln(pw) (ASHRAE, 0..93 C):
		// c14 + c15 a + c16 a^2 + c17 a^3 + c18 pw^0.1984
		private const double c14 = 6.54;
		private const double c15 = 14.526;
		private const double c16 = 0.7389;
		private const double c17 = 0.09486;
		private const double c18 = 0.4569;
		#endregion

		private static T[][] Jagged<T>(int n, int m)
		{
			T[][] a = new T[n][];
			for (int i = 0; i < n; i++)
				a[i] = new T[m];
			return a;
		}

		public Config()
		{
			string root = GlobalMethods.IsWinCE() ? "\\Storage Card\\Startup" : Path.GetDirectoryName(typeof(Config).Assembly.Location);
			m_strRootDir = root + Path.DirectorySeparatorChar;
			m_strDataRoot = Path.Combine(root, "Data") + Path.DirectorySeparatorChar;
			m_strUserRoot = Path.Combine(root, "User") + Path.DirectorySeparatorChar;
			m_strFactoryRoot = Path.Combine(root, "Factory") + Path.DirectorySeparatorChar;
			foreach (string dir in new string[] { m_strDataRoot, m_strUserRoot, m_strFactoryRoot, LogPath })
				Directory.CreateDirectory(dir);

			m_strDigOutputInfo = Jagged<string>(4, 24);
			m_nDigOutConfig = Jagged<uint>(4, 40);
			m_DICMConfig = new byte[4];
			m_nSignalLow = Jagged<short>(4, 4);
			m_nSignalHigh = Jagged<short>(4, 4);
			m_nSignalType = Jagged<byte>(4, 8);
			for (int i = 0; i < m_PVCalTable.Length; i++)
				m_PVCalTable[i] = new PVCalTable();
			for (int i = 0; i < m_ControlData.Length; i++)
				m_ControlData[i] = new CtrlData();
			for (int i = 0; i < m_userMappedDrives.Length; i++)
				m_userMappedDrives[i] = new MappedDrives();
			for (int i = 0; i < m_SystemMessage.Length; i++)
			{
				m_SystemMessage[i].bShow = true;
				m_SystemMessage[i].bLog = true;
			}

			InitRunTimeData();
			InitConfigData();
			m_BacklightTimer = (int)m_BacklightTimeout * 60;
			CheckPowerFailure();
		}
	}
}
