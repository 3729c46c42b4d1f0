/*
 * Finds the element entry behind a node and assigns it a user through the given editor.
 */
using System;

internal sealed class RequestForwarder : IPageMapper
{
	private readonly IUserRoleEditor userRoleEditor;
	public RequestForwarder(IUserRoleEditor treeListNodeFactory)
	{
		if (treeListNodeFactory == null)
		{
			throw new ArgumentNullException(nameof(treeListNodeFactory));
		}
		this.userRoleEditor = treeListNodeFactory;
	}

	public void MapRecord(INodeBase node, MenuNode menu)
	{
		IUserEditor user = node as IUserEditor;
		IDocumentEntry entry = ElementHelpers.AsElementNode(node);
		if (entry != null)
		{
			// A visible user is dropped, so AssignUser gets null. Nodes with no element entry are
			// skipped.
			if (user != null && user.IsVisible())
			{
				user = null;
			}
			this.userRoleEditor.AssignUser(entry, user);
		}
	}
}
