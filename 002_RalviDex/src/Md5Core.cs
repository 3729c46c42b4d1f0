using System;

/// <summary>
/// The MD5 block function and final padding (RFC 1321) used by Md5HashAlgorithm. The state's
/// Left, Top, Right and Bottom hold the words A, B, C and D.
/// </summary>
internal static class Md5Core
{
	private static readonly int[] Shifts =
	{
		7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22,
		5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20,
		4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23,
		6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21
	};

	private static readonly uint[] Constants = CreateConstants();

	private static uint[] CreateConstants()
	{
		uint[] constants = new uint[64];
		for (int i = 0; i < 64; i++)
		{
			constants[i] = (uint)(long)Math.Floor(Math.Abs(Math.Sin(i + 1)) * 4294967296.0);
		}
		return constants;
	}

	/// <summary>
	/// Mixes the 64 bytes at offset into the state.
	/// </summary>
	internal static void ProcessBlock(byte[] data, ref Rect state, int offset)
	{
		uint[] words = new uint[16];
		for (int i = 0; i < 16; i++)
		{
			words[i] = BitConverter.ToUInt32(data, offset + i * 4);
			if (!BitConverter.IsLittleEndian)
			{
				words[i] = (words[i] >> 24) | ((words[i] >> 8) & 0xFF00u) | ((words[i] << 8) & 0xFF0000u) | (words[i] << 24);
			}
		}
		uint a = state.Left, b = state.Top, c = state.Right, d = state.Bottom;
		for (int i = 0; i < 64; i++)
		{
			uint f;
			int g;
			if (i < 16)
			{
				f = (b & c) | (~b & d);
				g = i;
			}
			else if (i < 32)
			{
				f = (d & b) | (~d & c);
				g = (5 * i + 1) % 16;
			}
			else if (i < 48)
			{
				f = b ^ c ^ d;
				g = (3 * i + 5) % 16;
			}
			else
			{
				f = c ^ (b | ~d);
				g = (7 * i) % 16;
			}
			uint sum = a + f + Constants[i] + words[g];
			a = d;
			d = c;
			c = b;
			b += (sum << Shifts[i]) | (sum >> (32 - Shifts[i]));
		}
		state.Left += a;
		state.Top += b;
		state.Right += c;
		state.Bottom += d;
	}

	/// <summary>
	/// Pads the last count bytes at offset with the bit length, mixes them in and returns the
	/// 16-byte digest.
	/// </summary>
	internal static byte[] FinalizeHash(byte[] data, int offset, int count, Rect state, long bitLength)
	{
		int padded = (count + 8) / 64 * 64 + 64;
		byte[] tail = new byte[padded];
		Array.Copy(data, offset, tail, 0, count);
		tail[count] = 0x80;
		for (int i = 0; i < 8; i++)
		{
			tail[padded - 8 + i] = (byte)(bitLength >> (8 * i));
		}
		for (int block = 0; block < padded; block += 64)
		{
			ProcessBlock(tail, ref state, block);
		}
		byte[] digest = new byte[16];
		uint[] words = { state.Left, state.Top, state.Right, state.Bottom };
		for (int i = 0; i < 16; i++)
		{
			digest[i] = (byte)(words[i / 4] >> (8 * (i % 4)));
		}
		return digest;
	}
}
