/*
 * Request pipeline that takes document stores and lists item names.
 */
using System.Collections.Generic;

internal interface IItemSet : IRequestPipeline
{
	void SetItems(IEnumerable<IDocumentStore> items);

	IEnumerable<string> ItemNames();
}
