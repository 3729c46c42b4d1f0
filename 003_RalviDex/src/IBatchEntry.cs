/*
 * Describes a tree node with an IServer container that also exposes a ShardInfo batch.
 */
using System.Runtime.CompilerServices;

internal interface IBatchEntry : ITreeNode, IKeyedItem
{
	[SpecialName]
	ShardInfo Batch();
}
