/*
 * Turns a node into a row-copier subscription, passing it as an element entry when it converts to
 * one and otherwise as a document store.
 */
using System;

namespace RalviDex
{
	internal sealed class SelectionHandler : IPageMapper
	{
		private readonly IRowCopier copier;

		public SelectionHandler(IRowCopier rowCopier)
		{
			if (rowCopier == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399415475));
			}
			copier = rowCopier;
		}

		public void MapRecord(INodeBase node, MenuNode menu)
		{
			IDocumentEntry entry = ElementHelpers.AsElementNode(node);
			if (entry != null)
			{
				copier.Subscribe(entry, false, string.Empty);
			}
			else
			{
				IUserStore store = ElementHelpers.AsDocumentNode(node);
				copier.Subscribe(store, false);
			}
		}
	}
}
