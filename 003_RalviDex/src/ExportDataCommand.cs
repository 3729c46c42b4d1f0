/*
 * Starts an export for the clicked node by sending an IMongoStore to the listener's OnEntityAdded
 * and an ICollectionHandle to OnDocumentAdded.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ExportDataCommand : IEntityMover
{
	#region Fields

	private readonly IDocumentChangeListener exportDataWizard;

	#endregion

	#region Construction

	public ExportDataCommand(IDocumentChangeListener exportDataWizard)
	{
		if (exportDataWizard == null)
			throw new ArgumentNullException("exportDataWizard");

		this.exportDataWizard = exportDataWizard;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		// IMongoStore is tested first, so a node that implements both goes to OnEntityAdded. Other
		// nodes are ignored.
		if (node is IMongoStore)
			exportDataWizard.OnEntityAdded((IMongoStore)node);
		else if (node is ICollectionHandle)
			exportDataWizard.OnDocumentAdded((ICollectionHandle)node);
	}

	#endregion
}
