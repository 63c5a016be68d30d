/*
 * Serializes float arrays and strings into byte arrays with BitConverter: four bytes per float, or
 * an int length prefix followed by two bytes per char.
 */
using System;


namespace GarsaRex
{
/// <summary>
	/// convert byte arrays to appropriate types
	/// </summary>
	public class ByteConverter
	{
		public static byte[] GetBytes(float[] data, int start, int number)
		{
			byte[] returnData = null;
			// Returns null when the range runs past the array. Otherwise, start 2 and number 3 on
			// a 5-element array yield 12 bytes.
			if (start + number <= data.Length)
			{
				int currentSize = 4;
				returnData = new byte[currentSize * number];
				for (int i = start; i < (start + number); i++)
				{
					Array.Copy(BitConverter.GetBytes(data[i]), 0, returnData, currentSize * (i - start), currentSize);
				}
			}
			return returnData;
		}

		public static byte[] GetBytes(string data)
		{
			byte[] returnData = null;
			// An empty string yields null. Otherwise the 4-byte prefix is followed by the chars,
			// so "ab" becomes 8 bytes.
			if (data.Length > 0)
			{
				int intCurrentSize = BitConverter.GetBytes(data.Length).Length;
				int currentSize = BitConverter.GetBytes(data[0]).Length;
				returnData = new byte[intCurrentSize + (currentSize * data.Length)];
				Array.Copy(BitConverter.GetBytes(data.Length), 0, returnData, 0, intCurrentSize);
				for (int i = 0; i < data.Length; i++)
				{
					Array.Copy(BitConverter.GetBytes(data[i]), 0, returnData, intCurrentSize + (currentSize * i), currentSize);
				}
			}

			return returnData;
		}

		public static byte[] GetBytes(float[] data)
		{
			return GetBytes(data, 0, data.Length);
		}
	}
}
