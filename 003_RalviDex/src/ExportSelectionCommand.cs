/*
 * Exports data from one or more IMongoStore sources through the IDetailPresenter2 service. It
 * takes the item array of a DeleteCollectionsCommand context when that array is not empty, and
 * otherwise the clicked node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ExportSelectionCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public ExportSelectionCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var multipleContext = context as DeleteCollectionsCommand;
		List<IMongoStore> dataSources;

		// An empty or absent context array falls back to the node; if the node is not an
		// IMongoStore, the command returns without exporting.
		if (multipleContext != null && multipleContext.GetItemArray().Length > 0)
		{
			dataSources = multipleContext.GetItemArray().ToList();
		}
		else if (node is IMongoStore)
		{
			dataSources = new List<IMongoStore> { (IMongoStore)node };
		}
		else return;

		diContainer.At<IDetailPresenter2>().GetService().ExportData(dataSources);
	}

	#endregion
}
