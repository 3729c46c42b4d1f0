/*
 * Tracks one span of free space by offset and length and shrinks it in place as parts are taken.
 * RemoveRange cuts out a range and, when space survives on both sides, gives the right-hand part
 * to the owner as a new block.
 */
using System;

internal sealed class FreeBlock : Block {
    private long length;
    private long offset;
    public FreeBlock(long offset, long length) {
        this.offset = offset;
        this.length = length;
    }

    public long GetOffset() {
        return this.offset;
    }
    public override long GetLength() {
        return this.length;
    }
    public void SetOffset(long offset) {
        this.offset = offset;
    }

    public void TrimEnd(long count) {
        if (count > this.length) {
            throw new ArgumentOutOfRangeException("count");
        }
        this.length -= count;
    }

    /// <summary>
    /// Moves the start right, e.g. offset 10, length 8, TrimStart(3) gives offset 13, length 5.
    /// </summary>
    public void TrimStart(long count) {
        if (count > this.length) {
            throw new ArgumentOutOfRangeException("count");
        }
        this.offset += count;
        this.length -= count;
    }

    /// <summary>
    /// position counts from this block's offset, not from an absolute address.
    /// </summary>
    public override void RemoveRange(long position, long count) {
        if (position > this.length) {
            throw new ArgumentOutOfRangeException("position");
        }
        if (position + count > this.length) {
            throw new ArgumentOutOfRangeException("count");
        }
        long headLength = position;
        long headOffset = this.offset;
        // Example: offset 100, length 20, RemoveRange(5, 10) gives a head at 100 of length 5 and a
        // tail at 115 of length 5.
        long tailLength = this.length - count - headLength;
        long tailOffset = this.offset + position + count;
        // This block keeps the head; the tail goes to owner.InsertAfter as a new block.
        if (headLength > 0L && tailLength > 0L) {
            this.offset = headOffset;
            this.length = headLength;
            this.owner.InsertAfter(this, new FreeBlock(tailOffset, tailLength));
            return;
        }
        if (headLength > 0L) {
            this.offset = headOffset;
            this.length = headLength;
            return;
        }
        // Reached when the head is empty; removing the whole block leaves a zero-length block here
        // rather than discarding it.
        this.offset = tailOffset;
        this.length = tailLength;
    }
}
