/*
 * Stream wrapper over a gzip handle opened on a base stream. It works in one direction only,
 * chosen when it is created. Read and Write pass straight to the gz routines on that handle, and
 * Close finishes compressed output before the base class closes.
 */
using System;
using System.IO;

namespace OpenNETCF.Compression
{
	public class GZStream : GZBaseStream
	{
		private bool forReading;

		internal GZStream(Stream baseStream, CompressionLevel level,
		                  CompressionStrategy strategy, bool forReading) : base (baseStream)
		{
			this.forReading = forReading;
			// The handle is opened once here and is shared by every later read, write and flush.
			this.gzstream = GZOpen(baseStream, level, strategy, forReading).Value;
		}

		public static GZStream OpenRead(Stream baseStream)
		{
			// Level and strategy matter only when compressing, so reading always uses the
			// defaults.
			return new GZStream(baseStream, CompressionLevel.Default,
				CompressionStrategy.Default, true);
		}

		public static GZStream OpenWrite(Stream baseStream, CompressionLevel level,
		                                 CompressionStrategy strategy)
		{
			return new GZStream(baseStream, level, strategy, false);
		}

		public static GZStream OpenWrite(Stream baseStream, CompressionLevel level)
		{
			return OpenWrite(baseStream, level, CompressionStrategy.Default);
		}

		public static GZStream OpenWrite(Stream baseStream)
		{
			return OpenWrite(baseStream, CompressionLevel.Default,
			    CompressionStrategy.Default);
		}

		public override bool CanWrite
		{
			get { return !forReading; }
		}

		public override bool CanRead
		{
			get { return forReading; }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// A stream opened for writing rejects reads with InvalidOperationException and never
			// touches the handle.
			if (!CanRead) throw new InvalidOperationException("Not open for reading");
			return gzread(ref gzstream, buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!CanWrite) throw new InvalidOperationException("Not open for writing");
			gzwrite(ref gzstream, buffer, offset, count);
		}

		public override void Flush()
		{
			gzflush(ref gzstream, 2 /* Z_FINISH */);
		}

		public override void Close()
		{
			if (!forReading)
			{
				// On MPro, the flush does not happen when closing          
				Flush();
			}

			base.Close ();
		}
	}
}
