// Stands in for the parts of OpenNETCF.Compression (Smart Device Framework) that src/OpenNETCF/Compression
// uses but does not hold: zlib's return codes, compression level and flush values (zlib's own numbers),
// and GZBaseStream's gz_open and do_flush, ported from zlib's gzio.c over the same zlibce calls.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace OpenNETCF.Compression
{
    public enum ErrorCode
    {
        OK = 0,
        StreamEnd = 1,
        ErrNo = -1,
        DataError = -3,
        BufError = -5
    }

    public enum CompressionLevel
    {
        Default = -1
    }

    public enum ZLibFlags
    {
        NoFlush = 0
    }

    public abstract partial class GZBaseStream
    {
        private const byte OS_CODE = 0x0b;      // gzip header OS byte for Win32 (NTFS)

        // gz_open: sets up the stream state for reading (inflate, header skipped) or writing (deflate,
        // header written). The buffers are pinned, as the native calls keep pointers into them.
        unsafe internal gz_stream? GZOpen(Stream file, CompressionLevel level, CompressionStrategy strategy, bool forReading)
        {
            gz_stream s = new gz_stream();
            ErrorCode err;

            s.file = file;
            s.z_err = ErrorCode.OK;
            s.back = EOF;
            s.crc = zlib_native.crc32(0, null, 0);

            if (forReading)
            {
                s.inbuf = new byte[Z_BUFSIZE];
                s.@in = (byte*)GCHandle.Alloc(s.inbuf, GCHandleType.Pinned).AddrOfPinnedObject();
                s.stream.next_in = s.@in;
                err = zlib_native.inflateInit2(ref s.stream, -MAX_WBITS, zlib_native.zlibVersion(), sizeof(z_stream));
            }
            else
            {
                s.outbuf = new byte[Z_BUFSIZE];
                s.stream.next_out = (byte*)GCHandle.Alloc(s.outbuf, GCHandleType.Pinned).AddrOfPinnedObject();
                err = zlib_native.deflateInit2(ref s.stream, level, zlib_native.Z_DEFLATED, -MAX_WBITS,
                                               DEF_MEM_LEVEL, strategy, zlib_native.zlibVersion(), sizeof(z_stream));
            }
            if (err != ErrorCode.OK)
                return null;

            s.stream.avail_out = Z_BUFSIZE;

            if (forReading)
            {
                check_header(ref s);
            }
            else
            {
                byte[] header = { gz_magic[0], gz_magic[1], zlib_native.Z_DEFLATED, 0, 0, 0, 0, 0, 0, OS_CODE };
                file.Write(header, 0, header.Length);
                s.start = header.Length;
            }
            return s;
        }

        // do_flush: deflates what is pending with the given flush value and writes out the output buffer
        // until deflate has nothing more to give.
        unsafe internal ErrorCode do_flush(ref gz_stream s, int flush)
        {
            bool done = false;

            fixed (byte* outbuffixed = &s.outbuf[0])
            {
                s.stream.avail_in = 0;
                for (;;)
                {
                    int len = Z_BUFSIZE - s.stream.avail_out;
                    if (len != 0)
                    {
                        try
                        {
                            s.file.Write(s.outbuf, 0, len);
                        }
                        catch (IOException)
                        {
                            s.z_err = ErrorCode.ErrNo;
                            return ErrorCode.ErrNo;
                        }
                        s.stream.next_out = outbuffixed;
                        s.stream.avail_out = Z_BUFSIZE;
                    }
                    if (done)
                        break;
                    s.@out += s.stream.avail_out;
                    s.z_err = zlib_native.deflate(ref s.stream, flush);
                    s.@out -= s.stream.avail_out;

                    // A second flush in a row has nothing to do.
                    if (len == 0 && s.z_err == ErrorCode.BufError)
                        s.z_err = ErrorCode.OK;

                    // deflate is done when it leaves room in the output buffer.
                    done = (s.stream.avail_out != 0 || s.z_err == ErrorCode.StreamEnd);
                    if (s.z_err != ErrorCode.OK && s.z_err != ErrorCode.StreamEnd)
                        break;
                }
            }
            return s.z_err == ErrorCode.StreamEnd ? ErrorCode.OK : s.z_err;
        }
    }
}
