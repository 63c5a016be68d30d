/*
 * Mirrors the native zlib stream structure field for field, with sequential layout so it can be
 * passed by reference to the native inflate and deflate calls. Each next_* pointer and its avail_*
 * count advance together as data is consumed and produced.
 */
using System;

namespace OpenNETCF.Compression
{
	/// <summary>
	/// Stream layout information
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	internal struct z_stream 
	{
		unsafe public byte* next_in;          // next input byte
		public int      avail_in;		// number of bytes available at next_in
		public int      total_in;		// total nb of input bytes read so far
    
		unsafe public byte* next_out;      // next output byte should be put there
		public int     avail_out;		// remaining free space at next_out
		public int     total_out;		// total nb of bytes output so far
    
		public IntPtr     msg;		// last error message, NULL if no error
		private IntPtr     state;		// not visible by applications
    
		public IntPtr     zalloc;	// used to allocate the internal state
		public IntPtr     zfree;	// used to free the internal state
		public IntPtr     opaque;	// private data object passed to zalloc and zfree
    
		public int      data_type;	// best guess about the data type: ascii or binary
		public int      adler;		// adler32 value of the uncompressed data
		public uint     reserved;	// reserved for future use

        /// <summary>
        /// Converts the message IntPtr to a string
        /// </summary>
        public string Message
        {
            get
            {
                // A null msg pointer means there is no error text, reported as an empty string;
                // otherwise the native text is read as a null-terminated 8-bit string.
                if (this.msg == IntPtr.Zero)
                {
                    return "";
                }
                int len = 0;
                while (System.Runtime.InteropServices.Marshal.ReadByte(this.msg, len) != 0)
                {
                    len++;
                }
                byte[] bytes = new byte[len];
                System.Runtime.InteropServices.Marshal.Copy(this.msg, bytes, 0, len);
                return System.Text.Encoding.ASCII.GetString(bytes, 0, len);
            }
        }
    }
}
