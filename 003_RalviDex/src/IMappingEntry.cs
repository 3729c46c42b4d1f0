/*
 * Tree node with an IServer container that exposes its ReplicaSetMember mapping.
 */
using System.Runtime.CompilerServices;

internal interface IMappingEntry : ITreeNode, IKeyedItem
{
	[SpecialName]
	ReplicaSetMember Mapping();
}
