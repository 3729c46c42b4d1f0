/*
 * Tracks pages per user store in an instance table keyed by store; when a page invokes its removal
 * callback, the handler unhooks itself and deletes that page's entry.
 */
using System;
using System.Collections;
using System.Linq;

namespace RalviDex
{
	internal sealed class SubscriptionTracker : IDocumentEditor3
	{
		private readonly IConverterRegistry converters;

		private readonly IDocumentTree documentTree;

		private readonly Hashtable subscriptions;

		public SubscriptionTracker(IConverterRegistry registry, IDocumentTree tree)
		{
			if (registry == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399413608));
			}
			if (tree == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399413597));
			}
			converters = registry;
			documentTree = tree;
			subscriptions = new Hashtable();
		}

		private void HandleNodeRemoved(IDataNode node)
		{
			node.RemoveValidation(new ViewHandler(HandleNodeRemoved));
			// Lookup by value: the page is matched by reference, and the store key found this way
			// is the one removed.
			IUserStore store = subscriptions.Cast<DictionaryEntry>()
				.Where(entry => entry.Value == (object)node)
				.Select(entry => (IUserStore)entry.Key)
				.FirstOrDefault();
			subscriptions.Remove(store);
		}
	}
}
