using System;
using System.Runtime.InteropServices;

/// <summary>
/// IByteStream of RandomSourceFactory kept in native (unmanaged) memory, out of the garbage
/// collector's reach: a growing block. A stored byte is wiped from the caller's variable, and
/// Flush and Dispose wipe the block; Dispose frees it.
/// </summary>
internal sealed class NativeRandomSource : IByteStream
{
	private IntPtr block;
	private int capacity;
	private int count;

	public NativeRandomSource()
	{
		capacity = 16;
		block = Marshal.AllocHGlobal(capacity);
		Wipe(block, capacity);
	}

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
		value = Marshal.ReadByte(block, index);
	}

	public void SetByte(int index, ref byte value)
	{
		if (block == IntPtr.Zero)
		{
			throw new ObjectDisposedException(nameof(NativeRandomSource));
		}
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(nameof(index));
		}
		if (index >= capacity)
		{
			int larger = Math.Max(capacity * 2, index + 1);
			IntPtr grown = Marshal.AllocHGlobal(larger);
			Wipe(grown, larger);
			for (int i = 0; i < count; i++)
			{
				Marshal.WriteByte(grown, i, Marshal.ReadByte(block, i));
			}
			Wipe(block, capacity);
			Marshal.FreeHGlobal(block);
			block = grown;
			capacity = larger;
		}
		Marshal.WriteByte(block, index, value);
		value = 0;
		count = Math.Max(count, index + 1);
	}

	public void Flush()
	{
		Wipe(block, capacity);
		count = 0;
	}

	public IByteStream Clone()
	{
		NativeRandomSource copy = new NativeRandomSource();
		for (int i = 0; i < count; i++)
		{
			byte b = Marshal.ReadByte(block, i);
			copy.SetByte(i, ref b);
		}
		return copy;
	}

	public void Dispose()
	{
		if (block == IntPtr.Zero)
		{
			return;
		}
		Wipe(block, capacity);
		Marshal.FreeHGlobal(block);
		block = IntPtr.Zero;
		count = 0;
	}

	private static void Wipe(IntPtr memory, int length)
	{
		if (memory == IntPtr.Zero)
		{
			return;
		}
		for (int i = 0; i < length; i++)
		{
			Marshal.WriteByte(memory, i, 0);
		}
	}
}
