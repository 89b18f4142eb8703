using System;

namespace Helper
{
	public static class EncodeExtensions
	{
		/// <summary>
		/// Wandelt einen Base64- String in ein Byte- Array
		/// </summary>
		public static byte[] DecodeBase642ByteArray(this string base64)
		{
			// Throws FormatException for text that is not valid Base64 and ArgumentNullException
			// for null.
			return Convert.FromBase64String(base64);
		}
	}
}
