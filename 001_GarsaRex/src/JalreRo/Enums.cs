using System;

namespace JalreRo
{
	// Chamber run state (Config.m_Mode). Stored in Config.dat and in the data log as a byte; computer
	// I/O sends the byte of the program states as status (CIOServer.HandlersIToN.cs:495: STOP 0, RP 1, HP 2).
	public enum RUNMODE : byte
	{
		STOP = 0,
		RP = 1,		// run program
		HP = 2,		// hold program
		RM,			// run manual
		HM,			// hold manual
		RP_DLY,		// program waiting for its delayed start
		PRE_RP,		// program about to start
		RMTRANS,	// manual set point transition
		RESET,
		RESUME_HP,
		RESUME_PF,	// resume after power fail
		IDLE,
		STANDBY,

		// name the program status screen uses for the same states
		RUN = RP,
	}

	// What started a run (Config.Run(mode, cause)); 0 is the operator.
	public enum RUNCAUSE
	{
		RC_USER = 0,
		INPUT,
		CIO,
		EXT,
	}

	// Why the chamber stopped; the number picks the IDS_STOP_MSG<n> text.
	public enum STOPCODE
	{
		NONE = 0,
		RUNNING,
		STOPKEY,
		ENDOFTEST,
		EXTERNALINPUT,
		COMPUTERIO,
		ASTESTOP,
		OPENINPUT,
		ALARM,
		SYSTEMMONITORTRIP,
		POWERFAILRECOVERY,
		THERMALARMTRIP,
		SHAKERABORT,
		COMPRESSORFAULT,
		WATERPROBLEM,
		RESETPROG,
		INVALIDPROG,
		SHUTDOWN,
		LOW_REFRIG_TRIP,
		HIGH_REFRIG_TRIP,
		LOW_PSI,
		LOW_HIGH_PSI,
		RESTARTFAILED,
		REMOTESETPOINT,
	}

	// Bit number in Config.m_SystemEnable[2] (Config.IsSysEnabled/SetSysEnabled): channels 1-8 are
	// bits 0-7 (TickLoop.Calibration.cs enables channel i as bit i), the machine outputs follow.
	public enum SYSENABLE
	{
		CH1 = 0,
		CH2 = 1,
		CH5 = 4,
		CH8 = 7,
		MACHOUT = 8,
		LIGHT,
		DRIER,
		EPR_BP,
		RSA,
		RSVRFILL,
		WATERPMP,
	}

	// Refrigeration mode bits in Config.m_RefrigMode[cm] (see Config.RFG_* tests).
	[Flags]
	public enum RFGMODE : byte
	{
		NONE = 0x00,
		NO_MODE = 0x00,
		OFF = 0x00,
		HCM = 0x01,			// humidity cooling
		TCM = 0x02,			// temperature cooling
		CAS = 0x04,			// cascade (low stage)
		PDN = 0x08,			// pump down
		HST = 0x10,			// high stage trip
		LST = 0x20,			// low stage trip
		TTM = 0x40,			// thermotrimmer
		COOLING = TCM,
		TTM1 = TTM,
		FULL_COOL = TCM | TTM,
		BLOWER = HCM | TCM | TTM,
		LOCKOUT = HST,
		LSTRIP = LST,
	}

	// Compressor state; TickLoop.CompressorOutputs.cs casts 0/1 to OFF/ON.
	public enum CPSRSTAT
	{
		OFF = 0,
		ON = 1,
		ONDELAY,
		PUMPDN,
		TRIP,
	}

	// Index into Config.m_CpsrFeedback[cm][]: [0] high stage, [1] low stage (TickLoop.InputsAndEvents.cs:147,153).
	public enum CPSR
	{
		HS = 0,
		LS = 1,
	}

	// DigitalRefrigControlPage sets it from its refrigerant combo box index (R23, R508, R404, R507).
	public enum REFRIGERANT
	{
		R23 = 0,
		R508 = 1,
		R404 = 2,
		R507 = 3,
	}

	// SPDCfg.control, stored as a byte; DeepConfig.cs:185-200 sets it from its combo index.
	public enum COOLING_MODE : byte
	{
		CUSTOM = 0,
		SPD = 1,
		SL = 2,
		SL_R23 = 3,
		PID = 4,
	}

	// ManModeOptions.refrigMode / Interval.m_nRefrigMode: the refrigeration mode list index (2 power save).
	public enum REFRIGMODE : byte
	{
		OFF = 0,
		COOLING = 1,
	}

	// DeepConfig.cs:223 stores its chamber combo index as the model (Config.dat holds it as an int).
	public enum CHAMBER_MODEL
	{
		SE = 0,
		SL = 1,
		SCHAMBER = 2,
		CUSTOM = 3,
		XATSS = 4,
		S12 = 5,
		SM1 = 6,
		CDS5 = 7,
		SM1OLD = 8,
		S12RETRO = 9,
		S1 = 10,
		S15 = 11,
		SM15 = 12,
		SM25 = 13,
	}

	// Control module default sets (LoadDefaultsForm.WhatConfigDefault codes).
	public enum CM_DEFS
	{
		SE = 0,
		SL = 1,
		SCHAMBER = 2,
		S12 = 3,
		SM1 = 4,
		CDS5 = 5,
		SM1OLD = 6,
		S12RETRO = 7,
		CM0_FACTORY = 8,
		CM1_FACTORY = 9,
		CM2_FACTORY = 10,
		CM3_FACTORY = 11,
		SM15OR25 = 12,
	}

	// Display default sets (LoadDefaultsForm.WhatDisplayDefault codes).
	public enum DISPLAY_DEFS
	{
		SE = 0,
		SL = 1,
		SCHAMBER = 2,
		FACTORY = 3,
		SM1OLD = 4,
		SM1 = 5,
		SM25 = 6,
		CDS5 = 7,
		S12RETRO = 8,
		S1 = 9,
		SM15 = 10,
		S15 = 11,
		S12 = 12,
		CDS5Tenths = 13,
		CUSTOM = 14,
	}

	// Channel's role in product temperature control (AIConfig.nPTCStatus, an int in the file):
	// Config.ChannelData.cs:231 tests "< 2" for air or load; DeepConfig sets 0 for temperature, 3 for humidity.
	public enum CTRLTYPE
	{
		AIR = 0,
		LOAD = 1,
		NONE = 2,
		HUM = 3,
		PTC_AIR = AIR,
		PTC_LOAD = LOAD,
		OFF = NONE,
	}

	// AIConfig.nControlMode, a byte; DeepConfig_AI.cs stores its combo index + 1.
	public enum CTRLMODE : byte
	{
		OFF = 0,
		HEAT = 1,
		COOL = 2,
		HEAT_COOL = 3,
		HEAT_ONLY = HEAT,
		COOL_ONLY = COOL,
	}

	// Control loop state flags (CtrlData.status); Config.cs:787 clears them with a bit mask.
	[Flags]
	public enum CTLSTATUS : uint
	{
		NONE = 0x00,
		ACTIVE = 0x01,
		SWITCH = 0x02,
		MANTHROT = 0x04,
		NOMANTHROT = 0x08,
	}

	// Last control direction of a loop (CtrlData.lastMode byte)
	public enum CTLMODE : byte
	{
		OFF = 0,
	}

	// Refrigeration temperature status bits (Config.SetRefrigTempStat): TickLoop.Transducers.cs sets 0x01 for the
	// high stage and 0x02 for the low stage discharge temperature.
	[Flags]
	public enum TEMPSTAT : byte
	{
		HINEG = 0x01,
		LOWNEG = 0x02,
	}

	// Analog input type (AIConfig.nType): 1 is temperature and 10 the averaged temperature
	// (Config.ChannelData.cs:230); the order is DeepConfig's input type list.
	public enum CH_TYPE
	{
		UNUSED = 0,
		TEMPERATURE = 1,
		RH_WBDB = 2,
		RH_LINEAR = 3,
		RH_TEMPCOMP = 4,
		LINEAR = 5,
		ALTITUDE_KFT = 6,
		VIBRATION = 7,
		SCALED_LINEAR = 8,
		ALTITUDE_LINEAR = 9,
		TEMP_AVG = 10,
		RH_HUMRAT = 11,
		RH_DEWPOINT = 12,
		TRANSDUCER = 13,
		DIFFERENTIAL = 14,
		RFG_PSI = 15,
	}

	// Digital input function (DI config type byte, DeepConfig's DI_TYPES0-20 list). Config.FindDemandConfigs
	// counts types 10/11 as compressor demand and 17 as circulator demand; the SL defaults set 1 (stop)
	// and 8 (circulator feedback).
	public enum INPUTTYPE : byte
	{
		NONE = 0,
		STOP = 1,
		RUN = 2,
		RUNNOW = 3,
		RESETPROG = 4,
		LOCK = 5,
		CPSR_LO_FB = 6,
		CPSR_HI_FB = 7,
		CIRC_FB = 8,
		COOL_SW_FB = 9,
		LO_CPSR_INPUT = 10,
		HI_CPSR_INPUT = 11,
		CASCADE_SP = 12,
		HOLD_MODE = 13,
		DIG_INPUT_C = 14,
		DIG_INPUT_D = 15,
		CIRCULATOR_DEMAND = 17,
		LOW_PSI = 18,
		LOW_HIGH_PSI = 19,
	}

	// System event source after the 52 analog sources (1-12 PV, 13-36 monitors, 37-52 refrigeration;
	// TickLoop.InputsAndEvents.cs:653-666).
	public enum SE_INPUT : byte
	{
		DIGITAL_INPUT = 53,
		OPERATING_MODE_1 = 54,
		OPERATING_MODE_2 = 55,
		OPERATING_MODE_3 = 56,
		COMPUTER_MODBUS_OUTPUT = 57,
		REFRIGERATION_MODE = 58,
	}

	// System event logic (SysEventCfg.logic byte).
	public enum SE_LOGIC : byte
	{
		INSIDE = 0,
		OUTSIDE,
		THROTTLE,
		HESYGAVE,
	}

	// Internal system event outputs (Config.SetSysEventOn index) after the 14 user events.
	public enum INTERNALIO
	{
		ECWATER1 = 14,
		ECWATER2 = 15,
	}

	// Alarm bits in Config.m_AlarmStatus[channel]: TickLoop.SaturationAndAlarms.cs clears the limit alarms with 0xF0 and
	// the deviation alarms with 0x0F.
	[Flags]
	public enum ALARMSTATUS
	{
		DEVLOW = 0x01,
		DEVHIGH = 0x02,
		LOWALARM = 0x10,
		HIGHALARM = 0x20,
	}

	// Bit numbers of Config.m_MonitorWarning (SetMonitorWarning): refrigeration trip codes take bits 0-19.
	public enum ALARMMSG
	{
		ALARM_LSL = 29,
		ALARM_USL,
		ALARM_LDL,
		ALARM_UDL,
		ALARM_MON,
	}

	public enum SYSTEM_WARNINGS
	{
		EXTERNAL_INPUT = 20,
		OPEN_INPUT,
		ALARM_INPUT,
		SYSTEM_TRIP,
		PWR_RCVRY_TRIP,
		TA_TRIP,
		COMP_TRIP,
		WARNING_8007,	// low water reservoir
		WARNING_8008,	// low water tank
	}

	public enum RF_ALARMS
	{
		PULSE_COUNT = 34,
	}

	// Service message type; the order is ServiceMsgPage's type list.
	public enum SRV_MSG_TYPES
	{
		UNUSED = 0,
		CALENDAR,
		DIGITAL_INPUT,
		RUN_TIME,
		DIGITAL_OUTPUT,
	}

	// Service message system, ServiceMsgPage's list: 0-2, then channel n is 2 + n (its AI is system - 3).
	public enum SRV_MSG_SYSTEMS
	{
		CHAMBER = 0,
		REFRIG = 1,
		HUMIDITY = 2,
		CHAN1 = 3,
		CHAN2 = 4,
		CHAN3 = 5,
		CHAN4 = 6,
	}

	// Number formats of Config.FormatData.
	public enum FORMAT
	{
		PV = 0,
		SP,
		IV,
		FV,
		MON,
		DEV,
		RR,
		TH,
		SUPERHEAT,
		CINTTIME,
		HINTTIME,
		CPBAND,
		HPBAND,
		CTHLIM,
		HTHLIM,
		TA_LINEAR,
		TA_TEMP,
		TA_WARNBAND,
		AARANGE = TA_LINEAR,
		TEMPRANGE = TA_TEMP,
		THROTTLE = TH,
		VO = TH,
		HI = PV,
		SHORT_ENG = PV,
		TEMP = TA_TEMP,
		F1 = TA_TEMP,
	}

	// Operator access level, saved in Config.dat as a byte. Computer I/O may set 0-5 (CIOServer.HandlersIToN.cs),
	// its calibration lock is 3; remote set point drops levels 3-8 to 2 (TickLoop.InputsAndEvents.cs:225).
	public enum ACCESSLEVEL : byte
	{
		LOCKED = 0,
		LEVEL2 = 2,
		PROGRAMMER = 2,
		LEVEL3 = 3,
		CALIBRATION = 3,
		QA = 3,
		ENGINEERING = 4,
		MANUFACTURING = 5,
		FACTORY = 6,
		LEVEL8 = 8,
		NINE = 9,
	}

	// Access level of the CDS-5 models; computer I/O may set 0-2.
	public enum CDS5ACCESSLEVEL : byte
	{
		LOCKED = 0,
		OPERATOR = 1,
		DEVELOPER = 2,
		TEST = 3,
		SERVICE = 4,
		FIVE = 5,
		USAFACTORY = 6,
	}

	// CalData.type
	public enum AI_CAL_TYPES
	{
		ANALOG_INPUT = 0,
		THERMOCOUPLE,
		RTD,
	}

	// CalData.index: calibration step
	public enum AI_CAL_INDEX : uint
	{
		START = 1,
		MID = 2,
		END = 3,
	}

	// TickLoop.m_iCalAOIdx: INVALID, then ++ gives LOW again.
	public enum AO_CAL_INDEX : short
	{
		INVALID = 0,
		LOW = 1,
		MID = 2,
	}

	// Refrigeration trip codes: the code NewTrip gets, the index of Config.m_TripDelayTimer[cm][] (0-19).
	public enum TRIPCODE
	{
		HS_DISCH_TEMP = 3,
		LS_DISCH_TEMP = 6,
		HS_OTHER = 7,
		LS_OTHER = 8,
		HUM_HEATER = 10,
		HS_CPSR_FAULT = 18,
		LS_CPSR_FAULT = 19,
	}

	// Thermal alarm flag byte as the module reports it (CMInterface TAFLAGS_* bits; 0xA3 is the
	// alarm condition, 0x0C the warning condition).
	[Flags]
	public enum TAFLAGS : byte
	{
		OK = 0x00,
		HIGHALARM = 0x01,
		LOWALARM = 0x02,
		WARNHI = 0x04,
		WARNLO = 0x08,
		NOAUDIBLE = 0x10,		// muted
		R1WIRETRIP = 0x20,		// over range
		R2WIRETRIP = 0x80,		// open sensor
		TAFLAGS_ALARMHI = HIGHALARM,
		TAFLAGS_ALARMLO = LOWALARM,
		TAFLAGS_WARNHI = WARNHI,
		TAFLAGS_WARNLO = WARNLO,
		TAFLAGS_EXTREMEHI = R1WIRETRIP,
		TAFLAGS_OPENALARM = R2WIRETRIP,
	}

	// Message numbers of Config.SetError and index of Config.m_SystemMessage[]. MainForm.ShowSysMessage
	// reads the ranges: below 121 warnings, 109+ch open input, 121+ch low alarm, 133+ch high alarm,
	// 209-216 service messages, 224-243 refrigeration trips (ERROR_SYSTEM_MONITOR_TRIP + trip code).
	public enum SYSTEM_ERRORS
	{
		ERR_NONE = 0,
		NO_SYSTEM_ERROR = 0,
		WARN_CIRC_OFF = 1,
		WARN_PUMP_LOW = 2,
		WARN_PUMP_HIGH = 3,
		WARN_LOW_PSI = 4,
		WARN_LOW_HIGH_PSI = 5,
		WARN_NUM_CM = 6,
		WARN_NUM_TA = 7,
		WARN_PULSE_COUNTS = 8,
		WARN_LOW_WATER_TANK = 9,
		WARN_LOW_WATER_RESERVOIR = 10,	// Config.Run re-arms message 10 with m_LowWaterDelay
		ERROR_TA_TRIP = 145,
		ERROR_REFRIG_TRIP = 146,
		ERROR_TBUS_UPDATE_FAIL = 147,
		ERROR_SYSTEM_MONITOR_TRIP = 223,
	}

	// Messages of m_SystemMessage[] re-armed when the module count is right again.
	public enum SYSTEM_MESSAGES
	{
		NO_CM = SYSTEM_ERRORS.WARN_NUM_CM,
		NO_TA = SYSTEM_ERRORS.WARN_NUM_TA,
	}

	// Index of Config.m_XdcrConfig[cm][], m_fXdcrValue[cm][], m_XdcrStatus[cm][]: high stage suction and
	// discharge, low stage suction and discharge pressure (TickLoop.Transducers.cs compares [1]-[0] and [3]-[2]).
	public enum XDCR_NUMBERS
	{
		HSSP = 0,
		HSDP = 1,
		DISCHP = HSDP,
		LSSP = 2,
		LSDP = 3,
	}

	// Module on the universal port (Config.dat holds it as an int).
	public enum UNIVERSAL_PORT_MODULES
	{
		NONE = 0,
		AST = 1,
	}

	// Revision of the operating system image (Config.m_ImageRevision); SysInfoPage shows the letter.
	public enum IMAGE_REVISION
	{
		REVA = 0,
	}

	// Index of a set point (Config.SetSP) that load defaults sets for the S chamber and SM 1.0.
	public enum SP_INDEX : byte
	{
		HIGH_TEMP_TRIP_POINT = 7,
	}

	// Analog alarm maximum frequency (EAConfig.MaxFreq, the ADXL DIP switch: 0-4).
	public enum MaxFreq
	{
		HZ1000 = 0,
		HZ2000 = 1,
		HZ5000 = 2,
		HZ10000 = 3,
		HZ20000 = 4,
	}

	// Data log record tags, written as the byte before each record (DataLogger.cs). 13-16 are the
	// four control modules' transducer records (GraphMode reads them as 13 + cm).
	public enum LOG_TYPE : byte
	{
		MAINPV = 0,
		MAINSP = 1,
		MAINTHROT = 2,
		MAINDEV = 3,
		INTERNALPV = 4,
		INTERNALSP = 5,
		INTERNALTHROT = 6,
		INTERNALDEV = 7,
		RUNMODE = 8,
		PROGNAME = 9,
		INTERVAL = 10,
		MONITORS = 11,
		AUXES = 12,
		XDCERFLOW1 = 13,
		XDCERPRESS4 = 16,
		TATEMP1 = 17,
		TATEMP2 = 18,
		TATEMP3 = 19,
		TATEMP4 = 20,
		TAANALOG1 = 21,
		TAANALOG2 = 22,
		TAANALOG3 = 23,
		TAANALOG4 = 24,
		ENDMARKER = 0xFF,

		// names the graph and export screens use for the same records
		PROCVAR = MAINPV,
		PROCESS_VARIABLE1 = MAINPV,
		SETPOINT = MAINSP,
		SETPOINT1 = MAINSP,
		THROTTRLE = MAINTHROT,
		THROTTLE1 = MAINTHROT,
		IC_TEMP = INTERNALPV,
		INTERNAL_CHANNEL_1 = INTERNALPV,
		IC_SP = INTERNALSP,
		IC_THROTTLE = INTERNALTHROT,
		MONITOR = MONITORS,
		MONITOR_CHANNEL_4_1 = MONITORS,
		REFRIG13_1 = XDCERFLOW1,
		TA = TATEMP1,
		THERM_ALARM1 = TATEMP1,
		AA = TAANALOG1,
	}

	// source module of an analog input, boost or aux cool: CM0-3 are 0-3 (callers test > 3), the USB analog input 9
	public enum GarsaRexCM
	{
		CM0 = 0,
		CM1 = 1,
		CM2 = 2,
		CM3 = 3,
		COM1 = 4,
		COM2 = 5,
		COM3 = 6,
		COM4 = 7,
		USB_TC = 8,
		USB_IO = 9,
	}

	// position in DeepConfig's digital-output type list
	public enum DO_TYPE_LIST
	{
		UNUSED = 0,
		EXTENDED = 1,
		ALARM = 2,
		SYSTEM_EVENT = 3,
		SYSTEM_ENABLE = 4,
		AUX_EVENT = 5,
		MACH_CONTROL = 6,
		TIME_PROP = 7,
		PLC_EVENT = 8,
	}

	// type code in bits 24-30 of a digital-output configuration word
	public enum DO_TYPE_CODE
	{
		UNUSED = 0,
		EXTENDED = 1,
		ALARM = 2,
		SYSTEM_ENABLE = 4,
		SYSTEM_EVENT = 8,
		AUX_EVENT = 16,
		MACH_CONTROL = 32,
		TIME_PROP = 64,
	}

	// alarm kind in bits 8-15 of an alarm output word; 0-3 are the list index itself
	public enum DO_ALARM_TYPES
	{
		NO_ALARM = 0,
		DEV_LOW = 1,
		DEV_HIGH = 2,
		DEV_HIGH_LOW = 3,
		PROC_LOW = 4,
		PROC_HIGH = 5,
		PROC_HIGH_LOW = 6,
	}
}
