/*
 * Defines the compression settings, gzip header flags, stream state records and native callback
 * signatures used to read and write gzip data through a zlib-style wrapper. gz_stream holds the
 * state for one stream: managed input and output buffers with matching raw pointers, a running
 * crc, the last error and end-of-input flag, and a one-character push-back.
 */
using System;
using System.Security;
using System.IO;
using OpenNETCF;

namespace OpenNETCF.Compression
{
	public enum CompressionStrategy
	{
		Default = 0,
		Filtered = 1,
		HuffmanOnly = 2,
		RLE = 3
	}

	/// <summary>
	/// Flags lets members combine bitwise as the gzip header flag byte; RESERVED is 224
	/// (32+64+128), so ANDing it with a header byte tests the top three bits, which the format
	/// leaves unused.
	/// </summary>
	[Flags]
	internal enum GZIPFlags : byte
	{
		ASCII = 1,
		HEAD_CRC = 2,
		EXTRA_FIELD = 4,
		ORIG_NAME = 8,
		COMMENT = 16,
		RESERVED = 224
	}

	// wrapper structures
	public struct gz_header
	{
		private int text;
		private uint time;
		private int xflags;
		private int os;
		private IntPtr extra;
		private uint extra_len;
		private uint extra_max;
		private IntPtr name;
		private uint name_max;
		private IntPtr comment;
		private uint comm_max;
		private int hcrc;
		private int done;
	}

	internal struct gz_stream
	{
		public z_stream stream;
		public ErrorCode z_err;   /* error code for last stream operation */
		public bool z_eof;    /* set if end of input file */
		public Stream file;   /* .gz file */
		public byte[] inbuf;  /* input buffer */
		public byte[] outbuf; /* output buffer */
		public int crc;   /* crc32 of uncompressed data */
		public string msg;  /* error message */
		public int transparent; /* allow output of uncompressed blocks */
		public int start; /* START_FILE or GZ_MAGIC[2], the stream start */
		public int inPtr;
		public int outPtr;        /* offset where to start reading from and writing to in out buffer */
		public int back;  /* one character push-back */
		public int last;  /* true if push-back is last character */

		public unsafe byte* @in;
		public unsafe byte* @out;
	}

	/// <summary>
	/// Reader returns a count and passes a buffer pointer back through its out parameter, while
	/// Writer receives a pointer plus a byte count cb.
	/// </summary>
	internal unsafe delegate Int32 Reader(IntPtr state, out Byte* buffer);
	internal unsafe delegate Int32 Writer(IntPtr state, Byte* buffer, Int32 cb);
	internal delegate IntPtr alloc_func(IntPtr opaque, uint items, uint size);
	internal delegate void free_func(IntPtr opaque, IntPtr address);
}
