namespace OpenNETCF.Compression
{
	/// <summary>
	/// Summary description for zlibCE.
	/// </summary>
	public class zlibCE
	{
		internal const int CHUNK = 16384;

		public static ErrorCode Compress(byte[] destination, byte[] source)
		{
			int dlen = destination.Length;
			int slen = source.Length;
			ErrorCode ret = zlib_native.compress(destination, ref dlen, source, slen);

			return ret;
		}

		public static ErrorCode Uncompress(byte[] destination, byte[] source)
		{
			int dlen = destination.Length;
			int slen = source.Length;
			ErrorCode ret = zlib_native.uncompress(destination, ref dlen, source, slen);

			return ret;
		}
	}
}
