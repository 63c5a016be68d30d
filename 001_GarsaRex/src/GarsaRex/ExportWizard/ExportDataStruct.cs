/*
 * Collects the options for one data export. These are the destination path and per-channel
 * selection flags: four each for process variables, setpoints, throttles, internal channels and
 * refrigeration systems, and sixteen for monitor channels. It also holds a date window, log
 * interval, comment, thermal-alarm flag and progress callback.
 */
using System;
using GarsaRex.Progress;

namespace GarsaRex.ExportWizard
{
	/// <summary>
	/// Summary description for ExportDataStruct.
	/// </summary>
	public class ExportDataStruct
	{
		public string m_strDestinationPath = "";
		public bool[] m_bProcVar = new bool[4];
		public bool[] m_bSetpoint = new bool[4];
		public bool[] m_bThrottle = new bool[4];
		public bool[] m_bMonChan = new bool[16];
		public bool[] m_bIntChan = new bool[4];
		public bool[] m_bRefrigSys = new bool[4];
		/// <summary>
		/// By default the window spans from one hour before to one hour after construction.
		/// </summary>
		public DateTime m_StartDate = DateTime.Now.AddHours(-1);
		public DateTime m_EndDate = DateTime.Now.AddHours(1);
		public float m_fLogInterval = 0.1f;
		public string m_strComment = "";
		public bool m_bThermAlarms = false;
		public IProgressCallback ProgressCallback;


		public ExportDataStruct()
		{
			int i;
			for (i=0; i<4; i++)
			{
				m_bProcVar[i] = false;
				m_bSetpoint[i] = false;
				m_bThrottle[i] = false;
				m_bIntChan[i] = false;
				m_bRefrigSys[i] = false;
				m_bMonChan[i] = false;
				m_bMonChan[i+4] = false;
				m_bMonChan[i+8] = false;
				m_bMonChan[i+12] = false;
			}
			m_bThermAlarms = false;
		}
	}
}
