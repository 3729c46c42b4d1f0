/*
 * Maps positions to indexed offsets through a sorted array of blocks keyed by position >> 10.
 * FindBlockIndex binary-searches those keys, then AdjustToContainingBlock steps to neighbouring
 * blocks whose entry range covers the position. A negative result is the complement of an
 * insertion point. GetOffset and GetInsertionPoint both start from that search.
 */
using System;

internal class BlockIndex : ShortKey, IDisposable
{
	internal IndexBlock[] blocks;

	internal int count;

	internal ShortKey searchKey = new ShortKey();

	public BlockIndex()
	{
		blocks = new IndexBlock[32];
		count = 0;
	}

	~BlockIndex()
	{
		blocks = null;
	}

	internal int FindBlockIndex(int position)
	{
		// Block key of the position, e.g. 3000 >> 10 = 2.
		short num = (short)(position >> 10);
		searchKey.key = num;
		int num2 = Array.BinarySearch(blocks, 0, count, searchKey);
		if (num2 >= 0)
		{
			AdjustToContainingBlock(position, ref num2);
			return num2;
		}
		// Not found: try the block at the insertion point, and return the negative result
		// unchanged if no neighbour covers the position.
		int num3 = ~num2;
		if (AdjustToContainingBlock(position, ref num3))
		{
			return num3;
		}
		return num2;
	}

	private bool AdjustToContainingBlock(int position, ref int index)
	{
		if (index < count && blocks[index].GetFirstOffset() <= position && blocks[index].GetLastOffset() >= position)
		{
			return true;
		}
		if (index + 1 < count && blocks[index + 1].GetFirstOffset() <= position)
		{
			while (blocks[index + 1].GetFirstOffset() <= position)
			{
				index++;
				if (index + 1 >= count)
				{
					break;
				}
			}
			return true;
		}
		if (index - 1 >= 0 && blocks[index - 1].GetLastOffset() >= position)
		{
			while (blocks[index - 1].GetLastOffset() >= position)
			{
				index--;
				if (index - 1 < 0)
				{
					break;
				}
			}
			return true;
		}
		return false;
	}

	internal int GetOffset(int position)
	{
		int num = FindBlockIndex(position);
		if (num < 0)
		{
			num = ~num;
			if (num >= count)
			{
				return -1;
			}
			// If this block's first entry lies below the position, the first entry of the next
			// block is the answer instead.
			if (blocks[num].GetStartOffset() + blocks[num].GetEntries()[0].key < position)
			{
				if (num + 1 >= count)
				{
					return -1;
				}
				return blocks[num + 1].GetStartOffset() + blocks[num + 1].GetEntries()[0].key;
			}
			return blocks[num].GetStartOffset() + blocks[num].GetEntries()[0].key;
		}
		if (num < count)
		{
			int num2 = blocks[num].FindEntryIndex(position);
			if (num2 >= 0)
			{
				return blocks[num].GetStartOffset() + blocks[num].GetEntries()[num2].key;
			}
			// This block has no entry at or after the position, so fall through to the next
			// block's first entry.
			if ((++num) < count)
			{
				return blocks[num].GetStartOffset() + blocks[num].GetEntries()[0].key;
			}
			return -1;
		}
		return -1;
	}

	internal int GetInsertionPoint(int position)
	{
		int num = FindBlockIndex(position);
		if (num < 0)
		{
			return ~num;
		}
		return num;
	}

	public void Dispose()
	{
		for (int i = 0; i < count; i++)
		{
			blocks[i].Dispose();
		}
		blocks = null;
	}
}
