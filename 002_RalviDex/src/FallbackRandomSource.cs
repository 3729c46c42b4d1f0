using System;

/// <summary>
/// Managed IByteStream of RandomSourceFactory, used when the native one fails: a growing byte
/// array. A stored byte is wiped from the caller's variable, and Flush and Dispose wipe the array.
/// </summary>
internal sealed class FallbackRandomSource : IByteStream
{
	private byte[] bytes = new byte[16];
	private int count;

	public int GetCount()
	{
		return count;
	}

	public void TryReadByte(int index, out byte value)
	{
		if (index < 0 || index >= count)
		{
			throw new ArgumentOutOfRangeException(nameof(index));
		}
		value = bytes[index];
	}

	public void SetByte(int index, ref byte value)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(nameof(index));
		}
		if (index >= bytes.Length)
		{
			byte[] larger = new byte[Math.Max(bytes.Length * 2, index + 1)];
			Buffer.BlockCopy(bytes, 0, larger, 0, count);
			Array.Clear(bytes, 0, bytes.Length);
			bytes = larger;
		}
		bytes[index] = value;
		value = 0;
		count = Math.Max(count, index + 1);
	}

	public void Flush()
	{
		Array.Clear(bytes, 0, bytes.Length);
		count = 0;
	}

	public IByteStream Clone()
	{
		FallbackRandomSource copy = new FallbackRandomSource();
		for (int i = 0; i < count; i++)
		{
			byte b = bytes[i];
			copy.SetByte(i, ref b);
		}
		return copy;
	}

	public void Dispose()
	{
		Flush();
	}
}
