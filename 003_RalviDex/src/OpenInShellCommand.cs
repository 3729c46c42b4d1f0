/*
 * Sends the clicked node to the shell action, as an entity when it resolves to a database node and
 * as a document otherwise.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class OpenInShellCommand : IEntityMover
{
	#region Fields

	private readonly IDocumentSaver shellAction;

	#endregion

	#region Construction

	public OpenInShellCommand(IDocumentSaver shellAction)
	{
		if (shellAction == null)
			throw new ArgumentNullException("shellAction");

		this.shellAction = shellAction;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var collectionNode = NodeHelper.AsDatabaseNode(node);

		// Database nodes are saved with an empty name string. Any other node is resolved as a
		// connection node and saved as a document.
		if (collectionNode != null)
		{
			shellAction.SaveEntity(collectionNode, false, "");
			return;
		}

		var serverNode = NodeHelper.AsConnectionNode(node);

		shellAction.SaveDocument(serverNode, false);
	}

	#endregion
}
