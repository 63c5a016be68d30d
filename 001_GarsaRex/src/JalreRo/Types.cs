using System;

/// <summary>
/// Control module command numbers: a command's number is its row in CMInterface.m_CommandTable
/// (sizes and timeout), and the byte sent after the module address.
/// </summary>
public enum em_TBusCmnds : byte
{
	status = 0,			// BEGIN_LOG_TEST: memory read, the module answers 'U' when it is OK
	setSetpoint = 4,	// SET_THROTTLE: channel, value x256
	readTC = 22,		// GET_AI_CALIBRATED_DATA: the 8 thermocouple channels, 3 bytes each
	readAI = 23,		// the 4 analog inputs, 3 bytes each
	go = 51,			// update software / boot loader
}

/// <summary>
/// Control module bus diagnostic counters (TBusCom.m_TbusDiagnostics).
/// </summary>
public class TBusDiag
{
	public uint nCmndFailed;
	public uint nTimeOut;
	public uint nBadChkSum;
	public uint nNotOK;
	public uint nNoResponses;
	public uint nAllZeros;
	public uint nAvgFailPerHour;
}

namespace GarsaRex.Programming
{
	/// <summary>
	/// A loop of a running program: from interval source back to interval target, loops times;
	/// saved in Loops.dat as four Int32.
	/// </summary>
	public struct LOOP_TABLE_ENTRY
	{
		public int source;
		public int target;
		public int loops;
		public int loops_left;
	}
}
