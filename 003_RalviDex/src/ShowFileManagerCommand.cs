/*
 * Opens the file manager for the node's database together with a collection name.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ShowFileManagerCommand : IEntityMover
{
	#region Fields

	private readonly IFileManagerAction fileManagerAction;

	#endregion

	#region Construction

	public ShowFileManagerCommand(IFileManagerAction fileManagerAction)
	{
		if (fileManagerAction == null)
			throw new ArgumentNullException("fileManagerAction");

		this.fileManagerAction = fileManagerAction;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var databaseNode = NodeHelper.AsDatabaseNode(node);
		// A storage provider supplies its storage name; any other node opens with an empty
		// collection name.
		var collectionName = node is IStorageProvider ? ((IStorageProvider)node).Storage().GetName() : string.Empty;

		fileManagerAction.Edit(databaseNode, collectionName);
	}

	#endregion
}
