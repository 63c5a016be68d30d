/*
 * GenerateKeys turns a seed into three 32-bit keys by running every seed byte through CRC-32 steps
 * and a multiply-add, then returns them as twelve little-endian bytes. The encrypt transform takes
 * such a key block through SetKeys and encrypts one byte at a time. Each input byte is XORed with
 * the byte from TransformByte, and then UpdateKeys is called with the plaintext byte. The key
 * state carries over between calls, so bytes must be passed in stream order.
 */
using System;
using System.Security.Cryptography;

namespace ICSharpCode.SharpZipLib.Encryption {
	/// <summary>
	/// PkzipClassic embodies the classic or original encryption facility used in PKZIP archives.
	/// It has been superceded by more recent and more sophisticated encryption mechanisms
	/// but is still widely used.
	/// </summary>
	public abstract class PkzipClassic : SymmetricAlgorithm
	{
		/// <summary>
		/// Generates encryption keys from a seed.
		/// </summary>
		/// <param name="seed">A byte array of any size to be used as a seed.</param>
		/// <returns>A new byte array with a length of twelve holding the generated keys.</returns>
		public static byte[] GenerateKeys(byte[] seed)
		{
			if (seed == null) {
				throw new ArgumentNullException("seed");
			}
			
			// Rejecting an empty seed means the mixing loop always runs at least one round.
			if (seed.Length == 0) {
				throw new ArgumentException("Length is zero", "seed");
			}

			// Initial key values
			UInt32[] keys = new UInt32[] {
				0x12345678,
				0x23456789,
				0x34567890
			};
			
			for (int i = 0; i < seed.Length; ++i) {
				keys[0] = ICSharpCode.SharpZipLib.Checksums.Crc32.ComputeCrc32(keys[0], seed[i]);
				// Only the low byte of the freshly updated keys[0] feeds keys[1], so the keys
				// depend on each other within a single round.
				keys[1] = keys[1] + (byte)keys[0];
				// This relies on uint wraparound: the product is taken modulo 2^32.
				keys[1] = keys[1] * 0x08088405 + 1;
				// The top byte of keys[1] is what feeds the CRC step for keys[2].
				keys[2] = ICSharpCode.SharpZipLib.Checksums.Crc32.ComputeCrc32(keys[2], (byte)(keys[1] >> 24));
			}

			// Each key is packed little-endian at offsets 0, 4 and 8; for example, 0x0A0B0C0D is
			// stored as 0D, 0C, 0B, 0A.
			byte[] result = new byte[12];
			result[0] = (byte)(keys[0] & 0xFF);
			result[1] = (byte)((keys[0] >> 8) & 0xFF);
			result[2] = (byte)((keys[0] >> 16) & 0xFF);
			result[3] = (byte)((keys[0] >> 24) & 0xFF);
			result[4] = (byte)(keys[1] & 0xFF);
			result[5] = (byte)((keys[1] >> 8) & 0xFF);
			result[6] = (byte)((keys[1] >> 16) & 0xFF);
			result[7] = (byte)((keys[1] >> 24) & 0xFF);
			result[8] = (byte)(keys[2] & 0xFF);
			result[9] = (byte)((keys[2] >> 8) & 0xFF);
			result[10] = (byte)((keys[2] >> 16) & 0xFF);
			result[11] = (byte)((keys[2] >> 24) & 0xFF);
			return result;
		}
	}
	
	/// <summary>
	/// PkzipClassic CryptoTransform for encryption.
	/// </summary>
	class PkzipClassicEncryptCryptoTransform : PkzipClassicCryptoBase, ICryptoTransform
	{
		#region Constructors
		internal PkzipClassicEncryptCryptoTransform(byte[] keyBlock)
		{
			// Each instance starts from the supplied block, for example the twelve bytes that
			// GenerateKeys returns.
			SetKeys(keyBlock);
		}
		#endregion
		
		/// <summary>
		/// Transforms the specified region of the input byte array and returns the result.
		/// </summary>
		/// <param name="inputBuffer">The input to transform.</param>
		/// <param name="inputOffset">The offset into the input.</param>
		/// <param name="inputCount">The number of bytes to transform.</param>
		/// <returns>The transformed bytes.</returns>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			// The result is exactly inputCount bytes long, so a count of zero gives an empty
			// array.
			byte[] result = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, result, 0);
			return result;
		}

		/// <summary>
		/// Transforms the specified region of the input byte array and copies the resulting 
		/// transform to the specified region of the output byte array.
		/// </summary>
		/// <param name="inputBuffer">The input to transform.</param>
		/// <param name="inputOffset">The offset into the input.</param>
		/// <param name="inputCount">The number of bytes to transform.</param>
		/// <param name="outputBuffer">The buffer receiving the output.</param>
		/// <param name="outputOffset">The offset into the output.</param>
		/// <returns>The number of bytes written.</returns>
		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount,
			byte[] outputBuffer, int outputOffset)
		{
			// No bounds are checked here: outputBuffer must have room for inputCount bytes
			// starting at outputOffset.
			for (int i = inputOffset; i < inputOffset + inputCount; ++i) {
				// The plaintext byte is saved first because the input and output may be the same
				// array, and the write below would overwrite it.
				byte oldbyte = inputBuffer[i];
				outputBuffer[outputOffset++] = (byte)(inputBuffer[i] ^ TransformByte());
				UpdateKeys(oldbyte);
			}
			// Each input byte produces exactly one output byte.
			return inputCount;
		}
		
		public bool CanReuseTransform
		{
			get {
				return true;
			}
		}

		/// <summary>
		/// With block sizes of one, input of any length is transformed without padding or buffering
		/// of partial blocks.
		/// </summary>
		public int InputBlockSize
		{
			get {
				return 1;
			}
		}

		public int OutputBlockSize
		{
			get {
				return 1;
			}
		}

		public bool CanTransformMultipleBlocks
		{
			get {
				return true;
			}
		}
		
		/// <summary>
		/// Cleanup.
		/// </summary>
		public void Dispose()
		{
			Reset();
		}
	}
}
