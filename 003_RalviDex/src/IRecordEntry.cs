/*
 * Tree node that exposes an IndexModel record.
 */
using System.Runtime.CompilerServices;

internal interface IRecordEntry : ITreeNode
{
	[SpecialName]
	IndexModel Record();
}
