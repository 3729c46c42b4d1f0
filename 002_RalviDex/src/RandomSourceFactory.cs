/*
 * Picks an IByteStream. A NativeRandomSource is used when it can be created and passes a
 * round-trip self test; otherwise a FallbackRandomSource is returned.
 */
using System;
using System.Threading;

internal static class RandomSourceFactory
{
	public static IByteStream CreateSource()
	{
		IByteStream source = TryCreateNativeSource();
		if (source != null)
		{
			return source;
		}
		return new FallbackRandomSource();
	}

	private static IByteStream TryCreateNativeSource()
	{
		NativeRandomSource source;
		try
		{
			source = new NativeRandomSource();
			bool flag = SelfTest(source);
			if (!flag)
			{
				source.Dispose();
				return null;
			}
		}
		catch (Exception ex) when (!IsThreadAbort(ex))
		{
			// Any failure during construction or the test falls back to null. The filter lets
			// thread abort and interrupt propagate instead.
			return null;
		}
		return source;
	}

	private static bool IsThreadAbort(Exception exception)
	{
		if (!(exception is ThreadAbortException))
		{
			return exception is ThreadInterruptedException;
		}
		return true;
	}

	/// <summary>
	/// Writes three known bytes and checks that the count is 3 and each byte reads back equal. It
	/// then requires Flush to leave the stream empty.
	/// </summary>
	private static bool SelfTest(IByteStream stream)
	{
		byte[] array = new byte[3]
		{
			0,
			130,
			byte.MaxValue
		};
		int num = checked(array.Length - 1);
		for (int i = 0; i <= num; i = checked(i + 1))
		{
			byte b = array[i];
			stream.SetByte(i, ref b);
		}
		if (stream.GetCount() != array.Length)
		{
			return false;
		}
		int num2 = checked(array.Length - 1);
		for (int j = 0; j <= num2; j = checked(j + 1))
		{
			byte b;
			stream.TryReadByte(j, out b);
			if (b != array[j])
			{
				return false;
			}
		}
		stream.Flush();
		if (stream.GetCount() != 0)
		{
			return false;
		}
		return true;
	}
}
