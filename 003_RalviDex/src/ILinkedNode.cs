/*
 * Dialog node that exposes one editor binding through GetDatabase.
 */
using System.Runtime.CompilerServices;

public interface ILinkedNode : INode
{
	[SpecialName]
	IEditorBinding GetDatabase();
}
