/*
 * Carries the event data for a zip entry that needs keys: the entry's file name, which cannot
 * change, and a key array that the receiver can read and replace. The two constructors differ only
 * in whether a starting key is supplied; without one, Key stays null.
 */
using System;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Arguments used with KeysRequiredEvent
	/// </summary>
	public class KeysRequiredEventArgs : EventArgs
	{
		#region Constructors

		/// <summary>
		/// Initialise a new instance of KeysRequiredEventArgs.
		/// </summary>
		/// <param name="name">The name of the file for which keys are required.</param>
		public KeysRequiredEventArgs(string name)
		{
			fileName = name;
		}

		/// <summary>
		/// Initialise a new instance of KeysRequiredEventArgs.
		/// </summary>
		/// <param name="name">The name of the file for which keys are required.</param>
		/// <param name="keyValue">The current key value.</param>
		public KeysRequiredEventArgs(string name, byte[] keyValue)
		{
			fileName = name;
			// The array is stored by reference, not copied, so later changes to the caller's array
			// are seen here.
			key = keyValue;
		}
		#endregion Constructors

		/// <summary>
		/// The name of the file for which keys are required.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
		}

		/// <summary>
		///  The current key value or null if none is available.
		/// </summary>
		public byte[] Key
		{
			get { return key; }
			// The setter lets the event's receiver supply or replace the key after the event is
			// raised.
			set { key = value; }
		}

		#region Instance Fields
		string fileName;
		byte[] key;
		#endregion Instance Fields
	}
}
