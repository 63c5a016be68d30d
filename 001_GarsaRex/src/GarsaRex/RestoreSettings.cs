using GarsaRex.Progress;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for RestoreSettings.
	/// </summary>
	internal class RestoreSettings
	{
		public RestoreSettings()
		{
		}

		public string m_strBackupFilePath;
		public IZipProgressCallback callback;
		public bool m_bLoadDefaults;
	}
}
