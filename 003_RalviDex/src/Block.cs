using System.Collections.Generic;

/// <summary>
/// A run of bytes in a byte map: ByteSequence holds its bytes, FreeBlock (FreeBlock.cs)
/// points at a range of the file. owner is the list the block stands in.
/// </summary>
internal abstract class Block
{
	internal BlockList owner;

	public abstract long GetLength();

	public abstract void RemoveRange(long position, long count);
}

/// <summary>
/// The blocks of a byte map in order; a block cut in two puts its tail right after itself.
/// </summary>
internal sealed class BlockList
{
	private readonly LinkedList<Block> blocks = new LinkedList<Block>();

	public void InsertAfter(Block block, Block newBlock)
	{
		newBlock.owner = this;
		this.blocks.AddAfter(this.blocks.Find(block), newBlock);
	}
}
