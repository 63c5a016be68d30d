/*
 * Holds the options for one backup: archive path, source directory, progress callback, flags
 * choosing which data to include, and an optional custom date range.
 */
using System;
using GarsaRex.Progress;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for BackupSettings.
	/// </summary>
	internal class BackupSettings
	{
		public BackupSettings()
		{
		}

		public string m_strBackupFilePath;
		public string m_strDirectoryToBackup;
		public IZipProgressCallback callback;
		public bool m_bBackupConfig;
		public bool m_bBackupDataLog;
		public bool m_bBackupPrograms;
		public bool m_bBackupActivity;
		public bool m_bCustomDates;
		public DateTime m_StartDate;
		public DateTime m_EndDate;
	}
}
