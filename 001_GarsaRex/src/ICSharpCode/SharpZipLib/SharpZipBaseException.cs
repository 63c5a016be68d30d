namespace ICSharpCode.SharpZipLib
{
	/// <summary>
	/// Base exception type for all exceptions added for SharpZipLib.
	/// </summary>
	public class SharpZipBaseException : System.ApplicationException 
	{
		/// <summary>
		/// Create a new SharpZipBaseException
		/// </summary>
		public SharpZipBaseException()
		{
		}

		/// <summary>
		/// Create a new SharpZipBaseException with the specified message
		/// </summary>
		/// <param name="msg">The message describing the error.</param>
		public SharpZipBaseException(string msg) : base(msg)
		{
		}
		
		/// <summary>
		/// Create a new SharpZipBaseException with the specified message
		/// and inner exception
		/// </summary>
		/// <param name="message">The message</param>
		/// <param name="innerException">The inner exception associated with this exception</param>
		public SharpZipBaseException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
