/*
 * Opens the map-reduce editor action for a node, passing the database node that NodeHelper derives
 * from it together with the node name from NodeHelper.GetNodeName.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class MapReduceCommand : IEntityMover
{
	#region Fields

	private readonly IMapReduceEditorAction mapReduceEditorAction;

	#endregion

	#region Construction

	public MapReduceCommand(IMapReduceEditorAction mapReduceEditorAction)
	{
		if (mapReduceEditorAction == null)
			throw new ArgumentNullException("mapReduceEditorAction");

		this.mapReduceEditorAction = mapReduceEditorAction;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var collectionNode = NodeHelper.AsDatabaseNode(node);
		var mongoDBDriver = NodeHelper.GetNodeName(node);
		
		mapReduceEditorAction.Execute(collectionNode, mongoDBDriver);
	}

	#endregion
}
