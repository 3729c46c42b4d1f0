/// <summary>
/// Mixes whole 4-byte words of a buffer with a key in place: each byte is XORed with the key byte at
/// the same place, going round the key.
/// </summary>
internal static class BlockTransform
{
	public static void Apply(byte[] buffer, int offset, int count, byte[] key)
	{
		for (int i = 0; i < count; i++)
		{
			buffer[offset + i] ^= key[i % key.Length];
		}
	}
}
