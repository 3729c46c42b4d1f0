using System.Collections.Generic;

/// <summary>
/// Node that can be renamed and lists its typed child collections.
/// </summary>
internal interface IPageReader : INodeBase
{
	void Rename(string name);

	IEnumerable<INodeCollection> GetTypedItems();
}
