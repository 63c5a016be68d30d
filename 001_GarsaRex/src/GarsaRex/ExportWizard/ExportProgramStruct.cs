/*
 * Carries the source file, destination file and progress callback for one program export. All
 * three are set only in the constructor and exposed as read-only properties.
 */
using GarsaRex.Progress;

namespace GarsaRex.ExportWizard
{
	/// <summary>
	/// Summary description for ExportProgramStruct.
	/// </summary>
	public class ExportProgramStruct
	{
		private string m_strSourceFile;
		private string m_strDestinationFile;

		public string SourceFile
		{
			get { return m_strSourceFile; }
		}

		public string DestinationFile
		{
			get { return m_strDestinationFile; }
		}

		private IProgressCallback callback;

		public IProgressCallback ProgressCallback
		{
			get { return callback; }
		}



		public ExportProgramStruct(string source, string destination, IProgressCallback cb)
		{
			m_strSourceFile = source;
			m_strDestinationFile = destination;
			callback = cb;
		}
	}
}
