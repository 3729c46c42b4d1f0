/*
 * Static helpers that resolve a node to the entry, store or ancestor reader it stands for, and
 * turn accounts and child lists into text and descriptors. AsDocumentNode builds on AsElementNode
 * and falls back to an entry's cluster settings when the node is neither a store nor a value
 * source. BuildDescription reads that store's connection options and writes a multi-line summary
 * whose lines depend on the connection mode.
 */
using System.Collections.Generic;
using System.Text;

internal static class ElementHelpers
{
	/// <summary>
	/// The node itself is checked before any provider is asked, so a node that is both an
	/// IDocumentEntry and an IPageEntryProvider returns itself. Null or any other type yields null.
	/// </summary>
	internal static IDocumentEntry AsElementNode(INodeBase _item)
	{
		IDocumentEntry entry;
		if (_item is IDocumentEntry)
		{
			entry = (IDocumentEntry)_item;
		}
		else if (_item is IPageEntryProvider)
		{
			entry = ((IPageEntryProvider)_item).GetEntry();
		}
		else
		{
			entry = null;
		}
		return entry;
	}

	/// <summary>
	/// Tries three sources in order: a direct store, then a value source, then the cluster settings
	/// of whatever AsElementNode resolves. It returns null when all three fail.
	/// </summary>
	internal static IUserStore AsDocumentNode(INodeBase _item)
	{
		IUserStore userStore;
		if (_item is IUserStore)
		{
			userStore = (IUserStore)_item;
		}
		else if (_item is IPageValueSource)
		{
			userStore = ((IPageValueSource)_item).GetValue();
		}
		else
		{
			IDocumentEntry entry = ElementHelpers.AsElementNode(_item);
			userStore = ((entry != null) ? entry.GetClusterSettings() : null);
		}
		return userStore;
	}

	/// <summary>
	/// Walks the GetPrevious chain starting with the node itself and stops at the first
	/// IPageReader. It returns null if the chain ends first or the input is null.
	/// </summary>
	internal static IPageReader FindAncestorModule(INodeBase _item)
	{
		IPageReader pageReader = null;
		while (pageReader == null && _item != null)
		{
			IPageReader pageReader2 = _item as IPageReader;
			if (pageReader2 != null)
			{
				pageReader = pageReader2;
			}
			else
			{
				_item = _item.GetPrevious();
			}
		}
		return pageReader;
	}

	/// <summary>
	/// A null node is not an IUserEditor, so it also yields string.Empty.
	/// </summary>
	internal static string GetNameOrEmpty(INodeBase _item)
	{
		if (!(_item is IUserEditor))
		{
			return string.Empty;
		}
		return _item.GetTooltip();
	}

	/// <summary>
	/// An account that is an IDocumentEntry is described through its cluster settings; otherwise it
	/// is used directly as a store. For example, a Direct connection gives lines for tooltip, host,
	/// port, proxy kind, an optional endpoint, and then the entry tooltip.
	/// </summary>
	internal static string BuildDescription(Account _account)
	{
		StringBuilder stringBuilder = new StringBuilder();
		IDocumentEntry entry = _account as IDocumentEntry;
		IUserStore userStore = ((entry != null) ? entry.GetClusterSettings() : (_account as IUserStore));
		if (userStore != null)
		{
			stringBuilder.AppendLine(StringLookup.GetString(-1399452995) + userStore.GetTooltip());
			ConnectionSettings7 settings = userStore.GetConnection().Options;
			ConnectionMode mode = settings.GetMode();
			switch (mode)
			{
			case ConnectionMode.Direct:
				stringBuilder.AppendLine(StringLookup.GetString(-1399452984) + settings.PrimaryEntry.GetHost());
				stringBuilder.AppendLine($"{StringLookup.GetString(-1399452963)}{settings.PrimaryEntry.GetPort()}");
				break;
			case ConnectionMode.ReplicaSet:
			case ConnectionMode.Sharded:
				stringBuilder.AppendLine(StringLookup.GetString(-1399452958) + settings.GetFilter());
				break;
			case ConnectionMode.ConnectionString:
				// The connection-string mode appends the fragment as it is, without a label.
				stringBuilder.AppendLine(settings.GetFragment());
				break;
			case ConnectionMode.None:
				break;
			}
			stringBuilder.AppendLine(StringLookup.GetString(-1399452931) + MongoRoleNames.RoleToDisplayName(settings.ProxyKind));
			if (settings.Endpoint != string.Empty)
			{
				stringBuilder.AppendLine(StringLookup.GetString(-1399453164) + settings.Endpoint);
			}
		}
		if (entry != null)
		{
			stringBuilder.AppendLine(StringLookup.GetString(-1399453158) + entry.GetTooltip());
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// The list is filled eagerly, one descriptor per child, each with the child's tooltip, an
	/// empty second value and the same database name.
	/// </summary>
	internal static IEnumerable<ElementDescriptor> BuildChildEntries(INodeBase _item, string _databaseName)
	{
		List<ElementDescriptor> list = new List<ElementDescriptor>();
		foreach (INodeBase child in _item.GetChildren())
		{
			list.Add(new ElementDescriptor(child.GetTooltip(), string.Empty, _databaseName));
		}
		return list;
	}
}
