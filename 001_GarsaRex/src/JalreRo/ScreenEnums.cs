/*
 * Numbers that only the setup, system information and thermal alarm screens name.
 */
namespace JalreRo
{
	// Config.m_PwrFail.recoveryMode: what Config does after a power failure (Config.cs: 0 stops,
	// 1 holds, 2 resumes, 3 restarts the program); also the index of the setup page's list.
	public enum PFRMODE
	{
		STOP = 0,
		HOLD = 1,
		RUN = 2,
		RESTART = 3,
	}

	// Index of the temperature scale list; Config.m_chTempChar is 'C' for 0 (SystemSetupPage).
	public enum TEMPSCALE
	{
		CELSIUS = 0,
		FAHRENHEIT = 1,
	}

	// Config.m_TAConfig[].resetMode: manual or automatic reset of a thermal alarm.
	public enum TAResetConfig
	{
		MANUAL = 0,
		AUTOMATIC = 1,
	}

	// Config.m_EAConfig[].Type; 3 is the acceleration (g) input the defaults set.
	public enum DualAlarmType
	{
		ACCELCONFIG = 3,
	}

	// Index of an analog input in Config.m_AIConfig (input n at n - 1).
	public enum AI
	{
		AI5 = 4,
		AI8 = 7,
	}
}
