/*
 * Keeps at most one page per user store: mapping a node either hands the store's existing page to
 * SetParentNode or resolves, attaches, resets and records a new one. The table is static, so every
 * instance shares it, and each page's removal callback deletes that page's entry.
 */
using System;
using System.Collections;
using System.Linq;

namespace RalviDex
{
	internal sealed partial class SessionTracker : IPageMapper
	{
		private readonly IConverterRegistry converters;

		private readonly IDocumentTree documentTree;

		/// <summary>
		/// Keys are stores and values are pages, so a lookup depends on how the stores compare for
		/// equality.
		/// </summary>
		private static readonly Hashtable sessions = new Hashtable();

		public SessionTracker(IConverterRegistry registry, IDocumentTree tree)
		{
			if (registry == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399414926));
			}
			if (tree == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399415675));
			}
			converters = registry;
			documentTree = tree;
		}

		public void MapRecord(INodeBase node, MenuNode menu)
		{
			IUserStore store = ElementHelpers.AsDocumentNode(node);
			TrackStore(store);
		}

		/// <summary>
		/// One console page per server: an open one is brought forward, otherwise a new one is
		/// started on the server and tracked until it is released.
		/// </summary>
		private void TrackStore(IUserStore store)
		{
			IDataNode existing = (IDataNode)sessions[store];
			if (existing != null)
			{
				documentTree.SetParentNode(existing);
				return;
			}
			IPageFilter page = converters.Resolve<IPageFilter>();
			page.AttachSource(store);
			page.Reset();
			documentTree.SetParentNode(page);
			sessions.Add(store, page);
			page.AddValidation(new ViewHandler(HandleNodeRemoved));
		}

		private void HandleNodeRemoved(IDataNode node)
		{
			// A new delegate for the same method and target compares equal, so this unhooks the
			// one added in TrackStore.
			node.RemoveValidation(new ViewHandler(HandleNodeRemoved));
			// The table is indexed by store, so finding the key for a page needs a linear scan
			// over the entries.
			INodeBase key = sessions.Cast<DictionaryEntry>()
				.Where(entry => entry.Value == node)
				.Select(entry => (INodeBase)entry.Key)
				.FirstOrDefault();
			sessions.Remove(key);
		}
	}
}
