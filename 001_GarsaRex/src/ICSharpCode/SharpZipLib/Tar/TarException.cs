namespace ICSharpCode.SharpZipLib.Tar {

/// <summary>
/// This exception is used to indicate that there is a problem 
/// with a TAR archive.
/// </summary>
	public class TarException : SharpZipBaseException
	{
		/// <summary>
		/// Create an exception that indicates a problem with a
		/// TAR archive without specified a descriptive message.
		/// </summary>
		public TarException () : base () {} 
	
		/// <summary>
		/// Create an exception that describes a specific TAR archive problem.
		/// </summary>
		/// <param name="message">The error description.</param>
		public TarException (string message) : base (message) {}
	

		/// <summary>
		/// Create an exception with a descriptive message and a probable cause.
		/// </summary>
		/// <param name="message">The error description.</param>
		/// <param name="exception">The probable cause of the exception.</param>
		public TarException (string message, System.Exception exception) : base (message, exception) {}	
	}
}
