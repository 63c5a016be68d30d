namespace OpenNETCF.Compression
{
	/// <summary>
	/// Summary description for zlibCE.
	/// </summary>
	public class zlibCE
	{
		internal const int CHUNK = 16384;

		/// <param name="dlen">the number of bytes written to destination</param>
		public static ErrorCode Compress(byte[] destination, byte[] source, out int dlen)
		{
			dlen = destination.Length;
			int slen = source.Length;
			ErrorCode ret = zlib_native.compress(destination, ref dlen, source, slen);

			return ret;
		}

		/// <param name="dlen">the number of bytes written to destination</param>
		public static ErrorCode Uncompress(byte[] destination, byte[] source, out int dlen)
		{
			dlen = destination.Length;
			int slen = source.Length;
			ErrorCode ret = zlib_native.uncompress(destination, ref dlen, source, slen);

			return ret;
		}
	}
}
