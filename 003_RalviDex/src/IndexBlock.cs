/*
 * Holds one block of sorted index entries whose keys are offsets relative to the block start,
 * which is key << 10 plus offset. Lookups turn a position into a relative key and binary-search
 * the first count entries. The copying constructor builds a block from a slice of another block.
 */
using System;

internal class IndexBlock : ShortKey, IDisposable
{
	internal int offset;

	private IndexEntry[] entries;

	internal int count;

	internal ShortKey searchKey = new ShortKey();

	public IndexBlock()
	{
		SetEntries(new IndexEntry[1024]);
		count = 0;
	}

	public IndexBlock(IndexEntry[] initialEntries, int entryCount)
	{
		SetEntries(initialEntries);
		count = entryCount;
	}

	public IndexBlock(IndexBlock source, int start, int length)
		: this(source, start, length, source.key, source.offset)
	{
	}

	public IndexBlock(IndexBlock source, int start, int length, short blockKey, int blockOffset)
	{
		// Copies length entries from start in the source into a fresh array, taking key and offset
		// from the source or the caller.
		SetEntries(new IndexEntry[SparseMap<int>.RoundUpCapacity(length)]);
		Array.Copy(source.GetEntries(), start, GetEntries(), 0, length);
		count = length;
		key = blockKey;
		offset = blockOffset;
	}

	~IndexBlock()
	{
		SetEntries(null);
	}

	internal int GetStartOffset()
	{
		return GetBlockBase() + offset;
	}

	internal int GetBlockBase()
	{
		// Example: key 3 gives a base of 3072.
		return key << 10;
	}

	internal IndexEntry[] GetEntries()
	{
		return entries;
	}

	internal void SetEntries(IndexEntry[] value)
	{
		entries = value;
	}

	internal int FindEntry(int relativeKey)
	{
		searchKey.key = (short)relativeKey;
		return Array.BinarySearch(GetEntries(), 0, count, searchKey);
	}

	internal int FindEntryIndex(int position)
	{
		int x = position - GetStartOffset();
		int num = FindEntry(x);
		// A miss yields the index of the next larger entry, or -1 when the position lies beyond
		// the last one.
		if (num < 0)
		{
			num = ~num;
			if (num < count)
			{
				return num;
			}
			return -1;
		}
		return num;
	}

	public int GetFirstOffset()
	{
		if (count > 0)
		{
			return GetStartOffset() + GetEntries()[0].key;
		}
		return -1;
	}

	public int GetLastOffset()
	{
		if (count > 0)
		{
			return GetStartOffset() + GetEntries()[count - 1].key;
		}
		return -1;
	}

	public int GetEntryOffset(int index)
	{
		return GetStartOffset() + GetEntries()[index].key;
	}

	public void Dispose()
	{
		SetEntries(null);
	}
}
