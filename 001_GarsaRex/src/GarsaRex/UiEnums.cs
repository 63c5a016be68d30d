/*
 * Messages the main form takes through PostMessage, and small enums and constants shared by the
 * screens, the data logger and the tick loop.
 */
namespace GarsaRex
{
	public enum MAINFORM_MSG
	{
		GOTO_MAIN,
		GOTO_MANMODE,
		GOTO_STATUS,
		UPDATE_MANMODE,
		UPDATE_STATUS,
		SHOW_WDOG_MSG,
		UPDATE_CTRL_PARAM
	}

	/// <summary>
	/// wParam of UPDATE_MANMODE: what changed on the manual-mode screen (lParam: the 0-based
	/// channel for SETPOINT and RAMP).
	/// </summary>
	public enum MANMODE_MSG
	{
		ALL = 0,            // auxiliaries and everything else
		SETPOINT = 1,       // setpoint or deviation of a channel
		RAMP = 2,           // ramp rate of a channel
		OPTIONS = 3,        // refrigeration mode
		PARAMGROUP = 5      // parameter group
	}

	/// <summary>
	/// wParam of UPDATE_CTRL_PARAM.
	/// </summary>
	public enum SETUP_MSG
	{
		UPDATE_CTRL_PARAM = 0
	}

	/// <summary>
	/// wParam of UPDATE_STATUS.
	/// </summary>
	public enum PROGSTAT_MSG
	{
		UPDATE_ALL = 0,
		UPDATE_OPTS = 1,
		UPDATE_PARAM = 2
	}

	/// <summary>
	/// Why a loop in a program is not allowed (ProgramMode.isLoopBackIntOK).
	/// </summary>
	public enum LOOP_ERROR
	{
		LOOP_GOOD,
		LOOP_CANNOT_START_ON_END,
		LOOP_CROSS_INTO,
		LOOP_CROSS_OVER,
		LOOP_END_AT_START
	}

	public static class Defines
	{
		/// <summary>
		/// Seconds between data-log records (TickLoop.logDataTimer logs when the second is a
		/// multiple of 6).
		/// </summary>
		public const int LOG_INTERVAL = 6;
	}

	/// <summary>
	/// Kind of an analog input channel, the value of Config.m_AIConfig[i].nType, under the names the
	/// display and the program wizard give the JalreRo.CH_TYPE values they test.
	/// </summary>
	public enum ModuleType : byte
	{
		MODULE_TEMP = (byte)JalreRo.CH_TYPE.TEMPERATURE,
		MODULE_THERMOJUNCTION = (byte)JalreRo.CH_TYPE.TEMP_AVG,
		MODULE_HUMIDITY = (byte)JalreRo.CH_TYPE.RH_WBDB,
		MODULE_NITROGEN = (byte)JalreRo.CH_TYPE.RH_LINEAR,
		MODULE_DEW_POINT = (byte)JalreRo.CH_TYPE.RH_TEMPCOMP,

		MODULE_CH3 = (byte)JalreRo.CH_TYPE.TEMPERATURE,
		MODULE_CH4_3 = (byte)JalreRo.CH_TYPE.TEMP_AVG,
		MODULE_CH6 = (byte)JalreRo.CH_TYPE.RH_WBDB,
		MODULE_CH6_2 = (byte)JalreRo.CH_TYPE.RH_LINEAR,
		MODULE_CW3 = (byte)JalreRo.CH_TYPE.RH_TEMPCOMP,
		MODULE_CH3_3 = (byte)JalreRo.CH_TYPE.ALTITUDE_KFT,
		MODULE_CH3_2 = (byte)JalreRo.CH_TYPE.ALTITUDE_LINEAR,
		MODULE_CP = (byte)JalreRo.CH_TYPE.LINEAR,
		MODULE_CH2 = (byte)JalreRo.CH_TYPE.VIBRATION,
		MODULE_CH2_2 = (byte)JalreRo.CH_TYPE.SCALED_LINEAR
	}

	/// <summary>
	/// nType of an analog input that is not in use.
	/// </summary>
	public enum MEAS_INPUT_TYPE : byte
	{
		NOT_USED = (byte)JalreRo.CH_TYPE.UNUSED
	}

	/// <summary>
	/// Control-module index (cm argument of Config.SetAISignalType) when defaults are loaded.
	/// </summary>
	public enum PARAMETER_TYPE : byte
	{
		PV_I = 0,
		ACT_SP = 3
	}

	/// <summary>
	/// Input of a control module (input argument of Config.SetAISignalType).
	/// </summary>
	public enum AI_CHANNEL : byte
	{
		ONE = 0,
		EIGHT = 7
	}

	/// <summary>
	/// Signal type of a control-module input (Config.m_nSignalType, 0..4).
	/// </summary>
	public enum SIGNAL_RANGE : byte
	{
		DEFAULT = 0
	}

	/// <summary>
	/// Record type of a firmware file (GlobalMethods.GetBinType; -1 when unknown).
	/// </summary>
	public enum BINARY_TYPE
	{
		TYPE_A4,
		TYPE_AC
	}
}

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// What the analog-input calibration wizard calibrates.
	/// </summary>
	public enum AI_CALWIZ_TYPE
	{
		ProcVar,
		MonChan,
		AnalogConfig
	}

	/// <summary>
	/// Input kind of the control module chosen in a configured-input calibration.
	/// </summary>
	public enum AI_CFGCAL_INPUTTYPE
	{
		Thermocouple,
		AnalogInput
	}
}
