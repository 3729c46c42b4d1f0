/*
 * Stores values of type T sparsely at (column, row) positions. Rows is a sorted array of per-row
 * indexes, each row holds IndexBlock objects, and each block holds IndexEntry records. An entry's
 * short key is a column relative to its block's start, and its value is a position in the shared
 * values list. Set finds or creates the row, the block covering the column and the entry,
 * appending new values to the list. ShiftKeys and DeleteRange move or drop entries and rebase
 * block keys and offsets so FindValueIndex still lands on the right block. The MoveNext,
 * TryFindNext and MovePrevious families walk occupied positions column by column across rows;
 * MoveNext drives the cursor fields that Position reads and Reset clears.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Implements IDisposable so Dispose can clear the values list and dispose each row's BlockIndex;
/// the finalizer below only clears the list and drops references.
/// </summary>
internal class SparseMap<T> : IDisposable
{
    /// <summary>
    /// Columns map to 1024-wide block slots through column &gt;&gt; BlockShift, so column 2500
    /// falls in slot 2 with relative key 2500 - 2048 = 452.
    /// </summary>
    internal const int BlockShift = 10;
    /// <summary>
    /// Width of one block slot, equal to 1 &lt;&lt; BlockShift; the rebasing code keeps block
    /// offsets near the range of plus or minus this value by moving whole slots between key and
    /// offset.
    /// </summary>
    internal const int BlockSize = 1024;
    /// <summary>
    /// Squared, it gives 1048576. That is the last column MoveNext, TryFindNext and MovePrevious
    /// search up to, and DeleteRange treats a span that wide starting at column 0 as whole rows.
    /// </summary>
    internal const int MaxRowSpan = 1024;
    /// <summary>
    /// Cap on a block: InsertEntry splits a block holding this many entries, InsertShift normalizes
    /// or splits a block whose offset plus last key reaches it, and RemoveEntriesInBlock clamps
    /// relative end keys to it.
    /// </summary>
    internal const int MaxBlockSpan = 2048;
    internal const int InitialRowCapacity = 32;
    internal const int InitialBlockCapacity = 32;
    /// <summary>
    /// Row indexes sorted by ascending short row key; only the first RowCount slots are live and
    /// InsertRow doubles the array when full. Set, ShiftKeys and DeleteRange lock on this array.
    /// </summary>
    internal BlockIndex[] Rows;
    internal int RowCount;
    /// <summary>
    /// Value store shared by all entries: each IndexEntry holds the position of its value here.
    /// InsertEntry appends, Set overwrites in place, and the removal paths only drop entries,
    /// leaving their slots in the list.
    /// </summary>
    private List<T> values = new List<T>();

    /// <summary>
    /// Cursor column used by MoveNext and Position; it pairs with currentRowIndex.
    /// </summary>
    private int currentColumn;
    /// <summary>
    /// Scratch key reused by FindRow, FindValueIndex and Set so searches share one object; its key
    /// field is overwritten on every lookup.
    /// </summary>
    internal ShortKey LookupKey = new ShortKey();

    /// <summary>
    /// Index into Rows, not a row key; -1 puts the cursor before the first row, so the first
    /// MoveNext starts at index 0.
    /// </summary>
    private int currentRowIndex = -1;

    public SparseMap()
    {
        // Starts with room for 32 rows; InsertRow doubles the array as rows are added.
        this.Rows = new BlockIndex[32];
    }

    ~SparseMap()
    {
        // Only clears the list and drops references; rows are disposed in Dispose, not here.
        if (this.values != null)
        {
            this.values.Clear();
            this.values = null;
        }
        this.Rows = null;
    }

    internal int FindRow(int row)
    {
        // Row keys are shorts, so the cast wraps rows above 32767. The result is the row's index,
        // or the complement of its insertion point: with keys [2, 5, 9], FindRow(5) is 1 and
        // FindRow(6) is ~2, that is -3.
        this.LookupKey.key = (short)row;
        return Array.BinarySearch<ShortKey>(this.Rows, 0, this.RowCount, this.LookupKey);
    }

    internal SparseMap<T> CopyMap()
    {
        // Rebuilds the map through Set rather than cloning arrays. The copy gets a fresh values
        // list holding only live entries, filled row by row in ascending key order, and its own
        // block layout.
        SparseMap<T> copy = new SparseMap<T>();
        for (int i = 0; i < this.RowCount; i++)
        {
            int row = Rows[i].key;
            for (int j = 0; j < Rows[i].count; j++)
            for (int k = 0; k < Rows[i].blocks[j].count; k++)
            {
                // Absolute column of the entry: the block start plus the entry's relative key.
                int column = Rows[i].blocks[j].GetStartOffset() + Rows[i].blocks[j].GetEntries()[k].key;
                copy.Set(column, row, this.values[Rows[i].blocks[j].GetEntries()[k].GetValue()]);
            }
        }
        return copy;
    }

    internal int Count
    {
        get
        {
            // Counts live entries across every block of every row; values.Count can be larger
            // because removals leave values in the list.
            int total = 0;
            for (int i = 0; i < this.RowCount; i++)
            {
                for (int j = 0; j < Rows[i].count; j++)
                {
                    total += Rows[i].blocks[j].count;
                }
            }
            return total;
        }
    }

    /// <summary>
    /// Computes the bounding box of occupied positions with row and column above zero; rows keyed 0
    /// or below and zero relative keys are left out. For rows 1 and 3, with entries at columns 4
    /// and 7 in row 1 and column 2 in row 3, it gives columns 2 to 7 and rows 1 to 3. Every false
    /// result zeroes all four outputs.
    /// </summary>
    internal bool TryGetRange(out int firstColumn, out int firstRow, out int lastColumn, out int lastRow)
    {
        if (this.RowCount == 0)
        {
            lastRow = 0;
            lastColumn = 0;
            firstRow = 0;
            firstColumn = 0;
            return false;
        }
        firstRow = Rows[0].key;
        int startIndex = 0;
        // A leading row keyed at or below zero is skipped for both firstRow and the column scan;
        // if it is the only row, there is nothing to report.
        if (firstRow <= 0 && RowCount > 1)
        {
            firstRow = Rows[1].key;
            startIndex = 1;
        }
        else
        {
            if (this.RowCount == 1 && firstRow <= 0)
            {
                lastRow = 0;
                lastColumn = 0;
                firstRow = 0;
                firstColumn = 0;
                return false;
            }
        }
        int index = this.RowCount - 1;
        // Steps back over trailing rows whose first block holds no more than one entry at relative
        // key 0 or below, so such rows do not set lastRow; stops at index 0.
        while (index > 0)
        {
            if (Rows[index].count == 0 || Rows[index].blocks[0].count > 1 || Rows[index].blocks[0].GetEntries()[0].key > 0)
            {
                break;
            }
            index--;
        }
        lastRow = Rows[index].key;
        // lastRow 0 means only a row keyed 0 remained, which counts as empty.
        if (lastRow == 0)
        {
            lastRow = 0;
            lastColumn = 0;
            firstRow = 0;
            firstColumn = 0;
            return false;
        }
        lastColumn = 0;
        firstColumn = 0;
        for (int k = startIndex; k < this.RowCount; k++)
        {
            if (Rows[k].count != 0)
            {
                int rowFirst;
                // First column above zero in this row: the first entry if its relative key is
                // positive, else the second entry of the first block, else the first entry of the
                // second block; 0 marks a row with nothing to report.
                if (Rows[k].blocks[0].count > 0 && Rows[k].blocks[0].GetEntries()[0].key > 0)
                {
                    rowFirst = Rows[k].blocks[0].GetStartOffset() + Rows[k].blocks[0].GetEntries()[0].key;
                }
                else if (Rows[k].blocks[0].count > 1)
                {
                    rowFirst = Rows[k].blocks[0].GetStartOffset() + Rows[k].blocks[0].GetEntries()[1].key;
                }
                else if (Rows[k].count > 1)
                {
                    rowFirst = Rows[k].blocks[1].GetStartOffset() + Rows[k].blocks[1].GetEntries()[0].key;
                }
                else
                {
                    rowFirst = 0;
                }
                int lastBlockIndex = Rows[k].count - 1;
                // Backs over empty trailing blocks to find the row's last entry; if every block is
                // empty, rowLast falls back to rowFirst.
                while (Rows[k].blocks[lastBlockIndex].count == 0)
                {
                    if (lastBlockIndex == 0)
                    {
                        break;
                    }
                    lastBlockIndex--;
                }
                IndexBlock lastBlock = Rows[k].blocks[lastBlockIndex];
                int rowLast;
                if (lastBlock.count > 0)
                {
                    rowLast = lastBlock.GetStartOffset() + lastBlock.GetEntries()[lastBlock.count - 1].key;
                }
                else
                {
                    rowLast = rowFirst;
                }
                // Only rows with a positive first column widen the box; 0 in firstColumn or
                // lastColumn means the bound is not yet set.
                if (rowFirst > 0 && (rowFirst < firstColumn || firstColumn == 0))
                {
                    firstColumn = rowFirst;
                }
                if (rowFirst > 0 && (rowLast > lastColumn || lastColumn == 0))
                {
                    lastColumn = rowLast;
                }
            }
        }
        // Both bounds must have been set; otherwise all outputs are zeroed and the range is
        // reported empty.
        if (firstColumn > 0 && lastColumn > 0)
        {
            return true;
        }
        lastRow = 0;
        lastColumn = 0;
        firstRow = 0;
        firstColumn = 0;
        return false;
    }

    internal int RowInsertionPoint(int row)
    {
        // Index of the row if present, otherwise the index where InsertRow would place it; never
        // negative.
        int index = this.FindRow(row);
        if (index < 0)
        {
            return ~index;
        }
        return index;
    }

    internal T Get(int column, int row)
    {
        // default(T) comes back both for a missing position and for a stored default value; TryGet
        // or Contains tell them apart.
        int index = FindValueIndex(column, row);
        if (index >= 0)
        {
            return values[index];
        }
        return default(T);
    }

    /// <summary>
    /// Returns the position in values of the entry at (column, row), or -1. Only a non-negative
    /// block index from FindBlockIndex within the row's block count is followed. If that block's
    /// first offset lies past the column, the previous block is searched instead, and at index 0
    /// there is none.
    /// </summary>
    private int FindValueIndex(int column, int row)
    {
        int rowIndex = this.FindRow(row);
        if (rowIndex >= 0)
        {
            int blockIndex = Rows[rowIndex].FindBlockIndex(column);
            if (blockIndex >= 0 && blockIndex < Rows[rowIndex].count)
            {
                IndexBlock block = Rows[rowIndex].blocks[blockIndex];
                if (block.GetFirstOffset() > column)
                {
                    blockIndex--;
                    if (blockIndex < 0)
                    {
                        return -1;
                    }
                    block = this.Rows[rowIndex].blocks[blockIndex];
                }
                // Relative key: a block starting at 2048 and column 2500 give 452, which is then
                // searched among the block's sorted entry keys.
                short entryKey = (short)(column - block.GetStartOffset());
                LookupKey.key = entryKey;
                int entryIndex = System.Array.BinarySearch<ShortKey>(block.GetEntries(), 0, block.count, LookupKey);
                if (entryIndex >= 0)
                {
                    return block.GetEntries()[entryIndex].GetValue();
                }
                return -1;
            }
            return -1;
        }
        return -1;
    }

    internal bool Contains(int column, int row)
    {
        return FindValueIndex(column, row) >= 0;
    }

    /// <summary>
    /// On a miss, value keeps whatever the caller passed in.
    /// </summary>
    internal bool TryGet(int column, int row, ref T value)
    {
        int index = this.FindValueIndex(column, row);
        if (index >= 0)
        {
            value = values[index];
            return true;
        }
        return false;
    }

    /// <summary>
    /// Inserts or overwrites the value at (column, row) under the lock on Rows. An existing entry
    /// keeps its values slot, which is overwritten; a new entry appends to values.
    /// </summary>
    internal void Set(int column, int row, T value)
    {
        lock (this.Rows)
        {
            int rowIndex = Array.BinarySearch<ShortKey>(this.Rows, 0, this.RowCount, new ShortKey(){ key = (short)row});
            // Block slot for the column: column 2500 gives blockKey 2, used when a new block must
            // be created.
            short blockKey = (short)(column >> SparseMap<T>.BlockShift);
            if (rowIndex >= 0)
            {
                int blockIndex = this.Rows[rowIndex].FindBlockIndex(column);
                // No block matched. The previous block is reused when its 1024-column span from
                // its start offset still reaches the column; otherwise an empty block keyed
                // blockKey is inserted at the insertion point.
                if (blockIndex < 0)
                {
                    blockIndex = ~blockIndex;
                    if (blockIndex - 1 >= 0 && this.Rows[rowIndex].blocks[blockIndex - 1].GetStartOffset() + 1024 - 1 >= column)
                    {
                        blockIndex--;
                    }
                    else
                    {
                        this.InsertEmptyBlock(this.Rows[rowIndex], blockIndex, blockKey);
                    }
                }
                // An index past the last block means the column lies beyond every block, so a new
                // empty block is appended.
                if (blockIndex >= this.Rows[rowIndex].count)
                {
                    this.InsertEmptyBlock(this.Rows[rowIndex], blockIndex, blockKey);
                }
                IndexBlock block = this.Rows[rowIndex].blocks[blockIndex];
                // If the chosen block starts after the column, the entry belongs to the block
                // before it; when there is none, an exception is raised.
                if (block.GetStartOffset() > column)
                {
                    blockIndex--;
                    blockKey -= 1;
                    if (blockIndex < 0)
                    {
                        throw new Exception("Unexpected error when setting value");
                    }
                    block = this.Rows[rowIndex].blocks[blockIndex];
                }
                // Relative key measured from the block start key * 1024 + offset: key 2, offset 10
                // and column 2500 give 2500 - 2058 = 442.
                short entryKey = (short)(column - ((block.key << SparseMap<T>.BlockShift) + block.offset));
                LookupKey.key = entryKey;
                int entryIndex = Array.BinarySearch<ShortKey>(block.GetEntries(), 0, block.count, LookupKey);
                // A missing key is inserted at its sorted position by InsertEntry, which may grow
                // or split the block.
                if (entryIndex < 0)
                {
                    entryIndex = ~entryIndex;
                    this.InsertEntry(this.Rows[rowIndex], blockIndex, entryIndex, entryKey, value);
                }
                else
                {
                    this.values[block.GetEntries()[entryIndex].GetValue()] = value;
                }
            }
            else
            {
                // New row: it is created at its sorted position with one empty block keyed by the
                // column's slot. The relative key is column minus blockKey * 1024, so column 2500
                // gives 452 at entry index 0.
                rowIndex = ~rowIndex;
                this.InsertRow(rowIndex, row);
                this.InsertEmptyBlock(this.Rows[rowIndex], 0, blockKey);
                short entryKey = (short)(column - (blockKey << SparseMap<T>.BlockShift));
                this.InsertEntry(this.Rows[rowIndex], 0, 0, entryKey, value);
            }
        }
    }

    /// <summary>
    /// Moves keys to open space. A positive rowDelta adds rowDelta to the key of every row at or
    /// after row; order is kept because all keys move equally, and columnDelta is ignored. Any
    /// other rowDelta shifts, in every row, the entries from column onward by columnDelta through
    /// InsertShift.
    /// </summary>
    internal void ShiftKeys(int column, int row, int columnDelta, int rowDelta)
    {
        lock (this.Rows)
        {
            if (rowDelta > 0)
            {
                // Starts at the row itself or, if absent, at the first row with a larger key.
                int firstIndex = FindRow(row);
                if (firstIndex < 0)
                {
                    firstIndex = ~firstIndex;
                }
                for (int j = firstIndex; j < this.RowCount; j++)
                {
                    this.Rows[j].key += (short)rowDelta;
                }
            }
            else
            {
                // Block slot of the column, used to locate entries in the block before the one
                // FindBlockIndex reports.
                int blockKey = column >> SparseMap<T>.BlockShift;
                for (int k = 0; k < this.RowCount; k++)
                {
                    BlockIndex rowData = this.Rows[k];
                    int blockIndex = rowData.FindBlockIndex(column);

                    if (blockIndex >= 0)
                    {
                        // The column falls inside the block's occupied span, so the shift starts
                        // at the entry at the column or the first entry after it.
                        if (column >= rowData.blocks[blockIndex].GetFirstOffset() && column <= rowData.blocks[blockIndex].GetLastOffset())
                        {
                            int relative = column - rowData.blocks[blockIndex].GetStartOffset();
                            int entryIndex = rowData.blocks[blockIndex].FindEntry(relative);
                            if (entryIndex < 0)
                            {
                                entryIndex = ~entryIndex;
                            }
                            this.InsertShift(rowData, blockIndex, entryIndex, column, columnDelta);
                        }
                        else if (rowData.blocks[blockIndex].GetFirstOffset() > column - 1 && blockIndex > 0)
                        {
                            // The block begins at or after the column, so the previous block is
                            // searched at relative key column - (blockKey - 1) * 1024; subtraction
                            // binds before the shift, and blockKey 3 gives base 2048. The shift
                            // happens only for an exact hit at an index above 0.
                            int relative = column - (blockKey - 1 << SparseMap<T>.BlockShift);
                            int entryIndex = rowData.blocks[blockIndex - 1].FindEntry(relative);
                            if (entryIndex > 0 && blockIndex > 0)
                            {
                                this.InsertShift(rowData, blockIndex - 1, entryIndex, column, columnDelta);
                            }
                        }
                        else
                        {
                            // The column lies past the block's occupied span: shift from the first
                            // entry after the column, or from the start of the next block when
                            // none remains in this one.
                            if (rowData.count >= blockIndex + 1)
                            {
                                int relative = column - rowData.blocks[blockIndex].GetStartOffset();
                                int entryIndex = rowData.blocks[blockIndex].FindEntry(relative);
                                if (entryIndex < 0)
                                {
                                    entryIndex = ~entryIndex;
                                }
                                if (rowData.blocks[blockIndex].count > entryIndex)
                                {
                                    this.InsertShift(rowData, blockIndex, entryIndex, column, columnDelta);
                                }
                                else
                                {
                                    this.InsertShift(rowData, blockIndex + 1, 0, column, columnDelta);
                                }
                            }
                        }
                    }
                    else
                    {
                        // No block matched: shift from the first entry of the block at the
                        // insertion point; InsertShift returns at once if that is past the last
                        // block.
                        this.InsertShift(rowData, ~blockIndex, 0, column, columnDelta);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Drops positions in the rectangle without moving anything after it.
    /// </summary>
    internal void Remove(int column, int row, int columnCount, int rowCount)
    {
        this.DeleteRange(column, row, columnCount, rowCount, false);
    }

    /// <summary>
    /// Drops positions in the rectangle and pulls later rows or columns back to close the gap.
    /// </summary>
    internal void RemoveAndShift(int column, int row, int columnCount, int rowCount)
    {
        this.DeleteRange(column, row, columnCount, rowCount, true);
    }

    /// <summary>
    /// Removes entries in columnCount columns from column, across rowCount rows from row, under the
    /// lock on Rows; with shift, later content moves back. A range starting at column 0 that is at
    /// least 1048576 wide removes whole rows. Otherwise each row key in range is handled block by
    /// block.
    /// </summary>
    internal void DeleteRange(int column, int row, int columnCount, int rowCount, bool shift)
    {
        lock (this.Rows)
        {
            if (rowCount > 0 && column == 0 && columnCount >= 1048576)
            {
                this.DeleteRows(row, rowCount, shift);
            }
            else
            {
                // lastRow is inclusive: row 3 with rowCount 2 covers rows 3 and 4.
                int lastRow = row + rowCount - 1;
                int blockKey = column >> SparseMap<T>.BlockShift;
                for (int i = 0; i < this.RowCount; i++)
                {
                    BlockIndex rowData = this.Rows[i];
                    // Rows are sorted by key, so the loop skips rows below row and stops at the
                    // first key past lastRow.
                    if (rowData.key >= row)
                    {
                        if (rowData.key > lastRow)
                        {
                            break;
                        }
                        int blockIndex = rowData.FindBlockIndex(column);
                        // Starts from the block containing the column, or the first block after
                        // it; a row with no such block is left unchanged.
                        if (blockIndex < 0)
                        {
                            blockIndex = ~blockIndex;
                        }
                        if (blockIndex < rowData.count)
                        {
                            IndexBlock block = rowData.blocks[blockIndex];
                            // In shift mode, when the block's entries start after column and run
                            // past the range end, part of the range is empty gap. With a 5-column
                            // range, a gap of 3 moves this block and later ones back 3 and leaves
                            // 2 columns to delete. A gap of 5 or more moves everything back by
                            // columnCount and goes on to the next row.
                            if (shift && block.count > 0 && block.GetFirstOffset() > column && block.GetLastOffset() >= column + columnCount)
                            {
                                int gap = block.GetFirstOffset() - column;
                                if (gap < columnCount)
                                {
                                    columnCount -= gap;
                                    block.offset -= gap;
                                    this.ShiftBlockOffsets(rowData, blockIndex, gap);
                                }
                                else
                                {
                                    block.offset -= columnCount;
                                    this.ShiftBlockOffsets(rowData, blockIndex, columnCount);
                                    continue;
                                }
                            }
                            // The block has entries inside the range, so they are removed. The
                            // returned column tells how far removal got, and in shift mode later
                            // blocks move back by that distance.
                            if (block.count > 0 && block.GetFirstOffset() <= column + columnCount - 1 && block.GetLastOffset() >= column)
                            {
                                int end = column + columnCount;
                                int removedEnd = this.RemoveEntriesInBlock(rowData.blocks[blockIndex], column, end, shift);
                                if (shift && removedEnd != column)
                                {
                                    this.ShiftBlockOffsets(rowData, blockIndex, removedEnd - column);
                                }
                                // The range runs past what this block covered, so whole blocks
                                // inside it are dropped and then the block holding the rest is
                                // trimmed. When RemoveEntriesInBlock returned column unchanged,
                                // the current block itself is the first one RemoveCoveredBlocks
                                // tests.
                                if (end > removedEnd)
                                {
                                    if (blockIndex < rowData.count && rowData.blocks[blockIndex].GetFirstOffset() < end)
                                    {
                                        blockIndex = removedEnd == column ? blockIndex : blockIndex + 1;
                                        int remaining = this.RemoveCoveredBlocks(shift ? column : removedEnd, end - removedEnd, rowData, blockIndex, shift);
                                        if (remaining > 0)
                                        {
                                            // In shift mode the removed blocks have pulled the
                                            // remainder down to column, so trimming starts there;
                                            // otherwise it starts remaining columns before end.
                                            int start = shift ? column : end - remaining;
                                            blockIndex = rowData.FindBlockIndex(start);
                                            removedEnd = this.RemoveEntriesInBlock(rowData.blocks[blockIndex], start, shift ? start + remaining : end, shift);
                                            if (shift)
                                            {
                                                this.ShiftBlockOffsets(rowData, blockIndex, remaining);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No entries of this block fall in the range. If the block starts
                                // after column, the range's last column is looked up in the
                                // previous block at base (blockKey - 1) * 1024. On an exact hit
                                // above index 0, in shift mode, entries from there move back by
                                // columnCount.
                                if (blockIndex > 0 && rowData.blocks[blockIndex].GetStartOffset() > column)
                                {
                                    int relative = column + columnCount - 1 - (blockKey - 1 << SparseMap<T>.BlockShift);
                                    int entryIndex = rowData.blocks[blockIndex - 1].FindEntry(relative);
                                    if (entryIndex > 0 && blockIndex > 0)
                                    {
                                        if (shift)
                                        {
                                            this.InsertShift(rowData, blockIndex - 1, entryIndex, column + columnCount - 1, -columnCount);
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise, in shift mode, the next block's entries from its
                                    // first offset move back by columnCount.
                                    if (shift && blockIndex + 1 < rowData.count)
                                    {
                                        this.InsertShift(rowData, blockIndex + 1, 0, rowData.blocks[blockIndex + 1].GetFirstOffset(), -columnCount);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves every block after blockIndex back by delta columns by lowering its offset. When an
    /// offset would reach -1024 or below, one slot is borrowed from the key: offset -100 with delta
    /// 1000 gives key - 1 and offset -100 - 1000 + 1024 = -76. The first moved block is then
    /// rebalanced if its offset or last relative key grows too large.
    /// </summary>
    private void ShiftBlockOffsets(BlockIndex rowData, int blockIndex, int delta)
    {
        if ((blockIndex = blockIndex + 1) < rowData.count)
        {
            for (int i = blockIndex; i < rowData.count; i++)
            {
                if (rowData.blocks[i].offset - delta <= -1024)
                {
                    rowData.blocks[i].key -= 1;
                    rowData.blocks[i].offset -= delta - 1024;
                }
                else
                {
                    rowData.blocks[i].offset -= delta;
                }
            }
            if (Math.Abs(rowData.blocks[blockIndex].offset) > 1024 || Math.Abs(rowData.blocks[blockIndex].GetEntries()[rowData.blocks[blockIndex].count - 1].key) > SparseMap<T>.MaxBlockSpan)
            {
                delta = this.RebalanceBlock(rowData, blockIndex, delta);
            }
        }
    }

    /// <summary>
    /// Pulls a block's offset back toward plus or minus 1024 without moving its start. Below -1024,
    /// a previous block keyed one lower is merged with it when their combined span fits
    /// MaxBlockSpan. With no such neighbour, the key drops by one and the offset rises by 1024, so
    /// key 5 with offset -1100 becomes key 4 with offset -76, both starting at 4020. Above 1024 the
    /// key rises unless the next block already has key + 1.
    /// </summary>
    private int RebalanceBlock(BlockIndex rowData, int blockIndex, int delta)
    {
        IndexBlock block = rowData.blocks[blockIndex];
        short step = 0;
        if (block.offset < -1024)
        {
            IndexBlock neighbour = rowData.blocks[blockIndex - 1];
            step = -1;
            if (block.key - 1 == neighbour.key)
            {
                if (block.GetStartOffset() + block.GetEntries()[block.count - 1].key - neighbour.GetStartOffset() - neighbour.GetEntries()[0].key <= SparseMap<T>.MaxBlockSpan)
                {
                    this.MergeBlocks(rowData, blockIndex - 1);
                }
            }
            else
            {
                block.key += step;
                block.offset += 1024;
            }
        }
        else
        {
            if (block.offset > 1024)
            {
                IndexBlock neighbour = rowData.blocks[blockIndex + 1];
                step = 1;
                if (block.key + 1 != neighbour.key)
                {
                    block.key += step;
                    block.offset -= 1024;
                }
            }
        }
        return delta;
    }

    /// <summary>
    /// Deletes, from blockIndex on, each block whose occupied span lies wholly inside the range
    /// starting at start, subtracting its width from length. In shift mode later blocks move back
    /// by that width, and the range end is start plus the shrinking length, because the remainder
    /// slides down to start. Without shift the end stays start plus the original length. Returns
    /// the length still to delete, or 0 once no block is left at blockIndex.
    /// </summary>
    private int RemoveCoveredBlocks(int start, int length, BlockIndex rowData, int blockIndex, bool shift)
    {
        IndexBlock block = rowData.blocks[blockIndex];
        int originalLength = length;
        while ((block != null) && !(
            block.GetFirstOffset() < start
                || (shift && block.GetLastOffset() >= start + length)
                || (!shift && block.GetLastOffset() >= start + originalLength)))
        {
            // Width of the occupied span: first offset 100 and last offset 149 give 50.
            int width = block.GetLastOffset() - block.GetFirstOffset() + 1;
            length -= width;
            Array.Copy(rowData.blocks, blockIndex + 1, rowData.blocks, blockIndex, rowData.count - blockIndex - 1);
            rowData.count--;
            if (rowData.count == 0)
            {
                return 0;
            }
            if (shift)
            {
                for (int i = blockIndex; i < rowData.count; i++)
                {
                    rowData.blocks[i].offset -= width;
                    // Borrows a slot from the key once the offset reaches -1024: offset -1000 less
                    // width 50 is -1050, giving key - 1 and offset -26.
                    if (rowData.blocks[i].offset <= -1024)
                    {
                        rowData.blocks[i].key -= 1;
                        rowData.blocks[i].offset += 1024;
                    }
                }
            }
            if (rowData.count <= blockIndex)
            {
                return 0;
            }
            block = rowData.blocks[blockIndex];
        }
        return length;
    }

    /// <summary>
    /// Removes entries whose columns lie in [start, end) from one block and returns the column up
    /// to which the range is accounted for. For a block starting at 0 with entries at 3, 5 and 9,
    /// removing [4, 6) with shift gives firstIndex 1 and endIndex 2. Key 9 becomes 7 and is copied
    /// over 5, the count drops to 2, and 6 is returned.
    /// </summary>
    private int RemoveEntriesInBlock(IndexBlock block, int start, int end, bool shift)
    {
        // firstIndex and endIndex are the first entries at or after start and end, found as exact
        // hits or insertion points; the relative end is capped at MaxBlockSpan before searching.
        int firstIndex = block.FindEntry(start - block.GetStartOffset());
        if (firstIndex < 0)
        {
            firstIndex = ~firstIndex;
        }
        int lastOffset = block.GetLastOffset();
        int relativeEnd = end - block.GetStartOffset();
        if (relativeEnd > MaxBlockSpan)
        {
            relativeEnd = MaxBlockSpan;
        }
        int endIndex = block.FindEntry(relativeEnd);
        if (endIndex < 0)
        {
            endIndex = ~endIndex;
        }
        if (firstIndex <= endIndex && firstIndex < block.count && block.GetEntryOffset(firstIndex) < end)
        {
            // The range reaches past the block's last entry. If it also starts at the first entry,
            // nothing is removed and start is returned, so the caller treats the whole block as
            // covered. Otherwise the tail from firstIndex is cut, and the column after the old
            // last entry is returned.
            if (end > block.GetLastOffset())
            {
                if (start == block.GetFirstOffset())
                {
                    return start;
                }
                int last = block.GetLastOffset();
                int removed = block.count - firstIndex;
                block.count -= removed;
                return last + 1;
            }
            else
            {
                // The range ends inside the block; in shift mode later keys drop by the range
                // width before the tail is copied over the removed entries.
                int width = end - start;
                if (shift)
                {
                    SparseMap<T>.ShiftEntryKeys(block, endIndex, width);
                }
                System.Array.Copy(block.GetEntries(), endIndex, block.GetEntries(), firstIndex, block.count - endIndex);
                block.count -= endIndex - firstIndex;
                return end;
            }
        }
        else
        {
            // No entry lies in the range; in shift mode keys from endIndex move back by the range
            // width, and the return is end capped at the block's last offset.
            if (shift)
            {
                SparseMap<T>.ShiftEntryKeys(block, endIndex, end - start);
            }
            if (end >= lastOffset)
            {
                return lastOffset;
            }
            return end;
        }
    }

    /// <summary>
    /// Subtracts delta from the relative key of each entry from startIndex to the end of the block.
    /// </summary>
    private static void ShiftEntryKeys(IndexBlock block, int startIndex, int delta)
    {
        for (int i = startIndex; i < block.count; i++)
        {
            block.GetEntries()[i].key -= (short)delta;
        }
    }

    /// <summary>
    /// Removes rows keyed in [row, row + rowCount) and, with shift, lowers by rowCount the keys
    /// from the first removed position on. Keys [1, 4, 6, 9] with row 4 and rowCount 3 give index 1
    /// and endIndex 3, leaving [1, 9], then [1, 6] with shift.
    /// </summary>
    private void DeleteRows(int row, int rowCount, bool shift)
    {
        int index = FindRow(row);
        if (index < 0)
        {
            index = ~index;
        }
        int endIndex = index;
        // endIndex stops at the first row keyed row + rowCount or more, or at RowCount.
        for (int i = index; i <= this.RowCount; i++)
        {
            endIndex = i;
            if (endIndex == this.RowCount || Rows[i].key >= row + rowCount)
            {
                break;
            }
        }
        // Every row is keyed below row: nothing to remove or shift.
        if (this.RowCount <= index)
        {
            return;
        }
        if (Rows[index].key >= row && Rows[index].key <= row + rowCount)
        {
            if (endIndex < RowCount)
            {
                System.Array.Copy(Rows, endIndex, Rows, index, RowCount - endIndex);
            }
            RowCount -= endIndex - index;
        }
        // The shift also runs when no row was removed, lowering every key from the first one at or
        // above row.
        if (shift)
        {
            for (int j = index; j < RowCount; j++)
            {
                Rows[j].key -= (short)rowCount;
            }
        }
    }

    /// <summary>
    /// Moves entries of one row, from entryIndex in block blockIndex onward, delta columns to the
    /// right, and moves all later blocks by delta; a negative delta moves them left. Nothing
    /// happens if blockIndex is past the last block.
    /// </summary>
    private void InsertShift(BlockIndex rowData, int blockIndex, int entryIndex, int column, int delta)
    {
        if (blockIndex >= rowData.count)
        {
            return;
        }
        IndexBlock block = rowData.blocks[blockIndex];
        // A delta above one block width is split into whole slots and a remainder: delta 2500
        // gives blockSteps 2 and rest 452. Later blocks add both to key and offset, carrying one
        // more slot when the offset would pass 1024.
        if (delta > BlockSize)
        {
            int blockSteps = delta >> SparseMap<T>.BlockShift;
            int rest = delta - BlockSize * blockSteps;
            for (int i = blockIndex + 1; i < rowData.count; i++)
            {
                if (rowData.blocks[i].offset + rest > BlockSize)
                {
                    rowData.blocks[i].key += (short)(blockSteps + 1);
                    rowData.blocks[i].offset += rest - BlockSize;
                }
                else
                {
                    rowData.blocks[i].key += (short)blockSteps;
                    rowData.blocks[i].offset += rest;
                }
            }
            // The moved tail of this block goes to a new block when this is the last block, into a
            // split block when the next block would pass MaxBlockSpan entries, and otherwise into
            // the next block.
            int movedCount = block.count - entryIndex;
            if (block.count > entryIndex)
            {
                if (rowData.count - 1 == blockIndex)
                {
                    IndexBlock newBlock = CopyBlock(block, entryIndex, movedCount);
                    newBlock.key = (short)(column + delta >> SparseMap<T>.BlockShift);
                    // Moved entries keep their relative keys, so this offset places the first one
                    // at column + delta; an offset over 1024 carries into the key.
                    newBlock.offset = column + delta - (newBlock.key * SparseMap<T>.BlockSize + newBlock.GetEntries()[0].key);
                    if (newBlock.offset > SparseMap<T>.BlockSize)
                    {
                        newBlock.key += 1;
                        newBlock.offset -= SparseMap<T>.BlockSize;
                    }
                    this.InsertBlock(rowData, blockIndex + 1, newBlock);
                    // The original block is cut only after its tail has been copied.
                    block.count = entryIndex;
                    return;
                }
                if (rowData.blocks[blockIndex + 1].count + movedCount > MaxBlockSpan)
                {
                    this.SplitShiftedBlock(rowData, blockIndex, entryIndex, delta, movedCount, blockSteps);
                }
                else
                {
                    this.MoveEntriesToNextBlock(block, entryIndex, delta, movedCount, rowData.blocks[blockIndex + 1]);
                }
            }
        }
        else
        {
            // Small delta: the tail moves in place by adjusting relative keys.
            for (int j = entryIndex; j < block.count; j++)
            {
                block.GetEntries()[j].key += (short)delta;
            }
            // When the offset plus the last key reaches MaxBlockSpan, the block is first rebased
            // by one slot and then split if needed. SplitBlock returns the upper half's index, so
            // the loop below begins after it and does not move it twice.
            if (block.offset + block.GetEntries()[block.count - 1].key >= MaxBlockSpan)
            {
                this.NormalizeBlock(rowData, blockIndex);
                if (block.offset + block.GetEntries()[block.count - 1].key >= MaxBlockSpan)
                {
                    blockIndex = this.SplitBlock(rowData, blockIndex);
                }
            }
            for (int k = blockIndex + 1; k < rowData.count; k++)
            {
                // Later blocks move by delta, and an offset reaching 1024 rolls into the key:
                // offset 1000 plus 100 gives key + 1 and offset 76.
                if (rowData.blocks[k].offset + delta < BlockSize)
                {
                    rowData.blocks[k].offset += delta;
                }
                else
                {
                    rowData.blocks[k].key += 1;
                    rowData.blocks[k].offset = (rowData.blocks[k].offset + delta) % BlockSize;
                }
            }
        }
    }

    /// <summary>
    /// Adds delta to entries from entryIndex on, stopping at the first entry where GetBlockBase()
    /// minus the shifted key exceeds BlockSize. Entries from there keep their old keys and move
    /// into a new block inserted after this one. With block key 3 and offset 0 (start 3072), delta
    /// 1500 and blockSteps 1, the new block gets key 4 and offset 3072 + 1500 - 4096 = 476; whole
    /// 1024s beyond that carry into the key.
    /// </summary>
    private void SplitShiftedBlock(BlockIndex rowData, int blockIndex, int entryIndex, int delta, int movedCount, int blockSteps)
    {
        IndexBlock block = rowData.blocks[blockIndex];
        int splitIndex = -1;
        for (int i = entryIndex; i < block.count; i++)
        {
            if (block.GetBlockBase() - (block.GetEntries()[i].key + delta) > SparseMap<T>.BlockSize)
            {
                splitIndex = i;
                break;
            }
            block.GetEntries()[i].key += (short)delta;
        }
        // No entry hit the limit: all were shifted in place and nothing is split off.
        if (splitIndex < 0)
        {
            splitIndex = block.count;
        }
        int splitCount = block.count - splitIndex;
        block.count = splitIndex;
        if (splitCount > 0)
        {
            block.GetStartOffset();
            IndexBlock newBlock = CopyBlock(block, splitIndex, splitCount);
            short newKey = (short)(block.key + blockSteps);
            int newOffset = block.GetStartOffset() + delta - newKey * SparseMap<T>.BlockSize;
            if (newOffset > SparseMap<T>.BlockSize)
            {
                newKey += (short)(newOffset / SparseMap<T>.BlockSize);
                newOffset %= SparseMap<T>.BlockSize;
            }
            newBlock.key = newKey;
            newBlock.offset = newOffset;
            this.InsertBlock(rowData, blockIndex + 1, newBlock);
        }
    }

    /// <summary>
    /// Moves the last movedCount entries of block, from entryIndex, to the front of nextBlock. Each
    /// key is rebased so its column is the old column plus delta, measured from nextBlock's start:
    /// key 10 in a block starting at 2048, with delta 1500 and next start 3500, becomes 58.
    /// </summary>
    private void MoveEntriesToNextBlock(IndexBlock block, int entryIndex, int delta, int movedCount, IndexBlock nextBlock)
    {
        block.GetStartOffset();
        int capacity = RoundUpCapacity(nextBlock.count + movedCount);
        IndexEntry[] entries = new IndexEntry[capacity];
        // Lowering count first leaves the array contents intact, so the copy below still reads the
        // moved entries.
        block.count -= movedCount;
        System.Array.Copy(block.GetEntries(), entryIndex, entries, 0, movedCount);
        for (int i = 0; i < movedCount; i++)
        {
            entries[i].key = (short)(entries[i].key + block.GetStartOffset() + delta - nextBlock.GetStartOffset());
        }
        System.Array.Copy(nextBlock.GetEntries(), 0, entries, movedCount, nextBlock.count);
        nextBlock.SetEntries(entries);
        nextBlock.count += movedCount;
    }

    /// <summary>
    /// Replaces the blocks at blockIndex and blockIndex + 1 with one block holding both entry
    /// lists. The second block's keys are rebased onto the first's start, so with starts 2048 and
    /// 3072 a key of 10 becomes 1034. Later blocks slide down one slot, and each gets key - 1 and
    /// offset + 1024, keeping key * 1024 + offset unchanged.
    /// </summary>
    private void MergeBlocks(BlockIndex rowData, int blockIndex)
    {
        IndexBlock first = rowData.blocks[blockIndex];
        IndexBlock second = rowData.blocks[blockIndex + 1];
        IndexBlock merged = new IndexBlock(first, 0, first.count + second.count);
        merged.count = first.count + second.count;
        System.Array.Copy(first.GetEntries(), 0, merged.GetEntries(), 0, first.count);
        System.Array.Copy(second.GetEntries(), 0, merged.GetEntries(), first.count, second.count);
        for (int i = first.count; i < merged.count; i++)
        {
            merged.GetEntries()[i].key += (short)(second.GetStartOffset() - first.GetStartOffset());
        }
        rowData.blocks[blockIndex] = merged;
        rowData.count--;
        if (rowData.count > blockIndex + 1)
        {
            System.Array.Copy(rowData.blocks, blockIndex + 2, rowData.blocks, blockIndex + 1, rowData.count - (blockIndex + 1));
            for (int j = blockIndex + 1; j < rowData.count; j++)
            {
                rowData.blocks[j].key -= 1;
                rowData.blocks[j].offset += SparseMap<T>.BlockSize;
            }
        }
    }

    /// <summary>
    /// Returns a new block holding length entries copied from startIndex, in an array sized by
    /// RoundUpCapacity; callers set key and offset afterwards.
    /// </summary>
    private IndexBlock CopyBlock(IndexBlock block, int startIndex, int length)
    {
        int capacity = RoundUpCapacity(length);
        IndexEntry[] entries = new IndexEntry[capacity];
        System.Array.Copy(block.GetEntries(), startIndex, entries, 0, length);
        return new IndexBlock(entries, length);
    }

    /// <summary>
    /// Smallest power of two that is at least 256 and at least size: 300 gives 512, and anything up
    /// to 256 gives 256.
    /// </summary>
    internal static int RoundUpCapacity(int size)
    {
        int capacity;
        for (capacity = 256; capacity < size; capacity = capacity << 1)
        {
        }
        return capacity;
    }

    /// <summary>
    /// Inserts an entry with entryKey at entryIndex, appends value to values and stores its
    /// position in the entry. A full entry array doubles, except at MaxBlockSpan entries, where the
    /// block is split. The insert then goes to the lower half if entryIndex lies within it,
    /// otherwise to the upper half with entryIndex reduced by the lower half's count.
    /// </summary>
    private void InsertEntry(BlockIndex rowData, int blockIndex, int entryIndex, short entryKey, T value)
    {
        IndexBlock block = rowData.blocks[blockIndex];
        if (block.count == (block.GetEntries()).Length)
        {
            if (block.count == MaxBlockSpan)
            {
                blockIndex = this.SplitBlock(rowData, blockIndex);
                if (rowData.blocks[blockIndex - 1].count > entryIndex)
                {
                    blockIndex--;
                }
                else
                {
                    entryIndex -= rowData.blocks[blockIndex - 1].count;
                }
                block = rowData.blocks[blockIndex];
            }
            else
            {
                IndexEntry[] grown = new IndexEntry[block.GetEntries().Length << 1];
                System.Array.Copy(block.GetEntries(), 0, grown, 0, block.count);
                block.SetEntries(grown);
            }
        }
        if (entryIndex < block.count)
        {
            System.Array.Copy(block.GetEntries(), entryIndex, block.GetEntries(), entryIndex + 1, block.count - entryIndex);
        }
        IndexEntry[] entries = block.GetEntries();
        IndexEntry entry = new IndexEntry();
        entry.key = entryKey;
        // values.Count is read before Add, so it is the new value's position.
        entry.SetValue(this.values.Count);
        entries[entryIndex] = entry;
        this.values.Add(value);
        block.count++;
    }

    /// <summary>
    /// Splits a block in two and returns the index of the upper part. The offset is first set to
    /// zero, with the old offset subtracted from each key. Entries keyed above 1024 go to a new
    /// block with key + 1 and keys lowered by 1024; if none is above 1024, the split index stays 0
    /// and the lower block is empty. The block array grows when needed.
    /// </summary>
    private int SplitBlock(BlockIndex rowData, int blockIndex)
    {
        IndexBlock block = rowData.blocks[blockIndex];
        if (block.offset != 0)
        {
            int oldOffset = block.offset;
            block.offset = 0;
            for (int k = 0; k < block.count; k++)
            {
                block.GetEntries()[k].key -= (short)oldOffset;
            }
        }
        int splitIndex = 0;
        for (int i = 0; i < block.count; i++)
        {
            if (block.GetEntries()[i].key > 1024)
            {
                splitIndex = i;
                break;
            }
        }
        IndexBlock lower = new IndexBlock(block, 0, splitIndex);
        IndexBlock upper = new IndexBlock(block, splitIndex, block.count - splitIndex, (short)(block.key + 1), block.offset);
        for (int j = 0; j < upper.count; j++)
        {
            upper.GetEntries()[j].key -= 1024;
        }
        rowData.blocks[blockIndex] = lower;
        if (rowData.count + 1 > rowData.blocks.Length)
        {
            IndexBlock[] array = new IndexBlock[rowData.blocks.Length << 1];
            System.Array.Copy(rowData.blocks, 0, array, 0, rowData.count);
            rowData.blocks = array;
        }
        System.Array.Copy(rowData.blocks, blockIndex + 1, rowData.blocks, blockIndex + 2, rowData.count - blockIndex - 1);
        rowData.blocks[blockIndex + 1] = upper;
        rowData.count++;
        return blockIndex + 1;
    }

    /// <summary>
    /// Moves a block by one slot without changing key * 1024 + offset. If the offset, the first key
    /// or their sum is 1024 or more, the key rises and the offset drops by 1024; otherwise, if any
    /// of them is -1024 or less, the key drops and the offset rises by 1024. Returns the same
    /// block.
    /// </summary>
    private IndexBlock NormalizeBlock(BlockIndex rowData, int blockIndex)
    {
        IndexBlock block = rowData.blocks[blockIndex];
        if (block.offset + block.GetEntries()[0].key < 1024 && block.offset < 1024 && block.GetEntries()[0].key < 1024)
        {
            if (block.offset + block.GetEntries()[0].key <= -1024 || block.offset <= -1024 || block.GetEntries()[0].key <= -1024)
            {
                block.key -= 1;
                block.offset += 1024;
            }
        }
        else
        {
            block.key += 1;
            block.offset -= 1024;
        }
        return block;
    }

    /// <summary>
    /// Adds delta to the relative key of every entry in the block.
    /// </summary>
    private void AddToEntryKeys(IndexBlock block, short delta)
    {
        for (int i = 0; i < block.count; i++)
        {
            block.GetEntries()[i].key += delta;
        }
    }

    /// <summary>
    /// Inserts an empty block keyed blockKey. If the previous block's last key runs past 1024, the
    /// new block's offset is set to that overflow, so a last key of 1100 gives offset 76.
    /// </summary>
    private void InsertEmptyBlock(BlockIndex rowData, int blockIndex, short blockKey)
    {
        MakeRoomForBlock(rowData, blockIndex);
        rowData.blocks[blockIndex] = new IndexBlock();
        rowData.blocks[blockIndex].key = blockKey;
        if (blockIndex > 0)
        {
            IndexBlock previous = rowData.blocks[blockIndex - 1];
            if (previous.count > 0 && previous.GetEntries()[previous.count - 1].key > SparseMap<T>.BlockSize)
            {
                rowData.blocks[blockIndex].offset = previous.GetEntries()[previous.count - 1].key - SparseMap<T>.BlockSize;
            }
        }
    }

    private void InsertBlock(BlockIndex rowData, int blockIndex, IndexBlock block)
    {
        MakeRoomForBlock(rowData, blockIndex);
        rowData.blocks[blockIndex] = block;
    }

    /// <summary>
    /// Opens a slot at blockIndex, doubling the array when full and moving later blocks up, and
    /// counts it; the caller must fill the slot.
    /// </summary>
    private void MakeRoomForBlock(BlockIndex rowData, int blockIndex)
    {
        if (rowData.count == rowData.blocks.Length)
        {
            IndexBlock[] array = new IndexBlock[rowData.blocks.Length * 2];
            System.Array.Copy(rowData.blocks, 0, array, 0, rowData.count);
            rowData.blocks = array;
        }
        if (blockIndex < rowData.count)
        {
            System.Array.Copy(rowData.blocks, blockIndex, rowData.blocks, blockIndex + 1, rowData.count - blockIndex);
        }
        rowData.count++;
    }

    /// <summary>
    /// Inserts a new BlockIndex keyed row at rowIndex, doubling Rows when full; rowIndex must be
    /// the sorted insertion point so binary searches stay valid.
    /// </summary>
    private void InsertRow(int rowIndex, int row)
    {
        if (this.RowCount == Rows.Length)
        {
            BlockIndex[] array = new BlockIndex[Rows.Length * 2];
            System.Array.Copy(Rows, 0, array, 0, this.RowCount);
            Rows = array;
        }
        if (rowIndex < this.RowCount)
        {
            System.Array.Copy(Rows, rowIndex, Rows, rowIndex + 1, this.RowCount - rowIndex);
        }
        Rows[rowIndex] = new BlockIndex();
        Rows[rowIndex].key = (short)row;
        this.RowCount++;
    }

    public ulong Position
    {
        get
        {
            // Packs the cursor with the column in the high 32 bits and the row key in the low
            // bits, so column 5 and row 3 give 0x500000003. Valid only once MoveNext has left
            // currentRowIndex on a row.
            return (ulong)this.currentColumn << 32 | (ulong)(Rows[this.currentRowIndex].key);
        }
    }

    public void Dispose()
    {
        // Clears values, disposes each live row and drops both references; the map cannot be used
        // afterwards.
        if (this.values != null)
        {
            this.values.Clear();
        }
        for (int i = 0; i < this.RowCount; i++)
        {
            if (Rows[i] != null)
            {
                ((IDisposable)Rows[i]).Dispose();
            }
        }
        this.values = null;
        this.Rows = null;
    }

    public bool MoveNext()
    {
        // Advances the cursor across the whole map: rows from index 0, columns up to 1048576 and
        // row indexes up to 16384.
        return this.SeekForward(ref this.currentColumn, ref this.currentRowIndex, 0, MaxRowSpan*MaxRowSpan, 16384);
    }

    internal bool TryFindNext(ref int column, ref int row)
    {
        // Finds the next occupied position after (column, row) over the whole map; row is a row
        // key, not an index.
        return this.TryFindNextInRange(ref column, ref row, 0, 0, MaxRowSpan*MaxRowSpan, 16384);
    }

    /// <summary>
    /// Finds the next position after (column, row) within the row-index and column limits, with
    /// lastRowIndex clamped to the last row. The row's index, or its insertion point when absent,
    /// is where SeekForward starts. row receives the key of the row it stops at.
    /// </summary>
    internal bool TryFindNextInRange(ref int column, ref int row, int firstColumn, int firstRowIndex, int lastColumn, int lastRowIndex)
    {
        if (firstRowIndex >= this.RowCount)
        {
            return false;
        }
        if (lastRowIndex >= this.RowCount)
        {
            lastRowIndex = this.RowCount - 1;
        }
        int rowIndex = this.FindRow(row);
        if (rowIndex >= 0)
        {
            if (rowIndex > lastRowIndex)
            {
                // The starting row lies past the range. The search restarts with firstRowIndex as
                // the row value, unless row is already at or below it, which ends the search.
                if (row <= firstRowIndex)
                {
                    return false;
                }
                row = firstRowIndex;
                return this.TryFindNextInRange(ref column, ref row, firstColumn, firstRowIndex, lastColumn, lastRowIndex);
            }
            else
            {
                bool result = this.SeekForward(ref column, ref rowIndex, firstRowIndex, lastColumn, lastRowIndex);
                row = Rows[rowIndex].key;
                return result;
            }
        }
        else
        {
            rowIndex = ~rowIndex;
            if (rowIndex > lastRowIndex)
            {
                if (row <= firstRowIndex)
                {
                    return false;
                }
                row = firstRowIndex;
                return this.TryFindNextInRange(ref column, ref row, firstColumn, firstRowIndex, lastColumn, lastRowIndex);
            }
            else
            {
                bool result = this.SeekForward(ref column, ref rowIndex, firstRowIndex, lastColumn, lastRowIndex);
                row = Rows[rowIndex].key;
                return result;
            }
        }
    }

    /// <summary>
    /// Steps from rowIndex to the next row and looks for an occupied position. It checks the same
    /// column in later rows first, then the next column in rows from firstRowIndex up to the start.
    /// A GetOffset(column) equal to column is a hit; a larger value is a candidate, and the
    /// smallest candidate not past lastColumn wins. Past the last row, the search wraps to
    /// firstRowIndex on column + 1.
    /// </summary>
    internal bool SeekForward(ref int column, ref int rowIndex, int firstRowIndex, int lastColumn, int lastRowIndex)
    {
        if (this.RowCount == 0)
        {
            return false;
        }
        int nextIndex = rowIndex + 1;
        rowIndex = nextIndex;
        if (nextIndex < this.RowCount && rowIndex <= lastRowIndex)
        {
            int offset = Rows[rowIndex].GetOffset(column);
            if (offset == column)
            {
                return true;
            }
            int bestColumn;
            int bestRowIndex;
            // This row's value is the first candidate only if it lies right of column;
            // int.MaxValue means no candidate yet.
            if (offset > column)
            {
                bestColumn = offset;
                bestRowIndex = rowIndex;
            }
            else
            {
                bestColumn = int.MaxValue;
                bestRowIndex = 0;
            }
            for (int i = rowIndex + 1; i < this.RowCount; i++)
            {
                if (i > lastRowIndex)
                {
                    break;
                }
                offset = Rows[i].GetOffset(column);
                if (offset == column)
                {
                    rowIndex = i;
                    return true;
                }
                if (offset > column && offset < bestColumn)
                {
                    bestColumn = offset;
                    bestRowIndex = i;
                }
            }
            int startIndex = firstRowIndex;
            // The column advances only while below lastColumn, and the rows before the start are
            // scanned for it; ties in this scan go to the lower row, and column stays advanced
            // even without a hit.
            if (column < lastColumn)
            {
                column++;
                for (int j = startIndex; j < rowIndex; j++)
                {
                    offset = Rows[j].GetOffset(column);
                    if (offset == column)
                    {
                        rowIndex = j;
                        return true;
                    }

                    if (offset > column)
                    {
                        if (offset < bestColumn || (offset == bestColumn && j < bestRowIndex))
                        {
                            if (offset <= lastColumn)
                            {
                                bestColumn = offset;
                                bestRowIndex = j;
                            }
                        }
                    }
                }
            }
            if (bestColumn != int.MaxValue && bestColumn <= lastColumn)
            {
                column = bestColumn;
                rowIndex = bestRowIndex;
                return true;
            }
            return false;
        }
        else
        {
            // Past the last row, the search restarts just before firstRowIndex on the next column,
            // recursing once per column. It stops when already at the first row or at lastColumn.
            if (rowIndex > firstRowIndex && column < lastColumn)
            {
                rowIndex = firstRowIndex - 1;
                column++;
                return this.SeekForward(ref column, ref rowIndex, firstRowIndex, lastColumn, lastRowIndex);
            }
            return false;
        }
    }

    /// <summary>
    /// Steps the cursor to the next row index, wrapping to firstRowIndex and the next column after
    /// lastRowIndex, and updates that row's block position. A position of -1 asks FindBlockIndex to
    /// locate it, and -2 marks the row done. Always returns true; results come back only through
    /// the ref arguments.
    /// </summary>
    internal bool AdvanceCursor(ref int column, ref int rowIndex, int firstRowIndex, int lastColumn, int lastRowIndex, ref int[] blockPositions, ref int[] entryPositions)
    {
        if (rowIndex == lastRowIndex)
        {
            rowIndex = firstRowIndex;
            column++;
        }
        else
        {
            rowIndex++;
        }
        if (blockPositions[rowIndex] < 0)
        {
            if (blockPositions[rowIndex] == -1)
            {
                blockPositions[rowIndex] = Rows[rowIndex].FindBlockIndex(column);
            }
        }
        else
        {
            // When the block's entry count is at most column, the position moves to the next block
            // while the row's block count exceeds it, and otherwise becomes -2.
            if (Rows[rowIndex].blocks[blockPositions[rowIndex]].count <= column)
            {
                if (Rows[rowIndex].count > blockPositions[rowIndex])
                {
                    blockPositions[rowIndex]++;
                }
                else
                {
                    blockPositions[rowIndex] = -2;
                }
            }
        }
        if (blockPositions[rowIndex] < 0)
        {
            return true;
        }
        int offset = Rows[rowIndex].blocks[blockPositions[rowIndex]].GetStartOffset() + Rows[rowIndex].blocks[blockPositions[rowIndex]].GetEntries()[entryPositions[rowIndex]].key;
        if (offset == column)
        {
            column = offset;
        }
        return true;
    }

    internal bool MovePrevious(ref int column, ref int row)
    {
        // Backward counterpart of TryFindNext over the whole map; row is a row key.
        return this.MovePreviousInRange(ref column, ref row, 0, 0, MaxRowSpan * MaxRowSpan, 16384);
    }

    /// <summary>
    /// Finds the previous position before (column, row) within the limits, with lastRowIndex
    /// clamped to the last row; row is updated only on success. At row index 0 there is no earlier
    /// row, so it retries from lastRowIndex on column - 1. The search ends when row is already at
    /// lastRowIndex, or column is at firstColumn (at 0 when the row is absent).
    /// </summary>
    internal bool MovePreviousInRange(ref int column, ref int row, int firstColumn, int firstRowIndex, int lastColumn, int lastRowIndex)
    {
        if (firstRowIndex >= this.RowCount)
        {
            return false;
        }
        if (lastRowIndex >= this.RowCount)
        {
            lastRowIndex = this.RowCount - 1;
        }
        int rowIndex = this.FindRow(row);
        if (rowIndex >= 0)
        {
            if (rowIndex == 0)
            {
                if (row >= lastRowIndex)
                {
                    return false;
                }
                if (column == firstColumn)
                {
                    return false;
                }
                column--;
                row = lastRowIndex;
                return this.MovePreviousInRange(ref column, ref row, firstColumn, firstRowIndex, lastColumn, lastRowIndex);
            }
            else
            {
                bool result = this.SeekBackward(ref column, ref rowIndex, firstColumn, firstRowIndex, lastRowIndex);
                if (result)
                {
                    row = Rows[rowIndex].key;
                }
                return result;
            }
        }
        else
        {
            // Absent row: the insertion point is the row after it, and SeekBackward steps back
            // one, landing on the nearest smaller key.
            rowIndex = ~rowIndex;
            if (rowIndex == 0)
            {
                if (row < lastRowIndex && column > 0)
                {
                    row = lastRowIndex;
                    column--;
                    return this.MovePreviousInRange(ref column, ref row, firstColumn, firstRowIndex, lastColumn, lastRowIndex);
                }
                return false;
            }
            else
            {
                bool result = this.SeekBackward(ref column, ref rowIndex, firstColumn, firstRowIndex, lastRowIndex);
                if (result)
                {
                    row = Rows[rowIndex].key;
                }
                return result;
            }
        }
    }

    /// <summary>
    /// Steps to the previous row and looks for the same column there and in earlier rows down to
    /// firstRowIndex. It then looks for column - 1 in rows from lastRowIndex down to just above
    /// that row. A GetOffset value equal to the column is a hit, and among larger values not below
    /// firstColumn the smallest is kept as a fallback. Before firstRowIndex it wraps to the end on
    /// column - 1, and below firstColumn it fails.
    /// </summary>
    internal bool SeekBackward(ref int column, ref int rowIndex, int firstColumn, int firstRowIndex, int lastRowIndex)
    {
        if (this.RowCount == 0)
        {
            return false;
        }
        int previousIndex = rowIndex - 1;
        rowIndex = previousIndex;
        if (previousIndex >= firstRowIndex)
        {
            int offset = Rows[rowIndex].GetOffset(column);
            if (offset == column)
            {
                return true;
            }
            int bestColumn;
            int bestRowIndex;
            if (offset > column && offset >= firstColumn)
            {
                bestColumn = offset;
                bestRowIndex = rowIndex;
            }
            else
            {
                bestColumn = int.MaxValue;
                bestRowIndex = 0;
            }
            for (int i = rowIndex - 1; i >= firstRowIndex; i--)
            {
                offset = Rows[i].GetOffset(column);
                if (offset == column)
                {
                    rowIndex = i;
                    return true;
                }
                if (offset > column)
                {
                    if (offset < bestColumn && offset >= firstColumn)
                    {
                        bestColumn = offset;
                        bestRowIndex = i;
                    }
                }
            }
            if (column > firstColumn)
            {
                column--;
                for (int j = lastRowIndex; j > rowIndex; j--)
                {
                    offset = Rows[j].GetOffset(column);
                    if (offset == column)
                    {
                        rowIndex = j;
                        return true;
                    }
                    if (offset > column)
                    {
                        if (offset < bestColumn && offset >= firstColumn)
                        {
                            bestColumn = offset;
                            bestRowIndex = j;
                        }
                    }
                }
            }
            if (bestColumn != int.MaxValue && bestColumn >= firstColumn)
            {
                column = bestColumn;
                rowIndex = bestRowIndex;
                return true;
            }
            return false;
        }
        else
        {
            rowIndex = this.RowCount;
            column--;
            if (column < firstColumn)
            {
                // Resetting here also moves the MoveNext cursor back to its start.
                this.Reset();
                return false;
            }
            return this.SeekBackward(ref column, ref rowIndex, firstColumn, firstRowIndex, lastRowIndex);
        }
    }

    /// <summary>
    /// Puts the cursor before the first row at column 0, so the next MoveNext starts at row index
    /// 0.
    /// </summary>
    public void Reset()
    {
        this.currentRowIndex = -1;
        this.currentColumn = 0;
    }
}
