/*
 * Decodes Base64 text whose bytes hold UTF-16 little-endian characters.
 */
using System;

namespace NativeInterop
{
	class Bootstrapper
	{
		static internal string DecodeString(string encoded)
		{
			// Malformed Base64 throws FormatException here, so callers in try blocks return false.
			byte[] binary = Convert.FromBase64String(encoded);
			return System.Text.Encoding.Unicode.GetString(binary, 0, binary.Length);
		}
	}
}
