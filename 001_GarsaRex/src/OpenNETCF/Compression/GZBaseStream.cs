/*
 * Implements gzip reading and writing over an underlying stream by driving native zlib through the
 * shared gz_stream state: the file, the input and output buffers, error and end flags, a running
 * CRC, byte counters and a pass-through mode. On the read side, check_header skips a member's
 * header, and gzread feeds inbuf to inflate into the caller's buffer. At the end of each member,
 * gzread checks the CRC trailer and moves on to any following member, while input that is not gzip
 * is copied through unchanged. On the write side, gzwrite deflates into outbuf and writes it out
 * in full blocks, and gzflush finishes through do_flush.
 */
using System;
using System.IO;
using OpenNETCF;

namespace OpenNETCF.Compression
{
    /// <summary>
    /// Base class for all GZStreams to inherit from
    /// </summary>
	public abstract partial class GZBaseStream : Stream
	{
		/// <summary>
		/// Every gzip member starts with these two bytes, and input that does not start with them
		/// is treated as raw data.
		/// </summary>
		private static byte[]   gz_magic = {31, 139};
		private const  int 		Z_BUFSIZE = 16384;
		private const  int 		MAX_WBITS = 15;
		private const  int 		DEF_MEM_LEVEL = 8;
		private const  int 		EOF = -1;
		
		protected Stream	baseStream;
		internal gz_stream	gzstream;

        /// <summary>
        /// Base class constructor
        /// </summary>
        /// <param name="baseStream"></param>
        public GZBaseStream(Stream baseStream)
		{
           this.baseStream = baseStream;
		}

		/// <summary>
		/// Check that the header is valid
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		unsafe private bool check_header(ref gz_stream s)
		{
			int method;			 // method byte
			GZIPFlags flags;
			
			// Returns true once a complete header has been skipped and next_in sits at the deflate
			// data. False means either raw data (transparent is set) or a bad header (z_err is
			// set).
			int len = s.stream.avail_in;
                        
			if (len < 2) 
			{
				// A lone buffered byte is moved to the start of inbuf and the refill goes right
				// after it, so the two magic bytes end up next to each other.
				if (len != 0) s.inbuf[0] = *s.stream.next_in;
				
				len = s.file.Read(s.inbuf, len, (int)(Z_BUFSIZE >> len));
				if (len == 0) s.z_eof = true;
                s.stream.avail_in += len;
                fixed (byte* inbuffixed = &s.inbuf[0]) s.stream.next_in = inbuffixed;
				if (s.stream.avail_in < 2)
				{
					// Fewer than two bytes in total cannot be gzip, so the 0 or 1 bytes present
					// are marked for pass-through.
					s.transparent = (int)s.stream.avail_in;
					return false;
				}
			}

			// Check the gzip magic header
			if(*(s.stream.next_in) != gz_magic[0] || *(s.stream.next_in + 1)  != gz_magic[1])
			{
				// The input is not gzip, so gzread's transparent branch will copy it unchanged.
				s.transparent = 1;
				return false;
			}
			
			s.stream.avail_in -= 2;
            s.stream.next_in = s.stream.next_in + 2;
			
			// Check the rest of the gzip header
			method = get_byte(ref s);
			
			flags  = (GZIPFlags)(byte)get_byte(ref s);                        
			
			// Under the gzip format the method byte must be 8 (deflate) and the three top flag
			// bits are reserved, so anything else is rejected.
			if (method != 8 || ((byte)flags & 0xE0) != 0)
			{
				s.z_err = ErrorCode.DataError;
				return false;
			}

			// Skips the four-byte modification time, the extra-flags byte and the OS byte.
			for(int i = 0; i < 6; i++)
				get_byte(ref s);
			
			if ((flags & GZIPFlags.EXTRA_FIELD) != 0)
			{ 
				// The optional extra field is a little-endian 16-bit length followed by that many
				// bytes.
				len  =  get_byte(ref s);
				len += (get_byte(ref s) << 8);
				
				// len is garbage if EOF but the loop below will quit anyway
				while (len-- != 0 && get_byte(ref s) != EOF) ;
			}

			int c;
			// The file name and comment are zero-terminated and are skipped up to the terminator
			// or the end of input.
			if ((flags & GZIPFlags.ORIG_NAME) != 0) 
			{
				do 
				{
                    c = get_byte(ref s);                    
				} while (c != 0 && c != EOF);
			}

			if ((flags & GZIPFlags.COMMENT) != 0) 
			{
				do 
				{
					c = get_byte(ref s);                    
				} while (c != 0 && c != EOF);
			}

			// The two-byte header CRC is skipped, not checked.
			if ((flags & GZIPFlags.HEAD_CRC) != 0)
			{						
				for (int i = 0; i < 2; i++)
					get_byte(ref s);
			}

			// Running out of input anywhere in the header makes it a data error.
			s.z_err = s.z_eof ? ErrorCode.DataError : ErrorCode.OK;

			return true;
		}

		/// <summary>
		/// Gets 1 byte out of the stream
		/// </summary>
		/// <param name="s"></param>
		/// <returns>A byte read fromthe stream or -1 if at the end of the stream</returns>
		unsafe private int get_byte(ref gz_stream s)
		{
			// Returns the next input byte as 0..255, refilling inbuf from the file when it is
			// empty, so EOF (-1) cannot be mistaken for a data byte. Once z_eof is set, every call
			// returns EOF.
			byte retVal;
			
			if (s.z_eof) 
				return EOF;

			if (s.stream.avail_in == 0)
			{
				s.stream.avail_in = s.file.Read(s.inbuf, 0, Z_BUFSIZE);
				
				if (s.stream.avail_in == 0)
				{
					s.z_eof = true;
					return EOF;
				}	
				fixed (byte* inbuffixed = &s.inbuf[0]) s.stream.next_in = inbuffixed;
			}
			s.stream.avail_in--;
			retVal = *(s.stream.next_in);
            s.stream.next_in = s.stream.next_in + 1;
			
			return retVal;
		}

        /// <summary>
        /// Pointer-step helpers; the ref overloads also store the advanced pointer back into the
        /// argument.
        /// </summary>
        private IntPtr Increment(ref IntPtr p)
        {
            return p = this.Increment(p);
        }
        private IntPtr Increment(IntPtr p)
        {
            return p + 1;
        }
        private IntPtr Increment(ref IntPtr p, int c)
        {
            return p = this.Increment(p, c);
        }
        private IntPtr Increment(IntPtr p, int c)
        {
            return IntPtr.Add(p, c);
        }

        #region Zlib port

        unsafe internal int gzread(ref gz_stream s, byte[] buf, int offset, int len)
        {
            // buf is pinned at offset and inbuf at 0, so the native calls can read and write
            // through raw pointers for the whole call.
            fixed (byte* orgfixed = &buf[offset])
            {
                fixed (byte* inbuffixed = &s.inbuf[0])
                {
                    byte* start = orgfixed;
                    byte* dest;
                    int n;

                    // After a hard error every call returns -1, and after the stream ends every
                    // call returns 0, Stream's end-of-data value.
                    if (s.z_err == ErrorCode.DataError || s.z_err == ErrorCode.ErrNo)
                    {
                        return -1;
                    }
                    if (s.z_err == ErrorCode.StreamEnd)
                    {
                        return 0;
                    }
                    dest = orgfixed;
                    s.stream.next_out = orgfixed;
                    s.stream.avail_out =  len;

                    // A byte held back in s.back is delivered first, and if it was the last byte
                    // the stream ends right after it.
                    if (s.stream.avail_out != 0 && s.back != EOF)
                    {
                        *dest = (byte)s.back;
                        dest++;
                        s.stream.next_out++;
                        s.stream.avail_out--;
                        s.back = EOF;
                        s.@out++;
                        start++;
                        if (s.last != 0)
                        {
                            s.z_err = ErrorCode.StreamEnd;
                            return 1;
                        }
                    }
                    while (s.stream.avail_out != 0)
                    {
                        // For raw input, copies what is already buffered, reads the rest straight
                        // from the file into the caller's buffer and returns the count, with 0
                        // marking the end of input.
                        if (s.transparent != 0)
                        {
                            n = (int)s.stream.avail_in;
                            if (n > s.stream.avail_out)
                                n = (int)s.stream.avail_out;
                            if (n > 0)
                            {
                                zlib_native.memcpy(s.stream.next_out, s.stream.next_in, n);
                                dest += n;
                                s.stream.next_out += n;
                                s.stream.next_in += n;
                                s.stream.avail_out -= n;
                                s.stream.avail_in -= n;
                            }
                            if (s.stream.avail_out > 0)
                            {
                                s.stream.avail_out -= s.file.Read(buf, offset + (int)(dest - orgfixed), (int)s.stream.avail_out);
                            }
                            len -= (int)s.stream.avail_out;
                            s.@in += len;
                            s.@out += len;
                            if (len == 0)
                                s.z_eof = true;
                            return len;
                        }
                        if (s.stream.avail_in == 0 && !s.z_eof)
                        {
                            // Refills inbuf only when it is drained and input has not ended, and
                            // points next_in back at its start.
                            s.stream.avail_in = s.file.Read(s.inbuf, 0, Z_BUFSIZE);
                            if (s.stream.avail_in == 0)
                            {
                                s.z_eof = true;
                            }
                            s.stream.next_in = inbuffixed;
                        }
                        // Adding the available counts before inflate and subtracting them after
                        // grows the totals by exactly what inflate consumed and produced: 100
                        // bytes available and 40 left afterwards adds 60.
                        s.@in += (int)s.stream.avail_in;
                        s.@out += (int)s.stream.avail_out;
                        s.z_err = zlib_native.inflate(ref s.stream, (int)ZLibFlags.NoFlush);
                        s.@in -= (int)s.stream.avail_in;
                        s.@out -= (int)s.stream.avail_out;

                        if (s.z_err == ErrorCode.StreamEnd)
                        {
                            // At a member's end, the CRC is extended over the bytes produced since
                            // start, then compared with the 4-byte trailer CRC, and the 4-byte
                            // length that follows is skipped.
                            s.crc = zlib_native.crc32(s.crc, (IntPtr)start, (int)(s.stream.next_out - start));
                            start = s.stream.next_out;

                            if (getLong(ref s) != s.crc)
                            {
                                s.z_err = ErrorCode.DataError;
                            }
                            else
                            {
                                getLong(ref s);
                                // Any following gzip member is parsed, and inflate restarts with a
                                // fresh CRC, so concatenated gzip data reads as one stream.
                                check_header(ref s);
                                if (s.z_err == ErrorCode.OK)
                                {
                                    zlib_native.inflateReset(ref s.stream);
                                    s.crc = zlib_native.crc32(0, null, 0);
                                }
                            }
                        }
                        if (s.z_err != ErrorCode.OK || s.z_eof)
                            break;
                    }

                    // Folds the bytes produced in the last pass into the running CRC.
                    s.crc = zlib_native.crc32(s.crc, (IntPtr)start, (int)(s.stream.next_out - start));

                    // -1 is returned only when nothing was produced and an error occurred; partial
                    // output is still returned as a count.
                    if (len == s.stream.avail_out && (s.z_err == ErrorCode.DataError || s.z_err == ErrorCode.ErrNo))
                    {
                        return -1;
                    }

                    // The number of bytes produced is the requested length minus the unused output
                    // space.
                    return len - s.stream.avail_out;
                }
            }
        }

        unsafe internal int gzwrite(ref gz_stream s, byte[] buf, int offset, int len)
        {
            fixed (byte* start = &buf[offset])
            {
                fixed (byte* outbuffixed = &s.outbuf[0])
                {
                    // Input is pinned and handed to deflate, which is called until all of it is
                    // consumed or an error stops it.
                    s.stream.next_in = start;
                    s.stream.avail_in = len;

                    while (s.stream.avail_in != 0)
                    {
                        // Whenever outbuf is full, it is written to the file as one Z_BUFSIZE
                        // block and reused; an IOException stops the loop with ErrNo.
                        if (s.stream.avail_out == 0)
                        {
                            s.stream.next_out = outbuffixed;
                            try
                            {
                                s.file.Write(s.outbuf, 0, Z_BUFSIZE);
                            }
                            catch (System.IO.IOException)
                            {
                                s.z_err = ErrorCode.ErrNo;
                                break;
                            }
                            s.stream.avail_out = Z_BUFSIZE;
                        }
                        s.@in += (int)s.stream.avail_in;
                        s.@out += (int)s.stream.avail_out;
                        s.z_err = zlib_native.deflate(ref s.stream, (int)ZLibFlags.NoFlush);
                        s.@in -= (int)s.stream.avail_in;
                        s.@out -= (int)s.stream.avail_out;
                        if (s.z_err != ErrorCode.OK)
                            break;
                    }
                    s.crc = zlib_native.crc32(s.crc, (IntPtr)start, len);

                    // Returns the number of input bytes deflate consumed.
                    len -= (int)s.stream.avail_in;
                    
                    return len;
                }
            }
        }

        unsafe internal ErrorCode gzflush(ref gz_stream s, int flush)
        {
            ErrorCode err = do_flush(ref s, flush);

            if (err != ErrorCode.OK)
                return err;
            s.file.Flush();
            // A do_flush error is returned as is, and after the file is flushed a stream-end state
            // counts as success.
            return s.z_err == ErrorCode.StreamEnd ? ErrorCode.OK : s.z_err;
        }

        /// <summary>
        /// Reads a 32-bit little-endian value from the stream
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        unsafe private int getLong(ref gz_stream s)
        {
            // Assembles four bytes little-endian: the bytes 78 56 34 12 (hex) give 0x12345678.
            int x = (int)get_byte(ref s);
            int c;

            x += (get_byte(ref s) << 8);
            x += (get_byte(ref s) << 16);
            c = get_byte(ref s);

            if (c == EOF) 
                s.z_err = ErrorCode.DataError;
            x += (c << 24);

            return x;
        }
        #endregion

        #region overrides
        // currently overriding these to satisfy Stream derivations, but these generate
        // exceptions since we don't have functionality to support them
        public override bool CanSeek
		{
			// Compressed data has no byte-addressable positions, so seeking is reported as
			// unsupported, and Seek, Length and Position throw.
			get
			{
                // we can't seek for a compressed stream
				return false;
			}
		}

		public override void Flush()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override Int64 Length
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public override Int64 Position
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override void SetLength(long value)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new Exception("The method or operation is not implemented.");
		}
        /// <summary>
        /// Closes only the underlying stream.
        /// </summary>
        public override void Close()
        {
            baseStream.Close();
        }
        #endregion
    }
}
