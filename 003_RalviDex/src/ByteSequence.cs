/*
 * Keeps a block's contents in one byte array and edits it by building a new array of the new size,
 * copying the kept bytes around the change and swapping it in. Only the array constructor copies
 * its input; GetBytes hands out the current array itself.
 */
using System;

/// <remarks>
/// Blob 二进制块数据
/// </remarks>
internal sealed class ByteSequence : Block
{
    private byte[] bytes;

    #region Constructor

    public ByteSequence(byte value)
    {
        bytes = new byte[] { value };
    }

    public ByteSequence(byte[] data)
    {
        if (data == null)
        {
            throw new ArgumentNullException("data");
        }

        // Cloned so later writes to the caller's array don't change this sequence.
        bytes = (byte[])data.Clone();
    }

    #endregion



    #region Properties

    public override long GetLength()
    {
        return bytes.Length;
    }

    public byte[] GetBytes()
    {
        // Returns the live array, so writes through it change this sequence until the next edit
        // swaps in a new array.
        return bytes;
    }
    #endregion



    #region Methods

    /// <summary>
    /// 添加数据到后面
    /// </summary>
    /// <param name="value"></param>
    public void Append(byte value)
    {
        byte[] newBytes = new byte[bytes.Length + 1];
        bytes.CopyTo(newBytes, 0);
        newBytes[newBytes.Length - 1] = value;
        bytes = newBytes;
    }

    /// <summary>
    /// 添加数据到前面
    /// </summary>
    /// <param name="value"></param>
    public void Prepend(byte value)
    {
        byte[] newBytes = new byte[bytes.Length + 1];
        newBytes[0] = value;
        bytes.CopyTo(newBytes, 1);
        bytes = newBytes;
    }

    /// <summary>
    /// 插入
    /// </summary>
    /// <param name="index"></param>
    /// <param name="value"></param>
    public void InsertAt(long index, byte[] value)
    {
        // Example: three bytes, index 1, two new bytes gives a five-byte buffer holding old byte
        // 0, the two new bytes at 1 and 2, then old bytes 1 and 2 at 3 and 4; an index equal to
        // the length appends.
        byte[] buffer = new byte[bytes.Length + value.Length];
        if (index > 0)
        {
            Array.Copy(bytes, 0, buffer, 0, index);
        }

        Array.Copy(value, 0, buffer, index, value.Length);
        if (index < bytes.Length)
        {
            Array.Copy(bytes, index, buffer, index + value.Length, bytes.Length - index);
        }

        bytes = buffer;
    }

    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="index"></param>
    /// <param name="count"></param>
    public override void RemoveRange(long index, long count)
    {
        // Example: five bytes, index 1, count 2 gives three bytes: old byte 0, then old bytes 3
        // and 4 moved to positions 1 and 2.
        byte[] buffer = new byte[bytes.Length - count];
        if (index > 0)
        {
            Array.Copy(bytes, 0, buffer, 0, index);
        }
        if (index + count < bytes.Length)
        {
            Array.Copy(bytes, index + count, buffer, index, buffer.Length - index);
        }

        bytes = buffer;
    }
    #endregion
}
