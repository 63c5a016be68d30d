using System;
using System.Runtime.InteropServices;
using System.Runtime;

namespace OpenNETCF.Compression
{
    // Wraps the zlib.dll for WM/WCE
    internal unsafe class zlib_native
    {
        public const int Z_NO_FLUSH = 0;
        public const int Z_PARTIAL_FLUSH = 1;
        public const int Z_SYNC_FLUSH = 2;
        public const int Z_FULL_FLUSH = 3;
        public const int Z_FINISH = 4;
        public const int Z_BLOCK = 5;
        public const int Z_NO_COMPRESSION = 0;
        public const int Z_BEST_SPEED = 1;
        public const int Z_BEST_COMPRESSION = 9;
        public const int Z_DEFAULT_COMPRESSION = (-1);
        public const int Z_DEFLATED = 8;
        public const int Z_NULL = 0;

        [DllImport("zlibce")]
        public static extern IntPtr zlibVersion();

        [DllImport("zlibce")]
        public static extern ErrorCode deflateInit_(ref z_stream strm, int level, IntPtr version, int size);
        public static ErrorCode deflateInit(ref z_stream strm, int level)
        {
            return deflateInit_(ref strm, level, zlibVersion(), sizeof(z_stream));
        }

        [DllImport("zlibce", EntryPoint = "deflateInit2_")]
        public static extern ErrorCode deflateInit2(ref z_stream strm, CompressionLevel level,
            int method, int windowBits, int memLevel, CompressionStrategy strategy,
            IntPtr version, int size);

        [DllImport("zlibce")]
        public static extern ErrorCode deflate(ref z_stream strm, int flush);

        [DllImport("zlibce")]
        public static extern int deflateEnd(ref z_stream strm);

        [DllImport("zlibce")]
        public static extern ErrorCode inflateInit_(ref z_stream strm, IntPtr version, int size);

        public static ErrorCode inflateInit(ref z_stream strm)
        {
            return inflateInit_(ref strm, zlibVersion(), sizeof(z_stream));
        }

        [DllImport("zlibce", EntryPoint = "inflateInit2_")]
        public static extern ErrorCode inflateInit2(ref z_stream strm, int windowBits,
            IntPtr version, int stream_size);

        [DllImport("zlibce")]
        public static extern ErrorCode inflate(ref z_stream strm, int flush);

        [DllImport("zlibce")]
        public static extern int inflateEnd(ref z_stream strm);

        // Initializes the internal stream state for decompression.  The fields
        // zalloc, zfree and opaque must be initialized before by the caller.  If
        // zalloc and zfree are set to Z_NULL, inflateBackInit updates them to
        // use default allocation functions.
        //
        // inflateBackInit returns Z_OK on success, Z_MEM_ERROR if there was not
        // enough memory, Z_STREAM_ERROR if the parameters are invalid, or
        // Z_VERSION_ERROR if the zlib library version is incompatible with the
        // version assumed by the caller.  msg is set to null if there is no
        // error message.  inflateBackInit does not perform any decompression other
        // than reading the two zlib header bytes, if they are present, and writing
        // them to the window.  All other decompression takes place in
        // inflateBack.
        [DllImport("zlibce")]
        public static extern ErrorCode inflateBackInit_(ref z_stream strm, int windowBits,
            byte[] window, IntPtr version, int stream_size);
        
        static public ErrorCode inflateBackInit(ref z_stream strm, int windowBits)
        {
            GCHandle pinned;
            return inflateBackInit(ref strm, out pinned);
        }

        // The window stays pinned until the returned handle is freed.
        private static ErrorCode inflateBackInit(ref z_stream strm, out GCHandle pinned)
        {
            byte[] window = new byte[65282];
            pinned = GCHandle.Alloc(window, GCHandleType.Pinned);
            return inflateBackInit_(ref strm, 15, window, // 15 == MAX_Win_Bits
                zlibVersion(), sizeof(z_stream));
        }


        // inflateBack() does a raw inflate with a single call using a call-back
        // interface for input and output.  This is potentially more efficient
        // than inflate() for file i/o applications, in that it avoids copying
        // between the output and the sliding window by simply making the window
        // itself the output buffer.  This function trusts the application to not
        // change the output buffer passed by the output function, at least until
        // inflateBack() returns.
        //
        // inflateBackInit() must be called first to allocate the internal state
        // and to initialize the state with the user-provided window buffer.
        // inflateBack() may then be used multiple times to inflate a complete, raw
        // deflate stream with each call.  inflateBackEnd() is then called to free
        // the allocated state.
        //
        // A raw deflate stream is one with no zlib or gzip header or trailer.
        // This routine would normally be used in a utility that reads zip or gzip
        // files and writes out uncompressed files.  The utility would decode the
        // header and process the trailer on its own, hence this routine expects
        // only the raw deflate stream to decompress.  This is different from the
        // normal behavior of inflate(), which expects either a zlib or gzip
        // header and trailer around the deflate stream.
        //
        // inflateBack() uses two subroutines supplied by the caller that are then
        // called by inflateBack() for input and output.  inflateBack() calls those
        // routines until it reads a complete deflate stream and writes out all of
        // the uncompressed data, or until it encounters an error.  The function's
        // parameters and return types are defined above in the in_func and
        // out_func typedefs.  inflateBack() will call in(in_desc, &buf) which
        // should return the number of bytes of provided input, and a pointer to
        // that input in buf.  If there is no input available, in() must return
        // zero--buf is ignored in that case--and inflateBack() will return a
        // buffer error.  inflateBack() will call out(out_desc, buf, len) to write
        // the uncompressed data buf[0..len-1].  out() should return zero on
        // success, or non-zero on failure.  If out() returns non-zero, inflateBack()
        // will return with an error.  Neither in() nor out() are permitted to
        // change the contents of the window provided to inflateBackInit(), which
        // is also the buffer that out() uses to write from.  The length written by
        // out() will be at most the window size.  Any non-zero amount of input may
        // be provided by in().
        //
        // For convenience, inflateBack() can be provided input on the first call by
        // setting strm->next_in and strm->avail_in.  If that input is exhausted,
        // then in() will be called.  Therefore strm->next_in must be initialized
        // before calling inflateBack().  If strm->next_in is Z_NULL, then in() will
        // be called immediately for input.  If strm->next_in is not Z_NULL, then
        // strm->avail_in must also be initialized, and then if strm->avail_in is
        // not zero, input will initially be taken from *strm->next_in[0 ..
        // strm->avail_in - 1].
        //
        // The in_desc and out_desc parameters of inflateBack() is passed as the
        // first parameter of in() and out() respectively when they are called.
        // These descriptors can be optionally used to pass any information that
        // the caller- supplied in() and out() functions need to do their job.
        //
        // On return, inflateBack() will set strm->next_in and strm->avail_in to
        // pass back any unused input that was provided by the last in() call.  The
        // return values of inflateBack() can be Z_STREAM_END on success, Z_BUF_ERROR
        // if in() or out() returned an error, Z_DATA_ERROR if there was a format
        // error in the deflate stream (in which case strm->msg is set to indicate
        // the nature of the error), or Z_STREAM_ERROR if the stream was not
        // properly initialized.  In the case of Z_BUF_ERROR, an input or output
        // error can be distinguished using strm->next_in which will be Z_NULL only
        // if in() returned an error.  If strm->next is not Z_NULL, then the Z_BUF_ERROR
        // was due to out() returning non-zero.  (in() will always be called before
        // out(), so strm->next_in is assured to be defined if out() returns non-zero.)
        // Note that inflateBack() cannot return Z_OK.
        [DllImport("zlibce")]
        public static extern ErrorCode inflateBack(ref z_stream strm, Reader inf,
            IntPtr in_desc, Writer outf, IntPtr out_desc);

        // All memory allocated by inflateBackInit() is freed.  inflateBackEnd()
        // returns Z_OK on success, or Z_STREAM_ERROR if the stream state was
        // inconsistent.
        [DllImport("zlibce")]
        public static extern ErrorCode inflateBackEnd(ref z_stream strm);

        // This function is equivalent to inflateEnd followed by inflateInit,
        // but does not free and reallocate all the internal decompression state.
        // The stream will keep attributes that may have been set by inflateInit2.
        //
        // inflateReset returns Z_OK if success, or Z_STREAM_ERROR if the source
        // stream state was inconsistent (such as zalloc or state being NULL).
        [DllImport("zlibce")]
        public static extern int inflateReset(ref z_stream strm);

        [DllImport("zlibce")]
        public static extern ErrorCode compress(Byte[] dest,
                                    ref int destLen,
                                    Byte[] source, int sourceLen);

        [DllImport("zlibce")]
        public static extern int compress2(byte[] dest, ref int destLen, byte[] source,
            int sourceLen, int level);

        [DllImport("zlibce")]
        public static extern ErrorCode uncompress(Byte[] dest,
                                    ref int destLen,
                                    Byte[] source, int sourceLen);

        [DllImport("zlibce")]
        public static extern int gzopen(string path, string mode);

        [DllImport("zlibce")]
        public static extern int gzread(int file, IntPtr buf, int len);

        [DllImport("zlibce")]
        public static extern int gzwrite(int file, IntPtr buf, int len);

        [DllImport("zlibce")]
        public static extern int gztell(int file);

        [DllImport("zlibce")]
        public static extern int gzseek(int file, int offset, int whence);

        [DllImport("zlibce")]
        public static extern int gzclose(int file);

        [DllImport("zlibce")]
        public static extern int crc32(int crc, byte[] buf, int len);

        [DllImport("zlibce")]
        public static extern int crc32(int crc, IntPtr buf, int len);

        [DllImport("zlibce", EntryPoint = "zlibVesrion")]
        public static extern IntPtr zlibVesrion();
        
        [DllImport("coredll")]
        public static extern void memcpy(IntPtr p1, IntPtr p2, int cb);

        [DllImport("coredll")]
        public static extern void memcpy(byte* p1, byte* p2, int cb);
        
        public static ErrorCode Inflate2(Writer writer, Reader reader)
        {
            z_stream strm = new z_stream();

            // initialize stream
            GCHandle window;
            ErrorCode err = inflateBackInit(ref strm, out window);
            if (err != ErrorCode.OK)
            {
                window.Free();
                return err;
            }

            err = inflateBack(ref strm, reader, IntPtr.Zero, writer, IntPtr.Zero);
            if (err != ErrorCode.StreamEnd)
            {
                inflateBackEnd(ref strm);
                window.Free();
                return err;
            }

            // close things down
            err = inflateBackEnd(ref strm);
            window.Free();

            return err;
        }
    }
}
