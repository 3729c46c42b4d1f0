using System;
internal sealed class BufferSegment : SegmentBase
{
	private long length;
	private long start;
	public BufferSegment(long start, long length)
	{
		this.start = start;
		this.length = length;
	}
	public long Start()
	{
		return this.start;
	}
	public override long Length()
	{
		return this.length;
	}
	public void SetStart(long start)
	{
		this.start = start;
	}
	public void TrimEnd(long count)
	{
		if (count > this.length)
		{
			throw new ArgumentOutOfRangeException("count");
		}
		this.length -= count;
	}
	public void Skip(long count)
	{
		if (count > this.length)
		{
			throw new ArgumentOutOfRangeException("count");
		}
		this.start += count;
		this.length -= count;
	}
	public override void Remove(long position, long count)
	{
		if (position > this.length)
		{
			throw new ArgumentOutOfRangeException("position");
		}
		if (position + count > this.length)
		{
			throw new ArgumentOutOfRangeException("count");
		}
		long beforeLength = position;
		long beforeStart = this.start;
		long afterLength = this.length - count - beforeLength;
		long afterStart = this.start + position + count;
		if (beforeLength > 0L && afterLength > 0L)
		{
			this.start = beforeStart;
			this.length = beforeLength;
			owner.InsertAfter(this, new BufferSegment(afterStart, afterLength));
			return;
		}
		if (beforeLength > 0L)
		{
			this.start = beforeStart;
			this.length = beforeLength;
			return;
		}
		this.start = afterStart;
		this.length = afterLength;
	}
}
