using System;
using System.IO;

using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ICSharpCode.SharpZipLib.GZip
{
	/// <summary>
	/// This filter stream is used to compress a stream into a "GZIP" stream.
	/// The "GZIP" format is described in RFC 1952.
	/// </summary>
	/// <example> This sample shows how to gzip a file
	/// <code>
	/// using System;
	/// using System.IO;
	/// 
	/// using ICSharpCode.SharpZipLib.GZip;
	/// 
	/// class MainClass
	/// {
	/// 	public static void Main(string[] args)
	/// 	{
	/// 		using (Stream s = new GZipOutputStream(File.Create(args[0] + ".gz"))) {
	/// 			using (FileStream fs = File.OpenRead(args[0])) {
	/// 				byte[] writeData = new byte[4096];
	/// 				Console.WriteLine("Reading");
	/// 				int size;
	/// 				do {
	/// 					size = fs.Read(writeData, 0, writeData.Length);
	/// 					s.Write(writeData, 0, size);
	/// 				} while (size > 0);
	///				}
	///			}
	///		}
	/// }
	/// </code>
	/// </example>
	public class GZipOutputStream : DeflaterOutputStream
	{
		#region Constructors
		/// <summary>
		/// Creates a GzipOutputStream with the default buffer size
		/// </summary>
		/// <param name="baseOutputStream">
		/// The stream to write compressed data to
		/// </param>
		public GZipOutputStream(Stream baseOutputStream)
			: this(baseOutputStream, 4096)
		{
		}
		
		/// <summary>
		/// Creates a GZipOutputStream with the specified buffer size
		/// </summary>
		/// <param name="baseOutputStream">
		/// The stream to write compressed data to
		/// </param>
		/// <param name="size">
		/// Size of the buffer to use
		/// </param>
		public GZipOutputStream(Stream baseOutputStream, int size) 
			: base(baseOutputStream, new Deflater(Deflater.DEFAULT_COMPRESSION, true), size)
		{
			
		}
		#endregion
		
		#region Public API
		/// <summary>
		/// Sets the active compression level (1-9).  The new level will be activated
		/// immediately.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Level specified is not supported.
		/// </exception>
		/// <see cref="ICSharpCode.SharpZipLib.Zip.Compression.Deflater"/>
		public void SetLevel(int level)
		{
			if ( level < Deflater.BEST_SPEED ) {
				throw new ArgumentOutOfRangeException("level");
			}
			
			def.SetLevel(level);
		}

		/// <summary>
		/// Get current compression level
		/// </summary>
		/// <returns>Returns the current compression level</returns>
		public int GetLevel() 
		{
			return def.GetLevel();
		}
		
		/// <summary>
		/// Write given buffer to output updating crc
		/// </summary>
		/// <param name="buffer">Buffer to write</param>
		/// <param name="offset">Offset of first byte in buffer</param>
		/// <param name="count">Number of bytes to write</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if ( !headerWritten_ ) {
				WriteHeader();
			}
			crc.Update(buffer, offset, count);
			base.Write(buffer, offset, count);
		}
		
		/// <summary>
		/// Writes remaining compressed output data to the output stream 
		/// and closes it.
		/// </summary>
		public override void Close()
		{
			Finish();
			if (IsStreamOwner) {
			    baseOutputStream.Close();
			}
		}
			
		/// <summary>
		/// Finish compression and write any footer information required to stream
		/// </summary>
		public override void Finish()
		{
			// If no data has been written a header should be added.
			if ( !headerWritten_ ) {
				WriteHeader();
			}

			base.Finish();
			int totalin = def.TotalIn;
			int crcValue = (int)(crc.Value & 0xffffffff);
			byte[] gzipFooter;
			
			unchecked { 
				gzipFooter = new byte[] {
					         (byte) crcValue,
					 (byte) (crcValue >>  8),
					 (byte) (crcValue >> 16),
					 (byte) (crcValue >> 24),

					 (byte) totalin,
					 (byte) (totalin >> 8),
					 (byte) (totalin >> 16),
					 (byte) (totalin >> 24)
				};
			}

			baseOutputStream.Write(gzipFooter, 0, gzipFooter.Length);
		}
		#endregion
		
		#region Support Code
		void WriteHeader()
		{
			if (!headerWritten_) {
				headerWritten_ = true;

				int mod_time = (int)((DateTime.Now.Ticks - new DateTime(1970, 1, 1).Ticks) / 10000000L); // Ticks give back 100ns intervals

				byte[] gzipHeader = {
				             // magic number
				             (byte)(GZipConstants.GZIP_MAGIC >> 8),
				(byte)(GZipConstants.GZIP_MAGIC & 0xff),
				(byte)Deflater.DEFLATED,
				0,
				(byte)mod_time, (byte)(mod_time >> 8), (byte)(mod_time >> 16), (byte)(mod_time >> 24),
				0, // extra flags
				#region OS ID
				// 0 - FAT filesystems (MS-DOS, OS/2, NT/Win32)
				// 1 - Amiga
				// 2 - VMS (or OpenVMS)
				// 3 - Unix
				// 5 - VM/CMS
				// 6 - Atari TOS
				// 7 - HPFS filesystem (OS/2, NT)
				// 8 - Macintosh
				// 9 - Z-System
				//10 - CP/M
				//11 - TOPS-20
				//12 - NTFS filesystem (NT)
				//13 - QDOS
				//14 - Acorn RISCOS
				//255 - unknown
				255
				#endregion
				};

				baseOutputStream.Write(gzipHeader, 0, gzipHeader.Length);
			}
		}
		#endregion

		bool headerWritten_ = false;
		protected Crc32 crc = new Crc32();
	}
}
