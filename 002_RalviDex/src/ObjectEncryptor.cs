/*
 * Serializes primitives, strings, byte arrays and sequences into bytes and encrypts them block by
 * block with a supplied IBlockCipher. EncryptBytes pads the data to whole blocks and applies
 * BlockTransform with the key. It then has the cipher write one IV-sized output slot per block,
 * passing along the given random generator.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;

internal static class ObjectEncryptor
{
	public static byte[] EncryptObject(object value, ulong key, IBlockCipher cipher, RandomNumberGenerator random)
	{
		// The ulong key becomes its 8 big-endian bytes, which serve both as the padding salt and
		// as the BlockTransform key.
		return EncryptBytes(ToBytes(value), UInt64ToBytes(key), cipher, random);
	}

	public static byte[] EncryptBytes(byte[] data, byte[] key, IBlockCipher cipher, RandomNumberGenerator random)
	{
		int blockSize = 0;
		byte[] array = default(byte[]);
		int num = data.Length;
		// Empty input throws ArgumentException, so there is always at least one block.
		if (num == 0)
		{
			throw new ArgumentException();
		}
		blockSize = cipher.GetBlockSize();
		int num3 = default(int);
		int num4 = default(int);
		int num2 = cipher.GetIVSize();
		// The block count rounds up. 10 bytes with a 16-byte block give remainder 10 and one
		// block; 33 bytes give remainder 1 and three blocks.
		num3 = num % blockSize;
		num4 = (num + blockSize - 1) / blockSize;
		if (num3 == 0)
		{
			array = new byte[num];
			Buffer.BlockCopy(data, 0, array, 0, num);
		}
		else
		{
			// A partial last block is filled from derived bytes (PBKDF2 of the data, salted with the
			// key) placed at the start of the last block, and the data is then copied over the front. With 20 bytes and a 16-byte
			// block, the last 12 bytes of the buffer come from the padding.
			int rounds = GetPaddingRounds(num3);
			byte[] array2 = new Rfc2898DeriveBytes(data, key, rounds).GetBytes(blockSize);
			// With a single block, the derived bytes become the buffer directly and the data then
			// overwrites its front. For 10 bytes, the remainder 10 uses one derivation round, and
			// bytes 10 to 15 stay derived.
			if (num4 == 1)
			{
				array = array2;
			}
			else
			{
				array = new byte[checked(blockSize * num4)];
				Buffer.BlockCopy(array2, 0, array, checked(blockSize * (num4 - 1)), blockSize);
			}
			Buffer.BlockCopy(data, 0, array, 0, data.Length);
		}
		// The length passed is rounded down to a multiple of 4; for example, 18 would become 16.
		BlockTransform.Apply(array, 0, array.Length / 4 * 4, key);
		// The output holds one IV-sized slot per block, so its length is GetIVSize() times the
		// block count, not the padded input length.
		byte[] array3 = new byte[checked(cipher.GetIVSize() * num4)];
		int num5 = num4 - 1;
		for (int i = 0; i <= num5; i = checked(i + 1))
		{
			cipher.Transform(array, checked(blockSize * i), blockSize, array3, checked(num2 * i), random);
		}
		return array3;
	}

	/// <summary>
	/// Remainders of 8 or more use one derivation round; shorter remainders use 200.
	/// </summary>
	private static int GetPaddingRounds(int remainder)
	{
		if (remainder >= 8)
		{
			return 1;
		}
		return 200;
	}

	/// <summary>
	/// Integers are written big-endian at their natural width and single bytes as one byte. Byte
	/// arrays are returned as the same instance, strings become UTF-16 little-endian, and any other
	/// IEnumerable becomes the concatenated bytes of its elements. A null or unsupported value
	/// throws ArgumentOutOfRangeException.
	/// </summary>
	public static byte[] ToBytes(object value)
	{
		if (!(value is sbyte))
		{
			if (!(value is byte))
			{
				if (!(value is short))
				{
					if (!(value is ushort))
					{
						if (!(value is int))
						{
							if (!(value is uint))
							{
								if (!(value is long))
								{
									if (!(value is ulong))
									{
										byte[] array = value as byte[];
										if (array == null)
										{
											string text = value as string;
											if (text == null)
											{
												// Strings are tested before IEnumerable so they are
												// encoded whole rather than per character, which
												// would throw because char is not handled.
												IEnumerable enumerable = value as IEnumerable;
												if (enumerable != null)
												{
													MemoryStream memoryStream = new MemoryStream();
													foreach (object item in enumerable)
													{
														byte[] array2 = ToBytes(item);
														memoryStream.Write(array2, 0, array2.Length);
													}
													return memoryStream.ToArray();
												}
												throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399671873));
											}
											return Encoding.Unicode.GetBytes(text);
										}
										return array;
									}
									ulong a2 = (ulong)value;
									return UInt64ToBytes(a2);
								}
								long a3 = (long)value;
								return Int64ToBytes(a3);
							}
							uint a4 = (uint)value;
							return UInt32ToBytes(a4);
						}
						int a5 = (int)value;
						return Int32ToBytes(a5);
					}
					ushort a6 = (ushort)value;
					return UInt16ToBytes(a6);
				}
				short a7 = (short)value;
				return Int16ToBytes(a7);
			}
			byte b = (byte)value;
			return new byte[1]
			{
				b
			};
		}
		sbyte b2 = (sbyte)value;
		return new byte[1]
		{
			(byte)b2
		};
	}

	/// <summary>
	/// Negative values keep their two's-complement bits, so -2 gives {0xFF, 0xFE}.
	/// </summary>
	private static byte[] Int16ToBytes(short value)
	{
		return UInt16ToBytes((ushort)value);
	}

	/// <summary>
	/// For example, 0x1234 gives {0x12, 0x34}.
	/// </summary>
	private static byte[] UInt16ToBytes(ushort value)
	{
		byte[] array = new byte[2]
		{
			0,
			(byte)value
		};
		array[0] = (byte)(value >> 8);
		return array;
	}

	private static byte[] Int32ToBytes(int value)
	{
		return UInt32ToBytes((uint)value);
	}

	private static byte[] UInt32ToBytes(uint value)
	{
		byte[] array = new byte[4]
		{
			0,
			0,
			0,
			(byte)value
		};
		array[2] = (byte)(value >> 8);
		array[1] = (byte)(value >> 16);
		array[0] = (byte)(value >> 24);
		return array;
	}

	private static byte[] Int64ToBytes(long value)
	{
		return UInt64ToBytes((ulong)value);
	}

	private static byte[] UInt64ToBytes(ulong value)
	{
		byte[] array = new byte[8];
		array[7] = (byte)value;
		array[6] = (byte)(value >> 8);
		array[5] = (byte)(value >> 16);
		array[4] = (byte)(value >> 24);
		array[3] = (byte)(value >> 32);
		array[2] = (byte)(value >> 40);
		array[1] = (byte)(value >> 48);
		array[0] = (byte)(value >> 56);
		return array;
	}
}
