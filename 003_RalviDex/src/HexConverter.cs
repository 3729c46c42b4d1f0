/*
 * Converts bytes to and from hexadecimal text. Output has a "0x" prefix and two uppercase digits
 * per byte. Input accepts an optional "0x" prefix (lowercase x only) and digits of either case,
 * and throws HexFormatException on an odd digit count or a bad character.
 */
using System;
using System.Text;

public static class HexConverter
{
	public static string ToHexString(byte[] bytes)
	{
		StringBuilder builder = new StringBuilder("0x");
		foreach (byte value in bytes)
		{
			builder.Append(value.ToString("X2"));
		}
		return builder.ToString();
	}

	public static byte[] FromHexString(string hex)
	{
		int start = hex.StartsWith("0x") ? 2 : 0;
		int digitCount = hex.Length - start;
		if (digitCount % 2 == 1)
		{
			throw new HexFormatException("The hex string cannot have an odd number of digits.");
		}
		// Each pair of digits gives one byte: "0x1F" yields (1 << 4) + 15 = 31.
		byte[] result = new byte[digitCount >> 1];
		for (int i = 0; i < result.Length; i++)
		{
			int index = start + i * 2;
			int high = HexDigitValue(hex[index], index);
			int low = HexDigitValue(hex[index + 1], index + 1);
			result[i] = (byte)((high << 4) + low);
		}
		return result;
	}

	public static int HexDigitValue(char digit, int index = -1)
	{
		if (digit >= '0' && digit <= '9')
		{
			return digit - '0';
		}
		if (digit >= 'A' && digit <= 'F')
		{
			return digit - 'A' + 10;
		}
		if (digit >= 'a' && digit <= 'f')
		{
			return digit - 'a' + 10;
		}
		// The reported index counts from the start of the whole string, prefix included.
		string message = (index != -1)
			? string.Format("Unexpected character '{0}' at index {1}.", digit, index)
			: string.Format("Unexpected character '{0}'.", digit);
		throw new HexFormatException(message);
	}
}
