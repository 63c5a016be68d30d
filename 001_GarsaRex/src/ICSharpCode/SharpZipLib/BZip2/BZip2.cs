/*
 * Copies whole streams through BZip2InputStream or BZip2OutputStream one byte at a time until
 * ReadByte returns -1. Each method disposes the stream it owns even if the copy throws.
 */
using System;
using System.IO;

namespace ICSharpCode.SharpZipLib.BZip2
{
	/// <summary>
	/// Static helpers to compress and decompress whole streams in BZip2 format.
	/// </summary>

	public sealed class BZip2
	{
		//-----------------------------------------------

		/// <summary>
		/// Decompresses the input stream into the output stream; the output stream is closed afterwards.
		/// </summary>
		public static void Decompress(Stream inStream, Stream outStream)
		{
			if (inStream == null)
			{
				throw new ArgumentNullException("inStream");
			}

			if (outStream == null)
			{
				throw new ArgumentNullException("outStream");
			}

			// Decompress disposes outStream on return or on an exception thrown mid-copy.
			using (outStream)
			{
				using (BZip2InputStream bzipInput = new BZip2InputStream(inStream))
				{
					int value = bzipInput.ReadByte();

					while (value != -1)
					{
						outStream.WriteByte((byte)value);
						value = bzipInput.ReadByte();
					}
				}
			}
		}

		//-----------------------------------------------

		/// <summary>
		/// Compresses the input stream into the output stream; the input stream is closed afterwards.
		/// </summary>
		public static void Compress(Stream inStream, Stream outStream, int blockSize)
		{
			if (inStream == null)
			{
				throw new ArgumentNullException("inStream");
			}

			if (outStream == null)
			{
				throw new ArgumentNullException("outStream");
			}

			// Compress disposes inStream, and the inner using disposes bzipOutput before it, after
			// the last byte has been written.
			using (inStream)
			{
				using (BZip2OutputStream bzipOutput = new BZip2OutputStream(outStream, blockSize))
				{
					// An empty input writes no bytes, but the output stream is still created and
					// disposed.
					for (int value = inStream.ReadByte(); value != -1; value = inStream.ReadByte())
					{
						bzipOutput.WriteByte((byte)value);
					}
				}
			}
		}

		//-----------------------------------------------

		private BZip2()
		{
		}
	}
}
