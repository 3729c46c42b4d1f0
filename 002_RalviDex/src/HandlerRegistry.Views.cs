/// <summary>
/// The view-opening parts of HandlerRegistry and ItemRegistry: an open view for the same owner is
/// brought forward instead of opening a second one.
/// </summary>
internal sealed partial class HandlerRegistry
{
	public void Access(IDocumentEntry entry, string text)
	{
		if (entries.ContainsKey(entry))
		{
			documentTree.SetParentNode((IDataNode)entries[entry]);
			return;
		}
		IPageSchema view = converters.Resolve<IPageSchema>();
		view.SetOwner(entry, text);
		documentTree.SetParentNode(view);
		entries.Add(entry, view);
		// Added after the entry, so a failed add leaves no handler behind.
		view.AddValidation(RemoveNode);
	}
}

internal sealed partial class ItemRegistry
{
	private void Track(IUserStore store)
	{
		if (trackedNodes.ContainsKey(store))
		{
			documentTree.SetParentNode((IDataNode)trackedNodes[store]);
			return;
		}
		IPageFilter view = converters.Resolve<IPageFilter>();
		view.AttachSource(store);
		documentTree.SetParentNode(view);
		trackedNodes.Add(store, view);
		view.AddValidation(RemoveNode);
	}
}
